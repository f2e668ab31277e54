/*
 * Checks the title and save flow across restarts. Each test starts on the title, built from the
 * base class's fresh PlayerPrefs file, and Restart rebuilds the scene from what was saved. A new
 * game alone is enough to make Load and Move replace Start on the next start.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Audio;
using Xunit;

/// Start, new game, continue.
public class StartTests : GameTest
{
	[Fact]
	public void FirstStartShowsTheTitleWithStartOnly()
	{
		Assert.NotNull(Active("Title"));
		Assert.NotNull(Active("StartButton"));
		Assert.Null(Active("LoadButton"));
		Assert.Null(Active("MoveButton"));
		Assert.Null(Active("Game"));
	}

	[Fact]
	public void NewGameOpensWallOneWithAnEmptyItemBarAndIsSavedAcrossARestart()
	{
		NewGame();
		Assert.Equal(1, ApplicationController.panelWallNo);
		Assert.Equal(100, ApplicationController.nowScreenNo);
		// 99 in every slot is an empty bar.
		Assert.All(ApplicationController.itemTBL, slot => Assert.Equal(99, slot));
		Tap("RightButton", "OnRightButton");

		Restart();
		Assert.NotNull(Active("LoadButton"));
		Assert.NotNull(Active("MoveButton"));
		Assert.Null(Active("StartButton"));
	}

	[Fact]
	public void ContinueResumesTheSavedProgress()
	{
		NewGame();
		GameObject.FindWithTag("GameController").SendMessage("GetItem", Const.Item.MEMO);
		Tap("ZoomItemBoard", "OnCloseButton");
		ApplicationController.eventInfo[Const.Event.SHIKAKE1] = Const.EventInfo.ON;
		// SaveEventInfo stores the flag so that it survives the restart.
		GameObject.FindWithTag("GameController").SendMessage("SaveEventInfo");
		Tap("ScreenButton", "OnButton");

		Restart();
		Tap("LoadButton", "OnLoadGameButton");
		Assert.Equal(Const.Item.MEMO, ApplicationController.itemTBL[0]);
		Assert.Equal(Const.ItemInfo.GET_ITEM, ApplicationController.itemInfo[Const.Item.MEMO]);
		Assert.Equal(Const.EventInfo.ON, ApplicationController.eventInfo[Const.Event.SHIKAKE1]);
		Assert.Equal(Const.EventInfo.OFF, ApplicationController.eventInfo[Const.Event.SHIKAKE2]);
		Assert.Equal("ItemSprite" + Const.Item.MEMO, Active("ItemImage0").GetComponent<UnityEngine.UI.Image>().sprite.name);
		Assert.Equal(100, ApplicationController.nowScreenNo);
	}

	[Fact]
	public void StartOverASavedGameAsksFirstAndYesWipesTheProgress()
	{
		NewGame();
		GameObject.FindWithTag("GameController").SendMessage("GetItem", Const.Item.MEMO);
		Tap("ZoomItemBoard", "OnCloseButton");
		Tap("MenuButton", "OnMenuButton");
		Debug.isDebugBuild = true;
		Tap("MenuBoard", "OnGoTitleButton");
		Tap("TitleButton", "OnMoveButton");

		Tap("StartButton", "OnStartButton");
		// Closing the confirm board keeps the progress. OnCheckButton below wipes it and opens the
		// game with an empty bar.
		Tap("NewGameKakuninBoard", "OnCloseButton");
		Assert.Null(Active("NewGameKakuninBoard"));
		Assert.Equal(Const.Item.MEMO, ApplicationController.itemTBL[0]);

		Tap("StartButton", "OnStartButton");
		Tap("NewGameKakuninBoard", "OnCheckButton");
		Assert.NotNull(Active("Game"));
		Assert.Equal(99, ApplicationController.itemTBL[0]);
		Restart();
		Assert.Equal(99, ApplicationController.itemTBL[0]);
		Assert.Equal(Const.ItemInfo.NO_ITEM, ApplicationController.itemInfo[Const.Item.MEMO]);
		Assert.NotNull(Active("LoadButton"));
	}

	[Fact]
	public void ArabicShowsTheTitleArtInsteadOfText()
	{
		// Saved to the test's PlayerPrefs file before Restart reads it back.
		PlayerPrefs.SetInt(Const.PlayerPrefsKey.Language, Const.Language.ARABIC);
		PlayerPrefs.Save();
		Restart();
		Assert.NotNull(Active("ARTitleTextObj"));
		Assert.Null(Active("TitleTextObj"));
		Assert.Null(Active("StartButtonText"));
		Assert.NotNull(Active("StartButtonARTextImage"));
	}

	[Fact]
	public void EveryCloseUpScreenIsReachedFromItsWallAndLeftAgain()
	{
		NewGame();
		for (int wall = 1; wall <= 4; wall++)
		{
			TurnTo(wall);
			// ToList takes the buttons once, before the taps change the wall's screen.
			foreach (string button in ScreenButtons(wall).Select(b => b.name).ToList())
			{
				Tap(button, "OnButton");
				Assert.Equal("Screen" + ApplicationController.nowScreenNo + "(Clone)", Screen(wall).name);
				Tap("BackButton", "OnBackButton");
				// Back returns to the wall's own screen, 100 times the wall number: wall 3 gives
				// 300.
				Assert.Equal(wall * 100, ApplicationController.nowScreenNo);
			}
		}
	}
}
