/*
 * Drives the title screen: at start it loads gold, the four power-up counts and the high score,
 * then fills the UI labels, and it exposes handlers that buttons call. The shop handlers spend
 * gold on one power-up, save the new gold through GameData and save the new count in PlayerPrefs
 * under the same keys Start reads. The navigation handlers either swap which menu panel is active
 * or load a scene, writing a GameMode flag first (1 for level select, 0 for endless). The Google
 * Play handlers connect, disconnect, and submit the stored high score to a leaderboard.
 */
using UnityEngine;

public class TitleGUI : MonoBehaviour {

	const string LEADERBOARD_NAME = "leaderboard_high_score"; // Constant ID For Leaderboard
	const string LEADERBOARD_ID = "YOUR_LEADERBOARD_ID"; // Constant ID For Leaderboard

	public GameObject GamePlay;
	public GameObject MainMenu;
	public GameObject SelectBuyOBJ;
	public GameObject LogOUTbTN;
	public GameObject LoginBtn;
	
	public UILabel BestScoreLabel;


	public UILabel MagnetLable;
	public UILabel SprintLable;
	public UILabel DoubleJumpLable;
	public UILabel DoubleLable;

	public UILabel GoldLabel;

	public UILabel MagnetPLable;
	public UILabel SprintPLable;
	public UILabel DoublePJumpLable;
	public UILabel DoublePLable;

	public int score;
	public int GameModeState; //0 = Endless ,1 = Level
	public string LevelName;


	/// <summary>
	/// Owned power-up counts, kept in PlayerPrefs and shown in the plain labels; the public *Value
	/// fields are their prices, shown in the P labels.
	/// </summary>
	private int Magnet;
	private int Sprint;
	private int DoubleJump;
	private int Double;

	public int MaganetValue;
	public int SprintValue;
	public int DoubleJumpValue;
	public int DoubleValue;
	public int gold;

	public GameObject LoginPlease;
	public GameObject ShopOBJ;

	void Start () {
		gold = GameData.LoadGold();

		// These keys must match the ones the Buy methods write; a key that is missing reads as 0.
		Magnet=PlayerPrefs.GetInt("Magenet",0);
		Sprint=PlayerPrefs.GetInt("Sprint",0);
		DoubleJump=PlayerPrefs.GetInt("DoubleJump",0);
		Double=PlayerPrefs.GetInt("Double",0);

		MagnetLable.text=Magnet.ToString();
		SprintLable.text=Sprint.ToString();
		DoubleJumpLable.text=DoubleJump.ToString();
		DoubleLable.text=Double.ToString();

		GoldLabel.text=gold.ToString();

		MagnetPLable.text=MaganetValue.ToString();
		SprintPLable.text=SprintValue.ToString();
		DoublePJumpLable.text=DoubleJumpValue.ToString();
		DoublePLable.text=DoubleValue.ToString();

		// The stored high score, which leaderboardbtn later submits.
		score= PlayerPrefs.GetInt("Highscore",0);
	}

	
	
	void Update () {
		if(Input.GetKeyUp(KeyCode.Escape))
		{
			Application.Quit();
		}
	}


	//*********** SHOP Button ******************//

	public void MagnetBuy()
	{
		// A purchase needs gold at least equal to the price, so an equal amount leaves 0;
		// otherwise nothing changes and no message is shown. Example: gold 100 and price 30 leave
		// gold 70 and Magnet 1.
		if(gold>=MaganetValue)
		{
			gold -=MaganetValue;
			GameData.SaveGold(gold);

			Magnet++;
			PlayerPrefs.SetInt("Magenet",Magnet);
			MagnetLable.text=Magnet.ToString();
			GoldLabel.text=gold.ToString();
		}
	}

	public void SprintBuy()
	{
		if(gold >=SprintValue)
		{
			gold -=SprintValue;
			GameData.SaveGold(gold);

			Sprint++;
			PlayerPrefs.SetInt("Sprint",Sprint);
			SprintLable.text=Sprint.ToString();
			SprintPLable.text=SprintValue.ToString();
			GoldLabel.text=gold.ToString();
		}
	}

	public void DoubleJumpBuy()
	{
		if(gold >=DoubleJumpValue)
		{
			gold -=DoubleJumpValue;
			GameData.SaveGold(gold);

			DoubleJump++;
			PlayerPrefs.SetInt("DoubleJump",DoubleJump);
			DoubleJumpLable.text=DoubleJump.ToString();
			DoublePJumpLable.text=DoubleJumpValue.ToString();
			GoldLabel.text=gold.ToString();
		}

	}

