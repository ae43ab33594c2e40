/*
 * Credits adds constructors to DCredits: the parameterless one sets nothing itself, and the other
 * copies each argument into the inherited member of the same name.
 */
using UnityEngine;

namespace UnitySheetsDataTypes
{
    public class Credits : DCredits
    {


        #region Constructors 

        public Credits()
        {

        }

        public Credits(string id, DCredits.eCreditType creditType, bool endGameCreditsOnly, string role, string name, string quote, string platformExclusive)
        {

            this.id = id;
            this.creditType = creditType;
            this.endGameCreditsOnly = endGameCreditsOnly;
            this.role = role;
            this.name = name;
            this.quote = quote;
            this.platformExclusive = platformExclusive;
        }

        #endregion 
        
    }
}
