using UnityEngine;
using DG.Tweening;

/// <summary>
/// Board that asks whether to watch an ad to see a hint. Check and close share one m_OnButton
/// guard, so only the first tap on either button is handled. Each button plays a tap sound and
/// punches itself. In debug builds, check opens the hint board through UIController; otherwise it
/// sends ShowMovieAds to AdController. The board is then destroyed.
/// </summary>
public class WatchAdsBoard : MonoBehaviour {
	
	public GameObject	m_CheckButtonObj;
	public GameObject	m_CloseButtonObj;
	public GameObject	m_TextObj;
	public GameObject	m_ARTextImageObj;
	public GameObject	m_BGObj;
	
	private bool	m_OnButton = false;	// タップを多重化しない。
	
	/// <summary>
	/// 初期化
	/// </summary>
	void Awake () {
		if (ApplicationController.language == Const.Language.ARABIC) {
			m_TextObj.SetActive( false );
			m_ARTextImageObj.SetActive( true );
			
		} else {
			m_TextObj.SetActive( true );
			m_ARTextImageObj.SetActive( false );
		}
	}
	
	
	/// <summary>
	/// 確認ボタンが押された
	/// </summary>
	public void OnCheckButton() {
		// タップを多重化しない
		if (m_OnButton == true) {
			return;	
		}
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");
		m_OnButton = true;
		
		m_CheckButtonObj.transform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.2f, 1, 0).OnComplete(() => {
			// ここから処理開始
			if (Debug.isDebugBuild == true) {
				//テスト環境なので広告は表示されない
				// ヒントボードを表示する
				GameObject.FindWithTag("UIController").SendMessage("DispHintBoard");
				
			} else {
				// 本物の環境なので広告を表示する
				GameObject.FindWithTag("AdController").SendMessage("ShowMovieAds");
				
			}
			// Runs after the message in both branches, so this board closes whether or not an ad
			// is shown.
			Destroy( gameObject );
		});
	}
	
	/// <summary>
	/// 閉じるボタンが押された
	/// </summary>
	public void OnCloseButton() {
		// タップを多重化しない
		if (m_OnButton == true) {
			return;	
		}
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");
		m_OnButton = true;

		m_CloseButtonObj.transform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.2f, 1, 0).OnComplete(() => {
			// ここから処理開始
			Destroy( gameObject );
		});
	}
	
}
