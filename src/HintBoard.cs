/*
 * Picks one hint prefab based on game progress and puts it on this board. SetHintNo walks the
 * puzzle steps in a fixed order and takes the number of the first unfinished check. Most checks
 * are events still OFF in eventInfo, but one is the HANABI item not yet owned and three are hint
 * flags still OFF. The chosen number is stored in ApplicationController.hintNo, reported as an
 * Analytics custom event, and used to index m_HintPrefab. The instance is placed 50 units up
 * inside this object.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.Analytics;

public class HintBoard : MonoBehaviour
{
	public	GameObject[] m_HintPrefab = new GameObject[29];
	public	GameObject m_BGObj;
	public	GameObject m_CloseImageObj;

	private	int		m_HintNo;

	void Awake()
	{
	}

	void Start()
	{
		// If every check passes, the number stays 0 and m_HintPrefab[0] is shown.
		m_HintNo = 0;
		SetHintNo ();
		ApplicationController.hintNo = m_HintNo;

		Analytics.CustomEvent ("Hint", new System.Collections.Generic.Dictionary<string, object>() { { "HintNo", m_HintNo } });

		GameObject hintObj = Instantiate(m_HintPrefab[m_HintNo]);
		hintObj.transform.SetParent(gameObject.transform, false);
		hintObj.transform.localPosition = new Vector3(0.0f, 50.0f, 0.0f);
	}

	void SetHintNo()
	{
		if (ApplicationController.eventInfo[Const.Event.SHIKAKE1] == Const.EventInfo.OFF)
		{
			m_HintNo = 1;
			return;
		}
		if (ApplicationController.eventInfo[Const.Event.SHIKAKE2] == Const.EventInfo.OFF)
		{
			m_HintNo = 2;
			return;
		}
		if (ApplicationController.eventInfo[Const.Event.SHIKAKE3] == Const.EventInfo.OFF)
		{
			m_HintNo = 3;
			return;
		}
		if (ApplicationController.eventInfo[Const.Event.SHIKAKE4] == Const.EventInfo.OFF)
		{
			m_HintNo = 4;
			return;
		}
		if (ApplicationController.eventInfo[Const.Event.SHIKAKE5] == Const.EventInfo.OFF)
		{
			m_HintNo = 5;
			return;
		}
		if (ApplicationController.eventInfo[Const.Event.SHIKAKE6] == Const.EventInfo.OFF)
		{
			m_HintNo = 6;
			return;
		}
		if (ApplicationController.eventInfo[Const.Event.SHIKAKE7] == Const.EventInfo.OFF)
		{
			m_HintNo = 7;
			return;
		}
		if (ApplicationController.eventInfo[Const.Event.SHIKAKE8] == Const.EventInfo.OFF)
		{
			m_HintNo = 8;
			return;
		}
		if (ApplicationController.eventInfo[Const.Event.SHIKAKE9] == Const.EventInfo.OFF)
		{
			m_HintNo = 9;
			return;
		}
		if (ApplicationController.eventInfo[Const.Event.SHIKAKE10] == Const.EventInfo.OFF)
		{
			m_HintNo = 10;
			return;
		}
		if (ApplicationController.eventInfo[Const.Event.SHIKAKE11] == Const.EventInfo.OFF)
		{
			m_HintNo = 11;
			return;
		}
		if (ApplicationController.eventInfo[Const.Event.SHIKAKE12] == Const.EventInfo.OFF)
		{
			m_HintNo = 12;
			return;
		}
		if (ApplicationController.eventInfo[Const.Event.SHIKAKE13] == Const.EventInfo.OFF)
		{
			m_HintNo = 13;
			return;
		}
		if (ApplicationController.eventInfo[Const.Event.SHIKAKE14] == Const.EventInfo.OFF)
		{
			m_HintNo = 14;
			return;
		}
		// The HANABI check sits between SHIKAKE14 and SHIKAKE15: while the item is NO_ITEM, hint
		// 15 is chosen even if later events are done.
		if (ApplicationController.itemInfo[Const.Item.HANABI] == Const.ItemInfo.NO_ITEM)
		{
			m_HintNo = 15;
			return;
		}
		if (ApplicationController.eventInfo[Const.Event.SHIKAKE15] == Const.EventInfo.OFF)
		{
			m_HintNo = 16;
			return;
		}
		// SHIKAKE17 is checked before SHIKAKE16, so hint 18 is chosen over hint 17 when both
		// events are OFF.
		if (ApplicationController.eventInfo[Const.Event.SHIKAKE17] == Const.EventInfo.OFF)
		{
			m_HintNo = 18;
			return;
		}
		if (ApplicationController.eventInfo[Const.Event.SHIKAKE16] == Const.EventInfo.OFF)
		{
			m_HintNo = 17;
			return;
		}
		// A hint flag is checked ahead of its event: while hintInfo SHIKAKE18 is OFF, hint 25
		// comes before hint 19. The same pattern gives 26 before 21 and 23 before 24.
		if (ApplicationController.hintInfo[Const.Hint.SHIKAKE18] == Const.HintInfo.OFF)
		{
			m_HintNo = 25;
			return;
		}
		if (ApplicationController.eventInfo[Const.Event.SHIKAKE18] == Const.EventInfo.OFF)
		{
			m_HintNo = 19;
			return;
		}
		if (ApplicationController.eventInfo[Const.Event.SHIKAKE19] == Const.EventInfo.OFF)
		{
			m_HintNo = 20;
			return;
		}
		if (ApplicationController.hintInfo[Const.Hint.SHIKAKE20] == Const.HintInfo.OFF)
		{
			m_HintNo = 26;
			return;
		}
		if (ApplicationController.eventInfo[Const.Event.SHIKAKE20] == Const.EventInfo.OFF)
		{
			m_HintNo = 21;
			return;
		}
		if (ApplicationController.eventInfo[Const.Event.DOOR] == Const.EventInfo.OFF)
		{
			m_HintNo = 22;
			return;
		}
		if (ApplicationController.hintInfo[Const.Hint.SHIKAKE21] == Const.HintInfo.OFF)
		{
			m_HintNo = 23;
			return;
		}
		if (ApplicationController.eventInfo[Const.Event.SHIKAKE21] == Const.EventInfo.OFF)
		{
			m_HintNo = 24;
			return;
		}
	}

	public void OnCloseButton()
	{
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");
		// Destroy runs when the tween completes, removing the board together with the instantiated
		// hint child.
		m_CloseImageObj.transform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.2f, 1, 0.0f).OnComplete(() =>
		{
			Destroy(gameObject);
		});
	}
}
