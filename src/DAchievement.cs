/*
 * Describes one achievement: its id, platform identifiers and flags. Its unlocked state lives in
 * the primary user's saved data under "achievementUnlocked-" plus the id, stored as 1, so two
 * instances with the same id share that state. Both isUnlocked and Unlock need a non-null primary
 * user.
 */
using UnityEngine;

public class DAchievement
{
	public string id;
	public int PSTrophyPackIndex;
	public bool isHidden;
	public bool isMobile;
	public string googleID;	// If applicable

	/// <summary>
	/// Leaves every field at its default: null strings, 0 and false.
	/// </summary>
	public DAchievement()
	{

	}

	public DAchievement(string id, int PSTrophyPackIndex, bool isHidden, bool isMobile, string googleID)
	{
		this.id = id;
		this.PSTrophyPackIndex = PSTrophyPackIndex;
		this.isHidden = isHidden;
		this.isMobile = isMobile;
		this.googleID = googleID;
	}

	public bool isUnlocked
	{
		get
		{
			return UserDataManager.PrimaryUser.GetInt("achievementUnlocked-" + id, 0) > 0;
		}
	}

	public bool Unlock()
	{
        UserDataManager.PrimaryUser.SetInt("achievementUnlocked-" + id, 1);
		// Reads the value back, so it returns true once the store has succeeded.
		return isUnlocked;
	}
}
