/*
 * On enable it sets the button sprite and loads the share texture; a click plays the system tap
 * sound, punches m_ShareImageObj, then opens the Android share intent with a message in the
 * current language. m_OnButton drops taps while the punch runs.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class ShareButton : MonoBehaviour {

	public	GameObject					m_ShareImageObj;
	public	Image						m_ShareButtonImage;
	public	Sprite 						m_AppleShareImage;
	public	Sprite 						m_GoogleShareImage;

	private	Texture2D					m_ShareImage;
	private	bool						m_OnButton = false;

	void OnEnable () {
		m_ShareButtonImage.sprite = m_GoogleShareImage;
		// Resources.Load reads Share/shareImage under a Resources folder; the "as" cast gives null
		// if the asset is missing or not a Texture2D.
		m_ShareImage = Resources.Load("Share/shareImage") as Texture2D;
	}

	public void OnShareButton () {
		if (m_OnButton) {
			return;
		}
		m_OnButton = true;

		// SE
		GameObject.FindWithTag ("AudioMixerController").SendMessage("PlaySystemButtonTapSound");

		// アニメーション
		m_ShareImageObj.transform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.2f, 1, 0)
			.OnComplete(delegate() {
				// Cleared before sharing, so a tap is accepted again as soon as the share is
				// requested.
				m_OnButton = false;
				PostNativeShare ();
			});
	}

	private void PostNativeShare () {
		// クライアントで文字列の設定を行う
		string shareMessage = GetShareMessage();
		// Passes a fixed title, the composed message, the loaded texture and an empty final
		// argument.
		AndroidSocialGate.StartShareIntent("Hello Share Intent", shareMessage, m_ShareImage, string.Empty);
	}

	private string GetShareMessage () {
		string message = string.Empty;

		string urlString = " iOS[https://share.example/ios] Android[https://share.example/android]";
		string hashTag = " #samplestudio";
		string hashGame = " #脱出ゲーム";

		// Picks the title by ApplicationController.language; every language without its own branch
		// falls through to the final else.
		if (ApplicationController.language == Const.Language.JAPANESE) {
			message = "脱出ゲーム 夏の終わりの線香花火";
		} else if (ApplicationController.language == Const.Language.CHINESE_SIMPLIFIED) {
			message = "逃脱游戏 火花烟花";
		} else if (ApplicationController.language == Const.Language.CHINESE_TRADITIONAL) {
			message = "逃脫遊戲 火花煙花";
		} else if (ApplicationController.language == Const.Language.KOREAN) {
			message = "탈출 게임 빛나는";
		} else if (ApplicationController.language == Const.Language.SPANISH) {
			message = "Escape Juego Fuegos artificiales Sparkler";
		} else if (ApplicationController.language == Const.Language.GERMAN) {
			message = "Flucht Spiel Sparkler Feuerwerk";
		} else if (ApplicationController.language == Const.Language.FRENCH) {
			message = "Escape Game Sparkler feux d'artifice";
		} else if (ApplicationController.language == Const.Language.RUSSIAN) {
			message = "Побег игры Фейерверк Sparkler";
		} else if (ApplicationController.language == Const.Language.ITALIAN) {
			message = "Escape Game Sparkler fuochi d'artificio";
		} else if (ApplicationController.language == Const.Language.PORTUGUESE) {
			message = "Escape Jogo Fogos de artifício Sparkler";
		} else if (ApplicationController.language == Const.Language.ARABIC) {
			message = "الهروب لعبة: الماسة";
		} else {
			message = "Escape Game : Sparkler";
		}

		// Every language gets the link text and studio hashtag; only Japanese also gets the game
		// hashtag.
		if (ApplicationController.language == Const.Language.JAPANESE) {
			return message + urlString + hashTag + hashGame;
		} else {
			return message + urlString + hashTag;
		}
	}
}
