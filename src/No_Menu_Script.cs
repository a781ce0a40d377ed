/*
 * Clicking this object re-enables the play button's collider, then hides the parent object.
 */
using UnityEngine;

public class No_Menu_Script : MonoBehaviour
{
    public BoxCollider2D playButtonCollider2D;
    public GameObject parent;

    void Start()
    {

    }

    void Update()
    {

    }

    /// <summary>
    /// Unity calls this only when a collider on this object is clicked.
    /// </summary>
    private void OnMouseDown()
    {
        playButtonCollider2D.enabled = true;
        parent.SetActive(false);
    }
}
