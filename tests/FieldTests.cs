/*
 * Types into the configure box's fields and checks where each value is stored: on the displayed
 * channel, on the channel a field takes its reference from, or on every channel for unit and
 * thermocouple choices. Type sets a TextBox's Text directly, and that alone stores or rejects the
 * value; rejected text raises one message and leaves the setting unchanged.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using CLP = WindowsFormsApplication1.bridgeSensorPanel.channelLabelPositions;

namespace WindowsFormsApplication1.Tests
{
    public class FieldTests
    {
        static void Type(bridgeSensorPanel panel, string field, string text)
        {
            Bench.Get<TextBox>(panel, field).Text = text;
        }

        [Fact]
        public void EditingTheGainChangesTheNextMeasurementAndBadTextIsNotStored()
        {
            bridgeSensorPanel panel = Bench.Start(Bench.ShippedBoard, "* DISPLAY_DELAY 5");
            try {
                Bench.Measure(panel, "24.39", "48.78");
                // The only message shown is the number parse failure for the typed text.
                List<string> shown = Bench.Messages(() => Type(panel, "gainValue", "fifty"));
                Assert.Contains("atof failure in value <fifty>", shown.Single());
                Assert.Equal("100", Bench.Setting(panel, 0, CLP.GAIN_VALUE));
                Type(panel, "gainValue", "50");
                // Code 2621 reads 2621 * 2.5 * 1000 / 65536 = 99.98 mV; divided by gain 50 and by
                // 0.041 mV/C it gives 48.77 C, where gain 100 gave 24.39.
                Bench.Until(() => Bench.Value(panel, 0) == "48.77");
                // Channel 2 keeps gain 100 for code 5243, so its value stays put.
                Assert.Equal("48.78", Bench.Value(panel, 1));
            }
            finally {
                Bench.Close(panel);
            }
        }

        [Fact]
        public void EachFieldStoresItsValueOnTheDisplayedChannel()
        {
            bridgeSensorPanel panel = Bench.Start(Bench.ShippedBoard, "* CHANNEL_UNITS C F");
            try {
                Bench.Get<ComboBox>(panel, "channelIdList").SelectedIndex = 1;
                Type(panel, "gainValue", "20");
                Type(panel, "adcReferenceValue", "3.3");
                Type(panel, "refOffsetValue", "1.5");
                Type(panel, "levelShiftInput", "0.2");
                Type(panel, "rDivideValue", "4.7");
                Type(panel, "optPwrValue", "0.5");
                Type(panel, "sensitivityValue", "0.05");
                Bench.Get<ComboBox>(panel, "configValue").SelectedIndex = 1;
                Bench.Get<NumericUpDown>(panel, "resolutionSelectionList").Value = 12;
                Bench.Get<RadioButton>(panel, "diffSelectionButton").PerformClick();
                var stored = new Dictionary<CLP, string> {
                    { CLP.GAIN_VALUE, "20" }, { CLP.REFERENCE_VALUE, "3.3" }, { CLP.REF_OFFSET_VALUE, "1.5" },
                    { CLP.LEVEL_SHIFT, "0.2" }, { CLP.RF, "4.7" }, { CLP.PIN, "0.5" }, { CLP.SENSITIVITY_VALUE, "0.05" },
                    { CLP.AMP_CONFIG, "1" }, { CLP.RESOLUTION_VALUE, "12" }, { CLP.DIFFERENTIAL, "true" } };
                // Each value must land on channel 2 only, and channel 1 must hold something
                // different for every key.
                foreach (var setting in stored) {
                    Assert.Equal(setting.Value, Bench.Setting(panel, 1, setting.Key));
                    Assert.NotEqual(setting.Value, Bench.Setting(panel, 0, setting.Key));
                }
                Bench.Get<RadioButton>(panel, "sglEndSelectionButton").PerformClick();
                Assert.Equal("false", Bench.Setting(panel, 1, CLP.DIFFERENTIAL));

                // With SET_RDIVIDE the same field stores its value under RDIVIDE.
                Bench.Apply(panel, "* SET_RDIVIDE true");
                Type(panel, "rDivideValue", "2.2");
                Assert.Equal("2.2", Bench.Setting(panel, 1, CLP.RDIVIDE));

                // The unit applies to every channel.
                Bench.Get<ComboBox>(panel, "sensitivityUnits").SelectedIndex = 1;
                // Channel 4 was never selected, yet its unit index and its label follow the
                // choice, with F taken from CHANNEL_UNITS.
                Assert.Equal("1", Bench.Setting(panel, 3, CLP.CH_UNIT_INDEX));
                Assert.Equal("F", Bench.Text(panel, "ch4SensorUnits"));
            }
            finally {
                Bench.Close(panel);
            }
        }

        [Fact]
        public void AFieldUnderAReferenceShowsAndStoresTheReferenceChannelsValue()
        {
            bridgeSensorPanel panel = Bench.Start(Bench.ShippedBoard, "3 USE_REFERENCE_VREF true", "3 REFERENCE_CHANNEL 1", "1 REFERENCE_VALUE 1.25");
            try {
                Bench.Get<ComboBox>(panel, "channelIdList").SelectedIndex = 2;
                TextBox reference = Bench.Get<TextBox>(panel, "adcReferenceValue");
                Assert.Equal("1.25", reference.Text);
                Assert.True(reference.ReadOnly);
                // The box is read-only to the user, yet setting its Text still stores the value,
                // and it goes to channel 1, the reference.
                Type(panel, "adcReferenceValue", "1.5");
                Assert.Equal("1.5", Bench.Setting(panel, 0, CLP.REFERENCE_VALUE));
                // Channel 3's own reference value stays 2.5.
                Assert.Equal("2.5", Bench.Setting(panel, 2, CLP.REFERENCE_VALUE));
            }
            finally {
                Bench.Close(panel);
            }
        }

        [Fact]
        public void AThermocoupleTypeSelectsItsTableOnEveryChannel()
        {
            bridgeSensorPanel panel = Bench.Start(Bench.ShippedBoard, "* SHOW_UNIT_TYPES false", "* SHOW_TC_TYPES true", "* TC_TYPES K J");
            try {
                ComboBox types = Bench.Get<ComboBox>(panel, "sensitivityUnits");
                // The TC_TYPES entries become the unit list, each prefixed with Type.
                Assert.Equal(new[] { "Type K", "Type J" }, types.Items.Cast<string>());
                types.SelectedIndex = 1;
                // Channel 4's settings show that the choice reached every channel; index 1 picks
                // the J table file.
                Assert.Equal("type_J.txt", Bench.Setting(panel, 3, CLP.LOOKUP_TABLE));
                Assert.Equal("1", Bench.Setting(panel, 3, CLP.TC_TYPE_INDEX));
            }
            finally {
                Bench.Close(panel);
            }
        }
    }
}
