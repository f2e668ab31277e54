// The host's part, as Unity would do it: builds the scene that the game's classes find, starts it,
// runs frames and delivers taps. A reflective filler gives every field of the game's components an
// object; the tables below hold only what the fields don't tell.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;
using AutoLocalization;
using PathologicalGames;

public static class GameScene
{
	static readonly Assembly s_Game = typeof(ApplicationController).Assembly;
	static readonly Dictionary<string, GameObject> s_Shared = new Dictionary<string, GameObject>();

	/// Tags the game looks objects up by, for the class that the object carries.
	static readonly Dictionary<Type, string> s_Tags = new Dictionary<Type, string>
	{
		{ typeof(GameplayController), "GameController" }, { typeof(MovieAdController), "AdController" },
		{ typeof(TitleUIObj), "TitleLocalize" }, { typeof(TitleButtonObj), "TitleLocalize" },
		{ typeof(Fireworks), "Fireworks" },
	};
	static readonly string[] s_OwnTags = { "ApplicationController", "UIController", "AudioMixerController", "EffectController",
		"PanelWall1", "PanelWall2", "PanelWall3", "PanelWall4", "Screen100", "MenuMusicButton", "ZoomItemBoard", "HintBoard" };

	/// Children that the code looks up by name.
	static readonly Dictionary<Type, string[]> s_Children = new Dictionary<Type, string[]>
	{
		{ typeof(BackButton), new[] { "Image" } }, { typeof(LeftButton), new[] { "Image" } }, { typeof(RightButton), new[] { "Image" } },
		{ typeof(ScreenLeftButton), new[] { "Image" } }, { typeof(ScreenRightButton), new[] { "Image" } },
		{ typeof(GetItemButton), new[] { "ItemImage" } },
		{ typeof(HintBase), new[] { "HintRightButton/RightImageObj/Image", "HintLeftButton/LeftImageObj", "HintAnswerButton/AnswerImageObj" } },
	};

	/// Fields whose object carries a class that their name does not say.
	static readonly Dictionary<string, Type> s_FieldClass = new Dictionary<string, Type>
	{
		{ "TitleButtonObj.m_LoadButtonObj", typeof(LoadGameButton) }, { "HintBoard.m_HintPrefab", typeof(HintBase) },
		{ "HowToPlayBoard.m_Page1Obj", typeof(HowToPlayPage1) }, { "HowToPlayBoard.m_Page2Obj", typeof(HowToPlayPage2) },
		{ "HowToPlayBoard.m_Page3Obj", typeof(HowToPlayPage3) }, { "HowToPlayBoard.m_Page4Obj", typeof(HowToPlayPage4) },
		{ "HowToPlayBoard.m_Page5Obj", typeof(HowToPlayPage5) }, { "UIController.m_ErrorAdsBoardPrefab", typeof(ErrorMovieAdBoard) },
		{ "MenuBoard.m_SaveButtonObj", typeof(DebugSaveButton) }, { "MenuBoard.m_LoadButtonObj", typeof(DebugLoadButton) },
	};

	/// Text objects that show a localized text.
	static readonly Dictionary<string, LocalizedTextKey> s_TextKeys = new Dictionary<string, LocalizedTextKey>
	{
		{ "TitleButtonObj.m_StartButtonTextObj", LocalizedTextKey.BtnPlayStart }, { "TitleButtonObj.m_LoadButtonTextObj", LocalizedTextKey.BtnLoadGame },
		{ "TitleButtonObj.m_HowToPlayButtonTextObj", LocalizedTextKey.BtnHowToPlay }, { "TitleUIObj.m_EscapeGameText", LocalizedTextKey.EscapeGame },
		{ "MenuBoard.m_TitleTextObj", LocalizedTextKey.Title }, { "MenuBoard.m_HowToPlayTextObj", LocalizedTextKey.BtnHowToPlay },
		{ "MenuBoard.m_LanguageTextObj", LocalizedTextKey.Language }, { "LanguageBoard.m_TitleTextObj", LocalizedTextKey.Language },
		{ "SoundBoard.m_MusicTitleTextObj", LocalizedTextKey.Music }, { "SoundBoard.m_SoundTitleTextObj", LocalizedTextKey.Sound },
		{ "WatchAdsBoard.m_TextObj", LocalizedTextKey.WatchAds }, { "WatchAdsAnswerBoard.m_TextObj", LocalizedTextKey.Answer },
		{ "NewGameKakuninBoard.m_Text1Obj", LocalizedTextKey.LostData }, { "NewGameKakuninBoard.m_Text2Obj", LocalizedTextKey.WantToProceed },
		{ "ErrorMovieAdBoard.m_Text1Obj", LocalizedTextKey.AdsError }, { "ErrorMovieAdBoard.m_Text2Obj", LocalizedTextKey.TryAgain },
		{ "ClearObj.m_TextObj", LocalizedTextKey.EscapeSuccess },
		{ "HowToPlayPage1.m_LocalizeObj", LocalizedTextKey.HelpTips1 }, { "HowToPlayPage2.m_LocalizeObj", LocalizedTextKey.HelpTips2 },
		{ "HowToPlayPage3.m_LocalizeObj", LocalizedTextKey.HelpTips3 }, { "HowToPlayPage4.m_LocalizeObj", LocalizedTextKey.HelpTips4 },
		{ "HowToPlayPage5.m_LocalizeObj", LocalizedTextKey.HelpTips5 },
	};

