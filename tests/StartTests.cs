using UnityEngine;
using UnityEngine.Audio;
using Xunit;

/// Jobs 1-3: start, new game, continue.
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
		Assert.All(ApplicationController.itemTBL, slot => Assert.Equal(99, slot));
		Tap("RightButton", "OnRightButton");

		Restart();
		Assert.NotNull(Active("LoadButton"));
		Assert.NotNull(Active("MoveButton"));
		Assert.Null(Active("StartButton"));
	}
}
