/*
 * Holds a fixed table of sound entries as Sound rows, each built from an id, five boolean
 * settings, a volume and two lists of file names, in the column order given by labels. Every row
 * lives in one private array that starts as 120 empty slots and is filled only when Init runs, so
 * callers must call Init after construction and before reading any entry. Entries can then be
 * reached by a named property bound to a fixed array position, by integer index, or by a linear
 * search on the id string. A nested enumerator, a random pick and a direct array handout all read
 * that same shared array.
 */
using System.Collections;
using System;
using UnityEngine;

namespace UnitySheetsDataTypes
{
	/// <summary>
	/// Implements IEnumerable, so a foreach over a sheet yields each Sound in array order; items
	/// come out typed as object, so the loop variable has to be declared as Sound for the cast to
	/// happen.
	/// </summary>
	public class SheetSound : IEnumerable
	{
		/// <summary>
		/// The updated.
		/// </summary>
		public DateTime updated = new DateTime(2018,3,27,3,32,39);
		/// <summary>
		/// The labels for this collection.
		/// </summary>
		public string[] labels = new string[] { "id", "bool isVO", "float volume", "bool playOnController", "bool stopIfVoicePlaying", "string[] files", "string[] alternateFiles", "bool nonRepeatPlay", "bool refillPool" };
		/// <summary>
		/// Shared backing store for every accessor in this class. Until Init replaces it, this is
		/// an array of 120 nulls. Length already reports 120, and the named and integer-index
		/// properties return null. The id search and ContainsKey read .id on a null element at
		/// their first step, which throws NullReferenceException, so Init must come first.
		/// </summary>
		Sound[] _rows = new Sound[120];

		/// <summary>
		/// Initializes a new instance of the <see cref="T:UnitySheetsDataTypes.SheetSound"/> class.
		/// </summary>
		public SheetSound( )
		{
		}

