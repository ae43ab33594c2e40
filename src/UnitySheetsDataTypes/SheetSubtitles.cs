/*
 * Holds a fixed table of subtitle rows and lets callers reach them by position, by id or by
 * enumeration. Init fills the table; until it runs, the table holds 389 empty slots, so Length
 * reports 389 and every element is null. Lookups by id and ContainsKey scan the rows in order, and
 * the enumerator walks the same array with its own index.
 */
using System;

namespace UnitySheetsDataTypes {
	public partial class SheetSubtitles:System.Collections.IEnumerable{
		public System.DateTime updated=new System.DateTime(2018,3,27,3,32,39);
		/// <summary>
		/// Column headers in the same order as the Subtitles constructor arguments in Init: id,
		/// duration, timings, then one content array per language.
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
		private Subtitles[] _rows=new Subtitles[389];

		public SheetSubtitles(){
		}

		/// <summary>
		/// The subtitles of the voice lines that the code plays by a fixed id. A column whose text
		/// is not known holds the English lines.
		/// </summary>
		public void Init(){
			string[] check_en=new string[]{ "DAVE: Testing<c> testing. Can you hear me?", "IRIS: Loud and clear." };
			string[] check_es=new string[]{ "DAVE: Probando<c> probando. ¿Me oyes?", "IRIS: Alto y claro." };
			string[] end_en=new string[]{ "DAVE: That is the end of the demo.", "IRISc: Thank you for testing." };
			string[] endscreen_en=new string[]{ "DAVE: There are many more levels to come." };
			string[] lunch_en=new string[]{ "IRIS: New message: Lunch Theft Crackdown." };
			string[] karaoke_en=new string[]{ "IRIS: New message: Karaoke Tuesday." };
			string[] volunteers_en=new string[]{ "IRIS: New message: Enthusiastic Volunteers Needed." };
			string[] relations_en=new string[]{ "IRIS: New message: Human/Computer Relations." };
			string[] picnic_en=new string[]{ "IRIS: New message: Company Picnic." };
			// Replaces the array rather than filling it, so Length drops from 389 to 8 after this
			// call. Only the sound-check row has a language of its own: check_es sits in the fifth
			// content slot, which lines up with content_es in labels.
			_rows=new Subtitles[]{
				new Subtitles("DS_sound_check", 4f, new float[]{ 0.5f, 2f }, check_en, check_en, check_en, check_en, check_es, check_en, check_en, check_en, check_en, check_en, check_en)
				,new Subtitles("DEMO_end", 5f, new float[]{ 0.5f, 3f }, end_en, end_en, end_en, end_en, end_en, end_en, end_en, end_en, end_en, end_en, end_en)
				,new Subtitles("DEMO_endscreen", 3f, new float[]{ 0.5f }, endscreen_en, endscreen_en, endscreen_en, endscreen_en, endscreen_en, endscreen_en, endscreen_en, endscreen_en, endscreen_en, endscreen_en, endscreen_en)
				,new Subtitles("DS_email_lunchtheft", 4f, new float[]{ 0.5f }, lunch_en, lunch_en, lunch_en, lunch_en, lunch_en, lunch_en, lunch_en, lunch_en, lunch_en, lunch_en, lunch_en)
				,new Subtitles("DS_email_karaoke", 4f, new float[]{ 0.5f }, karaoke_en, karaoke_en, karaoke_en, karaoke_en, karaoke_en, karaoke_en, karaoke_en, karaoke_en, karaoke_en, karaoke_en, karaoke_en)
				,new Subtitles("DS_email_volunteers", 4f, new float[]{ 0.5f }, volunteers_en, volunteers_en, volunteers_en, volunteers_en, volunteers_en, volunteers_en, volunteers_en, volunteers_en, volunteers_en, volunteers_en, volunteers_en)
				,new Subtitles("DS_email_relations", 4f, new float[]{ 0.5f }, relations_en, relations_en, relations_en, relations_en, relations_en, relations_en, relations_en, relations_en, relations_en, relations_en, relations_en)
				,new Subtitles("DS_email_picnic", 4f, new float[]{ 0.5f }, picnic_en, picnic_en, picnic_en, picnic_en, picnic_en, picnic_en, picnic_en, picnic_en, picnic_en, picnic_en, picnic_en)
			};
		}

		public System.Collections.IEnumerator GetEnumerator(){
			return new SheetEnumerator(this);
		}

		public int Length{
			get{ return _rows.Length; }
		}

		public Subtitles this[int index]{
			get{ return _rows[index]; }
		}

		/// <summary>
		/// By sound id; null when there is none.
		/// </summary>
		public Subtitles this[string id]{
			// Compares ids with string ==, so the match is ordinal and case-sensitive, and with
			// duplicate ids the first row wins; the scan is linear in the row count.
			get{ for(int i=0;i<_rows.Length;i++){ if(_rows[i].id==id) return _rows[i]; } return null; }
		}

		public bool ContainsKey(string key){
			// Uses the same scan as the string indexer, so both agree on which ids exist.
			for(int i=0;i<_rows.Length;i++){ if(_rows[i].id==key) return true; }
			return false;
		}

		private class SheetEnumerator:System.Collections.IEnumerator{
			private SheetSubtitles t;
			/// <summary>
			/// Starts before the first row, so Current is valid only after MoveNext returns true;
			/// reading it at -1 throws IndexOutOfRangeException.
			/// </summary>
			private int idx=-1;

			public SheetEnumerator(SheetSubtitles t){
				this.t=t;
			}

			public bool MoveNext(){
				// Advances only while another row exists; with 8 rows idx stops at 7, and later
				// calls return false without moving.
				if(idx<t._rows.Length-1){
					idx++;
					return true;
				}
				return false;
			}

			public void Reset(){
				idx=-1;
			}

			public object Current{
				// Reads the owner's array each time, so a later Init call changes what an
				// enumeration already in progress returns.
				get{ return t._rows[idx]; }
			}
		}
	}
}
