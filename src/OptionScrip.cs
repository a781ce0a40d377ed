using UnityEngine;

public class OptionScrip : MonoBehaviour {

	// Use this for initialization




    void Start()
    {
        iTween.ShakePosition(gameObject, new Vector3(0.02f, 0.02f), 0.0f);
    }

    // Update is called once per frame
    void Update()
    {

        // Escape quits the app from this screen.
        if (Input.GetKey(KeyCode.Escape))
        {
            Application.Quit();
        }
    }
    void OnMouseDown()
    {
        Application.LoadLevel("Huongdan1");
    }

   
    
}
