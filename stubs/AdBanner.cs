// Stand-in for the AdMob and Adfurikun banner ads: the banner messages that MovieAdController sends
// its own object land here; it keeps and prints whether each banner is up.
using System;
using UnityEngine;

public class AdBanner : MonoBehaviour
{
	public bool m_AdmobBannerUp = true;
	public bool m_AdfuriBannerUp = true;

	void DestroyAdmobBanner() { Show(ref m_AdmobBannerUp, false, "AdMob"); }
	void RequestBanner() { Show(ref m_AdmobBannerUp, true, "AdMob"); }
	void ShowAdfuriBanner() { Show(ref m_AdfuriBannerUp, true, "Adfurikun"); }
	void HideAdfuriBanner() { Show(ref m_AdfuriBannerUp, false, "Adfurikun"); }

	void Show(ref bool banner, bool up, string which)
	{
		banner = up;
		Console.WriteLine("Ad: " + which + " banner " + (up ? "up" : "down"));
	}
}