		/// <summary>
		/// Sets all values.
		/// </summary>
		public void Init( )
		{
			// Replaces the placeholder array with the finished table. A second call swaps in a
			// fresh array, and this sheet stops seeing any changes made to the old one through
			// ToArray. Each row passes its nine values in the order of labels. Row position
			// matters: the named properties read fixed indices, so death must stay at 0 and
			// DEMO_endscreen_switch at 119. Inserting, removing or reordering a row shifts every
			// later property onto the wrong Sound unless its index is changed too. Rows from index
			// 27 on pass true for the voice flag with volume 1.0; rows 0 to 26 pass false with
			// lower volumes, such as 0.25 for explosion.
			_rows = new Sound[]
			{
				new Sound( "death", false, 0.7f, false, false, new string[]{ "deathChimeA" }, new string[]{ }, false, false ),
				new Sound( "explosion", false, 0.25f, false, false, new string[]{ "botExplodeA","botExplodeB","botExplodeC","botExplodeD" }, new string[]{ }, false, false ),
				new Sound( "pressurePlate", false, 0.5f, false, false, new string[]{ "pplateOn" }, new string[]{ }, false, false ),
				new Sound( "pressurePlateOff", false, 0.5f, false, false, new string[]{ "pplateOff" }, new string[]{ }, false, false ),
				new Sound( "teleport", false, 0.35f, false, false, new string[]{ "teleportA","teleportB","teleportC" }, new string[]{ }, false, false ),
				new Sound( "selfDestructBeep", false, 0.35f, true, false, new string[]{ "selfDestructBeep" }, new string[]{ }, false, false ),
				new Sound( "paNoise", false, 0.5f, false, false, new string[]{ "paNoise" }, new string[]{ }, false, false ),
				new Sound( "pickup", false, 0.5f, false, false, new string[]{ "pickup" }, new string[]{ }, false, false ),
				new Sound( "tripWire", false, 0.2f, false, false, new string[]{ "tripOnA","tripOnB","tripOnC","tripOnD" }, new string[]{ }, false, false ),
				new Sound( "botVoice", false, 0.2f, true, false, new string[]{ "roboChirpA","roboChirpB","roboChirpC","roboChirpD","roboChirpE","roboChirpF","roboChirpG","roboChirpH" }, new string[]{ }, false, false ),
				new Sound( "lightOn", false, 0.6f, false, false, new string[]{ "lightOn" }, new string[]{ }, false, false ),
				new Sound( "lightOff", false, 0.5f, false, false, new string[]{ "lightOff" }, new string[]{ }, false, false ),
				new Sound( "newLevel", false, 0.5f, false, false, new string[]{ "newLevel" }, new string[]{ }, false, false ),
				new Sound( "start", false, 0.4f, false, true, new string[]{ "start" }, new string[]{ }, false, false ),
				new Sound( "trapUp", false, 0.35f, false, false, new string[]{ "trapup" }, new string[]{ }, false, false ),
				new Sound( "trapDown", false, 0.1f, false, false, new string[]{ "trapdown" }, new string[]{ }, false, false ),
				new Sound( "win", false, 0.66f, false, false, new string[]{ "win" }, new string[]{ }, false, false ),
				new Sound( "thruTheGate", false, 0.5f, false, false, new string[]{ "thruTheGate" }, new string[]{ }, false, false ),
				new Sound( "ui_forward", false, 0.25f, false, false, new string[]{ "uiOK" }, new string[]{ }, false, false ),
				new Sound( "ui_back", false, 0.25f, false, false, new string[]{ "uiBack" }, new string[]{ }, false, false ),
				new Sound( "ui_scroll", false, 0.3f, false, false, new string[]{ "uiMove" }, new string[]{ }, false, false ),
				new Sound( "hydraulicOn", false, 0.5f, false, false, new string[]{ "hydraulicOn" }, new string[]{ }, false, false ),
				new Sound( "hydraulicOff", false, 0.5f, false, false, new string[]{ "hydraulicOff" }, new string[]{ }, false, false ),
				new Sound( "laser_activate", false, 0.5f, false, false, new string[]{ "laserActivate" }, new string[]{ }, false, false ),
				new Sound( "laser_deactivate", false, 0.4f, false, false, new string[]{ "laserDeactivate" }, new string[]{ }, false, false ),
				new Sound( "computerBleep", false, 0.5f, false, false, new string[]{ "computerBleep1","computerBleep2","computerBleep3" }, new string[]{ }, false, false ),
				new Sound( "consoleBoot", false, 0.5f, false, false, new string[]{ "thruTheGate" }, new string[]{ }, false, false ),
				new Sound( "cutscene_Intro", true, 1.0f, false, false, new string[]{ "cutsceneVO_IntroAltA_mixdown__Medit","cutsceneVO_IntroAltB_mixdown__Medit" }, new string[]{ "cutsceneVO_Intro_KF_mixdown","cutsceneVO_Intro_DSTD_mixdown","cutsceneVO_Intro_PG_mixdown","cutsceneVO_Intro_YT_mixdown","cutsceneVO_Intro_Journalists_mixdown" }, true, true ),
				new Sound( "cutscene_whatsitlike", true, 1.0f, false, false, new string[]{ "cutsceneVO_whatsitlike__Medit","cutsceneVO_whatsitlike__ALT" }, new string[]{ "KF","DT","PG","cutsceneVO_whatsitlike_YT","cutsceneVO_whatsitlike_Journalists" }, false, false ),
				new Sound( "cutscene_pressthebluebutton", true, 1.0f, false, false, new string[]{ "cutsceneVO_pressthebluebutton__Medit" }, new string[]{ }, false, false ),
				new Sound( "cutscene_makeitpast24", true, 1.0f, false, false, new string[]{ "cutsceneVO_makeitpast24__Medit","cutsceneVO_makeitpast24__ALT" }, new string[]{ }, false, false ),
				new Sound( "cutscene_level25", true, 1.0f, false, false, new string[]{ "cutsceneVO_level25__Medit" }, new string[]{ }, false, false ),
				new Sound( "cutscene_janitorbots", true, 1.0f, false, false, new string[]{ "cutsceneVO_janitorbots__Medit" }, new string[]{ }, false, false ),
				new Sound( "cutscene_skiplunch", true, 1.0f, false, false, new string[]{ "cutsceneVO_skiplunch__Medit" }, new string[]{ }, false, false ),
				new Sound( "cutscene_celebrationMode", true, 1.0f, false, false, new string[]{ "cutsceneVO_celebrationMode_mixdown__Medit" }, new string[]{ }, false, false ),
				new Sound( "cutscene_dont_erase_them", true, 1.0f, false, false, new string[]{ "cutsceneVO_dont_erase_them_mixdown__Medit" }, new string[]{ }, false, false ),
				new Sound( "finalStoryVO", true, 1.0f, false, false, new string[]{ "cutsceneVO_finalStoryVO_B_revised_trim__Medit","cutsceneVO_finalStoryVO_B_revised_trim_goodbye","cutsceneVO_finalStoryVO_goodending__Medit","finalStoryVO_revised_fail_final__Medit" }, new string[]{ }, true, true ),
				new Sound( "DS_getToTheCircles", true, 1.0f, false, false, new string[]{ "DS_getToTheCircles_mixdown__Medit","DS_getToTheCirclesAlt_mixdown","DS_getToTheCirclesAlt2" }, new string[]{ }, true, true ),
				new Sound( "randomVO_13_primedirectives", true, 1.0f, false, false, new string[]{ "randomVO_13_primedirectives__Medit" }, new string[]{ "KF_06" }, false, false ),
				new Sound( "DS_discover_lasers", true, 1.0f, false, false, new string[]{ "DS_discover_lasers_mixdown__Medit" }, new string[]{ }, false, false ),
				new Sound( "DS_discover_decals", true, 1.0f, false, false, new string[]{ "DS_discover_decals__Medit","DS_discover_decals_afterchoice__Medit","DS_discover_decals_positive__Medit" }, new string[]{ }, true, true ),
				new Sound( "DS_discover_spikes", true, 1.0f, false, false, new string[]{ "DS_discover_spikes__Medit" }, new string[]{ }, false, false ),
				new Sound( "DS_discover_ghostbox", true, 1.0f, false, false, new string[]{ "DS_discover_ghostbox__Medit" }, new string[]{ }, false, false ),
				new Sound( "DS_banter_bored", true, 1.0f, false, false, new string[]{ "DS_banter_bored_mixdown__Medit" }, new string[]{ "KF_09" }, false, false ),
				new Sound( "DS_banter_drunk", true, 1.0f, false, false, new string[]{ "DS_banter_drunk__Medit" }, new string[]{ "KF_07" }, false, false ),
				new Sound( "DS_banter_bathroom", true, 1.0f, false, false, new string[]{ "DS_banter_bathroom__Medit_NEW" }, new string[]{ "KF_05" }, false, false ),
				new Sound( "DS_banter_OSjoke1", true, 1.0f, false, false, new string[]{ "DS_banter_OSjoke1__Medit" }, new string[]{ }, false, false ),
				new Sound( "DS_banter_OSjoke2", true, 1.0f, false, false, new string[]{ "DS_banter_OSjoke2__Medit" }, new string[]{ }, false, false ),
				new Sound( "DS_banter_OSjoke3", true, 1.0f, false, false, new string[]{ "DS_banter_OSjoke3__Medit" }, new string[]{ }, false, false ),
				new Sound( "DS_banter_OSjoke4", true, 1.0f, false, false, new string[]{ "DS_banter_OSjoke4__Medit" }, new string[]{ }, false, false ),
				new Sound( "DS_banter_OSjoke5", true, 1.0f, false, false, new string[]{ "DS_banter_OSjoke5_mixdown__Medit" }, new string[]{ }, false, false ),
				new Sound( "DS_banter_whatsthepoint", true, 1.0f, false, false, new string[]{ "DS_banter_whatsthepoint__Medit" }, new string[]{ "KF","DT","PG","DS_banter_whatsthepoint_YT","DS_banter_whatsthepoint_Journalists" }, false, false ),
				new Sound( "randomVO_05_coffee", true, 1.0f, false, false, new string[]{ "randomVO_05_coffee__Medit","randomVO_05_coffee_B__Medit","randomVO_05_coffee_C__Medit","randomVO_05_coffee_D__Medit" }, new string[]{ "KF_04" }, true, true ),
				new Sound( "DS_banter_Iris", true, 1.0f, false, false, new string[]{ "DS_banter_Iris__Medit" }, new string[]{ "asdf","asfg","asfg","asdf","asdf" }, false, false ),
				new Sound( "DS_messing_multispawn", true, 1.0f, false, false, new string[]{ "DS_messing_multispawn_final_mixdown__Medit_trim" }, new string[]{ }, false, false ),
				new Sound( "DS_pressing_buttons", true, 1.0f, false, false, new string[]{ "DS_messing_pressingbuttons_mixdown_withpress__Medit" }, new string[]{ }, false, false ),
				new Sound( "DS_messing_reverse_off", true, 1.0f, false, false, new string[]{ "DS_messing_reverse_switch_off__Medit" }, new string[]{ }, false, false ),
				new Sound( "DS_messing_disable", true, 1.0f, false, false, new string[]{ "DS_messing_Disabling" }, new string[]{ }, false, false ),
				new Sound( "DS_knockknock_A", true, 1.0f, false, false, new string[]{ "DS_random_VO_knockkock_A__Medit" }, new string[]{ }, false, false ),
				new Sound( "DS_knockknock_B", true, 1.0f, false, false, new string[]{ "DS_random_VO_knockkock_B__Medit" }, new string[]{ }, false, false ),
				new Sound( "DS_humming", true, 1.0f, false, false, new string[]{ "DS_random_VO_humming_A__Medit" }, new string[]{ }, false, false ),
				new Sound( "DS_otherjobs", true, 1.0f, false, false, new string[]{ "DS_random_VO_otherjobs_A__Medit","DS_random_VO_otherjobs_B__Medit","DS_random_VO_otherjobs_C__Medit" }, new string[]{ }, true, true ),
				new Sound( "DS_number", true, 1.0f, false, false, new string[]{ "DS_random_VO_number_A__Medit","DS_random_VO_number_B__Medit" }, new string[]{ }, true, true ),
				new Sound( "DS_memes", true, 1.0f, false, false, new string[]{ "DS_random_VO_memes_A__Medit","DS_random_VO_memes_B__Medit" }, new string[]{ }, true, true ),
				new Sound( "DS_cafe", true, 1.0f, false, false, new string[]{ "DS_random_VO_cafeteria_A","DS_random_VO_cafeteria_B" }, new string[]{ "KF_08" }, true, true ),
				new Sound( "DS_endVO_savethem01", true, 1.0f, false, false, new string[]{ "DS_endVO_savethem01__Medit" }, new string[]{ }, false, false ),
				new Sound( "DS_endVO_savethem02", true, 1.0f, false, false, new string[]{ "DS_endVO_savethem02_fixed" }, new string[]{ }, false, false ),
				new Sound( "DS_endVO_savethem03", true, 1.0f, false, false, new string[]{ "DS_endVO_savethem03_mixdown__Medit_final" }, new string[]{ }, false, false ),
				new Sound( "DS_endVO_savethem04", true, 1.0f, false, false, new string[]{ "DS_endVO_savethem04_mixdown__Medit" }, new string[]{ }, false, false ),
				new Sound( "DS_endVO_savethem05", true, 1.0f, false, false, new string[]{ "DS_endVO_savethem05__Medit" }, new string[]{ }, false, false ),
				new Sound( "DS_endVO_savethem06", true, 1.0f, false, false, new string[]{ "DS_endVO_savethem06_mixdown__Medit" }, new string[]{ }, false, false ),
				new Sound( "DS_endVO_savethem07", true, 1.0f, false, false, new string[]{ "DS_endVO_savethem07_final__Medit" }, new string[]{ }, false, false ),
				new Sound( "DS_email_lunchtheft", true, 1.0f, false, false, new string[]{ "DS_email_lunchtheft_B","DS_email_lunchtheft_D_trim","DS_email_lunchtheft_E_trim","DS_email_lunchtheft_F_trim","DS_email_lunchtheft_G_trim" }, new string[]{ }, true, true ),
				new Sound( "DS_email_karaoke", true, 1.0f, false, false, new string[]{ "DS_email_karaoke_A","DS_email_karaoke_C_trim","DS_email_karaoke_D_trim","DS_email_karaoke_E_trim" }, new string[]{ }, true, true ),
				new Sound( "DS_email_volunteers", true, 1.0f, false, false, new string[]{ "DS_email_volunteers_B","DS_email_volunteers_C_trim","DS_email_volunteers_D_trim" }, new string[]{ }, true, true ),
				new Sound( "DS_email_relations", true, 1.0f, false, false, new string[]{ "DS_email_relations_A","DS_email_relations_B" }, new string[]{ }, true, true ),
				new Sound( "DS_email_picnic", true, 1.0f, false, false, new string[]{ "DS_email_picnic_A","DS_email_picnic_D_trim","DS_email_picnic_E_trim","DS_email_picnic_F_trim" }, new string[]{ }, true, true ),
				new Sound( "DS_email_kindaFunny", true, 1.0f, false, false, new string[]{ "KF_10" }, new string[]{ }, true, true ),
				new Sound( "DS_email_destructoid", true, 1.0f, false, false, new string[]{ "DSTD_email" }, new string[]{ }, true, true ),
				new Sound( "DS_email_polygon", true, 1.0f, false, false, new string[]{ "PG_Email" }, new string[]{ }, true, true ),
				new Sound( "DS_email_yt", true, 1.0f, false, false, new string[]{ "YT_email" }, new string[]{ }, true, true ),
				new Sound( "DS_email_journalists", true, 1.0f, false, false, new string[]{ "Journalists_email" }, new string[]{ }, true, true ),
				new Sound( "DS_find_hidden", true, 1.0f, false, false, new string[]{ "DS_hidden_andtheyjust","DS_hidden_anotheritem__Medit","DS_hidden_areyouguyslucky","DS_hidden_clevergirl","DS_hidden_detectivedroids_B","DS_hidden_detectivedroids","DS_hidden_expectingit","DS_hidden_findcoffeepods","DS_hidden_heycheckit","DS_hidden_heyneat","DS_hidden_howmany","DS_hidden_huhwhyhidethere","DS_hidden_imnothiding","DS_hidden_lastplace","DS_hidden_lookatthat","DS_hidden_lookattheseguys","DS_hidden_nicefind","DS_hidden_ohhhfound","DS_hidden_ohlook","DS_hidden_programmedtofind","DS_hidden_secretfinding","DS_hidden_whatisup","DS_hidden_whobeenhiding","DS_hidden_whyinworld" }, new string[]{ }, true, true ),
				new Sound( "DS_random_start", true, 1.0f, false, false, new string[]{ "randomVO_01_poptart__Medit","randomVO_02_yoda__Medit","randomVO_03_michaelbay__Medit","randomVO_04_breakyet__Medit","randomVO_06_joke__Medit","randomVO_07_vacation__Medit","randomVO_08_standingdesk__Medit","randomVO_09_pettoworkday__Medit","randomVO_10_defrag__Medit","randomVO_11_hal9000__Medit","randomVO_12_wherearemykeys__Medit","randomVO_14_chillychilli__Medit","randomVO_15_electricsheep__Medit","randomVO_16_leavingomni__Medit","DS_random_VO_anniversary_A__Medit","DS_random_VO_bruceomni_A__Medit","DS_random_VO_crazydream_A__Medit","DS_random_VO_faketest_A__Medit","DS_random_VO_fave__Medit","DS_random_VO_holiday__Medit","DS_random_VO_human_A__Medit","DS_random_VO_imagine_A__Medit","DS_random_VO_review_A__Medit","DS_random_VO_smell_A__Medit","DS_random_VO_sneeze_A__Medit","DS_random_VO_stapler_A__Medit","DS_random_VO_techexam_A__Medit","DS_random_VO_turingtest_A__Medit","DS_random_VO_washhair_A__Medit","DS_random_VO_women_A__Medit","DS_random_VO_honesty__Medit","DS_randomVO_officechair_mixdown","DS_idleVO_squeekychair_mixdown","DS_idleVO_followercount","DS_randomVO_funrun_full","DS_randomVO_callmum","DS_randomVO_TPSreports","DS_randomVO_feetdesk","DS_randomVO_emergencytest","DS_banter_bored_mixdown","DS_start_1000bots_A","DS_start_onyourmarks_A","DS_start_moveitmoveit_A","DS_start_bluetoblue_A","DS_start_bluetoblue_B","DS_start_team_A","DS_start_team_B","DS_start_timed_A","DS_start_perfectrun_A","DS_start_perfectrun_B","DS_start_proud_A","DS_start_proud_B","DS_start_squarebutts_A","DS_start_squarebutts_B","DS_start_buttsmovin_A","DS_start_buttsmovin_B","DS_start_thedrill_A","DS_start_thedrill_B","DS_start_kickbutt_A" }, new string[]{ }, true, true ),
				new Sound( "DS_reactions_good", true, 1.0f, false, true, new string[]{ "DS_reactions_01__Medit","DS_reactions_02__Medit","DS_reactions_03__Medit","DS_reactions_04__Medit","DS_reactions_05","DS_reactions_06__Medit","DS_reactions_07__Medit","DS_reactions_08","DS_reactions_09__Medit","DS_reactions_10__Medit","DS_reactions_10__ALT","DS_reactions_11","DS_reactions_12","DS_reactions_13","DS_reactions_14","DS_reactions_15__Medit","DS_reactions_16__Medit","DS_reactions_17","DS_reactions_18__Medit","DS_reactions_19__Medit","DS_reactions_20","DS_reactions_21","DS_reactions_22__Medit","DS_reactions_23__Medit","DS_reactions_24","DS_reactions_25","DS_reactions_26__Medit","DS_reactions_27__Medit","DS_reactions_28__Medit","DS_reactions_29__Medit","DS_reactions_30","DS_reactions_31__Medit","DS_reactions_32__Medit","DS_reactions_33","DS_reactions_34","DS_reactions_35__Medit","DS_reactions_36__Medit","DS_reactions_37__Medit","DS_reactions_38__Medit","DS_reactions_39__Medit","DS_reactions_40__Medit","soeasy_A_so_easy","soeasy_B_omgeasy","soeasy_C_43harder","soeasy_D_aced_early__Medit","soeasy_E_acedit__Medit","soeasy_F_impressiveresults__Medit","soeasy_G_wheresdrama__Medit","soeasy_H_blazedthroughtest","DS_random_VO_veryimpressiveguys__Medit","DS_random_VO_impressed","DS_random_VO_nicelydone","DS_reactions_positive_showingoff_B","DS_reactions_positive_showingoff","DS_goodfinish_couldntfigureout","DS_goodfinish_wellwell","DS_wow_impressive","DS_wow_nice","DS_wow_whoa" }, new string[]{ }, true, true ),
				new Sound( "DS_reactions_bad", true, 1.0f, false, true, new string[]{ "DS_reactions_41","DS_reactions_43","DS_reactions_44__Medit","DS_reactions_47","DS_reactions_49__Medit","DS_reactions_52__Medit","DS_reactions_54","DS_reactions_58__Medit","DS_reactions_58__ALT","DS_reactions_59__Medit","DS_reactions_60__Medit","DS_reactions_66","DS_reactions_69__Medit","DS_reactions_70__Medit","DS_reactions_70__ALT","DS_reactions_71__Medit","DS_reactions_71__ALT","DS_reactions_74","DS_reactions_75","DS_reactions_76","DS_reactions_72__Medit","DS_reactions_65","DS_reactions_61","DS_reactions_53","DS_reactions_51__Medit","DS_reactions_46__Medit" }, new string[]{ "KF_01","KF_02","KF_03" }, true, true ),
				new Sound( "DS_tooManyDeaths", true, 1.0f, false, false, new string[]{ "lotsofdeaths_A_girlfriend__Medit","lotsofdeaths_B_spacesnottabs","lotsofdeaths_C_killme__Medit","lotsofdeaths_D_crushingit","lotsofdeaths_E_ohdear1","lotsofdeaths_E_ohdear2","lotsofdeaths_F_homeforgame1","lotsofdeaths_G_doingonpurpose","lotsofdeaths_H_gettingredic","lotsofdeaths_I_skipthistest","lotsofdeaths_J_keepupthispace","DS_death_trysomethingdifferent","DS_death_reallygoodtry","DS_death_shakeitup","DS_death_doingsowell","DS_death_fullfaithdifferent","DS_death_isntworking","DS_death_dontbeafraid","DS_death_gottacommunicate","DS-death_tryworkout","DS_death_samemistake","DS_death_stuckinloop","DS_random_mid_VO_dothisallday__Medit","DS_reactions_80__Medit","DS_reactions_79__Medit","DS_reactions_78__Medit","DS_reactions_78__ALT","DS_reactions_77__Medit","DS_reactions_67__Medit","DS_reactions_67__ALT","DS_reactions_63","DS_reactions_57__Medit","DS_reactions_56","DS_reactions_55" }, new string[]{ }, true, true ),
				new Sound( "DS_interrupt_success", true, 1.0f, false, false, new string[]{ "ds_interrupt_04_ohwow__Medit","ds_interrupt_10_huh","ds_interrupt_11_wellwellwell","ds_interrupt_11_wellwellwell__ALT" }, new string[]{ }, true, true ),
				new Sound( "DS_interrupt_death", true, 1.0f, false, false, new string[]{ "ds_interrupt_07_yikes__Medit","ds_interrupt_08_jees","ds_interrupt_09_jees","ds_interrupt_02_oww","ds_interrupt_05_oooffff__ALT","ds_interrupt_d_01_oww" }, new string[]{ }, true, true ),
				new Sound( "DS_inactivity_blue", true, 1.0f, false, false, new string[]{ "ds_inactive_B_01","ds_inactive_B_02__Medit","ds_inactive_B_03__Medit","ds_inactive_B_04__Medit","ds_inactive_B_05__Medit" }, new string[]{ }, true, true ),
				new Sound( "DS_inactivity_red", true, 1.0f, false, false, new string[]{ "ds_inactive_R_01","ds_inactive_R_02__Medit","ds_inactive_R_03__Medit","ds_inactive_R_04","ds_inactive_R_05" }, new string[]{ }, true, true ),
				new Sound( "DS_inactivity_redandblue", true, 1.0f, false, false, new string[]{ "ds_inactive_RB_1__Medit","ds_inactive_RB_2__Medit","ds_inactive_RB_3","ds_inactive_RB_4__ALT","ds_inactive_RB_5","ds_inactive_RB_6_mashkeyboard_mixdown" }, new string[]{ }, true, true ),
				new Sound( "DS_sound_check", true, 1.0f, false, false, new string[]{ "DS_soundcheck_bored" }, new string[]{ }, true, true ),
				new Sound( "DS_almostFinishedLevel", true, 1.0f, false, false, new string[]{ "DS_soundcheck_bored" }, new string[]{ }, true, true ),
				new Sound( "DS_diedAtStartOfLevel", true, 1.0f, false, false, new string[]{ "DS_diefast_slowstart","DS_diefast_80percentroomforimprove","DS_diefast_badstart","DS_diefast_giveanswer","DS_diefast_candobetterthanthat","DS_diefast_meanttobesmarter","DS_diefast_80perfectthisearly","DS_diefast_numerousiterations","DS_diefast_notevenclose","DS_diefast_notofftogreatstart","DS_diefast_5percent","DS_diefast_longway2go","DS_diefast_explode","DS_diefast_swingmiss" }, new string[]{ }, true, false ),
				new Sound( "DS_doingTheSameThing", true, 1.0f, false, false, new string[]{ "DS_soundcheck_bored" }, new string[]{ }, true, true ),
				new Sound( "DS_newBehaviour", true, 1.0f, false, false, new string[]{ "DS_goodfinish_neverseenthathappen","DS_wow_neverseenbefore","DS_wow_wherelearndothat","DS_goodfinish_iveseeneverything" }, new string[]{ }, true, false ),
				new Sound( "DS_midLevel", true, 1.0f, false, false, new string[]{ "DS_idleVO_humming","DS_idleVO_needsomewater","DS_idleVO_whatsthatsmell","DS_idleVO_lowcoffee","DS_idleVO_rubiks","DS_idleVO_eatingchips_mixdown","DS_idleVO_nottryingtorush","ds_idleVO_robotsoup","DS_idle_yoyo_mixdown","DS_almost_almost_A","DS_almost_almost_B","DS_almost_bringhome_A","DS_almost_bringhome_B","DS_almost_failsuccess_A","DS_almost_failsuccess_B","DS_almost_finishthis_A","DS_almost_finishthis_B","DS_almost_focused_A","DS_almost_focused_B","DS_almost_gottabe_A","DS_almost_gottabe_B","DS_almost_isthisit_A","DS_almost_keephead_A","DS_almost_keephead_B","DS_almost_loseit_A","DS_almost_loseit_B","DS_almost_messup_A","DS_almost_messup_B","DS_almost_messup_C","DS_almost_soclose_A","DS_almost_soclose_B","DS_almost_soclose_C" }, new string[]{ }, true, false ),
				new Sound( "DS_wow_dancing", true, 1.0f, false, false, new string[]{ "DS_wow_nicemoves","DS_dance_dancefloor","DS_dance_goodmoves","DS_dance_jiggy","DS_dance_showoff","DS_dance_socute","DS_dance_yogo" }, new string[]{ }, true, true ),
				new Sound( "DS_wow_carryme", true, 1.0f, false, false, new string[]{ "DS_wow_thinklearning" }, new string[]{ }, true, true ),
				new Sound( "DS_wow_explode", true, 1.0f, false, false, new string[]{ "DS_wow_neverseenbefore_B","DS_death_neverseenthat" }, new string[]{ }, true, true ),
				new Sound( "DS_wow_selfkill", true, 1.0f, false, false, new string[]{ "DS_wow_unexpected" }, new string[]{ }, true, true ),
				new Sound( "DS_wow_teleport", true, 1.0f, false, false, new string[]{ "DS_wow_thatsnew" }, new string[]{ }, true, true ),
				new Sound( "DS_wow_pushblock", true, 1.0f, false, false, new string[]{ "DS_wow_howdtheyfigure" }, new string[]{ }, true, true ),
				new Sound( "DEMO_intro", true, 1.0f, false, false, new string[]{ "DS_demo_intro_complete" }, new string[]{ }, true, true ),
				new Sound( "DEMO_level1_start", true, 1.0f, false, false, new string[]{ "DS_demo_whattodo_complete" }, new string[]{ }, true, true ),
				new Sound( "DEMO_level1_end", true, 1.0f, false, false, new string[]{ "DS_demo_thatwasquick_compelte" }, new string[]{ }, true, true ),
				new Sound( "DEMO_level2_start", true, 1.0f, false, false, new string[]{ "DS_demo_ocularcontact_complete" }, new string[]{ }, true, true ),
				new Sound( "DEMO_level3_start", true, 1.0f, false, false, new string[]{ "DS_demo_whatsbehindyou_complete" }, new string[]{ }, true, true ),
				new Sound( "DEMO_level4_start", true, 1.0f, false, false, new string[]{ "DS_demo_IRISgrandma_complete" }, new string[]{ }, true, true ),
				new Sound( "DEMO_level5_start", true, 1.0f, false, false, new string[]{ "DS_demo_bathroom_complete" }, new string[]{ }, true, true ),
				new Sound( "DEMO_level6_loading", true, 1.0f, false, false, new string[]{ "DS_demo_humming_complete" }, new string[]{ }, true, true ),
				new Sound( "DEMO_level6_start", true, 1.0f, false, false, new string[]{ "DS_demo_whydyingsomuch_complete" }, new string[]{ }, true, true ),
				new Sound( "DEMO_level7_start", true, 1.0f, false, false, new string[]{ "DS_demo_readmanual_complete" }, new string[]{ }, true, true ),
				new Sound( "DEMO_level8_start", true, 1.0f, false, false, new string[]{ "DS_demo_someonebehindyou_complete" }, new string[]{ }, true, true ),
				new Sound( "DEMO_level9_start", true, 1.0f, false, false, new string[]{ "DS_demo_selfie_complete" }, new string[]{ }, true, true ),
				new Sound( "DEMO_level10_start", true, 1.0f, false, false, new string[]{ "DS_demo_howlongtest_complete" }, new string[]{ }, true, true ),
				new Sound( "DEMO_end", true, 1.0f, false, false, new string[]{ "DS_demo_end_iqualified_complete" }, new string[]{ }, true, true ),
				new Sound( "DEMO_endscreen", true, 1.0f, false, false, new string[]{ "DS_demo_end_alotoflevels_complete" }, new string[]{ }, true, true ),
				new Sound( "DEMO_endscreen_switch", true, 1.0f, false, false, new string[]{ "DS_demo_end_bathroomfun_complete_SWITCH" }, new string[]{ }, true, true )
			};


		}

