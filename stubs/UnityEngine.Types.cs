// Stand-in for Unity's value types, assets and services: Vector2/3, Quaternion, Color, Color32, Mathf,
// Time, Debug, Application, Screen, Resources, Sprite/Texture2D/AudioClip placeholders, AudioSource,
// PlayerPrefs (kept in one file) and the SerializeField/Header attributes.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	[Serializable]
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##})", x, y); }
	}

	[Serializable]
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 one { get { return new Vector3(1f, 1f, 1f); } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z); }
	}

	[Serializable]
	public struct Quaternion
	{
		public float x, y, z, w;
		public static Quaternion identity { get { return new Quaternion { w = 1f }; } }
	}

	[Serializable]
	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white { get { return new Color(1f, 1f, 1f, 1f); } }
		public static implicit operator Color(Color32 c) { return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f); }
		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "RGBA({0:0.###}, {1:0.###}, {2:0.###}, {3:0.###})", r, g, b, a); }
	}

	[Serializable]
	public struct Color32
	{
		public byte r, g, b, a;
		public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static implicit operator Color32(Color c)
		{
			return new Color32(To255(c.r), To255(c.g), To255(c.b), To255(c.a));
		}
		static byte To255(float f) { return (byte)Math.Round(Mathf.Clamp01(f) * 255f); }
	}

	public static class Mathf
	{
		public static float Clamp01(float v) { return v < 0f ? 0f : v > 1f ? 1f : v; }
		public static float Lerp(float a, float b, float t) { return a + (b - a) * Clamp01(t); }
	}

	public static class Time
	{
		/// <summary>
		/// This is a field set once to the frame time, unlike Unity's read-only deltaTime, which
		/// reports each frame's own interval.
		/// </summary>
		public static float deltaTime = Engine.FrameTime;
	}

	public static class Debug
	{
		/// A released build unless a test says otherwise.
		public static bool isDebugBuild;
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.WriteLine("Error: " + message); }
	}

	public static class Application
	{
		/// The browser or the store is the host: the URL is printed.
		public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }
		public static string streamingAssetsPath { get { return Path.Combine(AppContext.BaseDirectory, "StreamingAssets"); } }
	}

	public enum ScreenOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, AutoRotation }

	public static class Screen
	{
		/// <summary>
		/// This is a plain field that stays Portrait until assigned, while Unity's
		/// Screen.orientation reports the current orientation.
		/// </summary>
		public static ScreenOrientation orientation = ScreenOrientation.Portrait;
	}

	/// Art is not here: every asset is a blank placeholder that only has its name.
	public class Sprite : Object
	{
		/// <summary>
		/// Unity's Sprite, Texture2D and AudioClip have no public constructor that takes a name;
		/// these placeholders only carry the name.
		/// </summary>
		public Sprite(string name) { this.name = name; }
	}

	public class Texture2D : Object
	{
		public Texture2D(string name) { this.name = name; }
	}

	public class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
	}

	public static class Resources
	{
		/// <summary>
		/// Always returns a new Texture2D named after the path, whatever the path is, while Unity's
		/// Load returns null where no asset exists at the path.
		/// </summary>
		public static Object Load(string path) { return new Texture2D(path); }
	}

	/// Plays nothing: prints the clip that would sound.
	public class AudioSource : Behaviour
	{
		[SerializeField] AudioClip m_Clip;
		bool m_Playing;

		public AudioClip clip { get { return m_Clip; } set { m_Clip = value; } }
		public bool isPlaying { get { return m_Playing; } }

		public void Play()
		{
			m_Playing = true;
			Console.WriteLine("Play " + (m_Clip == null ? "(no clip)" : m_Clip.name));
		}

		public void Stop() { m_Playing = false; }
	}

	/// Kept in one file (PLAYERPREFS_PATH, default playerprefs.txt in the current folder):
	/// read at first use, written by Save.
	public static class PlayerPrefs
	{
		static Dictionary<string, string> s_Values;

		static Dictionary<string, string> Values
		{
			get
			{
				if (s_Values == null)
				{
					s_Values = new Dictionary<string, string>();
					if (File.Exists(FilePath))
					{
						foreach (string line in File.ReadAllLines(FilePath))
						{
							int tab = line.IndexOf('\t');
							if (tab > 0) s_Values[line.Substring(0, tab)] = Unescape(line.Substring(tab + 1));
						}
					}
				}
				return s_Values;
			}
		}

		static string FilePath { get { return Environment.GetEnvironmentVariable("PLAYERPREFS_PATH") ?? "playerprefs.txt"; } }
		static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\n", "\\n").Replace("\t", "\\t"); }
		static string Unescape(string s) { return s.Replace("\\t", "\t").Replace("\\n", "\n").Replace("\\\\", "\\"); }

		internal static void Unload() { s_Values = null; }

		public static bool HasKey(string key) { return Values.ContainsKey(key); }
		public static void SetInt(string key, int value) { Values[key] = value.ToString(CultureInfo.InvariantCulture); }
		public static void SetFloat(string key, float value) { Values[key] = value.ToString("R", CultureInfo.InvariantCulture); }
		public static void SetString(string key, string value) { Values[key] = value; }

		public static int GetInt(string key, int defaultValue = 0)
		{
			return Values.TryGetValue(key, out string s) && int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out int v) ? v : defaultValue;
		}

		public static float GetFloat(string key, float defaultValue = 0f)
		{
			return Values.TryGetValue(key, out string s) && float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out float v) ? v : defaultValue;
		}

		public static string GetString(string key, string defaultValue = "")
		{
			return Values.TryGetValue(key, out string s) ? s : defaultValue;
		}

		public static void Save()
		{
			File.WriteAllLines(FilePath, Values.Select(p => p.Key + "\t" + Escape(p.Value)));
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute { }

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class HeaderAttribute : Attribute
	{
		/// <summary>
		/// The header text is dropped, while Unity's HeaderAttribute keeps it in its header field.
		/// </summary>
		public HeaderAttribute(string header) { }
	}
}
