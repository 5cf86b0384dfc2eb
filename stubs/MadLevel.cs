// Stand-in for Mad Level Manager (a Unity asset): loads the scene of the level's name.
namespace MadLevelManager {
	public class MadLevel {
		public static void LoadLevelByName(string levelName)
		{
			UnityEngine.Application.LoadLevel(levelName);
		}
	}
}
