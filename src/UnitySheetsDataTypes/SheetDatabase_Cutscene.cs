/*
 * Holds the cutscene table as code. Cutscene adds constructors that fill inherited fields from one
 * row of values, and SheetCutscene builds a fixed array of twelve such rows in Init. Rows can be
 * read by position (the int indexer, the named properties and Random), by id (a linear scan), or
 * by foreach through a private enumerator that reads the sheet's current array. Init must run
 * before any lookup, because until then the array holds only null slots. ToArray hands back the
 * internal array itself, so the sheet and its callers share the same rows.
 */
using UnityEngine;
using System;
using System.Collections;

namespace UnitySheetsDataTypes
{
    /// <summary>
    /// Adds constructors to DCutscene. The parameterless one sets nothing itself, so fields keep
    /// whatever values the base type gives them.
    /// </summary>
    public class Cutscene : DCutscene
    {


        #region Constructors 

        public Cutscene()
        {

        }

        /// <summary>
        /// Copies each argument into the inherited field of the same name, forming one row of the
        /// cutscene sheet. The two float arrays are stored as the references passed in, so a caller
        /// that changes them later also changes this row.
        /// </summary>
        public Cutscene(string id, string voiceoverSoundId, bool includeSideBar, string part1Title, float part1Duration, string part1Column1, string part1Column2, float[] part1TimeGap, string part2Title, float part2Duration, string part2Column1, string part2Column2, float[] part2TimeGap)
        {

            this.id = id;
            this.voiceoverSoundId = voiceoverSoundId;
            this.includeSideBar = includeSideBar;
            this.part1Title = part1Title;
            this.part1Duration = part1Duration;
            this.part1Column1 = part1Column1;
            this.part1Column2 = part1Column2;
            this.part1TimeGap = part1TimeGap;
            this.part2Title = part2Title;
            this.part2Duration = part2Duration;
            this.part2Column1 = part2Column1;
            this.part2Column2 = part2Column2;
            this.part2TimeGap = part2TimeGap;
        }

        #endregion 
        
    }



    public class SheetCutscene : IEnumerable
    {

        /// <summary>
        /// A fixed timestamp set when the sheet object is created; Init does not touch it.
        /// </summary>
        public DateTime updated = new DateTime(2018, 3, 27, 3, 32, 39);
       	/// <summary>
       	/// Column headings, thirteen in all, in the same order as the thirteen parameters of the
       	/// full Cutscene constructor. Some headings carry a type prefix and some do not, so they do
       	/// not match the field names character for character.
       	/// </summary>
       	public string[] labels = new string[] {	"id", "voiceoverSoundId", "bool includeSideBar", "string part1Title", "float part1Duration", "string part1Column1", "string part1Column2", "float[] part1TimeGap", "string part2Title", "float part2Duration", "string part2Column1", "string part2Column2", "float[] part2TimeGap"};

        /// <summary>
        /// Holds twelve null slots until Init replaces the array. Before Init, Length already
        /// reports 12 and the position-based getters return null, while the id lookups dereference
        /// a null row and throw, so Init must run first.
        /// </summary>
        private Cutscene[] _rows = new Cutscene[12];

        /// <summary>
        /// Creating the sheet builds no rows; Init has to be called afterwards.
        /// </summary>
        public SheetCutscene() 
        { 
            
        }

