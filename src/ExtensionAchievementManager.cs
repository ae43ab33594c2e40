/*
 * Extension method that copies the id of each element, in order, into a new array of the same
 * length; an empty collection gives an empty array.
 */
using UnityEngine;

public static class ExtensionAchievementManager
{
	public static string[] GetAchievementIDs(this UnitySheetsDataTypes.SheetAchievement achievements)
	{
		string[] returnList = new string[achievements.Length];
		for (int i = 0; i < achievements.Length; i++)
		{
			returnList[i] = achievements[i].id;
		}
		return returnList;
	}
}
