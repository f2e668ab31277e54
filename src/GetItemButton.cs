/*
 * Pick-up spot for item m_ItemNo: its ItemImage child shows only while the item isn't owned, and a
 * click hides it, asks the GameController to add the item and may unlock hint m_HintNo.
 */
using UnityEngine;

public class GetItemButton : MonoBehaviour {

	public	int							m_ItemNo;
	public	bool						m_OnHint;
	public	int							m_HintNo;

	private	GameObject					m_ItemImageObj;

	// Use this for initialization
	void Start () {
		m_ItemImageObj = gameObject.transform.FindChild ("ItemImage").gameObject;

		if (ApplicationController.itemInfo[m_ItemNo] == Const.ItemInfo.NO_ITEM) {
			m_ItemImageObj.SetActive (true);
		} else {
			m_ItemImageObj.SetActive (false);
		}
	}

	/// <summary>
	/// アイテム取得ボタンのクリック処理
	/// </summary>
	public void OnGetItemButton () {
		// A hidden image means the item was already taken, which also blocks a second tap.
		if (!m_ItemImageObj.activeSelf) {
			return;
		}

		if (ApplicationController.itemInfo[m_ItemNo] == Const.ItemInfo.NO_ITEM) {
			// 表示取得イメージを非表示にする
			m_ItemImageObj.SetActive (false);

			GameObject.FindWithTag ("GameController").SendMessage ("GetItem", m_ItemNo);

			// The hint is set and saved only when m_OnHint is set and the hint is still OFF.
			if (m_OnHint && ApplicationController.hintInfo [m_HintNo] == Const.HintInfo.OFF) {
				ApplicationController.hintInfo [m_HintNo] = Const.HintInfo.ON;
				GameObject.FindWithTag ("GameController").SendMessage ("SaveHintInfo");
			}
		}
	}
}
