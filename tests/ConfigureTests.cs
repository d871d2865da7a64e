/*
 * Drives the Configure dialog from its menu item and checks two things: its display-mode,
 * immediate and lookup choices change what Measure shows, but only on the displayed channel, and
 * Cancel puts all three back. Start gives channel 1 the alternating codes 1990 and 1994 and
 * channel 2 a steady 1990.
 */
using System.Windows.Forms;
using Xunit;
using CLP = WindowsFormsApplication1.bridgeSensorPanel.channelLabelPositions;

namespace WindowsFormsApplication1.Tests
{
    public class ConfigureTests
    {
        // Code 1990 reads 0.199 mV at the amplifier input: 4.85 C at 0.041 mV/C, 5.01 C from the
        // type K table, 1.99 mV at the amplifier output.
        static bridgeSensorPanel Start()
        {
            // DATA_DEPTH 2 averages 1990 and 1994 to 1992, which reads 0.1992 mV / 0.041 = 4.86 C
            // on channel 1.
            return Bench.Start(Bench.Board("1990 1994", "1990"), "* DISPLAY_DELAY 5", "* DATA_DEPTH 2",
                "* REFERENCE_VALUE 65.536", "* AMP_OUT_MILLI_CONVERSION 1", "* GAIN_VALUE 10");
        }

        static void Configure(bridgeSensorPanel panel, params string[] clicks)
        {
            // Every name but the last is clicked inside the dialog; the last is returned to
            // Bench.Answering as the button that closes it.
            Bench.Answering(() => Bench.Get<ToolStripMenuItem>(panel, "configureToolStripMenuItem").PerformClick(), dialog => {
                for (int i = 0; i < clicks.Length - 1; i++) {
                    Bench.Call(Bench.Get<Control>(dialog, clicks[i]), "PerformClick");
                }
                return clicks[clicks.Length - 1];
            });
        }

        [Fact]
        public void ConfigureChangesWhatMeasureShowsForTheDisplayedChannel()
        {
            bridgeSensorPanel panel = Start();
            try {
                Bench.Measure(panel, "4.86", "4.85");
                Configure(panel, "selectLookup", "applyButton", "doneButton");
                Bench.Until(() => Bench.Value(panel, 0) == "5.02");
                // Immediate mode drops the averaging, and both 1990 and 1994 read as 1.99 mV.
                Configure(panel, "displayMilliVolts", "selectImmediate", "applyButton", "doneButton");
                Assert.Equal("mV", Bench.Text(panel, "ch1SensorUnits"));
                Bench.Until(() => Bench.Value(panel, 0) == "1.99");
                // Done alone, without Apply, keeps the change to raw codes, which then alternate
                // as they are read.
                Configure(panel, "displayCode", "doneButton");
                Bench.Until(() => Bench.Value(panel, 0) == "1994");
                Bench.Until(() => Bench.Value(panel, 0) == "1990");
                // Channel 2 was never configured and keeps its sensitivity reading.
                Assert.Equal("4.85", Bench.Value(panel, 1));
                Bench.Click(panel, "startButton");
                Assert.Equal("Measure", Bench.Text(panel, "startButton"));
            }
            finally {
                Bench.Close(panel);
            }
        }

        [Fact]
        public void CancelRestoresTheThreeSettings()
        {
            bridgeSensorPanel panel = Start();
            try {
                Configure(panel, "displayCode", "selectImmediate", "selectLookup", "doneButton");
                // The second dialog picks the opposite of every earlier choice before Cancel.
                Configure(panel, "displayMilliVolts", "selectAverage", "selectCompute", "cancelButton");
                Assert.Equal("Code", Bench.Setting(panel, 0, CLP.DISPLAY_MODE));
                Assert.Equal("true", Bench.Setting(panel, 0, CLP.IMMEDIATE_MODE));
                Assert.Equal("true", Bench.Setting(panel, 0, CLP.LOOKUP));
            }
            finally {
                Bench.Close(panel);
            }
        }
    }
}
