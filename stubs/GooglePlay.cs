// Stand-in for the Google Play Games plug-in: no sign-in server. connect() signs in at once;
// achievement loads and unlocks are recorded.
using System.Collections.Generic;

public class GooglePlayConnection {
	public static readonly GooglePlayConnection instance = new GooglePlayConnection();
	public static GPConnectionState state { get; private set; }

	public static bool CheckState() {
		return state == GPConnectionState.STATE_CONNECTED;
	}

	public void connect() {
		state = GPConnectionState.STATE_CONNECTED;
	}

	// A fresh start of the plug-in, as at a new run of the app.
	public static void Reset() {
		state = GPConnectionState.STATE_UNCONFIGURED;
	}
}

public class GooglePlayManager {
	public static GooglePlayManager instance { get; private set; } = new GooglePlayManager();
	public int AchievementLoads { get; private set; }
	public readonly List<string> UnlockedAchievements = new List<string>();

	public void LoadAchievements() {
		AchievementLoads++;
	}

	public void UnlockAchievement(string achievementId) {
		if (!UnlockedAchievements.Contains(achievementId))
			UnlockedAchievements.Add(achievementId);
	}

	// A fresh start of the plug-in, as at a new run of the app.
	public static void Reset() {
		instance = new GooglePlayManager();
	}
}
