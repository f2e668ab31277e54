/*
 * Drives the puzzle screens of walls 1 to 4 through the scene's tap commands and checks the
 * outcome in ApplicationController's event and hint flags, in each screen's lock image and in the
 * lines the game prints. Open turns right until the wall shows, then taps the ScreenButton
 * numbered for the screen, and the Solve helpers tap each puzzle's buttons a set number of times.
 * A lock counts as opened when its sprite is UnLockSprite and "Play UnlockKeySound" was printed,
 * and Restart then checks that the flag was kept. Several locks also need their hint flag on, set
 * either by visiting the hint screen with SeeScreen or written directly.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// Clock, sweets, colour buttons, kokeshi, dial, sakura parts, shoji key.
public class PuzzleTests1 : GameTest
{
	/// <summary>
	/// Values read from eventInfo and hintInfo: 1 for a flag that is set, 0 for one that is not.
	/// </summary>
	const int ON = 1, OFF = 0;

	[Fact]
	public void SettingTheClockToTwelveFourAndEightOpensItsLock()
	{
		NewGame();
		// SolveClock leaves the first button at 0 taps and taps the other two 4 and 8 times, so
		// the three sprites end on 0, 4 and 8. WrongAnswersLeaveTheLocksShut adds one tap on the
		// first button, and that keeps the lock shut.
		SolveClock();
		Assert.Equal(ON, ApplicationController.eventInfo[Const.Event.SHIKAKE1]);
		Assert.Equal(new[] { "Image220aSprite0", "Image220bSprite4", "Image220cSprite8" },
			new[] { "Image220a", "Image220b", "Image220c" }.Select(SpriteOf));
		Assert.All(new[] { "Suji0", "Suji4", "Suji8" }, suji => Assert.NotNull(Active(suji)));
		AssertOpened("Screen220");

		Restart();
		Assert.Equal(ON, ApplicationController.eventInfo[Const.Event.SHIKAKE1]);
		Tap("LoadButton", "OnLoadGameButton");
		// Once the flag is set and the game is continued, the button to 220 leads to Screen221 in
		// place of the puzzle.
		Open(2, 220);
		Assert.NotNull(Active("Screen221"));
	}

	[Fact]
	public void TheSweetsInTheOrderOfScreen210OpenTheirLock()
	{
		NewGame();
		// Visiting 210 turns the hint on. LocksWhoseHintIsUnseenStayShutOnTheRightAnswer taps the
		// same answer without the visit, and the lock stays shut.
		SeeScreen(2, 210);
		Assert.Equal(ON, ApplicationController.hintInfo[Const.Hint.SHIKAKE2]);
		SolveSweets();
		Assert.Equal(ON, ApplicationController.eventInfo[Const.Event.SHIKAKE2]);
		// Each tap moves a sweet one sprite on from 0. Button 1 is untouched and shows 0, and
		// buttons 2, 3 and 4, tapped 1, 2 and 3 times, show 1, 2 and 3.
		Assert.Equal(new[] { "WagashiSprite0", "WagashiSprite1", "WagashiSprite2", "WagashiSprite3" },
			Enumerable.Range(0, 4).Select(i => SpriteOf("ButtonImage" + i)));
		AssertOpened("Screen470");
		Restart();
		Assert.Equal(ON, ApplicationController.eventInfo[Const.Event.SHIKAKE2]);
	}

	[Fact]
	public void TheColoursOfScreen325PressedInTurnOpenTheirLock()
	{
		NewGame();
		// The visit to 325 comes before the colour lock. The unseen-hint test presses the same six
		// colours without it, and the lock stays shut.
		SeeScreen(3, 325);
		Open(4, 490);
		Press("Blue", "Green", "Red", "Green", "Blue", "Red");
		Assert.Equal(ON, ApplicationController.eventInfo[Const.Event.SHIKAKE3]);
		AssertOpened("Screen490");
		Restart();
		Assert.Equal(ON, ApplicationController.eventInfo[Const.Event.SHIKAKE3]);
	}

	[Fact]
	public void SwappingTheKokeshiIntoRedPurpleGreenYellowOpensTheirLockAndWall3ShowsTheOrder()
	{
		NewGame();
		Open(3, 311);
		Tap("Screen311", "OnButton1");
		GameObject[] kokeshi = Active("Screen311").GetComponent<Screen311>().m_Image311Obj;
		Assert.Equal(100f, kokeshi[3].transform.localPosition.y);	// the red one, last in the row, lifted
		Tap("Screen311", "OnButton4");
		// The second tap lowers the lifted one and leaves kokeshiStatus at 0, 2, 1, 3. That is not
		// yet the answer, so the flag stays off.
		Assert.Equal(new[] { 0, 2, 1, 3 }, ApplicationController.kokeshiStatus);
		Assert.All(kokeshi, k => Assert.Equal(0f, k.transform.localPosition.y));
		Assert.Equal(OFF, ApplicationController.eventInfo[Const.Event.SHIKAKE4]);
		Back(3);
		Tap("ScreenButton310", "OnButton");
		// Screen310's four images follow kokeshiStatus: their sprite numbers 0, 2, 1, 3 are the
		// array's entries in turn.
		Assert.Equal(new[] { "Image310dSprite0", "Image310eSprite2", "Image310fSprite1", "Image310gSprite3" },
			new[] { "Image310d", "Image310e", "Image310f", "Image310g" }.Select(SpriteOf));
		Back(3);

		Tap("ScreenButton311", "OnButton");
		// Swapping the second and third gives 0, 1, 2, 3, which opens the lock. SolveKokeshi taps
		// the same four buttons.
		Tap("Screen311", "OnButton2");
		Tap("Screen311", "OnButton3");
		Assert.Equal(ON, ApplicationController.eventInfo[Const.Event.SHIKAKE4]);
		AssertOpened("Screen311");
		Back(3);
		Assert.Equal(new[] { "Image300dSprite0", "Image300eSprite1", "Image300fSprite2", "Image300gSprite3" },
			new[] { "Image300d", "Image300e", "Image300f", "Image300g" }.Select(SpriteOf));
		Restart();
		Assert.Equal(ON, ApplicationController.eventInfo[Const.Event.SHIKAKE4]);
	}

	[Fact]
	public void TheDialsSetTo540731OpenTheirLock()
	{
		NewGame();
		// Set directly instead of visiting the hint screen.
		ApplicationController.hintInfo[Const.Hint.SHIKAKE6] = ON;
		// Dial n is tapped turns[n-1] times, so dial 6 gets one tap. The same call ending in 0
		// fails in WrongAnswersLeaveTheLocksShut.
		SetDials(5, 4, 0, 7, 3, 1);
		Assert.Equal(ON, ApplicationController.eventInfo[Const.Event.SHIKAKE6]);
		Assert.Equal("Dial6ImageSprite1", SpriteOf("DialImage5"));
		AssertOpened("Screen352");
		Restart();
		Assert.Equal(ON, ApplicationController.eventInfo[Const.Event.SHIKAKE6]);
	}

	[Fact]
	public void BothSakuraPartsOnTheWallOpenItsLockAndShowTheWayOn()
	{
		NewGame();
		GetItem(Const.Item.SAKURA_PARTS1);
		GetItem(Const.Item.SAKURA_PARTS2);
		Open(3, 320);
		Tap("Item", "OnItemButton1");
		// Placing one part sets only SHIKAKE22. SHIKAKE7 waits for the second part, and the part
		// count drops from 2 to 1.
		Tap("Screen320", "OnHidariButton");
		Assert.Equal(ON, ApplicationController.eventInfo[Const.Event.SHIKAKE22]);
		Assert.NotNull(Active("Image320a"));
		Assert.Equal(OFF, ApplicationController.eventInfo[Const.Event.SHIKAKE7]);
		Assert.Equal("LockSprite", LockSprite("Screen320"));
		Assert.Equal(1, ApplicationController.itemSakuraPartsCount);

		Tap("Screen320", "OnMigiButton");	// the second part is still selected
		// The second placement sets SHIKAKE23 and, with both parts in place, SHIKAKE7. It also
		// shows Button321 and sets the slot to 99, the value a new game puts in every slot.
		Assert.Equal(ON, ApplicationController.eventInfo[Const.Event.SHIKAKE23]);
		Assert.Equal(ON, ApplicationController.eventInfo[Const.Event.SHIKAKE7]);
		Assert.NotNull(Active("Image320b"));
		Assert.NotNull(Active("Button321"));
		AssertOpened("Screen320");
		Assert.Equal(99, ApplicationController.itemTBL[0]);
		Restart();
		Assert.All(new[] { Const.Event.SHIKAKE22, Const.Event.SHIKAKE23, Const.Event.SHIKAKE7 },
			e => Assert.Equal(ON, ApplicationController.eventInfo[e]));
	}

	[Fact]
	public void TheSelectedShojiKeyOpensTheShoji()
	{
		NewGame();
		GetItem(Const.Item.SHOJI_KEY);
		// The key has to be selected. WrongAnswersLeaveTheLocksShut taps the same spot with the
		// key only held and gets the lock sound.
		Tap("Item", "OnItemButton1");
		Open(1, 120);
		Tap("Screen120", "OnItemButton");
		Assert.Equal(ON, ApplicationController.eventInfo[Const.Event.SHIKAKE8]);
		Assert.NotNull(Active("Image120a"));
		AssertOpened("Screen120");
		Assert.Equal(99, ApplicationController.itemTBL[0]);
		Assert.Equal(Const.ItemInfo.DELETE_ITEM, ApplicationController.itemInfo[Const.Item.SHOJI_KEY]);
		Back(1);
		// The shoji on wall 1 now shows its Open child and hides Close, and shojiOpen stays OPEN
		// across a restart.
		Assert.True(Active("Screen100").transform.FindChild("Open").gameObject.activeSelf);
		Assert.False(Active("Screen100").transform.FindChild("Close").gameObject.activeSelf);
		Restart();
		Assert.Equal(ON, ApplicationController.eventInfo[Const.Event.SHIKAKE8]);
		Assert.Equal(Const.Shoji.OPEN, ApplicationController.shojiOpen);
	}

	[Fact]
	public void WrongAnswersLeaveTheLocksShut()
	{
		NewGame();
		ApplicationController.hintInfo[Const.Hint.SHIKAKE2] = ON;
		ApplicationController.hintInfo[Const.Hint.SHIKAKE3] = ON;
		ApplicationController.hintInfo[Const.Hint.SHIKAKE6] = ON;
		GetItem(Const.Item.SHOJI_KEY);	// held, not selected
		Open(1, 120);
		Tap("Screen120", "OnItemButton");
		Assert.Contains("Play LockKeySound", Output);
		Assert.Null(Active("Image120a"));
		Open(2, 220);
		// One tap too many on the first clock button, where SolveClock taps it none.
		TapTimes("Screen220", "OnButtonMaru", 1);
		TapTimes("Screen220", "OnButtonShikaku", 4);
		TapTimes("Screen220", "OnButtonHakkaku", 8);
		// The last dial is at 0 where the answer needs 1.
		SetDials(5, 4, 0, 7, 3, 0);
		Open(4, 470);
		TapTimes("Screen470", "OnButton2", 1);
		TapTimes("Screen470", "OnButton3", 2);
		// Button 4 gets two taps where the answer needs three.
		TapTimes("Screen470", "OnButton4", 2);
		Back(4);
		Tap("ScreenButton490", "OnButton");
		// The same two of each colour as the answer, in another order.
		Press("Red", "Blue", "Green", "Red", "Green", "Blue");
		foreach (int e in new[] { Const.Event.SHIKAKE8, Const.Event.SHIKAKE1, Const.Event.SHIKAKE6, Const.Event.SHIKAKE2, Const.Event.SHIKAKE3 })
			Assert.Equal(OFF, ApplicationController.eventInfo[e]);
		Assert.All(new[] { "Screen120", "Screen220", "Screen352", "Screen490" }, s => Assert.Equal("LockSprite", LockSprite(s)));
		Assert.DoesNotContain("Play UnlockKeySound", Output);

		Press("Blue", "Green", "Red", "Green", "Blue", "Red");	// the lock reads the last six presses
		Assert.Equal(ON, ApplicationController.eventInfo[Const.Event.SHIKAKE3]);
	}

	[Fact]
	public void LocksWhoseHintIsUnseenStayShutOnTheRightAnswer()
	{
		NewGame();
		SolveSweets();
		Assert.Equal("LockSprite", LockSprite("Screen470"));
		Back(4);
		Tap("ScreenButton490", "OnButton");
		Press("Blue", "Green", "Red", "Green", "Blue", "Red");
		SetDials(5, 4, 0, 7, 3, 1);
		foreach (int e in new[] { Const.Event.SHIKAKE2, Const.Event.SHIKAKE3, Const.Event.SHIKAKE6 })
			Assert.Equal(OFF, ApplicationController.eventInfo[e]);
		Assert.All(new[] { "Screen490", "Screen352" }, s => Assert.Equal("LockSprite", LockSprite(s)));
		Assert.DoesNotContain("Play UnlockKeySound", Output);
	}

	[Fact]
	public void SolvedPuzzlesIgnoreFurtherTaps()
	{
		NewGame();
		ApplicationController.hintInfo[Const.Hint.SHIKAKE2] = ON;
		// The hint for the sweets is set so that SolveSweets opens its lock.
		SolveClock();
		SolveSweets();
		SolveKokeshi();
		// Counted before and after the extra taps: a solved screen plays no tap sound and changes
		// no state.
		int taps = TapSounds();
		TapTimes("Screen220", "OnButtonMaru", 1);
		TapTimes("Screen470", "OnButton1", 1);
		TapTimes("Screen311", "OnButton1", 1);
		Assert.Equal(taps, TapSounds());
		Assert.Equal(0, ApplicationController.tokei0pos);
		Assert.Equal(0, ApplicationController.wagashiStatus[0]);
		Assert.All(Active("Screen311").GetComponent<Screen311>().m_Image311Obj, k => Assert.Equal(0f, k.transform.localPosition.y));

		GetItem(Const.Item.SHOJI_KEY);
		Tap("Item", "OnItemButton1");
		Open(1, 120);
		Tap("Screen120", "OnItemButton");
		// A tap on an opened 120 returns to wall 1's screen 100 and removes Screen120.
		Tap("Screen120", "OnItemButton");	// solved: back to the wall
		Assert.Equal(100, ApplicationController.nowScreenNo);
		Assert.NotNull(Active("Screen100"));
		Assert.Null(Active("Screen120"));
	}

	static void SolveClock()
	{
		Open(2, 220);
		TapTimes("Screen220", "OnButtonShikaku", 4);
		TapTimes("Screen220", "OnButtonHakkaku", 8);
	}

	static void SolveSweets()
	{
		Open(4, 470);
		TapTimes("Screen470", "OnButton2", 1);
		TapTimes("Screen470", "OnButton3", 2);
		TapTimes("Screen470", "OnButton4", 3);
	}

	/// <summary>
	/// The two swaps traced in the kokeshi test: 1 with 4, then 2 with 3.
	/// </summary>
	static void SolveKokeshi()
	{
		Open(3, 311);
		foreach (int no in new[] { 1, 4, 2, 3 }) Tap("Screen311", "OnButton" + no);
	}

	static void SetDials(params int[] turns)
	{
		Open(3, 351);	// shows Screen352 while the dial is locked
		// Buttons are numbered from 1, so turns[0] goes to OnDialButton1.
		for (int i = 0; i < turns.Length; i++) TapTimes("Screen352", "OnDialButton" + (i + 1), turns[i]);
	}

	/// Presses the colour buttons without frames between: a press while the last is still down counts.
	static void Press(params string[] colours)
	{
		foreach (string colour in colours) GameScene.Tap("Screen490", "On" + colour + "Button");
		GameScene.Settle();
	}

	static void Open(int wallNo, int screenNo)
	{
		TurnTo(wallNo);
		// Picks the first ScreenButton on the wall that is numbered for the screen. First throws
		// InvalidOperationException when the wall has none.
		Tap(ScreenButtons(wallNo).First(b => b.m_ButtonNo == screenNo).name, "OnButton");
	}

	static void Back(int wallNo)
	{
		Screen(wallNo).transform.FindChild("BackButton").GetComponent<BackButton>().OnBackButton();
		GameScene.Settle();
	}

	/// Looks at a screen that the wall's main screen leads to in the real game, and back.
	static void SeeScreen(int wallNo, int screenNo)
	{
		TurnTo(wallNo);
		// The button gets the wall's tag and the screen number, the two fields that Open also
		// matches ScreenButtons by.
		AddToScreen<ScreenButton>(wallNo, "ScreenButton" + screenNo, b => { b.m_PanelWallTag = "PanelWall" + wallNo; b.m_ButtonNo = screenNo; });
		Tap("ScreenButton" + screenNo, "OnButton");
		Assert.NotNull(Active("Screen" + screenNo));
		Back(wallNo);
	}

	void AssertOpened(string screen)
	{
		// Contains also matches an unlock line printed earlier in the test, not only one from this
		// screen.
		Assert.Equal("UnLockSprite", LockSprite(screen));
		Assert.Contains("Play UnlockKeySound", Output);
	}

	/// <summary>
	/// Counts every tap-sound line printed so far. Callers compare two such counts.
	/// </summary>
	int TapSounds() { return Regex.Matches(Output, "Play ButtonTapSound").Count; }

	static string LockSprite(string screen)
	{
		// The lock image sits at LockImage/LockImage under the screen.
		return Active(screen).transform.FindChild("LockImage/LockImage").GetComponent<Image>().sprite.name;
	}
}
