/*
 * Nine table properties are assigned only here, in the static constructor, each one built and
 * filled by Init before the next is made; their private setters leave that constructor as their
 * only writer.
 */
using UnitySheetsDataTypes;

/// <summary>
/// The data tables, each filled (Init) the first time any of them is read.
/// </summary>
public static class UnitySheetsData
{
	public static SheetLevel Level { get; private set; }
	public static SheetCopy Copy { get; private set; }
	public static SheetSound Sound { get; private set; }
	public static SheetSubtitles Subtitles { get; private set; }
	public static SheetEmail Email { get; private set; }
	public static SheetCutscene Cutscene { get; private set; }
	public static SheetIntroCopy IntroCopy { get; private set; }
	public static SheetCredits Credits { get; private set; }
	public static SheetAchievement Achievement { get; private set; }

	/// <summary>
	/// If any Init throws, the runtime wraps it in a TypeInitializationException and every later
	/// read of any of the nine tables throws again, so one faulty table makes all of them
	/// unreadable.
	/// </summary>
	static UnitySheetsData()
	{
		Level = new SheetLevel();
		Level.Init();
		Copy = new SheetCopy();
		Copy.Init();
		Sound = new SheetSound();
		Sound.Init();
		Subtitles = new SheetSubtitles();
		Subtitles.Init();
		Email = new SheetEmail();
		Email.Init();
		Cutscene = new SheetCutscene();
		Cutscene.Init();
		IntroCopy = new SheetIntroCopy();
		IntroCopy.Init();
		Credits = new SheetCredits();
		Credits.Init();
		Achievement = new SheetAchievement();
		Achievement.Init();
	}
}
