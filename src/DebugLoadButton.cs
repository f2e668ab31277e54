/*
 * Debug load: restores ApplicationController's event, hint and item arrays and the six itemTBL
 * slots from the PlayerPrefs keys DebugSaveButton writes, then shows the title and asks the parent
 * to destroy this board. Missing keys fall back to OFF, NO_ITEM or NO_ITEM_TBL, so an empty store
 * yields a fresh state.
 */
using UnityEngine;

public class DebugLoadButton : MonoBehaviour {

	public void OnLoadButton () {
		// SE
		GameObject.FindWithTag ("AudioMixerController").SendMessage("PlaySystemButtonTapSound");

		string key;

		// eventInfoの読込
		key = Const.PlayerPrefsKey.SaveEventInfo;
		// The stored string holds one digit per entry, so entry i is the character at i: "0102"
		// gives 0, 1, 0, 2. A shorter string makes Substring throw, and a non-digit makes
		// int.Parse throw.
		if (PlayerPrefs.HasKey (key)) {
			string s = PlayerPrefs.GetString (key);			
			for (int i = 0; i < ApplicationController.saveEventInfo.Length; i++) {
				ApplicationController.eventInfo [i] = int.Parse (s.Substring (i, 1));
			}
		} else {
			for (int i = 0; i < ApplicationController.eventInfo.Length; i++) {
				ApplicationController.eventInfo [i] = Const.EventInfo.OFF;
			}
		}

		// hintInfoの読込
		key = Const.PlayerPrefsKey.SaveHintInfo;
		if (PlayerPrefs.HasKey (key)) {
			string s = PlayerPrefs.GetString (key);			
			for (int i = 0; i < ApplicationController.saveHintInfo.Length; i++) {
				ApplicationController.hintInfo [i] = int.Parse (s.Substring (i, 1));
			}
		} else {
			for (int i = 0; i < ApplicationController.hintInfo.Length; i++) {
				ApplicationController.hintInfo [i] = Const.HintInfo.OFF;
			}
		}
			
		// itemInfoの読込
		key = Const.PlayerPrefsKey.SaveItemInfo;
		if (PlayerPrefs.HasKey (key)) {
			string s = PlayerPrefs.GetString (key);
			for (int i = 0; i < ApplicationController.saveItemInfo.Length; i++) {
				ApplicationController.itemInfo [i] = int.Parse (s.Substring (i, 1));
			}
		} else {
			for (int i = 0; i < ApplicationController.itemInfo.Length; i++) {
				ApplicationController.itemInfo [i] = Const.ItemInfo.NO_ITEM;
			}
		}

		// itemTBLの読込
		// itemTBLの初期化
		for (int j = 0; j < ApplicationController.itemTBL.Length; j++) {
			ApplicationController.itemTBL [j] = ApplicationController.NO_ITEM_TBL;
		}
		// 1個目のアイテム
		key = Const.PlayerPrefsKey.SaveItem1;
		// Slots 0 to 5 map one-to-one to SaveItem1 to SaveItem6.
		if (PlayerPrefs.HasKey (key)) {
			ApplicationController.itemTBL[0] = PlayerPrefs.GetInt (key);
		}
		// 2個目のアイテム
		key = Const.PlayerPrefsKey.SaveItem2;
		if (PlayerPrefs.HasKey (key)) {
			ApplicationController.itemTBL[1] = PlayerPrefs.GetInt (key);
		}
		// 3個目のアイテム
		key = Const.PlayerPrefsKey.SaveItem3;
		if (PlayerPrefs.HasKey (key)) {
			ApplicationController.itemTBL[2] = PlayerPrefs.GetInt (key);
		}
		// 4個目のアイテム
		key = Const.PlayerPrefsKey.SaveItem4;
		if (PlayerPrefs.HasKey (key)) {
			ApplicationController.itemTBL[3] = PlayerPrefs.GetInt (key);
		}
		// 5個目のアイテム
		key = Const.PlayerPrefsKey.SaveItem5;
		if (PlayerPrefs.HasKey (key)) {
			ApplicationController.itemTBL[4] = PlayerPrefs.GetInt (key);
		}
		// 6個目のアイテム
		key = Const.PlayerPrefsKey.SaveItem6;
		if (PlayerPrefs.HasKey (key)) {
			ApplicationController.itemTBL[5] = PlayerPrefs.GetInt (key);
		}

		// The title is shown only after all state is restored; the parent then removes this board.
		GameObject.FindWithTag ("UIController").SendMessage("DispTitle");

		gameObject.transform.parent.SendMessage ("DestroyBoard");
	}
}
