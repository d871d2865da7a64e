/*
 * These xUnit tests start a bridgeSensorPanel on the shipped board through the Bench helpers, call
 * its private methods by name and read back per-channel settings, control text and shown messages.
 * They cover saving channel settings to a text file, loading scripts whose first word picks the
 * channel, the config readback pair of files and the confirmation asked on close. Each test closes
 * its panel in a finally block so a failed assert still disposes the form.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using CLP = WindowsFormsApplication1.bridgeSensorPanel.channelLabelPositions;

namespace WindowsFormsApplication1.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void SaveWritesEveryPublicTokenOfTheFourChannelsAndLoadRebuildsThePanel()
        {
            bridgeSensorPanel panel = Bench.Start(Bench.ShippedBoard);
            try {
                // File -> Save and File -> Load call these once their file dialog is answered.
                Bench.Call(panel, "dumpCLPtoFile", "saved.txt");
                string[] saved = File.ReadAllLines("saved.txt");
                // Public tokens are those numbered after END_PRIVATE and below NumCL; with
                // END_PRIVATE 10 and NumCL 15 that is tokens 11 to 14, so four lines per channel
                // and sixteen in the file.
                int publicTokens = (int)CLP.NumCL - (int)CLP.END_PRIVATE - 1;
                Assert.Equal(4 * publicTokens, saved.Length);
                // Saved lines read as a 1-based channel number, the token name and its value; an
                // empty value leaves just the number and the name, as for TRACE_MODE.
                Assert.Contains("3 GAIN_VALUE 100", saved);
                Assert.Contains("4 CHANNEL_NAME channel 4", saved);
                Assert.Contains("1 TRACE_MODE", saved);
                Assert.DoesNotContain(saved, line => line.Contains(" ECHO") || line.Contains("INSTANTIATE_HARDWARE"));

                // A star addresses every channel, while a digit addresses only that channel.
                File.WriteAllLines("loaded.txt", new[] { "* SHOW_GAIN false", "2 CHANNEL_NAME probe" });
                Bench.Call(panel, "loadCLPFromFile", "loaded.txt");
                // The panel is started again so the loaded values reach the controls.
                Bench.Call(panel, "startSensorPanel");
                Assert.False(Bench.Get<TextBox>(panel, "gainValue").Visible);
                Assert.Equal("[ probe ]", Bench.Text(panel, "groupBoxChannel2"));
                // Setting takes a 0-based index, so index 1 is channel 2, whose gain keeps 100
                // because the loaded file never set it.
                Assert.Equal("100", Bench.Setting(panel, 1, CLP.GAIN_VALUE));
            }
            finally {
                Bench.Close(panel);
            }
        }

        [Fact]
        public void ConfigReadbackWritesTwoEqualScripts()
        {
            // The extra start-up line turns on readback, which must write a second script equal to
            // the config script.
            bridgeSensorPanel panel = Bench.Start(Bench.ShippedBoard, "* TEST_CONFIG_READBACK true");
            try {
                Assert.Equal(File.ReadAllText("spcp_cfg.txt"), File.ReadAllText("spcpwrbk.txt"));
                Assert.Contains("1 REFERENCE_VALUE 2.5", File.ReadAllLines("spcp_cfg.txt"));
            }
            finally {
                Bench.Close(panel);
            }
        }

        [Fact]
        public void ScriptLinesAddressChannelsByTheirFirstWord()
        {
            bridgeSensorPanel panel = Bench.Start(Bench.ShippedBoard);
            try {
                // The first words x, 0 and 7 name no channel between 1 and 4, and the asserts
                // below expect those lines on all four channels. BASE_ADDRESS reaches every
                // channel even from a channel 2 line. The line for channel 4 shows up as index 3
                // under CHANNEL_ENABLED.
                File.WriteAllLines("script.txt", new[] {
                    "x RF 2", "0 RPY 3", "7 PIN 4", "3 GAIN_VALUE 5", "2 BASE_ADDRESS 300",
                    "1 NO_SUCH_TOKEN 1", "1 ECHO hello", "4 CHANNEL_PRESENT false", "# a comment" });
                List<string> shown = Bench.Messages(() => Bench.Call(panel, "loadCLPFromFile", "script.txt"));
                for (int ch = 0; ch < 4; ch++) {
                    Assert.Equal("2", Bench.Setting(panel, ch, CLP.RF));
                    Assert.Equal("3", Bench.Setting(panel, ch, CLP.RPY));
                    Assert.Equal("4", Bench.Setting(panel, ch, CLP.PIN));
                    Assert.Equal("300", Bench.Setting(panel, ch, CLP.BASE_ADDRESS));
                    Assert.Equal(ch == 2 ? "5" : "100", Bench.Setting(panel, ch, CLP.GAIN_VALUE));
                    Assert.Equal(ch == 3 ? "false" : "true", Bench.Setting(panel, ch, CLP.CHANNEL_ENABLED));
                    Assert.Equal("", Bench.Setting(panel, ch, CLP.ECHO));
                }
                // Only the unknown token and the ECHO line raise messages; the comment line is
                // silent, and ECHO stores no value.
                Assert.Equal(2, shown.Count);
                Assert.Contains("NO_SUCH_TOKEN", shown[0]);
                Assert.Equal("User Message <hello>", shown[1]);
            }
            finally {
                Bench.Close(panel);
            }
        }

        [Fact]
        public void ClosingAsksToSaveUnlessExitWithoutConfirmationIsSet()
        {
            bridgeSensorPanel panel = Bench.Start(Bench.ShippedBoard);
            // A Cancel answer to the save prompt keeps the form open, and a No answer lets it
            // close.
            List<string> shown = Bench.Answering(panel.Close, form => "Cancel");
            Assert.Equal(new[] { "Do you want to save the configurations before exit?" }, shown);
            Assert.False(panel.IsDisposed);
            Bench.Answering(panel.Close, form => "No");
            Assert.True(panel.IsDisposed);

            // With this flag set, closing shows no prompt at all.
            panel = Bench.Start(Bench.ShippedBoard, "* EXIT_WITHOUT_CONFIRMATION true");
            Assert.Empty(Bench.Messages(panel.Close));
            Assert.True(panel.IsDisposed);
        }
    }
}
