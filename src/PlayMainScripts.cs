using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The play screen: deals the tiles, clears each pair that a path joins, deals again when all are.
/// </summary>
public class PlayMainScripts : MonoBehaviour {

	public static PlayMainScripts PlayScripts;
	public GameObject ConPikachu; // tile prefab
	public int SoHang = 4;
	public int SoCot = 6;
	public float ThoiGian = 300;
	public bool ChoChon = false;
	public GameObject Conpikachu1;
	public GameObject Conpikachu2;
	// Rows and columns count from 1; row and column 0 and SoHang + 1, SoCot + 1 stay empty as the
	// ring round the board.
	private ConPikachuScripts[,] BanCo;

	void Start () {
		PlayScripts = this;
		Time.timeScale = 1;
		BanCo = new ConPikachuScripts[SoHang + 2, SoCot + 2];
		ChiaBai();
		ChoChon = true;
	}

	void Update () {
		ChoChon = !PauseScript.ispause;
	}

	// Deals the values in pairs, shuffled; the first deal makes the tiles, later ones reuse them.
	void ChiaBai()
	{
		List<int> giaTri = new List<int>();
		int soHinh = ConPikachu.GetComponent<ConPikachuScripts>()._ListSprite.Count - 2;
		for (int i = 0; i < SoHang * SoCot; i++)
		{
			// 0 can't be picked and the last sprite is the cleared tile.
			giaTri.Add(i / 2 % soHinh + 1);
		}
		for (int hang = 1; hang <= SoHang; hang++)
		{
			for (int cot = 1; cot <= SoCot; cot++)
			{
				int k = Random.Range(0, giaTri.Count);
				if (BanCo[hang, cot] == null)
				{
					GameObject con = Instantiate(ConPikachu) as GameObject;
					con.transform.parent = transform;
					con.transform.position = new Vector3(cot, -hang);
					BanCo[hang, cot] = con.GetComponent<ConPikachuScripts>();
					BanCo[hang, cot].KhoiTao(giaTri[k], hang, cot, con.GetComponent<UI2DSprite>().depth);
				}
				else
				{
					BanCo[hang, cot].KhoiTao(giaTri[k], hang, cot);
				}
				giaTri.RemoveAt(k);
			}
		}
		Countime.time = ThoiGian;
	}

	public void RunCheck()
	{
		ConPikachuScripts chon1 = Conpikachu1.GetComponent<ConPikachuScripts>();
		ConPikachuScripts chon2 = Conpikachu2.GetComponent<ConPikachuScripts>();
		if (CoDuong(chon1.ChiSoHang, chon1.ChiSoCot, chon2.ChiSoHang, chon2.ChiSoCot))
		{
			// In Unity the eat animation's events call BiAn and DaAnXong.
			chon1.An();
			chon1.BiAn();
			chon1.DaAnXong();
			chon2.An();
			chon2.BiAn();
			chon2.DaAnXong();
		}
		else
		{
			Conpikachu1.GetComponent<Animator>().SetInteger("Chon", 0);
			Conpikachu2.GetComponent<Animator>().SetInteger("Chon", 0);
		}
		Conpikachu1 = null;
		Conpikachu2 = null;
		foreach (ConPikachuScripts con in BanCo)
		{
			if (con != null && con.DaAn == false) return;
		}
		ChiaBai();
	}

	// A path of at most three straight lines: along the first pick's row to a column, down that
	// column, then along the second pick's row; or the same with rows and columns swapped.
	bool CoDuong(int h1, int c1, int h2, int c2)
	{
		for (int c = 0; c < SoCot + 2; c++)
		{
			if (Trong(h1, c1, h1, c) && Trong(h1, c, h2, c) && Trong(h2, c, h2, c2)) return true;
		}
		for (int h = 0; h < SoHang + 2; h++)
		{
			if (Trong(h1, c1, h, c1) && Trong(h, c1, h, c2) && Trong(h, c2, h2, c2)) return true;
		}
		return false;
	}

	// No live tile on the line, but for the two picks themselves.
	bool Trong(int h1, int c1, int h2, int c2)
	{
		for (int h = System.Math.Min(h1, h2); h <= System.Math.Max(h1, h2); h++)
		{
			for (int c = System.Math.Min(c1, c2); c <= System.Math.Max(c1, c2); c++)
			{
				ConPikachuScripts con = BanCo[h, c];
				if (con != null && con.GiaTri > 0 && con.gameObject != Conpikachu1 && con.gameObject != Conpikachu2) return false;
			}
		}
		return true;
	}
}
