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

	public void playMovieReward()
	{
		Console.WriteLine("Ad: movie reward plays");
		foreach (ADF_MovieStatus s in new[] { ADF_MovieStatus.START, ADF_MovieStatus.FINISH, ADF_MovieStatus.CLOSE })
		{
			m_SrcObject.SendMessage("MovieRewardCallback", new ArrayList { (int)s, "", "" });
		}
	}

	public void disposeResource() { Console.WriteLine("Ad: movie reward disposed"); }
}

public class AdfurikunMovieInterstitialUtility : MonoBehaviour
{
	public enum ADF_MovieStatus { NOT_PREPARED, PREPARE_SUCCESS, START, FINISH, CLOSE, ERROR }

	GameObject m_SrcObject;

	public void setMovieInterstitialSrcObject(GameObject obj) { m_SrcObject = obj; }

	public void playMovieInterstitial()
	{
		Console.WriteLine("Ad: movie interstitial plays");
		foreach (ADF_MovieStatus s in new[] { ADF_MovieStatus.START, ADF_MovieStatus.FINISH, ADF_MovieStatus.CLOSE })
		{
			m_SrcObject.SendMessage("MovieInterstitialCallback", new ArrayList { (int)s, "", "" });
		}
	}

	public void disposeResource() { Console.WriteLine("Ad: movie interstitial disposed"); }
}