	public void DoubleBuy()
	{
		if(gold >=DoubleValue)
		{
			gold -=DoubleValue;
			GameData.SaveGold(gold);

			Double++;
			PlayerPrefs.SetInt("Double",Double);
			DoubleLable.text=Double.ToString();
			DoublePLable.text=DoubleValue.ToString();
			GoldLabel.text=gold.ToString();
		}
	}

	public void BuyShopItem()
	{
		// Panel handlers switch panels in pairs: the panel being left is hidden and the target
		// panel is shown.
		SelectBuyOBJ.SetActive(false);
		ShopOBJ.SetActive(true);
	}

	public void BuyBtn()
	{
		MainMenu.SetActive(false);
		SelectBuyOBJ.SetActive(true);
	}

	public void BuyShopCharacter()
	{
		MadLevelManager.MadLevel.LoadLevelByName("shop");
	}

	public void CancealBuy()
	{
		SelectBuyOBJ.SetActive(false);
		MainMenu.SetActive(true);
	}
	
	public void GoPlay()
	{

		// GameMode 1 marks level play; GoInfinite writes 0 for endless play.
		PlayerPrefs.SetInt("GameMode",1);
		MadLevelManager.MadLevel.LoadLevelByName("Level Select");
		
	}

	public bool infinitemode;
	public int i;
	public void GoInfinite()
	{
		PlayerPrefs.SetInt("GameMode",0);
		// The integer overload of Random.Range excludes its upper bound, so 0, 1 or 2 loads
		// gameplay1, gameplay2 or gameplay3.
		int index = Random.Range(0,3);
		switch(index) 
    		{
        			case 0: 
                			MadLevelManager.MadLevel.LoadLevelByName("gameplay1");
                			break;
        			case 1: 
                			MadLevelManager.MadLevel.LoadLevelByName("gameplay2");
				break;
				case 2: 
                			MadLevelManager.MadLevel.LoadLevelByName("gameplay3");
				break;
				case 3: 
                			MadLevelManager.MadLevel.LoadLevelByName("gameplay1");
                			break;
				}
	}
	
	public void GoQuit() {
		Application.Quit();
	}

	public void OKshopBtn()
	{
		ShopOBJ.SetActive(false);
		MainMenu.SetActive(true);

	}

	public void OpenGooglePlay()
	{
		Application.OpenURL("market://search?q=HereComeTheFun");
	}

	public void GooglePlayService()
	{
		GamePlay.SetActive(true);
		MainMenu.SetActive(false);
	}

	public void GooglePlayServiceClose()
	{
		MainMenu.SetActive(true);
		GamePlay.SetActive(false);
	}

	public void StartMenu()
	{
		GamePlay.SetActive(false);
		MainMenu.SetActive(false);
	}

	public void SelectCancel()
	{
		GamePlay.SetActive(false);
		MainMenu.SetActive(true);
	}

	public void RestartMenu()
	{
		// A scene load does not change Time.timeScale, so it is set back to normal speed before
		// reloading.
		Time.timeScale=1;

		// This branch uses the GameModeState field, not the GameMode value in PlayerPrefs; a value
		// other than 0 or 1 loads no scene.
		if(GameModeState==1)
		{
			LevelName=PlayerPrefs.GetString("LevelName");
			MadLevelManager.MadLevel.LoadLevelByName(LevelName);
		}

			
		if(GameModeState==0)
		{
			Application.LoadLevel("Modern");
		}
	}

	public void SelectClassic()
	{
		PlayerPrefs.SetInt("GameMode",1);
		Application.LoadLevel("Classic");
	}

	public void SelectModern()
	{
		PlayerPrefs.SetInt("GameMode",0);
		Application.LoadLevel("Modern");
	}

	public void LeveMenu()
	{
		PlayerPrefs.SetInt("GameMode",1);
		MadLevelManager.MadLevel.LoadLevelByName("Level Select");
	}

	//*** Google Play
	public void LoginButton() {
		SA_Singleton<GooglePlayConnection>.Instance.Connect ();
	}

	public void LogoutButton() {
		SA_Singleton<GooglePlayConnection>.Instance.Disconnect ();
	}
	
	public void leaderboardbtn() {
		// When not connected, this only starts a connection and submits no score, so the button
		// must be pressed again after login.
		if (GooglePlayConnection.State == GPConnectionState.STATE_CONNECTED) {
			SA_Singleton<GooglePlayManager>.Instance.SubmitScoreById(LEADERBOARD_ID, score);
			SA_Singleton<GooglePlayManager>.Instance.ShowLeaderBoardById(LEADERBOARD_ID);
		} else {
			SA_Singleton<GooglePlayConnection>.Instance.Connect ();
		}
	}

	public void LoginPleaseBtn()
	{
		LoginPlease.SetActive(false);
	
	}
	
}