	/// The slider handlers of the sound board.
	static readonly Dictionary<string, string> s_SliderHandlers = new Dictionary<string, string>
	{
		{ "MusicVolumeSlider", "OnValueChangeMusicSlider" }, { "EffectVolumeSlider", "OnValueChangeSoundSlider" },
	};

	/// Screens with a class of their own that the wall's switch shows under another screen number.
	static readonly Dictionary<int, int> s_ScreenCases = new Dictionary<int, int> { { 332, 331 }, { 352, 351 }, { 460, 480 } };

	/// Screen buttons that a main screen's prefab holds in a field, by the screen they lead to: Screen100's leads to the shoji lock.
	static readonly Dictionary<int, string> s_OwnScreenButtons = new Dictionary<int, string> { { 120, "m_ScreenButtonObj" } };

	/// Fields whose object sits inside another field's object, as the prefab groups them: Screen100's button to the
	/// shoji lock belongs to its closed view.
	static readonly Dictionary<string, string> s_Groups = new Dictionary<string, string> { { "Screen100.m_ScreenButtonObj", "m_CloseObj" } };

	static readonly string[] s_FireworkNames = { "Eff_FireWorks_Red", "Eff_Small_FireWorks_Red", "Eff_FireWorks_Blue",
		"Eff_Small_FireWorks_Blue", "Eff_FireWorks_Yellow", "Eff_Small_FireWorks_Yellow", "Eff_FireWorks_Green",
		"Eff_Small_FireWorks_Green", "Eff_FireWorks_Rocket_BlueRain", "Eff_FireWorks_Rocket_Lingering_Flashes",
		"Eff_FireWorks_Rocket_PinkSnapCrackle", "Eff_Small_FireWorks_BlueRain", "Eff_Small_FireWorks_Lingering_Flashes",
		"Eff_Small_FireWorks_PinkSnapCrackle", "Eff_SenkoHanabi" };

