/*
 * Drives the title scene built by Program.LoadScene, calling its handlers and checking labels,
 * panels, saved preferences and the state the engine stubs record. xUnit builds a new instance for
 * each test, so the constructor first clears PlayerPrefs, signs out and replaces the Google Play
 * manager. It then seeds 1400 gold and a 1200 high score.
 */
using UnityEngine;
using Xunit;

// Engine state is static, so the tests share one class and run one at a time.
public class TitleTests {

	public TitleTests()
	{
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("Gold", 1400);
		PlayerPrefs.SetInt("Highscore", 1200);
		GooglePlayConnection.State = GPConnectionState.STATE_DISCONNECTED;
		SA_Singleton<GooglePlayManager>.Instance = new GooglePlayManager();
	}

	static TitleGUI Title()
	{
		return Program.LoadScene()[0].GetComponent<TitleGUI>();
	}

	static string Counts(TitleGUI gui)
	{
		return string.Join(" ", gui.GoldLabel.text, gui.MagnetLable.text, gui.SprintLable.text, gui.DoubleJumpLable.text, gui.DoubleLable.text);
	}

	/// <summary>
	/// A result of -1 means no GameMode was saved.
	/// </summary>
	static string Loaded()
	{
		return Application.loadedLevelName + " " + PlayerPrefs.GetInt("GameMode", -1);
	}

	[Fact]
	public void StartShowsSavedGoldCountsPricesAndHighScore()
	{
		// The magnet count is read from the key "Magenet", as spelled here.
		PlayerPrefs.SetInt("Magenet", 2);
		PlayerPrefs.SetInt("Sprint", 1);
		PlayerPrefs.SetInt("DoubleJump", 3);
		PlayerPrefs.SetInt("Double", 4);
		TitleGUI gui = Title();
		Assert.Equal("1400 2 1 3 4", Counts(gui));
		Assert.Equal("200 300 400 500", string.Join(" ", gui.MagnetPLable.text, gui.SprintPLable.text, gui.DoublePJumpLable.text, gui.DoublePLable.text));
		Assert.Equal(1200, gui.score);
	}

	[Fact]
	public void BuyingSpendsGoldWhileItLastsAndSavesTheCounts()
	{
		TitleGUI gui = Title();
		// The four prices add up to exactly the 1400 gold: 200 + 300 + 400 + 500. This fifth
		// purchase therefore finds 0 gold and changes nothing.
		gui.MagnetBuy();
		gui.SprintBuy();
		gui.DoubleJumpBuy();
		gui.DoubleBuy();
		gui.MagnetBuy();
		Assert.Equal("0 1 1 1 1", Counts(gui));
		// A freshly built scene reads the same counts, which shows they were saved to PlayerPrefs.
		Assert.Equal("0 1 1 1 1", Counts(Title()));
	}

	[Fact]
	public void MenuHandlersShowAndHideThePanels()
	{
		TitleGUI gui = Title();
		Assert.Equal("MainMenu LoginPlease", Program.Shown(gui));
		// The array holds pairs of a handler name and the panels expected to be shown after it. An
		// empty string means every panel is hidden.
		string[] steps = { "LoginPleaseBtn", "MainMenu", "BuyBtn", "SelectBuyOBJ", "BuyShopItem", "ShopOBJ",
			"OKshopBtn", "MainMenu", "BuyBtn", "SelectBuyOBJ", "CancealBuy", "MainMenu", "GooglePlayService", "GamePlay",
			"SelectCancel", "MainMenu", "StartMenu", "", "GooglePlayServiceClose", "MainMenu" };
		for (int k = 0; k < steps.Length; k += 2) {
			gui.gameObject.SendMessage(steps[k]);
			Assert.Equal(steps[k + 1], Program.Shown(gui));
		}
	}

	[Fact]
	public void PlayHandlersSaveTheGameModeAndLoadTheScene()
	{
		TitleGUI gui = Title();
		gui.GoPlay();
		Assert.Equal("Level Select 1", Loaded());
		gui.GoInfinite();
		// GoInfinite picks one of three gameplay scenes at random, so only the pattern is checked;
		// it saves mode 0.
		Assert.Matches("^gameplay[123] 0$", Loaded());
		gui.SelectClassic();
		Assert.Equal("Classic 1", Loaded());
		gui.SelectModern();
		Assert.Equal("Modern 0", Loaded());
		gui.LeveMenu();
		Assert.Equal("Level Select 1", Loaded());
	}

	[Fact]
	public void CharacterShopLoadsTheShopScene()
	{
		Title().BuyShopCharacter();
		Assert.Equal("shop", Application.loadedLevelName);
	}

	[Fact]
	public void RestartResetsTimeAndLoadsTheModesScene()
	{
		TitleGUI gui = Title();
		PlayerPrefs.SetString("LevelName", "Level 7");
		Time.timeScale = 0;
		// With state 1, the saved LevelName is reloaded; with state 0, Modern is loaded. In both
		// cases timeScale is put back to 1.
		gui.GameModeState = 1;
		gui.RestartMenu();
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal("Level 7", Application.loadedLevelName);
		gui.GameModeState = 0;
		gui.RestartMenu();
		Assert.Equal("Modern", Application.loadedLevelName);
	}

	[Fact]
	public void EscapeReleasedAndQuitButtonQuit()
	{
		TitleGUI gui = Title();
		Input.releasedKey = KeyCode.Escape;
		gui.gameObject.SendMessage("Update");
		// The key is reset after the one Update, as the host does after each frame.
		Input.releasedKey = KeyCode.None;
		Assert.True(Application.hasQuit);
		Application.hasQuit = false;
		gui.GoQuit();
		Assert.True(Application.hasQuit);
	}

	[Fact]
	public void MoreGamesOpensTheStore()
	{
		Title().OpenGooglePlay();
		Assert.Equal("market://search?q=HereComeTheFun", Application.openedURL);
	}

	[Fact]
	public void LeaderboardConnectsFirstThenSubmitsAndShowsTheHighScore()
	{
		TitleGUI gui = Title();
		GooglePlayManager manager = SA_Singleton<GooglePlayManager>.Instance;
		// While signed out, the first press only connects. The second press submits the 1200 high
		// score and shows that leaderboard.
		gui.leaderboardbtn();
		Assert.True(Program.SignedIn());
		Assert.Null(manager.shownLeaderboard);
		gui.leaderboardbtn();
		Assert.Equal("YOUR_LEADERBOARD_ID: 1200", manager.shownLeaderboard);
	}

	[Fact]
	public void SignInAndOutButtonsConnectAndDisconnect()
	{
		TitleGUI gui = Title();
		gui.LoginButton();
		Assert.True(Program.SignedIn());
		gui.LogoutButton();
		Assert.False(Program.SignedIn());
		// After signing out, the button connects again without showing a leaderboard.
		gui.leaderboardbtn();
		Assert.True(Program.SignedIn());
		Assert.Null(SA_Singleton<GooglePlayManager>.Instance.shownLeaderboard);
	}

	[Fact]
	public void CharactersPlayTheirClipsAtTheirSpeeds()
	{
		GameObject[] scene = Program.LoadScene();
		// These speeds come from each character's Start, which LoadScene sends.
		Assert.Equal(3f, scene[1].GetComponent<Animation>()["bad_ninja_run"].speed);
		Assert.Equal(2f, scene[2].GetComponent<Animation>()["samurai_walk_cycle"].speed);
		Assert.Equal(3f, scene[3].GetComponent<Animation>()["ninja_run"].speed);
	}
}
