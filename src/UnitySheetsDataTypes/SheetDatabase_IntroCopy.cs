/*
 * Holds the intro text table as code. IntroCopy adds constructors that copy values into inherited
 * fields, and SheetIntroCopy builds eight fixed rows in Init. The rows are served by position, by
 * key, at random or through foreach. Unlike the other sheets, rows are keyed by their item field
 * rather than an id. Init must run before any lookup, since the array holds only null slots until
 * then.
 */
using UnityEngine;
using System;
using System.Collections;

namespace UnitySheetsDataTypes
{
    public class IntroCopy : DIntroCopy
    {


        #region Constructors 

        public IntroCopy()
        {

        }

        /// <summary>
        /// Copies the four arguments into the inherited fields of the same names. timeGap keeps the
        /// reference passed in rather than a copy.
        /// </summary>
        public IntroCopy(string item, string copy1, string copy2, float[] timeGap)
        {

            this.item = item;
            this.copy1 = copy1;
            this.copy2 = copy2;
            this.timeGap = timeGap;
        }

        #endregion 
        
    }



    public class SheetIntroCopy : IEnumerable
    {

        public DateTime updated = new DateTime(2018, 3, 27, 3, 32, 39);
       	/// <summary>
       	/// Four column headings, in the order of the full constructor's parameters.
       	/// </summary>
       	public string[] labels = new string[] {	"item", "string copy1", "string copy2", "float[] timeGap"};

        /// <summary>
        /// Holds eight null slots until Init runs. Length reports 8 regardless, but key lookups
        /// made before Init dereference a null row and throw.
        /// </summary>
        private IntroCopy[] _rows = new IntroCopy[8];

        public SheetIntroCopy() 
        { 
            
        }

        public void Init()
        {
            // Rows 4 to 7 repeat rows 0 to 3 with item names prefixed by DEMO_. Rows 0, 1, 4 and 5
            // have a blank copy2 and an empty timeGap. The two command-prompt rows each carry a
            // ten-entry timeGap. In the two scanning-data rows, copy1 and copy2 each hold 19
            // newline-separated lines, with a label in copy1 and its value in copy2 at the same
            // line position. Adding or removing a line in one list therefore shifts every later
            // pairing unless the other list changes too.
            _rows = new IntroCopy[]
            {
				new IntroCopy("heading_omnicorp_os_title","OMNICORP D2 OS V0.0.2.8BC","",new float[]{})
				, new IntroCopy("employee_heading_loadingDetails","LOADING EMPLOYEE DETAILS","",new float[]{})
				, new IntroCopy("employeeDetails_data_CommandPrompt","// Name |DAVID VALENZUELA\n// Position |TESTING TECHNICIAN\n// Employee ranking |#8634\n// Cubicle location |VAX SHAFT LEVEL 1\n|SYSTEM DOWNLOADING\n  & head -20 /var/log/boot.log\n|// DOWNLOADING D2 HAZARDS\n    [e4rat-preload] Open\n    [e4rat-preload] 6693 files scanned\n|// PRE-LOADING TEST PARAMETERS","[//// ....]\n[Class 1]\n-4556",new float[]{ 0.1f, 0.1f, 0.1f, 2f, 0.1f, 0.1f, 0.1f, 0.1f, 0.1f, 2f })
				, new IntroCopy("employeeDetails_data_ScanningData","Weight\nBMI\nHair Colour\nBlood Type\nAllergies\nMyers-Briggs\nProductivity\nHR Infringements\nHrs since last error\nHealth Ranking\nAddictions\nLast Nightmare\nChildhood Crush\nCredit Score\nSiblings\nLast Kiss\nFavourite Restaurant\nLast haircut\nFavourite Movie","152\n14.6%\nBrown\n0-\nBees\nESTP\n25%\n14\n2\nB-\nGummy Worms\n34hrs ago\nWendy Peffercorn\nC-\n2\n21876 hrs ago\nGalaxy Grill\n1306 hrs ago\nTed 5",new float[]{})
				, new IntroCopy("DEMO_heading_omnicorp_os_title","OMNICORP D2 OS V0.0.2.8BC","",new float[]{})
				, new IntroCopy("DEMO_employee_heading_loadingDetails","LOADING PROBATIONARY DETAILS","",new float[]{})
				, new IntroCopy("DEMO_employeeDetails_data_CommandPrompt","// Name |DAVID VALENZUELA\n// Position |PROBATIONARY\n// Employee ranking |#9001\n// Cubicle location |VAX SHAFT LEVEL 1\n|DEMO DOWNLOADING\n  & head -20 /var/log/boot.log\n|// DOWNLOADING D2 HAZARDS\n    [e4rat-preload] Open\n    [e4rat-preload] 420 files scanned\n|// PRE-LOADING DEMO PARAMETERS","[//// ....]\n[Class P]\n00000",new float[]{ 0.1f, 0.1f, 0.1f, 2f, 0.1f, 0.1f, 0.1f, 0.1f, 0.1f, 2f })
				, new IntroCopy("DEMO_employeeDetails_data_ScanningData","Weight\nBMI\nHair Colour\nBlood Type\nAllergies\nMyers-Briggs\nProductivity\nHR Infringements\nHrs since last error\nHealth Ranking\nAddictions\nLast Nightmare\nChildhood Crush\nCredit Score\nSiblings\nLast Kiss\nFavourite Restaurant\nLast haircut\nFavourite Movie","152\n8.6%\nBrown\n0-\nBees\nESTP\n100%\n0\nN/A\nA\nGummy Worms\n34hrs ago\nWendy Peffercorn\nB\n2\n574 hrs ago\nGalaxy Grill\n1306 hrs ago\nTed 5",new float[]{})
            };



        }

