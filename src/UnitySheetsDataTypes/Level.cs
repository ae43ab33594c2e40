/*
 * A row of the level table: Level adds only constructors to DLevel, and they fill its inherited
 * fields.
 */
using UnityEngine;

namespace UnitySheetsDataTypes
{
    public class Level : DLevel
    {


        #region Constructors 

        /// <summary>
        /// Leaves every inherited field at its default value.
        /// </summary>
        public Level()
        {

        }

        /// <summary>
        /// Arguments go by position and neighbours often share a type (four strings in a row at the
        /// start), so a swapped pair still compiles. The showFlags and deathRatingTiers arrays are
        /// stored, not copied, so the caller and the row share them.
        /// </summary>
        public Level(string displayName, string prefabName, string playlist, string consoleFlag, string[] showFlags, int parTotalDeaths, int[] deathRatingTiers, int difficulty, string voiceoverSoundId, DLevel.eVoType voType, bool skipOnMobile, string cutsceneId, string demoStartVO, string demoEndVO, string demoCutsceneId)
        {

            this.displayName = displayName;
            this.prefabName = prefabName;
            this.playlist = playlist;
            this.consoleFlag = consoleFlag;
            this.showFlags = showFlags;
            this.parTotalDeaths = parTotalDeaths;
            this.deathRatingTiers = deathRatingTiers;
            this.difficulty = difficulty;
            this.voiceoverSoundId = voiceoverSoundId;
            this.voType = voType;
            this.skipOnMobile = skipOnMobile;
            this.cutsceneId = cutsceneId;
            this.demoStartVO = demoStartVO;
            this.demoEndVO = demoEndVO;
            this.demoCutsceneId = demoCutsceneId;
        }

        #endregion 
        
    }
}