	/// Builds the scene anew, loads it and runs until the title shows.
	public static void Start()
	{
		Engine.Reset();
		s_Shared.Clear();
		SpawnPool pool = PoolManager.Pools.Create("Fireworks");
		foreach (string name in s_FireworkNames)
		{
			GameObject prefab = Engine.Prefab(name);
			// the coloured bursts of the loop fade; the rockets and the sparkler stay until the game despawns them
			bool burst = new[] { "Red", "Blue", "Yellow", "Green" }.Any(name.EndsWith);
			prefab.AddComponent<Fireworks>().m_LifeTime = burst ? 4f : float.PositiveInfinity;
			prefab.tag = "Fireworks";
			pool.prefabs[name] = prefab.transform;
		}

		// the controllers first, so that ApplicationController wakes before the objects that read its values
		foreach (Type type in new[] { typeof(ApplicationController), typeof(AudioMixerController), typeof(GameplayController),
			typeof(EffectController), typeof(UIController), typeof(ReviewManager),
			typeof(AdfurikunMovieRewardUtility), typeof(AdfurikunMovieInterstitialUtility) })
		{
			Child(null, type.Name, type);
		}
		GameObject ad = Child(null, "AdController", typeof(MovieAdController));
		ad.AddComponent<AdBanner>();

		GameObject canvas = new GameObject("Canvas");
		// the walls sit beside the game screen, under the title and the game's buttons: the opened door hides the game screen, not the wall
		GameObject walls = Share("m_PanelWallsObj", canvas, "PanelWallsObj");
		for (int i = 1; i <= 4; i++) Child(walls, "PanelWall" + i, s_Game.GetType("PanelWall" + i));
		Share("m_TitleObj", canvas, "TitleObj");
		Share("m_TitleUIObj", canvas, "TitleUIObj");
		GameObject titleButtons = Share("m_TitleButtonObj", canvas, "TitleButtonObj");
		Child(titleButtons, "HowToPlayButton", typeof(HowToPlayButton));
		Child(titleButtons, "BrarodexBannerButton", typeof(BrarodexBannerButton));
		GameObject game = Share("m_GameObj", canvas, "GameObj");
		game.SetActive(false);
		Share("m_ItemObj", game, "ItemObj");
		Child(game, "LeftButton", typeof(LeftButton));
		Child(game, "RightButton", typeof(RightButton));
		Child(game, "HintButton", typeof(HintButton));
		Share("m_MenuButtonObj", game, "MenuButton");
		Share("m_ClearObj", canvas, "ClearObj").SetActive(false);
		Child(s_Shared["m_ClearObj"], "ClearButtonObj", typeof(ClearButtonObj));
		Child(s_Shared["m_ClearObj"], "ShareButton", typeof(ShareButton));
		Share("m_AdPanelObj", canvas, "AdPanelObj");
		Child(canvas, "MusicButton", typeof(MusicButton));
		Child(canvas, "MenuMusicButton", typeof(MenuMusicButton));
		Share("m_HanabiCameraObj", null, "HanabiCamera");

		s_Shared["canvasParent"] = canvas;

		foreach (GameObject root in Engine.SceneRoots().ToList()) FillTree(root);
		Engine.Load();
		Settle();
	}

	static GameObject Share(string field, GameObject parent, string name)
	{
		return s_Shared[field] = Child(parent, Strip(field), GameClass(name));
	}

	/// The game's component class of that name, if there is one.
	static Type GameClass(string name)
	{
		Type type = s_Game.GetType(name);
		return type != null && type.IsSubclassOf(typeof(MonoBehaviour)) ? type : null;
	}

	static void FillTree(GameObject go)
	{
		foreach (Component c in go.GetComponents()) Fill(c);
		foreach (Transform t in go.transform) FillTree(t.gameObject);
	}

	static string Strip(string field)
	{
		string name = field.StartsWith("m_") ? field.Substring(2) : field;
		foreach (string end in new[] { "Prefab", "Obj" })
		{
			if (name.EndsWith(end) && name.Length > end.Length) name = name.Substring(0, name.Length - end.Length);
		}
		return name;
	}

	/// A new object under parent (or at the top of the scene), carrying a class, tagged and
	/// with the children that the class looks up by name.
	public static GameObject Child(GameObject parent, string name, Type type)
	{
		var go = new GameObject(name);
		if (parent != null) go.transform.SetParent(parent.transform, false);
		Decorate(go, type);
		return go;
	}

	static void Decorate(GameObject go, Type type)
	{
		go.AddComponent<Image>();
		if (type == null) return;
		go.AddComponent(type);
		if (s_Tags.TryGetValue(type, out string tag)) go.tag = tag;
		else if (s_OwnTags.Contains(type.Name)) go.tag = type.Name;
		else if (type.GetMethod("HideButton", BindingFlags.Instance | BindingFlags.NonPublic) != null) go.tag = "MoveButton";
		foreach (KeyValuePair<Type, string[]> entry in s_Children.Where(e => e.Key.IsAssignableFrom(type)))
		{
			foreach (string path in entry.Value)
			{
				Transform at = go.transform;
				foreach (string part in path.Split('/'))
				{
					at = at.FindChild(part) ?? Child(at.gameObject, part, GameClass(part)).transform;
				}
			}
		}
	}

	static GameObject NewPrefab(string name, Type type)
	{
		GameObject prefab = Engine.Prefab(name);
		Decorate(prefab, type);
		return prefab;
	}

