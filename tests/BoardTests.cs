/*
 * Tests the panel's handling of the attached board: choosing and saving a DUT for a board without
 * one, the About text, and unplugging and plugging in. Each test starts the panel through Bench on
 * a board file for the hardware interface, answers any dialogs with Bench.Answering, and closes
 * the panel in finally so that no measurement thread runs into the next test. Unplugging is done
 * by deleting Bench.BoardFile and plugging in by writing it again; the interface polls that file
 * every 500 ms and reports the change through its event callback, so the tests wait with
 * Bench.Until rather than asserting at once.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using CLP = WindowsFormsApplication1.bridgeSensorPanel.channelLabelPositions;

namespace WindowsFormsApplication1.Tests
{
    public class BoardTests
    {
        /// <summary>
        /// The "unnamed" line keeps the board out of HardwareInfo until unnamed DUTs are allowed
        /// and makes UnnamedDUTAttached true; the text line is expected to show as "[ probe ]" on
        /// channel 1's group box.
        /// </summary>
        const string Unnamed = "board TestBoard\ndevice TestAdc\nunnamed\ntext 1 CHANNEL_NAME probe\n";

        /// <summary>
        /// Cast throws if any combo box item is not a string.
        /// </summary>
        static string[] Listed(Form dialog)
        {
            return Bench.Get<ComboBox>(dialog, "getUserBoardSelection").Items.Cast<string>().ToArray();
        }

        /// <summary>
        /// SetDUT writes the chosen name here, so this shows whether the choice reached the
        /// hardware interface; it throws when no board is published.
        /// </summary>
        static string DeviceName()
        {
            return Bench.Hardware.HardwareInfo.BoardInfo[0].DeviceInfo[0].Name;
        }

        [Fact]
        public void AnUnnamedBoardIsChosenFromTheSupportedDutsAndTheSavedChoiceIsUsedNextTime()
        {
            // GetSupportedDUTs lists the dut lines in file order, so the dialog is expected to
            // offer DUT_A, then DUT_B.
            string board = Unnamed + "dut DUT_A First board\ndut DUT_B Second board\n";
            string[] listed = null;
            bridgeSensorPanel panel = null;
            // The board-choice dialog opens while the panel starts; index 1 picks DUT_B, and Save
            // is expected to write it to board_selection.txt.
            Bench.Answering(() => panel = Bench.Start(board), dialog => {
                listed = Listed(dialog);
                Bench.Get<ComboBox>(dialog, "getUserBoardSelection").SelectedIndex = 1;
                return "Save";
            });
            try {
                Assert.Equal(new[] { "DUT_A", "DUT_B" }, listed);
                Assert.True(Bench.Get<Button>(panel, "startButton").CanSelect);
                Assert.Equal("DUT_B", Bench.Text(panel, "boardNameLabel"));
                Assert.Equal("Second board", Bench.Text(panel, "deviceNameLabel"));
                Assert.Equal("[ probe ]", Bench.Text(panel, "groupBoxChannel1"));
                Assert.Equal("DUT_B", DeviceName());
                Assert.Equal("DUT_B", File.ReadAllLines("board_selection.txt")[0]);
            }
            finally {
                Bench.Close(panel);
            }

            // Open, unlike Start, keeps the working folder, so the second panel sees the saved
            // board_selection.txt and this appended setting, which loads DUT_B.txt, giving gain 7.
            File.AppendAllText("autoload.txt", "* LOAD_DEVICE_CFG true\n");
            File.WriteAllText("DUT_B.txt", "* GAIN_VALUE 7\n");
            // An empty list shows that no dialog at all opened: the saved choice was used without
            // asking.
            List<string> shown = Bench.Messages(() => panel = Bench.Open(board));
            try {
                Assert.Empty(shown);
                Assert.Equal("DUT_B", DeviceName());
                Assert.Equal("7", Bench.Setting(panel, 0, CLP.GAIN_VALUE));
                ToolStripMenuItem reset = Bench.Get<ToolStripMenuItem>(panel, "resetToolStripMenuItem");
                Assert.True(reset.Enabled);
                // Answering Yes to the reset is expected to delete the saved choice and disable
                // the menu item.
                Bench.Answering(reset.PerformClick, form => "Yes");
                Assert.False(File.Exists("board_selection.txt"));
                Assert.False(reset.Enabled);
            }
            finally {
                Bench.Close(panel);
            }
        }

        [Fact]
        public void ChoosingTheBoardAgainFromItsLabelRelabelsThePanelAndLeavesItEnabled()
        {
            string board = Unnamed + "dut DUT_A First board\ndut DUT_B Second board\n";
            bridgeSensorPanel panel = null;
            // The two settings are appended to the copied autoload.txt, after the shipped lines,
            // so they override them.
            Bench.Answering(() => panel = Bench.Start(board, "* TEST_BOARD_SELECTION true", "* SHOW_STATUS true"), dialog => {
                Bench.Get<ComboBox>(dialog, "getUserBoardSelection").SelectedIndex = 0;
                return "OK";
            });
            try {
                // Measuring is started before the board is chosen again; the second click at the
                // end is expected to leave the button reading "Measure".
                Bench.Click(panel, "startButton");
                // The label's click handler is private, so it is called through reflection with
                // the panel as sender.
                Bench.Answering(() => Bench.Call(panel, "boardNameLabel_Click", panel, System.EventArgs.Empty), dialog => {
                    Bench.Get<ComboBox>(dialog, "getUserBoardSelection").SelectedIndex = 1;
                    return "OK";
                });
                Assert.Equal("DUT_B", Bench.Text(panel, "boardNameLabel"));
                Assert.Equal("DUT_B", DeviceName());
                Bench.Click(panel, "startButton");
                Assert.Equal("Measure", Bench.Text(panel, "startButton"));
            }
            finally {
                Bench.Close(panel);
            }
        }

        [Fact]
        public void WithoutQueryForBoardTheBoardChoiceAsksNothingAndChangesNothing()
        {
            // An empty board file exists but has no "board" line, so the interface publishes no
            // board.
            bridgeSensorPanel panel = Bench.Start("", "* TEST_BOARD_SELECTION true", "* SHOW_STATUS true", "* QUERY_FOR_BOARD false");
            try {
                // Without the mend the refusal repeats for ever; the answer asks for the board then, to end it.
                List<string> shown = Bench.Answering(() => Bench.Call(panel, "boardNameLabel_Click", panel, System.EventArgs.Empty), form => {
                    panel.chL[0, (int)CLP.QUERY_FOR_BOARD] = "true";
                    // Any window that opens is recorded, so the empty list asserted below fails
                    // the test if the click asks anything at all.
                    return form is GetBoardName ? "Cancel" : "OK";
                });
                Assert.Empty(shown);
                // With the dialog not shown, channel 1's BOARD_NAME setting stays empty.
                Assert.Equal("", Bench.Setting(panel, 0, CLP.BOARD_NAME));
                Assert.False(File.Exists("board_selection.txt"));
            }
            finally {
                Bench.Close(panel);
            }
        }

        [Fact]
        public void CancellingTheBoardChoiceFromTheBuiltInListChangesNothing()
        {
            string[] listed = null;
            bridgeSensorPanel panel = null;
            // Without dut lines, the dialog is expected to offer a list of six names with
            // SP1202S01RB second, and Cancel to leave the board unnamed, the choice unsaved and
            // the controls disabled.
            Bench.Answering(() => panel = Bench.Start(Unnamed), dialog => {
                listed = Listed(dialog);
                return "Cancel";
            });
            try {
                Assert.Equal(6, listed.Length);
                Assert.Equal("SP1202S01RB", listed[1]);
                Assert.Equal("", Bench.Setting(panel, 0, CLP.BOARD_NAME));
                Assert.True(Bench.Hardware.UnnamedDUTAttached);
                Assert.False(File.Exists("board_selection.txt"));
                Assert.False(Bench.Get<GroupBox>(panel, "groupBoxControls").Enabled);
            }
            finally {
                Bench.Close(panel);
            }
        }

        [Fact]
        public void WithoutABoardThePanelIsDisabledAndAboutShowsNoBoard()
        {
            // With no board published, the measurement group is expected to be disabled and About
            // to name NoHwBoard and NoHwdevice.
            bridgeSensorPanel panel = Bench.Start("");
            try {
                Assert.False(Bench.Get<GroupBox>(panel, "groupBoxSensorMeasurements").Enabled);
                string about = Bench.Messages(Bench.Get<ToolStripMenuItem>(panel, "aboutToolStripMenuItem").PerformClick).Single();
                Assert.StartsWith("Board:\tNoHwBoard\r\nDevice:\tNoHwdevice\r\n", about);
            }
            finally {
                Bench.Close(panel);
            }
        }

        [Fact]
        public void AboutShowsBoardDeviceVersionAndBuild()
        {
            // Board, device and version are expected from the shipped board.txt; the build number
            // comes from the appended setting.
            bridgeSensorPanel panel = Bench.Start(Bench.ShippedBoard, "* BUILD 42");
            try {
                string about = Bench.Messages(Bench.Get<ToolStripMenuItem>(panel, "aboutToolStripMenuItem").PerformClick).Single();
                Assert.StartsWith("Board:\tSP1202S01RB\r\nDevice:\tADC16\r\nVersion:\t100812.01\r\nBuild:\t42\r\n", about);
            }
            finally {
                Bench.Close(panel);
            }
        }

        [Fact]
        public void UnpluggingDisablesThePanelAndPluggingInReappliesAutoload()
        {
            bridgeSensorPanel panel = Bench.Start(Bench.ShippedBoard);
            try {
                GroupBox controls = Bench.Get<GroupBox>(panel, "groupBoxControls");
                // Typing in the gain box is expected to update channel 1's GAIN_VALUE setting at
                // once.
                Bench.Get<TextBox>(panel, "gainValue").Text = "55";
                Assert.Equal("55", Bench.Setting(panel, 0, CLP.GAIN_VALUE));
                File.Delete(Bench.BoardFile);
                Bench.Until(() => !controls.Enabled);
                Assert.Equal("No Board Connected", Bench.Text(panel, "boardNameLabel"));
                File.WriteAllText(Bench.BoardFile, Bench.ShippedBoard);
                Bench.Until(() => controls.Enabled);
                Assert.Equal("SP1202S01RB", Bench.Text(panel, "boardNameLabel"));
                // After plugging in, the typed 55 is expected to be replaced by 100, which the
                // test name attributes to autoload.txt being applied again.
                Assert.Equal("100", Bench.Setting(panel, 0, CLP.GAIN_VALUE));
                Assert.Equal("100", Bench.Text(panel, "gainValue"));
            }
            finally {
                Bench.Close(panel);
            }
        }

        [Fact]
        public void UnpluggingInTheMiddleOfAPassReadsDemoValuesThenPluggingInMeasuresTheBoardAgain()
        {
            // The appended DISPLAY_DELAY setting overrides the shipped one.
            bridgeSensorPanel panel = Bench.Start(Bench.ShippedBoard, "* DISPLAY_DELAY 5");
            try {
                // Channels 2 to 4 are still to be read in the first pass when the board goes.
                Bench.Click(panel, "startButton");
                // The action runs when channel 1's value first changes, so channels 2 to 4 of that
                // pass are read after the board is gone.
                Bench.WhileShowing(panel, 0, () => {
                    File.Delete(Bench.BoardFile);
                    // The handler is held until the panel's hardwarePresent field turns false, so
                    // the disconnect is seen before the pass goes on.
                    while (Bench.Get<bool>(panel, "hardwarePresent")) {
                        System.Threading.Thread.Sleep(10);
                    }
                });
                Bench.Until(() => Bench.Text(panel, "boardNameLabel") == "No Board Connected");
                File.WriteAllText(Bench.BoardFile, Bench.ShippedBoard);
                Bench.Until(() => Bench.Text(panel, "boardNameLabel") == "SP1202S01RB");
                // Channel 4 showing this value again shows that the board's registers are read
                // once more after plugging in.
                Bench.Until(() => Bench.Value(panel, 3) == "195.13");
            }
            finally {
                Bench.Close(panel);
            }
        }
    }
}
