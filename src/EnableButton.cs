using UnityEngine;

public class EnableButton : MonoBehaviour
{
    public bool state;
    public GameObject ShowPause;
	// Use this for initialization
	void Start () {
        // Hides the pause dialog and clears the pause flag each time this scene starts.
        GameObject.Find("Controller_button").GetComponent<EnableButton>().state = false;
        PauseScript.ispause = false;
	}
	
	// Update is called once per frame
	void Update () {
        // Applied every frame, so setting state is enough to show or hide ShowPause.
        ShowPause.SetActive(state);
        
	}
}