        /// <summary>
        /// Replaces _rows with a new twelve-row array each time it is called. Row order is part of
        /// the contract: the named properties below read fixed positions, so inserting, removing or
        /// reordering rows here shifts what each of them returns. In every row part1TimeGap is
        /// empty and part1Column2 is blank, and only the first and eleventh rows set
        /// includeSideBar. Rows handed out before a second call stay with the old array.
        /// </summary>
        public void Init()
        {
            _rows = new Cutscene[]
            {
				new Cutscene("cutscene_Intro","cutscene_Intro", true ,"INITIALIZING...", 8f,"","",new float[]{},"LOADING EMPLOYEE DETAILS", 4.5f,"// Name |DAVID VALENZUELA\n// Position |TESTING TECHNICIAN\n// Employee ranking |#8634\n// Cubicle location |VAX SHAFT LEVEL 1\n\n[-- INITIATING --]\n[-- ROBOTICS ARTIFICIAL INTELLIGENCE TEST --]\n[-- [#538632] --]\n\n|SYSTEM DOWNLOADING\n  & head -20 /var/log/boot.log\n|// DOWNLOADING D2 HAZARDS\n    [e4rat-preload] Open\n    [e4rat-preload] 6693 files scanned\n|// PRE-LOADING TEST PARAMETERS\n    [e4rat-preload] BASIC CONTROL ","[//// ....]\n[Level One]\n[//// ....]\n[//// ....]\n\n[#538632]",new float[]{ 0.1f, 0.1f, 0.1f, 0.1f, 0.1f, 0.5f, 0.5f, 0.5f, 0.1f, 0.1f, 0.1f, 0.1f, 0.1f, 0.1f, 0.1f, 0.1f, 0.1f })
				, new Cutscene("cutscene_whatsitlike","cutscene_whatsitlike", false ,"LOADING TEST 09", 6f,"STUFF","",new float[]{},"TEST 09 : 'GREETINGS'", 6f,"// Name |DAVID VALENZUELA\n// Position |TESTING TECHNICIAN\n// Employee ranking |#8634\n// Cubicle location |VAX SHAFT LEVEL 1\n|SYSTEM DOWNLOADING\n  & head -20 /var/log/boot.log\n|// DOWNLOADING D2 HAZARDS\n    [e4rat-preload] Open\n    [e4rat-preload] 816 files scanned\n\n|// PRE-LOADING TEST PARAMETERS\n    [e4rat-preload] STACKING FUNCTIONALITY ","[//// ....]\n[Level One]\n[//// ....]\n[//// ....]",new float[]{ 0.1f, 0.1f, 0.1f, 0.1f, 0.5f, 0.1f, 0.1f, 0.1f, 0.1f, 0f, 0.5f, 0.1f, 0.1f })
				, new Cutscene("cutscene_pressthebluebutton","cutscene_pressthebluebutton", false ,"LOADING TEST 18", 2f,"STUFF","",new float[]{},"TEST 18 : 'TOW THE LINE'", 10f,"** ERROR 420 DETECTED ** \nFLUCTUATIONS AUTONOMOUS CONTROL MATRIX\nRESET A.I. QUANTUM DETERMINATION LEVELS\n\n// Name |DAVID VALENZUELA\n// Position |TESTING TECHNICIAN\n// Employee ranking |#8634\n// Cubicle location |VAX SHAFT LEVEL 1\n|SYSTEM DOWNLOADING\n  & head -20 /var/log/boot.log\n|// DOWNLOADING D2 HAZARDS\n    [e4rat-preload] Open\n    [e4rat-preload] 420 files scanned\n\n|// PRE-LOADING TEST PARAMETERS\n    [e4rat-preload] DEATH SPIKES\n\n","[WARNING]\n[ALERT]\n[TIP]\n\n[//// ....]\n[Level One]\n[//// ....]\n[//// ....]\n\n\n\n\n\n",new float[]{ 0.2f, 0.2f, 0.2f, 0.1f, 0.1f, 0.1f, 0.1f, 0.1f, 0.1f, 0f, 0.5f, 0.1f, 0.1f, 0.5f, 0.1f, 0.1f, 0.1f, 0.1f, 0.1f, 0.1f })
				, new Cutscene("cutscene_makeitpast24","cutscene_makeitpast24", false ,"LOADING TEST 24", 3f,"STUFF","",new float[]{},"TEST 24 : 'CUBE COMPANION'", 2f,"// Name |DAVID VALENZUELA\n// Position |TESTING TECHNICIAN\n// Employee ranking |#8634\n// Cubicle location |VAX SHAFT LEVEL 1\n|SYSTEM DOWNLOADING\n  & head -20 /var/log/boot.log\n|// DOWNLOADING D2 HAZARDS\n    [e4rat-preload] Open\n    [e4rat-preload] 816 files scanned\n\n|// PRE-LOADING TEST PARAMETERS\n    [e4rat-preload] DEATH LASERS\n    [e4rat-preload] PUSH BLOCK FUNCTIONALITY ","[//// ....]\n[Level One]\n\n\n\n-0.7738135\n\n\n\n\n\nZAPPY-ZAP\nPUSHY-PUSH",new float[]{ 0.1f, 0.1f, 0.1f, 0.1f, 0.5f, 0.1f, 0.1f, 0.1f, 0.1f, 0f, 0.5f, 0.1f, 0.1f })
				, new Cutscene("cutscene_level25","cutscene_level25", false ,"LOADING TEST 25", 3f,"STUFF","",new float[]{},"TEST 25 : 'CATCH & RELEASE'", 2f,"// Name |DAVID VALENZUELA\n// Position |TESTING TECHNICIAN\n// Employee ranking |#8634\n// Cubicle location |VAX SHAFT LEVEL 1\n|SYSTEM DOWNLOADING\n  & head -20 /var/log/boot.log\n|// DOWNLOADING D2 HAZARDS\n    [e4rat-preload] Open\n    [e4rat-preload] 311 files scanned\n\n|// PRE-LOADING TEST PARAMETERS\n    [e4rat-preload] DEATH LASERS\n    [e4rat-preload] PUSH BLOCK FUNCTIONALITY ","[//// ....]\n[Level One]",new float[]{ 0.1f, 0.1f, 0.1f, 0.1f, 0.5f, 0.1f, 0.1f, 0.1f, 0.1f, 0f, 0.5f, 0.1f, 0.1f, 0.1f, 0.1f })
				, new Cutscene("cutscene_janitorbots","cutscene_janitorbots", false ,"LOADING TEST 34", 3f,"STUFF","",new float[]{},"TEST 34 : 'LOCKED AWAY'", 2f,"// Name |DAVID VALENZUELA\n// Position |TESTING TECHNICIAN\n// Employee ranking |#8634\n// Cubicle location |VAX SHAFT LEVEL 1\n|SYSTEM DOWNLOADING\n  & head -20 /var/log/boot.log\n|// DOWNLOADING D2 HAZARDS\n    [e4rat-preload] Open\n    [e4rat-preload] 9855 files scanned\n\n|// PRE-LOADING TEST PARAMETERS\n    [e4rat-preload] DEATH LASERS\n    [e4rat-preload] TRIP WIRE FUNCTIONALITY","[//// ....]\n[Level One]\n-4556",new float[]{ 0.1f, 0.1f, 0.1f, 0.1f, 0.5f, 0.1f, 0.1f, 0.1f, 0.1f, 0f, 0.5f, 0.1f, 0.1f })
				, new Cutscene("cutscene_pressingbuttons","#REF!", false ,"LOADING TEST 38", 5f,"STUFF","",new float[]{},"", 15f,"**  LIE DETECTED **\n\n// Name |DAVID VALENZUELA\n// Position |TESTING TECHNICIAN\n// Employee ranking |#8634\n// Cubicle location |VAX SHAFT LEVEL 1\n|SYSTEM DOWNLOADING\n  & head -20 /var/log/boot.log\n|// DOWNLOADING D2 HAZARDS\n    [e4rat-preload] Open\n    [e4rat-preload] 187 files scanned\n\n** SYSTEM WARNING **\nUNLOCKING SUPPLEMENTARY TESTING \nPROTOCOLS \n\nPLEASE PROCEED WITH CAUTION.\n\n|// PRE-LOADING TEST PARAMETERS\n    [e4rat-preload] DEATH LASERS\n    [e4rat-preload] TRIP WIRE FUNCTIONALITY\n\n","\n\n[//// ....]\n[Level One]\n\n\n\n\n\n\n\n\n[//SYSTEM ALERT]\n[//SPAWN OVERLOAD]\n[//CAUTION]\n",new float[]{ 0.5f, 0.1f, 0.1f, 0.1f, 0.1f, 0.1f, 0.1f, 0.1f, 0.1f, 0.1f, 0.1f, 0.1f, 0.1f, 0.1f, 0.1f, 0.1f, 0.1f, 0.1f, 0.1f, 0.1f, 0.1f, 0.1f, 0.1f })
				, new Cutscene("cutscene_skiplunch","cutscene_skiplunch", false ,"LOADING TEST 38", 5f,"STUFF","",new float[]{},"TEST 38 : 'TEST 6 FINAL V3 APPROVEDX'", 5f,"// Name |DAVID VALENZUELA\n// Position |TESTING TECHNICIAN\n// Employee ranking |#8634\n// Cubicle location |VAX SHAFT LEVEL 1\n|SYSTEM DOWNLOADING\n  & head -20 /var/log/boot.log\n|// DOWNLOADING D2 HAZARDS\n    [e4rat-preload] Open\n    [e4rat-preload] 116 files scanned\n\n|// PRE-LOADING TEST PARAMETERS\n    [e4rat-preload] DEATH LASERS ","[//// ....]\n[Level One]\n\n\n\n\n\n\nZAP ZAP \nZAP PEW!",new float[]{ 0.1f, 0.1f, 0.1f, 0.1f, 0.5f, 0.1f, 0.1f, 0.1f, 0.1f, 0f, 0.5f, 0.1f })
				, new Cutscene("cutscene_celebrationMode","cutscene_celebrationMode", false ,"LOADING TEST 66", 5f,"STUFF","",new float[]{},"TEST 66 : 'SAVED OVER'", 5f,"// Name |DAVID VALENZUELA\n// Position |TESTING TECHNICIAN\n// Employee ranking |#8634\n// Cubicle location |VAX SHAFT LEVEL 1\n|SYSTEM DOWNLOADING\n  & head -20 /var/log/boot.log\n|// DOWNLOADING D2 HAZARDS\n    [e4rat-preload] Open\n    [e4rat-preload] 1001 files scanned\n\n|// PRE-LOADING TEST PARAMETERS\n    [e4rat-preload] DEATH SPIKES\n    [e4rat-preload] TRIP WIRE FUNCTIONALITY","[//// ....]\n[Level One]",new float[]{ 0.1f, 0.1f, 0.1f, 0.1f, 0.5f, 0.1f, 0.1f, 0.1f, 0.1f, 0f, 0.5f, 0.1f, 0.1f })
				, new Cutscene("cutscene_dont_erase_them","cutscene_dont_erase_them", false ,"LOADING TEST 72", 5f,"STUFF","",new float[]{},"TEST 72 : 'FERRIS WHEEL'", 5f,"// Name |DAVID VALENZUELA\n// Position |TESTING TECHNICIAN\n// Employee ranking |#8634\n// Cubicle location |VAX SHAFT LEVEL 1\n|SYSTEM DOWNLOADING\n  & head -20 /var/log/boot.log\n|// DOWNLOADING D2 HAZARDS\n    [e4rat-preload] Open\n    [e4rat-preload] 777 files scanned\n\n|// PRE-LOADING TEST PARAMETERS\n    [e4rat-preload] DEATH SPIKES\n    [e4rat-preload] DEATH LASERS \n    [e4rat-preload] TRIP WIRE FUNCTIONALITY\n    [e4rat-preload] PUSH BLOCK FUNCTIONALITY","[//// ....]\n[Level One]",new float[]{ 0.1f, 0.1f, 0.1f, 0.1f, 0.5f, 0.1f, 0.1f, 0.1f, 0.1f, 0f, 0.5f, 0.1f, 0.1f, 0.1f, 0.1f })
				, new Cutscene("cutscene_Intro_DEMO","DEMO_intro", true ,"INITIALIZING...", 5f,"","",new float[]{},"PROBATIONARY EMPLOYEE", 15f,"// Name |DAVID VALENZUELA\n// Position | PROBATIONARY\n// Employee ranking |#9001\n// Cubicle location |VAX SHAFT LEVEL 1\n\n[-- INITIATING --]\n[-- ROBOTICS ARTIFICIAL INTELLIGENCE TEST --]\n[-- [#00001] --]\n\n|SYSTEM DOWNLOADING\n  & head -20 /var/log/boot.log\n|// DOWNLOADING D2 HAZARDS\n    [e4rat-preload] Open\n    [e4rat-preload] 420 files scanned\n|// PRE-LOADING TEST PARAMETERS\n    [e4rat-preload] BASIC CONTROL ","[//// ....]\n[Level One]\n[//// ....]\n[//// ....]\n\n[#00001]",new float[]{ 0.1f, 0.1f, 0.1f, 0.1f, 0.1f, 0.5f, 0.5f, 0.5f, 0.1f, 0.1f, 0.1f, 0.1f, 0.1f, 0.1f, 0.1f, 0.1f, 0.1f })
				, new Cutscene("cutscene_DEMO_middle","DEMO_level6_loading", false ,"LOADING DEMO TEST 06", 5f,"STUFF","",new float[]{},"TEST 06 : 'DEMO'", 1f,"// Name |DAVID VALENZUELA\n// Position | PROBATIONARY\n// Employee ranking |N/A\n// Cubicle location |VAX SHAFT LEVEL 1\n\n[-- INITIATING --]\n[-- ROBOTICS ARTIFICIAL INTELLIGENCE TEST --]\n[-- [#00006] --]\n\n|SYSTEM DOWNLOADING\n  & head -20 /var/log/boot.log\n|// DOWNLOADING D2 HAZARDS\n    [e4rat-preload] Open\n    [e4rat-preload] 1337 files scanned\n|// PRE-LOADING TEST PARAMETERS\n    [e4rat-preload] BASIC CONTROL ","[//// ....]\n[Level Six]\n\n\n\n\n\n\nZAP ZAP \nZAP PEW!",new float[]{ 0.1f, 0.1f, 0.1f, 0.1f, 0.5f, 0.1f, 0.1f, 0.1f, 0.1f, 0f, 0.5f, 0.1f, 0.1f, 0.1f, 0.1f, 0.1f })
            };



        }

