/*
 * Holds the email table as code, with the same shape as the other sheets. Email adds constructors
 * that copy values into inherited fields, and SheetEmail builds five fixed rows in Init. The rows
 * are served by position, by id, at random or through foreach. Init must run before any lookup.
 */
using UnityEngine;
using System;
using System.Collections;

namespace UnitySheetsDataTypes
{
    public class Email : DEmail
    {


        #region Constructors 

        public Email()
        {

        }

        /// <summary>
        /// Copies each argument into the inherited field of the same name. The date is kept as a
        /// plain string like the other text values, not parsed.
        /// </summary>
        public Email(string id, string subject, string sender, string date, string body, string soundId, float duration, string specialBuildFlag)
        {

            this.id = id;
            this.subject = subject;
            this.sender = sender;
            this.date = date;
            this.body = body;
            this.soundId = soundId;
            this.duration = duration;
            this.specialBuildFlag = specialBuildFlag;
        }

        #endregion 
        
    }



    public class SheetEmail : IEnumerable
    {

        public DateTime updated = new DateTime(2018, 3, 27, 3, 32, 39);
       	public string[] labels = new string[] {	"id", "subject", "sender", "date", "body", "soundId", "duration", "string specialBuildFlag"};

        /// <summary>
        /// Holds five null slots until Init runs; id lookups made before then dereference a null
        /// row and throw.
        /// </summary>
        private Email[] _rows = new Email[5];

        public SheetEmail() 
        { 
            
        }

        public void Init()
        {
            // Builds a new five-row array on each call. Every row has duration 18 and an empty
            // specialBuildFlag. The row positions here must stay in step with the named properties
            // below, which read fixed indexes.
            _rows = new Email[]
            {
				new Email("email_lunchTheft","txt_email_subject1", "txt_email_subject2", "12:00 Hrs","txt_email_text1","DS_email_lunchtheft",18f,"")
				, new Email("email_karaoke","txt_email_subject2", "txt_email_subject2", "09:01 Hrs","txt_email_text2","DS_email_karaoke",18f,"")
				, new Email("email_volunteers","txt_email_subject3", "txt_email_subject2", "12:15 Hrs","txt_email_text3","DS_email_volunteers",18f,"")
				, new Email("email_relations","txt_email_subject4", "txt_email_subject2", "22:32 Hrs","txt_email_text4","DS_email_relations",18f,"")
				, new Email("email_picnic","txt_email_subject5", "txt_email_subject2", "08:00 Hrs","txt_email_text5","DS_email_picnic",18f,"")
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

        public Email this[int index]
        {
            get
            {
                return _rows[index];
            }
        }

        /// <summary>
        /// Returns the first row whose id matches exactly (ordinal, case-sensitive), or null if
        /// none does; for example, "email_relations" is found on the fourth comparison.
        /// </summary>
        public Email this[string id]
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

        public bool ContainsKey(string key)
        {
            for (int i = 0; i < _rows.Length; i ++)
            {
                if (_rows[i].id == key)
                    return true;
            }
            return false;
        }

        public Email[] ToArray()
        {
            // Hands out the internal array, not a copy, so changes made to it show through the
            // sheet.
            return _rows;
        }

       
		/**
		* Accessing specific rows by name.
		*/ 
		public Email email_lunchTheft { get {return _rows[0]; } } 
		public Email email_karaoke { get {return _rows[1]; } } 
		public Email email_volunteers { get {return _rows[2]; } } 
		public Email email_relations { get {return _rows[3]; } } 
		public Email email_picnic { get {return _rows[4]; } } 

        /**
         * Get a random row from the array.
         */
        public Email Random ()
        {
			// Range excludes its upper bound, which gives an index from 0 to 4 when there are five
			// rows.
			return _rows[ UnityEngine.Random.Range(0, _rows.Length) ];
        }

        /**
         * Enumerator - make our class iteratable.
         */ 
		private class SheetEnumerator : IEnumerator 
		{
			private SheetEmail t;
			private int idx = -1;

			public SheetEnumerator( SheetEmail t ) 
			{ 
				this.t = t; 
			} 

			public bool MoveNext() 
			{
				// With five rows, idx runs from -1 to 4 over five true results; later calls return
				// false and keep idx at 4.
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
