/*
 * On its first Start in a run, it instantiates the Prefabs/Ads resource under the menu's parent.
 * After the menu has been destroyed once, each later Start counts the visit and shows an
 * interstitial when the count reaches 3.
 */
using UnityEngine;

public class Menu : MonoBehaviour
{
    public static bool isFirstShow = true;
    public static int countShowMenuScreen;

    // Use this for initialization
    void Start()
    {
        if (isFirstShow == false)
        {
            if (countShowMenuScreen == 3)
            {
                AdManager.Instance.ShowAds(AdManager.TypeAd.AdmobInterstitialAd);
            }
            else
            {
                // The count goes 0 to 1, 2, 3, then shows an ad and becomes 4. The next visit
                // resets it to 0 and increments it to 1, so an ad shows on every fourth return.
                if (countShowMenuScreen > 3)
                {
                    countShowMenuScreen = 0;
                }
            }
            countShowMenuScreen++;
        }
        else
        {

            Object adsScreen = Resources.Load("Prefabs/Ads");
            if (adsScreen)
            {
                GameObject screen = Instantiate(adsScreen) as GameObject;
                screen.transform.parent = transform.parent;
                Debug.Log("2");
            }
        }
        
    }

    // Update is called once per frame
    void Update()
    {
    }
    void OnDestroy()
    {
        // Destroying the menu, as on a scene change, switches later loads away from the first-show
        // path.
        isFirstShow = false;
    }
    
    
}
