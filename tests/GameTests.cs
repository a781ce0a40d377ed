/*
 * Drives the game through Program as the engine would: Load builds a scene and sends Start, Click
 * sends the press messages, and Frame runs one Update with the given seconds. Board tests
 * overwrite the dealt 4 x 6 board with Lay, then check each tile's value, sprite name and animator
 * integer after clicks. The rest follow the countdown, pause, menu and ad count through static
 * fields the scripts share, set by each test before it relies on them.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The scripts keep static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
	// The tile at index i of the 4 x 6 board, row by row.
	static ConPikachuScripts At(int i) { return Program.Tile(i / 6 + 1, i % 6 + 1); }

	static int Chon(ConPikachuScripts con) { return con.gameObject.GetComponent<Animator>().GetInteger("Chon"); }

	// A digit is a tile's value, "." a cleared cell.
	static void Lay(string board)
	{
		Program.Load("Play");
		for (int i = 0; i < 24; i++)
		{
			// Cell i is row i / 6 + 1, column i % 6 + 1, so i = 13 is row 3, column 2; a dot
			// becomes -2, the value a cleared tile holds.
			At(i).KhoiTao(board[i] == '.' ? -2 : board[i] - '0', i / 6 + 1, i % 6 + 1);
		}
	}

	[Fact]
	public void DealFillsEveryCellWithPairs()
	{
		Program.Load("Play");
		int[] count = new int[7];
		for (int i = 0; i < 24; i++) count[At(i).GiaTri]++;
		Assert.Equal(0, count[0]);
		foreach (int n in count) Assert.Equal(0, n % 2);
	}

	/// <summary>
	/// Round the edge: the 1s at row 1, columns 1 and 6, have 5s between, but the second loop of
	/// CoDuong at h = 0 runs up column 1, across the empty ring row and down column 6.
	/// </summary>
	[Theory]
	[InlineData("1..155555555555555555555", true)]  // straight
	[InlineData("55555551..55555155555555", true)]  // one turn
	[InlineData("55555551..55555.15555555", true)]  // two turns
	[InlineData("155551555555555555555555", true)]  // round the edge
	[InlineData("55555551.55555...5555515", false)] // needs three turns
	public void PairClearsOnlyAlongThreeLines(string board, bool cleared)
	{
		Lay(board);
		StringWriter log = new StringWriter();
		// Output is captured so the end of the test can look for the name of the clip the tile
		// prefab was given.
		Console.SetOut(log);
		ConPikachuScripts a = At(board.IndexOf('1')), b = At(board.LastIndexOf('1'));
		Program.Click(a.gameObject);
		Program.Click(b.gameObject);
		foreach (ConPikachuScripts con in new[] { a, b })
		{
			Assert.Equal(cleared ? -2 : 1, con.GiaTri);
			Assert.Equal(cleared ? "." : "1", con.gameObject.GetComponent<UI2DSprite>().sprite2D.name);
			// Unmatched picks keep value 1 and RunCheck puts their Chon back to 0.
			Assert.Equal(cleared ? 2 : 0, Chon(con));
		}
		Assert.Equal(cleared, log.ToString().Contains("anduoc"));
	}

	[Fact]
	public void PressesPickMoveOrAreIgnored()
	{
		Lay("12.555555555555555555555");
		Program.Click(At(0).gameObject);
		Program.Click(At(0).gameObject);
		Assert.Equal(1, At(0).GiaTri);
		Program.Click(At(1).gameObject);
		// Picking another tile moves the first pick, and a cleared cell can't be picked.
		Program.Click(At(2).gameObject);
		Assert.Equal(0, Chon(At(0)) + Chon(At(2)));
		Assert.Same(At(1).gameObject, PlayMainScripts.PlayScripts.Conpikachu1);
	}

	[Fact]
	public void ClearingTheLastPairDealsAgain()
	{
		Lay("112233112233112233112233");
		// Lowered so that seeing ThoiGian again shows RunCheck dealt anew after the twelfth pair.
		Countime.time = 5;
		for (int i = 0; i < 24; i += 2)
		{
			Program.Click(At(i).gameObject);
			Program.Click(At(i + 1).gameObject);
		}
		Assert.Equal(PlayMainScripts.PlayScripts.ThoiGian, Countime.time);
		for (int i = 0; i < 24; i++) Assert.True(At(i).GiaTri > 0 && !At(i).DaAn && Chon(At(i)) == 0);
	}

	[Fact]
	public void PauseStopsTheRoundAndExitPauseLeaves()
	{
		Program.Load("Play");
		// Set so that only the first of the two pause presses below asks for an ad.
		PauseScript.countShowPauseDialog = 2;
		int ads = AdManager.Instance.requests;
		Program.Click(GameObject.Find("Pause"));
		Program.Frame(1);
		Assert.Equal(PlayMainScripts.PlayScripts.ThoiGian, Countime.time);
		Assert.NotNull(GameObject.Find("ExitPause"));
		Program.Click(At(0).gameObject);
		Assert.Null(PlayMainScripts.PlayScripts.Conpikachu1);
		// The count stands at 3 now, so this pause asks for no ad.
		Program.Click(GameObject.Find("Pause"));
		Assert.Equal(ads + 1, AdManager.Instance.requests);
		Program.Click(GameObject.Find("ExitPause"));
		Assert.False(PauseScript.ispause);
		Program.Frame(0);
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void CountdownTurnsRedThenGameoverAndExitGoBack()
	{
		Program.Load("Play");
		UILabel label = GameObject.Find("Time").GetComponent<UILabel>();
		// 11.5 - 1 leaves 10.5, shown as 10; half a second more reaches 10 and the label gains
		// NGUI's red colour code.
		Countime.time = 11.5f;
		Program.Frame(1);
		Assert.Equal("10", label.text);
		Program.Frame(0.5f);
		Assert.Equal("[ff0000]10", label.text);
		Program.Frame(10);
		int ads = AdManager.Instance.requests;
		Assert.Equal("Play", Application.loadedLevelName);
		// Ten seconds brought the time to 0 without leaving Play; this frame asks for one ad and
		// reaches Gameover, where Exit is found.
		Program.Frame(0.1f);
		Assert.Equal(ads + 1, AdManager.Instance.requests);
		Program.Click(GameObject.Find("Exit"));
		Program.Frame(0);
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void MenuAddsAdsScreenFirstThenAsksForAnAdEveryFourthReturn()
	{
		Menu.isFirstShow = true;
		Menu.countShowMenuScreen = 0;
		int ads = AdManager.Instance.requests;
		Program.Load("Menu");
		Assert.Same(GameObject.Find("Menu").transform.parent, GameObject.Find("Prefabs/Ads").transform.parent);
		for (int i = 1; i <= 8; i++)
		{
			Program.Load("Menu");
			// Integer division: returns 1 to 3 add nothing, and the fourth and eighth each add one
			// ad.
			Assert.Equal(ads + i / 4, AdManager.Instance.requests);
		}
	}

	[Fact]
	public void MenuButtons()
	{
		Program.Load("Menu");
		Program.Click(GameObject.Find("No"));
		Assert.Null(GameObject.Find("No"));
		Assert.True(GameObject.Find("PlayButton").GetComponent<BoxCollider2D>().enabled);
		Program.Click(GameObject.Find("Option"));
		Program.Frame(0);
		Assert.Equal("Huongdan1", Application.loadedLevelName);
		Program.Load("Menu");
		Input.held.Add(KeyCode.Escape);
		Program.Frame(0);
		Assert.True(Application.hasQuit);
	}
}
