using UnityEngine;

public class LineScripts : MonoBehaviour {
    
    /// <summary>
    /// Position value held for a line object.
    /// </summary>
    public Vector3 vitri;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
      
	}
}
