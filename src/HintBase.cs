/*
 * Shows one hint made of several page objects. Left and right buttons step between the pages, and
 * an answer button appears on the last page when m_OnAnswer is set. The first page shown is
 * m_StartPageNo only when the current screen number matches m_HintScreenNo; otherwise it is page
 * 0. Each button waits for a short punch-scale tween before acting, and m_OnButton blocks taps
 * until then. Turning right onto a page listed in m_SaveHintPageNo marks the matching hint ON and
 * asks the GameController object to save.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.Analytics;

public class HintBase : MonoBehaviour
{
    public  int         m_HintScreenNo;
	public	int			m_StartPageNo;
	public	bool		m_OnAnswer;
	public	bool		m_OnHint;
	/// <summary>
	/// m_HintNo and m_SaveHintPageNo are parallel arrays: reaching page m_SaveHintPageNo[i] turns
	/// on hintInfo[m_HintNo[i]].
	/// </summary>
	public GameObject[] m_PageObj = new GameObject[2];
    public  int[]       m_HintNo = new int[1];
	public	int[]		m_SaveHintPageNo = new int[1];

	int					m_PageNo;
	bool				m_OnButton;
	GameObject			m_RightButtonObj;
	GameObject			m_LeftButtonObj;
	GameObject			m_AnswerButtonObj;

    void Start()
	{
		m_RightButtonObj = gameObject.transform.FindChild("HintRightButton").gameObject;
		m_LeftButtonObj = gameObject.transform.FindChild("HintLeftButton").gameObject;
		m_AnswerButtonObj = gameObject.transform.FindChild("HintAnswerButton").gameObject;

		for (int i = 0; i < m_PageObj.Length; i++)
		{
			m_PageObj[i].SetActive(false);
		}

		// With m_HintScreenNo at 0 the start page is never used.
		if (m_HintScreenNo != 0)
		{
			if (ApplicationController.nowScreenNo == m_HintScreenNo)
			{
				m_PageNo = m_StartPageNo;
			}
			else
			{
				m_PageNo = 0;
			}
		}
		else
		{
			m_PageNo = 0;
		}
		m_PageObj [m_PageNo].SetActive (true);

        SetDispButton();
    }

	void SetDispButton()
	{
		m_RightButtonObj.SetActive(false);
		m_LeftButtonObj.SetActive(false);
		m_AnswerButtonObj.SetActive(false);

		// Right is offered below the last page and left above page 0, which keeps the page index
		// in range; with 3 pages, page 2 shows only left, plus answer if m_OnAnswer is set.
		int lastPageNo = m_PageObj.Length - 1;
		if (m_PageNo < lastPageNo)
		{
			m_RightButtonObj.SetActive(true);
		}
		if (m_PageNo > 0)
		{
			m_LeftButtonObj.SetActive(true);
		}
		if (m_OnAnswer && m_PageNo == lastPageNo)
		{
			m_AnswerButtonObj.SetActive(true);
		}
	}

	private	void OnRightButton()
	{
		if (m_OnButton)
		{
			return;
		}
		m_OnButton = true;

		GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");
		m_RightButtonObj.transform.FindChild("RightImageObj").transform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.2f, 1, 0.0f).OnComplete(() =>
		{
			m_PageObj[m_PageNo].SetActive(false);
			m_PageNo++;
			m_PageObj[m_PageNo].SetActive(true);
			SetDispButton();

			SaveHintInfo();

			m_OnButton = false;
		});
	}

	void SaveHintInfo()
	{
		if (m_OnHint == false)
		{
			return;
		}

		// A first entry of 0 turns saving off entirely, so page 0 can never act as a save page.
		if (m_SaveHintPageNo [0] == 0)
		{
			return;
		}

		for (int i = 0; i < m_SaveHintPageNo.Length; i++)
		{
			if (m_SaveHintPageNo [i] == m_PageNo)
			{
				// Only a hint that is still OFF is switched ON and saved, so revisiting the page
				// saves nothing.
				if (ApplicationController.hintInfo [m_HintNo [i]] == Const.HintInfo.OFF)
				{
					ApplicationController.hintInfo [m_HintNo [i]] = Const.HintInfo.ON;
					GameObject.FindWithTag ("GameController").SendMessage ("SaveHintInfo");
				}
			}
		}
	}

	private	void OnLeftButton()
	{
		if (m_OnButton)
		{
			return;
		}
		m_OnButton = true;

		GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");
		m_LeftButtonObj.transform.FindChild("LeftImageObj").transform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.2f, 1, 0.0f).OnComplete(() =>
		{
			m_PageObj[m_PageNo].SetActive(false);
			m_PageNo--;
			m_PageObj[m_PageNo].SetActive(true);
			SetDispButton();

			m_OnButton = false;
		});
	}

	private	void OnAnswerButton()
	{
		if (m_OnButton)
		{
			return;
		}
		m_OnButton = true;

		GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");
		m_AnswerButtonObj.transform.FindChild("AnswerImageObj").transform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.2f, 1, 0.0f).OnComplete(() =>
		{
			// Debug builds send DispAnswerBoard; other builds send DispWatchAdsAnswerBoard
			// instead.
			if (Debug.isDebugBuild)
			{
				GameObject.FindWithTag("UIController").SendMessage("DispAnswerBoard");
			}
			else
			{
				GameObject.FindWithTag("UIController").SendMessage("DispWatchAdsAnswerBoard");
			}
			m_OnButton = false;
		});
	}
}
