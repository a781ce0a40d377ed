// The start: plays the engine's part. It builds each scene as its file would, sends Start and
// Update, and turns typed lines into clicks.
using System;
using UnityEngine;

public class Program
{
	/// <summary>
	/// Name of the scene Load last built; Frame compares Application.loadedLevelName with it to see
	/// that a script asked for another scene.
	/// </summary>
	static string scene;

	public static void Load(string name)
	{
		// Iterates a copy because Destroy removes each object from GameObject.live after sending
		// it OnDestroy.
		foreach (GameObject g in GameObject.live.ToArray())
		{
			UnityEngine.Object.Destroy(g);
		}
		scene = Application.loadedLevelName = name;
		if (name == "Menu")
		{
			GameObject root = new GameObject("UI Root");
			new GameObject("Menu").AddComponent<Menu>().transform.parent = root.transform;
			new GameObject("Logo").AddComponent<Logoscript>();
			new GameObject("Option").AddComponent<OptionScrip>();
			BoxCollider2D playButton = new GameObject("PlayButton").AddComponent<BoxCollider2D>();
			// The play button's collider starts off; No_Menu_Script is handed it, and the
			// MenuButtons test expects it on after No is clicked.
			playButton.enabled = false;
			No_Menu_Script no = new GameObject("No").AddComponent<No_Menu_Script>();
			no.parent = no.gameObject;
			no.playButtonCollider2D = playButton;
		}
		else if (name == "Play")
		{
			GameObject prefab = new GameObject("ConPikachu");
			prefab.AddComponent<UI2DSprite>();
			prefab.AddComponent<Animator>();
			prefab.AddComponent<AudioSource>();
			ConPikachuScripts tile = prefab.AddComponent<ConPikachuScripts>();
			// Blank sprites named 0 to 6, the last, ".", the cleared tile.
			for (int i = 0; i < 8; i++)
			{
				// With eight sprites ChiaBai takes 8 - 2 = 6 picture values: for 24 cells i / 2 %
				// 6 + 1 gives 1 to 6, four cells each.
				tile._ListSprite.Add(new Sprite { name = i < 7 ? i.ToString() : "." });
			}
			tile.Chon = new GameObject("Chon");
			tile.Chon.AddComponent<UI2DSprite>();
			tile.anduoc = new AudioClip { name = "anduoc" };
			// The prefab stays inactive so Send, Find and Tile pass it over; copies made by
			// Instantiate start active.
			prefab.SetActive(false);
			new GameObject("Board").AddComponent<PlayMainScripts>().ConPikachu = prefab;
			GameObject time = new GameObject("Time");
			time.AddComponent<Countime>().lbthoigian = time.AddComponent<UILabel>();
			new GameObject("Pause").AddComponent<PauseScript>();
			GameObject dialog = new GameObject("ExitPause");
			dialog.AddComponent<Exitpause>();
			new GameObject("Controller_button").AddComponent<EnableButton>().ShowPause = dialog;
		}
		else if (name == "Gameover")
		{
			new GameObject("Gameover").AddComponent<Gameover>();
			new GameObject("Exit").AddComponent<Exit>();
		}
		// Start is sent once the whole scene exists, so a Start can find objects created after its
		// own.
		Send("Start");
	}

	public static void Send(string message)
	{
		// Walks a snapshot: objects created during this Send, such as the tiles the board deals in
		// its Start, get no message from it.
		foreach (GameObject g in GameObject.live.ToArray())
		{
			if (g.activeSelf) g.SendMessage(message, null);
		}
	}

	public static void Frame(float seconds)
	{
		Time.unscaledDeltaTime = seconds;
		Send("Update");
		Input.held.Clear();
		// Application.LoadLevel only changes the name; the new scene is built here, after every
		// Update of this frame.
		if (Application.loadedLevelName != scene) Load(Application.loadedLevelName);
	}

	// A click as NGUI and Unity deliver it.
	public static void Click(GameObject g)
	{
		if (g == null) return;
		g.SendMessage("OnPress", true);
		g.SendMessage("OnClick", null);
		g.SendMessage("OnMouseDown", null);
	}

	public static ConPikachuScripts Tile(int hang, int cot)
	{
		// Finds a tile by the row and column its script holds, not by position; null when no
		// active tile has them.
		foreach (GameObject g in GameObject.live)
		{
			ConPikachuScripts con = g.GetComponent<ConPikachuScripts>();
			if (g.activeSelf && con != null && con.ChiSoHang == hang && con.ChiSoCot == cot) return con;
		}
		return null;
	}

	static void Main()
	{
		Load("Menu");
		string line;
		while (!Application.hasQuit && (line = Console.ReadLine()) != null)
		{
			string[] w = line.Split(' ');
			if (w[0] == "click") Click(GameObject.Find(w[1]));
			if (w[0] == "tile") Click(Tile(int.Parse(w[1]), int.Parse(w[2])).gameObject);
			if (w[0] == "key") Input.held.Add((KeyCode)Enum.Parse(typeof(KeyCode), w[1]));
			if (w[0] == "wait")
			{
				// Runs ten frames of 0.1 s per second waited: wait 2.5 gives RoundToInt(25) = 25
				// frames.
				for (int i = Mathf.RoundToInt(float.Parse(w[1]) * 10); i > 0; i--) Frame(0.1f);
			}
			if (w[0] == "load") Load(w[1]);
			// The engine runs frames all the time; a frame of no seconds lets this line take effect.
			Frame(0);
			Console.WriteLine(scene + ", ads asked: " + AdManager.Instance.requests);
			foreach (GameObject g in GameObject.live)
			{
				UILabel label = g.GetComponent<UILabel>();
				ConPikachuScripts con = g.GetComponent<ConPikachuScripts>();
				if (g.activeSelf && label != null) Console.WriteLine(label.text);
				if (g.activeSelf && con != null)
				{
					// Each tile prints its sprite's name, with a star when its animator's Chon
					// integer is 1; a row ends after column SoCot.
					Console.Write(con.gameObject.GetComponent<UI2DSprite>().sprite2D.name + (con.gameObject.GetComponent<Animator>().GetInteger("Chon") == 1 ? "* " : "  "));
					if (con.ChiSoCot == PlayMainScripts.PlayScripts.SoCot) Console.WriteLine();
				}
			}
		}
	}
}
