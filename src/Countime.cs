using UnityEngine;

public class Countime : MonoBehaviour {
    public static float time;
    public UILabel lbthoigian;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // time is static, so whoever starts a round must set it; the count keeps falling across
        // frames.
        time -= Time.deltaTime;
        lbthoigian.text = Mathf.RoundToInt(time).ToString();
        // At 10 seconds or less the label is redrawn with an NGUI red colour tag.
        if (time <= 10)
        {
			lbthoigian.text = "[ff0000]" + Mathf.RoundToInt(time).ToString();
        }
        // Below zero, not at zero, so the label can show 0 before the Gameover scene loads.
        if (time < 0)
        {
            Application.LoadLevel("Gameover");
        }
        
	}

}
