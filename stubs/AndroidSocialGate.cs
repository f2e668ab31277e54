// Stand-in for the Android share plugin: the phone's share sheet is the host's, so the share is printed.
using System;
using UnityEngine;

public static class AndroidSocialGate
{
	/// <summary>
	/// Prints; the plugin opens Android's share sheet.
	/// </summary>
	public static void StartShareIntent(string caption, string message, Texture2D texture, string packageNamePattern)
	{
		Console.WriteLine("Share [" + caption + "] " + message + (texture == null ? "" : " (image " + texture.name + ")"));
	}
}
