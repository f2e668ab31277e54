using System.Collections.Generic;
using System.Linq;
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// Each test plays on a freshly built scene, with PlayerPrefs in a file of its own and what the
/// game prints captured.
public abstract class GameTest : IDisposable
{
	/// <summary>
	/// A prefs file of its own for each test, so saved state never carries from one test to the
	/// next. Restart reads it back within the same test.
	/// </summary>
	readonly string m_PrefsPath = Path.Combine(Path.GetTempPath(), "escape-" + Guid.NewGuid().ToString("N") + ".prefs");
	readonly StringWriter m_Output = new StringWriter();
	/// <summary>
	/// Kept so Dispose can put the real console back.
	/// </summary>
	readonly TextWriter m_Console = Console.Out;

	protected GameTest()
	{
		// Set before GameScene.Start so the scene reads and writes this test's file. The variable
		// is process-wide, which is why tests in this assembly run one at a time.
		Environment.SetEnvironmentVariable("PLAYERPREFS_PATH", m_PrefsPath);
		Debug.isDebugBuild = false;
		Console.SetOut(m_Output);
		GameScene.Start();
	}

	public void Dispose()
	{
		// The console goes back and the file is removed before the assert, so a failing check
		// leaves neither behind.
		Console.SetOut(m_Console);
		File.Delete(m_PrefsPath);
		// Any "Error:" the game printed fails the test, even if its own asserts passed.
		Assert.DoesNotContain("Error:", m_Output.ToString());
	}

	/// What the game printed so far.
	protected string Output { get { return m_Output.ToString(); } }

	/// The program started anew: the scene built again, PlayerPrefs read back from the file.
	protected static void Restart() { GameScene.Start(); }

	protected static void Tap(string name, string method) { GameScene.Command("tap " + name + " " + method); }

	protected static GameObject Active(string name) { return GameScene.Find(name); }

	/// A new game started from the title, on wall 1.
	protected static void NewGame() { Tap("StartButton", "OnStartButton"); }

	/// Turns right from wall 1 until the wall shows.
	protected static void TurnTo(int wallNo)
	{
		while (ApplicationController.panelWallNo != wallNo) Tap("RightButton", "OnRightButton");
	}

	/// A button that the real game holds in a screen's prefab, added to the screen shown on the wall.
	protected static T AddToScreen<T>(int wallNo, string name, Action<T> setUp) where T : Component
	{
		var button = GameScene.Child(Screen(wallNo), name, typeof(T)).GetComponent<T>();
		setUp(button);
		GameScene.Settle();
		return button;
	}

	/// The screen buttons shown that lead to a screen of the wall.
	protected static IEnumerable<ScreenButton> ScreenButtons(int wallNo)
	{
		// Matched by the tag string, e.g. wall 3 gives "PanelWall3".
		return UnityEngine.Object.FindObjectsOfType<ScreenButton>().Where(b => b.m_PanelWallTag == "PanelWall" + wallNo);
	}

	protected static void TapTimes(string name, string method, int times)
	{
		for (int i = 0; i < times; i++) Tap(name, method);
	}

	/// Picked up as the game gives it (the zoom board shows it), and the zoom board closed.
	protected static void GetItem(int itemNo)
	{
		GameObject.FindWithTag("GameController").SendMessage("GetItem", itemNo);
		Tap("ZoomItemBoard", "OnCloseButton");
	}

	protected static string SpriteOf(string name) { return Active(name).GetComponent<UnityEngine.UI.Image>().sprite.name; }

	protected static string TextOf(string name) { return Active(name).GetComponent<UnityEngine.UI.Text>().text; }

	/// <summary>
	/// Split gives one more piece than there are matches: "a,b,c" split on "," is 3 pieces, so 2.
	/// </summary>
	protected static int Count(string text, string part) { return text.Split(part).Length - 1; }

	/// The screen shown on a wall: the wall's canvas holds one.
	protected static GameObject Screen(int wallNo)
	{
		Transform canvas = Active("PanelWall" + wallNo).transform.FindChild("PanelWall" + wallNo + "CanvasParent");
		// The canvas's last child is taken as the screen shown. This is null when the canvas is
		// empty.
		return canvas.Cast<Transform>().LastOrDefault()?.gameObject;
	}
}
