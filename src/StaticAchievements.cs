/*
 * Unlocks Google Play achievements by level: each of the twenty static methods passes one fixed ID
 * string, "achievement_level_" plus its own number, to
 * GooglePlayManager.instance.UnlockAchievement. The class holds no state and needs no setup, so a
 * caller can run any of them at any time. The manager instance is looked up on every call, so
 * after GooglePlayManager.Reset replaces it, the new manager receives the unlocks.
 */
using UnityEngine;

/// <summary>
/// One Google Play achievement for each level; UnlockAch_N unlocks level N's.
/// </summary>
public class StaticAchievements {

	/// <summary>
	/// Unlocking goes by ID alone: calling the same method again sends the same ID, which this
	/// program's GooglePlayManager keeps only once in UnlockedAchievements, so a repeat adds
	/// nothing there.
	/// </summary>
	public static void UnlockAch_1 () {
		GooglePlayManager.instance.UnlockAchievement("achievement_level_1");
	}

	public static void UnlockAch_2 () {
		GooglePlayManager.instance.UnlockAchievement("achievement_level_2");
	}

	public static void UnlockAch_3 () {
		GooglePlayManager.instance.UnlockAchievement("achievement_level_3");
	}

	public static void UnlockAch_4 () {
		GooglePlayManager.instance.UnlockAchievement("achievement_level_4");
	}

	public static void UnlockAch_5 () {
		GooglePlayManager.instance.UnlockAchievement("achievement_level_5");
	}

	public static void UnlockAch_6 () {
		GooglePlayManager.instance.UnlockAchievement("achievement_level_6");
	}

	public static void UnlockAch_7 () {
		GooglePlayManager.instance.UnlockAchievement("achievement_level_7");
	}

	public static void UnlockAch_8 () {
		GooglePlayManager.instance.UnlockAchievement("achievement_level_8");
	}

	public static void UnlockAch_9 () {
		GooglePlayManager.instance.UnlockAchievement("achievement_level_9");
	}

	public static void UnlockAch_10 () {
		GooglePlayManager.instance.UnlockAchievement("achievement_level_10");
	}

	public static void UnlockAch_11 () {
		GooglePlayManager.instance.UnlockAchievement("achievement_level_11");
	}

	public static void UnlockAch_12 () {
		GooglePlayManager.instance.UnlockAchievement("achievement_level_12");
	}

	public static void UnlockAch_13 () {
		GooglePlayManager.instance.UnlockAchievement("achievement_level_13");
	}

	public static void UnlockAch_14 () {
		GooglePlayManager.instance.UnlockAchievement("achievement_level_14");
	}

	public static void UnlockAch_15 () {
		GooglePlayManager.instance.UnlockAchievement("achievement_level_15");
	}

	public static void UnlockAch_16 () {
		GooglePlayManager.instance.UnlockAchievement("achievement_level_16");
	}

	public static void UnlockAch_17 () {
		GooglePlayManager.instance.UnlockAchievement("achievement_level_17");
	}

	public static void UnlockAch_18 () {
		GooglePlayManager.instance.UnlockAchievement("achievement_level_18");
	}

	public static void UnlockAch_19 () {
		GooglePlayManager.instance.UnlockAchievement("achievement_level_19");
	}

	/// <summary>
	/// The numbers run without gaps from 1 to 20, matching the build indices 1 to 20 that
	/// Program.Build treats as levels; there is no method for any other number.
	/// </summary>
	public static void UnlockAch_20 () {
		GooglePlayManager.instance.UnlockAchievement("achievement_level_20");
	}
}
