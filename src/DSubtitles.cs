/// <summary>
/// The subtitles of a voice line (UnitySheetsData.Subtitles), by the voice's sound id. Each line is
/// shown at its timing (seconds from the start); a line may start with a speaker tag, "DAVE:" or
/// "DAVEc:" (see UIO_Subtitles). content holds the lines of the language last formatted.
/// </summary>
public class DSubtitles
{
	public string id;
	public float duration;
	public float[] timings;
	public string[] content;

	public string[] content_en;
	public string[] content_au;
	public string[] content_cns;
	public string[] content_cnt;
	public string[] content_es;
	public string[] content_pt;
	public string[] content_ja;
	public string[] content_fr;
	public string[] content_de;
	public string[] content_ru;
	public string[] content_ko;

	/// <summary>
	/// Sets content to the lines of inLanguage's column.
	/// </summary>
	public void GetFormattedContent(DTranslation.Language inLanguage)
	{
		switch (inLanguage)
		{
			case DTranslation.Language.ES: content = content_es; break;
			case DTranslation.Language.CNS: content = content_cns; break;
			case DTranslation.Language.CNT: content = content_cnt; break;
			case DTranslation.Language.DE: content = content_de; break;
			case DTranslation.Language.RU: content = content_ru; break;
			case DTranslation.Language.PT: content = content_pt; break;
			case DTranslation.Language.FR: content = content_fr; break;
			case DTranslation.Language.JA: content = content_ja; break;
			case DTranslation.Language.KO: content = content_ko; break;
			default: content = content_en; break;
		}
	}
}
