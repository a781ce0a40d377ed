using UnityEngine;

public class Exitpause : MonoBehaviour {

	// Update is called once per frame
	void Update () {
	
	}

    void OnClick()
    {
        print("thoat");
        // Hides the pause dialog and clears the flag before leaving the scene.
        GameObject.Find("Controller_button").GetComponent<EnableButton>().state = false;
        PauseScript.ispause = false;
        Application.LoadLevel("Menu");
    }
}
