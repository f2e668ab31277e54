using UnityEngine;

namespace AutoLocalization{
	/// <summary>
	/// Members are numbered from 0 in declaration order, and Unity stores enum fields as integers,
	/// so inserting a key shifts every stored value after it.
	/// </summary>
	[System.Serializable]
	public enum LocalizedTextKey
	{
		BtnPlayStart,			//プレイボタンを押してください
		BtnLoadGame,	//データの読み込みボタンを押してください
		BtnHowToPlay,	//遊び方ボタンを押してください
		
		Menu,			//メニューを押してください
		Language,	//言語設定を押してください
		
		HelpTitle1,	//遊び方説明１のタイトル
		HelpTips1,	//遊び方説明１の内容
		HelpTitle2,	//遊び方説明２のタイトル
		HelpTips2,	//遊び方説明２の内容
		HelpTitle3,	//遊び方説明３のタイトル
		HelpTips3,	//遊び方説明３の内容
		HelpTitle4,	//遊び方説明４のタイトル
		HelpTips4,	//遊び方説明４の内容
		HelpTitle5,	//遊び方説明５のタイトル
		HelpTips5,	//遊び方説明５の内容
		
		WatchAds,				//広告を見る / 広告を見る
		Congrats,		//おめでとう！ / おめでとう！
		EscapeSuccess,	//脱出成功！ / 脱出成功！
		LostData,
		WantToProceed,	//続けますか？ / 続けますか？
		EscapeGame,		//脱出ゲーム / 脱出ゲーム
		Title,
		Answer,
		AdsError,
		TryAgain,		//もう一度 / もう一度
		
		Music,			//音楽
		Sound,			//効果音
		
	}
	public enum AvailableLanguage
	{
		/// <summary>
		/// Numbering starts at 1, so a default value of 0 matches no language.
		/// </summary>
		English = 1, 
		Japanese = 2,
		ChineseSimplified = 3,
		ChineseTraditional = 4,
		Korean = 5,
		Spanish = 6,
		German = 7,
		French = 8,
		Russian = 9,
		Italian = 10,
		Portuguese = 11,

	}
}
