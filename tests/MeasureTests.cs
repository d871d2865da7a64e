/*
 * Starts panels from board descriptions that give each channel a cycle of codes, then checks the
 * values Measure shows at each step from raw code to display: code corrections, averaging and
 * resolution, prereads, out-of-range handling, amplifier input and table lookup. Bench.Measure
 * starts measuring and waits for the listed values, with null standing for a channel it does not
 * check. Bench.Shown collects every text one channel's value box shows. Fast shortens the display
 * delay so that passes come quickly.
 */
using System.Collections.Generic;
using Xunit;

namespace WindowsFormsApplication1.Tests
{
    public class MeasureTests
    {
        const string Fast = "* DISPLAY_DELAY 5";

        [Fact]
        public void MeasureShowsEachChannelsValueFromItsRegister()
        {
            bridgeSensorPanel panel = Bench.Start(Bench.ShippedBoard, Fast);
            try {
                // code * 2.5 V * 1000 / 2^16 / gain 100 / sensitivity 0.041 mV/C
                Bench.Measure(panel, "24.39", "48.78", "97.56", "195.13");
                Assert.Equal("Stop", Bench.Text(panel, "startButton"));
                Bench.Click(panel, "startButton");
                Assert.Equal("Measure", Bench.Text(panel, "startButton"));
            }
            finally {
                Bench.Close(panel);
            }
        }

        [Fact]
        public void StartMeasuringMeasuresFromTheStart()
        {
            bridgeSensorPanel panel = Bench.Start(Bench.ShippedBoard, Fast, "* START_MEASURING true");
            try {
                Assert.Equal("Stop", Bench.Text(panel, "startButton"));
                Bench.Until(() => Bench.Value(panel, 3) == "195.13");
            }
            finally {
                Bench.Close(panel);
            }
        }

        [Fact]
        public void CodeCorrectionsApplyInOrder()
        {
            // The valid range is set wide enough to hold every corrected code, from -2 up to
            // 39999.
            bridgeSensorPanel panel = Bench.Start(Bench.Board("65534", "7952", "32769", "100"), Fast,
                "* DISPLAY_MODE Code", "* CODE_VALID_MIN -100000", "* CODE_VALID_MAX 100000",
                "1 DIFFERENTIAL true", "1 ADC_DIFF_TWOS_COMPLEMENT true",
                "2 ADC_MASK 4095", "2 ADC_SHIFT 2",
                "3 ADC_TOGGLE 32768", "3 ADC_NEGATE true", "3 ADC_OFFSET 40000",
                "4 ADC_SHIFT -2");
            try {
                // 65534 is -2 in 16 bits; (7952 & 4095) >> 2; -(32769 ^ 32768) + 40000; 100 << 2
                Bench.Measure(panel, "-2", "964", "39999", "400");
            }
            finally {
                Bench.Close(panel);
            }
        }

        [Fact]
        public void AveragesOverEachChannelsDataDepthAndDiscardsTheUnusedBits()
        {
            bridgeSensorPanel panel = Bench.Start(Bench.Board("100 104", "100 104", "40000", "100 100 100 100 100 100 100 180"), Fast,
                "* DISPLAY_MODE Code", "2 IMMEDIATE_MODE true", "3 RESOLUTION_VALUE 12", "4 DATA_DEPTH 8");
            try {
                List<string> immediate = Bench.Shown(panel, 1);
                // Channel 1 averages 100 and 104 to 102; channel 3 at 12 bits drops four bits,
                // 40000 >> 4 = 2500; channel 4 averages seven 100s and one 180 over depth 8, 880 /
                // 8 = 110.
                Bench.Measure(panel, "102", null, "2500", "110");
                Bench.Pump(300);
                Assert.Equal("102", Bench.Value(panel, 0));
                // Channel 2 in immediate mode shows its single reading 104 and never the average.
                Assert.Contains("104", immediate);
                Assert.DoesNotContain("102", immediate);
            }
            finally {
                Bench.Close(panel);
            }
        }