		/// <summary>
		/// Hands out a new enumerator on each call, so two loops over the same sheet keep separate
		/// positions and do not disturb each other.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			// The enumerator keeps a reference to this sheet rather than to _rows, so it reads
			// whatever array the sheet holds at the moment of each access.
			return new SheetEnumerator( this );
		}

		/// <summary>
		/// Walks the sheet's rows by position from 0 up to Length - 1. It keeps no copy and no
		/// record of changes, so any change to the sheet's array shows up during the walk.
		/// </summary>
		private class SheetEnumerator : IEnumerator
		{
			/// <summary>
			/// The sheet being walked; as a nested class this enumerator may read the sheet's
			/// private _rows directly.
			/// </summary>
			SheetSound t;
			/// <summary>
			/// Starts one before the first row, so the first MoveNext lands on index 0; Reset puts
			/// it back here.
			/// </summary>
			int idx = -1;

			public SheetEnumerator( SheetSound t )
			{
				this.t = t;
			}

			/// <summary>
			/// Advances by one and reports whether a row is there. Trace with 120 rows: calls 1 to
			/// 120 move idx from -1 to 119 and return true. The 121st call finds that 119 is not
			/// below 119 and returns false, leaving idx at 119.
			/// </summary>
			public bool MoveNext( )
			{
				// The test runs before the increment, so idx never moves past the last valid
				// index. With an empty array the test is -1 < -1, which is false, so the first
				// call would already return false.
				if ( idx < t._rows.Length - 1 )
				{
					// The increment happens only on the success path, so after the end is reached
					// Current still points at the last row.
					idx++;
					return true;
				}
				// Calls after the end keep returning false and leave idx unchanged.
				return false;
			}

