/*
 * One localized text row: an id plus one string per language column, where GetCopy returns the
 * column that matches DTranslation.currentLanguage.
 */
using UnityEngine;

namespace UnitySheetsDataTypes
{
    public class Copy
    {
        public string id;
        public string en;
        public string es;
        public string cns;
        public string cnt;
        public string de;
        public string ru;
        public string pt;
        public string fr;
        public string ja;
        public string ko;


        #region Constructors 

        /// <summary>
        /// Leaves the id and every language column null until they are set.
        /// </summary>
        public Copy()
        {

        }

        /// <summary>
        /// All eleven parameters are strings taken by position, so two swapped columns still
        /// compile and show the wrong language without any error.
        /// </summary>
        public Copy(string id, string en, string es, string cns, string cnt, string de, string ru, string pt, string fr, string ja, string ko)
        {

            this.id = id;
            this.en = en;
            this.es = es;
            this.cns = cns;
            this.cnt = cnt;
            this.de = de;
            this.ru = ru;
            this.pt = pt;
            this.fr = fr;
            this.ja = ja;
            this.ko = ko;
        }

        #endregion 

        /// <summary>
        /// The text of the current language's column.
        /// </summary>
        public string GetCopy()
        {
            // The language is read on each call, so the same row gives new text as soon as the
            // current language changes. A null column is returned as it is, with no fall back to
            // en: with Language.KO and ko null the result is null.
            switch (DTranslation.currentLanguage)
            {
                case DTranslation.Language.ES: return es;
                case DTranslation.Language.CNS: return cns;
                case DTranslation.Language.CNT: return cnt;
                case DTranslation.Language.DE: return de;
                case DTranslation.Language.RU: return ru;
                case DTranslation.Language.PT: return pt;
                case DTranslation.Language.FR: return fr;
                case DTranslation.Language.JA: return ja;
                case DTranslation.Language.KO: return ko;
                // EN and any language not listed above both land here.
                default: return en;
            }
        }
        
    }
}
