/*
 * Shows a five-page how-to-play board that loops through its pages with left and right buttons and
 * closes by destroying itself. Each button plays a punch-scale tween first and acts in its
 * completion callback. m_OnButton ignores taps until then, and close never clears it, so no taps
 * are accepted while the board is going away.
 */
using UnityEngine;
using DG.Tweening;

public class HowToPlayBoard : MonoBehaviour {
	public	GameObject		m_Page1Obj;
	public	GameObject		m_Page2Obj;
	public	GameObject		m_Page3Obj;
	public	GameObject		m_Page4Obj;
	public	GameObject		m_Page5Obj;
	public	GameObject		m_LeftButtonImageObj;
	public	GameObject		m_RightButtonImageObj;
	public	GameObject		m_CloseImageObj;
	public	GameObject		m_BGObj;

	int		m_PageNo;
	bool	m_OnButton;

	/// <summary>
	/// Filled in Start from the five page fields; left from page 0 wraps to page 4, and right from
	/// page 4 wraps to page 0.
	/// </summary>
	GameObject[]	m_PageObjTable = new GameObject[5];

	void Awake()
	{
	}

	void Start ()
	{
		m_PageNo = 0;
		m_PageObjTable[0] = m_Page1Obj;
		m_PageObjTable[1] = m_Page2Obj;
		m_PageObjTable[2] = m_Page3Obj;
		m_PageObjTable[3] = m_Page4Obj;
		m_PageObjTable[4] = m_Page5Obj;
	}

	public	void OnLeftButton()
	{
		if (m_OnButton == true)
		{
			return;
		}

		GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");
		m_OnButton = true;
		m_LeftButtonImageObj.transform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.2f, 1, 0.0f).OnComplete(() =>
		{
			m_PageObjTable[m_PageNo].SetActive(false);
			m_PageNo--;
			if (m_PageNo < 0)
			{
				m_PageNo = 4;
			}
			m_PageObjTable[m_PageNo].SetActive(true);
			m_OnButton = false;
		});
	}

	public	void OnRightButton()
	{
		if (m_OnButton == true)
		{
			return;
		}

		GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");
		m_OnButton = true;
		m_RightButtonImageObj.transform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.2f, 1, 0.0f).OnComplete(() =>
		{
			m_PageObjTable[m_PageNo].SetActive(false);
			m_PageNo++;
			if (m_PageNo > 4)
			{
				m_PageNo = 0;
			}
			m_PageObjTable[m_PageNo].SetActive(true);
			m_OnButton = false;
		});
	}

	public void OnCloseButton()
	{
		if (m_OnButton == true)
		{
			return;
		}

		GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");
		m_OnButton = true;
		m_CloseImageObj.transform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.2f, 1, 0.0f).OnComplete(() =>
		{
			Destroy(gameObject);
		});
	}
}
