/*
 * A row of the sound table, whose only additions to DSound are constructors that fill its
 * inherited fields.
 */
using UnityEngine;

namespace UnitySheetsDataTypes
{
    public class Sound : DSound
    {


        #region Constructors 

        public Sound()
        {

        }

        /// <summary>
        /// The files and alternateFiles arrays are stored, not copied, so later changes to the
        /// passed arrays show in this row.
        /// </summary>
        public Sound(string id, bool isVO, float volume, bool playOnController, bool stopIfVoicePlaying, string[] files, string[] alternateFiles, bool nonRepeatPlay, bool refillPool)
        {

            this.id = id;
            this.isVO = isVO;
            this.volume = volume;
            this.playOnController = playOnController;
            this.stopIfVoicePlaying = stopIfVoicePlaying;
            this.files = files;
            this.alternateFiles = alternateFiles;
            this.nonRepeatPlay = nonRepeatPlay;
            this.refillPool = refillPool;
        }

        #endregion 
        
    }
}
