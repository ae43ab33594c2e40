using UnityEngine;
using System;

namespace UnitySheetsDataTypes
{
    public class SheetCredits
    {

        public DateTime updated = new DateTime(2018, 3, 27, 3, 32, 39);
        public string[] labels = new string[] { "id", "creditType", "bool endGameCreditsOnly", "role", "name", "quote", "platformExclusive" };

        private Credits[] _rows = new Credits[0];

        public SheetCredits()
        {

        }

        /// <summary>
        /// One row of each kind: an Image names its sprite in name (good ending) and quote (bad
        /// ending); a platform-exclusive row is never listed here; the last row shows only after
        /// the game's end.
        /// </summary>
        public void Init()
        {
            _rows = new Credits[]
            {
                new Credits("credit_logo", DCredits.eCreditType.Image, false, "", "gOCLogo", "gCALVAVEX_Logo", "")
                , new Credits("credit_team", DCredits.eCreditType.Credit, false, "Development", "The Team", "Studio", "")
                , new Credits("credit_console", DCredits.eCreditType.Credit, false, "Console Port", "The Port Team", "Studio", "SWITCH")
                , new Credits("licence_noto", DCredits.eCreditType.Licence, false, "Noto Sans CJK", "", "SIL Open Font License 1.1", "")
                , new Credits("licence_dejavu", DCredits.eCreditType.Licence, false, "DejaVu Sans", "", "Bitstream Vera Fonts licence", "")
                , new Credits("credit_thanks", DCredits.eCreditType.Credit, true, "Thank You", "Player", "For Playing", "")
            };
        }

        public int Length
        {
            get { return _rows.Length; }
        }

        public Credits this[int index]
        {
            get { return _rows[index]; }
        }

    }
}
