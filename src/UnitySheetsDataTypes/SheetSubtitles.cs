using System;

namespace UnitySheetsDataTypes {
	public partial class SheetSubtitles:System.Collections.IEnumerable{
		public System.DateTime updated=new System.DateTime(2018,3,27,3,32,39);
		/// <summary>
		/// Column headers in sheet column order, kept as text exactly as they appear.
		/// </summary>
		public string[] labels=new string[]{
			"id"
			,"duration"
			,"float[] timings"
			,"string[] content_en"
			,"string[] content_au"
			,"string[] content_cns"
			,"string[] content_cnt"
			,"string[] content_es"
			,"string[] content_pt"
			,"string[] content_ja"
			,"string[] content_fr"
			,"string[] content_de"
			,"string[] content_ru"
			,"string[] content_ko,"
		};
		/// <summary>
		/// Fixed at 389 slots; entries stay null until assigned, so readers must check for null.
		/// </summary>
		private Subtitles[] _rows=new Subtitles[389];

		public SheetSubtitles(){
		}
	}
}
