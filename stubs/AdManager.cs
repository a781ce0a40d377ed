// Stand-in for the ad plug-in: shows no ad, only logs and counts each request.
using UnityEngine;

public class AdManager
{
	public enum TypeAd { AdmobInterstitialAd }

	public static AdManager Instance = new AdManager();
	public int requests;

	public void ShowAds(TypeAd type)
	{
		requests++;
		Debug.Log("ad asked: " + type);
	}
}
