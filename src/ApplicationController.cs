/*
 * Keeps the game's state in static fields that the other game classes share: saved progress,
 * puzzle states kept only for the session, the current wall and screen, and the sound and language
 * settings. Awake sets new-game values and then overwrites each one that PlayerPrefs holds a key
 * for; it also resets the puzzles. Start then passes the sound settings to the
 * AudioMixerController object, sets the localization language and has the UIController show the
 * title. DeleteDataProc resets the progress keys and writes them back.
 */
using UnityEngine;

public class ApplicationController : MonoBehaviour
{
	// 進行状況 (保存する)
	public	static	int[]	eventInfo		= new int[24];		// Const.Event
	public	static	int[]	hintInfo		= new int[23];		// Const.Hint
	public	static	int[]	itemInfo		= new int[19];		// Const.Item
	public	static	int[]	saveEventInfo	= new int[24];
	public	static	int[]	saveHintInfo	= new int[23];
	public	static	int[]	saveItemInfo	= new int[19];
	public	static	int[]	itemTBL			= new int[6];		// アイテム欄 (99 = 空き)
	public	static	int[]	throwShuriken	= new int[5];
	public	static	int		shojiOpen;
	public	static	int		andonLight;
	public	static	int		itemSakuraPartsCount;
	public	static	int		senkoHanabiCount;

	// 仕掛けの状態 (保存しない)
	public	static	int[]	kokeshiStatus	= new int[4];
	public	static	int[]	omenStatus		= new int[4];
	public	static	int[]	wagashiStatus	= new int[4];
	public	static	int		tokei0pos;
	public	static	int		tokei4pos;
	public	static	int		tokei8pos;
	public	static	string	shikake6Pass;
	public	static	string	shikake16Pass;
	public	static	string	shikake17Pass;

	public	static	int		panelWallNo = 1;
	public	static	int		nowScreenNo;
	public	static	int		beforeScreenNo;
	public	static	int		hintNo;

	// 設定
	public	static	int		language;
	public	static	int		saveGameOn;
	public	static	int		soundOn;
	public	static	float	musicVolume;
	public	static	float	effectVolume;

	public	const	int		NO_ITEM_TBL = 99;
	private	const	int		SENKO_HANABI_MAX = 3;

	/// <summary>
	/// One PlayerPrefs key per inventory slot, matched to itemTBL by index. Its length must stay
	/// equal to itemTBL's, or the slot loops in Awake and DeleteDataProc go out of range.
	/// </summary>
	private	static	readonly	string[]	ITEM_KEY = {
		Const.PlayerPrefsKey.Item1, Const.PlayerPrefsKey.Item2, Const.PlayerPrefsKey.Item3,
		Const.PlayerPrefsKey.Item4, Const.PlayerPrefsKey.Item5, Const.PlayerPrefsKey.Item6
	};

	void Awake()
	{
		soundOn			= PlayerPrefs.GetInt(Const.PlayerPrefsKey.SoundOn, Const.Sound.SOUND_ON);
		musicVolume		= PlayerPrefs.GetFloat(Const.PlayerPrefsKey.MusicVolume, 1.0f);
		effectVolume	= PlayerPrefs.GetFloat(Const.PlayerPrefsKey.EffectVolume, 1.0f);
		saveGameOn		= PlayerPrefs.GetInt(Const.PlayerPrefsKey.SaveGameOn, Const.SaveGame.DATA_NASHI);
		language		= PlayerPrefs.GetInt(Const.PlayerPrefsKey.Language, Const.Language.ENGLISH);

		// 保存がなければ新しいゲームの値のまま
		InitProgress();
		LoadInfo(Const.PlayerPrefsKey.EventInfo, eventInfo);
		LoadInfo(Const.PlayerPrefsKey.HintInfo, hintInfo);
		LoadInfo(Const.PlayerPrefsKey.ItemInfo, itemInfo);
		LoadInfo(Const.PlayerPrefsKey.ThrowShuriken, throwShuriken);
		for (int i = 0; i < itemTBL.Length; i++)
		{
			// A slot with no saved key keeps the value passed as the default, which InitProgress
			// has just set to NO_ITEM_TBL.
			itemTBL[i] = PlayerPrefs.GetInt(ITEM_KEY[i], itemTBL[i]);
		}
		shojiOpen				= PlayerPrefs.GetInt(Const.PlayerPrefsKey.ShojiOpen, shojiOpen);
		andonLight				= PlayerPrefs.GetInt(Const.PlayerPrefsKey.AndonLight, andonLight);
		itemSakuraPartsCount	= PlayerPrefs.GetInt(Const.PlayerPrefsKey.ItemSakuraPartsCount, itemSakuraPartsCount);
		senkoHanabiCount		= PlayerPrefs.GetInt(Const.PlayerPrefsKey.SenkoHanabi, senkoHanabiCount);

		// The puzzles and the wall number are reset on every start, whatever progress was loaded.
		InitShikake();
		nowScreenNo		= 0;
		beforeScreenNo	= 0;
		hintNo			= 0;
	}

