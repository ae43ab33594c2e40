/*
 * Maps leaderboard enum values to platform ids. GetAllLeaderboardIDs returns an empty array. The
 * dictionary is private and starts empty, so GetLeaderboardID throws KeyNotFoundException for any
 * enum value without an entry.
 */
using UnityEngine;
using System.Collections.Generic;

public class LeaderboardManager
{
    private static Dictionary<Leaderboards, string> leaderboardIDs = new Dictionary<Leaderboards, string>();


    public static string[] GetAllLeaderboardIDs()
	{
		return new string[0];
	}

	public static string GetLeaderboardID(Leaderboards leaderboardName)
	{
		return leaderboardIDs[leaderboardName];
	}
}