			/// <summary>
			/// Rewinds so the next MoveNext starts again at row 0.
			/// </summary>
			public void Reset( )
			{
				// Sets the same starting value as the field initializer, so a reset enumerator
				// behaves like a new one.
				idx = -1;
			}

			/// <summary>
			/// Returns the row at the current position as object. It only has meaning after a
			/// MoveNext that returned true.
			/// </summary>
			public object Current
			{
				get
				{
					// Indexes the sheet's live array on every read. Before the first MoveNext, or
					// right after Reset, idx is -1 and this throws IndexOutOfRangeException. If
					// Init replaced the array partway through a walk, later reads come from the
					// new array.
					return t._rows[ idx ];
				}
			}
		}

		/// <summary>
		/// Gets the length.
		/// </summary>
		public int Length
		{
			// Reports the size of whatever array is held, which is 120 both before and after Init,
			// so it cannot show whether Init has run.
			get
			{
				return _rows.Length;
			}
		}

		/// <summary>
		/// A reference to each item, with its ID string being the accessor.
		/// </summary>
		public Sound this [ string id ]
		{
			get
			{
				// Linear search in array order, so a lookup costs up to 120 string comparisons.
				// For example, this["teleport"] compares indices 0 to 4 and returns the row at 4,
				// the same object the teleport property returns.
				for ( int i = 0; i < _rows.Length; i++ )
				{
					// String == compares ordinally and is case-sensitive, so "Teleport" matches
					// nothing. With duplicate ids the first row in array order wins. A null
					// argument matches only a row whose id is null.
					if ( _rows[ i ].id == id )
						return _rows[ i ];
				}

				// A missing id yields null rather than an exception, so callers must check the
				// result before using it.
				return null;
			}
		}

