/*
 * Declares handler signatures and argument holders for audio timeline notifications: selection
 * begin and end carry TimeSpan values, position and length carry doubles, and a waveform update
 * carries a plain EventArgs. Each argument class wraps one mutable field that starts at zero and
 * is read and written through a property.
 */
namespace CPInstantRecallGUILib
{
    using System;

	#region Event Delegates
	/// <summary>
	/// Unlike the other delegates, this one takes a plain EventArgs, so handlers get no payload
	/// with the notification.
	/// </summary>
	public delegate void AudioTimelineWaveformDataUpdate(EventArgs e);
	public delegate void AudioTimelinePositionEventHandler(AudioTimelinePositionEventArgs e);
	public delegate void AudioTimelineLengthEventHandler(AudioTimelineLengthEventArgs e);
    public delegate void AudioSelectionBeginEventHandler(AudioSelectionBeginEventArgs e);
    public delegate void AudioSelectionEndEventHandler(AudioSelectionEndEventArgs e);


    #endregion

    #region Event Arguments

    public class AudioSelectionBeginEventArgs : EventArgs
    {
        #region Variables
        /// <summary>
        /// A TimeSpan of zero ticks, so a selection begin that is never set reads as TimeSpan.Zero.
        /// </summary>
        private System.TimeSpan _selectionBegin = new System.TimeSpan(0);

        #endregion

        #region Properties
        public System.TimeSpan SelectionBegin
        {
            get { return _selectionBegin; }
            set { _selectionBegin = value; }
        }
        #endregion
    }

    public class AudioSelectionEndEventArgs : EventArgs
    {
        #region Variables
        private System.TimeSpan _selectionEnd = new System.TimeSpan(0);
        #endregion

        #region Properties

        public System.TimeSpan SelectionEnd
        {
            get { return _selectionEnd; }
            set { _selectionEnd = value; }
        }
        #endregion
    }

    public class AudioTimelinePositionEventArgs : EventArgs
    {
        #region Variables
        /// <summary>
        /// The setter stores any double unchanged, with no range or unit check, and an unset
        /// position reads as 0.
        /// </summary>
        private double _position = 0;
        #endregion

        #region Properties
        public double Position
        {
            get { return _position; }
            set { _position = value;}
        }
        #endregion
    }
    public class AudioTimelineLengthEventArgs : EventArgs
    {
        #region Variables
        /// <summary>
        /// Like Position, this length is stored without validation, and an unset length reads as 0.
        /// </summary>
        private double _length = 0;
        #endregion

        #region Properties
        public double Length
        {
            get { return _length; }
            set { _length = value; }
        }
        #endregion
    }
    #endregion
}
