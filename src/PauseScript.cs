/*
 * Pausing freezes time, tells the Controller_button EnableButton to show the pause dialog, and
 * sets the static flag.
 */
using UnityEngine;

public class PauseScript : MonoBehaviour
{
    public static bool ispause;
    public static int countShowPauseDialog = 0;

    void Start()
    {
        ispause = false;
    }

    void OnClick()
    {
        Time.timeScale = 0;
        GameObject.Find("Controller_button").GetComponent<EnableButton>().state = true;
        ispause = true;

        // Counts 0, 1 and 2 show an ad. At 3 the count resets and no ad shows, and the increment
        // leaves 1, so from then on every third pause skips the ad.
        if (countShowPauseDialog != 3)
        {
            AdManager.Instance.ShowAds(AdManager.TypeAd.AdmobInterstitialAd);
        }
        else
        {
            countShowPauseDialog = 0;
        }
        countShowPauseDialog++;
    }
}
