/*
 * Checks logging started by the Record button. Once a channel's record depth is reached, it writes
 * its indexed samples to a log file between two timestamp lines, and the button moves through
 * Record, Pause or Stop Record, and Resume. Bench.WhileShowing clicks while a given channel's
 * value is updating, so the click lands between passes. Recorded reads the panel's private list of
 * channel 1 codes to count the samples taken.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace WindowsFormsApplication1.Tests
{
    public class RecordTests
    {
        static List<int> Recorded(bridgeSensorPanel panel)
        {
            return Bench.Get<List<int>>(panel, "ch0CodeData");
        }

        [Fact]
        public void RecordWritesEachChannelsLogAfterRecordDepthPasses()
        {
            // Channel 4's value changes every pass, so the clicks can come between two passes of the
            // other channels.
            bridgeSensorPanel panel = Bench.Start(Bench.Board("2621", "5243", "10486", "20972 20976"), "* DISPLAY_DELAY 5",
                "* RECORD_DEPTH 3", "* LOG_CHANNEL_DISPLAY true", "2 CHANNEL_LOG_FILE second.txt", "4 IMMEDIATE_MODE true");
            try {
                Bench.Measure(panel, "24.39", "48.78", "97.56");
                Bench.WhileShowing(panel, 3, () => Bench.Click(panel, "recordButton"));
                Assert.Equal("Pause", Bench.Text(panel, "recordButton"));
                Bench.Until(() => Bench.Text(panel, "recordButton") == "Record");
                // Channel 1 uses the default log name; the file holds a timestamp, three samples
                // and a closing timestamp.
                string[] log = File.ReadAllLines("SSPCP_Ch1_Log.txt");
                Assert.Equal(5, log.Length);
                DateTime.Parse(log[0]);
                DateTime.Parse(log[4]);
                // With LOG_CHANNEL_DISPLAY each line pairs the code with its displayed value and
                // units.
                Assert.Equal(new[] { "[0] 2621 => 24.39 C", "[1] 2621 => 24.39 C", "[2] 2621 => 24.39 C" }, log.Skip(1).Take(3));
                // Channel 2 writes to its own CHANNEL_LOG_FILE, so no default-named file appears
                // for it; its entry [2] is the fourth line of that file.
                Assert.Equal("[2] 5243 => 48.78 C", File.ReadAllLines("second.txt")[3]);
                Assert.False(File.Exists("SSPCP_Ch2_Log.txt"));
            }
            finally {
                Bench.Close(panel);
            }
        }

        [Fact]
        public void StartRecordingRecordsFromTheStart()
        {
            bridgeSensorPanel panel = Bench.Start(Bench.ShippedBoard, "* DISPLAY_DELAY 5", "* RECORD_DEPTH 3",
                "* START_MEASURING true", "* START_RECORDING true");
            try {
                Bench.Until(() => Bench.Text(panel, "recordButton") == "Record");
                // Without LOG_CHANNEL_DISPLAY a line holds only the index and the code.
                Assert.Equal(new[] { "[0] 2621", "[1] 2621", "[2] 2621" }, File.ReadAllLines("SSPCP_Ch1_Log.txt").Skip(1).Take(3));
            }
            finally {
                Bench.Close(panel);
            }
        }

        [Fact]
        public void OutOfRangeSamplesLeaveNoTextInTheLogSoEachCodeKeepsItsOwnValue()
        {
            // Channel 1 cycles through 2621, 70000 and 5243, with 70000 out of range and
            // RED_LED_DELAY 0 on that channel.
            bridgeSensorPanel panel = Bench.Start(Bench.Board("2621 70000 5243", "0", "0", "20972 20976"), "* DISPLAY_DELAY 5",
                "* RECORD_DEPTH 6", "* LOG_CHANNEL_DISPLAY true", "* IMMEDIATE_MODE true", "1 RED_LED_DELAY 0",
                "2 CHANNEL_ENABLED false", "3 CHANNEL_ENABLED false");
            try {
                Bench.Measure(panel, null, null, null, "195.13");
                Bench.WhileShowing(panel, 3, () => Bench.Click(panel, "recordButton"));
                Bench.Until(() => Bench.Text(panel, "recordButton") == "Record");
                string[] log = File.ReadAllLines("SSPCP_Ch1_Log.txt");
                // The log is a header, four sample lines and a footer; each sample line pairs a
                // code with its own value, whatever out-of-range readings came in between.
                Assert.Equal(6, log.Length);
                Assert.All(log.Skip(1).Take(4), line => Assert.Matches(@"^\[\d\] (2621 => 24\.39|5243 => 48\.78) C$", line));
            }
            finally {
                Bench.Close(panel);
            }
        }

        [Fact]
        public void RecordClickedWhileRecordingPausesAndTheNextStartResumesIntoTheSameLog()
        {
            bridgeSensorPanel panel = Bench.Start(Bench.Board("2621", "0", "0", "20972 20976"), "* DISPLAY_DELAY 20",
                "* RECORD_DEPTH 6", "2 CHANNEL_ENABLED false", "3 CHANNEL_ENABLED false", "4 IMMEDIATE_MODE true");
            try {
                Bench.Measure(panel, "24.39");
                Bench.WhileShowing(panel, 3, () => Bench.Click(panel, "recordButton"));
                Bench.Until(() => Recorded(panel).Count >= 2);
                Bench.WhileShowing(panel, 3, () => Bench.Click(panel, "recordButton"));
                Assert.Equal("Resume", Bench.Text(panel, "recordButton"));
                // While recording is paused, the count of recorded codes holds still through 300
                // ms of passes.
                int paused = Recorded(panel).Count;
                Bench.Pump(300);
                Assert.Equal(paused, Recorded(panel).Count);
                Bench.WhileShowing(panel, 3, () => Bench.Click(panel, "recordButton"));
                Assert.Equal("Pause", Bench.Text(panel, "recordButton"));
                Bench.Until(() => Bench.Text(panel, "recordButton") == "Record");
                string[] log = File.ReadAllLines("SSPCP_Ch1_Log.txt");
                // The indexes run from 0 to 5 without a gap, so resuming added to the same log
                // rather than starting a new one.
                Assert.Equal(Enumerable.Range(0, 6).Select(i => "[" + i + "] 2621"), log.Skip(1).Take(log.Length - 2));
            }
            finally {
                Bench.Close(panel);
            }
        }

        [Fact]
        public void WithResetRecordStreamAStoppedRecordingStartsItsCountAfresh()
        {
            bridgeSensorPanel panel = Bench.Start(Bench.Board("2621", "0", "0", "20972 20976"), "* DISPLAY_DELAY 20",
                "* RECORD_DEPTH 50", "* RESET_RECORD_STREAM true", "4 IMMEDIATE_MODE true");
            try {
                Bench.Measure(panel, "24.39");
                Bench.Click(panel, "recordButton");
                // With RESET_RECORD_STREAM the button reads Stop Record while recording, instead
                // of Pause.
                Assert.Equal("Stop Record", Bench.Text(panel, "recordButton"));
                Bench.Until(() => Recorded(panel).Count >= 2);
                Bench.Click(panel, "recordButton");
                Assert.Equal("Record", Bench.Text(panel, "recordButton"));
                // recordDepth[0] is below 50 once samples have been taken and recording has
                // stopped.
                Assert.True(Bench.Get<int[]>(panel, "recordDepth")[0] < 50);
                int restarted = 0;
                Bench.WhileShowing(panel, 3, () => {
                    Bench.Click(panel, "recordButton");
                    restarted = Bench.Get<int[]>(panel, "recordDepth")[0];
                });
                // Right after the next click it is back at the full 50, so the count starts afresh
                // instead of resuming.
                Assert.Equal(50, restarted);
            }
            finally {
                Bench.Close(panel);
            }
        }
    }
}
