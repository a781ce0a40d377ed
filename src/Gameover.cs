using UnityEngine;

public class Gameover : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // A 0-second shake, then one interstitial each time this screen opens.
        iTween.ShakePosition(gameObject, new Vector3(0.02f, 0.02f), 0.0f);
        AdManager.Instance.ShowAds(AdManager.TypeAd.AdmobInterstitialAd);    
	}
	
	// Update is called once per frame
	void Update () {
	
	}
   
}