	/// Gives every serialized field of a game component that is still empty an object.
	static void Fill(Component c)
	{
		Type type = c.GetType();
		if (type.Assembly != s_Game) return;
		const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		foreach (FieldInfo f in type.GetFields(flags))
		{
			if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
			string key = type.Name + "." + f.Name;
			// m_TitleTextObj keeps its "Obj" where a field m_TitleText stands beside it
			FieldInfo twin = type.GetField("m_" + Strip(f.Name));
			string name = twin != null && twin != f && twin.IsPublic ? f.Name.Substring(2) : Strip(f.Name);
			if (f.FieldType.IsArray)
			{
				var array = (Array)f.GetValue(c);
				if (array == null) continue;
				for (int i = 0; i < array.Length; i++)
				{
					if (array.GetValue(i) == null) array.SetValue(Make(c, f, f.FieldType.GetElementType(), name + i, key), i);
				}
			}
			else if (f.GetValue(c) == null)
			{
				object value = Make(c, f, f.FieldType, name, key);
				if (value != null) f.SetValue(c, value);
			}
		}
		Configure(c);
	}

	static object Make(Component owner, FieldInfo f, Type type, string name, string key)
	{
		GameObject parent = s_Groups.TryGetValue(key, out string group) ? (GameObject)owner.GetType().GetField(group).GetValue(owner) : owner.gameObject;
		if (s_Shared.TryGetValue(f.Name, out GameObject shared)) return type == typeof(GameObject) ? shared : (object)shared.transform;
		if (type == typeof(Sprite)) return new Sprite(name);
		if (type == typeof(AudioClip)) return new AudioClip(name);
		if (type == typeof(Texture2D)) return new Texture2D(name);
		if (type == typeof(AudioMixer)) return new AudioMixer(name);
		if (type == typeof(GameObject))
		{
			if (!s_FieldClass.TryGetValue(key, out Type cls))
			{
				string bare = Strip(f.Name);
				cls = GameClass(bare) ?? GameClass(bare + "Obj");
			}
			GameObject go = f.Name.EndsWith("Prefab") ? NewPrefab(name, cls) : Child(parent, name, cls);
			if (s_TextKeys.TryGetValue(key, out LocalizedTextKey textKey))
			{
				var localized = go.AddComponent<LocalizedText>();
				localized.m_Key = textKey;
				localized.m_Text = go.AddComponent<Text>();
			}
			FillTree(go);
			return go;
		}
		if (typeof(Component).IsAssignableFrom(type))
		{
			GameObject go = Child(parent, name, null);
			if (type == typeof(AudioSource)) go.AddComponent<AudioSource>().clip = new AudioClip(name + "Clip");
			return type == typeof(Transform) || type == typeof(RectTransform) ? go.transform : go.GetComponent(type) ?? go.AddComponent(type);
		}
		return null;
	}

	/// Scene data that the fields don't tell: the screens' buttons, the pages shown first.
	static void Configure(Component c)
	{
		if (c is HintBase hint) hint.m_OnAnswer = true;
		if (c is HowToPlayBoard board)
		{
			foreach (GameObject page in new[] { board.m_Page2Obj, board.m_Page3Obj, board.m_Page4Obj, board.m_Page5Obj }) page.SetActive(false);
		}
		if (c.GetType().Name.StartsWith("PanelWall") && c.GetType().Name.Length == 10) ConfigureWall(c, c.GetType().Name);
	}

	/// The wall's main screen gets a ScreenButton to each of its screens that has a class of its own;
	/// every other screen a BackButton to the main screen.
	static void ConfigureWall(Component wall, string wallTag)
	{
		int wallNo = wallTag[9] - '0';
		int main = wallNo * 100;
		var screens = wall.GetType().GetFields().Where(f => f.Name.StartsWith("m_Screen") && f.FieldType == typeof(GameObject))
			.ToDictionary(f => int.Parse(f.Name.Substring(8, 3)), f => (GameObject)f.GetValue(wall));
		foreach (KeyValuePair<int, GameObject> screen in screens)
		{
			if (screen.Key == main)
			{
				foreach (int no in screens.Keys.Where(n => n != main && s_Game.GetType("Screen" + n) != null)
					.Select(n => s_ScreenCases.TryGetValue(n, out int shownBy) ? shownBy : n))
				{
					if (s_OwnScreenButtons.TryGetValue(no, out string field))
					{
						Component own = screen.Value.GetComponent(GameClass("Screen" + main));
						AddScreenButton((GameObject)own.GetType().GetField(field).GetValue(own), wallTag, no);
					}
					else AddScreenButton(Child(screen.Value, "ScreenButton" + no, typeof(ScreenButton)), wallTag, no);
				}
				continue;
			}
			if (screen.Key == 390)
			{
				// the opened door leads on to the clear, not back into the hidden room
				AddScreenButton(Child(screen.Value, "ScreenButton391", typeof(ScreenButton)), wallTag, 391);
				continue;
			}
			var back = Child(screen.Value, "BackButton", typeof(BackButton)).GetComponent<BackButton>();
			back.m_TagName = (BackButton.PanelWallTag)(wallNo - 1);
			back.m_ScreenNo = main;
			if (screen.Value.GetComponent<Screen130>() is Screen130 s130)
			{
				s130.m_TagName = (Screen130.PanelWallTag)(wallNo - 1);
				s130.m_ScreenNo = main;
			}
		}
	}