		/// <summary>
		/// A reference to each item, with its index as the accessor.
		/// </summary>
		public Sound this [ int index ]
		{
			get
			{
				// No bounds check of its own: an index outside 0 to Length - 1 throws
				// IndexOutOfRangeException from the array access, and before Init any valid index
				// returns null.
				return _rows[ index ];
			}
		}

		/// <summary>
		/// Checks to see if this SheetObject list contains a specific id key.
		/// </summary>
		public bool ContainsKey( string key )
		{
			// Uses the same scan and the same comparison as the string indexer. After Init,
			// ContainsKey(id) is therefore true exactly when this[id] returns a row.
			for ( int i = 0; i < _rows.Length; i++ )
			{
				// Stops at the first match; ContainsKey("win") returns true after comparing
				// indices 0 to 16.
				if ( _rows[ i ].id == key )
					return true;
			}

			// Reached only after every row has been compared, so a miss always costs Length
			// comparisons.
			return false;
		}

		/// <summary>
		/// Returns the collection as an array.
		/// </summary>
		public Sound[] ToArray( )
		{
			// Returns the backing array itself, not a copy. Writing a slot of the result changes
			// what the indexers, the named properties, Random and any enumerator return, until
			// Init replaces the array.
			return _rows;
		}

		/// <summary>
		/// Returns a random item in the collection.
		/// </summary>
		public Sound Random( )
		{
			// The int overload of UnityEngine.Random.Range excludes its upper bound. With 120 rows
			// the index falls in 0 to 119, and each row has the same chance.
			int rndIndex = UnityEngine.Random.Range( 0, _rows.Length );
			// Before Init this returns null, because every slot is still empty.
			return _rows[ rndIndex ];
		}