        [Fact]
        public void PrereadsAreDiscardedBeforeTheReadThatCounts()
        {
            bridgeSensorPanel panel = Bench.Start(Bench.Board("1 2 3"), Fast, "* DISPLAY_MODE Code", "* DATA_DEPTH 1",
                "1 NUMBER_PREREADS 2", "2 CHANNEL_ENABLED false", "3 CHANNEL_ENABLED false", "4 CHANNEL_ENABLED false");
            try {
                List<string> shown = Bench.Shown(panel, 0);
                // The two prereads take codes 1 and 2, so the only value channel 1 ever shows is
                // 3.
                Bench.Measure(panel, "3");
                Bench.Pump(300);
                Assert.Equal(new[] { "3" }, shown);
            }
            finally {
                Bench.Close(panel);
            }
        }

        [Fact]
        public void OutOfRangeCodesKeepTheTextUntilRedLedDelayFailuresThenShowDots()
        {
            bridgeSensorPanel panel = Bench.Start(Bench.Board("500 5000 5000 5000 5000 5000"), Fast,
                "* DISPLAY_MODE Code", "* DATA_DEPTH 1", "* CODE_VALID_MAX 1000", "* RED_LED_DELAY 2",
                "2 CHANNEL_ENABLED false", "3 CHANNEL_ENABLED false", "4 CHANNEL_ENABLED false");
            try {
                List<string> shown = Bench.Shown(panel, 0);
                Bench.Measure(panel, "500");
                Bench.Until(() => shown.Count >= 4);
                // 500 is shown first, the first two failures keep it, and then the dots replace
                // it; when the cycle comes back to 500 the pattern repeats.
                Assert.Equal(new[] { "500", ". . .", "500", ". . ." }, shown.GetRange(0, 4));
            }
            finally {
                Bench.Close(panel);
            }
        }

        [Fact]
        public void AmplifierInputComesFromReferenceGainRfRpyAndLevelShift()
        {
            // a 65.536 V reference reads code 2000 as 2 mV at the amplifier output
            bridgeSensorPanel panel = Bench.Start(Bench.Board("2000", "2000", "2000", "2000"), Fast,
                "* DISPLAY_MODE mV", "* DISPLAY_MV_AMPIN true", "* DISPLAY_DIGITS 3",
                "* REFERENCE_VALUE 65.536", "* AMP_OUT_MILLI_CONVERSION 1", "* GAIN_VALUE 10",
                "1 LEVEL_SHIFT 0.05", "2 LEVEL_SHIFT 0.5", "2 AMP_CONFIG 1", "3 RF 4", "3 RPY 0.5",
                "4 DIFFERENTIAL true", "4 REF_OFFSET_VALUE 1");
            try {
                // 2 / 10 - 0.05; (2 - 0.5) / 10; 2 / (10 * 4 * 0.5); (2 * 2 + 1) / 10
                Bench.Measure(panel, "0.150", "0.150", "0.100", "0.500");
            }
            finally {
                Bench.Close(panel);
            }
        }

        [Fact]
        public void TableLookupInterpolatesBetweenRowsAndClampsAtBothEnds()
        {
            // gain 10 and a 65.536 V reference read one code as 0.1 uV at the amplifier input
            bridgeSensorPanel panel = Bench.Start(Bench.Board("1985", "43025", "0", "0"), Fast,
                "* LOOKUP true", "* REFERENCE_VALUE 65.536", "* AMP_OUT_MILLI_CONVERSION 1", "* GAIN_VALUE 10",
                "* CODE_VALID_MIN -1000000", "* CODE_VALID_MAX 1000000",
                "3 ADC_OFFSET 600000", "4 ADC_OFFSET -70000");
            try {
                // 0.1985 mV lies halfway from 0 C to 10 C; 4.3025 mV halfway from 100 C to 110 C;
                // 60 mV is above the 1372 C row and -7 mV below the -270 C row.
                Bench.Measure(panel, "5.00", "105.00", "1372.00", "-270.00");
            }
            finally {
                Bench.Close(panel);
            }
        }
    }
}
