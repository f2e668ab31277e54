/*
 * Enlarged item view opened by UIController.DispZoomItemBoard. That method marks the item
 * ZOOM_ITEM and then sends DispItem with a ZoomItemInfo. DispItem takes the sprite from
 * GameplayController, with special cases for the sakura parts and the memo. Start hides the move
 * buttons and the menu button. The close path restores both, turns the zoomed entry into GET_ITEM
 * and clears the item frame. The combine button merges the two picture parts when one is zoomed
 * and the other is selected.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class ZoomItemBoard : MonoBehaviour {
	
	public GameObject	m_CloseImageObj;
	public Image	m_ItemImage;
	public GameObject	m_ItemImageObj;
	public GameObject	m_BGObj;
	
	/// <summary>
	/// Guards only the close button; OnCombineButton does not check it.
	/// </summary>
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
		for (int i=0;i<buttons.Length;i++) {
			buttons[i].SendMessage( "HideButton" );	
		}
		
		// メニューボタンを非表示にする
		GameObject.FindWithTag("UIController").SendMessage("UnDispMenuButton");
	}
	
	/// <summary>
	/// アイテムをセットする
	/// </summary>
	void DispItem (ZoomItemInfo _info) {

		if (_info.itemNo == Const.Item.SAKURA_PARTS) {
			// With exactly two sakura parts held, the SAKURA_PARTS_2KO sprite is shown; any other
			// count shows the item's own image.
			if (ApplicationController.itemSakuraPartsCount == 2) {
				GameplayController gameplayController = GameObject.FindWithTag("GameController").GetComponent<GameplayController>();
				m_ItemImage.sprite = gameplayController.GetItemImage( Const.Item.SAKURA_PARTS_2KO );
				
			} else {
				GameplayController gameplayController = GameObject.FindWithTag("GameController").GetComponent<GameplayController>();
				m_ItemImage.sprite = gameplayController.GetItemImage( _info.itemNo );
			}
			
		// メモ
		} else if (_info.itemNo == Const.Item.MEMO) {

			// アイテムズーム
			if (_info.zoomType == Const.ZoomItemType.ZOOM_ITEM) {
				GameplayController gameplayController = GameObject.FindWithTag("GameController").GetComponent<GameplayController>();
				m_ItemImage.sprite = gameplayController.GetItemImage( Const.Item.OPEN_MEMO );
				
				// The open memo is drawn at 600 by 600; every other item keeps the prefab's image
				// size.
				m_ItemImageObj.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(600f, 600f); //サイズ
				
				
				// 解法のヒントを解除する これだけ特別にここで処理する
				if (ApplicationController.hintInfo[Const.Hint.SHIKAKE16] == Const.HintInfo.OFF) {
					// SHIKAKE16's hint is turned on only once. Later memo zooms find it ON and
					// skip the save.
					ApplicationController.hintInfo[Const.Hint.SHIKAKE16] = Const.HintInfo.ON;
					GameObject.FindWithTag("GameController").SendMessage( "SaveHintInfo" );
				}
				
			// アイテムゲット
			} else {
				// For the memo with any other zoom type, the plain memo image is used.
				GameplayController gameplayController = GameObject.FindWithTag("GameController").GetComponent<GameplayController>();
				m_ItemImage.sprite = gameplayController.GetItemImage( _info.itemNo );
			}
			
		} else {
			GameplayController gameplayController = GameObject.FindWithTag("GameController").GetComponent<GameplayController>();
			m_ItemImage.sprite = gameplayController.GetItemImage( _info.itemNo );
		}
				
	}
	
	
	/// <summary>
	/// 組み合わせボタンが押された
	/// </summary>
	public void OnCombineButton() {
		// Combining needs one part as ZOOM_ITEM, the one this board shows, and the other as
		// SELECT_ITEM. For example, PIC_PARTS1 zoomed with PIC_PARTS2 only as GET_ITEM does
		// nothing.
		if (ApplicationController.itemInfo[Const.Item.PIC_PARTS1] == Const.ItemInfo.ZOOM_ITEM) {
			if (ApplicationController.itemInfo[Const.Item.PIC_PARTS2] == Const.ItemInfo.SELECT_ITEM) {
				CombineProc();
			}
		} else if (ApplicationController.itemInfo[Const.Item.PIC_PARTS2] == Const.ItemInfo.ZOOM_ITEM && ApplicationController.itemInfo[Const.Item.PIC_PARTS1] == Const.ItemInfo.SELECT_ITEM) {
			CombineProc();
		}
	}
	
	/// <summary>
	/// パーツを組み合わせる
	/// </summary>
	void CombineProc() {
		// Removes both parts before adding PIC_PARTS_GATTAI, then destroys the board at once
		// without the punch animation.
		GameObject.FindWithTag("GameController").SendMessage( "DeleteItem", Const.Item.PIC_PARTS1 );
		GameObject.FindWithTag("GameController").SendMessage( "DeleteItem", Const.Item.PIC_PARTS2 );
		GameObject.FindWithTag("GameController").SendMessage( "GetItem", Const.Item.PIC_PARTS_GATTAI );
		Destroy( gameObject );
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
		
		m_CloseImageObj.transform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.2f, 1, 0).OnComplete(() => {
			// ここから処理開始
			// ボタンを表示する
			GameObject[] buttons = GameObject.FindGameObjectsWithTag("MoveButton");
			for (int i=0;i<buttons.Length;i++) {
				buttons[i].SendMessage( "UnHideButton" );	
			}
			
			// 拡大がアイテム種類のアイテムなら、ゲットするに変える
			for (int i=0;i<ApplicationController.itemInfo.Length;i++) {
				// Only the first ZOOM_ITEM entry is converted and saved before the loop breaks;
				// DispZoomItemBoard marks one entry each time it opens a board.
				if (ApplicationController.itemInfo[i] == Const.ItemInfo.ZOOM_ITEM) {
					ApplicationController.itemInfo[i] = Const.ItemInfo.GET_ITEM;
					GameObject.FindWithTag("GameController").SendMessage( "SaveItemInfo" );
					break;
				}
			}

			// 選択枠の表示を消す
			GameObject.FindWithTag("GameController").SendMessage( "ClearItemFrame" );
			
			// メニューボタンを表示にする
			GameObject.FindWithTag("UIController").SendMessage("DispMenuButton");

			Destroy( gameObject );
		});
	}

}
