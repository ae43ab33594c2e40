/*
 * Static helpers that format seconds as a minutes:seconds code and set a named layer on a
 * transform and every descendant.
 */
using UnityEngine;

public static class MGTools
{
	/// <summary>Minutes and seconds, e.g. 75.4 gives "01:15".</summary>
	public static string buildFullTimeCodeFromSeconds(float inSeconds)
	{
		int seconds = Mathf.FloorToInt(inSeconds);
		// Minutes never wrap into hours: 3725 seconds gives 62 minutes and 5 seconds, "62:05".
		return (seconds / 60).ToString("00") + ":" + (seconds % 60).ToString("00");
	}

	public static void recursiveLayerChange(Transform inTransform, string inLayerName)
	{
		inTransform.gameObject.layer = LayerMask.NameToLayer(inLayerName);
		for (int i = 0; i < inTransform.childCount; i++)
		{
			recursiveLayerChange(inTransform.GetChild(i), inLayerName);
		}
	}
}
