using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    public partial class ConfigurationPanel : Form
    {
        /*
         * This constructor is only used by the visual studio Forms 
         * viewer. Once the program runs, another constructor is 
         * called instead.
         */
        public ConfigurationPanel()
        {
            InitializeComponent();
        }
        private void done()
        {
            // Closing a dialog shown with ShowDialog does not dispose it, so the form and its
            // handlers stay alive for reuse, and the owner is enabled again, which Hide leaves
            // undone under Mono. Call selectButtons again before showing it, or Cancel restores
            // the values saved earlier.
            this.Close();
        }

        private bridgeSensorPanel parentPanel;
        private string revertDisplayType;
        private string revertDisplayFormat;
        private string revertComputationalMethod;

        /*
         * This is the Constructor that should be used while the
         * program is running.
         */
        public ConfigurationPanel(bridgeSensorPanel parentPanel)
        {
            InitializeComponent();
            this.parentPanel = parentPanel;
            selectButtons();
        }
        /*
         * Selects buttons according to the channel settings
         * held by the parent panel
         */
        public void selectButtons()
        {
            // The old value is saved before any Select call, because selecting a button can raise
            // its CheckedChanged handler, which writes to this same slot.
            this.revertDisplayType = parentPanel.chL[parentPanel.getDisplayChannelNumber(), (int)bridgeSensorPanel.channelLabelPositions.IMMEDIATE_MODE];
            // IMMEDIATE_MODE holds "true" for Immediate. Any other value selects Average.
            if (parentPanel.chL[parentPanel.getDisplayChannelNumber(), (int)bridgeSensorPanel.channelLabelPositions.IMMEDIATE_MODE] == "true")
            {
                selectImmediate.Select();
            }
            else
            {
                selectAverage.Select();
            }
            this.revertDisplayFormat = parentPanel.chL[parentPanel.getDisplayChannelNumber(), (int)bridgeSensorPanel.channelLabelPositions.DISPLAY_MODE];
            // DISPLAY_MODE holds the Text of the chosen format button, so changing a button's Text
            // changes the stored value. An unrecognised value falls back to Units.
            if (parentPanel.chL[parentPanel.getDisplayChannelNumber(), (int)bridgeSensorPanel.channelLabelPositions.DISPLAY_MODE] == displayCode.Text)
            {
                displayCode.Select();
            }
            else if (parentPanel.chL[parentPanel.getDisplayChannelNumber(), (int)bridgeSensorPanel.channelLabelPositions.DISPLAY_MODE] == displayMilliVolts.Text)
            {
                displayMilliVolts.Select();
            }
            else
            {
                displayUnits.Select();
            }
            this.revertComputationalMethod = parentPanel.chL[parentPanel.getDisplayChannelNumber(), (int)bridgeSensorPanel.channelLabelPositions.LOOKUP];
            // LOOKUP holds "true" for the button labelled Theoretical. Anything else selects
            // Calibrated.
            if (parentPanel.chL[parentPanel.getDisplayChannelNumber(), (int)bridgeSensorPanel.channelLabelPositions.LOOKUP] == "true")
            {
                selectLookup.Select();
            }
            else
            {
                selectCompute.Select();
            }
        }

        private void selectAverage_CheckedChanged(object sender, EventArgs e)
        {
            this.parentPanel.chL[parentPanel.getDisplayChannelNumber(), (int)bridgeSensorPanel.channelLabelPositions.IMMEDIATE_MODE] = "false";
        }

        private void selectImmediate_CheckedChanged(object sender, EventArgs e)
        {
            this.parentPanel.chL[parentPanel.getDisplayChannelNumber(), (int)bridgeSensorPanel.channelLabelPositions.IMMEDIATE_MODE] = "true";
        }

        private void displayUnits_CheckedChanged(object sender, EventArgs e)
        {
            // Format changes redraw the channel labels at once, while type and method changes only
            // store the setting.
            this.parentPanel.chL[parentPanel.getDisplayChannelNumber(), (int)bridgeSensorPanel.channelLabelPositions.DISPLAY_MODE] = this.displayUnits.Text;
            this.parentPanel.displayChMeasurementLabels(parentPanel.getDisplayChannelNumber());
        }

        private void displayMilliVolts_CheckedChanged(object sender, EventArgs e)
        {
            this.parentPanel.chL[parentPanel.getDisplayChannelNumber(), (int)bridgeSensorPanel.channelLabelPositions.DISPLAY_MODE] = this.displayMilliVolts.Text;
            this.parentPanel.displayChMeasurementLabels(parentPanel.getDisplayChannelNumber());
        }

        private void displayCode_CheckedChanged(object sender, EventArgs e)
        {
            this.parentPanel.chL[parentPanel.getDisplayChannelNumber(), (int)bridgeSensorPanel.channelLabelPositions.DISPLAY_MODE] = this.displayCode.Text;
            this.parentPanel.displayChMeasurementLabels(parentPanel.getDisplayChannelNumber());
        }

        private void doneButton_Click(object sender, EventArgs e)
        {
            this.done();
        }

        private void selectCompute_CheckedChanged(object sender, EventArgs e)
        {
            this.parentPanel.chL[parentPanel.getDisplayChannelNumber(), (int)bridgeSensorPanel.channelLabelPositions.LOOKUP] = "false";
        }

        private void selectLookup_CheckedChanged(object sender, EventArgs e)
        {
            this.parentPanel.chL[parentPanel.getDisplayChannelNumber(), (int)bridgeSensorPanel.channelLabelPositions.LOOKUP] = "true";
        }

        private void applyButton_Click(object sender, EventArgs e)
        {
            this.parentPanel.displayChMeasurementLabels(parentPanel.getDisplayChannelNumber());
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Restores the three strings saved in selectButtons into whichever channel is
            // displayed now.
            this.parentPanel.chL[parentPanel.getDisplayChannelNumber(), (int)bridgeSensorPanel.channelLabelPositions.IMMEDIATE_MODE] = this.revertDisplayType;
            this.parentPanel.chL[parentPanel.getDisplayChannelNumber(), (int)bridgeSensorPanel.channelLabelPositions.DISPLAY_MODE] = this.revertDisplayFormat;
            this.parentPanel.chL[parentPanel.getDisplayChannelNumber(), (int)bridgeSensorPanel.channelLabelPositions.LOOKUP] = this.revertComputationalMethod;
            done();
        }
    }
}