        /// <summary>
        /// Each call returns a fresh enumerator positioned before the first row, so nested or
        /// repeated foreach loops do not share a cursor.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return new SheetEnumerator(this);
        }

        /// <summary>
        /// The size of the current array, which is 12 both before and after Init as written.
        /// </summary>
        public int Length
        {
            get { return _rows.Length; }
        }

        /// <summary>
        /// Direct array access with no checks of its own: an index outside 0 to Length-1 throws
        /// IndexOutOfRangeException.
        /// </summary>
        public Cutscene this[int index]
        {
            get
            {
                return _rows[index];
            }
        }

        /// <summary>
        /// Scans linearly by id using ordinal, case-sensitive string equality and returns the first
        /// match. For example, "cutscene_level25" is found at position 4 after five comparisons. An
        /// id that matches no row yields null after all twelve comparisons.
        /// </summary>
        public Cutscene this[string id]
        {
            get
            {
                for (int i = 0; i < _rows.Length; i ++)
                {
                    if (_rows[i].id == id)
                        return _rows[i];
                }
                return null;
            }
        }

        /// <summary>
        /// Performs the same scan as the string indexer but reports only whether a match exists.
        /// Calling ContainsKey and then the indexer walks the array twice, while testing the
        /// indexer's result for null walks it once.
        /// </summary>
        public bool ContainsKey(string key)
        {
            for (int i = 0; i < _rows.Length; i ++)
            {
                if (_rows[i].id == key)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the internal array itself, not a copy, so assigning into it replaces rows the
        /// sheet serves. A later Init does not affect an array returned earlier.
        /// </summary>
        public Cutscene[] ToArray()
        {
            return _rows;
        }

       
		/**
		* Accessing specific rows by name.
		*/ 
		public Cutscene cutscene_Intro { get {return _rows[0]; } } 
		/// <summary>
		/// Each of these getters reads one fixed position that matches the row order in Init. For
		/// example, this one reads position 1, which holds the row with id cutscene_whatsitlike.
		/// Before Init they all return null.
		/// </summary>
		public Cutscene cutscene_whatsitlike { get {return _rows[1]; } } 
		public Cutscene cutscene_pressthebluebutton { get {return _rows[2]; } } 
		public Cutscene cutscene_makeitpast24 { get {return _rows[3]; } } 
		public Cutscene cutscene_level25 { get {return _rows[4]; } } 
		public Cutscene cutscene_janitorbots { get {return _rows[5]; } } 
		public Cutscene cutscene_pressingbuttons { get {return _rows[6]; } } 
		public Cutscene cutscene_skiplunch { get {return _rows[7]; } } 
		public Cutscene cutscene_celebrationMode { get {return _rows[8]; } } 
		public Cutscene cutscene_dont_erase_them { get {return _rows[9]; } } 
		public Cutscene cutscene_Intro_DEMO { get {return _rows[10]; } } 
		public Cutscene cutscene_DEMO_middle { get {return _rows[11]; } } 

        /**
         * Get a random row from the array.
         */
        public Cutscene Random ()
        {
			// UnityEngine.Random.Range with int arguments excludes the upper bound, so the index
			// falls in 0 to Length-1 and each of the twelve rows can be picked.
			return _rows[ UnityEngine.Random.Range(0, _rows.Length) ];
        }

        /**
         * Enumerator - make our class iteratable.
         */ 
		private class SheetEnumerator : IEnumerator 
		{
			/// <summary>
			/// Holds a reference to the owning sheet rather than to its array, so the enumerator
			/// reads whichever array _rows holds at each step.
			/// </summary>
			private SheetCutscene t;
			/// <summary>
			/// Starts one before the first row, so MoveNext must be called before Current is read.
			/// </summary>
			private int idx = -1;

			public SheetEnumerator( SheetCutscene t ) 
			{ 
				this.t = t; 
			} 

			public bool MoveNext() 
			{
				// Advances only while a next row exists. With 12 rows, idx goes from -1 to 11 over
				// twelve true results. The thirteenth call returns false and leaves idx at 11, so
				// Current still yields the last row after that.
				if (idx < t._rows.Length -1) 
				{ 
					idx ++; 
					return true; 
				} 
				return false; 
			} 

			public void Reset() 
			{ 
				// Returns to the starting position, so the next MoveNext lands on the first row
				// again.
				idx =-1; 
			} 

			public object Current
			{ 
				get 
				{	
					// Reading this while idx is still -1 throws IndexOutOfRangeException. The row
					// comes back typed as object, so a foreach over the sheet needs Cutscene as
					// its loop variable type to reach the row's fields.
					return t._rows[idx];	
				}  
			} 
		} 


    }

}
