using TMPro;

// The font half of DTranslation: it reads DSAssets.FontLink, so it joins the build with DSAssets.
public static partial class DTranslation
{
	/// <summary>
	/// Blender for the Latin scripts, DejaVuSans for Cyrillic, the Noto CJK font of each CJK script.
	/// </summary>
	public static TMP_FontAsset GetMediumFont()
	{
		switch (currentLanguage)
		{
			case Language.RU: return DSAssets.FontLink.DejaVuSans;
			case Language.CNS: return DSAssets.FontLink.NotoSansCJKsc;
			case Language.CNT: return DSAssets.FontLink.NotoSansCJKtc;
			case Language.JA: return DSAssets.FontLink.NotoSansCJKjp;
			case Language.KO: return DSAssets.FontLink.NotoSansCJKkr;
			default: return DSAssets.FontLink.BlenderMedium;
		}
	}

	/// <summary>
	/// As GetMediumFont; only the Blender family has a heavy weight.
	/// </summary>
	public static TMP_FontAsset GetHeavyFont()
	{
		switch (currentLanguage)
		{
			case Language.english:
			case Language.ES:
			case Language.DE:
			case Language.PT:
			case Language.FR:
				return DSAssets.FontLink.BlenderHeavy;
			default:
				return GetMediumFont();
		}
	}
}
