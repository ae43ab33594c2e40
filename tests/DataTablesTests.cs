/*
 * Checks the game's data tables against their contents: translated copy and subtitles per
 * language, level playlists in table order, colour-to-hex output, language detection from the UI
 * culture, and the font chosen for each language. Several tests set the static
 * DTranslation.currentLanguage and then set it back to english, so later tests read English copy.
 */
using System.Collections.Generic;
using System.Globalization;
using ExtensionMethods;
using UnityEngine;
using UnitySheetsDataTypes;
using Xunit;

public class DataTablesTests : TestWorld
{
	[Fact]
	public void CopyGivesTheCurrentLanguagesColumnAndNullForAnUnknownId()
	{
		DTranslation.currentLanguage = DTranslation.Language.english;
		Assert.Equal("SETTINGS", UnitySheetsData.Copy.txt_ui_settings.GetCopy());
		DTranslation.currentLanguage = DTranslation.Language.ES;
		Assert.Equal("AJUSTES", UnitySheetsData.Copy.txt_ui_settings.GetCopy());
		// The string indexer finds the same row as the named property.
		Assert.Equal("AJUSTES", UnitySheetsData.Copy["txt_ui_settings"].GetCopy());
		DTranslation.currentLanguage = DTranslation.Language.english;
		// An unknown id gives null instead of throwing. ContainsKey answers the same question
		// without needing a row.
		Assert.Null(UnitySheetsData.Copy["txt_no_such_id"]);
		Assert.False(UnitySheetsData.Copy.ContainsKey("txt_no_such_id"));
		Assert.Null(UnitySheetsData.Subtitles["no_such_voice"]);
		Assert.False(UnitySheetsData.Subtitles.ContainsKey("no_such_voice"));
	}

	[Fact]
	public void PlaylistsHoldTheirLevelsInTableOrder()
	{
		List<DLevel> twoP = DLevel.GetLevelPlaylist("twoP");
		Assert.Equal(80, twoP.Count);
		Assert.Same(UnitySheetsData.Level.Circles, twoP[0]);
		int last = -1;
		foreach (DLevel level in twoP)
		{
			// Each level's row in the full table must increase along the playlist. The playlist
			// therefore keeps table order, with gaps allowed.
			int row = System.Array.IndexOf(UnitySheetsData.Level.ToArray(), level);
			Assert.True(row > last);
			last = row;
		}
		List<DLevel> fourP = DLevel.GetLevelPlaylist("fourP");
		Assert.Equal(40, fourP.Count);
		// The fourP playlist starts at table row 82. GetPlaylistIndex counts within its own
		// playlist, from 0 to 39, not in table rows.
		Assert.Same(UnitySheetsData.Level[82], fourP[0]);
		Assert.Equal(0, fourP[0].GetPlaylistIndex());
		Assert.Equal(39, fourP[39].GetPlaylistIndex());
		// An unknown playlist name gives an empty list, not null.
		Assert.Empty(DLevel.GetLevelPlaylist("none"));
	}

	[Fact]
	public void SubtitlesFollowTheLanguageWithATimingALine()
	{
		DSubtitles check = UnitySheetsData.Subtitles["DS_sound_check"];
		// GetFormattedContent refills content for the given language, so each assertion reads the
		// language set by the call just before it.
		check.GetFormattedContent(DTranslation.Language.english);
		Assert.StartsWith("DAVE:", check.content[0]);
		check.GetFormattedContent(DTranslation.Language.ES);
		Assert.Contains("Probando", check.content[0]);
		check.GetFormattedContent(DTranslation.Language.JA);
		// For Japanese, this subtitle's content equals the English lines element by element.
		Assert.Equal(check.content_en, check.content);
		foreach (string id in new[] { "DEMO_end", "DEMO_endscreen", "DS_email_lunchtheft", "DS_email_karaoke", "DS_email_volunteers", "DS_email_relations", "DS_email_picnic" })
			Assert.True(UnitySheetsData.Subtitles.ContainsKey(id), id);
		foreach (DSubtitles sub in UnitySheetsData.Subtitles)
		{
			foreach (DTranslation.Language language in System.Enum.GetValues(typeof(DTranslation.Language)))
			{
				sub.GetFormattedContent(language);
				// For every subtitle and language there is one timing per line, and each line
				// opens with that language's daveName or irisName.
				Assert.Equal(sub.timings.Length, sub.content.Length);
				foreach (string line in sub.content)
					Assert.True(line.StartsWith(DTranslation.GetLanguage(language).daveName) || line.StartsWith(DTranslation.GetLanguage(language).irisName), line);
			}
		}
	}

