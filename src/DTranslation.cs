using UnityEngine;
using TMPro;

/// <summary>
/// The languages of the tables (the columns of SheetCopy) and what each one picks: its name in the
/// settings list, the speaker names its subtitles are tagged with, the title graphic, the font size
/// modifier and the fonts. A Language's int value is what is stored under "userLanguage".
/// </summary>
public static class DTranslation
{
	public enum Language
	{
		english,
		ES,
		CNS,
		CNT,
		DE,
		RU,
		PT,
		FR,
		JA,
		KO
	}

	public class LanguageInfo
	{
		public string displayName;
		public string daveName;
		public string irisName;
		public string titleGraphicName;
		public float subtitleSizeModifier;

		public LanguageInfo(string displayName, string daveName, string irisName, string titleGraphicName, float subtitleSizeModifier)
		{
			this.displayName = displayName;
			this.daveName = daveName;
			this.irisName = irisName;
			this.titleGraphicName = titleGraphicName;
			this.subtitleSizeModifier = subtitleSizeModifier;
		}
	}

	static Language _currentLanguage = Language.english;

	// Follows the primary user's stored "userLanguage" (which the settings' language row writes) and
	// stores what is set, so a reloaded screen reads the chosen language.
	public static Language currentLanguage
	{
		get
		{
			UserData user = UserDataManager.PrimaryUser;
			return user != null && user.HasKey("userLanguage")? (Language)user.GetInt("userLanguage") : _currentLanguage;
		}
		set
		{
			_currentLanguage = value;
			UserData user = UserDataManager.PrimaryUser;
			if (user != null)
			{
				user.SetInt("userLanguage", (int)value);
			}
		}
	}

	// In the order of Language. The subtitle rows are tagged with the English speaker names in every
	// column; the CJK scripts are set a little larger so their glyphs stay legible.
	static LanguageInfo[] languages = new LanguageInfo[]
	{
		new LanguageInfo("ENGLISH", "DAVE", "IRIS", "gMainLogo", 0f),
		new LanguageInfo("ESPAÑOL", "DAVE", "IRIS", "gMainLogo", 0f),
		new LanguageInfo("简体中文", "DAVE", "IRIS", "gMainLogo", 4f),
		new LanguageInfo("繁體中文", "DAVE", "IRIS", "gMainLogo", 4f),
		new LanguageInfo("DEUTSCH", "DAVE", "IRIS", "gMainLogo", 0f),
		new LanguageInfo("РУССКИЙ", "DAVE", "IRIS", "gMainLogo", 0f),
		new LanguageInfo("PORTUGUÊS", "DAVE", "IRIS", "gMainLogo", 0f),
		new LanguageInfo("FRANÇAIS", "DAVE", "IRIS", "gMainLogo", 0f),
		new LanguageInfo("日本語", "DAVE", "IRIS", "gMainLogoJP", 4f),
		new LanguageInfo("한국어", "DAVE", "IRIS", "gMainLogo", 4f)
	};

	public static LanguageInfo GetLanguage(Language inLanguage)
	{
		return languages[(int)inLanguage];
	}

	/// <summary>
	/// The names shown in settings, indexed by Language.
	/// </summary>
	public static string[] GetLanguageList()
	{
		string[] list = new string[languages.Length];
		for (int i = 0; i < languages.Length; i++)
			list[i] = languages[i].displayName;
		return list;
	}

	/// <summary>
	/// The machine's language, English where it is none of ours.
	/// </summary>
	public static Language GetSystemLanguage()
	{
		switch (Application.systemLanguage)
		{
			case SystemLanguage.Spanish: return Language.ES;
			case SystemLanguage.Chinese:
			case SystemLanguage.ChineseSimplified: return Language.CNS;
			case SystemLanguage.ChineseTraditional: return Language.CNT;
			case SystemLanguage.German: return Language.DE;
			case SystemLanguage.Russian: return Language.RU;
			case SystemLanguage.Portuguese: return Language.PT;
			case SystemLanguage.French: return Language.FR;
			case SystemLanguage.Japanese: return Language.JA;
			case SystemLanguage.Korean: return Language.KO;
			default: return Language.english;
		}
	}

	public static string GetTitleGraphicName()
	{
		return GetLanguage(currentLanguage).titleGraphicName;
	}

	public static float GetSubtitleSizeModifier()
	{
		return GetLanguage(currentLanguage).subtitleSizeModifier;
	}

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
