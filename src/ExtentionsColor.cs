using UnityEngine;

namespace ExtensionMethods
{
	public static class ExtentionsColor
	{
		/// <summary>
		/// "RRGGBB" of inColor (alpha left out), each channel clamped and rounded to 0-255.
		/// </summary>
		public static string ColorToHex_24bit(Color inColor)
		{
			return ToByte(inColor.r).ToString("X2") + ToByte(inColor.g).ToString("X2") + ToByte(inColor.b).ToString("X2");
		}

		static int ToByte(float channel)
		{
			return Mathf.RoundToInt(Mathf.Clamp01(channel) * 255f);
		}
	}
}