		/// <summary>
		/// Each named property returns the row at a fixed position written into its getter. It
		/// never compares ids, so the name-to-row mapping holds only while Init keeps its rows in
		/// this order.
		/// </summary>
		public Sound death { get { return _rows[ 0 ]; } }

		public Sound explosion { get { return _rows[ 1 ]; } }

		public Sound pressurePlate { get { return _rows[ 2 ]; } }

		public Sound pressurePlateOff { get { return _rows[ 3 ]; } }

		public Sound teleport { get { return _rows[ 4 ]; } }

		/// <summary>
		/// selfDestructBeep, at 5, and botVoice, at 9, are the only rows that pass true in the
		/// fourth argument, the playOnController column of labels.
		/// </summary>
		public Sound selfDestructBeep { get { return _rows[ 5 ]; } }

		public Sound paNoise { get { return _rows[ 6 ]; } }

		public Sound pickup { get { return _rows[ 7 ]; } }

		public Sound tripWire { get { return _rows[ 8 ]; } }

		public Sound botVoice { get { return _rows[ 9 ]; } }

		public Sound lightOn { get { return _rows[ 10 ]; } }

		public Sound lightOff { get { return _rows[ 11 ]; } }

		public Sound newLevel { get { return _rows[ 12 ]; } }

		/// <summary>
		/// start, at 13, is the only row among 0 to 26 that passes true in the fifth argument, the
		/// stopIfVoicePlaying column.
		/// </summary>
		public Sound start { get { return _rows[ 13 ]; } }

