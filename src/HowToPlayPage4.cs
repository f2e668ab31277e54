/*
 * Loops a tap demonstration on a how-to-play page. Awake builds one paused DOTween sequence that
 * moves a tap image and toggles images as each step finishes. OnEnable resets the objects and
 * restarts the sequence from the beginning, OnDisable pauses it and OnDestroy kills it. Awake runs
 * before OnEnable on the same object, so the sequence exists before the first Restart.
 */
using UnityEngine;
using DG.Tweening;

public class HowToPlayPage4 : HowToPlayPage
{
    public GameObject m_TapImageObj;
    public GameObject m_SelectImage1Obj;
    public GameObject m_SelectImage2Obj;
    public GameObject m_ScaleUpObj;
    public GameObject m_ScaleUpItemImageObj;
    public GameObject m_ScaleUpJoinItemImageObj;

    Sequence sequence;

	private void Awake()
    {
        this.sequence = DOTween.Sequence();

        this.sequence.Append(m_TapImageObj.transform.DOLocalMove(new Vector3(-90f, -275f, 0f), 1.5f).SetDelay(1f).OnComplete (() =>
            {
                m_SelectImage1Obj.SetActive(true);
            }
        ));
        // Tweens to the position the previous step already reached, so this step only holds the
        // image still before the scale-up object is shown.
        this.sequence.Append(m_TapImageObj.transform.DOLocalMove(new Vector3(-90f, -275f, 0f), 1f).OnComplete (() =>
            {
                m_ScaleUpObj.SetActive(true);
            }
        ));
        this.sequence.Append(m_TapImageObj.transform.DOLocalMoveX(-26f, 1.5f).SetDelay(0.5f).OnComplete (() =>
            {
                m_SelectImage2Obj.SetActive(true);
            }
        ));
        this.sequence.Append(m_TapImageObj.transform.DOLocalMove(new Vector3(0f, -90f, 0f), 1.5f).SetDelay(1f).OnComplete (() =>
            {
                m_ScaleUpItemImageObj.SetActive(false);
                m_ScaleUpJoinItemImageObj.SetActive(true);
            }
        ));
        // This is another hold, at the reset position. When it completes, the objects are reset
        // and the sequence restarts, which makes the demonstration loop. There is no visible jump
        // because AnimationInitProc uses this same position.
        this.sequence.Append(m_TapImageObj.transform.DOLocalMove(new Vector3(0f, -90f, 0f), 2f).OnComplete (() =>
            {
                AnimationInitProc();
                this.sequence.Restart(true);
            }
        ));
        // Paused so nothing plays until OnEnable restarts it.
        this.sequence.Pause();
    }

    protected override void OnEnable()
    {
        base.OnEnable();

        AnimationInitProc();

        this.sequence.Restart(true);
    }

    private void OnDisable()
    {
        this.sequence.Pause();
    }

    private void OnDestroy()
    {
        this.sequence.Kill();
    }

    private void AnimationInitProc()
    {
        m_TapImageObj.transform.localPosition = new Vector3(0f, -90f, 0f);
        m_SelectImage1Obj.SetActive(false);
        m_SelectImage2Obj.SetActive(false);
        m_ScaleUpObj.SetActive(false);
        m_ScaleUpItemImageObj.SetActive(true);
        m_ScaleUpJoinItemImageObj.SetActive(false);
    }
}
