/*
 * After the tap sound and a 0.2 s punch, it starts play at once when no save exists, or asks for
 * confirmation when one does.
 */
using UnityEngine;
using DG.Tweening;

public class StartButton : MonoBehaviour {

	private	bool						m_OnButton = false;

	public void OnStartButton () {
		if (m_OnButton) {
			return;
		}

		m_OnButton = true;

		// SE
		GameObject.FindWithTag ("AudioMixerController").SendMessage("PlayTapSound");

		// アニメーション
		gameObject.transform.DOPunchScale(new Vector3(0.2f, 0.2f, 0.2f), 0.2f, 1, 0)
			.OnComplete(delegate() {
				m_OnButton = false;

				// With DATA_NASHI the flag becomes DATA_ARI and is saved before play starts, so
				// the next press goes to the confirmation board.
				if (ApplicationController.saveGameOn == Const.SaveGame.DATA_NASHI) {
					// セーブデータなし時の専用処理
					ApplicationController.saveGameOn = Const.SaveGame.DATA_ARI;
					PlayerPrefs.SetInt (Const.PlayerPrefsKey.SaveGameOn, ApplicationController.saveGameOn);
					PlayerPrefs.Save ();

					GameObject.FindWithTag ("UIController").SendMessage ("DispGamePlay");
				} else {
					// 新しいゲームをスタートさせますか？
					GameObject.FindWithTag ("UIController").SendMessage ("DispNewGameKakuninBoard");
				}
			});
	}
}
