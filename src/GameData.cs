using UnityEngine;

// The player's gold, kept in PlayerPrefs as the power-up counts are.
public class GameData {

	public static int LoadGold()
	{
		return PlayerPrefs.GetInt("Gold",0);
	}

	public static void SaveGold(int gold)
	{
		PlayerPrefs.SetInt("Gold",gold);
	}
}
