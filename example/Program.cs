/*
 * A small console program loads samples into an in-memory timeline that implements
 * ICPWaveformTimeline, then prints each event the timeline raises. Every property setter stores
 * its value first and then raises the matching event, so handlers reading the timeline see the new
 * value. Load must run before the position and selection are set, because those values are derived
 * from the length it computes.
 */
namespace CPInstantRecallGUILib.Example
{
    using System;
    using System.Globalization;
    using System.Linq;

    public class SampleTimeline : ICPWaveformTimeline
    {
        #region Variables
        /// <summary>
        /// Backing fields for the properties whose setters raise events; the other properties use
        /// auto-properties and raise nothing themselves.
        /// </summary>
        private double _position;
        private TimeSpan _selectionBegin, _selectionEnd;
        #endregion

        #region Events
        public event AudioSelectionBeginEventHandler AudioSelectionBegin;
        public event AudioSelectionEndEventHandler AudioSelectionEnd;
        public event AudioTimelinePositionEventHandler AudioTimelinePosition;
        public event AudioTimelineLengthEventHandler AudioTimelineLength;
        public event AudioTimelineWaveformDataUpdate AudioTimelineWaveformDataUpdate;
        #endregion

        #region Properties
        public double AudioPosition
        {
            get { return _position; }
            set { _position = value; AudioTimelinePosition?.Invoke(new AudioTimelinePositionEventArgs { Position = value }); }
        }
        public double AudioLength { get; private set; }
        public float[] WaveformData { get; private set; }
        public TimeSpan SelectionBegin
        {
            get { return _selectionBegin; }
            set { _selectionBegin = value; AudioSelectionBegin?.Invoke(new AudioSelectionBeginEventArgs { SelectionBegin = value }); }
        }
        public TimeSpan SelectionEnd
        {
            get { return _selectionEnd; }
            set { _selectionEnd = value; AudioSelectionEnd?.Invoke(new AudioSelectionEndEventArgs { SelectionEnd = value }); }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Stores the samples and derives the length in milliseconds, e.g. 48000 samples at 48000
        /// Hz give 1000 ms. A zero sample rate yields infinity, or NaN when there are no samples.
        /// </summary>
        public void Load(float[] samples, double sampleRate)
        {
            // Set before the update event fires, because handlers read WaveformData from the
            // timeline rather than from the event args.
            WaveformData = samples;
            AudioLength = samples.Length * 1000.0 / sampleRate;
            AudioTimelineLength?.Invoke(new AudioTimelineLengthEventArgs { Length = AudioLength });
            AudioTimelineWaveformDataUpdate?.Invoke(EventArgs.Empty);
        }
        #endregion
    }

    public static class Program
    {
        public static void Main(string[] args)
        {
            // Makes float.Parse and double.Parse read a dot as the decimal separator, and makes
            // the printed numbers use one too.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            var t = new SampleTimeline();
            t.AudioTimelineLength += e => Console.WriteLine($"length: {e.Length} ms");
            t.AudioTimelineWaveformDataUpdate += e => Console.WriteLine(t.WaveformData?.Length > 0
                ? $"waveform: {t.WaveformData.Length} samples" : "waveform: no data");
            t.AudioTimelinePosition += e => Console.WriteLine($"position: {e.Position} ms");
            t.AudioSelectionBegin += e => Console.WriteLine($"selection begin: {e.SelectionBegin}");
            t.AudioSelectionEnd += e => Console.WriteLine($"selection end: {e.SelectionEnd}");
            // The first argument is the sample rate and the rest are sample values; with no
            // arguments, args[0] throws.
            t.Load(args.Skip(1).Select(float.Parse).ToArray(), double.Parse(args[0]));
            // With a 1000 ms length this sets position 500 ms, then the selection runs from 250 ms
            // to 750 ms.
            t.AudioPosition = t.AudioLength / 2;
            t.SelectionBegin = TimeSpan.FromMilliseconds(t.AudioLength / 4);
            t.SelectionEnd = TimeSpan.FromMilliseconds(t.AudioLength * 3 / 4);
        }
    }
}