	[Fact]
	public void ColorToHexGivesRRGGBB()
	{
		// Alpha is dropped, and 0.5 gives 80 (128). In the second colour, 2 clamps to FF, -1
		// clamps to 00, and 0.2 × 255 = 51 = 33.
		Assert.Equal("FF8000", ExtentionsColor.ColorToHex_24bit(new Color(1f, 0.5f, 0f, 0.3f)));
		Assert.Equal("FF0033", ExtentionsColor.ColorToHex_24bit(new Color(2f, -1f, 0.2f, 1f)));
	}

	[Fact]
	public void LanguagesComeFromTheMachineAndListInEnumOrder()
	{
		// CurrentUICulture belongs to the running thread and other tests read it, so it is
		// restored in finally.
		CultureInfo ui = CultureInfo.CurrentUICulture;
		try
		{
			CultureInfo.CurrentUICulture = new CultureInfo("es-MX");
			// Spanish is picked whatever the region. Chinese splits by region, with zh-TW giving
			// CNT and zh-CN giving CNS, and it-IT falls back to english.
			Assert.Equal(DTranslation.Language.ES, DTranslation.GetSystemLanguage());
			CultureInfo.CurrentUICulture = new CultureInfo("zh-TW");
			Assert.Equal(DTranslation.Language.CNT, DTranslation.GetSystemLanguage());
			CultureInfo.CurrentUICulture = new CultureInfo("zh-CN");
			Assert.Equal(DTranslation.Language.CNS, DTranslation.GetSystemLanguage());
			CultureInfo.CurrentUICulture = new CultureInfo("it-IT");
			Assert.Equal(DTranslation.Language.english, DTranslation.GetSystemLanguage());
		}
		finally { CultureInfo.CurrentUICulture = ui; }
		string[] list = DTranslation.GetLanguageList();
		// The list holds one display name per enum value, indexed by that value, as the ES entry
		// shows.
		Assert.Equal(System.Enum.GetValues(typeof(DTranslation.Language)).Length, list.Length);
		Assert.Equal("ESPAÑOL", list[(int)DTranslation.Language.ES]);
		Assert.Equal("DAVE", DTranslation.GetLanguage(DTranslation.Language.english).daveName);
		DTranslation.currentLanguage = DTranslation.Language.JA;
		Assert.Equal("gMainLogoJP", DTranslation.GetTitleGraphicName());
		DTranslation.currentLanguage = DTranslation.Language.english;
		Assert.Equal("gMainLogo", DTranslation.GetTitleGraphicName());
	}

	[Fact]
	public void FontsFollowTheLanguagesScript()
	{
		// FontLink is static, so the previous one is kept here and put back at the end.
		FontLink before = DSAssets.FontLink, fonts = new FontLink();
		fonts.BlenderMedium = new TMPro.TMP_FontAsset { name = "BlenderMedium" };
		fonts.BlenderHeavy = new TMPro.TMP_FontAsset { name = "BlenderHeavy" };
		fonts.DejaVuSans = new TMPro.TMP_FontAsset { name = "DejaVuSans" };
		fonts.NotoSansCJKsc = new TMPro.TMP_FontAsset { name = "NotoSansCJKsc" };
		fonts.NotoSansCJKtc = new TMPro.TMP_FontAsset { name = "NotoSansCJKtc" };
		fonts.NotoSansCJKjp = new TMPro.TMP_FontAsset { name = "NotoSansCJKjp" };
		fonts.NotoSansCJKkr = new TMPro.TMP_FontAsset { name = "NotoSansCJKkr" };
		DSAssets.FontLink = fonts;
		// Indexed by enum value: languages 2, 3, 8 and 9 use one CJK font for both weights, and 5
		// uses DejaVuSans for both. The rest use BlenderMedium and BlenderHeavy.
		string[] expected = { "BlenderMedium/BlenderHeavy", "BlenderMedium/BlenderHeavy", "NotoSansCJKsc/NotoSansCJKsc", "NotoSansCJKtc/NotoSansCJKtc", "BlenderMedium/BlenderHeavy",
			"DejaVuSans/DejaVuSans", "BlenderMedium/BlenderHeavy", "BlenderMedium/BlenderHeavy", "NotoSansCJKjp/NotoSansCJKjp", "NotoSansCJKkr/NotoSansCJKkr" };
		for (int i = 0; i < expected.Length; i++)
		{
			// The cast relies on the enum's values running from 0 to 9.
			DTranslation.currentLanguage = (DTranslation.Language)i;
			Assert.Equal(expected[i], DTranslation.GetMediumFont().name + "/" + DTranslation.GetHeavyFont().name);
		}
		DTranslation.currentLanguage = DTranslation.Language.english;
		DSAssets.FontLink = before;
	}
}