		public Sound trapUp { get { return _rows[ 14 ]; } }

		public Sound trapDown { get { return _rows[ 15 ]; } }

		public Sound win { get { return _rows[ 16 ]; } }

		/// <summary>
		/// thruTheGate, at 17, and consoleBoot, at 26, are separate Sound objects whose file lists
		/// name the same single file.
		/// </summary>
		public Sound thruTheGate { get { return _rows[ 17 ]; } }

		public Sound ui_forward { get { return _rows[ 18 ]; } }

		public Sound ui_back { get { return _rows[ 19 ]; } }

		public Sound ui_scroll { get { return _rows[ 20 ]; } }

		public Sound hydraulicOn { get { return _rows[ 21 ]; } }

		public Sound hydraulicOff { get { return _rows[ 22 ]; } }

		public Sound laser_activate { get { return _rows[ 23 ]; } }

		public Sound laser_deactivate { get { return _rows[ 24 ]; } }

		public Sound computerBleep { get { return _rows[ 25 ]; } }

		public Sound consoleBoot { get { return _rows[ 26 ]; } }

		/// <summary>
		/// Index 27 is the first row that passes true for the voice flag; every named property from
		/// here to the end returns a row built with volume 1.0.
		/// </summary>
		public Sound cutscene_Intro { get { return _rows[ 27 ]; } }

		public Sound cutscene_whatsitlike { get { return _rows[ 28 ]; } }

		public Sound cutscene_pressthebluebutton { get { return _rows[ 29 ]; } }

		public Sound cutscene_makeitpast24 { get { return _rows[ 30 ]; } }

		public Sound cutscene_level25 { get { return _rows[ 31 ]; } }

		public Sound cutscene_janitorbots { get { return _rows[ 32 ]; } }

		public Sound cutscene_skiplunch { get { return _rows[ 33 ]; } }

		public Sound cutscene_celebrationMode { get { return _rows[ 34 ]; } }

		public Sound cutscene_dont_erase_them { get { return _rows[ 35 ]; } }

		public Sound finalStoryVO { get { return _rows[ 36 ]; } }

		public Sound DS_getToTheCircles { get { return _rows[ 37 ]; } }

		public Sound randomVO_13_primedirectives { get { return _rows[ 38 ]; } }

		public Sound DS_discover_lasers { get { return _rows[ 39 ]; } }

		public Sound DS_discover_decals { get { return _rows[ 40 ]; } }

		public Sound DS_discover_spikes { get { return _rows[ 41 ]; } }

		public Sound DS_discover_ghostbox { get { return _rows[ 42 ]; } }

		public Sound DS_banter_bored { get { return _rows[ 43 ]; } }

		public Sound DS_banter_drunk { get { return _rows[ 44 ]; } }

		public Sound DS_banter_bathroom { get { return _rows[ 45 ]; } }

		public Sound DS_banter_OSjoke1 { get { return _rows[ 46 ]; } }

		public Sound DS_banter_OSjoke2 { get { return _rows[ 47 ]; } }

		public Sound DS_banter_OSjoke3 { get { return _rows[ 48 ]; } }

		public Sound DS_banter_OSjoke4 { get { return _rows[ 49 ]; } }

		public Sound DS_banter_OSjoke5 { get { return _rows[ 50 ]; } }

		public Sound DS_banter_whatsthepoint { get { return _rows[ 51 ]; } }

		public Sound randomVO_05_coffee { get { return _rows[ 52 ]; } }

		public Sound DS_banter_Iris { get { return _rows[ 53 ]; } }

		public Sound DS_messing_multispawn { get { return _rows[ 54 ]; } }

