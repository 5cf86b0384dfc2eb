// Stand-in for the Google Play games plug-in (sign-in, leaderboards): Connect signs in at once; the manager
// keeps the best score submitted to each leaderboard.
using System.Collections.Generic;

public enum GPConnectionState { STATE_DISCONNECTED, STATE_CONNECTED }

public class SA_Singleton<T> where T : new() {
	public static T Instance = new T();
}

public class GooglePlayConnection {
	public static GPConnectionState State;

	public void Connect()
	{
		State = GPConnectionState.STATE_CONNECTED;
	}

	public void Disconnect()
	{
		State = GPConnectionState.STATE_DISCONNECTED;
	}
}

public class GooglePlayManager {
	Dictionary<string, int> scores = new Dictionary<string, int>();
	public string shownLeaderboard; // "id: best score" of the leaderboard shown last

	public void SubmitScoreById(string leaderboardId, int score)
	{
		int best;
		if (!scores.TryGetValue(leaderboardId, out best) || score > best)
			scores[leaderboardId] = score;
	}

	public void ShowLeaderBoardById(string leaderboardId)
	{
		int best;
		scores.TryGetValue(leaderboardId, out best);
		shownLeaderboard = leaderboardId + ": " + best;
	}
}
