/*
 * These tests check that handlers attached through the ICPWaveformTimeline interface receive the
 * event args that are raised. They use a stub timeline whose Raise method routes an args object to
 * the event that matches its runtime type. Values given in the args reach the handlers unchanged,
 * and unset args arrive as their defaults. xUnit builds a new TimelineTests instance for each
 * test, so every test gets a fresh stub with no handlers from other tests.
 */
namespace CPInstantRecallGUILib.Tests
{
    using System;
    using System.Collections.Generic;
    using Xunit;

    public class TimelineTests
    {
        #region Timeline
        /// <summary>
        /// The stub has plain auto-properties that raise nothing, so the tests control exactly when
        /// each event fires.
        /// </summary>
        private class Timeline : ICPWaveformTimeline
        {
            public event AudioSelectionBeginEventHandler AudioSelectionBegin;
            public event AudioSelectionEndEventHandler AudioSelectionEnd;
            public event AudioTimelinePositionEventHandler AudioTimelinePosition;
            public event AudioTimelineLengthEventHandler AudioTimelineLength;
            public event AudioTimelineWaveformDataUpdate AudioTimelineWaveformDataUpdate;

            public double AudioPosition { get; set; }
            /// <summary>
            /// This property has no setter or initializer, so it always reads 0; none of the tests
            /// use it.
            /// </summary>
            public double AudioLength { get; }
            public float[] WaveformData { get; set; }
            public TimeSpan SelectionBegin { get; set; }
            public TimeSpan SelectionEnd { get; set; }

            /// <summary>
            /// Routes the args to the event that matches their runtime type. Any other type,
            /// including EventArgs.Empty, goes to the waveform update event.
            /// </summary>
            public void Raise(EventArgs e)
            {
                switch (e)
                {
                    case AudioSelectionBeginEventArgs b: AudioSelectionBegin?.Invoke(b); break;
                    case AudioSelectionEndEventArgs s: AudioSelectionEnd?.Invoke(s); break;
                    case AudioTimelinePositionEventArgs p: AudioTimelinePosition?.Invoke(p); break;
                    case AudioTimelineLengthEventArgs l: AudioTimelineLength?.Invoke(l); break;
                    default: AudioTimelineWaveformDataUpdate?.Invoke(e); break;
                }
            }
        }
        #endregion

        #region Tests
        private readonly Timeline _timeline = new Timeline();

        [Fact]
        public void SelectionHandlersReceiveTheTimeSpanSet()
        {
            // Subscribing through the interface variable checks that the events are reachable
            // through ICPWaveformTimeline itself.
            ICPWaveformTimeline t = _timeline;
            var got = new List<TimeSpan>();
            t.AudioSelectionBegin += e => got.Add(e.SelectionBegin);
            t.AudioSelectionEnd += e => got.Add(e.SelectionEnd);
            _timeline.Raise(new AudioSelectionBeginEventArgs { SelectionBegin = new TimeSpan(25) });
            _timeline.Raise(new AudioSelectionEndEventArgs { SelectionEnd = new TimeSpan(75) });
            // Args with nothing set carry the default TimeSpan.Zero, which the last two expected
            // values check.
            _timeline.Raise(new AudioSelectionBeginEventArgs());
            _timeline.Raise(new AudioSelectionEndEventArgs());
            Assert.Equal(new[] { new TimeSpan(25), new TimeSpan(75), TimeSpan.Zero, TimeSpan.Zero }, got);
        }

        [Fact]
        public void PositionAndLengthHandlersReceiveTheDoubleSet()
        {
            ICPWaveformTimeline t = _timeline;
            var got = new List<double>();
            t.AudioTimelinePosition += e => got.Add(e.Position);
            t.AudioTimelineLength += e => got.Add(e.Length);
            _timeline.Raise(new AudioTimelinePositionEventArgs { Position = 12.5 });
            _timeline.Raise(new AudioTimelineLengthEventArgs { Length = 50 });
            _timeline.Raise(new AudioTimelineLengthEventArgs());
            Assert.Equal(new[] { 12.5, 50, 0 }, got);
        }

        [Fact]
        public void WaveformHandlerReadsWaveformDataFromTheTimeline()
        {
            ICPWaveformTimeline t = _timeline;
            var got = new List<float[]>();
            // The handler reads WaveformData when the event fires, so each entry records whatever
            // array the stub held at that moment.
            t.AudioTimelineWaveformDataUpdate += e => got.Add(t.WaveformData);
            _timeline.WaveformData = new[] { 0.1f, -0.3f };
            _timeline.Raise(EventArgs.Empty);
            // Clearing the data before the second raise shows the handler sees null rather than
            // the earlier array.
            _timeline.WaveformData = null;
            _timeline.Raise(EventArgs.Empty);
            Assert.Equal(new[] { new[] { 0.1f, -0.3f }, null }, got);
        }
        #endregion
    }
}