	static void AddScreenButton(GameObject go, string wallTag, int no)
	{
		var button = go.GetComponent<ScreenButton>();
		button.m_PanelWallTag = wallTag;
		button.m_ButtonNo = no;
	}

	/// Runs a short time so that tweens and short waits complete.
	public static void Settle() { Engine.Run(1f); }

	/// The active object of that name (a copy's "(Clone)" may be left off), optionally with a method.
	public static GameObject Find(string name, string method = null)
	{
		return Active().FirstOrDefault(o => (o.name == name || o.name == name + "(Clone)")
			&& (method == null || o.GetComponents().Any(c => c.GetType().GetMethod(method) != null)));
	}

	static IEnumerable<GameObject> Active()
	{
		return Engine.SceneRoots().Where(r => r.activeSelf).SelectMany(Descendants);
	}

	static IEnumerable<GameObject> Descendants(GameObject go)
	{
		yield return go;
		foreach (Transform t in go.transform)
		{
			if (t.gameObject.activeSelf) foreach (GameObject d in Descendants(t.gameObject)) yield return d;
		}
	}

	/// Calls a public handler of the named active object, as a Button wired to it would.
	public static void Tap(string name, string method)
	{
		GameObject go = Find(name, method) ?? throw new ArgumentException("no active object " + name + " with " + method);
		Component c = go.GetComponents().First(x => x.GetType().GetMethod(method) != null);
		Call(c, c.GetType().GetMethod(method), null);
	}

	/// Moves a slider and fires the handler wired to it.
	public static void Slide(string name, float value)
	{
		GameObject go = Find(name) ?? throw new ArgumentException("no active slider " + name);
		var slider = go.GetComponent<Slider>();
		slider.value = value;
		string method = s_SliderHandlers[name];
		for (Transform t = go.transform; t != null; t = t.parent)
		{
			Component c = t.gameObject.GetComponents().FirstOrDefault(x => x.GetType().GetMethod(method) != null);
			if (c != null)
			{
				Call(c, c.GetType().GetMethod(method), new object[] { slider });
				return;
			}
		}
	}

	static void Call(object target, MethodInfo m, object[] args)
	{
		try
		{
			m.Invoke(target, args);
		}
		catch (TargetInvocationException e)
		{
			ExceptionDispatchInfo.Capture(e.InnerException).Throw();
		}
	}

	/// The active objects as a tree, with each shown Image's sprite (and its colour where it isn't white) and each Text's text.
	public static string Show()
	{
		var lines = new List<string>();
		foreach (GameObject root in Engine.SceneRoots().Where(r => r.activeSelf)) ShowTree(root, 0, lines);
		return string.Join(Environment.NewLine, lines);
	}

	static void ShowTree(GameObject go, int depth, List<string> lines)
	{
		string line = new string(' ', depth * 2) + go.name;
		var image = go.GetComponent<Image>();
		if (image != null && image.enabled && image.color.a > 0f)
		{
			if (image.sprite != null) line += " [" + image.sprite.name + "]";
			if (!image.color.Equals(Color.white)) line += " " + image.color;
		}
		var text = go.GetComponent<Text>();
		if (text != null) line += " \"" + text.text + "\"";
		lines.Add(line);
		foreach (Transform t in go.transform)
		{
			if (t.gameObject.activeSelf) ShowTree(t.gameObject, depth + 1, lines);
		}
	}

	/// One typed command: tap OBJECT METHOD, slide OBJECT VALUE, wait SECONDS, show.
	public static void Command(string line)
	{
		string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		switch (words[0])
		{
			case "tap": Tap(words[1], words[2]); break;
			case "slide": Slide(words[1], float.Parse(words[2], CultureInfo.InvariantCulture)); break;
			case "wait": Engine.Run(float.Parse(words[1], CultureInfo.InvariantCulture)); return;
			case "show": Console.WriteLine(Show()); return;
			default: Console.WriteLine("unknown command: " + line); return;
		}
		Settle();
	}
}
