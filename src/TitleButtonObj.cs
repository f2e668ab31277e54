/*
 * Title-screen button set. On every enable it first picks Arabic image labels or text labels, then
 * shows buttons according to ApplicationController.saveGameOn. With DATA_NASHI only Start is
 * shown; otherwise Load and the move button are shown. OnMoveButton plays a tap sound and swaps
 * which of Start and Load is visible, so a player with save data can switch between them.
 */
using UnityEngine;

public class TitleButtonObj : MonoBehaviour {
	
	public GameObject	m_StartButtonObj;				//はじめから
	public GameObject	m_LoadButtonObj;				//つづきから
	public GameObject	m_MoveButtonObj;
	
	public GameObject	m_StartButtonTextObj;			//はじめから
	public GameObject	m_StartButtonARTextImageObj;	//はじめから
	public GameObject	m_LoadButtonTextObj;			//つづきから
	public GameObject	m_LoadButtonARTextImageObj;		//つづきから
	public GameObject	m_HowToPlayButtonTextObj;		//あそびかた
	public GameObject	m_HowToPlayButtonARTextImageObj;		//あそびかた
	
	
	/// <summary>
	/// 有効になったらコールされる
	/// </summary>
	void OnEnable () {

		SetLocalize();
		
		// Any value other than DATA_NASHI is treated as having save data, which hides Start and
		// shows Load together with the move button.
		if (ApplicationController.saveGameOn == Const.SaveGame.DATA_NASHI) {
			m_StartButtonObj.SetActive(true);
			m_LoadButtonObj.SetActive(false);
			m_MoveButtonObj.SetActive(false);

		} else {	
			m_StartButtonObj.SetActive(false);
			m_LoadButtonObj.SetActive(true);
			m_MoveButtonObj.SetActive(true);
		}
	}

	/// <summary>
	/// ローカライズ
	/// </summary>
	void SetLocalize () {
		if (ApplicationController.language == Const.Language.ARABIC) {
			m_StartButtonTextObj.SetActive( false );
			m_LoadButtonTextObj.SetActive( false );
			m_HowToPlayButtonTextObj.SetActive( false );
			m_StartButtonARTextImageObj.SetActive( true );
			m_LoadButtonARTextImageObj.SetActive( true );
			m_HowToPlayButtonARTextImageObj.SetActive( true );
			
		} else {
			m_StartButtonTextObj.SetActive( true );
			m_LoadButtonTextObj.SetActive( true );
			m_HowToPlayButtonTextObj.SetActive( true );
			m_StartButtonARTextImageObj.SetActive( false );
			m_LoadButtonARTextImageObj.SetActive( false );
			m_HowToPlayButtonARTextImageObj.SetActive( false );

		}
	}
	/// <summary>
	/// 移動ボタンを押したら　ボタンの切り替え
	/// </summary>
	public void OnMoveButton () {
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");
		// activeSelf reads Start's own flag, ignoring its parents. Load is always set to the
		// opposite of Start, so exactly one of the two stays visible after each tap.
		if (m_StartButtonObj.activeSelf == true) {
			m_StartButtonObj.SetActive(false);
			m_LoadButtonObj.SetActive(true);
			
		} else {	
			m_StartButtonObj.SetActive(true);
			m_LoadButtonObj.SetActive(false);

		}
	}
}
