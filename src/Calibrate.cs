/*
 * Runs a two-point calibration for the channel that the parent panel is showing. The
 * bridgeSensorPanel constructor reads that channel's row of the string table chL. If the row holds
 * a stored endpoint calibration, it prefills the table and offers Revert. Each capture click
 * parses the typed entry with a2f and reads an ADC code with readChannel. The flags inputOne and
 * inputTwo alternate the capture between point 1 and point 2. Once both points exist with
 * different codes, doCalibration gives a slope and intercept and OK appears. OK writes the points
 * back into chL and calls calibrateChannel, while a unit choice is written into chL at once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    public class Calibrate : Form
    {
        /// <summary>
        /// Only the bridgeSensorPanel constructor sets this; the capture, OK and units handlers all
        /// read chL and channel I/O through it.
        /// </summary>
        private bridgeSensorPanel parentPanel;
        /// <summary>
        /// True after point 1 is captured, so the next capture fills point 2; the second capture
        /// sets it false again, so later captures alternate between the points.
        /// </summary>
        private bool inputOne;
        /// <summary>
        /// Becomes true at the first point-2 capture and stays true until Revert or Cancel, so a
        /// recaptured point 1 is paired at once with the kept point 2.
        /// </summary>
        private bool inputTwo;
        /// <summary>
        /// True only when both points are captured and their ADC codes differ; it decides whether
        /// OK saves or shows a message.
        /// </summary>
        private bool dataValid;
        /// <summary>
        /// True when IS_CALIBRATED is exactly "true" and COMPUTATION_TYPE equals the endpoint enum
        /// name; it controls Revert and whether the stored rows are cleared on the first new
        /// capture.
        /// </summary>
        private bool revertValid;
        /// <summary>
        /// ADC codes from readChannel; the Y fields hold the values the user typed for the same
        /// points.
        /// </summary>
        private int dataOneX;
        private int dataTwoX;
        private double dataOneY;
        private double dataTwoY;
        /// <summary>
        /// Raw chL strings for the stored calibration, kept as text and converted only when they
        /// are displayed.
        /// </summary>
        private string revertOneX;
        private string revertTwoX;
        private string revertOneY;
        private string revertTwoY;
        private string revertSlope;
        private string revertIntercept;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox calibrateInput;
        private System.Windows.Forms.Button calibrateCaptureInput;
        private System.Windows.Forms.Label channelIndicator;
        private System.Windows.Forms.Button calibrateOkButton;
        private System.Windows.Forms.Button calibrateCancelButton;
        private System.Windows.Forms.Label referencePointIndicator;
        private System.Windows.Forms.Button calibrateRevertButton;
        private System.Windows.Forms.ComboBox calibrateUnits;
        private System.Windows.Forms.Label code2;
        private System.Windows.Forms.Label entry2;
        private System.Windows.Forms.Label interceptValue;
        private System.Windows.Forms.Label interceptLabel;
        private System.Windows.Forms.Label code1;
        private System.Windows.Forms.Label entry1;
        private System.Windows.Forms.Label refPtColHdr;
        private System.Windows.Forms.Label entryColHdr;
        private System.Windows.Forms.Label codeColHdr;
        private System.Windows.Forms.Label ref1RowLabel;
        private System.Windows.Forms.Label ref2RowLabel;
        private System.Windows.Forms.Label slopeLabel;
        private System.Windows.Forms.Label slopeValue;

        #region initialization support

        private void done()
        {
            this.Close();
        }

        /// <summary>
        /// Builds the controls first, then clears both capture flags so the first capture fills
        /// point 1.
        /// </summary>
        private void init()
        {
            this.InitializeComponent();
            this.inputOne = false;
            this.inputTwo = false;
        }

        /// <summary>
        /// Leaves parentPanel null.
        /// </summary>
        public Calibrate()
        {
            this.init();
        }

        /// <summary>
        /// Convert.ToInt32 throws FormatException if a stored X string is not an integer, for
        /// example "12.5"; a null string converts to 0.
        /// </summary>
        void showRevertData()
        {
            showColHdrs();
            showRow1(Convert.ToInt32(revertOneX), Convert.ToDouble(revertOneY));
            showRow2(Convert.ToInt32(revertTwoX), Convert.ToDouble(revertTwoY));
            showSlopeIntercept(Convert.ToDouble(revertSlope), Convert.ToDouble(revertIntercept));
        }
        public Calibrate(bridgeSensorPanel parentPanel)
        {
            init();
            this.parentPanel = parentPanel;
            // The channel index comes from getDisplayChannelNumber each time, so this dialog
            // always acts on the channel displayed at that moment.
            channelIndicator.Text = parentPanel.chL[parentPanel.getDisplayChannelNumber(), (int)bridgeSensorPanel.channelLabelPositions.CHANNEL_NAME];
            dataValid = false;
            // OK stays hidden until a capture produces a valid pair.
            calibrateOkButton.Hide();            

            // populate the units
            calibrateUnits.Items.Clear();
            calibrateUnits.Items.AddRange(parentPanel.channelUnits);
            // Items must be added first, and the stored index must lie within channelUnits or
            // ArgumentOutOfRangeException is thrown. The handler then writes the same index back
            // to CH_UNIT_INDEX and redisplays the channel.
            calibrateUnits.SelectedIndex = Convert.ToInt32(parentPanel.chL[parentPanel.getDisplayChannelNumber(), (int)bridgeSensorPanel.channelLabelPositions.CH_UNIT_INDEX]);

            // Plain string equality is used, so "True" or any other spelling does not count as
            // calibrated.
            revertValid = parentPanel.chL[parentPanel.getDisplayChannelNumber(), (int)bridgeSensorPanel.channelLabelPositions.IS_CALIBRATED] == "true" &&
                          parentPanel.chL[parentPanel.getDisplayChannelNumber(), (int)bridgeSensorPanel.channelLabelPositions.COMPUTATION_TYPE] == bridgeSensorPanel.computationType.endpoint.ToString();

            if (revertValid == true)
            {
                // Slope and intercept are taken as stored rather than recomputed from the points.
                revertOneX = parentPanel.chL[parentPanel.getDisplayChannelNumber(), (int)bridgeSensorPanel.channelLabelPositions.CALIBRATION_ONE_X];
                revertOneY = parentPanel.chL[parentPanel.getDisplayChannelNumber(), (int)bridgeSensorPanel.channelLabelPositions.CALIBRATION_ONE_Y];

                revertTwoX = parentPanel.chL[parentPanel.getDisplayChannelNumber(), (int)bridgeSensorPanel.channelLabelPositions.CALIBRATION_TWO_X];
                revertTwoY = parentPanel.chL[parentPanel.getDisplayChannelNumber(), (int)bridgeSensorPanel.channelLabelPositions.CALIBRATION_TWO_Y];

                revertSlope = parentPanel.chL[parentPanel.getDisplayChannelNumber(), (int)bridgeSensorPanel.channelLabelPositions.CALIBRATION_SLOPE];
                revertIntercept = parentPanel.chL[parentPanel.getDisplayChannelNumber(), (int)bridgeSensorPanel.channelLabelPositions.CALIBRATION_INTERCEPT];

                calibrateRevertButton.Show();
                showRevertData();                
            }
            else
            {
                // Without a stored endpoint calibration the table starts blank and Revert is
                // hidden.
                clearAll();
                calibrateRevertButton.Hide();
            }                        
        }

        #endregion


        #region show and clear for prettiness        

        void showColHdrs()
        {
            refPtColHdr.Text = "Ref Pt.";
            entryColHdr.Text = "Entry";
            codeColHdr.Text = "ADC Code";
        }

        void showSlopeIntercept(double slope, double intercept)
        {
            this.slopeLabel.Text = "Slope";
            // "0.####" keeps up to four decimals with no trailing zeros, so 0.123456 shows as
            // "0.1235" and 2.0 shows as "2".
            this.slopeValue.Text = String.Format("{0:0.####}", slope);

            this.interceptLabel.Text = "Intercept";
            this.interceptValue.Text = String.Format("{0:0.####}", intercept);
        }

        /// <summary>
        /// The parameters hide the fields of the same name, so this shows whatever values it is
        /// given, including the stored revert values.
        /// </summary>
        void showRow1(int dataOneX, double dataOneY)
        {
            this.ref1RowLabel.Text = "1";
            this.entry1.Text = dataOneY.ToString();
            this.code1.Text = dataOneX.ToString();
        }

        void showRow2(int dataTwoX, double dataTwoY)
        {
            this.ref2RowLabel.Text = "2";
            this.entry2.Text = dataTwoY.ToString();
            this.code2.Text = dataTwoX.ToString();
        }
        
        void clearColHdrs()
        {
            this.refPtColHdr.Text = "";
            this.entryColHdr.Text = "";
            this.codeColHdr.Text = "";
        }

        void clearRow1()
        {
            this.ref1RowLabel.Text = "";
            this.entry1.Text = "";
            this.code1.Text = "";
        }

        void clearRow2()
        {
            this.ref2RowLabel.Text = "";
            this.entry2.Text = "";
            this.code2.Text = "";
        }

        void clearSlopeIntercept()
        {
            this.slopeLabel.Text = "";
            this.slopeValue.Text = "";

            this.interceptLabel.Text = "";
            this.interceptValue.Text = "";
        }

        /// <summary>
        /// Blanks headers, both rows and slope/intercept; showColHdrs and the showRow methods
        /// restore them.
        /// </summary>
        void clearAll()
        {
            clearColHdrs();
            clearRow1();
            clearRow2();
            clearSlopeIntercept();
        }

        #endregion


        #region button functions

        /// <summary>
        /// On valid input, the ADC code is read after parsing and the point is saved according to
        /// inputOne; on a parse failure, no state changes.
        /// </summary>
        private void calibrateCaptureInput_Click(object sender, EventArgs e)
        {
            double d;                    // user entry in user units
            
            if (parentPanel.a2f(calibrateInput.Text, out d, "Calibrate data"))
            {
                int x;                  // ADC code

                // get the rawdata value from the ADC
                parentPanel.readChannel(parentPanel.getDisplayChannelNumber(), out x);  
                              
                // inputOne false means this capture is point 1, either the first one or a
                // recapture after point 2.
                if(this.inputOne == false)
                {
                    // set up channel one data
                    dataOneX = x;
                    dataOneY = d;

                    // validate data if possible, calculate slope and intercept why not?
                    if (inputTwo == true)
                    {
                        // note did it work or not
                        dataValid = (dataOneX != dataTwoX);

                        // if the data is valid - compute slope and intercept                    
                        if (dataValid == true)
                        {
                            double slp;
                            double inter;
                            parentPanel.doCalibration(dataOneX, dataOneY, dataTwoX, dataTwoY, out slp, out inter);
                            showSlopeIntercept(slp,inter);
                            calibrateOkButton.Show();
                        }
                        else
                        {
                            clearSlopeIntercept();
                            calibrateOkButton.Hide();
                        }
                    }
                    else
                    {
                        // This is the first point of a fresh session, so the headers are restored
                        // in case clearAll blanked them.
                        showColHdrs();
                        
                        // If the stored calibration is on screen, its row 2 and slope/intercept
                        // are cleared so they do not appear to belong to the new point 1.
                        if(revertValid == true)
                        {
                            clearRow2();
                            clearSlopeIntercept();
                        }
                    }

                    showRow1(dataOneX,dataOneY);

                    if (inputTwo == true)
                    {
                        // inputTwo true means point 2 already exists, so the next capture replaces
                        // it.
                        referencePointIndicator.Text = "ReCapture 2 of 2";
                    }
                    else
                    {
                        referencePointIndicator.Text = "Capture 2 of 2";
                    }
                    this.inputOne = true;
                    calibrateInput.Clear();
                    calibrateInput.Focus();
                }                    
                else
                {                    
                    // second point
                    dataTwoX = x;
                    dataTwoY = d;

                    this.inputTwo = true;
                    this.inputOne = false;
                    
                    // note did it work or not
                    dataValid = (dataOneX != dataTwoX);

                    // populate the second row
                    showRow2(dataTwoX, dataTwoY);

                    // do the calibration, populate it, show the OK button....
                    if (dataValid == true)
                    {
                        double slp;
                        double inter;
                        parentPanel.doCalibration(dataOneX, dataOneY, dataTwoX, dataTwoY, out slp, out inter);
                        showSlopeIntercept(slp, inter);                        
                        calibrateOkButton.Show();
                    }
                    else
                    {
                        clearSlopeIntercept();
                        calibrateOkButton.Hide();
                    }

                    // From here on, captures alternate: point 1, then point 2 again.
                    referencePointIndicator.Text = "ReCapture 1 of 2";
                    calibrateInput.Clear();
                    calibrateInput.Focus();
                }
            }
            else
            {
                // The return leaves the typed text in place so it can be corrected.
                MessageBox.Show("Calibration is better with numeric data!");
                return;
            }
        }

        /// <summary>
        /// Only saves when dataValid is true; otherwise it warns and leaves the parent's chL
        /// unchanged.
        /// </summary>
        private void calibrateOkButton_Click(object sender, EventArgs e)
        {
            if (dataValid == true)
            {
                // save data into parent and then close
                parentPanel.chL[parentPanel.getDisplayChannelNumber(), (int)bridgeSensorPanel.channelLabelPositions.CALIBRATION_ONE_X] = dataOneX.ToString();
                // All four point strings are written before calibrateChannel is called, and
                // SENSITIVITY_VALUE is read only after it returns.
                parentPanel.chL[parentPanel.getDisplayChannelNumber(), (int)bridgeSensorPanel.channelLabelPositions.CALIBRATION_ONE_Y] = dataOneY.ToString();
                parentPanel.chL[parentPanel.getDisplayChannelNumber(), (int)bridgeSensorPanel.channelLabelPositions.CALIBRATION_TWO_X] = dataTwoX.ToString();
                parentPanel.chL[parentPanel.getDisplayChannelNumber(), (int)bridgeSensorPanel.channelLabelPositions.CALIBRATION_TWO_Y] = dataTwoY.ToString();
                parentPanel.calibrateChannel(parentPanel.getDisplayChannelNumber());                                
                parentPanel.sensitivityValue.Text = parentPanel.chL[parentPanel.getDisplayChannelNumber(), (int)bridgeSensorPanel.channelLabelPositions.SENSITIVITY_VALUE];
                // The units box is updated only when SHOW_TC_TYPES is not "true".
                if (parentPanel.chL[parentPanel.getDisplayChannelNumber(), (int)bridgeSensorPanel.channelLabelPositions.SHOW_TC_TYPES] != "true")       // if they can change the units in the Sensitivity box 
                {
                    // Convert.ToInt32 needs SENSITIVITY_UNIT_INDEX to be an integer string within
                    // the sensitivityUnits items.
                    parentPanel.sensitivityUnits.SelectedIndex = Convert.ToInt32(parentPanel.chL[parentPanel.getDisplayChannelNumber(), (int)bridgeSensorPanel.channelLabelPositions.SENSITIVITY_UNIT_INDEX]);
                }
                this.done();
            }
            else
            {
                MessageBox.Show("You must capture two different data end ponts.");
            }
        }

        /// <summary>
        /// Resets the capture state and closes without writing the points; a unit change already
        /// applied by calibrateUnits stays in chL.
        /// </summary>
        private void calibrateCancelButton_Click(object sender, EventArgs e)
        {
            this.inputOne = false;
            this.inputTwo = false;
            this.dataValid = false;
            this.referencePointIndicator.Text = "Capture 1 of 2";
            this.calibrateInput.Text = "";
            this.done();
        }

        #endregion

        /// <summary>
        /// Wired to Load in InitializeComponent; it does nothing.
        /// </summary>
        private void Calibrate_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Redisplays the stored calibration and restarts capture at point 1, with OK hidden until
        /// a new pair is captured. The stored values are not written back.
        /// </summary>
        private void calibrateRevertButton_Click(object sender, EventArgs e)
        {
            showRevertData();
            inputOne = false;
            inputTwo = false;
            dataValid = false;
            calibrateOkButton.Hide();
            referencePointIndicator.Text = "Capture 1 of 2";
            calibrateInput.Clear();
            calibrateInput.Focus();
        }

        /// <summary>
        /// Applies the choice to the parent channel immediately, and only when USE_PIN is not
        /// "true".
        /// </summary>
        private void calibrateUnits_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This also runs when the constructor sets SelectedIndex, which writes the stored
            // index back and redraws the channel.
            int c = parentPanel.getDisplayChannelNumber();

            if (parentPanel.chL[c, (int)bridgeSensorPanel.channelLabelPositions.USE_PIN] != "true")  // if they can change the unit only then
            {
                int i = calibrateUnits.SelectedIndex;
                parentPanel.chL[c, (int)bridgeSensorPanel.channelLabelPositions.CH_UNIT_INDEX] = i.ToString();                                
                // The measurement labels are refreshed before the optional SENSITIVITY_UNIT_INDEX
                // copy and displayChannel.
                parentPanel.displayChMeasurementLabels(c);
                // When SHOW_UNIT_TYPES is "true", SENSITIVITY_UNIT_INDEX follows the
                // measurement unit.
                if (parentPanel.chL[c, (int)bridgeSensorPanel.channelLabelPositions.SHOW_UNIT_TYPES] == "true")
                {
                    parentPanel.chL[c, (int)bridgeSensorPanel.channelLabelPositions.SENSITIVITY_UNIT_INDEX] = i.ToString();
                }
                parentPanel.displayChannel(c);
            }
        }

        /// <summary>
        /// Disposes the designer container when one exists, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Creates and places every control and wires the click and selection handlers.
        /// AcceptButton and CancelButton map Enter to OK and Escape to Cancel. The OK and Cancel
        /// buttons also carry DialogResult values for a modal caller.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Calibrate));
            this.calibrateInput = new System.Windows.Forms.TextBox();
            this.calibrateCaptureInput = new System.Windows.Forms.Button();
            this.channelIndicator = new System.Windows.Forms.Label();
            this.calibrateOkButton = new System.Windows.Forms.Button();
            this.calibrateCancelButton = new System.Windows.Forms.Button();
            this.referencePointIndicator = new System.Windows.Forms.Label();
            this.calibrateUnits = new System.Windows.Forms.ComboBox();
            this.calibrateRevertButton = new System.Windows.Forms.Button();
            this.code2 = new System.Windows.Forms.Label();
            this.entry2 = new System.Windows.Forms.Label();
            this.interceptValue = new System.Windows.Forms.Label();
            this.interceptLabel = new System.Windows.Forms.Label();
            this.code1 = new System.Windows.Forms.Label();
            this.entry1 = new System.Windows.Forms.Label();
            this.refPtColHdr = new System.Windows.Forms.Label();
            this.entryColHdr = new System.Windows.Forms.Label();
            this.codeColHdr = new System.Windows.Forms.Label();
            this.ref1RowLabel = new System.Windows.Forms.Label();
            this.ref2RowLabel = new System.Windows.Forms.Label();
            this.slopeLabel = new System.Windows.Forms.Label();
            this.slopeValue = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // calibrateInput
            // 
            this.calibrateInput.AllowDrop = true;
            this.calibrateInput.Location = new System.Drawing.Point(55, 68);
            this.calibrateInput.Name = "calibrateInput";
            this.calibrateInput.Size = new System.Drawing.Size(89, 20);
            this.calibrateInput.TabIndex = 0;
            // 
            // calibrateCaptureInput
            // 
            this.calibrateCaptureInput.Location = new System.Drawing.Point(280, 68);
            this.calibrateCaptureInput.Name = "calibrateCaptureInput";
            this.calibrateCaptureInput.Size = new System.Drawing.Size(165, 22);
            this.calibrateCaptureInput.TabIndex = 1;
            this.calibrateCaptureInput.Text = "Capture Reference Point";
            this.calibrateCaptureInput.UseVisualStyleBackColor = true;
            this.calibrateCaptureInput.Click += new System.EventHandler(this.calibrateCaptureInput_Click);
            // 
            // channelIndicator
            // 
            this.channelIndicator.AutoSize = true;
            this.channelIndicator.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.channelIndicator.Location = new System.Drawing.Point(55, 17);
            this.channelIndicator.Name = "channelIndicator";
            this.channelIndicator.Size = new System.Drawing.Size(70, 17);
            this.channelIndicator.TabIndex = 2;
            this.channelIndicator.Text = "channel 0";
            // 
            // calibrateOkButton
            // 
            this.calibrateOkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.calibrateOkButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.calibrateOkButton.Location = new System.Drawing.Point(55, 109);
            this.calibrateOkButton.Name = "calibrateOkButton";
            this.calibrateOkButton.Size = new System.Drawing.Size(75, 23);
            this.calibrateOkButton.TabIndex = 3;
            this.calibrateOkButton.Text = "OK";
            this.calibrateOkButton.UseVisualStyleBackColor = true;
            this.calibrateOkButton.Click += new System.EventHandler(this.calibrateOkButton_Click);
            // 
            // calibrateCancelButton
            // 
            this.calibrateCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.calibrateCancelButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.calibrateCancelButton.Location = new System.Drawing.Point(192, 109);
            this.calibrateCancelButton.Name = "calibrateCancelButton";
            this.calibrateCancelButton.Size = new System.Drawing.Size(75, 23);
            this.calibrateCancelButton.TabIndex = 4;
            this.calibrateCancelButton.Text = "Cancel";
            this.calibrateCancelButton.UseVisualStyleBackColor = true;
            this.calibrateCancelButton.Click += new System.EventHandler(this.calibrateCancelButton_Click);
            // 
            // referencePointIndicator
            // 
            this.referencePointIndicator.AutoSize = true;
            this.referencePointIndicator.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.referencePointIndicator.Location = new System.Drawing.Point(307, 17);
            this.referencePointIndicator.Name = "referencePointIndicator";
            this.referencePointIndicator.Size = new System.Drawing.Size(98, 17);
            this.referencePointIndicator.TabIndex = 5;
            this.referencePointIndicator.Text = "Capture 1 of 2";
            // 
            // calibrateUnits
            // 
            this.calibrateUnits.FormattingEnabled = true;
            this.calibrateUnits.Location = new System.Drawing.Point(158, 67);
            this.calibrateUnits.Name = "calibrateUnits";
            this.calibrateUnits.Size = new System.Drawing.Size(77, 21);
            this.calibrateUnits.TabIndex = 7;
            this.calibrateUnits.Text = "-";
            this.calibrateUnits.SelectedIndexChanged += new System.EventHandler(this.calibrateUnits_SelectedIndexChanged);
            // 
            // calibrateRevertButton
            // 
            this.calibrateRevertButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.calibrateRevertButton.Location = new System.Drawing.Point(382, 109);
            this.calibrateRevertButton.Name = "calibrateRevertButton";
            this.calibrateRevertButton.Size = new System.Drawing.Size(75, 23);
            this.calibrateRevertButton.TabIndex = 8;
            this.calibrateRevertButton.Text = "Revert";
            this.calibrateRevertButton.UseVisualStyleBackColor = true;
            this.calibrateRevertButton.Click += new System.EventHandler(this.calibrateRevertButton_Click);
            // 
            // code2
            // 
            this.code2.AutoSize = true;
            this.code2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.code2.Location = new System.Drawing.Point(253, 257);
            this.code2.Name = "code2";
            this.code2.Size = new System.Drawing.Size(13, 17);
            this.code2.TabIndex = 31;
            this.code2.Text = "-";
            this.code2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // entry2
            // 
            this.entry2.AutoSize = true;
            this.entry2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.entry2.Location = new System.Drawing.Point(172, 257);
            this.entry2.Name = "entry2";
            this.entry2.Size = new System.Drawing.Size(13, 17);
            this.entry2.TabIndex = 30;
            this.entry2.Text = "-";
            this.entry2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // interceptValue
            // 
            this.interceptValue.AutoSize = true;
            this.interceptValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.interceptValue.Location = new System.Drawing.Point(411, 257);
            this.interceptValue.Name = "interceptValue";
            this.interceptValue.Size = new System.Drawing.Size(28, 17);
            this.interceptValue.TabIndex = 29;
            this.interceptValue.Text = "?.?";
            this.interceptValue.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // interceptLabel
            // 
            this.interceptLabel.AutoSize = true;
            this.interceptLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.interceptLabel.Location = new System.Drawing.Point(326, 257);
            this.interceptLabel.Name = "interceptLabel";
            this.interceptLabel.Size = new System.Drawing.Size(72, 17);
            this.interceptLabel.TabIndex = 28;
            this.interceptLabel.Text = "Intercept";
            this.interceptLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // code1
            // 
            this.code1.AutoSize = true;
            this.code1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.code1.Location = new System.Drawing.Point(253, 212);
            this.code1.Name = "code1";
            this.code1.Size = new System.Drawing.Size(13, 17);
            this.code1.TabIndex = 27;
            this.code1.Text = "-";
            this.code1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // entry1
            // 
            this.entry1.AutoSize = true;
            this.entry1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.entry1.Location = new System.Drawing.Point(172, 212);
            this.entry1.Name = "entry1";
            this.entry1.Size = new System.Drawing.Size(13, 17);
            this.entry1.TabIndex = 26;
            this.entry1.Text = "-";
            this.entry1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // refPtColHdr
            // 
            this.refPtColHdr.AutoSize = true;
            this.refPtColHdr.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.refPtColHdr.Location = new System.Drawing.Point(74, 167);
            this.refPtColHdr.Name = "refPtColHdr";
            this.refPtColHdr.Size = new System.Drawing.Size(58, 17);
            this.refPtColHdr.TabIndex = 21;
            this.refPtColHdr.Text = "Ref Pt.";
            // 
            // entryColHdr
            // 
            this.entryColHdr.AutoSize = true;
            this.entryColHdr.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.entryColHdr.Location = new System.Drawing.Point(155, 167);
            this.entryColHdr.Name = "entryColHdr";
            this.entryColHdr.Size = new System.Drawing.Size(46, 17);
            this.entryColHdr.TabIndex = 22;
            this.entryColHdr.Text = "Entry";
            // 
            // codeColHdr
            // 
            this.codeColHdr.AutoSize = true;
            this.codeColHdr.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.codeColHdr.Location = new System.Drawing.Point(219, 167);
            this.codeColHdr.Name = "codeColHdr";
            this.codeColHdr.Size = new System.Drawing.Size(81, 17);
            this.codeColHdr.TabIndex = 23;
            this.codeColHdr.Text = "ADC Code";
            // 
            // ref1RowLabel
            // 
            this.ref1RowLabel.AutoSize = true;
            this.ref1RowLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ref1RowLabel.Location = new System.Drawing.Point(95, 212);
            this.ref1RowLabel.Name = "ref1RowLabel";
            this.ref1RowLabel.Size = new System.Drawing.Size(16, 17);
            this.ref1RowLabel.TabIndex = 24;
            this.ref1RowLabel.Text = "1";
            this.ref1RowLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // ref2RowLabel
            // 
            this.ref2RowLabel.AutoSize = true;
            this.ref2RowLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ref2RowLabel.Location = new System.Drawing.Point(95, 257);
            this.ref2RowLabel.Name = "ref2RowLabel";
            this.ref2RowLabel.Size = new System.Drawing.Size(16, 17);
            this.ref2RowLabel.TabIndex = 25;
            this.ref2RowLabel.Text = "2";
            this.ref2RowLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // slopeLabel
            // 
            this.slopeLabel.AutoSize = true;
            this.slopeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.slopeLabel.Location = new System.Drawing.Point(329, 212);
            this.slopeLabel.Name = "slopeLabel";
            this.slopeLabel.Size = new System.Drawing.Size(49, 17);
            this.slopeLabel.TabIndex = 32;
            this.slopeLabel.Text = "Slope";
            // 
            // slopeValue
            // 
            this.slopeValue.AutoSize = true;
            this.slopeValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.slopeValue.Location = new System.Drawing.Point(411, 212);
            this.slopeValue.Name = "slopeValue";
            this.slopeValue.Size = new System.Drawing.Size(28, 17);
            this.slopeValue.TabIndex = 33;
            this.slopeValue.Text = "?.?";
            // 
            // Calibrate
            // 
            this.AcceptButton = this.calibrateOkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.calibrateCancelButton;
            this.ClientSize = new System.Drawing.Size(513, 341);
            this.Controls.Add(this.code2);
            this.Controls.Add(this.entry2);
            this.Controls.Add(this.interceptValue);
            this.Controls.Add(this.interceptLabel);
            this.Controls.Add(this.code1);
            this.Controls.Add(this.entry1);
            this.Controls.Add(this.refPtColHdr);
            this.Controls.Add(this.entryColHdr);
            this.Controls.Add(this.codeColHdr);
            this.Controls.Add(this.ref1RowLabel);
            this.Controls.Add(this.ref2RowLabel);
            this.Controls.Add(this.slopeLabel);
            this.Controls.Add(this.slopeValue);
            this.Controls.Add(this.calibrateRevertButton);
            this.Controls.Add(this.calibrateUnits);
            this.Controls.Add(this.referencePointIndicator);
            this.Controls.Add(this.calibrateCancelButton);
            this.Controls.Add(this.calibrateOkButton);
            this.Controls.Add(this.channelIndicator);
            this.Controls.Add(this.calibrateCaptureInput);
            this.Controls.Add(this.calibrateInput);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Calibrate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "End Point Calibration";
            this.Load += new System.EventHandler(this.Calibrate_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
