/*
 * Debug save, the counterpart of DebugLoadButton: writes the event, hint and item arrays as digit
 * strings and the first six itemTBL slots as ints to PlayerPrefs, then flushes them.
 */
using UnityEngine;

public class DebugSaveButton : MonoBehaviour {

	public void OnSaveButton () {
		// SE
		GameObject.FindWithTag ("AudioMixerController").SendMessage("PlaySystemButtonTapSound");

		// eventInfoの保存
		string s = ApplicationController.eventInfo[0].ToString ();
		for (int i = 1; i < ApplicationController.eventInfo.Length; i++) {
			s = s + ApplicationController.eventInfo[i].ToString ();
		}
		PlayerPrefs.SetString (Const.PlayerPrefsKey.SaveEventInfo, s);

		// hintInfoの保存
		s = ApplicationController.hintInfo[0].ToString ();
		for (int i = 1; i < ApplicationController.hintInfo.Length; i++) {
			s = s + ApplicationController.hintInfo[i].ToString ();
		}
		PlayerPrefs.SetString (Const.PlayerPrefsKey.SaveHintInfo, s);

		// itemInfoの保存
		s = ApplicationController.itemInfo[0].ToString ();
		for (int i = 1; i < ApplicationController.itemInfo.Length; i++) {
			s = s + ApplicationController.itemInfo[i].ToString ();
		}
		PlayerPrefs.SetString(Const.PlayerPrefsKey.SaveItemInfo, s);

		// itemTBLの保存
		// 1個目のアイテム
		PlayerPrefs.SetInt (Const.PlayerPrefsKey.SaveItem1, ApplicationController.itemTBL[0]);
		// 2個目のアイテム
		PlayerPrefs.SetInt (Const.PlayerPrefsKey.SaveItem2, ApplicationController.itemTBL[1]);
		// 3個目のアイテム
		PlayerPrefs.SetInt (Const.PlayerPrefsKey.SaveItem3, ApplicationController.itemTBL[2]);
		// 4個目のアイテム
		PlayerPrefs.SetInt (Const.PlayerPrefsKey.SaveItem4, ApplicationController.itemTBL[3]);
		// 5個目のアイテム
		PlayerPrefs.SetInt (Const.PlayerPrefsKey.SaveItem5, ApplicationController.itemTBL[4]);
		// 6個目のアイテム
		PlayerPrefs.SetInt (Const.PlayerPrefsKey.SaveItem6, ApplicationController.itemTBL[5]);

		// Writes the keys to disk now rather than on application quit.
		PlayerPrefs.Save ();
	}
}
