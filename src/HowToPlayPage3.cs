/*
 * Loops a demonstration on its page. After one second the tap image moves to a spot and shows a
 * selection. 1.5 seconds later a scaled-up object appears, and after two more seconds everything
 * resets and the sequence restarts. It is built once in Awake and paused; enable resets and
 * restarts it, disable pauses it and destroy kills it.
 */
using UnityEngine;
using DG.Tweening;

public class HowToPlayPage3 : HowToPlayPage {
	public	GameObject	        m_TapImageObj;
	public	GameObject	        m_SelectImageObj;
	public	GameObject	        m_ScaleUpObj;

    private Sequence sequence;

    void Awake()
    {
        sequence = DOTween.Sequence();
        sequence.Append(
            m_TapImageObj.transform.DOLocalMove(new Vector3(-16.0f, -275.0f, 0.0f), 1.5f, false).SetDelay(1.0f).OnComplete(() =>
            {
                m_SelectImageObj.SetActive(true);
            })
        );
        // The second and third tweens target the position the first one ends at, so they only
        // serve as timed waits of 1.5 and 2 seconds.
        sequence.Append(
            m_TapImageObj.transform.DOLocalMove(new Vector3(-16.0f, -275.0f, 0.0f), 1.5f, false).OnComplete(() =>
            {
                m_ScaleUpObj.SetActive(true);
            })
        );
        sequence.Append(
            m_TapImageObj.transform.DOLocalMove(new Vector3(-16.0f, -275.0f, 0.0f), 2.0f, false).OnComplete(() =>
            {
                AnimationInitProc();
                sequence.Restart(true, -1);
            })
        );
        sequence.Pause();
    }

    protected override void OnEnable()
	{
		base.OnEnable ();

        AnimationInitProc();
        sequence.Restart(true, -1);
    }

    void OnDisable()
    {
        sequence.Pause();
    }

    void OnDestroy()
    {
        sequence.Kill();
    }

	private	void AnimationInitProc()
    {
        m_TapImageObj.transform.localPosition = new Vector3(0.0f, -70.0f, 0.0f);
        m_SelectImageObj.SetActive(false);
        m_ScaleUpObj.SetActive(false);
    }
}
