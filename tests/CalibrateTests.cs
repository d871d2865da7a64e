/*
 * Drives the two-point calibration dialog opened from the panel's Calibrate button: each capture
 * pairs the text typed into the dialog with a code read from the board, and two captures with
 * different codes give a slope and an intercept. Bench.Answering clicks the button and hands each
 * dialog that appears to a callback, and the control name the callback returns closes that dialog.
 * The settings stored on channel 1 are then read back through Bench.Setting.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;
using CLP = WindowsFormsApplication1.bridgeSensorPanel.channelLabelPositions;

namespace WindowsFormsApplication1.Tests
{
    public class CalibrateTests
    {
        /// <summary>
        /// Types an entry and clicks capture, so each capture takes the next code in the board's
        /// cycle for channel 1 and the captures use up those codes in order.
        /// </summary>
        static void Capture(Form dialog, string entry)
        {
            Bench.Get<TextBox>(dialog, "calibrateInput").Text = entry;
            Bench.Click(dialog, "calibrateCaptureInput");
        }

        [Fact]
        public void TwoCapturesGiveSlopeAndInterceptAndOkSwitchesMeasureToEndpoint()
        {
            bridgeSensorPanel panel = Bench.Start(Bench.Board("1000 3000"), "* DISPLAY_DELAY 5", "* IMMEDIATE_MODE true");
            try {
                // Codes 1000 and 3000 against entries 0 and 100 give slope 100 / 2000 = 0.05 and
                // intercept 0 - 0.05 * 1000 = -50.
                Bench.Answering(() => Bench.Click(panel, "CalibrateButton"), dialog => {
                    Capture(dialog, "0");
                    Capture(dialog, "100");
                    Assert.Equal("0.05", Bench.Text(dialog, "slopeValue"));
                    Assert.Equal("-50", Bench.Text(dialog, "interceptValue"));
                    return "calibrateOkButton";
                });
                Assert.Equal("1000", Bench.Setting(panel, 0, CLP.CALIBRATION_ONE_X));
                Assert.Equal("100", Bench.Setting(panel, 0, CLP.CALIBRATION_TWO_Y));
                Assert.Equal("endpoint", Bench.Setting(panel, 0, CLP.COMPUTATION_TYPE));
                Bench.Click(panel, "startButton");
                // In immediate mode each alternating code is shown on its own: 0.05 * 3000 - 50 =
                // 100 and 0.05 * 1000 - 50 = 0.
                Bench.Until(() => Bench.Value(panel, 0) == "100.00");
                Bench.Until(() => Bench.Value(panel, 0) == "0.00");
            }
            finally {
                Bench.Close(panel);
            }
        }

        [Fact]
        public void ANonNumericEntryTakesNoReadingAndEqualCodesKeepOkHidden()
        {
            bridgeSensorPanel panel = Bench.Start(Bench.Board("1000 3000 3000"));
            try {
                List<string> shown = Bench.Answering(() => Bench.Click(panel, "CalibrateButton"), dialog => {
                    // The non-numeric entry brings up a message box before the next capture; it is
                    // closed with OK, and its text is collected in shown.
                    if (!(dialog is Calibrate)) {
                        return "OK";
                    }
                    Capture(dialog, "warm");
                    Assert.Equal("Capture 1 of 2", Bench.Text(dialog, "referencePointIndicator"));
                    Capture(dialog, "0");
                    Assert.Equal("1000", Bench.Text(dialog, "code1"));
                    Capture(dialog, "100");
                    Assert.True(Bench.Get<Button>(dialog, "calibrateOkButton").Visible);
                    // After the third capture the first slot holds 3000 and the newest reading is
                    // 3000 too, so the equal codes give no slope and OK stays hidden.
                    Capture(dialog, "50");
                    Assert.Equal("3000", Bench.Text(dialog, "code1"));
                    Assert.False(Bench.Get<Button>(dialog, "calibrateOkButton").Visible);
                    Assert.Equal("", Bench.Text(dialog, "slopeValue"));
                    return "calibrateCancelButton";
                });
                Assert.Contains("Calibration is better with numeric data!", shown);
                // Cancel leaves the computation type as it was before the dialog opened.
                Assert.Equal("sensitivity", Bench.Setting(panel, 0, CLP.COMPUTATION_TYPE));
            }
            finally {
                Bench.Close(panel);
            }
        }
    }
}
