/*
 * A started panel is checked against the shipped board: its board and device names, every one of
 * the four channels enabled with its default group-box caption, and the measurements group
 * enabled.
 */
using Xunit;
using CLP = WindowsFormsApplication1.bridgeSensorPanel.channelLabelPositions;

namespace WindowsFormsApplication1.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartsOnTheShippedBoardWithItsNameAndFourChannelsEnabled()
        {
            bridgeSensorPanel panel = Bench.Start(Bench.ShippedBoard);
            try {
                Assert.Equal("SP1202S01RB", Bench.Text(panel, "boardNameLabel"));
                Assert.Equal("Differential Sensor Board", Bench.Text(panel, "deviceNameLabel"));
                for (int ch = 0; ch < 4; ch++) {
                    Assert.Equal("true", Bench.Setting(panel, ch, CLP.CHANNEL_ENABLED));
                    // Captions count channels from 1, while Setting takes a 0-based index.
                    Assert.Equal("[ channel " + (ch + 1) + " ]", Bench.Text(panel, "groupBoxChannel" + (ch + 1)));
                }
                Assert.True(Bench.Get<System.Windows.Forms.GroupBox>(panel, "groupBoxSensorMeasurements").Enabled);
            }
            finally {
                Bench.Close(panel);
            }
        }
    }
}
