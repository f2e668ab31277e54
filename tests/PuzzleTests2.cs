/*
 * Tests the later puzzles, from the wind chime to the door. Each test gives items through GetItem,
 * selects them in the item bar and uses them on close-up screens, then reads
 * ApplicationController's flags and item tables, the lock sprite and how often each clip was
 * played. Flags and hints are often written straight into ApplicationController, before or after
 * NewGame, to skip the puzzle that would set them, so each test solves only its own lock. Restart
 * then checks that the result was saved.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// Wind chime, net and handle, red and black buttons, shuriken, sparkler, number locks, masks, escape.
public class PuzzleTests2 : GameTest
{
	/// <summary>
	/// The game's own value for a set event flag, compared with eventInfo entries.
	/// </summary>
	static readonly int ON = Const.EventInfo.ON;

	/// An item picked up as the game gives it (its zoom board closed), then selected in the item bar.
	static void GiveAndSelect(int itemNo, int slot = 1)
	{
		// Slots count from 1 here and from 0 in itemTBL and ItemImage, so slot 1 taps
		// OnItemButton1 and selects itemTBL[0].
		GetItem(itemNo);
		Tap("Item", "OnItemButton" + slot);
	}

	/// <summary>
	/// The \b stops a clip name from also counting a longer name that starts with it. The names
	/// passed are plain letters, so none needs escaping.
	/// </summary>
	int Plays(string clip) { return Regex.Matches(Output, "Play " + clip + "\\b").Count; }

	/// <summary>
	/// Reads the lock image through the LockImageObj on the object named LockImage, rather than
	/// through a screen.
	/// </summary>
	static string LockSprite() { return Active("LockImage").GetComponent<LockImageObj>().m_LockImage.sprite.name; }

	static Image ImageOf(string name) { return Active(name).GetComponent<Image>(); }

	static Vector3 Camera() { return Active("HanabiCamera").transform.localPosition; }

	/// <summary>
	/// Counts active objects tagged Fireworks, so 0 means none are shown.
	/// </summary>
	static int Fireworks() { return GameObject.FindGameObjectsWithTag("Fireworks").Length; }

	[Fact]
	public void WindChimeHungUpRingsThenRingsAgainEvery90Seconds()
	{
		NewGame();
		GiveAndSelect(Const.Item.HURIN);
		Tap("ScreenButton530", "OnButton");
		Tap("Screen530", "OnUseItemButton");
		Assert.NotNull(Active("Image530a"));
		Assert.Equal(Const.ItemInfo.DELETE_ITEM, ApplicationController.itemInfo[Const.Item.HURIN]);
		// Hanging it up chimes at least once. The exact number is read back so the waits below can
		// compare with it.
		int chimes = Plays("FurinSound");
		Assert.True(chimes >= 1);
		// After 88 seconds there is no new chime, and 2 more seconds, 90 in all, bring exactly
		// one.
		GameScene.Command("wait 88");
		Assert.Equal(chimes, Plays("FurinSound"));
		GameScene.Command("wait 2");
		Assert.Equal(chimes + 1, Plays("FurinSound"));

		Restart();
		Assert.Equal(ON, ApplicationController.eventInfo[Const.Event.SHIKAKE9]);
		// Hanging the chime also turns on the hint that the four-digit lock needs.
		Assert.Equal(Const.HintInfo.ON, ApplicationController.hintInfo[Const.Hint.SHIKAKE17]);
	}

	[Fact]
	public void NetScoopsTheHandleIntoTheItemBar()
	{
		NewGame();
		GiveAndSelect(Const.Item.TAMAAMI);
		Tap("ScreenButton550", "OnButton");
		Assert.NotNull(Active("Image550a"));
		Tap("Screen550", "OnUseItemButton");
		Assert.Null(Active("Image550a"));
		Assert.Equal("ItemSprite" + Const.Item.TOTTE, SpriteOf("ItemImage0"));
		// Two pickups in all: the net given by GiveAndSelect and the handle it scoops.
		Assert.Equal(2, Plays("GetItemSound"));

		Restart();
		Assert.Equal(ON, ApplicationController.eventInfo[Const.Event.SHIKAKE11]);
		Assert.Equal(Const.ItemInfo.DELETE_ITEM, ApplicationController.itemInfo[Const.Item.TAMAAMI]);
		Assert.Equal(Const.Item.TOTTE, ApplicationController.itemTBL[0]);
	}

	[Fact]
	public void HandleInTheDentOpensTheRedAndBlackButtons()
	{
		NewGame();
		GiveAndSelect(Const.Item.TOTTE);
		TurnTo(3);
		Tap("ScreenButton340", "OnButton");
		Tap("Screen340", "OnUseItemButton");
		// The handle replaces Screen340 with Screen342, the red and black buttons.
		Assert.NotNull(Active("Screen342"));
		Assert.Null(Active("Screen340"));
		Assert.Equal(342, ApplicationController.nowScreenNo);

		Restart();
		Assert.Equal(ON, ApplicationController.eventInfo[Const.Event.SHIKAKE12]);
		Assert.Equal(Const.ItemInfo.DELETE_ITEM, ApplicationController.itemInfo[Const.Item.TOTTE]);
	}

	static void PressRedBlack(string order)
	{
		// R presses red, and any other letter presses black.
		foreach (char c in order) Tap("Screen342", c == 'R' ? "OnRedButton" : "OnBlackButton");
	}

	[Fact]
	public void RedAndBlackButtonsInOrderUnlockTheWayOn()
	{
		// Set before the new game so that screen 340 leads on to the red and black buttons.
		ApplicationController.eventInfo[Const.Event.SHIKAKE12] = ON;
		NewGame();
		TurnTo(3);
		Tap("ScreenButton340", "OnButton");
		Assert.Null(Active("Button341"));
		// The answer. WrongAnswersLeaveTheLocksShut presses RBRRBBR, which differs only at the
		// fifth press.
		PressRedBlack("RBRRRBR");
		Assert.NotNull(Active("Button341"));
		Assert.Equal("UnLockSprite", LockSprite());
		Assert.Equal(1, Plays("UnlockKeySound"));

		Restart();
		Assert.Equal(ON, ApplicationController.eventInfo[Const.Event.SHIKAKE13]);
	}

	[Fact]
	public void FiveShurikenThrowsUnlockAndAreSaved()
	{
		NewGame();
		GiveAndSelect(Const.Item.SHURIKEN);
		Tap("ScreenButton560", "OnButton");
		// Each of the five throw buttons is tapped once, giving five sounds, and the fifth target
		// turns from Image560a4 to Image560b4.
		for (int i = 1; i <= 5; i++) Tap("Screen560", "OnThrowButton" + i);
		Assert.Equal(5, Plays("ShurikenSound"));
		Assert.NotNull(Active("Image560b4"));
		Assert.Null(Active("Image560a4"));
		Assert.Equal("UnLockSprite", LockSprite());
		Assert.Equal(Const.ItemInfo.DELETE_ITEM, ApplicationController.itemInfo[Const.Item.SHURIKEN]);

		Restart();
		Assert.Equal(ON, ApplicationController.eventInfo[Const.Event.SHIKAKE14]);
		Assert.All(ApplicationController.throwShuriken, t => Assert.Equal(Const.ThrowShuriken.THROW, t));
	}

	[Fact]
	public void ThrowsSoFarAreSavedAndATargetHitOnceIgnoresAnotherThrow()
	{
		NewGame();
		GiveAndSelect(Const.Item.SHURIKEN);
		Tap("ScreenButton560", "OnButton");
		// The second throw at the same target plays no sound.
		TapTimes("Screen560", "OnThrowButton2", 2);
		Assert.Equal(1, Plays("ShurikenSound"));

		Restart();
		Tap("LoadButton", "OnLoadGameButton");
		Tap("ScreenButton560", "OnButton");
		// Throw button 2 maps to Image560b1, since buttons count from 1 and images from 0. Target
		// 0, never hit, keeps Image560a0.
		Assert.NotNull(Active("Image560b1"));
		Assert.NotNull(Active("Image560a0"));
		Assert.NotEqual(ON, ApplicationController.eventInfo[Const.Event.SHIKAKE14]);
	}

	[Fact]
	public void SparklerAtTheCandleRunsItsBoardThenFireworksShow()
	{
		NewGame();
		GiveAndSelect(Const.Item.HANABI);
		Tap("ScreenButton540", "OnButton");
		Tap("Screen540", "OnUseItemButton");
		// One use leaves senkoHanabiCount at 2 and runs the board, with the menu button hidden
		// while it runs.
		Assert.Equal(2, ApplicationController.senkoHanabiCount);
		Assert.NotNull(Active("EventSenkoHanabiBoard"));
		Assert.Null(Active("MenuButton"));
		// After 25 seconds the board is gone, the menu is back and fireworks are shown.
		GameScene.Command("wait 25");
		Assert.Null(Active("EventSenkoHanabiBoard"));
		Assert.NotNull(Active("MenuButton"));
		Assert.True(Fireworks() > 0);

		Tap("BackButton", "OnBackButton");
		// HanabiCamera moves with the view: wall 1 at (27.4, 10, -10), screen 130 at (10, 12, -10)
		// and wall 2 at (32.2, 9.4, -10).
		Assert.Equal(new Vector3(27.4f, 10f, -10f), Camera());
		Tap("ScreenButton130", "OnButton");
		Assert.Equal(new Vector3(10f, 12f, -10f), Camera());
		Assert.Equal(1, Plays("HanabiSound"));
		Tap("BackButton", "OnBackButton");
		TurnTo(2);
		Assert.Equal(new Vector3(32.2f, 9.4f, -10f), Camera());

		Restart();
		Assert.Equal(ON, ApplicationController.eventInfo[Const.Event.SHIKAKE15]);
		Assert.Equal(2, ApplicationController.senkoHanabiCount);
	}

	[Fact]
	public void TheLastSparklerLeavesTheItemBar()
	{
		// Set before the new game so that one use brings the count from 1 to 0.
		ApplicationController.senkoHanabiCount = 1;
		NewGame();
		GiveAndSelect(Const.Item.HANABI);
		Tap("ScreenButton540", "OnButton");
		Tap("Screen540", "OnUseItemButton");
		Assert.Equal(0, ApplicationController.senkoHanabiCount);
		Assert.Equal(Const.ItemInfo.DELETE_ITEM, ApplicationController.itemInfo[Const.Item.HANABI]);
		// At 0 the sparkler is deleted and its slot empties, yet the board still runs.
		Assert.Equal(99, ApplicationController.itemTBL[0]);
		Assert.NotNull(Active("EventSenkoHanabiBoard"));
	}

	[Fact]
	public void ThreeDigitLockOpensOn593OnceTheMemoIsRead()
	{
		ApplicationController.hintInfo[Const.Hint.SHIKAKE16] = Const.HintInfo.ON;
		NewGame();
		GiveAndSelect(Const.Item.MEMO);
		TurnTo(2);
		Tap("ScreenButton232", "OnButton");
		TapTimes("Screen232", "OnButton1", 5);
		TapTimes("Screen232", "OnButton2", 9);
		TapTimes("Screen232", "OnButton3", 3);
		// Each tap moves a digit one on from 0, so 5, 9 and 3 taps read 593.
		Assert.Equal("593", TextOf("ButtonText0") + TextOf("ButtonText1") + TextOf("ButtonText2"));
		Assert.Equal("UnLockSprite", LockSprite());
		// The opened lock uses up the memo: its slot empties, and it reads DELETE_ITEM after the
		// restart.
		Assert.Equal(99, ApplicationController.itemTBL[0]);

		Restart();
		Assert.Equal(ON, ApplicationController.eventInfo[Const.Event.SHIKAKE16]);
		Assert.Equal(Const.ItemInfo.DELETE_ITEM, ApplicationController.itemInfo[Const.Item.MEMO]);
	}

	[Fact]
	public void FourDigitLockOpensOn8247OnceTheChimeHintIsSeen()
	{
		ApplicationController.hintInfo[Const.Hint.SHIKAKE17] = Const.HintInfo.ON;
		NewGame();
		TurnTo(3);
		// The button numbered 331 leads to Screen332, where the digits are.
		Tap("ScreenButton331", "OnButton");
		TapTimes("Screen332", "OnButton1", 8);
		TapTimes("Screen332", "OnButton2", 2);
		TapTimes("Screen332", "OnButton3", 4);
		TapTimes("Screen332", "OnButton4", 7);
		Assert.Equal("UnLockSprite", LockSprite());
		Assert.Equal(1, Plays("UnlockKeySound"));

		Restart();
		Assert.Equal(ON, ApplicationController.eventInfo[Const.Event.SHIKAKE17]);
	}

	[Fact]
	public void MasksInOrderWithTheWhiteMaskPlacedUnlock()
	{
		ApplicationController.hintInfo[Const.Hint.SHIKAKE20] = Const.HintInfo.ON;
		NewGame();
		GiveAndSelect(Const.Item.OMEN);
		TurnTo(4);
		Tap("ScreenButton480", "OnButton");
		// The white mask's image is transparent until button 4 places the mask, which also uses up
		// the item.
		Assert.Equal(0, ImageOf("Image4603").color.a);
		Tap("Screen460", "OnButton4");
		Assert.Equal(1, ImageOf("Image4603").color.a);
		Assert.Equal(Const.ItemInfo.DELETE_ITEM, ApplicationController.itemInfo[Const.Item.OMEN]);
		Tap("Screen460", "OnButton1");
		Tap("Screen460", "OnButton3");
		// Buttons 1 and 3 swap the first and third masks. The start order 2, 1, 0, 3, seen in the
		// next test, becomes 0, 1, 2, 3.
		Assert.Equal(new[] { 0, 1, 2, 3 }, ApplicationController.omenStatus);
		Assert.Equal("Image460bSprite0", SpriteOf("Image4600"));
		Assert.Equal("Image460dSprite2", SpriteOf("Image4602"));
		Assert.Equal("UnLockSprite", LockSprite());

		Restart();
		Assert.Equal(ON, ApplicationController.eventInfo[Const.Event.SHIKAKE20]);
	}

	[Fact]
	public void TheWhiteMasksPlaceIgnoresTapsUntilItIsPlacedAndAFirstTapLiftsAMask()
	{
		NewGame();
		TurnTo(4);
		Tap("ScreenButton480", "OnButton");
		Tap("Screen460", "OnButton4");
		// Without the mask held, button 4 plays no tap sound.
		Assert.Equal(0, Plays("ButtonTapSound"));
		Tap("Screen460", "OnButton1");
		// A first tap lifts a mask by 100 and leaves omenStatus at its starting order.
		Assert.Equal(100f, Active("Image4602").transform.localPosition.y);
		Assert.Equal(new[] { 2, 1, 0, 3 }, ApplicationController.omenStatus);
	}

	[Fact]
	public void EscapeTheLastKeyOpensTheDoorHidesTheGameEndsTheFireworksAndLeadsToTheClearScreen()
	{
		// Set so that fireworks are already shown, which the door must end.
		ApplicationController.eventInfo[Const.Event.SHIKAKE15] = ON;
		NewGame();
		GiveAndSelect(Const.Item.LAST_KEY);
		TurnTo(3);
		Assert.True(Fireworks() > 0);
		// A key button set to need the last key, set the door event and open screen 390 on wall 3.
		AddToScreen<UseKeyButton>(3, "UseKeyButton", b => { b.m_ItemKeyNo = Const.Item.LAST_KEY; b.m_UnlockEventNo = Const.Event.DOOR; b.m_TagName = UseKeyButton.PanelWallTag.PanelWall3; b.m_UnlockScreenNo = 390; });
		Tap("UseKeyButton", "OnUseKeyButton");
		Assert.NotNull(Active("Screen390"));
		Assert.Equal(1, Plays("OpenDoorSound"));
		// Opening the door removes the Game object and all fireworks, and none come back within 10
		// seconds.
		Assert.Null(Active("Game"));
		Assert.Equal(0, Fireworks());
		GameScene.Command("wait 10");
		Assert.Equal(0, Fireworks());

		Tap("ScreenButton391", "OnButton");
		Assert.NotNull(Active("Clear"));
		// Screen 391 leads to Clear, and the analytics line is printed.
		Assert.Contains("Analytics GameClear", Output);
	}

	[Fact]
	public void WrongAnswersLeaveTheLocksShut()
	{
		ApplicationController.hintInfo[Const.Hint.SHIKAKE16] = Const.HintInfo.ON;
		ApplicationController.hintInfo[Const.Hint.SHIKAKE17] = Const.HintInfo.ON;
		ApplicationController.eventInfo[Const.Event.SHIKAKE12] = ON;
		NewGame();
		TurnTo(2);
		Tap("ScreenButton232", "OnButton");
		// The digits are set to 5, 9, 2 instead of 593, and on the four-digit lock only the first
		// digit is set.
		TapTimes("Screen232", "OnButton1", 5);
		TapTimes("Screen232", "OnButton2", 9);
		TapTimes("Screen232", "OnButton3", 2);
		Tap("BackButton", "OnBackButton");
		TurnTo(3);
		Tap("ScreenButton331", "OnButton");
		TapTimes("Screen332", "OnButton1", 8);
		Tap("BackButton", "OnBackButton");
		Tap("ScreenButton340", "OnButton");
		PressRedBlack("RBRRBBR");
		Assert.Equal(0, Plays("UnlockKeySound"));
		foreach (int e in new[] { Const.Event.SHIKAKE13, Const.Event.SHIKAKE16, Const.Event.SHIKAKE17 })
			Assert.NotEqual(ON, ApplicationController.eventInfo[e]);
	}

	[Fact]
	public void LocksWhoseHintIsUnseenStayShutOnTheRightAnswer()
	{
		// No hint flag is set here, so these right answers go unrewarded.
		NewGame();
		GiveAndSelect(Const.Item.OMEN);
		TurnTo(2);
		Tap("ScreenButton232", "OnButton");
		TapTimes("Screen232", "OnButton1", 5);
		TapTimes("Screen232", "OnButton2", 9);
		TapTimes("Screen232", "OnButton3", 3);
		TurnTo(3);
		Tap("ScreenButton331", "OnButton");
		TapTimes("Screen332", "OnButton1", 8);
		TapTimes("Screen332", "OnButton2", 2);
		TapTimes("Screen332", "OnButton3", 4);
		TapTimes("Screen332", "OnButton4", 7);
		TurnTo(4);
		Tap("ScreenButton480", "OnButton");
		Tap("Screen460", "OnButton4");
		Tap("Screen460", "OnButton1");
		Tap("Screen460", "OnButton3");
		Assert.Equal(0, Plays("UnlockKeySound"));
		foreach (int e in new[] { Const.Event.SHIKAKE16, Const.Event.SHIKAKE17, Const.Event.SHIKAKE20 })
			Assert.NotEqual(ON, ApplicationController.eventInfo[e]);
	}

	[Fact]
	public void SolvedPuzzlesIgnoreFurtherTaps()
	{
		ApplicationController.eventInfo[Const.Event.SHIKAKE9] = ON;
		// Both locks are already open at the start.
		ApplicationController.eventInfo[Const.Event.SHIKAKE16] = ON;
		NewGame();
		Tap("ScreenButton530", "OnButton");
		Tap("Screen530", "OnUseItemButton");
		// A solved chime screen shows Image531, and its use button plays no chime.
		Assert.NotNull(Active("Image531"));
		Assert.Equal(0, Plays("FurinSound"));
		Tap("BackButton", "OnBackButton");
		TurnTo(2);
		Tap("ScreenButton232", "OnButton");
		Tap("Screen232", "OnButton1");
		// The solved digit lock keeps showing 0 and plays no tap sound.
		Assert.Equal("0", TextOf("ButtonText0"));
		Assert.Equal(0, Plays("ButtonTapSound"));
	}
}
