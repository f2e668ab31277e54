/*
 * Drives the game scene with taps, frame steps and timed waits, then checks which boards are
 * active, what was written to Output, what PlayerPrefs holds and the static state on
 * ApplicationController. Tap, Active, NewGame, Restart, Count and TextOf are inherited from
 * GameTest. Several tests set ApplicationController arrays such as eventInfo, itemInfo and itemTBL
 * directly, so a result follows from that state and not from playing the game. Ads, opened pages
 * and sharing are only seen as lines in Output. Setting Debug.isDebugBuild to true skips the ad
 * prompts wherever a test needs that.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// Hint, answer, menu, how to play, language, sound, clear screen, banners, debug save and load.
public class BoardTests : GameTest
{
	/// <summary>
	/// The clear screen writes this line when it asks for a review; the clear-screen tests look for
	/// it before and after the four-second mark.
	/// </summary>
	const string ReviewUrl = "OpenURL https://play.google.com/store/apps/details?id=com.example.app";

	/// <summary>
	/// The invariant culture keeps the decimal point, so 0.3f always becomes "wait 0.3", even where
	/// the current culture would write "0,3".
	/// </summary>
	static void Wait(float seconds) { GameScene.Command("wait " + seconds.ToString(System.Globalization.CultureInfo.InvariantCulture)); }

	/// The mixer parameter set, or NaN when it is not set.
	static float Mixer(string name)
	{
		float value;
		// NaN can't be mistaken for a real level such as 0 dB. This lets the unmute check tell a
		// cleared parameter apart from one set to zero.
		return Active("AudioMixerController").GetComponent<AudioMixerController>().m_MasterMixer.GetFloat(name, out value) ? value : float.NaN;
	}

	/// What read gives at each frame for that much game time.
	static List<T> Watch<T>(float seconds, Func<T> read)
	{
		// Each pass steps one frame before reading, so the first sample comes after one frame. If
		// FrameTime were 0.02, 1.5 seconds would give about 75 samples; float rounding in t can
		// add one.
		var seen = new List<T>();
		for (float t = 0f; t < seconds; t += Engine.FrameTime)
		{
			Engine.Step();
			seen.Add(read());
		}
		return seen;
	}

	/// <summary>
	/// Only x and y are compared, each within 0.5. Frames rarely land exactly on a target, so
	/// (-16.3, -275.2) still counts as near (-16, -275).
	/// </summary>
	static bool Near(Vector3 p, float x, float y) { return Math.Abs(p.x - x) < 0.5f && Math.Abs(p.y - y) < 0.5f; }

	/// <summary>
	/// Shows the clear screen straight away by messaging the UIController-tagged object, without
	/// solving the game.
	/// </summary>
	static void ShowGameClear() { GameObject.FindWithTag("UIController").SendMessage("DispGameClear"); }

	[Fact]
	public void HintAsksForAnAdThenOpensOnTheCurrentPuzzleWhosePagesTurnAndSaveTheirFlag()
	{
		// Outside a debug build the hint button first shows the ad prompt. The hint opens only
		// after the check button plays the reward.
		NewGame();
		Tap("HintButton", "OnHintButton");
		Assert.NotNull(Active("WatchAdsBoard"));
		Assert.Null(Active("HintBoard"));
		Tap("WatchAdsBoard", "OnCheckButton");
		Assert.Contains("Ad: movie reward plays", Output);
		Assert.Null(Active("WatchAdsBoard"));
		Assert.Equal(1, ApplicationController.hintNo);
		var hint = Active("Hint1").GetComponent<HintBase>();
		// These fields are overwritten so the page turn has exactly one flag to record: hint
		// SHIKAKE1, saved when page index 1 is shown.
		hint.m_OnHint = true;
		hint.m_HintNo = new[] { Const.Hint.SHIKAKE1 };
		hint.m_SaveHintPageNo = new[] { 1 };

		// Turning right shows page 1, sets hintInfo for SHIKAKE1 to ON and writes it at once. The
		// saved HintInfo string is expected to start with '1'.
		Tap("HintRightButton", "OnHintRightButton");
		Assert.True(hint.m_PageObj[1].activeSelf);
		Assert.False(hint.m_PageObj[0].activeSelf);
		Assert.Equal(Const.HintInfo.ON, ApplicationController.hintInfo[Const.Hint.SHIKAKE1]);
		Assert.StartsWith("1", PlayerPrefs.GetString(Const.PlayerPrefsKey.HintInfo));
		Tap("HintLeftButton", "OnHintLeftButton");
		Assert.True(hint.m_PageObj[0].activeSelf);
		Tap("HintBoard", "OnCloseButton");
		Assert.Null(Active("HintBoard"));
		Assert.NotNull(Active("Game"));
	}

	[Fact]
	public void TheHintIsForTheFirstUnsolvedPuzzleInTheBoardsOrder()
	{
		// In a debug build the hint opens with no ad prompt, so open() can be repeated after each
		// change of progress.
		Debug.isDebugBuild = true;
		NewGame();
		var opened = new List<int>();
		Action open = () =>
		{
			Tap("HintButton", "OnHintButton");
			opened.Add(ApplicationController.hintNo);
			Assert.NotNull(Active("Hint" + ApplicationController.hintNo));
			Tap("HintBoard", "OnCloseButton");
		};
		// With SHIKAKE1 to SHIKAKE3 solved, the first hint left to open is number 4.
		for (int e = Const.Event.SHIKAKE1; e <= Const.Event.SHIKAKE3; e++) ApplicationController.eventInfo[e] = Const.EventInfo.ON;
		open();
		for (int e = Const.Event.SHIKAKE4; e <= Const.Event.SHIKAKE15; e++) ApplicationController.eventInfo[e] = Const.EventInfo.ON;
		ApplicationController.itemInfo[Const.Item.HANABI] = Const.ItemInfo.GET_ITEM;
		// Solving up to SHIKAKE15 and holding HANABI moves the hint to 18. Adding SHIKAKE16 and
		// SHIKAKE17 moves it to 25, so hint numbers do not follow the event indices.
		open();
		ApplicationController.eventInfo[Const.Event.SHIKAKE16] = ApplicationController.eventInfo[Const.Event.SHIKAKE17] = Const.EventInfo.ON;
		open();
		Assert.Equal(new[] { 4, 18, 25 }, opened);
	}

	[Fact]
	public void AnAdErrorShowsTheErrorBoardInsteadOfTheHintAndBringsTheBannerBack()
	{
		NewGame();
		// The callback gets the ERROR status as the first element of an ArrayList, as if the ad
		// service had reported a failure. Settle then lets the error board come up.
		GameObject.FindWithTag("AdController").SendMessage("MovieRewardCallback",
			new ArrayList { (int)AdfurikunMovieRewardUtility.ADF_MovieStatus.ERROR });
		GameScene.Settle();
		Assert.NotNull(Active("ErrorAdsBoard"));
		Assert.Null(Active("HintBoard"));
		// After the failure the banner ad is logged as shown again.
		Assert.Contains("Ad: Adfurikun banner up", Output);
		Tap("ErrorAdsBoard", "OnCloseButton");
		Assert.Null(Active("ErrorAdsBoard"));
		Assert.NotNull(Active("Game"));
	}

	[Fact]
	public void AnswerAsksForAnAdThenShowsTheAnswerToTheOpenHintInItsPlace()
	{
		NewGame();
		Tap("HintButton", "OnHintButton");
		Tap("WatchAdsBoard", "OnCheckButton");
		Tap("HintRightButton", "OnHintRightButton");
		Tap("HintAnswerButton", "OnHintAnswerButton");
		Assert.NotNull(Active("WatchAdsAnswerBoard"));
		Tap("WatchAdsAnswerBoard", "OnCheckButton");
		// One reward plays for the hint and a second one for the answer.
		Assert.Equal(2, Count(Output, "Ad: movie reward plays"));
		Assert.Null(Active("WatchAdsAnswerBoard"));
		Assert.Null(Active("HintBoard"));
		Transform board = Active("AnswerBoard").transform;
		// The answer for hint 1 is instantiated as the last child of the answer board and carries
		// Unity's "(Clone)" suffix.
		Assert.Equal("Answer1(Clone)", board.Cast<Transform>().Last().name);
		Tap("AnswerBoard", "OnCloseButton");
		Assert.Null(Active("AnswerBoard"));
		Assert.NotNull(Active("Game"));
	}

	[Fact]
	public void ADebugBuildShowsNoAds()
	{
		// The run covers hint, answer, leaving to the title, loading and the clear screen. No "Ad:
		// movie" line may appear at any point, reward or interstitial.
		Debug.isDebugBuild = true;
		NewGame();
		Tap("HintButton", "OnHintButton");
		Assert.Null(Active("WatchAdsBoard"));
		Tap("HintRightButton", "OnHintRightButton");
		Tap("HintAnswerButton", "OnHintAnswerButton");
		Assert.NotNull(Active("Answer1"));
		Tap("AnswerBoard", "OnCloseButton");
		Tap("MenuButton", "OnMenuButton");
		GameScene.Tap("MenuBoard", "OnGoTitleButton");
		// The move to the title is animated, so the plain scene tap is followed by a short wait
		// before the check.
		Wait(0.3f);
		Assert.NotNull(Active("Title"));
		Tap("LoadButton", "OnLoadGameButton");
		ShowGameClear();
		GameScene.Tap("ClearButtonObj", "OnGoTitleButton");
		Wait(0.3f);
		Assert.NotNull(Active("Title"));
		Assert.DoesNotContain("Ad: movie", Output);
	}

	[Fact]
	public void MenuOpensHowToPlayAndLanguageClosesAndGoesToTheTitleAfterAnInterstitial()
	{
		NewGame();
		Tap("MenuButton", "OnMenuButton");
		// In a normal build the save button stays hidden in the menu. The debug save test turns it
		// on by hand.
		Assert.False(Active("MenuBoard").GetComponent<MenuBoard>().m_SaveButtonObj.activeSelf);
		Tap("MenuBoard", "OnHowToPlayButton");
		Assert.Null(Active("MenuBoard"));
		Tap("HowToPlayBoard", "OnCloseButton");
		Tap("MenuButton", "OnMenuButton");
		Tap("MenuBoard", "OnLanguageButton");
		Assert.Null(Active("MenuBoard"));
		Tap("LanguageBoard", "OnCloseButton");
		Tap("MenuButton", "OnMenuButton");
		Tap("MenuBoard", "OnCloseButton");
		Assert.Null(Active("MenuBoard"));
		Assert.NotNull(Active("Game"));

		Tap("MenuButton", "OnMenuButton");
		GameScene.Tap("MenuBoard", "OnGoTitleButton");
		// At 0.5 s the interstitial has been logged but the title is not up yet. By 1 s the title
		// has replaced the game, so the switch falls between the two checks.
		Wait(0.5f);
		Assert.Contains("Ad: movie interstitial plays", Output);
		Assert.Null(Active("Title"));
		Wait(0.5f);
		Assert.NotNull(Active("Title"));
		Assert.NotNull(Active("LoadButton"));
		Assert.Null(Active("Game"));
		Assert.Null(Active("MenuBoard"));
	}

	[Fact]
	public void ASecondTapWhileAButtonOrBoardIsStillAnimatingDoesNothing()
	{
		NewGame();
		// Both taps land before the scene settles. The second one is ignored while the first
		// animates, so the scene dump lists a single prompt.
		GameScene.Tap("HintButton", "OnHintButton");
		GameScene.Tap("HintButton", "OnHintButton");
		GameScene.Settle();
		Assert.Equal(1, Count(GameScene.Show(), "WatchAdsBoard(Clone)"));
		// Close and check arrive in the same moment. Close wins: no hint opens and no reward
		// plays.
		GameScene.Tap("WatchAdsBoard", "OnCloseButton");
		GameScene.Tap("WatchAdsBoard", "OnCheckButton");
		GameScene.Settle();
		Assert.Null(Active("WatchAdsBoard"));
		Assert.Null(Active("HintBoard"));
		Tap("MenuButton", "OnMenuButton");
		// Once the menu is closing, the go-to-title tap is dropped. Even after 2 s the game stays
		// on screen and no interstitial is logged.
		GameScene.Tap("MenuBoard", "OnCloseButton");
		GameScene.Tap("MenuBoard", "OnGoTitleButton");
		Wait(2f);
		Assert.Null(Active("MenuBoard"));
		Assert.NotNull(Active("Game"));
		Assert.Null(Active("Title"));
		Assert.DoesNotContain("Ad: movie", Output);
	}

	[Fact]
	public void HowToPlayTurnsFivePagesWrappingBothWaysShowingTheirTextsAndCloses()
	{
		// Japanese is chosen first, so the page 1 text checked below is the Japanese one.
		Tap("LanguageButton", "OnLanguageButton");
		Tap("LanguageBoard", "OnJapaneseButton");
		Tap("LanguageBoard", "OnCloseButton");
		Tap("HowToPlayButton", "OnHowToPlayButton");
		var board = Active("HowToPlayBoard").GetComponent<HowToPlayBoard>();
		GameObject[] pages = { board.m_Page1Obj, board.m_Page2Obj, board.m_Page3Obj, board.m_Page4Obj, board.m_Page5Obj };
		// Asserts that exactly one page is active and returns its number counted from 1.
		Func<int> shown = () =>
		{
			Assert.Single(pages, p => p.activeSelf);
			return Array.FindIndex(pages, p => p.activeSelf) + 1;
		};
		Assert.Equal(1, shown());
		Assert.Contains("Localize \"気になるところをタップすると、近くで調べられます。\"", GameScene.Show());
		var turned = new List<int>();
		// Five right turns from page 1 give 2, 3, 4, 5 and then wrap to 1. One left turn from 1
		// wraps to 5.
		for (int i = 0; i < 5; i++)
		{
			Tap("HowToPlayBoard", "OnRightButton");
			turned.Add(shown());
			// The key name is built from the page number, so page 3 looks up HelpTips3. Enum.Parse
			// throws if no such member exists.
			var tips = (AutoLocalization.LocalizedTextKey)Enum.Parse(typeof(AutoLocalization.LocalizedTextKey), "HelpTips" + shown());
			Assert.Contains("Localize \"" + AutoLocalization.LocalizationData.Entity.GetText(tips) + "\"", GameScene.Show());
		}
		Tap("HowToPlayBoard", "OnLeftButton");
		turned.Add(shown());
		Assert.Equal(new[] { 2, 3, 4, 5, 1, 5 }, turned);
		Tap("HowToPlayBoard", "OnCloseButton");
		Assert.Null(Active("HowToPlayBoard"));
	}

	[Fact]
	public void HowToPlayPagesAnimate()
	{
		Tap("HowToPlayButton", "OnHowToPlayButton");
		var board = Active("HowToPlayBoard").GetComponent<HowToPlayBoard>();
		Image tap = board.m_Page1Obj.GetComponent<HowToPlayPage1>().m_TapImage;
		// Distinct and OrderBy reduce the frames to the sorted set of sprite names. The check
		// holds however often the sprite toggles and whichever name comes first.
		Assert.Equal(new[] { "TapOffSprite", "TapSprite" }, Watch(1.5f, () => tap.sprite.name).Distinct().OrderBy(n => n));

		Tap("HowToPlayBoard", "OnRightButton");
		var page2 = board.m_Page2Obj.GetComponent<HowToPlayPage2>();
		// Within 4 s the tap image on page 2 passes near (-16, -275) and ends near (0, -70), and
		// by then the door is shown open.
		List<Vector3> moves = Watch(4f, () => page2.m_TapImageObj.transform.localPosition);
		Assert.Contains(moves, p => Near(p, -16f, -275f));
		Assert.True(Near(moves.Last(), 0f, -70f));
		Assert.True(page2.m_OpenDoorObj.activeSelf);
		Assert.False(page2.m_DoorObj.activeSelf);

		Tap("HowToPlayBoard", "OnRightButton");
		// The page 2 position is taken right after turning away. It must not change while page 3
		// plays.
		Vector3 left2 = page2.m_TapImageObj.transform.localPosition;
		var page3 = board.m_Page3Obj.GetComponent<HowToPlayPage3>();
		Assert.Contains(Watch(4f, () => page3.m_TapImageObj.transform.localPosition), p => Near(p, -16f, -275f));
		Assert.True(page3.m_ScaleUpObj.activeSelf);
		// a page turned away stops where it was
		Assert.Equal(left2, page2.m_TapImageObj.transform.localPosition);

		Tap("HowToPlayBoard", "OnRightButton");
		Vector3 left3 = page3.m_TapImageObj.transform.localPosition;
		var page4 = board.m_Page4Obj.GetComponent<HowToPlayPage4>();
		// Page 4 gets 8 s because it passes two points along y = -275 before it ends near (0,
		// -90).
		moves = Watch(8f, () => page4.m_TapImageObj.transform.localPosition);
		Assert.Equal(left3, page3.m_TapImageObj.transform.localPosition);
		Assert.Contains(moves, p => Near(p, -90f, -275f));
		Assert.Contains(moves, p => Near(p, -26f, -275f));
		Assert.True(Near(moves.Last(), 0f, -90f));
		Assert.True(page4.m_ScaleUpJoinItemImageObj.activeSelf);
	}

	[Fact]
	public void ChoosingJapaneseInPlayIsSavedCheckedAndTurnsTheHiddenTitleTextsJapanese()
	{
		Tap("LanguageButton", "OnLanguageButton");
		Assert.Equal("Start", TextOf("StartButtonText"));
		// The title's start text switches to German while the board is still open.
		Tap("LanguageBoard", "OnGermanButton");
		Assert.Equal("Starten", TextOf("StartButtonText"));
		Tap("LanguageBoard", "OnCloseButton");
		NewGame();
		Tap("MenuButton", "OnMenuButton");
		Tap("MenuBoard", "OnLanguageButton");
		var board = Active("LanguageBoard").GetComponent<LanguageBoard>();
		// The German choice made on the title shows as checked on the in-game board.
		Assert.Same(board.m_CheckedSprite, board.m_GermanButtonImage.sprite);
		Tap("LanguageBoard", "OnJapaneseButton");
		Assert.Same(board.m_CheckedSprite, board.m_JapaneseButtonImage.sprite);
		Assert.Same(board.m_UnCheckedSprite, board.m_GermanButtonImage.sprite);
		Tap("LanguageBoard", "OnCloseButton");
		Assert.Null(Active("LanguageBoard"));
		Tap("MenuButton", "OnMenuButton");
		Tap("MenuBoard", "OnGoTitleButton");
		Wait(1f);
		// The title texts were switched to Japanese while the game screen hid them, and they read
		// so on return.
		Assert.Equal("つづきから", TextOf("LoadButtonText"));
		Assert.Equal("あそびかた", TextOf("HowToPlayButtonText"));

		// After the restart the choice is still Japanese, so it was saved.
		Restart();
		Assert.Equal(Const.Language.JAPANESE, ApplicationController.language);
		Assert.Equal("はじめから", TextOf("StartButtonText"));
	}

	[Fact]
	public void ArabicShowsArtInsteadOfTheTitleAndBoardTexts()
	{
		Tap("LanguageButton", "OnLanguageButton");
		Tap("LanguageBoard", "OnArabicButton");
		var board = Active("LanguageBoard").GetComponent<LanguageBoard>();
		// For Arabic the text objects are turned off and image versions turned on. Active
		// returning null for the start text means that object is inactive.
		Assert.False(board.m_TitleTextObj.activeSelf);
		Assert.True(board.m_TitleARImageObj.activeSelf);
		var title = Active("TitleUI").GetComponent<TitleUIObj>();
		Assert.False(title.m_TitleTextObj.activeSelf);
		Assert.True(title.m_ARTitleTextObj.activeSelf);
		Assert.Null(Active("StartButtonText"));
		Assert.NotNull(Active("StartButtonARTextImage"));

		// The Arabic setting carries over a restart into the in-game menu board.
		Restart();
		NewGame();
		Tap("MenuButton", "OnMenuButton");
		var menu = Active("MenuBoard").GetComponent<MenuBoard>();
		Assert.False(menu.m_TitleTextObj.activeSelf);
		Assert.True(menu.m_TitleARImageObj.activeSelf);
	}

	[Fact]
	public void MusicButtonMutesAndTheSoundBoardSetsVolumesSavedOnClose()
	{
		Tap("MusicButton", "OnMusicButton");
		// Muting pins masterVol at -80, saves SOUND_OFF and shows the off image on both music
		// buttons.
		Assert.Equal(-80f, Mixer("masterVol"));
		Assert.Equal(Const.Sound.SOUND_OFF, PlayerPrefs.GetInt(Const.PlayerPrefsKey.SoundOn));
		var menuMusic = Active("MenuMusicButton").GetComponent<MenuMusicButton>();
		Assert.True(menuMusic.m_OffImageObj.activeSelf);
		Assert.False(menuMusic.m_OnImageObj.activeSelf);
		Tap("MusicButton", "OnMusicButton");
		// Unmuting clears the parameter instead of setting it to a level, which is why the value
		// reads as NaN.
		Assert.True(float.IsNaN(Mixer("masterVol")));
		Assert.True(menuMusic.m_OnImageObj.activeSelf);

		Tap("MenuMusicButton", "OnMusicButton");
		// Both readings fit a linear map of 0..1 onto -80..0: 0.5 gives -40 and 0.25 gives -60.
		GameScene.Command("slide MusicVolumeSlider 0.5");
		GameScene.Command("slide EffectVolumeSlider 0.25");
		Assert.Equal(-40f, Mixer("MusicVolume"));
		Assert.Equal(-60f, Mixer("EffectVolume"));
		// Slider moves change the mixer at once, but nothing is saved until the board closes.
		Assert.False(PlayerPrefs.HasKey(Const.PlayerPrefsKey.MusicVolume));
		Tap("SoundBoard", "OnCloseButton");
		Assert.Null(Active("SoundBoard"));
		Assert.Equal(0.5f, PlayerPrefs.GetFloat(Const.PlayerPrefsKey.MusicVolume));

		Restart();
		// After a restart both volumes come back from the saved values.
		Assert.Equal(-40f, Mixer("MusicVolume"));
		Assert.Equal(-60f, Mixer("EffectVolume"));
	}

	[Fact]
	public void MutedStaysMutedAfterARestart()
	{
		Tap("MusicButton", "OnMusicButton");
		// The muted state is read back on restart and shown on both music buttons.
		Restart();
		Assert.Equal(-80f, Mixer("masterVol"));
		Assert.True(Active("MusicButton").GetComponent<MusicButton>().m_OffImageObj.activeSelf);
		Assert.True(Active("MenuMusicButton").GetComponent<MenuMusicButton>().m_OffImageObj.activeSelf);
	}

	[Fact]
	public void ClearScreenAsksForAReviewAfterFourSecondsSharesInTheCurrentLanguageAndGoesToTheTitle()
	{
		Tap("LanguageButton", "OnLanguageButton");
		Tap("LanguageBoard", "OnJapaneseButton");
		Tap("LanguageBoard", "OnCloseButton");
		NewGame();
		ShowGameClear();
		Assert.NotNull(Active("Clear"));
		Assert.Null(Active("Game"));
		// At 3.8 s no review has been asked for. By 4.2 s it has, so the request fires at about
		// four seconds.
		Wait(3.8f);
		Assert.DoesNotContain(ReviewUrl, Output);
		Wait(0.4f);
		Assert.Contains(ReviewUrl, Output);

		// The shared text is in Japanese because that language was chosen before the game.
		Tap("ShareButton", "OnShareButton");
		Assert.Contains("Share [Hello Share Intent] 脱出ゲーム 夏の終わりの線香花火 iOS[https://share.example/ios] "
			+ "Android[https://share.example/android] #samplestudio #脱出ゲーム", Output);
		Tap("ClearButtonObj", "OnReviewButton");
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.studiowakaba.escapegame.room4", Output);
		// Going to the title from the clear screen plays an interstitial first.
		Tap("ClearButtonObj", "OnGoTitleButton");
		Assert.Contains("Ad: movie interstitial plays", Output);
		Assert.NotNull(Active("Title"));
		Assert.Null(Active("Clear"));
	}

	[Fact]
	public void LeavingTheClearScreenBeforeFourSecondsAsksNoReview()
	{
		NewGame();
		ShowGameClear();
		// The player leaves at 3.5 s and the wait then runs well past four seconds. No review
		// appears, so leaving drops the pending request.
		Wait(3.5f);
		GameScene.Tap("ClearButtonObj", "OnGoTitleButton");
		Wait(3f);
		Assert.NotNull(Active("Title"));
		Assert.DoesNotContain(ReviewUrl, Output);
	}

	[Fact]
	public void BannerButtonsOpenTheirPages()
	{
		// Each banner button writes its own OpenURL line.
		Tap("MyAdsBannerButton", "OnMyAdsBannerButton");
		Tap("BrarodexBannerButton", "OnBrarodexBannerButton");
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.example.escapegame.room3", Output);
		Assert.Contains("OpenURL https://play.google.com/store/apps/developer?id=STUDIO+BRARODEX", Output);
	}

	[Fact]
	public void DebugSaveCopiesProgressAndDebugLoadReadsItBackAndReturnsToTheTitle()
	{
		NewGame();
		ApplicationController.eventInfo[Const.Event.SHIKAKE1] = Const.EventInfo.ON;
		ApplicationController.itemInfo[Const.Item.MEMO] = Const.ItemInfo.GET_ITEM;
		ApplicationController.itemTBL[0] = Const.Item.MEMO;
		Tap("MenuButton", "OnMenuButton");
		var menu = Active("MenuBoard").GetComponent<MenuBoard>();
		// The save and load buttons are hidden outside a debug build, so they are turned on by
		// hand here.
		menu.m_SaveButtonObj.SetActive(true);
		menu.m_LoadButtonObj.SetActive(true);

		Tap("SaveButton", "OnSaveButton");
		Assert.StartsWith("01", PlayerPrefs.GetString(Const.PlayerPrefsKey.SaveEventInfo));
		// Item states are saved one digit per item index, so the character at MEMO's index, minus
		// '0', gives GET_ITEM.
		Assert.Equal(Const.ItemInfo.GET_ITEM, PlayerPrefs.GetString(Const.PlayerPrefsKey.SaveItemInfo)[Const.Item.MEMO] - '0');
		Assert.Equal(Const.Item.MEMO, PlayerPrefs.GetInt(Const.PlayerPrefsKey.SaveItem1));
		// The second saved slot is expected to hold 99.
		Assert.Equal(99, PlayerPrefs.GetInt(Const.PlayerPrefsKey.SaveItem2));

		// Progress is wiped before loading so that each restored value can only have come from the
		// save.
		ApplicationController.eventInfo[Const.Event.SHIKAKE1] = Const.EventInfo.OFF;
		ApplicationController.itemInfo[Const.Item.MEMO] = Const.ItemInfo.NO_ITEM;
		ApplicationController.itemTBL[0] = 99;
		// Loading restores the saved arrays and then leaves the game for the title.
		Tap("LoadButton", "OnLoadButton");
		Assert.Equal(Const.EventInfo.ON, ApplicationController.eventInfo[Const.Event.SHIKAKE1]);
		Assert.Equal(Const.ItemInfo.GET_ITEM, ApplicationController.itemInfo[Const.Item.MEMO]);
		Assert.Equal(Const.Item.MEMO, ApplicationController.itemTBL[0]);
		Assert.NotNull(Active("Title"));
		Assert.Null(Active("MenuBoard"));
		Assert.Null(Active("Game"));
	}

	[Fact]
	public void TheExampleReadsTypedCommandsUntilTheirEnd()
	{
		// Console.In is restored in the finally block, so later tests read the real input even if
		// Main throws.
		TextReader input = Console.In;
		// The reader ends after three commands, so Main stops when the input runs out.
		Console.SetIn(new StringReader("tap StartButton OnStartButton\ntap RightButton OnRightButton\nshow\n"));
		try
		{
			Program.Main();
		}
		finally
		{
			Console.SetIn(input);
		}
		// Start, then one right turn, leaves wall 2 in view, and the typed show command writes a
		// dump that includes Screen200.
		Assert.Equal(2, ApplicationController.panelWallNo);
		Assert.Contains("Screen200", Output);
	}
}
