using UnityEngine;

public class Logoscript : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Shakes the logo for 10 seconds.
        iTween.ShakePosition(gameObject, new Vector3(0.02f, 0.02f), 10f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
