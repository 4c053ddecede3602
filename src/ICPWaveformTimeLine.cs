namespace CPInstantRecallGUILib
{
    using System;
    using System.Runtime.CompilerServices; 

	/// <summary>
	/// Playback position and length are doubles while the selection range is TimeSpan, so callers
	/// convert between them.
	/// </summary>
	public interface ICPWaveformTimeline
	{
        #region Audio Event Delegates
        event AudioSelectionBeginEventHandler AudioSelectionBegin;
        event AudioSelectionEndEventHandler AudioSelectionEnd;
        event AudioTimelinePositionEventHandler AudioTimelinePosition;
        event AudioTimelineLengthEventHandler AudioTimelineLength;
        /// <summary>
        /// Carries no data; after it fires, read WaveformData, which may be null or empty.
        /// </summary>
        event AudioTimelineWaveformDataUpdate AudioTimelineWaveformDataUpdate;
 
        #endregion
        #region Properties
        double AudioPosition { get; set; }
        /// <summary>
        /// Length of current sound in miliseconds
        /// </summary>
        double AudioLength { get; }
        /// <summary>
        /// Sound data.  If not avaliable for the current sound will return
        /// null or an array of length 0
        /// </summary>
        float[] WaveformData { get; }
        /// <summary>
        /// The shown contract does not require SelectionBegin to be at or before SelectionEnd.
        /// </summary>
        System.TimeSpan SelectionBegin { get; set;}
        System.TimeSpan SelectionEnd { get; set; }
        #endregion
	}
}
