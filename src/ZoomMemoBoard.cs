/*
 * Enlarged memo view. Start hides every MoveButton-tagged object and the menu button, then plays
 * the memo-opening sound. Closing plays a tap sound and punches the close image. It then unhides
 * the move buttons, shows the menu button through UIController and destroys the board. The first
 * close tap sets the guard, so later taps are ignored.
 */
using UnityEngine;
using DG.Tweening;

public class ZoomMemoBoard : MonoBehaviour {
	
	public GameObject	m_CloseImageObj;
	public GameObject	m_BGObj;

	private bool	m_OnButton = false;	// タップを重複しない。

	/// <summary>
	/// 初期化
	/// </summary>
	void Awake () {
	}
		
	// Use this for initialization
	void Start () {
		// ボタンを非表示にする
		GameObject[] buttons = GameObject.FindGameObjectsWithTag("MoveButton");
		// Only active MoveButton objects are found and hidden; the close handler unhides whichever
		// objects carry the tag and are active at that time.
		for (int i=0;i<buttons.Length;i++) {
			buttons[i].SendMessage( "HideButton" );	
		}
		
		// メニューボタンを非表示にする
		GameObject.FindWithTag("UIController").SendMessage("UnDispMenuButton");

		// メモを広げる音を鳴らす
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayOpenMemoSound");
	}
	
	/// <summary>
	/// 閉じるボタンが押された
	/// </summary>
	public void OnCloseButton() {
		
		// タップを重複しない
		if (m_OnButton == true) {
			return;	
		}
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");
		m_OnButton = true;
	
		m_CloseImageObj.transform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.2f, 1, 0).OnComplete(() => {
			// ここから処理開始
			// ボタンを表示する
			GameObject[] buttons = GameObject.FindGameObjectsWithTag("MoveButton");
			for (int i=0;i<buttons.Length;i++) {
				buttons[i].SendMessage( "UnHideButton" );	
			}

			// メニューボタンを表示にする
			GameObject.FindWithTag("UIController").SendMessage("DispMenuButton");
			
			Destroy( gameObject );
		});
	}
	
}