		public Sound DS_pressing_buttons { get { return _rows[ 55 ]; } }

		public Sound DS_messing_reverse_off { get { return _rows[ 56 ]; } }

		public Sound DS_messing_disable { get { return _rows[ 57 ]; } }

		public Sound DS_knockknock_A { get { return _rows[ 58 ]; } }

		public Sound DS_knockknock_B { get { return _rows[ 59 ]; } }

		public Sound DS_humming { get { return _rows[ 60 ]; } }

		public Sound DS_otherjobs { get { return _rows[ 61 ]; } }

		public Sound DS_number { get { return _rows[ 62 ]; } }

		public Sound DS_memes { get { return _rows[ 63 ]; } }

		public Sound DS_cafe { get { return _rows[ 64 ]; } }

		public Sound DS_endVO_savethem01 { get { return _rows[ 65 ]; } }

		public Sound DS_endVO_savethem02 { get { return _rows[ 66 ]; } }

		public Sound DS_endVO_savethem03 { get { return _rows[ 67 ]; } }

		public Sound DS_endVO_savethem04 { get { return _rows[ 68 ]; } }

		public Sound DS_endVO_savethem05 { get { return _rows[ 69 ]; } }

		public Sound DS_endVO_savethem06 { get { return _rows[ 70 ]; } }

		public Sound DS_endVO_savethem07 { get { return _rows[ 71 ]; } }

		public Sound DS_email_lunchtheft { get { return _rows[ 72 ]; } }

		public Sound DS_email_karaoke { get { return _rows[ 73 ]; } }

		public Sound DS_email_volunteers { get { return _rows[ 74 ]; } }

		public Sound DS_email_relations { get { return _rows[ 75 ]; } }

		public Sound DS_email_picnic { get { return _rows[ 76 ]; } }

		public Sound DS_email_kindaFunny { get { return _rows[ 77 ]; } }

		public Sound DS_email_destructoid { get { return _rows[ 78 ]; } }

		public Sound DS_email_polygon { get { return _rows[ 79 ]; } }

		public Sound DS_email_yt { get { return _rows[ 80 ]; } }

		public Sound DS_email_journalists { get { return _rows[ 81 ]; } }

		public Sound DS_find_hidden { get { return _rows[ 82 ]; } }

		public Sound DS_random_start { get { return _rows[ 83 ]; } }

		/// <summary>
		/// DS_reactions_good, at 84, and DS_reactions_bad, at 85, are the only rows after index 26
		/// that pass true in the stopIfVoicePlaying column.
		/// </summary>
		public Sound DS_reactions_good { get { return _rows[ 84 ]; } }

		public Sound DS_reactions_bad { get { return _rows[ 85 ]; } }

		public Sound DS_tooManyDeaths { get { return _rows[ 86 ]; } }

		public Sound DS_interrupt_success { get { return _rows[ 87 ]; } }

		public Sound DS_interrupt_death { get { return _rows[ 88 ]; } }

		public Sound DS_inactivity_blue { get { return _rows[ 89 ]; } }

		public Sound DS_inactivity_red { get { return _rows[ 90 ]; } }

		public Sound DS_inactivity_redandblue { get { return _rows[ 91 ]; } }

		/// <summary>
		/// DS_sound_check, at 92, DS_almostFinishedLevel, at 93, and DS_doingTheSameThing, at 95,
		/// are three distinct rows that list the same single file name.
		/// </summary>
		public Sound DS_sound_check { get { return _rows[ 92 ]; } }

		public Sound DS_almostFinishedLevel { get { return _rows[ 93 ]; } }

		/// <summary>
		/// DS_diedAtStartOfLevel, at 94, DS_newBehaviour, at 96, and DS_midLevel, at 97, pass true
		/// in the nonRepeatPlay column but false in the refillPool column. Every other row sets
		/// those two columns to the same value.
		/// </summary>
		public Sound DS_diedAtStartOfLevel { get { return _rows[ 94 ]; } }

		public Sound DS_doingTheSameThing { get { return _rows[ 95 ]; } }

		public Sound DS_newBehaviour { get { return _rows[ 96 ]; } }

		public Sound DS_midLevel { get { return _rows[ 97 ]; } }

		public Sound DS_wow_dancing { get { return _rows[ 98 ]; } }

		public Sound DS_wow_carryme { get { return _rows[ 99 ]; } }

		public Sound DS_wow_explode { get { return _rows[ 100 ]; } }

		public Sound DS_wow_selfkill { get { return _rows[ 101 ]; } }

		public Sound DS_wow_teleport { get { return _rows[ 102 ]; } }

		public Sound DS_wow_pushblock { get { return _rows[ 103 ]; } }

		/// <summary>
		/// Indices 104 to 119 each hold a row with exactly one file and no alternate files.
		/// </summary>
		public Sound DEMO_intro { get { return _rows[ 104 ]; } }

		public Sound DEMO_level1_start { get { return _rows[ 105 ]; } }

		public Sound DEMO_level1_end { get { return _rows[ 106 ]; } }

		public Sound DEMO_level2_start { get { return _rows[ 107 ]; } }

		public Sound DEMO_level3_start { get { return _rows[ 108 ]; } }

		public Sound DEMO_level4_start { get { return _rows[ 109 ]; } }

		public Sound DEMO_level5_start { get { return _rows[ 110 ]; } }

		public Sound DEMO_level6_loading { get { return _rows[ 111 ]; } }

		public Sound DEMO_level6_start { get { return _rows[ 112 ]; } }

		public Sound DEMO_level7_start { get { return _rows[ 113 ]; } }

		public Sound DEMO_level8_start { get { return _rows[ 114 ]; } }

		public Sound DEMO_level9_start { get { return _rows[ 115 ]; } }

		public Sound DEMO_level10_start { get { return _rows[ 116 ]; } }

		public Sound DEMO_end { get { return _rows[ 117 ]; } }

		public Sound DEMO_endscreen { get { return _rows[ 118 ]; } }

		/// <summary>
		/// Index 119 is the last slot. A row appended to Init after this one gets no named
		/// property; it is reachable only by id, by integer index, by enumeration or through
		/// Random.
		/// </summary>
		public Sound DEMO_endscreen_switch { get { return _rows[ 119 ]; } }

	} // End of SheetSound
}
