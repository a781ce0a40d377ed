using UnityEngine;

public class Exitpause : MonoBehaviour {

	// Update is called once per frame
	void Update () {
	
	}

    void OnClick()
    {
        print("thoat");
        // Hides the pause dialog, clears the flag and lets time run again before leaving the scene.
        GameObject.Find("Controller_button").GetComponent<EnableButton>().state = false;
        PauseScript.ispause = false;
        Time.timeScale = 1;
        Application.LoadLevel("Menu");
    }
}