	void Start()
	{
		// Both tagged objects must be active in the scene. Otherwise FindWithTag gives null and
		// the SendMessage call on it throws.
		GameObject audioMixerController = GameObject.FindWithTag("AudioMixerController");
		if (soundOn == Const.Sound.SOUND_OFF)
		{
			audioMixerController.SendMessage("MuteSoundVolume");
		}
		audioMixerController.SendMessage("SetMusicVolumeValue", musicVolume);
		audioMixerController.SendMessage("SetEffectVolumeValue", effectVolume);

		// アラビア語は画像で表示する
		if (language != Const.Language.ARABIC)
		{
			// The game's language number plus one is cast to AvailableLanguage, so language 0
			// gives the enum value 1.
			AutoLocalization.LocalizationData.Entity.ChangeLanguage((AutoLocalization.AvailableLanguage)(language + 1));
		}

		GameObject.FindWithTag("UIController").SendMessage("DispTitle");
	}

	/// <summary>
	/// 最初から：進行状況を消して保存する (音・言語はそのまま)
	/// </summary>
	void DeleteDataProc()
	{
		// Every progress key that Awake reads is written, so the next Awake loads new-game values
		// instead of an older save. saveGameOn is left as it is.
		InitProgress();
		SaveInfo(Const.PlayerPrefsKey.EventInfo, eventInfo);
		SaveInfo(Const.PlayerPrefsKey.HintInfo, hintInfo);
		SaveInfo(Const.PlayerPrefsKey.ItemInfo, itemInfo);
		SaveInfo(Const.PlayerPrefsKey.ThrowShuriken, throwShuriken);
		for (int i = 0; i < itemTBL.Length; i++)
		{
			PlayerPrefs.SetInt(ITEM_KEY[i], itemTBL[i]);
		}
		PlayerPrefs.SetInt(Const.PlayerPrefsKey.ShojiOpen, shojiOpen);
		PlayerPrefs.SetInt(Const.PlayerPrefsKey.AndonLight, andonLight);
		PlayerPrefs.SetInt(Const.PlayerPrefsKey.ItemSakuraPartsCount, itemSakuraPartsCount);
		PlayerPrefs.SetInt(Const.PlayerPrefsKey.SenkoHanabi, senkoHanabiCount);
		PlayerPrefs.Save();

		// Puzzle states are never stored, so they are only reset here.
		InitShikake();
	}

	// 新しいゲームの進行状況
	void InitProgress()
	{
		for (int i = 0; i < eventInfo.Length; i++)
		{
			eventInfo[i] = Const.EventInfo.OFF;
		}
		for (int i = 0; i < hintInfo.Length; i++)
		{
			hintInfo[i] = Const.HintInfo.OFF;
		}
		for (int i = 0; i < itemInfo.Length; i++)
		{
			itemInfo[i] = Const.ItemInfo.NO_ITEM;
		}
		for (int i = 0; i < itemTBL.Length; i++)
		{
			itemTBL[i] = NO_ITEM_TBL;
		}
		for (int i = 0; i < throwShuriken.Length; i++)
		{
			throwShuriken[i] = Const.ThrowShuriken.NO_THROW;
		}
		shojiOpen				= Const.Shoji.CLOSE;
		andonLight				= Const.AndonLight.WHITE;
		itemSakuraPartsCount	= 0;
		senkoHanabiCount		= SENKO_HANABI_MAX;
	}

	// 仕掛けは解けていない状態から (答えと違う並び・数字)
	void InitShikake()
	{
		// New arrays replace the old ones rather than being filled in place. A reference to an old
		// array taken elsewhere will not see this reset.
		kokeshiStatus	= new int[] { 3, 2, 1, 0 };		// 答え 0,1,2,3
		omenStatus		= new int[] { 2, 1, 0, 3 };		// 答え 0,1,2,3 (白は3の場所のまま)
		wagashiStatus	= new int[] { 0, 0, 0, 0 };		// 答え 0,1,2,3
		tokei0pos		= 0;							// 答え 0,4,8
		tokei4pos		= 0;
		tokei8pos		= 0;
		shikake6Pass	= "000000";						// 答え 540731
		shikake16Pass	= "000";						// 答え 593
		shikake17Pass	= "0000";						// 答え 8247
		panelWallNo		= 1;
	}

	// 一桁ずつの文字列を読む
	void LoadInfo(string _key, int[] _info)
	{
		if (!PlayerPrefs.HasKey(_key))
		{
			return;
		}
		string s = PlayerPrefs.GetString(_key);
		// Reads as many digits as both lengths allow. For example, "1203" into a 24-element array
		// sets entries 0 to 3 to 1, 2, 0, 3, and the rest keep their values. A non-digit character
		// makes int.Parse throw.
		for (int i = 0; i < _info.Length && i < s.Length; i++)
		{
			_info[i] = int.Parse(s.Substring(i, 1));
		}
	}

	// 一桁ずつの文字列で保存する
	void SaveInfo(string _key, int[] _info)
	{
		// The array must not be empty. Each value must be a single digit from 0 to 9 so that
		// LoadInfo can read it back in place: { 1, 0, 2 } is stored as "102".
		string s = _info[0].ToString();
		for (int i = 1; i < _info.Length; i++)
		{
			s += _info[i].ToString();
		}
		PlayerPrefs.SetString(_key, s);
	}
}
