/*
 * Switches between the title, play and clear screens and spawns UI boards. Other components call
 * its private methods by SendMessage: the zoom boards send UnDispMenuButton and DispMenuButton,
 * and the ads boards send DispHintBoard and DispAnswerBoard. The screen methods toggle the four
 * root objects and pass follow-up work to the GameController and EffectController objects. Each
 * board method instantiates a prefab under canvasParent and positions it: zoom boards at y 50, all
 * others at the origin.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIController : MonoBehaviour {
	
	public GameObject	m_PanelWallsObj;				//パネルが入っているエリア
	public GameObject	m_TitleObj;						//タイトル最初の画面
	public GameObject	m_TitleUIObj;					//タイトルUI
	public	GameObject	m_GameObj;						//遊んでいる画面
	public	GameObject	m_ClearObj;						//クリア画面
	
	public	GameObject	m_AdPanelObj;					//バナー広告
	
	public	GameObject	m_MenuButtonObj;				//タップすると　タイトル、なんこんだよ覚書き、開発者メッセージ等
	public	GameObject	m_TitleButtonObj;			//戻るボタン
	
	/// <summary>
	/// Parent for every board created here. Boards are attached with worldPositionStays false, so
	/// their local layout is kept relative to this canvas.
	/// </summary>
	public RectTransform 	canvasParent;				
	public GameObject		m_MenuBoardPrefab;			//メニューを表示するボード
	public GameObject		m_HowToPlayBoardPrefab;		//あそびかたの説明のボード	
	public GameObject		m_LanguageBoardPrefab;		//言語設定のボード
	public GameObject		m_SoundBoardPrefab;			//音量設定のボード
	
	public GameObject		m_ZoomItemBoardPrefab;		//アイテムを拡大表示する	
	public GameObject		m_ZoomMemoBoardPrefab;		//メモを拡大表示する	
	public GameObject		m_ZoomBookBoardPrefab;		//本を拡大表示する	
	
	public GameObject		m_WatchAdsBoardPrefab;			//ヒントを見るための広告を見るぼたん
	public GameObject		m_WatchAdsAnswerBoardPrefab;	//答えを見るための広告を見るぼたん
	public GameObject		m_NewGameKakuninBoardPrefab;	//最初からをするときに、確認するボード
	public GameObject		m_HintBoardPrefab;				//ヒントを表示する
	public GameObject		m_AnswerBoardPrefab;			//答えを表示する
	public GameObject		m_ErrorAdsBoardPrefab;			//広告がでなくてすみません
	public GameObject		m_EventSenkoHanabiBoardPrefab;	//せんこ花火のイベント
	
	
	
	/// <summary>
	/// タイトルを表示する
	/// </summary>
	void DispTitle () {
		// まず、初期位置へ戻す
		m_PanelWallsObj.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
		
		// Records screen 0 to match the panel walls having just been reset to the origin.
		ApplicationController.nowScreenNo = 0;
		
		m_TitleObj.SetActive(true);
		m_TitleUIObj.SetActive(true);
		m_GameObj.SetActive(false);
		m_ClearObj.SetActive(false);
		
		m_AdPanelObj.SetActive(true);
		
		m_TitleButtonObj.SetActive(true);
		
		// 音楽が別の音楽を掛けている可能性があるので、止める
		GameObject.FindWithTag("GameController").SendMessage("StopMusic");
		
		// 花火を消去する
		GameObject.FindWithTag("EffectController").SendMessage("DeleteHanabi");
		// Clears the candle effect as well, so neither effect remains when the title is shown.
		GameObject.FindWithTag("EffectController").SendMessage("DeleteCandleEffect");
		
		
	}
	
	/// <summary>
	/// ゲーム遊んでいる状態を表示する
	/// </summary>
	void DispGamePlay () {
		// Switches the roots before sending GameStart, so the game root is already active when
		// GameController starts play. The ad panel stays on during play.
		m_TitleButtonObj.SetActive(false);
		m_TitleObj.SetActive(false);
		m_TitleUIObj.SetActive(false);
		m_GameObj.SetActive(true);
		m_ClearObj.SetActive(false);
		
		m_AdPanelObj.SetActive(true);
		
		GameObject.FindWithTag("GameController").SendMessage("GameStart");
	}
	/// <summary>
	/// ゲーム遊んでいる状態を非表示にする
	/// </summary>
	void UnDispGamePlay () {
		// Hides only the game root; the title, title UI and clear roots are left as they are.
		m_GameObj.SetActive(false);
	}
	
	/// <summary>
	/// ゲームクリア画面を表示する
	/// </summary>
	void DispGameClear () {
		m_TitleObj.SetActive(false);
		m_TitleUIObj.SetActive(false);
		m_GameObj.SetActive(false);
		m_ClearObj.SetActive(true);
		
		// Of the three screen methods, only the clear screen turns the banner ad panel off. The
		// title button is left in whatever state it already had.
		m_AdPanelObj.SetActive(false);
	}
	
	
	
	
	
	/// <summary>
	/// メニューボタンの表示
	/// </summary>
	void DispMenuButton() {
		m_MenuButtonObj.SetActive(true);
	}
	/// <summary>
	/// メニューボタンの非表示
	/// </summary>
	void UnDispMenuButton() {
		m_MenuButtonObj.SetActive(false);
	}
	
	
	/// <summary>
	/// メニューを表示する
	/// </summary>
	void DispMenuBoard () {
		// Each call creates a new board and checks for no existing one, so repeated calls produce
		// several boards.
		GameObject boardObject = Instantiate(m_MenuBoardPrefab);
		// With false, the prefab keeps its local transform relative to canvasParent instead of its
		// world position; the next line then centres it.
		boardObject.transform.SetParent(canvasParent, false);
		boardObject.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
	}
	
	/// <summary>
	/// あそびかたの説明を表示する
	/// </summary>
	void DispHowToPlayBoard () {
		GameObject boardObject = Instantiate(m_HowToPlayBoardPrefab);
		boardObject.transform.SetParent(canvasParent, false);
		boardObject.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
		
	}
	
	/// <summary>
	/// 言語設定を表示する
	/// </summary>
	void DispLanguageBoard () {
		GameObject boardObject = Instantiate(m_LanguageBoardPrefab);
		boardObject.transform.SetParent(canvasParent, false);
		boardObject.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
		
	}
	
	/// <summary>
	/// 音量設定を表示する
	/// </summary>
	void DispSoundBoard () {
		GameObject boardObject = Instantiate(m_SoundBoardPrefab);
		boardObject.transform.SetParent(canvasParent, false);
		boardObject.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
		
	}
	
	/// <summary>
	/// アイテムを拡大表示する
	/// </summary>
	void DispZoomItemBoard (ZoomItemInfo _info) {
		// Marks the item ZOOM_ITEM and saves before the board opens. ZoomItemBoard's combine check
		// reads this mark, and its close handler turns the first ZOOM_ITEM entry into GET_ITEM.
		ApplicationController.itemInfo[_info.itemNo] = Const.ItemInfo.ZOOM_ITEM;
		GameObject.FindWithTag("GameController").SendMessage("SaveItemInfo");

		// Removes an open item board so the new one replaces it. Destroy takes effect at the end
		// of the frame, so the old board still exists briefly.
		GameObject zoomItemBoard = GameObject.FindWithTag("ZoomItemBoard");
		if (zoomItemBoard != null) {
			Destroy(zoomItemBoard);				
		}

		GameObject boardObject = Instantiate(m_ZoomItemBoardPrefab);
		boardObject.transform.SetParent(canvasParent, false);
		// Zoom boards sit 50 units above centre, while the other boards sit at 0.
		boardObject.transform.localPosition = new Vector3(0.0f, 50.0f, 0.0f);
		// Runs DispItem on the new instance right away, before its Start, so the sprite is set
		// before the move buttons are hidden.
		boardObject.SendMessage( "DispItem", _info );
	}
	
	
	/// <summary>
	/// メモを拡大表示する
	/// </summary>
	void DispZoomMemoBoard () {
		GameObject boardObject = Instantiate(m_ZoomMemoBoardPrefab);
		boardObject.transform.SetParent(canvasParent, false);
		boardObject.transform.localPosition = new Vector3(0.0f, 50.0f, 0.0f);
	}
	
	
	/// <summary>
	/// 本を拡大表示する
	/// </summary>
	void DispZoomBookBoard () {
		GameObject boardObject = Instantiate(m_ZoomBookBoardPrefab);
		boardObject.transform.SetParent(canvasParent, false);
		boardObject.transform.localPosition = new Vector3(0.0f, 50.0f, 0.0f);
	}
	
	
	
	/// <summary>
	/// ヒントを見るための広告を見るボードの表示
	/// </summary>
	void DispWatchAdsBoard () {
		GameObject boardObject = Instantiate(m_WatchAdsBoardPrefab);
		boardObject.transform.SetParent(canvasParent, false);
		boardObject.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
	}
	
	/// <summary>
	/// 答えを見るための広告を見るボードの表示
	/// </summary>
	void DispWatchAdsAnswerBoard () {
		GameObject boardObject = Instantiate(m_WatchAdsAnswerBoardPrefab);
		boardObject.transform.SetParent(canvasParent, false);
		boardObject.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
	}
	
	/// <summary>
	/// 最初からをするときに確認するボードの表示
	/// </summary>
	void DispNewGameKakuninBoard () {
		GameObject boardObject = Instantiate(m_NewGameKakuninBoardPrefab);
		boardObject.transform.SetParent(canvasParent, false);
		boardObject.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
	}
	
	
	/// <summary>
	/// ヒントボードの表示
	/// </summary>
	void DispHintBoard () {
		GameObject boardObject = Instantiate(m_HintBoardPrefab);
		boardObject.transform.SetParent(canvasParent, false);
		boardObject.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
	}
	
	/// <summary>
	/// 答えボードの表示
	/// </summary>
	void DispAnswerBoard () {
		GameObject boardObject = Instantiate(m_AnswerBoardPrefab);
		boardObject.transform.SetParent(canvasParent, false);
		boardObject.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
		
		// ついでにヒントボードを削除する。
		GameObject hintBoardObj = GameObject.FindWithTag("HintBoard");
		// FindWithTag returns one object, so only the first HintBoard found is removed. A null
		// result means no hint board is open.
		if (hintBoardObj != null) {
			Destroy(hintBoardObj);
		}
	}
	
	/// <summary>
	/// 広告エラーボードの表示
	/// </summary>
	void DispErrorAdsBoard () {
		GameObject boardObject = Instantiate(m_ErrorAdsBoardPrefab);
		boardObject.transform.SetParent(canvasParent, false);
		boardObject.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
	}
	
	/// <summary>
	/// せんこ花火のイベントボードの表示
	/// </summary>
	void DispEventSenkoHanabiBoard () {
		GameObject boardObject = Instantiate(m_EventSenkoHanabiBoardPrefab);
		boardObject.transform.SetParent(canvasParent, false);
		boardObject.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
	}
	
	
}
