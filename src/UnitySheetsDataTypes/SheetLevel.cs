/*
 * Holds a fixed table of level records, built in code by Init, and hands them out by position, by
 * display name, through one named property per row and through a non-generic enumerator. Init must
 * run before any lookup. Until then _rows is 154 null slots, so position reads give null and the
 * name scans fail on the first null row. Each member reads the _rows field when it is called, so a
 * later Init is seen at once by the indexers, the named properties and any enumerator already in
 * use. The named properties are tied to fixed indices, so they stay correct only while Init keeps
 * its row order.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using UnitySheetsDataTypes;

namespace UnitySheetsDataTypes
{
/// <summary>
/// Implements only the non-generic IEnumerable. A foreach gives object items unless the loop
/// variable is typed as Level, which adds a cast per item, and LINQ over the sheet needs
/// Cast&lt;Level&gt;() first.
/// </summary>
public class SheetLevel : IEnumerable
{
	/// <summary>
	/// Fixed timestamp. Nothing in this class reads or changes it.
	/// </summary>
	public DateTime updated = new DateTime(2018, 3, 27, 3, 32, 39);

	/// <summary>
	/// Column names, one per Level constructor argument, in the same order: fifteen labels against
	/// fifteen arguments in every row of Init. Some entries carry a type prefix such as "int " or
	/// "string[] " and others are bare names. Nothing here parses them, so the two lists only line
	/// up by position.
	/// </summary>
	public string[] labels = new string[] { "displayName", "prefabName", "playlist", "string consoleFlag", "string[] showFlags", "int parTotalDeaths", "int[] deathRatingTiers", "difficulty", "voiceoverSoundId", "voType", "bool skipOnMobile", "cutsceneId", "demoStartVO", "demoEndVO", "demoCutsceneId" };

	/// <summary>
	/// Pre-sized to 154 null slots, so Length reports 154 even before Init. Init replaces this
	/// array instead of filling it. After that, Length reports the size of the literal in Init, not
	/// this number.
	/// </summary>
	Level[] _rows = new Level[154];

	/// <summary>
	/// Each call builds a new array and new Level objects and assigns them to _rows. A second call
	/// drops every row the sheet held before. Changes made to those rows, through the objects
	/// returned by the indexers or through ToArray, no longer show in the sheet, though callers
	/// still holding the old objects keep them.
	/// </summary>
	public void Init()
	{
		// Rows are grouped by playlist: "twoP" at 0–79, "twoP_show" at 80, "fourP_show" at 81,
		// "fourP" at 82–121, "2pExperiments" at 122–134 and "4pExperiments" at 135–153. "Harvest"
		// and "Theme Park" each appear twice, with the same prefab name, at 80 and 131 and at 81
		// and 147. The copies differ in playlist, flags and difficulty. An empty string stands
		// where a row has no voiceover, cutscene or demo entry. The console flag is empty on most
		// rows and a short tag on some experiment rows.
		_rows = new Level[] {
			new Level("Circles", "twoPlayer_01_circles", "twoP", "", new string[] { "PAX", "RTX", "DEMO", "BALANCE" }, 2, new int[] { 3, 6, 9 }, 0, "DS_getToTheCircles", DLevel.eVoType.START, false, "cutscene_Intro", "DEMO_level1_start", "DEMO_level1_end", "cutscene_Intro_DEMO" ),
			new Level("Just Stand on the Circles", "twoPlayer_02_justStandOnTheCircles", "twoP", "", new string[] { "PAX", "DEMO", "BALANCE" }, 2, new int[] { 3, 6, 9 }, 1, "randomVO_05_coffee", DLevel.eVoType.START, false, "", "DEMO_level2_start", "", "" ),
			new Level("It's Not About Timing", "twoPlayer_03_itsNotAboutTiming", "twoP", "", new string[] { "PAX", "RTX" }, 5, new int[] { 3, 6, 9 }, 1, "DS_banter_bathroom", DLevel.eVoType.START, false, "", "", "", "" ),
			new Level("Personality Routine", "twoPlayer_01b_DecalSelect", "twoP", "", new string[] {  }, 5, new int[] { 3, 6, 9 }, 0, "DS_discover_decals", DLevel.eVoType.DECAL_SELECT, false, "", "", "", "" ),
			new Level("Laser Trainer", "twoPlayer_04_laserTrainer", "twoP", "", new string[] { "PAX", "RTX", "BALANCE" }, 5, new int[] { 3, 6, 9 }, 1, "DS_discover_lasers", DLevel.eVoType.START, false, "", "", "", "" ),
			new Level("Compass", "twoPlayer_05_compass", "twoP", "", new string[] { "PAX", "RTX", "BLINDFOLD", "DEMO", "BALANCE" }, 5, new int[] { 3, 6, 9 }, 2, "randomVO_13_primedirectives", DLevel.eVoType.START, false, "", "DEMO_level3_start", "", "" ),
			new Level("Sumo", "twoPlayer_06_sumo", "twoP", "", new string[] { "PAX", "BLINDFOLD", "DEMO", "BALANCE" }, 5, new int[] { 3, 6, 9 }, 1, "DS_banter_drunk", DLevel.eVoType.START, true, "", "DEMO_level4_start", "", "" ),
			new Level("Catch A Ride", "twoPlayer_07_catchARide", "twoP", "", new string[] { "PAX", "RTX", "DEMO" }, 5, new int[] { 3, 6, 9 }, 2, "", DLevel.eVoType.NONE, false, "", "DEMO_level5_start", "", "" ),
			new Level("Greetings", "twoPlayer_08_greetings", "twoP", "", new string[] { "PAX" }, 5, new int[] { 3, 6, 9 }, 2, "", DLevel.eVoType.START, false, "cutscene_whatsitlike", "", "", "" ),
			new Level("Placement", "twoPlayer_09_placement", "twoP", "", new string[] { "PAX" }, 5, new int[] { 3, 6, 9 }, 3, "", DLevel.eVoType.NONE, false, "", "", "", "" ),
			new Level("Drop Pike", "twoPlayer_10_dropPike", "twoP", "", new string[] { "PAX", "RTX", "DEMO" }, 5, new int[] { 3, 6, 9 }, 3, "DS_discover_spikes", DLevel.eVoType.TRIGGER_SPIKES, false, "", "", "", "cutscene_DEMO_middle" ),
			new Level("Ant Farm", "twoPlayer_11_antFarm", "twoP", "", new string[] { "PAX", "DEMO" }, 5, new int[] { 3, 6, 9 }, 3, "DS_banter_Iris", DLevel.eVoType.START, false, "", "DEMO_level6_start", "", "" ),
			new Level("Rewind", "twoPlayer_12_rewind", "twoP", "", new string[] { "PAX" }, 5, new int[] { 3, 6, 9 }, 2, "DS_banter_whatsthepoint", DLevel.eVoType.START, false, "", "", "", "" ),
			new Level("Girders", "twoPlayer_13_girders", "twoP", "", new string[] { "PAX" }, 5, new int[] { 3, 6, 9 }, 2, "DS_discover_ghostbox", DLevel.eVoType.START, false, "", "", "", "" ),
			new Level("Orbital", "twoPlayer_14_orbital", "twoP", "", new string[] { "PAX" }, 5, new int[] { 3, 6, 9 }, 3, "", DLevel.eVoType.EMAIL, false, "email_lunchTheft", "", "", "" ),
			new Level("Prisoner", "twoPlayer_15_prisoner", "twoP", "", new string[] { "PAX", "DEMO" }, 5, new int[] { 3, 6, 9 }, 3, "DS_knockknock_A", DLevel.eVoType.START, false, "", "DEMO_level7_start", "", "" ),
			new Level("Gondalah", "twoPlayer_16_gondalah", "twoP", "", new string[] {  }, 5, new int[] { 3, 6, 9 }, 0, "DS_knockknock_B", DLevel.eVoType.START, false, "", "", "", "" ),
			new Level("Tow The Line", "twoPlayer_17_towTheLine", "twoP", "", new string[] {  }, 5, new int[] { 3, 6, 9 }, 0, "", DLevel.eVoType.STORY, false, "cutscene_pressthebluebutton", "", "", "" ),
			new Level("The Ascent", "twoPlayer_18_theAscent", "twoP", "", new string[] { "PAX" }, 5, new int[] { 3, 6, 9 }, 3, "DS_otherjobs", DLevel.eVoType.START, false, "", "", "", "" ),
			new Level("Ring", "twoPlayer_19_ring", "twoP", "", new string[] {  }, 5, new int[] { 3, 6, 9 }, 0, "DS_number", DLevel.eVoType.START, false, "", "", "", "" ),
			new Level("Interrupt", "twoPlayer_20_interupt", "twoP", "", new string[] { "PAX", "RTX", "BALANCE" }, 5, new int[] { 3, 6, 9 }, 4, "DS_banter_OSjoke1", DLevel.eVoType.START, false, "", "", "", "" ),
			new Level("Intersection", "twoPlayer_21_intersection", "twoP", "", new string[] {  }, 5, new int[] { 3, 6, 9 }, 0, "DS_cafe", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Crescent Path", "twoPlayer_22_crescentPath", "twoP", "", new string[] {  }, 5, new int[] { 3, 6, 9 }, 0, "", DLevel.eVoType.EMAIL, false, "email_volunteers", "", "", "" ),
			new Level("Cube Companion", "twoPlayer_23_cubeCompanion", "twoP", "", new string[] { "PAX" }, 5, new int[] { 3, 6, 9 }, 4, "", DLevel.eVoType.STORY, false, "cutscene_makeitpast24", "", "", "" ),
			new Level("Catch And Release", "twoPlayer_24_catchAndRelease", "twoP", "", new string[] {  }, 5, new int[] { 3, 6, 9 }, 0, "", DLevel.eVoType.STORY, false, "cutscene_level25", "", "", "" ),
			new Level("River", "twoPlayer_25_river", "twoP", "", new string[] {  }, 10, new int[] { 3, 6, 9 }, 0, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Laser Tail", "twoPlayer_26_laserTail", "twoP", "", new string[] {  }, 10, new int[] { 3, 6, 9 }, 0, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Eight Track", "twoPlayer_27_eightTrack", "twoP", "", new string[] {  }, 10, new int[] { 3, 6, 9 }, 0, "DS_memes", DLevel.eVoType.START, false, "", "", "", "" ),
			new Level("The Ferry", "twoPlayer_28_theFerry", "twoP", "", new string[] {  }, 10, new int[] { 3, 6, 9 }, 0, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Trip Zero", "twoPlayer_29_tripZero", "twoP", "", new string[] {  }, 10, new int[] { 3, 6, 9 }, 0, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("TripOne", "twoPlayer_30_tripOne", "twoP", "", new string[] {  }, 10, new int[] { 3, 6, 9 }, 0, "DS_banter_OSjoke2", DLevel.eVoType.START, false, "", "", "", "" ),
			new Level("Below", "twoPlayer_31_below", "twoP", "", new string[] { "PAX" }, 10, new int[] { 3, 6, 9 }, 4, "", DLevel.eVoType.NONE, false, "", "", "", "" ),
			new Level("Rail Block", "twoPlayer_32_railBlock", "twoP", "", new string[] {  }, 10, new int[] { 3, 6, 9 }, 0, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Locked Away", "twoPlayer_33_lockedAway", "twoP", "", new string[] {  }, 10, new int[] { 3, 6, 9 }, 0, "", DLevel.eVoType.STORY, false, "cutscene_janitorbots", "", "", "" ),
			new Level("Third Time Lucky", "twoPlayer_34_thirdTimeLucky", "twoP", "", new string[] {  }, 10, new int[] { 3, 6, 9 }, 0, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Ukodus", "twoPlayer_35_ukodus", "twoP", "", new string[] {  }, 10, new int[] { 3, 6, 9 }, 0, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Up And Under", "twoPlayer_36_upAndUnder", "twoP", "", new string[] {  }, 10, new int[] { 3, 6, 9 }, 0, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Test 6 Final V3 ApprovedX", "twoPlayer_37_test6FinalV3ApprovedX", "twoP", "", new string[] {  }, 10, new int[] { 3, 6, 9 }, 0, "", DLevel.eVoType.START, false, "cutscene_skiplunch", "", "", "" ),
			new Level("Friendboats", "twoPlayer_38_friendboats", "twoP", "", new string[] {  }, 10, new int[] { 3, 6, 9 }, 0, "DS_pressing_buttons", DLevel.eVoType.START, false, "", "", "", "" ),
			new Level("Valley", "twoPlayer_39_valley", "twoP", "", new string[] {  }, 10, new int[] { 3, 6, 9 }, 0, "", DLevel.eVoType.NONE, false, "", "", "", "" ),
			new Level("Two Way Street", "twoPlayer_40_twoWayStreet", "twoP", "", new string[] {  }, 10, new int[] { 3, 6, 9 }, 0, "DS_messing_disable", DLevel.eVoType.START, false, "", "", "", "" ),
			new Level("Untangle", "twoPlayer_41_untangle", "twoP", "", new string[] {  }, 10, new int[] { 3, 6, 9 }, 0, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Spun About", "twoPlayer_42_spunAbout", "twoP", "", new string[] {  }, 10, new int[] { 3, 6, 9 }, 0, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Dense", "twoPlayer_43_dense", "twoP", "", new string[] {  }, 10, new int[] { 3, 6, 9 }, 0, "", DLevel.eVoType.EMAIL, false, "email_relations", "", "", "" ),
			new Level("Drop Bridge", "twoPlayer_44_dropBridge", "twoP", "", new string[] {  }, 10, new int[] { 3, 6, 9 }, 0, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Cargo", "twoPlayer_45_cargo", "twoP", "", new string[] {  }, 10, new int[] { 3, 6, 9 }, 0, "DS_banter_OSjoke3", DLevel.eVoType.START, false, "", "", "", "" ),
			new Level("Linage", "twoPlayer_46_linage", "twoP", "", new string[] {  }, 10, new int[] { 3, 6, 9 }, 0, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Block Head", "twoPlayer_47_blockHead", "twoP", "", new string[] { "PAX" }, 10, new int[] { 3, 6, 9 }, 4, "DS_humming", DLevel.eVoType.START, false, "", "", "", "" ),
			new Level("Double Rise", "twoPlayer_48_doubleRise", "twoP", "", new string[] {  }, 10, new int[] { 3, 6, 9 }, 0, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Snake", "twoPlayer_49_snake", "twoP", "", new string[] {  }, 10, new int[] { 3, 6, 9 }, 0, "", DLevel.eVoType.EMAIL, false, "email_karaoke", "", "", "" ),
			new Level("Config B", "twoPlayer_50_configB", "twoP", "", new string[] {  }, 10, new int[] { 3, 6, 9 }, 0, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Moving Parts", "twoPlayer_51_movingParts", "twoP", "", new string[] {  }, 10, new int[] { 3, 6, 9 }, 0, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Square Drop", "twoPlayer_52_squareDrop", "twoP", "", new string[] { "PAX" }, 10, new int[] { 3, 6, 9 }, 4, "DS_banter_OSjoke4", DLevel.eVoType.START, false, "", "", "", "" ),
			new Level("Loopback", "twoPlayer_53_loopback", "twoP", "", new string[] {  }, 10, new int[] { 3, 6, 9 }, 0, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Quad Squad", "twoPlayer_54_quadSqaud", "twoP", "", new string[] {  }, 10, new int[] { 3, 6, 9 }, 0, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Train", "twoPlayer_55_train", "twoP", "", new string[] {  }, 10, new int[] { 3, 6, 9 }, 0, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Slalom", "twoPlayer_56_slalom", "twoP", "", new string[] { "DEMO" }, 10, new int[] { 3, 6, 9 }, 0, "", DLevel.eVoType.NULL, false, "", "DEMO_level8_start", "", "" ),
			new Level("Break", "twoPlayer_57_break", "twoP", "", new string[] {  }, 10, new int[] { 3, 6, 9 }, 0, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Mezzanine", "twoPlayer_71_mezzanine", "twoP", "", new string[] {  }, 10, new int[] { 3, 6, 9 }, 0, "DS_banter_OSjoke5", DLevel.eVoType.START, false, "", "", "", "" ),
			new Level("Odd Couple", "twoPlayer_60_oddCouple", "twoP", "", new string[] {  }, 10, new int[] { 3, 6, 9 }, 0, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Formation", "twoPlayer_61_formation", "twoP", "", new string[] {  }, 10, new int[] { 3, 6, 9 }, 0, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Recycle", "twoPlayer_62_recycle", "twoP", "", new string[] {  }, 10, new int[] { 3, 6, 9 }, 0, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Off", "twoPlayer_63_off", "twoP", "", new string[] {  }, 10, new int[] { 3, 6, 9 }, 0, "", DLevel.eVoType.EMAIL, false, "email_picnic", "", "", "" ),
			new Level("Laser Hats", "twoPlayer_64_laserHats", "twoP", "", new string[] { "PAX", "RTX", "BLINDFOLD", "DEMO" }, 10, new int[] { 3, 6, 9 }, 3, "", DLevel.eVoType.NULL, false, "", "DEMO_level9_start", "", "" ),
			new Level("Balance", "twoPlayer_65_balance", "twoP", "", new string[] {  }, 10, new int[] { 3, 6, 9 }, 0, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Saved Over", "twoPlayer_65_savedOver", "twoP", "", new string[] {  }, 10, new int[] { 3, 6, 9 }, 0, "", DLevel.eVoType.STORY, false, "cutscene_celebrationMode", "", "", "" ),
			new Level("Huddle", "twoPlayer_67_huddle", "twoP", "", new string[] {  }, 10, new int[] { 3, 6, 9 }, 0, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Grim Ceiling", "twoPlayer_68_grimCeiling", "twoP", "", new string[] { "RTX" }, 10, new int[] { 3, 6, 9 }, 1, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Crossed Paths", "twoPlayer_69_crossedPaths", "twoP", "", new string[] {  }, 10, new int[] { 3, 6, 9 }, 0, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Missteps", "twoPlayer_70_missteps", "twoP", "", new string[] {  }, 10, new int[] { 3, 6, 9 }, 0, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("So Desu Ka", "twoPlayer_59_soDesuKa", "twoP", "", new string[] {  }, 10, new int[] { 3, 6, 9 }, 0, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Ferris Wheel", "twoPlayer_72_ferrisWheel", "twoP", "", new string[] {  }, 10, new int[] { 3, 6, 9 }, 0, "", DLevel.eVoType.STORY, false, "cutscene_dont_erase_them", "", "", "" ),
			new Level("Red X", "twoPlayer_73_redCentre", "twoP", "", new string[] { "RTX" }, 10, new int[] { 3, 6, 9 }, 0, "DS_endVO_savethem01", DLevel.eVoType.START, false, "", "", "", "" ),
			new Level("Star Gate", "twoPlayer_74_stargate", "twoP", "", new string[] {  }, 10, new int[] { 3, 6, 9 }, 0, "DS_endVO_savethem02", DLevel.eVoType.START, false, "", "", "", "" ),
			new Level("Fault Be Hothead", "twoPlayer_75_faultBeHothead", "twoP", "", new string[] {  }, 10, new int[] { 3, 6, 9 }, 0, "DS_endVO_savethem03", DLevel.eVoType.START, false, "", "", "", "" ),
			new Level("Arise", "twoPlayer_76_arise", "twoP", "", new string[] {  }, 10, new int[] { 3, 6, 9 }, 0, "DS_endVO_savethem04", DLevel.eVoType.START, false, "", "", "", "" ),
			new Level("Low Road", "twoPlayer_77_lowRoad", "twoP", "", new string[] { "RTX" }, 10, new int[] { 3, 6, 9 }, 1, "DS_endVO_savethem05", DLevel.eVoType.START, false, "", "", "", "" ),
			new Level("Rafted Hothead", "twoPlayer_78_raftedHothead", "twoP", "", new string[] {  }, 10, new int[] { 3, 6, 9 }, 1, "DS_endVO_savethem06", DLevel.eVoType.START, false, "", "", "", "" ),
			new Level("Descent", "twoPlayer_79_descent", "twoP", "", new string[] { "RTX" }, 10, new int[] { 3, 6, 9 }, 5, "DS_endVO_savethem07", DLevel.eVoType.START, false, "", "", "", "" ),
			new Level("Big Day", "twoPlayer_80_bigDay", "twoP", "", new string[] {  }, 10, new int[] { 3, 6, 9 }, 0, "finalStoryVO", DLevel.eVoType.FINALLEVEL, false, "", "", "", "" ),
			new Level("Harvest", "twoPlayer_v10_harvest", "twoP_show", "", new string[] { "PAX" }, 10, new int[] { 3, 6, 9 }, 4, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Theme Park", "fourPlayer_v12_themePark", "fourP_show", "", new string[] { "PAX" }, 10, new int[] { 3, 6, 11 }, 4, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Intro", "fourPlayer_01_intro", "fourP", "", new string[] { "PAX", "RTX", "DEMO" }, 2, new int[] { 3, 6, 9 }, 0, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Welcome", "fourPlayer_02_welcome", "fourP", "", new string[] { "PAX", "RTX", "DEMO" }, 5, new int[] { 3, 6, 9 }, 0, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Totem", "fourPlayer_03_totem", "fourP", "", new string[] { "PAX", "RTX", "DEMO" }, 5, new int[] { 3, 6, 9 }, 2, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Vortex", "fourPlayer_04_vortex", "fourP", "", new string[] { "PAX" }, 5, new int[] { 3, 6, 9 }, 2, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Labrynth Lite", "fourPlayer_05_labrynthLite", "fourP", "", new string[] { "PAX", "DEMO" }, 5, new int[] { 3, 6, 9 }, 1, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("The Complex", "fourPlayer_06_theComplex", "fourP", "", new string[] { "PAX" }, 5, new int[] { 3, 6, 9 }, 3, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("The Switch", "fourPlayer_07_theSwitch", "fourP", "", new string[] { "PAX" }, 5, new int[] { 3, 6, 9 }, 2, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Gridlock", "fourPlayer_08_gridlock", "fourP", "", new string[] { "PAX" }, 5, new int[] { 3, 6, 9 }, 1, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Duck", "fourPlayer_09_duck", "fourP", "", new string[] { "PAX", "RTX", "DEMO" }, 5, new int[] { 3, 6, 9 }, 2, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Hold The Door", "fourPlayer_10_holdTheDoor", "fourP", "", new string[] { "PAX" }, 5, new int[] { 3, 6, 9 }, 3, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Labrynth Max", "fourPlayer_12_labrynthMax", "fourP", "", new string[] { "PAX" }, 5, new int[] { 3, 6, 9 }, 3, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Hammer", "fourPlayer_13_hammer", "fourP", "", new string[] { "PAX", "RTX" }, 10, new int[] { 3, 6, 9 }, 3, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("It's A Trap", "fourPlayer_14_itsATrap", "fourP", "", new string[] { "PAX", "RTX" }, 10, new int[] { 3, 6, 9 }, 3, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Redrum", "fourPlayer_15_redrum", "fourP", "", new string[] { "PAX" }, 10, new int[] { 3, 6, 9 }, 4, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Laser Tag", "fourPlayer_16_laserTag", "fourP", "", new string[] { "PAX" }, 10, new int[] { 3, 6, 9 }, 3, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("The Shield", "fourPlayer_17_theShield", "fourP", "", new string[] {  }, 10, new int[] { 3, 6, 9 }, 0, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("One by One", "fourPlayer_18_oneByOne", "fourP", "", new string[] { "PAX", "RTX" }, 10, new int[] { 3, 6, 9 }, 3, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Quad Laser", "fourPlayer_11_quadLaser", "fourP", "", new string[] { "PAX", "DEMO" }, 10, new int[] { 3, 6, 9 }, 4, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Christmas", "fourPlayer_19_christmas", "fourP", "", new string[] { "PAX" }, 10, new int[] { 3, 6, 9 }, 3, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Round The World", "fourPlayer_20_roundTheWorld", "fourP", "", new string[] { "PAX" }, 10, new int[] { 3, 6, 9 }, 3, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Termites", "fourPlayer_21_termites", "fourP", "", new string[] {  }, 10, new int[] { 3, 6, 9 }, 0, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Queen Of Clubs", "fourPlayer_22_queenOfClubs", "fourP", "", new string[] {  }, 10, new int[] { 3, 6, 9 }, 0, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Playing The Organ", "fourPlayer_23_PlayingTheOrgan", "fourP", "", new string[] { "PAX" }, 10, new int[] { 3, 6, 9 }, 3, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Trapaction", "fourPlayer_24_trapaction", "fourP", "", new string[] {  }, 10, new int[] { 3, 6, 9 }, 0, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Jump Gates", "fourPlayer_25_jumpGates", "fourP", "", new string[] { "PAX", "RTX" }, 5, new int[] { 3, 6, 9 }, 4, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Question Time", "fourPlayer_26_questionTime", "fourP", "", new string[] {  }, 10, new int[] { 3, 6, 9 }, 0, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Hike", "fourPlayer_27_hike", "fourP", "", new string[] {  }, 10, new int[] { 3, 6, 9 }, 0, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("The Wall", "fourPlayer_28_theWall", "fourP", "", new string[] {  }, 10, new int[] { 3, 6, 9 }, 0, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Hat Party", "fourPlayer_29_hatParty", "fourP", "", new string[] {  }, 10, new int[] { 3, 6, 9 }, 0, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Guardians", "fourPlayer_30_guardians", "fourP", "", new string[] { "RTX" }, 10, new int[] { 3, 6, 10 }, 3, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Overkill", "fourPlayer_31_overkill", "fourP", "", new string[] {  }, 10, new int[] { 3, 6, 9 }, 0, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Second Floor", "fourPlayer_32_secondFloor", "fourP", "", new string[] {  }, 10, new int[] { 3, 6, 9 }, 0, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Marked", "fourPlayer_33_marked", "fourP", "", new string[] {  }, 10, new int[] { 3, 6, 9 }, 0, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Rogue Twin", "fourPlayer_34_rogueTwin", "fourP", "", new string[] {  }, 10, new int[] { 3, 6, 9 }, 0, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("High Ground", "fourPlayer_35_highGround", "fourP", "", new string[] {  }, 10, new int[] { 3, 6, 9 }, 0, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Laser Party", "fourPlayer_36_laserParty", "fourP", "", new string[] {  }, 10, new int[] { 3, 6, 9 }, 0, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Radar", "fourPlayer_38_radar", "fourP", "", new string[] { "PAX" }, 10, new int[] { 3, 6, 9 }, 4, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("MailBox", "fourPlayer_37_mailBox", "fourP", "", new string[] {  }, 10, new int[] { 3, 6, 9 }, 0, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Knot", "fourPlayer_39_knot", "fourP", "", new string[] {  }, 10, new int[] { 3, 6, 9 }, 0, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Tower One", "fourPlayer_40_towerOne", "fourP", "", new string[] { "RTX" }, 10, new int[] { 3, 6, 9 }, 5, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("High Noon", "twoPlayer_v01_highnoon", "2pExperiments", "", new string[] { "PAX" }, 10, new int[] { 3, 6, 9 }, 0, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Brain Buttons", "twoPlayer_v02_brainButtons", "2pExperiments", "", new string[] { "PAX" }, 10, new int[] { 3, 6, 9 }, 0, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Infinity", "twoPlayer_v03_infinity", "2pExperiments", "", new string[] { "PAX" }, 10, new int[] { 3, 6, 9 }, 0, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Village", "twoPlayer_v04_village", "2pExperiments", "", new string[] { "PAX" }, 10, new int[] { 3, 6, 9 }, 0, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Doom Cake", "twoPlayer_v05_doomCake", "2pExperiments", "", new string[] { "PAX" }, 10, new int[] { 3, 6, 9 }, 0, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Bon Voyage", "twoPlayer_v06_bonVoyage", "2pExperiments", "PS4", new string[] { "PAX" }, 10, new int[] { 3, 6, 9 }, 0, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Duoverse", "twoPlayer_v07_duoverse", "2pExperiments", "", new string[] { "PAX" }, 10, new int[] { 3, 6, 9 }, 0, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Underside", "twoPlayer_v08_underside", "2pExperiments", "PS4", new string[] { "PAX" }, 10, new int[] { 3, 6, 9 }, 0, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Bodyguard Bodyguard", "twoPlayer_v09_turtle", "2pExperiments", "XBO", new string[] { "PAX" }, 10, new int[] { 3, 6, 9 }, 0, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Harvest", "twoPlayer_v10_harvest", "2pExperiments", "XBO", new string[] { "PAX", "DEMO" }, 10, new int[] { 3, 6, 9 }, 0, "", DLevel.eVoType.NULL, false, "", "DEMO_level10_start", "", "" ),
			new Level("Beams", "twoPlayer_switch_1", "2pExperiments", "SWITCH", new string[] {  }, 10, new int[] { 3, 6, 10 }, 0, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Spin Spin Spin Spin", "twoPlayer_switch_2", "2pExperiments", "SWITCH", new string[] {  }, 10, new int[] { 3, 6, 11 }, 0, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Joy", "twoPlayer_switch_3", "2pExperiments", "SWITCH", new string[] {  }, 10, new int[] { 3, 6, 12 }, 0, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Control", "fourPlayer_v16_control", "4pExperiments", "SWITCH", new string[] {  }, 10, new int[] { 3, 6, 15 }, 0, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Bare Depth Gig", "fourPlayer_v01_bareDepthGig", "4pExperiments", "", new string[] { "PAX" }, 10, new int[] { 3, 6, 9 }, 0, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Restack", "fourPlayer_v02_restack", "4pExperiments", "PS4", new string[] { "PAX" }, 10, new int[] { 3, 6, 9 }, 0, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Thick And Thin", "fourPlayer_v03_thickAndThin", "4pExperiments", "", new string[] { "PAX" }, 10, new int[] { 3, 6, 9 }, 0, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("A Platinum Flour", "fourPlayer_v04_aPlatinumFlour", "4pExperiments", "XBO", new string[] { "PAX" }, 10, new int[] { 3, 6, 9 }, 0, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Islands", "fourPlayer_v05_islands", "4pExperiments", "", new string[] { "PAX" }, 10, new int[] { 3, 6, 9 }, 0, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Clothesline", "fourPlayer_v06_clothesline", "4pExperiments", "", new string[] { "PAX" }, 10, new int[] { 3, 6, 9 }, 0, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Sweep", "fourPlayer_v07_sweep", "4pExperiments", "XBO", new string[] { "PAX" }, 10, new int[] { 3, 6, 9 }, 0, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Cross Roads", "fourPlayer_v08_crossRoads", "4pExperiments", "", new string[] { "PAX" }, 10, new int[] { 3, 6, 9 }, 0, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Revolve", "fourPlayer_v09_revolve", "4pExperiments", "PS4", new string[] { "PAX" }, 10, new int[] { 3, 6, 9 }, 0, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Science Cake", "fourPlayer_v10_scienceCake", "4pExperiments", "", new string[] { "PAX" }, 10, new int[] { 3, 6, 9 }, 0, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Outreach", "fourPlayer_v11_outreach", "4pExperiments", "", new string[] { "PAX" }, 10, new int[] { 3, 6, 10 }, 0, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Theme Park", "fourPlayer_v12_themePark", "4pExperiments", "", new string[] { "PAX" }, 10, new int[] { 3, 6, 11 }, 0, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Drafty", "fourPlayer_v13_drafty", "4pExperiments", "XBO", new string[] { "PAX" }, 10, new int[] { 3, 6, 12 }, 0, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Hold The Floor", "fourPlayer_v14_holdTheFloor", "4pExperiments", "PS4", new string[] { "PAX" }, 10, new int[] { 3, 6, 13 }, 0, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Wheel Of Doom", "fourPlayer_v15_wheelOfDoom", "4pExperiments", "", new string[] { "PAX" }, 10, new int[] { 3, 6, 14 }, 0, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Bad Ride", "fourPlayer_v17_badRide", "4pExperiments", "SWITCH", new string[] {  }, 10, new int[] { 3, 6, 16 }, 0, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Warp Zone", "fourPlayer_switch_4", "4pExperiments", "SWITCH", new string[] {  }, 10, new int[] { 3, 6, 18 }, 0, "", DLevel.eVoType.NULL, false, "", "", "", "" ),
			new Level("Eight Squared", "fourPlayer_xx_n64Controller", "4pExperiments", "SWITCH", new string[] {  }, 10, new int[] { 3, 6, 19 }, 0, "", DLevel.eVoType.NULL, false, "", "", "", "" ),

		};
	}

	/// <summary>
	/// Each call makes a fresh enumerator with its own cursor at -1. Nested or overlapping foreach
	/// loops over the same sheet therefore do not disturb each other.
	/// </summary>
	public IEnumerator GetEnumerator()
	{
		// The enumerator keeps a reference to this sheet rather than to the array. It reads
		// t._rows again on every MoveNext and Current.
		return new SheetEnumerator(this);
	}

	/// <summary>
	/// Row count of the current backing array: 154 before Init, then however many rows the Init
	/// literal holds.
	/// </summary>
	public int Length
	{
		get { return _rows.Length; }
	}

	/// <summary>
	/// Plain array access with no checks of its own. An index outside 0..Length-1 throws
	/// IndexOutOfRangeException from the array, and before Init any valid index yields null.
	/// </summary>
	public Level this[int index]
	{
		get { return _rows[index]; }
	}

	/// <summary>
	/// Looks a row up by display name rather than by position.
	/// </summary>
	public Level this[string id]
	{
		// Linear scan from index 0, comparing displayName with ==, which for strings is ordinal
		// and case-sensitive, so "circles" misses "Circles". The first match wins. this["Harvest"]
		// returns row 80 (playlist "twoP_show") and never row 131, and "Theme Park" returns row
		// 81, never 147. A miss walks all rows and returns null.
		get { for (int n = 0; n < _rows.Length; ++n) {if (_rows[n].displayName == id) return _rows[n];} return null; }
	}

	/// <summary>
	/// Same scan as the string indexer but reports only whether a match exists. "Harvest" gives
	/// true no matter which of its two rows would match.
	/// </summary>
	public bool ContainsKey(string key)
	{
		// Stops at the first row whose displayName equals the key under ordinal, case-sensitive
		// comparison. Once Init has run, this gives the same answer as checking this[key] for
		// null. Calling ContainsKey and then the indexer scans the rows twice.
		for (int n = 0; n < _rows.Length; ++n) {if (_rows[n].displayName == key) return true;}
		return false;
	}

	/// <summary>
	/// Hands out the backing array itself, not a copy.
	/// </summary>
	public Level[] ToArray()
	{
		// Writing an element of the returned array replaces the row seen by the indexers, the
		// named properties and any enumerator, until the next Init swaps in a new array.
		return _rows;
	}

	/// <summary>
	/// Picks one row with each index equally likely. Because "Harvest" and "Theme Park" each fill
	/// two slots, those display names come up twice as often as any other.
	/// </summary>
	public Level Random()
	{
		// The int overload of UnityEngine.Random.Range excludes its upper bound, so the index
		// falls in 0..Length-1, for example 0..153 with the current table. The pick draws on
		// Unity's shared random state, so seeding that state elsewhere changes which rows come
		// out.
		return _rows[UnityEngine.Random.Range(0, _rows.Length)];
	} 

	/// <summary>
	/// Each named property is tied to a fixed index that matches the position of its row in Init.
	/// Inserting, removing or moving a row there shifts every later property onto a different
	/// level, and the compiler will not flag it. Before Init each property returns null.
	/// </summary>
	public Level Circles
	{
		get { return _rows[0]; }
	} 

	/// <summary>
	/// Index 1 holds "Just Stand on the Circles". The property name is the display name with spaces
	/// and punctuation removed.
	/// </summary>
	public Level JustStandOnTheCircles
	{
		get { return _rows[1]; }
	} 

	/// <summary>
	/// The display name "It's Not About Timing" loses its apostrophe here. The name lookup still
	/// needs the exact string with the apostrophe.
	/// </summary>
	public Level ItsNotAboutTiming
	{
		get { return _rows[2]; }
	} 

	/// <summary>
	/// Index 3 holds the decal-select prefab "twoPlayer_01b_DecalSelect". The order in Init, not
	/// the number in a prefab name, decides which slot a row takes.
	/// </summary>
	public Level PersonalityRoutine
	{
		get { return _rows[3]; }
	} 

	public Level LaserTrainer
	{
		get { return _rows[4]; }
	} 

	public Level Compass
	{
		get { return _rows[5]; }
	} 

	public Level Sumo
	{
		get { return _rows[6]; }
	} 

	public Level CatchARide
	{
		get { return _rows[7]; }
	} 

	public Level Greetings
	{
		get { return _rows[8]; }
	} 

	public Level Placement
	{
		get { return _rows[9]; }
	} 

	public Level DropPike
	{
		get { return _rows[10]; }
	} 

	public Level AntFarm
	{
		get { return _rows[11]; }
	} 

	public Level Rewind
	{
		get { return _rows[12]; }
	} 

	public Level Girders
	{
		get { return _rows[13]; }
	} 

	public Level Orbital
	{
		get { return _rows[14]; }
	} 

	public Level Prisoner
	{
		get { return _rows[15]; }
	} 

	public Level Gondalah
	{
		get { return _rows[16]; }
	} 

	public Level TowTheLine
	{
		get { return _rows[17]; }
	} 

	public Level TheAscent
	{
		get { return _rows[18]; }
	} 

	public Level Ring
	{
		get { return _rows[19]; }
	} 

	public Level Interrupt
	{
		get { return _rows[20]; }
	} 

	public Level Intersection
	{
		get { return _rows[21]; }
	} 

	public Level CrescentPath
	{
		get { return _rows[22]; }
	} 

	public Level CubeCompanion
	{
		get { return _rows[23]; }
	} 

	public Level CatchAndRelease
	{
		get { return _rows[24]; }
	} 

	public Level River
	{
		get { return _rows[25]; }
	} 

	public Level LaserTail
	{
		get { return _rows[26]; }
	} 

	public Level EightTrack
	{
		get { return _rows[27]; }
	} 

	public Level TheFerry
	{
		get { return _rows[28]; }
	} 

	public Level TripZero
	{
		get { return _rows[29]; }
	} 

	public Level TripOne
	{
		get { return _rows[30]; }
	} 

	public Level Below
	{
		get { return _rows[31]; }
	} 

	public Level RailBlock
	{
		get { return _rows[32]; }
	} 

	public Level LockedAway
	{
		get { return _rows[33]; }
	} 

	public Level ThirdTimeLucky
	{
		get { return _rows[34]; }
	} 

	public Level Ukodus
	{
		get { return _rows[35]; }
	} 

	public Level UpAndUnder
	{
		get { return _rows[36]; }
	} 

	public Level Test6FinalV3ApprovedX
	{
		get { return _rows[37]; }
	} 

	public Level Friendboats
	{
		get { return _rows[38]; }
	} 

	public Level Valley
	{
		get { return _rows[39]; }
	} 

	public Level TwoWayStreet
	{
		get { return _rows[40]; }
	} 

	public Level Untangle
	{
		get { return _rows[41]; }
	} 

	public Level SpunAbout
	{
		get { return _rows[42]; }
	} 

	public Level Dense
	{
		get { return _rows[43]; }
	} 

	public Level DropBridge
	{
		get { return _rows[44]; }
	} 

	public Level Cargo
	{
		get { return _rows[45]; }
	} 

	public Level Linage
	{
		get { return _rows[46]; }
	} 

	public Level BlockHead
	{
		get { return _rows[47]; }
	} 

	public Level DoubleRise
	{
		get { return _rows[48]; }
	} 

	public Level Snake
	{
		get { return _rows[49]; }
	} 

	public Level ConfigB
	{
		get { return _rows[50]; }
	} 

	public Level MovingParts
	{
		get { return _rows[51]; }
	} 

	public Level SquareDrop
	{
		get { return _rows[52]; }
	} 

	public Level Loopback
	{
		get { return _rows[53]; }
	} 

	public Level QuadSquad
	{
		get { return _rows[54]; }
	} 

	public Level Train
	{
		get { return _rows[55]; }
	} 

	public Level Slalom
	{
		get { return _rows[56]; }
	} 

	public Level Break
	{
		get { return _rows[57]; }
	} 

	/// <summary>
	/// Position 58 comes from where the row sits in Init, not from the number in its prefab name
	/// "twoPlayer_71_mezzanine". That name sits between rows numbered 57 and 60.
	/// </summary>
	public Level Mezzanine
	{
		get { return _rows[58]; }
	} 

	public Level OddCouple
	{
		get { return _rows[59]; }
	} 

	public Level Formation
	{
		get { return _rows[60]; }
	} 

	public Level Recycle
	{
		get { return _rows[61]; }
	} 

	public Level Off
	{
		get { return _rows[62]; }
	} 

	public Level LaserHats
	{
		get { return _rows[63]; }
	} 

	public Level Balance
	{
		get { return _rows[64]; }
	} 

	public Level SavedOver
	{
		get { return _rows[65]; }
	} 

	public Level Huddle
	{
		get { return _rows[66]; }
	} 

	public Level GrimCeiling
	{
		get { return _rows[67]; }
	} 

	public Level CrossedPaths
	{
		get { return _rows[68]; }
	} 

	public Level Missteps
	{
		get { return _rows[69]; }
	} 

	/// <summary>
	/// Index 70 holds "twoPlayer_59_soDesuKa", another row whose prefab number does not match its
	/// slot.
	/// </summary>
	public Level SoDesuKa
	{
		get { return _rows[70]; }
	} 

	public Level FerrisWheel
	{
		get { return _rows[71]; }
	} 

	public Level RedX
	{
		get { return _rows[72]; }
	} 

	public Level StarGate
	{
		get { return _rows[73]; }
	} 

	public Level FaultBeHothead
	{
		get { return _rows[74]; }
	} 

	public Level Arise
	{
		get { return _rows[75]; }
	} 

	public Level LowRoad
	{
		get { return _rows[76]; }
	} 

	public Level RaftedHothead
	{
		get { return _rows[77]; }
	} 

	public Level Descent
	{
		get { return _rows[78]; }
	} 

	/// <summary>
	/// Last row of the "twoP" block. Index 80 onward belongs to other playlists.
	/// </summary>
	public Level BigDay
	{
		get { return _rows[79]; }
	} 

	/// <summary>
	/// Row 80, playlist "twoP_show". The name lookup this["Harvest"] returns this same row. The
	/// "2pExperiments" row with the same display name and prefab is reached through Harvest01.
	/// </summary>
	public Level Harvest
	{
		get { return _rows[80]; }
	} 

	/// <summary>
	/// Row 81, playlist "fourP_show". The "4pExperiments" row with the same display name and prefab
	/// is reached through ThemePark01.
	/// </summary>
	public Level ThemePark
	{
		get { return _rows[81]; }
	} 

	/// <summary>
	/// First row of the "fourP" block, which runs through index 121.
	/// </summary>
	public Level Intro
	{
		get { return _rows[82]; }
	} 

	public Level Welcome
	{
		get { return _rows[83]; }
	} 

	public Level Totem
	{
		get { return _rows[84]; }
	} 

	public Level Vortex
	{
		get { return _rows[85]; }
	} 

	public Level LabrynthLite
	{
		get { return _rows[86]; }
	} 

	public Level TheComplex
	{
		get { return _rows[87]; }
	} 

	public Level TheSwitch
	{
		get { return _rows[88]; }
	} 

	public Level Gridlock
	{
		get { return _rows[89]; }
	} 

	public Level Duck
	{
		get { return _rows[90]; }
	} 

	public Level HoldTheDoor
	{
		get { return _rows[91]; }
	} 

	public Level LabrynthMax
	{
		get { return _rows[92]; }
	} 

	public Level Hammer
	{
		get { return _rows[93]; }
	} 

	public Level ItsATrap
	{
		get { return _rows[94]; }
	} 

	public Level Redrum
	{
		get { return _rows[95]; }
	} 

	public Level LaserTag
	{
		get { return _rows[96]; }
	} 

	public Level TheShield
	{
		get { return _rows[97]; }
	} 

	public Level OneByOne
	{
		get { return _rows[98]; }
	} 

	/// <summary>
	/// Index 99 holds "fourPlayer_11_quadLaser", placed after the rows numbered 13 to 18 in their
	/// prefab names. Slot order follows Init, not that number.
	/// </summary>
	public Level QuadLaser
	{
		get { return _rows[99]; }
	} 

	public Level Christmas
	{
		get { return _rows[100]; }
	} 

	public Level RoundTheWorld
	{
		get { return _rows[101]; }
	} 

	public Level Termites
	{
		get { return _rows[102]; }
	} 

	public Level QueenOfClubs
	{
		get { return _rows[103]; }
	} 

	public Level PlayingTheOrgan
	{
		get { return _rows[104]; }
	} 

	public Level Trapaction
	{
		get { return _rows[105]; }
	} 

	public Level JumpGates
	{
		get { return _rows[106]; }
	} 

	public Level QuestionTime
	{
		get { return _rows[107]; }
	} 

	public Level Hike
	{
		get { return _rows[108]; }
	} 

	public Level TheWall
	{
		get { return _rows[109]; }
	} 

	public Level HatParty
	{
		get { return _rows[110]; }
	} 

	public Level Guardians
	{
		get { return _rows[111]; }
	} 

	public Level Overkill
	{
		get { return _rows[112]; }
	} 

	public Level SecondFloor
	{
		get { return _rows[113]; }
	} 

	public Level Marked
	{
		get { return _rows[114]; }
	} 

	public Level RogueTwin
	{
		get { return _rows[115]; }
	} 

	public Level HighGround
	{
		get { return _rows[116]; }
	} 

	public Level LaserParty
	{
		get { return _rows[117]; }
	} 

	/// <summary>
	/// Index 118 holds "fourPlayer_38_radar" and index 119 holds "fourPlayer_37_mailBox". The two
	/// prefab numbers run backwards across these slots.
	/// </summary>
	public Level Radar
	{
		get { return _rows[118]; }
	} 

	public Level MailBox
	{
		get { return _rows[119]; }
	} 

	public Level Knot
	{
		get { return _rows[120]; }
	} 

	public Level TowerOne
	{
		get { return _rows[121]; }
	} 

	/// <summary>
	/// First row of the "2pExperiments" block, which runs through index 134.
	/// </summary>
	public Level HighNoon
	{
		get { return _rows[122]; }
	} 

	public Level BrainButtons
	{
		get { return _rows[123]; }
	} 

	public Level Infinity
	{
		get { return _rows[124]; }
	} 

	public Level Village
	{
		get { return _rows[125]; }
	} 

	public Level DoomCake
	{
		get { return _rows[126]; }
	} 

	public Level BonVoyage
	{
		get { return _rows[127]; }
	} 

	public Level Duoverse
	{
		get { return _rows[128]; }
	} 

	public Level Underside
	{
		get { return _rows[129]; }
	} 

	public Level BodyguardBodyguard
	{
		get { return _rows[130]; }
	} 

	/// <summary>
	/// Only this property or index 131 reaches this row. The name lookup for "Harvest" stops at row
	/// 80 first. The numeric suffix only keeps the property name apart from Harvest.
	/// </summary>
	public Level Harvest01
	{
		get { return _rows[131]; }
	} 

	public Level Beams
	{
		get { return _rows[132]; }
	} 

	public Level SpinSpinSpinSpin
	{
		get { return _rows[133]; }
	} 

	public Level Joy
	{
		get { return _rows[134]; }
	} 

	/// <summary>
	/// First row of the "4pExperiments" block, which runs through the end of the table.
	/// </summary>
	public Level Control
	{
		get { return _rows[135]; }
	} 

	public Level BareDepthGig
	{
		get { return _rows[136]; }
	} 

	public Level Restack
	{
		get { return _rows[137]; }
	} 

	public Level ThickAndThin
	{
		get { return _rows[138]; }
	} 

	public Level APlatinumFlour
	{
		get { return _rows[139]; }
	} 

	public Level Islands
	{
		get { return _rows[140]; }
	} 

	public Level Clothesline
	{
		get { return _rows[141]; }
	} 

	public Level Sweep
	{
		get { return _rows[142]; }
	} 

	public Level CrossRoads
	{
		get { return _rows[143]; }
	} 

	public Level Revolve
	{
		get { return _rows[144]; }
	} 

	public Level ScienceCake
	{
		get { return _rows[145]; }
	} 

	public Level Outreach
	{
		get { return _rows[146]; }
	} 

	/// <summary>
	/// Only this property or index 147 reaches this row. The name lookup for "Theme Park" stops at
	/// row 81 first.
	/// </summary>
	public Level ThemePark01
	{
		get { return _rows[147]; }
	} 

	public Level Drafty
	{
		get { return _rows[148]; }
	} 

	public Level HoldTheFloor
	{
		get { return _rows[149]; }
	} 

	public Level WheelOfDoom
	{
		get { return _rows[150]; }
	} 

	public Level BadRide
	{
		get { return _rows[151]; }
	} 

	public Level WarpZone
	{
		get { return _rows[152]; }
	} 

	/// <summary>
	/// Highest fixed index. If Init produced fewer than 154 rows, this property and every other one
	/// past the new end would throw IndexOutOfRangeException instead of returning null.
	/// </summary>
	public Level EightSquared
	{
		get { return _rows[153]; }
	} 

	/// <summary>
	/// Cursor over the sheet's rows. As a nested class it can read the private _rows of SheetLevel
	/// directly.
	/// </summary>
	class SheetEnumerator : IEnumerator
	{
		/// <summary>
		/// Set once by the constructor to the sheet passed in. All reads of the rows go through it,
		/// so the enumerator always sees the sheet's current array.
		/// </summary>
		SheetLevel t;
		/// <summary>
		/// -1 places the cursor before the first row. MoveNext must succeed once before Current is
		/// valid.
		/// </summary>
		int idx = -1;
		
		public SheetEnumerator(SheetLevel t)
		{
			this.t = t;
		}
		            
		/// <summary>
		/// Advances the cursor and reports whether it now points at a row.
		/// </summary>
		public bool MoveNext()
		{
			// Comparing against Length-1 keeps idx from passing the last index. With 154 rows,
			// calls 1 to 154 move idx from 0 to 153 and return true. The 155th call returns false
			// and leaves idx at 153. On an empty array, -1 < -1 is false, so the first call
			// already returns false.
			if (idx < t._rows.Length-1)
			{
				idx++;
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// Puts the cursor back before the first row, so the next MoveNext starts again at index 0.
		/// </summary>
		public void Reset()
		{
			idx = -1;
		}
		
		/// <summary>
		/// Returns the row as object, so callers must cast it to Level.
		/// </summary>
		public object Current
		{
			// Reads the array under the current idx. Before the first MoveNext idx is -1 and this
			// throws IndexOutOfRangeException. After MoveNext has returned false, idx stays on the
			// last index, so Current keeps returning the last row instead of throwing.
			get { return t._rows[idx]; }
		}
	}
}
}
