/*
 * Builds a fixed table of 17 achievement rows in Init and hands them out by index or through one
 * property per row, each reading a hard-coded array slot. The constructor does nothing, so the
 * table stays empty until Init runs. Init and the properties must agree on row order.
 */
namespace UnitySheetsDataTypes
{
	/// <summary>
	/// The achievements, one row each, reached by position or by named property (the id). The
	/// Google Play id is the achievement's own id. The rows exist only after Init has been called.
	/// </summary>
	public class SheetAchievement
	{
		/// <summary>
		/// These are the column names in the order DAchievement's constructor takes its values.
		/// Every column after the first has its type written before its name.
		/// </summary>
		public string[] labels = new string[] { "id", "int PSTrophyPackIndex", "bool isHidden", "bool isMobile", "string googleID" };
		/// <summary>
		/// Until Init runs, this array has 17 null slots. Length already reads 17, and every named
		/// property returns null instead of throwing.
		/// </summary>
		DAchievement[] _rows = new DAchievement[17];

		public SheetAchievement( )
		{
		}

		/// <summary>
		/// Sets all values. Each named property reads a fixed slot, so the row order is part of the
		/// contract.
		/// </summary>
		public void Init( )
		{
			// Init replaces the whole array, so calling it again makes new row objects, and rows
			// fetched earlier no longer match the ones held here. Each row's pack index is its
			// slot plus one: story_1 sits in slot 0 with index 1.
			_rows = new DAchievement[]
			{
				new DAchievement( "story_1", 1, false, true, "story_1" ),
				new DAchievement( "story_10", 2, false, true, "story_10" ),
				new DAchievement( "story_20", 3, false, true, "story_20" ),
				new DAchievement( "story_40", 4, false, true, "story_40" ),
				new DAchievement( "story_60", 5, false, true, "story_60" ),
				new DAchievement( "complete_story", 6, false, true, "complete_story" ),
				new DAchievement( "party_1", 7, false, true, "party_1" ),
				new DAchievement( "party_10", 8, false, true, "party_10" ),
				new DAchievement( "complete_party", 9, false, true, "complete_party" ),
				new DAchievement( "deaths_10", 10, false, true, "deaths_10" ),
				new DAchievement( "deaths_100", 11, false, true, "deaths_100" ),
				new DAchievement( "deaths_250", 12, false, true, "deaths_250" ),
				new DAchievement( "deaths_999", 13, false, true, "deaths_999" ),
				new DAchievement( "perfect_3", 14, false, true, "perfect_3" ),
				new DAchievement( "perfect_6", 15, false, true, "perfect_6" ),
				new DAchievement( "perfect_9", 16, false, true, "perfect_9" ),
				new DAchievement( "viewcredits", 17, false, true, "viewcredits" ),
			};
		}

		public int Length
		{
			get
			{
				return _rows.Length;
			}
		}

		/// <summary>
		/// Valid indexes run from 0 to Length - 1, that is 0 to 16. Any other index throws
		/// IndexOutOfRangeException.
		/// </summary>
		public DAchievement this [ int index ]
		{
			get
			{
				return _rows[ index ];
			}
		}

		public DAchievement story_1 { get { return _rows[ 0 ]; } }

		public DAchievement story_10 { get { return _rows[ 1 ]; } }

		public DAchievement story_20 { get { return _rows[ 2 ]; } }

		public DAchievement story_40 { get { return _rows[ 3 ]; } }

		public DAchievement story_60 { get { return _rows[ 4 ]; } }

		public DAchievement complete_story { get { return _rows[ 5 ]; } }

		public DAchievement party_1 { get { return _rows[ 6 ]; } }

		public DAchievement party_10 { get { return _rows[ 7 ]; } }

		public DAchievement complete_party { get { return _rows[ 8 ]; } }

		public DAchievement deaths_10 { get { return _rows[ 9 ]; } }

		public DAchievement deaths_100 { get { return _rows[ 10 ]; } }

		public DAchievement deaths_250 { get { return _rows[ 11 ]; } }

		public DAchievement deaths_999 { get { return _rows[ 12 ]; } }

		public DAchievement perfect_3 { get { return _rows[ 13 ]; } }

		public DAchievement perfect_6 { get { return _rows[ 14 ]; } }

		public DAchievement perfect_9 { get { return _rows[ 15 ]; } }

		/// <summary>
		/// Slot 16 is the last row. A new achievement needs a row in Init and a property reading
		/// slot 17.
		/// </summary>
		public DAchievement viewcredits { get { return _rows[ 16 ]; } }
	}
}
