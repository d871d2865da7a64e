/*
 * Checks how the channel list and clicks on a channel's own controls pick the channel whose
 * settings the configure box shows, and how double clicks and a key chord change per-channel
 * flags. Settings lines name a channel counted from 1 or use * for every channel, while
 * Bench.Setting and getDisplayChannelNumber count from 0, so list index 2 is channel 3. Control
 * events are raised through Bench.Call on the protected On... methods, and each test closes its
 * panel in finally.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using CLP = WindowsFormsApplication1.bridgeSensorPanel.channelLabelPositions;

namespace WindowsFormsApplication1.Tests
{
    public class ChannelTests
    {
        [Fact]
        public void TheChannelListChangesTheChannelWhoseSettingsTheConfigureBoxShows()
        {
            bridgeSensorPanel panel = Bench.Start(Bench.ShippedBoard, "3 GAIN_VALUE 30");
            try {
                ComboBox list = Bench.Get<ComboBox>(panel, "channelIdList");
                Assert.Equal(new[] { 1, 2, 3, 4 }, list.Items.Cast<int>());
                // Channel 1 is shown first, with the shipped gain; only channel 3 was given 30.
                Assert.Equal("100", Bench.Text(panel, "gainValue"));
                list.SelectedIndex = 2;
                Assert.Equal(2, panel.getDisplayChannelNumber());
                Assert.Equal("30", Bench.Text(panel, "gainValue"));
                // The display channel is stored among channel 1's settings and counted from 1.
                Assert.Equal("3", Bench.Setting(panel, 0, CLP.DISPLAY_CHANNEL));
            }
            finally {
                Bench.Close(panel);
            }
        }

        [Fact]
        public void ClickingAChannelsBoxOrLabelsSelectsItUnderAllowChannelClickSelection()
        {
            bridgeSensorPanel panel = Bench.Start(Bench.ShippedBoard, "* ALLOW_CHANNEL_CLICK_SELECTION true");
            try {
                ComboBox list = Bench.Get<ComboBox>(panel, "channelIdList");
                for (int ch = 0; ch < 4; ch++) {
                    string n = (ch + 1).ToString();
                    foreach (string part in new[] { "groupBoxChannel" + n, "ch" + n + "SensorValue", "ch" + n + "SensorUnits", "ch" + n + "SensorName", "ch" + n + "StatusLED" }) {
                        // Selecting the following channel first means the click has to move the
                        // selection back for the assertions to pass.
                        list.SelectedIndex = (ch + 1) % 4;
                        Bench.Call(Bench.Get<Control>(panel, part), "OnClick", EventArgs.Empty);
                        Assert.True(ch == panel.getDisplayChannelNumber(), part);
                        Assert.Equal(n, list.Text);
                    }
                }
                // Only channel 2 loses click selection; the loop ended on channel 4, so clicking
                // channel 2's box leaves display channel 3, counted from 0, in place.
                Bench.Apply(panel, "2 ALLOW_CHANNEL_CLICK_SELECTION false");
                Bench.Call(Bench.Get<Control>(panel, "groupBoxChannel2"), "OnClick", EventArgs.Empty);
                Assert.Equal(3, panel.getDisplayChannelNumber());
            }
            finally {
                Bench.Close(panel);
            }
        }

        [Fact]
        public void DoubleClickingAChannelsLedTogglesItUnderAllowChannelDisable()
        {
            bridgeSensorPanel panel = Bench.Start(Bench.ShippedBoard, "* DISPLAY_DELAY 5");
            try {
                Control led = Bench.Get<Control>(panel, "ch2StatusLED");
                Bench.Measure(panel, null, "48.78");
                // Without ALLOW_CHANNEL_DISABLE the double click leaves channel 2 enabled.
                Bench.Call(led, "OnDoubleClick", EventArgs.Empty);
                Assert.Equal("true", Bench.Setting(panel, 1, CLP.CHANNEL_ENABLED));
                Bench.Apply(panel, "* ALLOW_CHANNEL_DISABLE true");
                Bench.Call(led, "OnDoubleClick", EventArgs.Empty);
                Assert.Equal("false", Bench.Setting(panel, 1, CLP.CHANNEL_ENABLED));
                Assert.Equal("", Bench.Value(panel, 1));
                // Pumping for 200 ms shows that later passes do not refill a disabled channel's
                // blank value.
                Bench.Pump(200);
                Assert.Equal("", Bench.Value(panel, 1));
                Bench.Call(led, "OnDoubleClick", EventArgs.Empty);
                Assert.Equal("true", Bench.Setting(panel, 1, CLP.CHANNEL_ENABLED));
                Bench.Until(() => Bench.Value(panel, 1) == "48.78");
            }
            finally {
                Bench.Close(panel);
            }
        }

        [Fact]
        public void CtrlAltShiftTTogglesComputeTracingAndAClickOnTheChannelListLabelTurnsItOff()
        {
            bridgeSensorPanel panel = Bench.Start(Bench.ShippedBoard, "* SHOW_STATUS true");
            try {
                // The chord is sent as a single KeyEventArgs that combines T with all three
                // modifiers.
                Action press = () => Bench.Call(panel, "OnKeyDown", new KeyEventArgs(Keys.T | Keys.Control | Keys.Alt | Keys.Shift));
                press();
                // Before ALLOW_TRACE_ENABLE the chord stores nothing, so the setting reads empty.
                Assert.Equal("", Bench.Setting(panel, 0, CLP.TRACE_COMPUTE));
                Bench.Apply(panel, "* ALLOW_TRACE_ENABLE true");
                press();
                Assert.Equal("true", Bench.Setting(panel, 0, CLP.TRACE_COMPUTE));
                press();
                Assert.Equal("false", Bench.Setting(panel, 0, CLP.TRACE_COMPUTE));
                // The fourth press turns tracing back on, so the label click has something to turn
                // off.
                press();
                Bench.Call(Bench.Get<Control>(panel, "ChannelIdListLabel"), "OnClick", EventArgs.Empty);
                Assert.Equal("false", Bench.Setting(panel, 0, CLP.TRACE_COMPUTE));
            }
            finally {
                Bench.Close(panel);
            }
        }
    }
}
