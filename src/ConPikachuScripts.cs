/*
 * Drives one board tile. It stores a value with its row and column, shows the sprite at that
 * value's index, and turns presses into pair selection through the shared
 * PlayMainScripts.PlayScripts state. A first valid press stores the tile in Conpikachu1. A press
 * on another tile with the same value stores it in Conpikachu2 and calls RunCheck, while a
 * different value moves the selection. BiAn then marks a matched tile as gone.
 */
using UnityEngine;
using System.Collections.Generic;

public class ConPikachuScripts : MonoBehaviour {

    public List<Sprite> _ListSprite = new List<Sprite>(); // Danh sách hình
    public GameObject Chon;
    public AudioClip anduoc;
    public int GiaTri;
    public int ChiSoHang;
    public int ChiSoCot;
    private int hang;
    private int cot;
    public bool DaAn = false;
	void Start () {
	}
	public void KhoiTao(int i, int hang, int cot,int d)
	{
        // Puts the Chon overlay one depth above d.
        Chon.GetComponent<UI2DSprite>().depth = d+1;
        GiaTri = i;
        ChiSoHang = hang;
        ChiSoCot = cot;
        // Values outside the list, such as -1, fall back to the last sprite, the same one BiAn
        // shows.
        if (i < _ListSprite.Count && i >= 0)
        {
            gameObject.GetComponent<UI2DSprite>().sprite2D = _ListSprite[i];
        }
        else
        {
            gameObject.GetComponent<UI2DSprite>().sprite2D = _ListSprite[_ListSprite.Count - 1];
        }
        
        
            DaAn = false;
	}
    public void KhoiTao(int i, int hang, int cot)
    {
        GiaTri = i;
        ChiSoHang = hang;
        ChiSoCot = cot;
		if (i < _ListSprite.Count && i >= 0)
		{
			gameObject.GetComponent<UI2DSprite>().sprite2D = _ListSprite[i];
		}
		else
		{
			gameObject.GetComponent<UI2DSprite>().sprite2D = _ListSprite[_ListSprite.Count - 1];
		}
		
		
        DaAn = false;
        // Unlike the other overload, this resets the Chon animation state to 0 and leaves the
        // overlay depth untouched.
        gameObject.GetComponent<Animator>().SetInteger("Chon", 0);
    }
    public void BiAn()
    {
        
        gameObject.GetComponent<UI2DSprite>().sprite2D = _ListSprite[_ListSprite.Count - 1];
        // -2 fails the GiaTri > 0 test in OnPress, so the tile stops reacting to presses.
        GiaTri = -2;
        audio.PlayOneShot(anduoc);
        print("bi an");
    }
	void OnClick()
	{
		
	}
    public void An()
    {
        gameObject.GetComponent<Animator>().SetInteger("Chon", 2);
    }

	void OnPress(bool press)
	{ 
        if (press == true && GiaTri > 0 && PlayMainScripts.PlayScripts.ChoChon == true)
        {

            if (PlayMainScripts.PlayScripts.Conpikachu1 == null)
            {
                gameObject.GetComponent<Animator>().SetInteger("Chon", 1);
                PlayMainScripts.PlayScripts.Conpikachu1 = gameObject;
            }
            else
            {
                ConPikachuScripts chon1 = PlayMainScripts.PlayScripts.Conpikachu1.GetComponent<ConPikachuScripts>();
                // A second press on the tile already held as Conpikachu1 does nothing.
                if (!(ChiSoHang == chon1.ChiSoHang && ChiSoCot == chon1.ChiSoCot))
                {
                    if (GiaTri == chon1.GiaTri)
                    {
                        gameObject.GetComponent<Animator>().SetInteger("Chon", 1);
                        PlayMainScripts.PlayScripts.Conpikachu2 = gameObject;
                        // kiem tra
                        PlayMainScripts.PlayScripts.RunCheck();
                    }
                    else
                    {
                        // On a mismatch, the old selection's animation goes back to 0 and this
                        // tile becomes the new Conpikachu1.
                        gameObject.GetComponent<Animator>().SetInteger("Chon", 1);
                        PlayMainScripts.PlayScripts.Conpikachu1.GetComponent<Animator>().SetInteger("Chon", 0);
                        PlayMainScripts.PlayScripts.Conpikachu1 = gameObject;
                    }
                }
            }
            
        }
     
	}


	// Update is called once per frame
	void Update () {
	
	}
    public void DaAnXong()
    {
        DaAn = true;
    }
}
