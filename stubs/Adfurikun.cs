// Stand-in for the Adfurikun movie ad SDK (reward and interstitial): no ad is shown; playing one
// reports START, FINISH and CLOSE to the source object, as the SDK's callbacks would.
using System;
using System.Collections;
using UnityEngine;

public class AdfurikunMovieRewardUtility : MonoBehaviour
{
	public enum ADF_MovieStatus { NOT_PREPARED, PREPARE_SUCCESS, START, FINISH, CLOSE, ERROR }

	GameObject m_SrcObject;

	public void setMovieRewardSrcObject(GameObject obj) { m_SrcObject = obj; }

	public void playMovieReward() { Play(m_SrcObject, "MovieRewardCallback", "movie reward"); }

	public void disposeResource() { Console.WriteLine("Ad: movie reward disposed"); }

	/// <summary>
	/// All callbacks arrive within the call; the SDK sends them as the movie plays.
	/// </summary>
	internal static void Play(GameObject src, string callback, string kind)
	{
		Console.WriteLine("Ad: " + kind + " plays");
		foreach (ADF_MovieStatus s in new[] { ADF_MovieStatus.START, ADF_MovieStatus.FINISH, ADF_MovieStatus.CLOSE })
		{
			src.SendMessage(callback, new ArrayList { (int)s });
		}
	}
}

public class AdfurikunMovieInterstitialUtility : MonoBehaviour
{
	public enum ADF_MovieStatus { NOT_PREPARED, PREPARE_SUCCESS, START, FINISH, CLOSE, ERROR }

	GameObject m_SrcObject;

	public void setMovieInterstitialSrcObject(GameObject obj) { m_SrcObject = obj; }

	public void playMovieInterstitial() { AdfurikunMovieRewardUtility.Play(m_SrcObject, "MovieInterstitialCallback", "movie interstitial"); }

	public void disposeResource() { Console.WriteLine("Ad: movie interstitial disposed"); }
}
