/*
 * Tests turning around the room, moving between screens, picking up, selecting, zooming and
 * combining items, unlocking with a key, and the shoji and lantern states. Where a screen's prefab
 * holds a button, helpers add one to the screen shown on a wall and set its fields: Go adds a
 * ScreenButton, PickUp a GetItemButton and AddShedLock a UseKeyButton. Continue writes flags,
 * marks the save, stores it, restarts and loads, so that a test can begin mid-game. Results are
 * read from ApplicationController, from the sprites and colours of images, and from what the game
 * prints or GameScene.Show lists.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// Looking around, items, combining, keys; shoji, light and lantern.
public class WallAndItemTests : GameTest
{
	/// <summary>
	/// The frame colour of a selected slot. GameScene.Show prints it scaled to 0..1, so 132 becomes
	/// 132/255, about 0.518.
	/// </summary>
	static readonly Color32 Selected = new Color32(255, 132, 0, 255);
	static readonly Color32 NotSelected = Color.white;
	/// <summary>
	/// Empty is the value itemTBL holds for a slot with no item.
	/// </summary>
	const int ON = 1, OFF = 0, Empty = 99;

	static Color32 ColourOf(string name) { return Active(name).GetComponent<Image>().color; }
	static string Zoomed() { return Active("ZoomItemBoard").GetComponent<ZoomItemBoard>().m_ItemImage.sprite.name; }
	static float X(string name) { return Active(name).transform.localPosition.x; }
	/// <summary>
	/// Finds the trimmed line of GameScene.Show whose first word is the name. First throws if no
	/// such line is listed.
	/// </summary>
	static string Shown(string name) { return GameScene.Show().Split(Environment.NewLine).Select(l => l.Trim()).First(l => l.Split(' ')[0] == name); }

	/// A button on the screen shown on the wall to another of its screens, as the screen's prefab holds one.
	static void Go(int wallNo, int screenNo)
	{
		AddToScreen<ScreenButton>(wallNo, "GoButton", b => { b.m_PanelWallTag = "PanelWall" + wallNo; b.m_ButtonNo = screenNo; });
		Tap("GoButton", "OnButton");
	}

	/// An item picked up with a GetItemButton on the screen shown on wall 1; the zoom board closed.
	static void PickUp(int itemNo, bool close = true)
	{
		// Always adds to the screen on wall 1. The name carries the item number, so each pickup
		// gets its own button.
		AddToScreen<GetItemButton>(1, "GetItemButton" + itemNo, b => b.m_ItemNo = itemNo);
		Tap("GetItemButton" + itemNo, "OnGetItemButton");
		// Passing false leaves the zoom board open for Zoomed to read.
		if (close) Tap("ZoomItemBoard", "OnCloseButton");
	}

	/// The shed's lock on its locked screen 582: the shed key opens SHIKAKE10 and screen 581.
	static void AddShedLock()
	{
		AddToScreen<UseKeyButton>(1, "UseKeyButton", b => { b.m_ItemKeyNo = Const.Item.NAYA_KEY; b.m_UnlockEventNo = Const.Event.SHIKAKE10; b.m_UnlockScreenNo = 581; });
	}

	/// A saved game with these events on, continued from the title.
	static void Continue(params int[] events)
	{
		// The flags go in before SaveEventInfo stores them, and the save is marked so that the
		// title offers Load after Restart.
		foreach (int e in events) ApplicationController.eventInfo[e] = ON;
		PlayerPrefs.SetInt(Const.PlayerPrefsKey.SaveGameOn, Const.SaveGame.DATA_ARI);
		GameObject.FindWithTag("GameController").SendMessage("SaveEventInfo");
		Restart();
		Tap("LoadButton", "OnLoadGameButton");
	}

	// Look around.
	[Fact]
	public void TheArrowsTurnTheRoomAndAScreenButtonLeadsInAndBackOut()
	{
		NewGame();
		Tap("RightButton", "OnRightButton");
		Assert.Equal(2, ApplicationController.panelWallNo);
		// PanelWalls slides 1000 to the left per wall: wall 2 sits at -1000 and wall 4 at -3000.
		Assert.Equal(-1000f, X("PanelWalls"));
		Tap("ScreenButton600", "OnButton");
		Assert.NotNull(Active("Screen600"));
		Assert.Equal(600, ApplicationController.nowScreenNo);
		Tap("BackButton", "OnBackButton");
		Assert.NotNull(Active("Screen200"));
		Assert.Equal(200, ApplicationController.nowScreenNo);
	}

	[Fact]
	public void TheArrowsWrapAroundBothWays()
	{
		NewGame();
		// Left from wall 1 wraps to wall 4, and right from 4 wraps back to 1.
		Tap("LeftButton", "OnLeftButton");
		Assert.Equal(4, ApplicationController.panelWallNo);
		Assert.Equal(-3000f, X("PanelWalls"));
		Assert.Equal(400, ApplicationController.nowScreenNo);
		Tap("RightButton", "OnRightButton");
		Assert.Equal(1, ApplicationController.panelWallNo);
		Assert.Equal(100, ApplicationController.nowScreenNo);
	}

	[Fact]
	public void AnEventBackButtonGoesBackUntilItsEventHappensThenToItsEventScreen()
	{
		Action<int> back = eventScreenNo =>
		{
			// A back button that uses the event goes to m_ScreenNo while the event is off and to
			// m_EventScreenNo once it is on.
			AddToScreen<BackButton>(1, "EventBackButton" + eventScreenNo, b => { b.m_UseEvent = true; b.m_ScreenNo = 100; b.m_EventNo = Const.Event.SHIKAKE11; b.m_EventScreenNo = eventScreenNo; });
			Tap("EventBackButton" + eventScreenNo, "OnBackButton");
		};
		NewGame();
		Tap("ScreenButton520", "OnButton");
		// SHIKAKE11 is off, so 550 is ignored and the button goes to 100.
		back(550);
		Assert.Equal(100, ApplicationController.nowScreenNo);
		ApplicationController.eventInfo[Const.Event.SHIKAKE11] = ON;
		Tap("ScreenButton520", "OnButton");
		// With the event on, an event screen of 0 leaves Screen520 in place.
		back(0);
		Assert.NotNull(Active("Screen520"));
		back(550);
		Assert.NotNull(Active("Screen550"));
		Assert.Equal(550, ApplicationController.nowScreenNo);
	}

	[Fact]
	public void ScreenLeftAndRightButtonsMoveToTheNeighbouringScreens()
	{
		NewGame();
		Tap("ScreenButton510", "OnButton");
		AddToScreen<ScreenRightButton>(1, "ScreenRightButton", b => b.m_ScreenNo = 520);
		Tap("ScreenRightButton", "OnRightButton");
		Assert.NotNull(Active("Screen520"));
		AddToScreen<ScreenLeftButton>(1, "ScreenLeftButton", b => b.m_ScreenNo = 510);
		Tap("ScreenLeftButton", "OnLeftButton");
		Assert.NotNull(Active("Screen510"));
	}

	[Fact]
	public void Screen130FramesTheFireworksCameraAndGoesBackToTheWall()
	{
		NewGame();
		Tap("ScreenButton130", "OnButton");
		// Screen 130 moves the camera to x 10, and its back button returns it to 0.
		Assert.Equal(10f, X("HanabiCamera"));
		Tap("Screen130", "OnBackButton");
		Assert.NotNull(Active("Screen100"));
		Assert.Equal(0f, X("HanabiCamera"));
	}

	[Fact]
	public void TheSmallRoomScreensGoBackTo510WhenEnteredFromItElseTo500Then100()
	{
		NewGame();
		Tap("ScreenButton500", "OnButton");
		// Screen 500 shows the candle effect, which goes once the player leaves to 100.
		Assert.NotNull(Active("CandleEffect"));
		Go(1, 510);
		foreach (int screenNo in new[] { 530, 550 })
		{
			// Entered from 510, screens 530 and 550 go back to 510.
			Go(1, screenNo);
			Tap("Screen" + screenNo, "OnBackButton");
			Assert.NotNull(Active("Screen510"));
		}
		Go(1, 540);
		// At 540 the candle effect moves to x -5.55, and back at 510 it moves to x 10. The back
		// method of 540 is named OnBackButon.
		Assert.Equal(-5.55f, X("CandleEffect"));
		Tap("Screen540", "OnBackButon");
		Assert.NotNull(Active("Screen510"));
		Assert.Equal(10f, X("CandleEffect"));
		// Goes from 510 back to 500, after which 530 and 550 lead back to 500.
		Tap("BackButton", "OnBackButton");
		foreach (int screenNo in new[] { 530, 550 })
		{
			Tap("ScreenButton" + screenNo, "OnButton");
			Tap("Screen" + screenNo, "OnBackButton");
			Assert.NotNull(Active("Screen500"));
			Tap("Screen500", "OnBackButton");
			Assert.NotNull(Active("Screen100"));
			Assert.Null(Active("CandleEffect"));
		}
	}

	[Fact]
	public void AScreenWithAnEventShowsItsLockedOrItsOpenedView()
	{
		NewGame();
		Tap("ScreenButton560", "OnButton");
		Assert.NotNull(Active("Screen560"));
		Go(1, 581);
		// With SHIKAKE10 off, asking for 581 shows its locked screen 582, and nowScreenNo follows
		// it.
		Assert.NotNull(Active("Screen582"));
		Assert.Equal(582, ApplicationController.nowScreenNo);
		ApplicationController.eventInfo[Const.Event.SHIKAKE14] = ON;
		ApplicationController.eventInfo[Const.Event.SHIKAKE10] = ON;
		// With the flags on, 560 shows its opened screen 561 and 581 shows itself.
		Go(1, 560);
		Assert.NotNull(Active("Screen561"));
		Assert.Equal(561, ApplicationController.nowScreenNo);
		Go(1, 581);
		Assert.NotNull(Active("Screen581"));
	}

	// Items.
	[Fact]
	public void AnItemPickedUpIsShownAndFillsTheBarThenATapSelectsItAndASecondZoomsIt()
	{
		NewGame();
		// m_OnHint makes the pickup also set the hint, which is still set after the restart.
		AddToScreen<GetItemButton>(1, "GetItemButton", b => { b.m_ItemNo = Const.Item.HURIN; b.m_OnHint = true; b.m_HintNo = Const.Hint.SHIKAKE9; });
		Tap("GetItemButton", "OnGetItemButton");
		Assert.Contains("Play GetItemSound", Output);
		Assert.Equal("ItemSprite6", Zoomed());
		Assert.Equal("ItemSprite6", SpriteOf("ItemImage0"));
		// Once the item is picked up, the button hides its own item image.
		Assert.False(Active("GetItemButton").transform.FindChild("ItemImage").gameObject.activeSelf);
		Tap("ZoomItemBoard", "OnCloseButton");
		Assert.Null(Active("ZoomItemBoard"));
		// The first tap selects slot 1 and colours its frame. A second tap on the selected slot
		// zooms it, and closing the zoom clears the selection.
		Tap("Item", "OnItemButton1");
		Assert.Equal(Selected, ColourOf("FrameImage0"));
		Tap("Item", "OnItemButton1");
		Assert.Equal("ItemSprite6", Zoomed());
		Tap("ZoomItemBoard", "OnCloseButton");
		Assert.Equal(NotSelected, ColourOf("FrameImage0"));

		Restart();
		Assert.Equal(Const.Item.HURIN, ApplicationController.itemTBL[0]);
		Assert.Equal(Const.ItemInfo.GET_ITEM, ApplicationController.itemInfo[Const.Item.HURIN]);
		Assert.Equal(ON, ApplicationController.hintInfo[Const.Hint.SHIKAKE9]);
	}

	[Fact]
	public void AScreenGetItemSwapsTheScreenImageAndNoButtonGivesAnItemTwice()
	{
		Func<string, ScreenGetItem> add = name => AddToScreen<ScreenGetItem>(1, name, g =>
		{
			g.m_ItemNo = Const.Item.TAMAAMI;
			// The ScreenGetItem gets a child RawImage as its screen image and two texture names to
			// switch between.
			g.m_ScreenImage = GameScene.Child(g.gameObject, "ScreenImage", null).AddComponent<RawImage>();
			g.m_BeforeImage = "Screen100Net";
			g.m_AfterImage = "Screen100NoNet";
		});
		NewGame();
		Assert.Equal("Screen100Net", add("ScreenGetItem").m_ScreenImage.texture.name);
		Tap("ScreenGetItem", "OnGetItemButton");
		Assert.Equal("Screen100NoNet", Active("ScreenGetItem").GetComponent<ScreenGetItem>().m_ScreenImage.texture.name);
		Assert.Equal("ItemSprite8", Zoomed());
		// A second tap after the item is taken does nothing.
		Tap("ScreenGetItem", "OnGetItemButton");
		// A ScreenGetItem added later shows the after texture at once, since the item is already
		// held.
		Assert.Equal("Screen100NoNet", add("ScreenGetItemAgain").m_ScreenImage.texture.name);
		AddToScreen<GetItemButton>(1, "GetItemButton", b => b.m_ItemNo = Const.Item.TAMAAMI);
		Assert.False(Active("GetItemButton").transform.FindChild("ItemImage").gameObject.activeSelf);
		Tap("GetItemButton", "OnGetItemButton");
		// Neither the second tap nor the GetItemButton gives the item again: there is one pickup
		// sound and slot 2 stays empty.
		Assert.Equal(1, Count(Output, "Play GetItemSound"));
		Assert.Equal(Empty, ApplicationController.itemTBL[1]);
	}

	[Fact]
	public void SelectingAnotherItemMovesTheFrameAndAnEmptySlotDoesNothing()
	{
		NewGame();
		PickUp(Const.Item.HURIN);
		PickUp(Const.Item.SHURIKEN);
		Tap("Item", "OnItemButton1");
		Tap("Item", "OnItemButton2");
		Assert.Equal(NotSelected, ColourOf("FrameImage0"));
		Assert.Equal(Selected, ColourOf("FrameImage1"));
		// Selecting only moves the frame, and the item stays GET_ITEM.
		Assert.Equal(Const.ItemInfo.GET_ITEM, ApplicationController.itemInfo[Const.Item.HURIN]);
		// Slot 3 is empty, so the selection stays on slot 2 and nothing is zoomed.
		Tap("Item", "OnItemButton3");
		Assert.Equal(Selected, ColourOf("FrameImage1"));
		Assert.Null(Active("ZoomItemBoard"));
	}

	[Fact]
	public void SakuraPartsStackInOneSlotWithTheImageForTwo()
	{
		NewGame();
		PickUp(Const.Item.SAKURA_PARTS1);
		Assert.Equal("ItemSprite16", SpriteOf("ItemImage0"));
		PickUp(Const.Item.SAKURA_PARTS2, false);
		// The zoom shows the second part. The bar keeps one slot and switches its image from
		// ItemSprite16 to ItemSprite17 for two parts.
		Assert.Equal("ItemSprite2", Zoomed());
		Tap("ZoomItemBoard", "OnCloseButton");
		Assert.Equal(2, ApplicationController.itemSakuraPartsCount);
		Assert.Equal(new[] { 16, Empty, Empty, Empty, Empty, Empty }, ApplicationController.itemTBL);
		Assert.Equal("ItemSprite17", SpriteOf("ItemImage0"));
		Tap("Item", "OnItemButton1");
		Tap("Item", "OnItemButton1");
		Assert.Equal("ItemSprite17", Zoomed());

		Restart();
		Assert.Equal(2, ApplicationController.itemSakuraPartsCount);
	}

	[Fact]
	public void TheMemoZoomedOpensAndUnlocksItsHint()
	{
		NewGame();
		PickUp(Const.Item.MEMO, false);
		// Zoomed on pickup, the memo shows ItemSprite11 and leaves its hint off.
		Assert.Equal("ItemSprite11", Zoomed());
		Assert.Equal(OFF, ApplicationController.hintInfo[Const.Hint.SHIKAKE16]);
		Tap("ZoomItemBoard", "OnCloseButton");
		Tap("Item", "OnItemButton1");
		Tap("Item", "OnItemButton1");
		// Zoomed from the bar, it shows ItemSprite18 and sets the hint.
		Assert.Equal("ItemSprite18", Zoomed());
		Assert.Equal(ON, ApplicationController.hintInfo[Const.Hint.SHIKAKE16]);

		Restart();
		Assert.Equal(ON, ApplicationController.hintInfo[Const.Hint.SHIKAKE16]);
	}

	[Fact]
	public void ASeventhItemLeavesAFullBarUnchanged()
	{
		NewGame();
		int[] items = { 0, 3, 5, 6, 7, 8 };
		foreach (int item in items) PickUp(item);
		Assert.Equal(items, ApplicationController.itemTBL);
		// A seventh pickup changes no slot and prints ITEM OVER.
		PickUp(Const.Item.TOTTE);
		Assert.Equal(items, ApplicationController.itemTBL);
		Assert.Equal("ItemSprite8", SpriteOf("ItemImage5"));
		Assert.Contains("ITEM OVER", Output);
	}

	// Combine.
	[Fact]
	public void ThePicturePartsZoomedAndSelectedBecomeThePicture()
	{
		NewGame();
		PickUp(Const.Item.PIC_PARTS1);
		PickUp(Const.Item.PIC_PARTS2);
		Tap("Item", "OnItemButton1");
		Tap("Item", "OnItemButton1");
		// While slot 1 is zoomed, tapping slot 2 selects the other part for the combine button.
		Tap("Item", "OnItemButton2");
		Tap("ZoomItemBoard", "OnCombineButton");
		Assert.Equal("ItemSprite15", Zoomed());
		Assert.Equal("ItemSprite15", SpriteOf("ItemImage0"));
		// The second part's slot image turns transparent and the part is deleted. After a restart
		// the picture is in slot 1 and the rest are empty.
		Assert.Equal(0, ColourOf("ItemImage1").a);
		Assert.Equal(Const.ItemInfo.DELETE_ITEM, ApplicationController.itemInfo[Const.Item.PIC_PARTS2]);

		Restart();
		Assert.Equal(new[] { 15, Empty, Empty, Empty, Empty, Empty }, ApplicationController.itemTBL);
	}

	[Fact]
	public void CombiningNeedsTheOtherPartSelectedAndWorksEitherWayRound()
	{
		NewGame();
		PickUp(Const.Item.PIC_PARTS1);
		PickUp(Const.Item.PIC_PARTS2);
		Tap("Item", "OnItemButton2");
		Tap("Item", "OnItemButton2");
		// With no other part selected, the combine button changes nothing: the zoom still shows
		// part 2 and the bar still holds 3 and 4.
		Tap("ZoomItemBoard", "OnCombineButton");
		Assert.Equal("ItemSprite4", Zoomed());
		Assert.Equal(new[] { 3, 4 }, ApplicationController.itemTBL[..2]);
		// Selecting slot 1 while part 2 is zoomed combines them the other way round, giving the
		// same picture in slot 1.
		Tap("Item", "OnItemButton1");
		Tap("ZoomItemBoard", "OnCombineButton");
		Assert.Equal("ItemSprite15", Zoomed());
		Assert.Equal(new[] { 15, Empty }, ApplicationController.itemTBL[..2]);
	}

	// Use a key.
	[Fact]
	public void TheSelectedKeyUnlocksItsEventAndOpensTheScreen()
	{
		NewGame();
		// Shows the shed's locked screen 582, where AddShedLock puts the lock.
		Go(1, 581);
		PickUp(Const.Item.NAYA_KEY);
		Tap("Item", "OnItemButton1");
		// The selected frame as Show lists it, in the 0..1 colour form.
		Assert.Equal("FrameImage0 RGBA(1, 0.518, 0, 1)", Shown("FrameImage0"));
		AddShedLock();
		Tap("UseKeyButton", "OnUseKeyButton");
		Assert.Contains("Play UnlockKeySound", Output);
		Assert.NotNull(Active("Screen581"));
		// After the key is used, the slot's image line lists nothing but its name.
		Assert.Equal("ItemImage0", Shown("ItemImage0"));

		Restart();
		Assert.Equal(ON, ApplicationController.eventInfo[Const.Event.SHIKAKE10]);
		Assert.Equal(Const.ItemInfo.DELETE_ITEM, ApplicationController.itemInfo[Const.Item.NAYA_KEY]);
	}

	[Fact]
	public void WithoutTheKeySelectedOnlyTheLockSoundPlays()
	{
		NewGame();
		Go(1, 581);
		AddShedLock();
		// Pressed once with nothing held and once with the key held but not selected, and each
		// time only the lock sound plays.
		Tap("UseKeyButton", "OnUseKeyButton");
		PickUp(Const.Item.NAYA_KEY);
		Tap("UseKeyButton", "OnUseKeyButton");
		Assert.Equal(2, Count(Output, "Play LockKeySound"));
		Assert.NotNull(Active("Screen582"));
		Assert.Equal(OFF, ApplicationController.eventInfo[Const.Event.SHIKAKE10]);
		Assert.Equal(Const.Item.NAYA_KEY, ApplicationController.itemTBL[0]);
	}

	// Shoji, light and lantern.
	[Fact]
	public void TheShojiOpensAndClosesFromWallOneAndStaysAsLeft()
	{
		// SHIKAKE8, the flag that the shoji key sets, makes Screen100 offer OpenShojiButton.
		Continue(Const.Event.SHIKAKE8, Const.Event.SHIKAKE9, Const.Event.SHIKAKE14);
		Assert.NotNull(Active("OpenShojiButton"));
		Assert.Null(Active("Image100a"));
		Assert.NotNull(Active("Image100b"));
		// Opening plays HusumaSound, shows Open, hides Close and shows Image101a and Image101c.
		Tap("Screen100", "OnShojiButton");
		Assert.Contains("Play HusumaSound", Output);
		Assert.NotNull(Active("Open"));
		Assert.Null(Active("Close"));
		Assert.NotNull(Active("Image101a"));
		Assert.NotNull(Active("Image101c"));

		Restart();
		// shojiOpen is kept across the restart, and the next tap closes the shoji.
		Assert.Equal(Const.Shoji.OPEN, ApplicationController.shojiOpen);
		Tap("LoadButton", "OnLoadGameButton");
		Assert.NotNull(Active("Open"));
		Tap("Screen100", "OnShojiButton");
		Assert.NotNull(Active("Close"));
		Assert.Equal(Const.Shoji.CLOSE, ApplicationController.shojiOpen);
	}

	[Fact]
	public void TheLanternTurnsBlueAndBackAndTheShojiShowItsShadow()
	{
		NewGame();
		Tap("ScreenButton520", "OnButton");
		Assert.Null(Active("Image521"));
		// The light tap shows Image521 and plays a tap sound.
		Tap("Screen520", "OnLightButton");
		Assert.Contains("Play ButtonTapSound", Output);
		Assert.NotNull(Active("Image521"));
		Tap("BackButton", "OnBackButton");
		// Wall 1 and screen 600 change with the lantern: Image100c shows, Image602 shows in place
		// of Image600, and the SHIKAKE20 hint is set.
		Assert.NotNull(Active("Image100c"));
		TurnTo(2);
		Tap("ScreenButton600", "OnButton");
		Assert.NotNull(Active("Image602"));
		Assert.Null(Active("Image600"));
		Assert.Equal(ON, ApplicationController.hintInfo[Const.Hint.SHIKAKE20]);
		Tap("Screen600", "OnShojiButton");
		Assert.NotNull(Active("Image603"));
		Assert.Null(Active("Image601"));

		Restart();
		// andonLight stays BLUE after the restart. Loading shows Image101b in place of Image101a,
		// and a second light tap sets it back to WHITE.
		Assert.Equal(Const.AndonLight.BLUE, ApplicationController.andonLight);
		Tap("LoadButton", "OnLoadGameButton");
		Assert.NotNull(Active("Image101b"));
		Assert.Null(Active("Image101a"));
		Tap("ScreenButton520", "OnButton");
		Assert.NotNull(Active("Image521"));
		Tap("Screen520", "OnLightButton");
		Assert.Null(Active("Image521"));
		Assert.Equal(Const.AndonLight.WHITE, ApplicationController.andonLight);
	}

	[Fact]
	public void Screen600OpensAndClosesTheShojiWithTheWhiteShadowsAndTheChimeShadow()
	{
		ApplicationController.eventInfo[Const.Event.SHIKAKE9] = ON;
		NewGame();
		TurnTo(2);
		Tap("ScreenButton600", "OnButton");
		// With SHIKAKE9 on before the game, screen 600 shows Image600 and sets the SHIKAKE18 hint.
		Assert.NotNull(Active("Image600"));
		Assert.Equal(ON, ApplicationController.hintInfo[Const.Hint.SHIKAKE18]);
		Tap("Screen600", "OnShojiButton");
		// The shoji button toggles shojiOpen, showing Image601 and Image603a while open and hiding
		// Image603a once closed.
		Assert.Equal(Const.Shoji.OPEN, ApplicationController.shojiOpen);
		Assert.NotNull(Active("Image601"));
		Assert.NotNull(Active("Image603a"));
		Assert.Null(Active("Image603"));
		Tap("Screen600", "OnShojiButton");
		Assert.Equal(Const.Shoji.CLOSE, ApplicationController.shojiOpen);
		Assert.Null(Active("Image603a"));
	}

	[Fact]
	public void TheLightSwitchNeedsTheLockOpenAndRefreshesTheShojiOfWallOne()
	{
		NewGame();
		TurnTo(2);
		Tap("ScreenButton230", "OnButton");
		Assert.Null(Active("Image230a"));
		// With SHIKAKE16 off, Screen230 shows no Image230a, and its button leads to the digit lock
		// Screen232.
		Tap("Screen230", "OnButtonProc");
		Assert.NotNull(Active("Screen232"));

		// With SHIKAKE16 on and the shoji opened from 600, Screen230 shows Image230a and its
		// button leads to Screen611.
		ApplicationController.eventInfo[Const.Event.SHIKAKE16] = ON;
		Tap("BackButton", "OnBackButton");
		Tap("ScreenButton600", "OnButton");
		Tap("Screen600", "OnShojiButton");
		Tap("BackButton", "OnBackButton");
		Tap("ScreenButton230", "OnButton");
		Assert.NotNull(Active("Image230a"));
		Tap("Screen230", "OnButtonProc");
		Assert.NotNull(Active("Screen611"));
		Assert.NotNull(Active("Close"));
		Tap("Screen611", "OnSwitchButton");
		// The switch returns to Screen230 and makes wall 1's shoji show Open where it showed
		// Close. LightSwitchSound has played twice by then.
		Assert.Equal(2, Count(Output, "Play LightSwitchSound"));
		Assert.NotNull(Active("Screen230"));
		Assert.NotNull(Active("Open"));
	}
}
