// Stand-in for NGUI's widgets: the fields that the scripts set, drawing nothing.
using UnityEngine;

public class UI2DSprite : MonoBehaviour
{
	public int depth;
	public Sprite sprite2D;
}

public class UILabel : MonoBehaviour
{
	public string text;
}
