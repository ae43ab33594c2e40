/*
 * A row of the subtitle table, whose only additions to DSubtitles are constructors that fill its
 * inherited fields.
 */
using UnityEngine;

namespace UnitySheetsDataTypes
{
    public class Subtitles : DSubtitles
    {


        #region Constructors 

        public Subtitles()
        {

        }

        /// <summary>
        /// The eleven content arrays are all string[] and go by position, in an order (en, au, cns,
        /// cnt, es, pt, ja, fr, de, ru, ko) unlike Copy's columns, so a swapped pair compiles.
        /// Every array is stored, not copied.
        /// </summary>
        public Subtitles(string id, float duration, float[] timings, string[] content_en, string[] content_au, string[] content_cns, string[] content_cnt, string[] content_es, string[] content_pt, string[] content_ja, string[] content_fr, string[] content_de, string[] content_ru, string[] content_ko)
        {

            this.id = id;
            this.duration = duration;
            this.timings = timings;
            this.content_en = content_en;
            this.content_au = content_au;
            this.content_cns = content_cns;
            this.content_cnt = content_cnt;
            this.content_es = content_es;
            this.content_pt = content_pt;
            this.content_ja = content_ja;
            this.content_fr = content_fr;
            this.content_de = content_de;
            this.content_ru = content_ru;
            this.content_ko = content_ko;
        }

        #endregion 
        
    }
}
