using UnityEngine;

public class Exit : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Shakes the object by 0.02 on x and y for 1.5 seconds.
        iTween.ShakePosition(gameObject, new Vector3(0.02f, 0.02f), 1.5f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnMouseDown()
    {
        Application.LoadLevel("Menu");
        
    }
}