        public IEnumerator GetEnumerator()
        {
            return new SheetEnumerator(this);
        }

        public int Length
        {
            get { return _rows.Length; }
        }

        public IntroCopy this[int index]
        {
            get
            {
                return _rows[index];
            }
        }

        /// <summary>
        /// Matches on item, not id, using exact ordinal string equality, and returns the first
        /// matching row or null. For example, "employee_heading_loadingDetails" is found at
        /// position 1 after two comparisons, while the same text with a DEMO_ prefix is a separate
        /// key at position 5.
        /// </summary>
        public IntroCopy this[string id]
        {
            get
            {
                for (int i = 0; i < _rows.Length; i ++)
                {
                    if (_rows[i].item == id)
                        return _rows[i];
                }
                return null;
            }
        }

        /// <summary>
        /// Performs the same scan over item as the string indexer but reports only whether a match
        /// exists.
        /// </summary>
        public bool ContainsKey(string key)
        {
            for (int i = 0; i < _rows.Length; i ++)
            {
                if (_rows[i].item == key)
                    return true;
            }
            return false;
        }

        public IntroCopy[] ToArray()
        {
            // Returns the internal array itself, so writes through it change what the sheet
            // returns.
            return _rows;
        }

       
		/**
		* Accessing specific rows by name.
		*/ 
		public IntroCopy heading_omnicorp_os_title { get {return _rows[0]; } } 
		public IntroCopy employee_heading_loadingDetails { get {return _rows[1]; } } 
		public IntroCopy employeeDetails_data_CommandPrompt { get {return _rows[2]; } } 
		public IntroCopy employeeDetails_data_ScanningData { get {return _rows[3]; } } 
		/// <summary>
		/// From here the getters read the DEMO_ block at positions 4 to 7, which mirrors the first
		/// four rows.
		/// </summary>
		public IntroCopy DEMO_heading_omnicorp_os_title { get {return _rows[4]; } } 
		public IntroCopy DEMO_employee_heading_loadingDetails { get {return _rows[5]; } } 
		public IntroCopy DEMO_employeeDetails_data_CommandPrompt { get {return _rows[6]; } } 
		public IntroCopy DEMO_employeeDetails_data_ScanningData { get {return _rows[7]; } } 

        /**
         * Get a random row from the array.
         */
        public IntroCopy Random ()
        {
			// Range's upper bound is exclusive, so the index is 0 to 7.
			return _rows[ UnityEngine.Random.Range(0, _rows.Length) ];
        }

        /**
         * Enumerator - make our class iteratable.
         */ 
		private class SheetEnumerator : IEnumerator 
		{
			private SheetIntroCopy t;
			private int idx = -1;

			public SheetEnumerator( SheetIntroCopy t ) 
			{ 
				this.t = t; 
			} 

			public bool MoveNext() 
			{
				// With eight rows, idx goes from -1 to 7 over eight true results, then stays at 7
				// while later calls return false.
				if (idx < t._rows.Length -1) 
				{ 
					idx ++; 
					return true; 
				} 
				return false; 
			} 

			public void Reset() 
			{ 
				idx =-1; 
			} 

			public object Current
			{ 
				get 
				{	
					return t._rows[idx];	
				}  
			} 
		} 


    }

}
