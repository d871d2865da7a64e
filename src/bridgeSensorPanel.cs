/*
 * Runs a four-channel sensor panel driven by text settings in chL. The constructor loads settings
 * files, opens the hardware, starts the background measurement thread and builds the panel.
 * Hardware connect and disconnect events arrive through DLLEventCallback and repeat that setup
 * under the shared lock. Each round of channelComputations reads a code per measured channel,
 * corrects and averages it, and converts it through amplifier and sensor stages to display text.
 * The thread then records the result and hands text and LED to the UI thread via SetText. UI
 * handlers write edits back into chL, often into a reference channel's entries rather than the
 * displayed channel's.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Threading;

using WaveVisionHardwareInterface;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// Summary description for bridgeSensorPanel.
    /// </summary>
    public partial class bridgeSensorPanel : System.Windows.Forms.Form
    {
        /// <summary>
        /// Setup order matters. Settings are blanked, then loaded from autoload.txt and any further
        /// file, and only after that used for bitmaps, hardware and the panel. setCLP overwrites,
        /// so a token in a later file wins over the same token in an earlier one.
        /// </summary>
        public bridgeSensorPanel()
        {
            InitializeComponent();
            // Turns every used entry into an empty string, so the ToLower comparisons below never
            // meet null and an unset flag reads as false.
            setAllCLP("");
            loadCLPFromFile("autoload.txt");
            // dispCh is still 0 here. Channel 1's AUTO_INIT_CFG therefore decides whether a second
            // file is loaded, and channel 1's value names that file.
            if (chL[dispCh, (int)channelLabelPositions.AUTO_INIT_CFG] != "") {
                loadCLPFromFile(chL[0, (int)channelLabelPositions.AUTO_INIT_CFG]);
            }
            // With DISPLAY_REDRAW the form is hidden while it is built; displayChannel shows it
            // again at the end.
            if (chL[dispCh, (int)channelLabelPositions.DISPLAY_REDRAW].ToLower() == true.ToString().ToLower()) {
                this.Hide();
            }
            // Readback check: the public settings are written, read back and written again.
            // Comparing the two files shows whether saving and loading agree.
            if (chL[0, (int)channelLabelPositions.TEST_CONFIG_READBACK].ToLower() == true.ToString().ToLower()) {
                dumpCLPtoFile("spcp_cfg.txt");
                loadCLPFromFile("spcp_cfg.txt");
                dumpCLPtoFile("spcpwrbk.txt");
            }
            // Channel list 0 to 3, used by every foreach over channels below.
            boardChannels = new int[NUMBER_OF_CHANNELS];
            for (int ch = 0; ch < NUMBER_OF_CHANNELS; ch++) {
                boardChannels[ch] = ch;
            }
            // DISPLAY_CHANNEL is one-based, so "2" gives dispCh 1. Convert.ToInt32 throws unless
            // the text is an integer, so the loaded files must set this value.
            dispCh = Convert.ToInt32(chL[0, (int)channelLabelPositions.DISPLAY_CHANNEL]) - 1;
            // Each channel gets its own bitmap instances. Bitmap reports a missing or unreadable
            // file as ArgumentException, which is shown and then passed over, and this can leave
            // the arrays partly filled.
            try
            {
                redLed = new Bitmap[NUMBER_OF_CHANNELS];
                greenLed = new Bitmap[NUMBER_OF_CHANNELS];
                greyLed = new Bitmap[NUMBER_OF_CHANNELS];
                orangeLed = new Bitmap[NUMBER_OF_CHANNELS];
                for (int ch = 0; ch < NUMBER_OF_CHANNELS; ch++) {
                    redLed[ch] = new Bitmap("SmallRedLed.png");
                    greenLed[ch] = new Bitmap("SmallGreenLed.png");
                    greyLed[ch] = new Bitmap("SmallGreyLed.png");
                    orangeLed[ch] = new Bitmap("SmallOrangeLed.png");
                }
            }
            catch (ArgumentException ledFailure)
            {
                MessageBox.Show(ledFailure.Message, "Fopen *Led.png failure");
            }
            // Random source for simulated codes.
            dummyRandomMeasurement = new Random();
            lookupTableOpen = new bool[NUMBER_OF_CHANNELS];
            // Starts from the displayed channel's RECORD_BUTTON_LABEL; SetRecord changes the text
            // as recording starts and stops.
            recordButton.Text = chL[dispCh, (int)channelLabelPositions.RECORD_BUTTON_LABEL];
            // Without INSTANTIATE_HARDWARE nothing is opened, and hardwarePresent stays false.
            if (chL[dispCh, (int)channelLabelPositions.INSTANTIATE_HARDWARE].ToLower() == true.ToString().ToLower()) {
                hardwarePresent = instantiateHardware();
            }
            if (!hardwarePresent) {
                // Greys out both group boxes and shows "No Board Connected" until a connect event
                // arrives.
                EnableBoard(false);
            }
            // Routes hardware events to DLLEventCallback. The delegate is kept in a field for the
            // form's lifetime.
            dllCallback = new THardwareInterface.WvDllEventCallback(DLLEventCallback);
            HWInstance.SetWvBoardConfigureDllEventCallback(dllCallback);
            // A background thread does not keep the process alive once the form closes. It starts
            // before startSensorPanel and reads DATA_DEPTH on start. recordDepth, which both
            // start_recording and the thread use, is allocated before either runs.
            recordDepth = new int[NUMBER_OF_CHANNELS];
            chUpdateThread = new Thread(new ThreadStart(channelComputations));
            chUpdateThread.IsBackground = true;
            chUpdateThread.Start();
            // The visible panel is built last, after settings, hardware and thread are in place.
            // This step may also start measuring and recording.
            startSensorPanel();
        }

        /// <summary>
        /// Tells the hardware interface which board is attached (board 0, device 0). With
        /// LOAD_DEVICE_CFG it also loads settings from "&lt;name&gt;.txt". Any exception is shown
        /// as a warning and not passed on, so the caller continues with the settings it already
        /// had.
        /// </summary>
        private void set_dut(string DUTName)
        {
            try
            {
                if (chL[dispCh, (int)channelLabelPositions.TRACE_HWIF].ToLower() == true.ToString().ToLower()) {
                    MessageBox.Show(":: HWIF :: SetDUT(0,0," + DUTName + ")");
                }
                // The TRACE_HWIF messages before and after this call show whether it returned.
                HWInstance.SetDUT(0, 0, DUTName);
                if (chL[dispCh, (int)channelLabelPositions.TRACE_HWIF].ToLower() == true.ToString().ToLower()) {
                    MessageBox.Show(":: HWIF :: COMPLETED SetDUT(0,0," + DUTName + ")");
                }
                if (chL[dispCh, (int)channelLabelPositions.LOAD_DEVICE_CFG].ToLower() == true.ToString().ToLower()) {
                    loadCLPFromFile(DUTName + ".txt");
                }
            }
            catch (Exception failure)
            {
                MessageBox.Show("Set dut exception <" + DUTName + "> : " + failure.Message, "Warning");
            }
        }

        /// <summary>
        /// Fills two parallel arrays, names and descriptions, from the hardware interface's
        /// supported list, in the dictionary's enumeration order. An empty list or any exception
        /// switches to a fixed list of six boards. Both arrays therefore always come back non-empty
        /// and of equal length.
        /// </summary>
        private void create_boardList(out string[] boardList, out string[] boardDescriptions)
        {
            ListDictionary boards;

            try
            {
                if (chL[dispCh, (int)channelLabelPositions.TRACE_HWIF].ToLower() == true.ToString().ToLower()) {
                    MessageBox.Show(":: HWIF :: Call GetSupportedDUTS(0) for DUT names...\n");
                }
                // Dictionary keys become board names and values their descriptions.
                boards = HWInstance.GetSupportedDUTs(0);
                if (chL[dispCh, (int)channelLabelPositions.TRACE_HWIF].ToLower() == true.ToString().ToLower()) {
                    MessageBox.Show(":: HWIF :: Got " + boards.Count.ToString() + " Names from GetSupportedDUTS(0).\n");
                }
                if (boards.Count > 0)
                {
                    // j is the shared position that keeps the two arrays aligned.
                    int j = 0;

                    boardList = new string[boards.Count];
                    boardDescriptions = new string[boards.Count];
                    foreach (System.Collections.DictionaryEntry de in boards)
                    {
                        boardList[j] = de.Key.ToString();
                        boardDescriptions[j] = de.Value.ToString();
                        j++;
                    }
                }
                else
                {
                    // Built-in list, used when the interface reports no supported boards.
                    string[,] defaultBoards = {
                        {"SP1202S05RB", "Dual ch tc-couple instrumentation amp cfg"},
                        {"SP1202S01RB", "Differential Sensor Board"},
                        {"SP1202S02RB", "Dual channel thermo-couple Board"},
                        {"SP1202S03RB", "Photo detector Board"},
                        {"SP1202S04RB", "Dual Channel Thermopile Board"},
                        {"SP1602S01RB", "High Resolution Differential Sensor Board"}
                    };

                    boardList = new string[defaultBoards.GetLength(0)];
                    boardDescriptions = new string[defaultBoards.GetLength(0)];
                    for (int j = 0; j < boardList.Length; j++)
                    {
                        boardList[j] = defaultBoards[j, 0];
                        boardDescriptions[j] = defaultBoards[j, 1];
                    }
                }
            }
            catch (Exception fileReadError)
            {
                // Reports the failure, then falls back to the same built-in list.
                MessageBox.Show(fileReadError.Message, "BoardList Read Error");
                string[,] defaultBoards = {
                    {"SP1202S05RB", "Dual ch tc-couple instrumentation amp cfgn"},
                    {"SP1202S01RB", "Differential Sensor Board"},
                    {"SP1202S02RB", "Dual channel thermo-couple Board"},
                    {"SP1202S03RB", "Photo detector Board"},
                    {"SP1202S04RB", "Dual Channel Thermopile Board"},
                    {"SP1602S01RB", "High Resolution Differential Sensor Board"}
                };

                boardList = new string[defaultBoards.GetLength(0)];
                boardDescriptions = new string[defaultBoards.GetLength(0)];
                for (int j = 0; j < boardList.Length; j++)
                {
                    boardList[j] = defaultBoards[j, 0];
                    boardDescriptions[j] = defaultBoards[j, 1];
                }
            }
        }
        /// <summary>
        /// Returns the name of the first board the interface reports, or a placeholder when there
        /// is none. The About box shows it.
        /// </summary>
        private string getBoardName()
        {
            if (HWInstance != null && HWInstance.HardwareInfo.BoardInfo.Count > 0)
            {
                return HWInstance.HardwareInfo.BoardInfo[0].Name;
            }
            else
            {
                return "NoHwBoard";
            }
        }
        /// <summary>
        /// Returns the name of the first device on the first board, or a placeholder. Both counts
        /// are checked before indexing.
        /// </summary>
        private string getDeviceName()
        {
            if (HWInstance != null &&
                HWInstance.HardwareInfo.BoardInfo.Count > 0 &&
                HWInstance.HardwareInfo.BoardInfo[0].DeviceInfo.Count > 0)
            {
                return HWInstance.HardwareInfo.BoardInfo[0].DeviceInfo[0].Name;
            }
            else
            {
                return "NoHwdevice";
            }
        }
        /// <summary>
        /// Joins the first board's four firmware version fields with dots, for example 1.2.0.7. The
        /// guard also requires a device, so a board without devices reports Demo Mode.
        /// </summary>
        private string getHWrev()
        {
            if (HWInstance != null &&
                HWInstance.HardwareInfo.BoardInfo.Count > 0 &&
                HWInstance.HardwareInfo.BoardInfo[0].DeviceInfo.Count > 0)
            {
                return
                 HWInstance.HardwareInfo.BoardInfo[0].FirmwareVersion.MajorVersion.ToString() + "." +
                 HWInstance.HardwareInfo.BoardInfo[0].FirmwareVersion.MinorVersion.ToString() + "." +
                 HWInstance.HardwareInfo.BoardInfo[0].FirmwareVersion.Release.ToString() + "." +
                 HWInstance.HardwareInfo.BoardInfo[0].FirmwareVersion.Build.ToString();
            }
            else
            {
                return "Demo Mode";
            }
        }
        /// <summary>
        /// Chooses the board identity and applies it. A saved selection file with at least two
        /// lines wins; otherwise the selection dialog runs until the user picks an entry or
        /// cancels. Returns true when a board came from the file or was picked, and in that case
        /// calls set_dut with its name. A cancel returns false without calling it.
        /// </summary>
        private bool getBoardInfo()
        {
            int listChoice;
            string[] boardInfoList = new string[2];
            string[] boardList, boardDescriptions;
            // Always yields at least the built-in board list.
            create_boardList(out boardList, out boardDescriptions);

            {
                string LBLtext = "Select Board";
                bool boardSpecified = false;
                bool readFromFile = false;
                // Path of the file holding a saved selection. An empty setting never exists as a
                // file, so the dialog runs instead.
                string retainBoardSelectionFile = chL[dispCh, (int)channelLabelPositions.USER_BOARD_SELECTION_FILE];

                if (File.Exists(retainBoardSelectionFile)) {
                    // Only the first two lines count: board name, then description.
                    string[] boardSelections = ReadLineExample.ReadFileLinesString(retainBoardSelectionFile);
                    if (boardSelections.Length >= 2) {
                        boardInfoList[0] = boardSelections[0] ?? "";
                        boardInfoList[1] = boardSelections[1] ?? "";
                        readFromFile = true;
                        savedBoardInfo = true;
                    }
                    else {
                        // A shorter file is reported, and the dialog is used instead.
                        MessageBox.Show("Ignoring invalid board selection file " + retainBoardSelectionFile, "Warning");
                    }
                }
                if (!readFromFile)
                {
                    // Optional notice shown before the dialog opens.
                    if (chL[dispCh, (int)channelLabelPositions.PRE_BOARD_QUERY].ToLower() == true.ToString().ToLower()) {
                        MessageBox.Show(
                            "An unidentifiable board has been connected.\r\nPlease select or specify the board.");
                    }

                    // Tells the dialog whether to offer saving. Whether the user then asked to
                    // save is read later from boardName.save.
                    bool saveUserSelection = chL[dispCh, (int)channelLabelPositions.SAVE_USER_BOARD_SELECTION].ToLower() == true.ToString().ToLower();
                    GetBoardName boardName = new GetBoardName(saveUserSelection);

                    // The loop below compares against this placeholder text to recognise an
                    // untouched selection.
                    boardName.getUserBoardSelection.Text = LBLtext;
                    boardName.getUserBoardSelection.Items.AddRange(boardList);

                    listChoice = boardName.getUserBoardSelection.SelectedIndex;
                    // Repeats until one of three outcomes: a list entry is chosen, the dialog is
                    // cancelled, or QUERY_FOR_BOARD is off, which counts as cancel. Untouched
                    // placeholder text, or typed text that matches no entry, shows a message and
                    // the dialog opens again.
                    while (!boardSpecified)
                    {
                        if (chL[dispCh, (int)channelLabelPositions.QUERY_FOR_BOARD].ToLower() == true.ToString().ToLower()) {
                            boardName.ShowDialog();
                        }
                        else {
                            // Without QUERY_FOR_BOARD nobody is asked, which counts as a cancel.
                            boardName.cancelled = true;
                        }
                        listChoice = boardName.getUserBoardSelection.SelectedIndex;
                        // A valid list index takes the name and description from the parallel
                        // arrays.
                        if (listChoice >= 0 && listChoice < boardList.GetLength(0) )
                        {
                            boardInfoList[0] = boardList[listChoice] ?? "";
                            boardInfoList[1] = boardDescriptions[listChoice] ?? "";
                            boardSpecified = true;
                        }
                        else if (boardName.cancelled)
                        {
                            // Cancelling stores dashes and leaves readFromFile false, so set_dut
                            // is skipped and the method returns false.
                            boardInfoList[0] = "-";
                            boardInfoList[1] = "-";
                            boardSpecified = true;
                        }
                        else if (boardName.getUserBoardSelection.Text == LBLtext)
                        {
                            MessageBox.Show("Life is about making choices.");
                        }
                        else
                        {
                            // Typed text is noted, but boardSpecified stays false, so the loop
                            // runs again.
                            boardInfoList[0] = "UserDut: " + boardName.getUserBoardSelection.Text;
                            boardInfoList[1] = "X X X";
                            MessageBox.Show("Sorry, user input dut not supported in this version.");
                        }
                    }

                    // Only an accepted choice updates the board and device labels. Each label is
                    // kept instead when its KEEP_USER_* flag is set.
                    if (!boardName.cancelled)
                    {
                        if (chL[dispCh, (int)channelLabelPositions.KEEP_USER_DEVICE_LABELS].ToLower() != true.ToString().ToLower()) {
                            chL[dispCh, (int)channelLabelPositions.DEVICE_NAME] = boardInfoList[1];
                        }
                        if (chL[dispCh, (int)channelLabelPositions.KEEP_USER_BOARD_LABELS].ToLower() != true.ToString().ToLower()) {
                            chL[dispCh, (int)channelLabelPositions.BOARD_NAME] = boardInfoList[0];
                        }
                        readFromFile = true;
                        // Writes the file that is read at the top: two lines used later, then
                        // comment lines, including when it was saved, which reading ignores.
                        // FileMode.Create replaces any older file.
                        if (boardName.save)
                        {
                            try {
                                FileStream bln_strm = new FileStream(retainBoardSelectionFile, FileMode.Create);
                                DateTime tod = DateTime.Now;
                                StreamWriter dump_bln_sw = new StreamWriter(bln_strm);
                                dump_bln_sw.WriteLine(boardInfoList[0]);
                                dump_bln_sw.WriteLine(boardInfoList[1]);
                                dump_bln_sw.WriteLine("-- Comment space, everything ignored after first two lines --");
                                dump_bln_sw.WriteLine("-- Saved on " + tod.ToLongDateString() + ", at " + tod.ToLongTimeString() + "--");
                                dump_bln_sw.WriteLine("-- -- --");
                                dump_bln_sw.Close();
                                bln_strm.Close();
                                savedBoardInfo = true;
                            }
                            catch (Exception board_fail) {
                                // A write failure is reported and savedBoardInfo keeps its value;
                                // the selection still applies.
                                MessageBox.Show("Sorry, unable to write board information file " +
                                    retainBoardSelectionFile + "\n" + board_fail.Message);
                            }
                        }
                    }
                }
                // Applies the board name to the hardware interface.
                if (readFromFile)
                {
                    set_dut(boardInfoList[0]);
                }
                // Reset deletes the saved file, so it is only offered while such a file has been
                // read or written.
                resetToolStripMenuItem.Enabled = savedBoardInfo;
                return readFromFile;
            }
        }
        /// <summary>
        /// Returns one raw code for channel ch. With hardware it reads the memory-mapped register
        /// at BASE_ADDRESS + CHANNEL_OFFSET (base 4096 and offset 2 give 4098), after
        /// NUMBER_PREREADS discarded reads. Without hardware it returns a random code. A disabled
        /// or absent channel triggers an assertion message but is still read.
        /// </summary>
        public void readChannel(int ch, out int value)
        {
            int readAddress =
                (Convert.ToInt32(chL[ch, (int)channelLabelPositions.BASE_ADDRESS]) +
                Convert.ToInt32(chL[ch, (int)channelLabelPositions.CHANNEL_OFFSET]));

            if (chL[ch, (int)channelLabelPositions.CHANNEL_ENABLED].ToLower() != true.ToString().ToLower() ||
                chL[ch, (int)channelLabelPositions.CHANNEL_PRESENT].ToLower() != true.ToString().ToLower())
            {
                MessageBox.Show("::Trace:: ASSERTION FAILURE - DISABLED CHANNEL " + (ch+1).ToString() + " REFERENCED");
            }
            if (hardwarePresent)
            {
                int preRead;
                int status;

                status = 0;
                // Pre-reads are thrown away: NUMBER_PREREADS 2 means three register reads in all,
                // and only the last is returned. The count must be an integer, since
                // Convert.ToInt32 throws otherwise.
                for (preRead = Convert.ToInt32(chL[ch, (int)channelLabelPositions.NUMBER_PREREADS]); preRead > 0; preRead--)
                {
                    if (chL[dispCh, (int)channelLabelPositions.TRACE_HWIF].ToLower() == true.ToString().ToLower()) {
                        MessageBox.Show(":: HWIF :: preRead ReadRegister(" + readAddress + this.ToString() + ")...");
                    }

                    status = HWInstance.ReadRegister(
                                            0, 0,
                                            THardwareInterface.TAccessType.MemoryMap,
                                            readAddress);
                    if (chL[ch, (int)channelLabelPositions.TRACE_READ].ToLower() == true.ToString().ToLower() ||
                        chL[dispCh, (int)channelLabelPositions.TRACE_HWIF] == true.ToString().ToLower())
                    {
                        MessageBox.Show("::Trace:: Discard ch " + (ch + 1).ToString() + " hw read " + status.ToString());
                    }
                }

                if (chL[dispCh, (int)channelLabelPositions.TRACE_HWIF].ToLower() == true.ToString().ToLower()) {
                    MessageBox.Show(":: HWIF :: Device ReadRegister(" + readAddress + this.ToString() + ")...");
                }
                // This read's result is the one returned.
                status = HWInstance.ReadRegister(
                                        0, 0,
                                        THardwareInterface.TAccessType.MemoryMap,
                                        readAddress);
                value = status;

                if (chL[ch, (int)channelLabelPositions.TRACE_READ].ToLower() == true.ToString().ToLower() ||
                    chL[dispCh, (int)channelLabelPositions.TRACE_HWIF] == true.ToString().ToLower()) {
                    MessageBox.Show("::Trace:: Read ch " + (ch + 1).ToString() + " hw read " + status.ToString());
                }
            }
            else
            {
                // Random.Next excludes the upper bound, so RAND_MIN 0 and RAND_MAX 4096 give codes
                // 0 to 4095. A minimum above the maximum makes Next throw.
                int min = Convert.ToInt32(chL[ch, (int)channelLabelPositions.RAND_MIN]);
                int max = Convert.ToInt32(chL[ch, (int)channelLabelPositions.RAND_MAX]);

                value = dummyRandomMeasurement.Next(min, max);
            }
        }
        /// <summary>
        /// Two-point calibration from the CALIBRATION_* settings. It stores the line's slope and
        /// intercept as text, marks the channel calibrated and selects the endpoint computation,
        /// which channelComputations then applies to the code. For example, points (1000, 0) and
        /// (3000, 100) store slope 0.05 and intercept -50.
        /// </summary>
        public void calibrateChannel(int ch)
        {
            double slope, intercept;
            double x1, y1, x2, y2;

            x1 = Convert.ToDouble(chL[ch, (int)channelLabelPositions.CALIBRATION_ONE_X]);
            y1 = Convert.ToDouble(chL[ch, (int)channelLabelPositions.CALIBRATION_ONE_Y]);
            x2 = Convert.ToDouble(chL[ch, (int)channelLabelPositions.CALIBRATION_TWO_X]);
            y2 = Convert.ToDouble(chL[ch, (int)channelLabelPositions.CALIBRATION_TWO_Y]);
            // Equal x values define no line. The message is shown and any earlier calibration
            // stays in place.
            if (x1 == x2) {
                MessageBox.Show("Error: Invalid calibration x1 " + x1.ToString() + " equals x2 " + x2.ToString());
                return;
            }
            doCalibration(x1, y1, x2, y2, out slope, out intercept);
            chL[ch, (int)channelLabelPositions.CALIBRATION_SLOPE] = slope.ToString();
            chL[ch, (int)channelLabelPositions.CALIBRATION_INTERCEPT] = intercept.ToString();
            chL[ch, (int)channelLabelPositions.IS_CALIBRATED] = true.ToString().ToLower();
            chL[ch, (int)channelLabelPositions.COMPUTATION_TYPE] = computationType.endpoint.ToString();
        }
        /// <summary>
        /// Computes the line through two points; lookupChTable also uses it to interpolate between
        /// table rows. For equal x values it reports an error and returns slope 1 and intercept 0,
        /// so callers always get usable outputs.
        /// </summary>
        public void doCalibration(double x1, double y1, double x2, double y2, out double slope, out double intercept)
        {
            if (x1 == x2) {
                MessageBox.Show("Error: Invalid calibration");
                slope = 1.0;
                intercept = 0.0;
                return;
            }
            // slope = (y2 - y1) / (x2 - x1) and intercept = y1 - slope * x1. Points (2, 5) and (4,
            // 9) give slope 2 and intercept 1.
            slope = (y2 - y1) / (x2 - x1);
            intercept = y1 - slope * x1;
            if (chL[dispCh, (int)channelLabelPositions.TRACE_COMPUTE].ToLower() == true.ToString().ToLower())
            {
                MessageBox.Show(String.Format("::Trace:: doCalibration {0:F},{1:F} {2:F},{3:F} slope {4:F} intercept {5:F}",
                                x1, y1, x2, y2, slope, intercept));
            }
        }

        /// <summary>
        /// Refreshes the fixed labels of one channel's measurement group: the title from
        /// CHANNEL_NAME and, for an enabled channel, the name and unit labels according to
        /// DISPLAY_MODE. Indices 1 to 3 address groups 2 to 4; any other value, 0 included,
        /// addresses group 1. Led is assigned but never placed in a PictureBox here. The value
        /// label gets "Ready" or is cleared.
        /// </summary>
        public void displayChMeasurementLabels(int ch)
        {
            int unitIndex = 0;

            {
                int unitToken;
                // CH_UNIT_INDEX is used only if it parses and is below the number of units;
                // otherwise the first unit is shown.
                if (a2i(chL[ch, (int)channelLabelPositions.CH_UNIT_INDEX], out unitToken, channelLabelPositions.CH_UNIT_INDEX.ToString()) &&
                    unitToken < channelUnits.Length)
                {
                    unitIndex = unitToken;
                }
            }

            switch (ch) {
            case 1 :
                groupBoxChannel2.Text = "[ " + chL[ch, (int)channelLabelPositions.CHANNEL_NAME] + " ]";
                if (chL[ch, (int)channelLabelPositions.CHANNEL_ENABLED].ToLower() == true.ToString().ToLower())
                {
                    if (chL[ch, (int)channelLabelPositions.CHANNEL_CONNECTED].ToLower() == true.ToString().ToLower())
                    {
                        Led = greenLed[ch];
                        ch2SensorValue.Text = "Ready";
                    }
                    else
                    {
                        Led = redLed[ch];
                        ch2SensorValue.Text = "";
                    }
                    Led = orangeLed[ch];
                    // Code mode shows "Code" as the name with no units. mV mode shows only "mV" as
                    // units. Any other mode shows CHANNEL_QUANTITY with FIXED_CHANNEL_UNITS if
                    // set, otherwise the chosen entry of channelUnits.
                    if (chL[ch, (int)channelLabelPositions.DISPLAY_MODE].ToLower() == displayModes.Code.ToString().ToLower())
                    {
                        ch2SensorName.Text = displayModes.Code.ToString();
                        ch2SensorUnits.Text = "";
                    }
                    else if (chL[ch, (int)channelLabelPositions.DISPLAY_MODE].ToLower() == displayModes.mV.ToString().ToLower())
                    {
                        ch2SensorName.Text = "";
                        ch2SensorUnits.Text = displayModes.mV.ToString();
                    }
                    else
                    {
                        ch2SensorName.Text = chL[ch, (int)channelLabelPositions.CHANNEL_QUANTITY];
                        if (chL[ch, (int)channelLabelPositions.FIXED_CHANNEL_UNITS] == "")
                        {
                            ch2SensorUnits.Text = channelUnits[unitIndex];
                        }
                        else
                        {
                            ch2SensorUnits.Text = chL[ch, (int)channelLabelPositions.FIXED_CHANNEL_UNITS];
                        }
                    }
                }
                else
                {
                    // A disabled channel gets the grey LED choice and blank labels.
                    Led = greyLed[ch];
                    ch2SensorValue.Text = "";
                    ch2SensorName.Text = "";
                    ch2SensorUnits.Text = "";
                }
                break;
            case 2 :
                // Same layout as the channel 2 branch, applied to group 3's controls.
                groupBoxChannel3.Text = "[ " + chL[ch, (int)channelLabelPositions.CHANNEL_NAME] + " ]";
                if (chL[ch, (int)channelLabelPositions.CHANNEL_ENABLED].ToLower() == true.ToString().ToLower())
                {
                    if (chL[ch, (int)channelLabelPositions.CHANNEL_CONNECTED].ToLower() == true.ToString().ToLower())
                    {
                        Led = greenLed[ch];
                        ch3SensorValue.Text = "Ready";
                    }
                    else
                    {
                        Led = redLed[ch];
                        ch3SensorValue.Text = "";
                    }
                    Led = orangeLed[ch];
                    if (chL[ch, (int)channelLabelPositions.DISPLAY_MODE].ToLower() == displayModes.Code.ToString().ToLower())
                    {
                        ch3SensorName.Text = displayModes.Code.ToString();
                        ch3SensorUnits.Text = "";
                    }
                    else if (chL[ch, (int)channelLabelPositions.DISPLAY_MODE].ToLower() == displayModes.mV.ToString().ToLower())
                    {
                        ch3SensorName.Text = "";
                        ch3SensorUnits.Text = displayModes.mV.ToString();
                    }
                    else
                    {
                        ch3SensorName.Text = chL[ch, (int)channelLabelPositions.CHANNEL_QUANTITY];
                        if (chL[ch, (int)channelLabelPositions.FIXED_CHANNEL_UNITS] == "")
                        {
                            ch3SensorUnits.Text = channelUnits[unitIndex];
                        }
                        else
                        {
                            ch3SensorUnits.Text = chL[ch, (int)channelLabelPositions.FIXED_CHANNEL_UNITS];
                        }
                    }
                }
                else
                {
                    Led = greyLed[ch];
                    ch3SensorValue.Text = "";
                    ch3SensorName.Text = "";
                    ch3SensorUnits.Text = "";
                }
                break;
            case 3 :
                // Same layout again, for group 4.
                groupBoxChannel4.Text = "[ " + chL[ch, (int)channelLabelPositions.CHANNEL_NAME] + " ]";
                if (chL[ch, (int)channelLabelPositions.CHANNEL_ENABLED].ToLower() == true.ToString().ToLower())
                {
                    if (chL[ch, (int)channelLabelPositions.CHANNEL_CONNECTED].ToLower() == true.ToString().ToLower())
                    {
                        Led = greenLed[ch];
                        ch4SensorValue.Text = "Ready";
                    }
                    else
                    {
                        Led = redLed[ch];
                        ch4SensorValue.Text = "";
                    }
                    Led = orangeLed[ch];
                    if (chL[ch, (int)channelLabelPositions.DISPLAY_MODE].ToLower() == displayModes.Code.ToString().ToLower())
                    {
                        ch4SensorName.Text = displayModes.Code.ToString();
                        ch4SensorUnits.Text = "";
                    }
                    else if (chL[ch, (int)channelLabelPositions.DISPLAY_MODE].ToLower() == displayModes.mV.ToString().ToLower())
                    {
                        ch4SensorName.Text = "";
                        ch4SensorUnits.Text = displayModes.mV.ToString();
                    }
                    else
                    {
                        ch4SensorName.Text = chL[ch, (int)channelLabelPositions.CHANNEL_QUANTITY];
                        if (chL[ch, (int)channelLabelPositions.FIXED_CHANNEL_UNITS] == "")
                        {
                            ch4SensorUnits.Text = channelUnits[unitIndex];
                        }
                        else
                        {
                            ch4SensorUnits.Text = chL[ch, (int)channelLabelPositions.FIXED_CHANNEL_UNITS];
                        }
                    }
                }
                else
                {
                    Led = greyLed[ch];
                    ch4SensorValue.Text = "";
                    ch4SensorName.Text = "";
                    ch4SensorUnits.Text = "";
                }
                break;
            default:
                // Group 1, reached for index 0 and for any index outside 1 to 3.
                groupBoxChannel1.Text = "[ " + chL[ch, (int)channelLabelPositions.CHANNEL_NAME] + " ]";
                if (chL[ch, (int)channelLabelPositions.CHANNEL_ENABLED].ToLower() == true.ToString().ToLower())
                {
                    if (chL[ch, (int)channelLabelPositions.CHANNEL_CONNECTED].ToLower() == true.ToString().ToLower())
                    {
                        Led = greenLed[ch];
                        ch1SensorValue.Text = "Ready";
                    }
                    else
                    {
                        Led = redLed[ch];
                        ch1SensorValue.Text = "";
                    }
                    Led = orangeLed[ch];
                    if (chL[ch, (int)channelLabelPositions.DISPLAY_MODE].ToLower() == displayModes.Code.ToString().ToLower())
                    {
                        ch1SensorName.Text = displayModes.Code.ToString();
                        ch1SensorUnits.Text = "";
                    }
                    else if (chL[ch, (int)channelLabelPositions.DISPLAY_MODE].ToLower() == displayModes.mV.ToString().ToLower())
                    {
                        ch1SensorName.Text = "";
                        ch1SensorUnits.Text = displayModes.mV.ToString();
                    }
                    else
                    {
                        ch1SensorName.Text =
                             chL[ch, (int)channelLabelPositions.CHANNEL_QUANTITY];
                        if (chL[ch, (int)channelLabelPositions.FIXED_CHANNEL_UNITS] == "")
                        {
                            ch1SensorUnits.Text = channelUnits[unitIndex];
                        }
                        else
                        {
                            ch1SensorUnits.Text = chL[ch, (int)channelLabelPositions.FIXED_CHANNEL_UNITS];
                        }
                    }
                }
                else
                {
                    Led = greyLed[ch];
                    ch1SensorValue.Text = "";
                    ch1SensorName.Text = "";
                    ch1SensorUnits.Text = "";
                }
                break;
            }
        }
        /// <summary>
        /// Zero-based index of the displayed channel.
        /// </summary>
        public int getDisplayChannelNumber()
        {
            return dispCh;
        }
        /// <summary>
        /// Parses an integer with the current culture and reports whether it succeeded. Empty text
        /// fails quietly with value 0. Other non-numeric text also shows a trace message naming
        /// caller, unless IGNORE_NON_NUMERIC_CONVERSION is set for the displayed channel. For
        /// example, "12" gives true and 12, while "1.5" gives false, 0 and a message.
        /// </summary>
        public bool a2i(Object ascii, out int value, string caller)
        {
            bool atoiSuccess;
            // A null input shows an error and returns -1.
            if (ascii == null)
            {
                MessageBox.Show("Error - Missing integer conversion value");
                atoiSuccess = false;
                value = -1;
            }
            else
            {
                atoiSuccess = Int32.TryParse(Convert.ToString(ascii), out value);
            }
            // Only text that is present but not an integer is reported; empty text counts as
            // simply unset.
            if (atoiSuccess == false && ascii.ToString() != "")
            {
                if (chL[dispCh, (int)channelLabelPositions.IGNORE_NON_NUMERIC_CONVERSION].ToLower() != true.ToString().ToLower()) {
                    MessageBox.Show(":: Trace :: atoi failure in value <" + ascii + "> for token " + caller);
                }
            }
            return atoiSuccess;
        }

        /// <summary>
        /// Float counterpart of a2i, using the invariant culture and NumberStyles.Any. "2.5", "-3"
        /// and "1e-3" parse the same on every machine, and a comma is read as a group separator
        /// rather than a decimal point. Empty text fails quietly.
        /// </summary>
        public bool a2f(Object ascii, out double value, string caller)
        {
            value = -1;

            bool atofSuccess;
            if (ascii == null)
            {
                MessageBox.Show("Error - Missing float conversion value");
                atofSuccess = false;
                value = -1;
            }
            else
            {
                // On failure TryParse sets value to 0, replacing the -1 above.
                atofSuccess = Double.TryParse(Convert.ToString(ascii), NumberStyles.Any, NumberFormatInfo.InvariantInfo, out value);
            }
            if (atofSuccess == false && ascii.ToString() != "")
            {
                if (chL[dispCh, (int)channelLabelPositions.IGNORE_NON_NUMERIC_CONVERSION].ToLower() != true.ToString().ToLower()) {
                    MessageBox.Show(":: Trace :: atof failure in value <" + ascii + "> for token " + caller);
                }
            }
            return atofSuccess;
        }

        public void save_board_query()
        {
        }
        /// <summary>
        /// Rebuilds the configure group for the displayed channel from chL. Each control is shown
        /// or hidden by its SHOW_* flag. It is filled from this channel or, when the matching
        /// USE_REFERENCE_* flag is set, from the reference channel, and is then made read-only or
        /// disabled. Setting Text, SelectedIndex or Value here raises the controls' change
        /// handlers, which write the same values back into chL.
        /// </summary>
        public void displayChannel(int ch)
        {
            // Only the displayed channel may be shown; any other index ends the process.
            if (ch != dispCh)
            {
                MessageBox.Show("Assertion failure - display ch " + (ch+1).ToString() + " expected " + dispCh.ToString());
                Environment.Exit(1);
            }
            if (chL[ch, (int)channelLabelPositions.DISPLAY_REDRAW].ToLower() == true.ToString().ToLower())
            {
                this.Hide();
            }

            int refChannel;
            // refChannel falls back to ch itself when no valid reference is configured.
            getReferenceChannel(ch, out refChannel);

            // Window caption comes from PANEL_NAME_LABEL, or is left blank.
            if (chL[ch, (int)channelLabelPositions.SHOW_PANEL_LABEL].ToLower() == true.ToString().ToLower())
            {
                this.Text = chL[ch, (int)channelLabelPositions.PANEL_NAME_LABEL];
            }
            else
            {
                this.Text = "";
            }

            // The whole configure group, with its own title.
            if (chL[ch, (int)channelLabelPositions.SHOW_BOARD_CONFIGURATION_PANEL].ToLower() == true.ToString().ToLower())
            {
                groupBoxControls.Text = chL[ch, (int)channelLabelPositions.BOARD_CONFIGURATION_PANEL_LABEL];
                groupBoxControls.Show();
            }
            else
            {
                groupBoxControls.Hide();
            }

            // Board name heading, optionally followed by " Control Panel".
            if (chL[ch, (int)channelLabelPositions.SHOW_BOARD_NAME].ToLower() == true.ToString().ToLower())
            {
                boardNameLabel.Show();
                boardNameLabel.Text = chL[ch, (int)channelLabelPositions.BOARD_NAME];
                if (chL[ch, (int)channelLabelPositions.SHOW_BOARD_NAME_CONTROL_PANEL_LABEL].ToLower() == true.ToString().ToLower()) {
                    boardNameLabel.Text += " Control Panel";
                }
            }
            else
            {
                boardNameLabel.Hide();
            }
            // Device name heading, optionally followed by " - Sensor Board".
            if (chL[ch, (int)channelLabelPositions.SHOW_DEVICE_NAME].ToLower() == true.ToString().ToLower()) {
                deviceNameLabel.Show();
                deviceNameLabel.Text = chL[ch, (int)channelLabelPositions.DEVICE_NAME];
                if (chL[ch, (int)channelLabelPositions.SHOW_DEVICE_NAME_SENSOR_VISION_LABEL].ToLower() == true.ToString().ToLower()) {
                     deviceNameLabel.Text += " - Sensor Board";
                }
            }
            else
            {
                deviceNameLabel.Hide();
            }

            // Channel selector and its label.
            if (chL[ch, (int)channelLabelPositions.SHOW_CHANNEL_ID].ToLower() == true.ToString().ToLower())
            {
                ChannelIdListLabel.Show();
                channelIdList.Show();
                ChannelIdListLabel.Text =
                    chL[ch, (int)channelLabelPositions.CHANNEL_ID_LIST_LABEL];
            }
            else
            {
                channelIdList.Hide();
                ChannelIdListLabel.Hide();
            }

            // Signal path picture.
            if (chL[ch, (int)channelLabelPositions.SHOW_DIAGRAM] == true.ToString().ToLower())
            {
                sensorPathDiagram.Show();
            }
            else
            {
                sensorPathDiagram.Hide();
            }

            // One text box serves two settings: RPY with SHOW_PIN, otherwise SENSITIVITY_VALUE.
            // sensitivityValue_TextChanged applies the same test to decide where an edit goes.
            if (chL[ch, (int)channelLabelPositions.SHOW_PIN].ToLower() == true.ToString().ToLower())
            {
                bool useRpyRef = chL[ch, (int)channelLabelPositions.USE_REFERENCE_RPY].ToLower() == true.ToString().ToLower();
                int rpyRefChannel = useRpyRef ? refChannel : ch;

                sensitivityValue.Show();
                sensitivityValue.ReadOnly = useRpyRef ||
                    chL[ch, (int)channelLabelPositions.SENSITIVITY_VALUE_READ_ONLY].ToLower() == true.ToString().ToLower();
                sensitivityValue.Text = chL[rpyRefChannel, (int)channelLabelPositions.RPY];
            }
            else if (chL[ch, (int)channelLabelPositions.SHOW_SENSITIVITY_VALUE].ToLower() == true.ToString().ToLower())
            {
                bool useSensitivityRef = chL[ch, (int)channelLabelPositions.USE_REFERENCE_SENSITIVITY].ToLower() == true.ToString().ToLower();
                int sensitivityRefChannel = useSensitivityRef ? refChannel : ch;

                sensitivityValue.Show();
                // Read-only when the source channel marks its sensitivity read-only or when the
                // value comes from the reference channel.
                sensitivityValue.ReadOnly = chL[sensitivityRefChannel, (int)channelLabelPositions.SENSITIVITY_VALUE_READ_ONLY].ToLower() == true.ToString().ToLower() ? true :
                    useSensitivityRef;
                sensitivityValue.Text = chL[sensitivityRefChannel, (int)channelLabelPositions.SENSITIVITY_VALUE];
            }
            else
            {
                sensitivityValue.Hide();
            }

            // The unit list comes from calibrationUnits with SHOW_UNIT_TYPES, or from tc_types
            // with SHOW_TC_TYPES. The stored index is range-checked; an out-of-range index is
            // reported and index 0 used.
            if (chL[ch, (int)channelLabelPositions.SHOW_SENSITIVITY_UNITS].ToLower() == true.ToString().ToLower())
            {
                bool useSensitivityRef = chL[ch, (int)channelLabelPositions.USE_REFERENCE_SENSITIVITY].ToLower() == true.ToString().ToLower();
                int tempSensitivityRef = useSensitivityRef ? refChannel : ch;

                sensitivityUnits.Show();
                // Clearing first keeps entries left from another channel out of the list.
                sensitivityUnits.Items.Clear();

                int unitIndex = 0;

                if (chL[ch, (int)channelLabelPositions.SHOW_UNIT_TYPES].ToLower() == true.ToString().ToLower())
                {
                    int storedIndex;

                    sensitivityUnits.Items.AddRange(calibrationUnits);

                    if (a2i(chL[tempSensitivityRef, (int)channelLabelPositions.SENSITIVITY_UNIT_INDEX], out storedIndex, channelLabelPositions.SENSITIVITY_UNIT_INDEX.ToString()))
                    {
                        if (storedIndex >= 0 && storedIndex < sensitivityUnits.Items.Count)
                        {
                            unitIndex = storedIndex;
                        }
                        else
                        {
                            MessageBox.Show("Error - Invalid sensitivity unit index " +
                                 storedIndex.ToString() + ", count " +
                                 sensitivityUnits.Items.Count.ToString());
                        }
                    }
                }
                else if (chL[ch, (int)channelLabelPositions.SHOW_TC_TYPES].ToLower() == true.ToString().ToLower())
                {
                    int storedIndex;

                    sensitivityUnits.Items.AddRange(tc_types);

                    if (a2i(chL[tempSensitivityRef, (int)channelLabelPositions.TC_TYPE_INDEX], out storedIndex,
                            channelLabelPositions.TC_TYPE_INDEX.ToString()))
                    {
                        if (storedIndex >= 0 && storedIndex < sensitivityUnits.Items.Count)
                        {
                            unitIndex = storedIndex;
                        }
                        else
                        {
                            MessageBox.Show("Error - Invalid tc types index " +
                                storedIndex.ToString() + " > " +
                                sensitivityUnits.Items.Count.ToString());
                        }
                    }
                }
                // When this assignment changes the selection, it runs
                // sensitivityUnits_SelectedIndexChanged.
                sensitivityUnits.SelectedIndex = unitIndex;
                sensitivityUnits.Enabled = !useSensitivityRef;
            }
            else
            {
                sensitivityUnits.Hide();
            }

            // Amplifier configuration list. Names are split from the displayed channel's
            // AMP_CONFIG_TYPES, and the selection comes from AMP_CONFIG of this or the reference
            // channel. The same screen slot holds the resistor box, so showing one hides the
            // other.
            if (chL[ch, (int)channelLabelPositions.SHOW_AMP_CONFIG].ToLower() == true.ToString().ToLower())
            {
                bool useAmpRef = chL[ch, (int)channelLabelPositions.USE_REFERENCE_AMP_CONFIG].ToLower() == true.ToString().ToLower();
                int ampRefIndex = useAmpRef ? refChannel : ch;

                rDivideValue.Hide();
                rDivUnits.Hide();
                configLabel.Show();
                configLabel.Text = chL[ch, (int)channelLabelPositions.AMP_CONFIG_LABEL];
                string[] cfgInputs = chL[dispCh, (int)channelLabelPositions.AMP_CONFIG_TYPES].Split(xDelimeters);
                configValue.Items.Clear();
                configValue.Items.AddRange(cfgInputs);
                configValue.Show();

                int ampIndex = 0,
                    tempIndex;
                // A stored index outside the list is reported, and the first entry is used.
                if (a2i(chL[ampRefIndex, (int)channelLabelPositions.AMP_CONFIG], out tempIndex, channelLabelPositions.AMP_CONFIG.ToString()))
                {
                    if (tempIndex >= 0 && tempIndex < configValue.Items.Count)
                    {
                        ampIndex = tempIndex;
                    }
                    else
                    {
                        MessageBox.Show("Error: ch " + (ch+1).ToString() + "Bad amp config index " + tempIndex +", count " + configValue.Items.Count.ToString());
                    }
                }
                // configValue_SelectedIndexChanged writes this index back into AMP_CONFIG.
                configValue.SelectedIndex = ampIndex;
                configValue.Enabled = !useAmpRef;
            }
            else if (chL[ch, (int)channelLabelPositions.SHOW_RDIVIDE] == true.ToString().ToLower())
            {
                // Without the amplifier list, the slot holds a resistor value: RDIVIDE when
                // SET_RDIVIDE is set, otherwise RF, each from this or its reference channel.
                // rDivideValue_TextChanged stores edits by the same test.
                configLabel.Text = chL[ch, (int)channelLabelPositions.AMP_CONFIG_LABEL];
                configValue.Hide();
                rDivideValue.Show();
                configLabel.Show();
                rDivUnits.Text = chL[ch, (int)channelLabelPositions.RDIVIDE_UNITS];
                rDivUnits.Show();
                if (chL[ch, (int)channelLabelPositions.SET_RDIVIDE].ToLower() == true.ToString().ToLower())
                {
                    bool useRTherm = chL[ch, (int)channelLabelPositions.USE_REFERENCE_RDIVIDE].ToLower() == true.ToString().ToLower();
                    int thermRefIndex = useRTherm ? refChannel : ch;
                    rDivideValue.Text = chL[thermRefIndex, (int)channelLabelPositions.RDIVIDE];
                    rDivideValue.ReadOnly = useRTherm;
                }
                else
                {
                    bool useRf = chL[ch, (int)channelLabelPositions.USE_REFERENCE_RF].ToLower() == true.ToString().ToLower();
                    int RfRefIndex = useRf ? refChannel : ch;
                    rDivideValue.Text = chL[RfRefIndex, (int)channelLabelPositions.RF];
                    rDivideValue.ReadOnly = useRf;
                }
            }
            else
            {
                rDivideValue.Hide();
                rDivUnits.Hide();
                configLabel.Hide();
                configValue.Hide();
            }

            // Optical power input PIN, from this or the reference channel.
            if (chL[ch, (int)channelLabelPositions.SHOW_PIN].ToLower() == true.ToString().ToLower())
            {
                bool useOptPinRef = chL[ch, (int)channelLabelPositions.USE_REFERENCE_PIN].ToLower() == true.ToString().ToLower();
                int useOptPinRefIndex = useOptPinRef ? refChannel : ch;

                optPwrLabel.Text = chL[ch, (int)channelLabelPositions.PIN_LABEL];
                optPwrLabel.Show();
                optPwrValue.Show();
                optPwrValue.ReadOnly = useOptPinRef;
                optPwrUnits.Text = chL[ch, (int)channelLabelPositions.PIN_UNITS];
                optPwrUnits.Show();
                optPwrValue.Text = chL[useOptPinRefIndex, (int)channelLabelPositions.PIN];
            }
            else
            {
                optPwrLabel.Hide();
                optPwrUnits.Hide();
                optPwrValue.Hide();
            }

            // Differential or single-ended choice. The button matching DIFFERENTIAL is selected,
            // and both are disabled when the value belongs to the reference channel.
            if (chL[ch, (int)channelLabelPositions.SHOW_AMP_DIFF_SE_SELECTION].ToLower() == true.ToString().ToLower())
            {
                bool useAmpDiffSgl = chL[ch, (int)channelLabelPositions.USE_REFERENCE_DIFF_SGL].ToLower() == true.ToString().ToLower();
                int ampDiffSglIndex = useAmpDiffSgl ? refChannel : ch;

                diffSelectionButton.Show();
                sglEndSelectionButton.Show();
                diffSelectionButton.Text =
                    chL[ch, (int)channelLabelPositions.DIFF_BUTTON_LABEL];
                sglEndSelectionButton.Text =
                    chL[ch, (int)channelLabelPositions.SE_BUTTON_LABEL];
                if (chL[ampDiffSglIndex, (int)channelLabelPositions.DIFFERENTIAL].ToLower() == true.ToString().ToLower())
                {
                    diffSelectionButton.Select();
                }
                else
                {
                    sglEndSelectionButton.Select();
                }
                diffSelectionButton.Enabled = !useAmpDiffSgl;
                sglEndSelectionButton.Enabled = !useAmpDiffSgl;
            }
            else
            {
                diffSelectionButton.Hide();
                sglEndSelectionButton.Hide();
            }

            // Resolution spinner. Missing settings default to minimum 2, maximum and default 12,
            // and increment 2. The maximum is then capped at ADC_RESOLUTION (12 if that is
            // missing), and the default at the maximum. For example, ADC_RESOLUTION 16,
            // RESOLUTION_MAXIMUM_VALUE 24 and RESOLUTION_VALUE 20 give maximum 16 and value 16.
            if (chL[ch, (int)channelLabelPositions.SHOW_RESOLUTION].ToLower() == true.ToString().ToLower())
            {
                bool useResRef = chL[ch, (int)channelLabelPositions.USE_REFERENCE_ADC_RESOLUTION].ToLower() == true.ToString().ToLower();

                resolutionSelectionList.Show();
                resolutionUnits.Text = chL[ch, (int)channelLabelPositions.RESOLUTION_LABEL];
                resolutionUnits.Show();

                int resRefIndex = useResRef ? refChannel : ch;

                // Used when ADC_RESOLUTION is missing or not an integer.
                int resValue = 12;              // should be a protected label in device config
                int minValue = 2;
                {
                    int tempVal;
                    int maxValue = resValue, defValue = resValue, incValue = 2;
                    if (a2i(chL[ch, (int)channelLabelPositions.RESOLUTION_MINIMUM_VALUE], out tempVal, channelLabelPositions.RESOLUTION_MINIMUM_VALUE.ToString()))
                    {
                        minValue = tempVal;
                    }
                    if (a2i(chL[ch, (int)channelLabelPositions.ADC_RESOLUTION], out tempVal, channelLabelPositions.ADC_RESOLUTION.ToString()))
                    {
                        resValue = tempVal;
                    }
                    if (a2i(chL[ch, (int)channelLabelPositions.RESOLUTION_MAXIMUM_VALUE], out tempVal, channelLabelPositions.RESOLUTION_MAXIMUM_VALUE.ToString()))
                    {
                        maxValue = tempVal;
                    }
                    if (a2i(chL[ch, (int)channelLabelPositions.RESOLUTION_INCREMENT], out tempVal, channelLabelPositions.RESOLUTION_INCREMENT.ToString()))
                    {
                        incValue = tempVal;
                    }
                    if (a2i(chL[resRefIndex, (int)channelLabelPositions.RESOLUTION_VALUE], out tempVal, channelLabelPositions.RESOLUTION_VALUE.ToString()))
                    {
                        defValue = tempVal;
                    }

                    // Minimum is set before Maximum and Value, so the new value falls inside the
                    // new range. NumericUpDown throws when Value lies outside Minimum to Maximum.
                    resolutionSelectionList.Minimum = minValue;
                    if (maxValue > resValue)
                    {
                        maxValue = resValue;
                    }
                    if (defValue > maxValue)
                    {
                        defValue = maxValue;
                    }
                    // The capped values are written back, so later reads of these settings see the
                    // capped numbers.
                    chL[ch, (int)channelLabelPositions.RESOLUTION_MAXIMUM_VALUE] = maxValue.ToString();
                    chL[resRefIndex, (int)channelLabelPositions.RESOLUTION_VALUE] = defValue.ToString();


                    resolutionSelectionList.Maximum = maxValue;
                    resolutionSelectionList.Increment = incValue;
                    // When this assignment changes the value, it runs
                    // resolutionSelectionList_ValueChanged.
                    resolutionSelectionList.Value = Convert.ToDecimal(defValue);
                }
                resolutionSelectionList.Enabled = !useResRef;
            }
            else
            {
                resolutionSelectionList.Hide();
                resolutionUnits.Hide();
            }

            // Gain box, read-only when the value comes from the reference channel or
            // GAIN_READ_ONLY is set.
            if (chL[ch, (int)channelLabelPositions.SHOW_GAIN].ToLower() == true.ToString().ToLower())
            {
                bool useAmpRef = chL[ch, (int)channelLabelPositions.USE_REFERENCE_GAIN].ToLower() == true.ToString().ToLower();
                int ampRefIndex = useAmpRef ? refChannel : ch;

                ampGainLabel.Show();
                ampGainLabel.Text = chL[ch, (int)channelLabelPositions.AMP_GAIN];
                gainValue.Show();
                gainValue.Text =
                    chL[ampRefIndex, (int)channelLabelPositions.GAIN_VALUE];
                gainValue.ReadOnly = useAmpRef ||
                    chL[ch, (int)channelLabelPositions.GAIN_READ_ONLY].ToLower() == true.ToString().ToLower();
                gainUnits.Show();
                gainUnits.Text = chL[ch, (int)channelLabelPositions.GAIN_UNITS];
            }
            else
            {
                ampGainLabel.Hide();
                gainValue.Hide();
                gainUnits.Hide();
            }

            // ADC reference voltage, from this or the reference channel.
            if (chL[ch, (int)channelLabelPositions.SHOW_REFERENCE_VOLTAGE].ToLower() == true.ToString().ToLower())
            {
                bool useVrefRef = chL[ch, (int)channelLabelPositions.USE_REFERENCE_VREF].ToLower() == true.ToString().ToLower();
                int VrefRefIndex = useVrefRef ? refChannel : ch;

                adcReferenceLabel.Show();
                adcReferenceValue.Show();
                adcReferenceUnits.Show();
                adcReferenceLabel.Text = chL[ch, (int)channelLabelPositions.REFERENCE_NAME];
                adcReferenceValue.Text = chL[VrefRefIndex, (int)channelLabelPositions.REFERENCE_VALUE];
                adcReferenceValue.ReadOnly = useVrefRef;
                adcReferenceUnits.Text = chL[ch, (int)channelLabelPositions.REFERENCE_UNITS];

            }
            else
            {
                adcReferenceLabel.Hide();
                adcReferenceValue.Hide();
                adcReferenceUnits.Hide();
            }

            // The reference offset follows USE_REFERENCE_VREF, the same flag as the reference
            // voltage; refOffsetValue_TextChanged uses that flag too.
            if (chL[ch, (int)channelLabelPositions.SHOW_REFERENCE_OFFSET].ToLower() == true.ToString().ToLower())
            {
                bool useRefOffRef = chL[ch, (int)channelLabelPositions.USE_REFERENCE_VREF].ToLower() == true.ToString().ToLower();
                int RefOffRefIndex = useRefOffRef ? refChannel : ch;

                refOffsetLabel.Show();
                refOffsetValue.Show();
                refOffsetUnits.Show();
                refOffsetLabel.Text = chL[ch, (int)channelLabelPositions.REF_OFFSET_LABEL];
                refOffsetValue.Text = chL[RefOffRefIndex, (int)channelLabelPositions.REF_OFFSET_VALUE];
                refOffsetValue.ReadOnly = useRefOffRef;
                refOffsetUnits.Text = chL[ch, (int)channelLabelPositions.REF_OFFSET_UNITS];

            }
            else
            {
                refOffsetLabel.Hide();
                refOffsetValue.Hide();
                refOffsetUnits.Hide();
            }

            // The level shift follows USE_REFERENCE_AMP_CONFIG, as levelShiftInput_TextChanged
            // does.
            if (chL[ch, (int)channelLabelPositions.SHOW_LEVEL_SHIFT].ToLower() == true.ToString().ToLower())
            {
                bool useAmpRef = chL[ch, (int)channelLabelPositions.USE_REFERENCE_AMP_CONFIG] == true.ToString().ToLower();
                int ampRefIndex = useAmpRef ? refChannel : ch;

                levelShiftLabel.Show();
                levelShiftInput.Show();
                levelShiftUnits.Show();
                levelShiftLabel.Text = chL[ch, (int)channelLabelPositions.LEVEL_SHIFT_LABEL];
                levelShiftInput.Text = chL[ampRefIndex, (int)channelLabelPositions.LEVEL_SHIFT];
                levelShiftInput.ReadOnly = useAmpRef;
                levelShiftUnits.Text = chL[ch, (int)channelLabelPositions.LEVEL_SHIFT_UNITS];
            }
            else
            {
                levelShiftLabel.Hide();
                levelShiftInput.Hide();
                levelShiftUnits.Hide();
            }


            // Showing and enabling the record button are separate settings: SHOW_RECORD and
            // RECORD_ENABLE.
            if (chL[ch, (int)channelLabelPositions.SHOW_RECORD].ToLower() == true.ToString().ToLower())
            {
                recordButton.Show();
            }
            else
            {
                recordButton.Hide();
            }
            recordButton.Enabled = chL[ch, (int)channelLabelPositions.RECORD_ENABLE].ToLower() == true.ToString().ToLower();

            // Calibrate button with its configurable label.
            if (chL[ch, (int)channelLabelPositions.SHOW_CALIBRATE].ToLower() == true.ToString().ToLower())
            {
                CalibrateButton.Show();
                CalibrateButton.Text= chL[ch, (int)channelLabelPositions.CALIBRATE_BUTTON_LABEL];
            }
            else
            {
                CalibrateButton.Hide();
            }

            if (chL[ch, (int)channelLabelPositions.SHOW_MEASURE].ToLower() == true.ToString().ToLower())
            {
                startButton.Show();
            }
            else
            {
                startButton.Hide();
            }

            // Measurement group title comes from SENSOR_MEASUREMENTS.
            if (chL[ch, (int)channelLabelPositions.SHOW_SENSOR_MEASUREMENTS].ToLower() == true.ToString().ToLower())
            {
                groupBoxSensorMeasurements.Text = "[ " + chL[ch, (int)channelLabelPositions.SENSOR_MEASUREMENTS] + " ]";
                groupBoxSensorMeasurements.Show();
            }
            else
            {
                groupBoxSensorMeasurements.Hide();
            }
            // Pairs with the Hide at the top.
            if (chL[ch, (int)channelLabelPositions.DISPLAY_REDRAW].ToLower() == true.ToString().ToLower())
            {
                Show();
            }

        }
        /// <summary>
        /// Parses one settings line of the form "&lt;channel&gt; &lt;TOKEN&gt; [value]". The
        /// channel field must be "*", "x" or an integer. The token is upper-cased and matched to a
        /// channelLabelPositions name; Enum.Parse also accepts a plain number as an index. Returns
        /// false for fewer than two fields, a bad channel field or an unknown token; an unknown
        /// token also shows a message. For example, "2 gain_value 10" gives channel "2", GAIN_VALUE
        /// and "10".
        /// </summary>
        private bool lookupCLP(string TextString, out string xCh, out int CLPindex, out string xValue)
        {
            Validation idValidator = new Validation();
            bool entryAccepted = false;
            string[] CLP = TextString.Split(xDelimeters);

            // The channel field is returned unconverted; setCLP decides which channels it covers.
            xCh = CLP[0];
            xValue = "";
            CLPindex = -1;

            // A lone word or a blank line has fewer than two fields and is skipped without a
            // message.
            if (CLP.Length >= 2) {
                if (xCh == "*" || xCh == "x" || idValidator.IsInteger(xCh)) {
                    // With exactly three fields, the third is the value. With two fields, the
                    // value stays empty.
                    if (CLP.Length == 3) {
                        xValue = CLP[2];
                    }
                    else if (CLP.Length > 3) {
                        int measureValueIndex = 0;
                        int delimCount = 0;
                        bool lastWasDelim = false;

                        // Counts field starts after the first by noting each switch from delimiter
                        // to non-delimiter, and stops on the first character of the third field.
                        // In "1 A  b c" it stops at index 5, the "b".
                        while (delimCount < 2) {
                            if (TextString[measureValueIndex] == xDelimeters[0] || TextString[measureValueIndex] == xDelimeters[1]) {
                                lastWasDelim = true;
                            }
                            else {
                                if (lastWasDelim) {
                                    delimCount++;
                                }
                                lastWasDelim = false;
                            }
                            if (delimCount < 2) {
                                measureValueIndex++;
                            }
                        }
                        // When the value starts with "..", those two dots are dropped and the
                        // remainder is kept as written. So "1 BOARD_NAME .. My Board" stores " My
                        // Board".
                        if (TextString[measureValueIndex] == '.' && TextString.Length > measureValueIndex + 1 && TextString[measureValueIndex + 1] == '.') {
                            measureValueIndex += 2;
                        }
                        xValue = TextString.Substring(measureValueIndex);
                    }

                    try
                    {
                        // Enum.Parse throws ArgumentException for an unknown name, which is caught
                        // below.
                        CLPindex = (int)Enum.Parse(typeof(channelLabelPositions), CLP[1].ToUpper());
                        entryAccepted = true;
                    }
                    catch (ArgumentException failure)
                    {
                        MessageBox.Show("Ignoring inavlid xml string : " + failure.Message + "\n\tRemove this line from your script/configuration: " + TextString);
                    }
                }
            }
            return entryAccepted;
        }
        /// <summary>
        /// True only for END_PROTECTED itself, the first entry, and for any negative index.
        /// </summary>
        bool isProtectedIndex(int CLPindex)
        {
            return (CLPindex <= (int)channelLabelPositions.END_PROTECTED);
        }
        /// <summary>
        /// True for the entries after END_PRIVATE, which are the ones dumpCLPtoFile writes.
        /// </summary>
        bool isPublicIndex(int CLPindex)
        {
            return (CLPindex > (int)channelLabelPositions.END_PRIVATE);
        }
        /// <summary>
        /// Settings that are always stored for every channel, whatever channel a line names.
        /// </summary>
        bool isSharedIndex(int CLPindex)
        {
            return (CLPindex == (int)channelLabelPositions.BOARD_NAME ||
                    CLPindex == (int)channelLabelPositions.DEVICE_NAME ||
                    CLPindex == (int)channelLabelPositions.BASE_ADDRESS ||
                    CLPindex == (int)channelLabelPositions.DISPLAY_CHANNEL);
        }
        /// <summary>
        /// Stores one parsed value. A channel field of 1 to 4 sets only that channel ("3" writes
        /// index 2), unless the token is shared. "*", "x", 0 or a number above 4 set all four
        /// channels. Returns false only for a negative index. For example, "3 BOARD_NAME X" writes
        /// all four channels because BOARD_NAME is shared.
        /// </summary>
        bool setCLP(string xCh, int CLPindex, string xValue)
        {
            bool entryAccepted = false;
            if (CLPindex >= 0) {
                entryAccepted = true;

                int cIndex;
                Validation xValidator = new Validation();

                if (xValidator.IsNumber(xCh) && Convert.ToInt32(xCh) > 0 && Convert.ToInt32(xCh) <= NUMBER_OF_CHANNELS && !isSharedIndex(CLPindex)) {
                    cIndex = Convert.ToInt32(xCh) - 1;
                    chL[cIndex, CLPindex] = xValue;
                }
                else {
                    for (cIndex = 0; cIndex < NUMBER_OF_CHANNELS; cIndex++) {
                        chL[cIndex, CLPindex] = xValue;
                    }
                }
            }
            return entryAccepted;
        }
        /// <summary>
        /// Applies the hardware description's text strings as settings lines, using the same
        /// parsing as script files. ECHO is not treated specially here, unlike in loadCLPFromFile.
        /// </summary>
        private void loadXmlLabels()
        {
            StringCollection xmlStrings = GetTextStrings();

            if (xmlStrings.Count > 0) {
                foreach (string xmlString in xmlStrings) {
                    string xCh, xValue;
                    int setIndex;

                    if (xmlString == null) {
                        if (chL[dispCh, (int)channelLabelPositions.TRACE_HWIF].ToLower() == true.ToString().ToLower()) {
                            MessageBox.Show("Invalid null xml string");
                        }
                    }
                    else if (lookupCLP(xmlString, out xCh, out setIndex, out xValue)) {
                        setCLP(xCh, setIndex, xValue);
                    }
                    // Runs after every line, so CHANNEL_ENABLED of a channel not marked present is
                    // reset to false before the next line is applied.
                    for (int cIndex = 0; cIndex < NUMBER_OF_CHANNELS; cIndex++) {
                        if (chL[cIndex, (int)channelLabelPositions.CHANNEL_PRESENT].ToLower() != true.ToString().ToLower()) {
                            chL[cIndex, (int)channelLabelPositions.CHANNEL_ENABLED] = false.ToString().ToLower();
                        }
                    }
                }
            }
            else {
                // An empty collection means no board, no device or no text controls were found.
                MessageBox.Show("::Trace:: NOTE - HWInstance defines no text strings.");
            }
        }
        /// <summary>
        /// Collects, in register order, the text of every Text control on every register tab of the
        /// first device of the first board. With no board or no device, the result is empty.
        /// </summary>
        public static StringCollection GetTextStrings()
        {
            StringCollection textStrings = new StringCollection();

            if (HWInstance.HardwareInfo.BoardInfo.Count > 0) {
                THardwareInterface.TBoardInfo board = HWInstance.HardwareInfo.BoardInfo[0];
                if (board.DeviceInfo.Count > 0) {
                    THardwareInterface.TDeviceInfo device = board.DeviceInfo[0];
                    foreach (THardwareInterface.TRegisterTabObject registerTab in device.RegisterTabObjects) {
                        for (int i = 0; i < registerTab.RegisterObjects.Count; i++) {
                            THardwareInterface.TRegisterObject register = registerTab.RegisterObjects[i];
                            if (register.Control.Type == THardwareInterface.TControlType.Text) {
                                textStrings.Add(register.Control.Text.Text);
                            }
                        }
                    }
                }
            }
            return textStrings;
        }
        /// <summary>
        /// Reads a table of numbers separated by spaces or tabs. The first line fixes the column
        /// count. Every later line must have at least that many fields, with extras ignored, and
        /// each field read must pass Validation.IsNumber; otherwise the program shows the line and
        /// exits. A missing or empty file leaves lookupTable null.
        /// </summary>
        private void loadTable(string tableFileName, out double[,] lookupTable)
        {
            lookupTable = null;

            if (!File.Exists(tableFileName))
            {
                MessageBox.Show("table file " + tableFileName + " not exist");
                return;
            }
            string[] readFile = ReadLineExample.ReadFileLinesString(tableFileName);
            string[] tokens;                      // tokens of one table line
            int LineSize;                         // number of columns

            if (chL[dispCh, (int)channelLabelPositions.TRACE_MODE] == true.ToString().ToLower())
            {
                MessageBox.Show("Open table file \"" + tableFileName + "\"");
            }

            if (readFile.Length > 0)
            {
                tokens = readFile[0].Split(xDelimeters);
                LineSize = tokens.Length;

                // One row per file line, blank lines included. A blank line has a single empty
                // field, so it fails the field count whenever there are two or more columns.
                lookupTable = new double[readFile.Length, LineSize];

                for (int i = 0; i < readFile.Length; i++)
                {
                    Validation xValidator = new Validation();
                    tokens = readFile[i].Split(xDelimeters);

                    for (int j = 0; j < LineSize; j++)
                    {
                        if (tokens.Length >= LineSize && xValidator.IsNumber(tokens[j])) {
                            lookupTable[i, j] = Convert.ToDouble(tokens[j]);
                        } else {
                            MessageBox.Show("Contaminated Table Field #"+(j+1).ToString()+" Error in line:\n\t"+readFile[i]);
                            Environment.Exit(1);
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show("Nothing loaded from table file \"" + tableFileName + "\"");
            }
        }
        /// <summary>
        /// Applies a settings file line by line, so a later line overrides an earlier one for the
        /// same channel and token. ECHO lines are shown as a message instead of stored, and a
        /// missing file yields no lines and a warning. Afterwards every channel whose
        /// CHANNEL_PRESENT is not exactly lowercase "true" is disabled, since this test does not
        /// lower-case.
        /// </summary>
        private void loadCLPFromFile(string scriptFileName)
        {
            string[] readFile = ReadLineExample.ReadFileLinesString(scriptFileName);

            if (readFile.Length == 0) {
                MessageBox.Show("No text read from " + scriptFileName, "Warning");
            }

            for (int lineIndex = 0; lineIndex < readFile.Length; lineIndex++) {
                string xCh, xValue;
                int setIndex;

                if (lookupCLP(readFile[lineIndex], out xCh, out setIndex, out xValue)) {
                    if (setIndex == (int)channelLabelPositions.ECHO) {
                        MessageBox.Show("User Message <" + xValue + ">", "Warning");
                    }
                    else {
                        setCLP(xCh, setIndex, xValue);
                    }
                }
            }
            for (int cIndex = 0; cIndex < NUMBER_OF_CHANNELS; cIndex++) {
                if (chL[cIndex, (int)channelLabelPositions.CHANNEL_PRESENT] != true.ToString().ToLower()) {
                    chL[cIndex, (int)channelLabelPositions.CHANNEL_ENABLED] = false.ToString().ToLower();
                }
            }
        }
        /// <summary>
        /// Writes the public settings of every channel, one line per channel and token, as
        /// "&lt;channel&gt; &lt;TOKEN&gt; &lt;value&gt;" with a one-based channel, so
        /// loadCLPFromFile can read it back. A value that is null, empty or a single space is left
        /// off, and such a line loads back as an empty value.
        /// </summary>
        private void dumpCLPtoFile(string scriptFileName)
        {
            try
            {
                FileStream scriptFile = new FileStream(scriptFileName, FileMode.Create);
                StreamWriter dump_stw = new StreamWriter(scriptFile);

                for (int ch = 0; ch < NUMBER_OF_CHANNELS; ch++) {
                    bool publicLabels = false;
                    // Enum.GetNames lists names in value order. publicLabels turns on when
                    // END_PRIVATE passes, so every later entry, up to but not including NumCL, is
                    // written.
                    foreach (string token in Enum.GetNames(typeof(channelLabelPositions))) {
                        int clInt = (int)Enum.Parse(typeof(channelLabelPositions), token);
                        if (publicLabels && clInt < (int)channelLabelPositions.NumCL) {
                            string line_tk = (ch + 1).ToString() + " " + token;
                            if (chL[ch, clInt] != null &&
                                chL[ch, clInt] != "" && chL[ch, clInt] != " ") {
                                line_tk += " " + chL[ch, clInt];
                            }
                            dump_stw.WriteLine(line_tk);
                        }
                        else {
                            publicLabels = (clInt == (int)channelLabelPositions.END_PRIVATE);
                        }
                    }
                }
                dump_stw.Close();
                scriptFile.Close();
            }
            catch (Exception script_fail)
            {
                // Any exception while opening or writing is reported rather than passed on.
                MessageBox.Show("Sorry, unable to write script file " + 
                    scriptFileName + "\n" + script_fail.Message);
            }
        }

        /// <summary>
        /// Sets every column below NumCL of every channel to CLPvalue.
        /// </summary>
        private void setAllCLP(string CLPvalue) {
            for (int clIndex = 0; clIndex < (int)channelLabelPositions.NumCL; clIndex++) {
               for (int channelIndex = 0; channelIndex < NUMBER_OF_CHANNELS; channelIndex++) {
                   chL[channelIndex, clIndex] = CLPvalue;
                }
            }
        }

        /// <summary>
        /// Returns the stored table for ch. Any index other than 1 to 3 selects channel 1's table.
        /// </summary>
        private double[,] getChTable(int ch) {
            double[,] table;
            if (ch == 1) {
                table = ch1Table;
            }
            else if (ch == 2) {
                table = ch2Table;
            }
            else if (ch == 3) {
                table = ch3Table;
            }
            else {
                table = ch0Table;
            }
            return table;
        }
        /// <summary>
        /// Loads LOOKUP_TABLE into the channel's table field once; while lookupTableOpen stays
        /// true, later calls do nothing. A missing file leaves the flag false and the previous
        /// table in place, so the next lookup tries again.
        /// </summary>
        private void loadChTable(int ch) {
            if (!lookupTableOpen[ch]) {
                string lookupFileToken = chL[ch, (int)channelLabelPositions.LOOKUP_TABLE];
                if (File.Exists(lookupFileToken)) {
                    double[,] table;
                    loadTable(lookupFileToken, out table);
                    if (ch == 1) {
                        ch1Table = table;
                    }
                    else if (ch == 2) {
                        ch2Table = table;
                    }
                    else if (ch == 3) {
                        ch3Table = table;
                    }
                    else {
                        ch0Table = table;
                    }
                    lookupTableOpen[ch] = true;
                }
                else {
                    lookupTableOpen[ch] = false;
                }
            }
        }
        /// <summary>
        /// Converts an amplifier input to a sensor value through the channel's table: column 0
        /// holds sensor values and column lkUpTableXcol the matching inputs. Inputs at or past
        /// either end clamp to that end's sensor value, cut to a whole number. Inputs in between
        /// are interpolated linearly between the two surrounding rows. With no table, the result is
        /// -1.
        /// </summary>
        private double lookupChTable(int ch, double ampIn)
        {
            if (!lookupTableOpen[ch])
            {
                loadChTable(ch);
            }
            double sensorIn;
            double[,] lookupTable = getChTable(ch);
            int lkUpTableSize;

            if (lookupTable != null) {
                lkUpTableSize = lookupTable.GetLength(0);
            }
            else {
                lkUpTableSize = 0;
            }
            if (lkUpTableSize == 0) {
                sensorIn = -1;
            }
            else
            {
                int lkUpTableXcol = 0;
                int columnCount = lookupTable.GetLength(1);

                int intColumnIndex;
                // The column comes from channel 1's LOOKUP_COLUMN_INDEX, for every channel.
                if (a2i(chL[0, (int)channelLabelPositions.LOOKUP_COLUMN_INDEX], out intColumnIndex, channelLabelPositions.LOOKUP_COLUMN_INDEX.ToString())) {
                    lkUpTableXcol = intColumnIndex;
                }

                // A value of 0, an unparsable value or one past the last column selects the last
                // column, so a three-column table uses column 2.
                if (lkUpTableXcol == 0 || lkUpTableXcol >= columnCount) {
                     lkUpTableXcol = columnCount-1;
                }

                // Interpolation needs two rows; a one-row table ends the program.
                if (lkUpTableSize <= 1) {
                    MessageBox.Show("Assertion failure : Nonsensical single line table");
                    Environment.Exit(1);
                }

                // Direction is read from the first two rows only, and the scan below relies on the
                // whole column following that order.
                bool ascending = lookupTable[1, lkUpTableXcol] > lookupTable[0, lkUpTableXcol];
                double low = lookupTable[0, lkUpTableXcol];
                double hi = lookupTable[lkUpTableSize - 1, lkUpTableXcol];


                if (ascending ? ampIn <= low : ampIn >= low) {
                    sensorIn = (int)lookupTable[0, 0];
                }
                else if (ascending ? ampIn >= hi : ampIn <= hi) {
                    sensorIn =  (int)lookupTable[lkUpTableSize - 1, 0];
                }
                else {
                    // Finds the first row not yet past ampIn and interpolates between it and the
                    // row before. With rows (0, 0.0), (10, 0.4), (20, 0.8) and ampIn 0.6, the scan
                    // stops at row 2, giving slope 25, intercept 0 and result 15.
                    int lTable = 0, hTable = 0;

                    while (hTable < lkUpTableSize && (ascending ? lookupTable[hTable, lkUpTableXcol] < ampIn : lookupTable[hTable, lkUpTableXcol] > ampIn)) {
                        lTable = hTable;
                        hTable++;
                    }
                    low = lookupTable[lTable, lkUpTableXcol];
                    hi = lookupTable[lTable + 1, lkUpTableXcol];

                    double slope, intercept;
                    // If two neighbouring rows hold the same input, doCalibration reports an error
                    // and uses slope 1, intercept 0.
                    doCalibration(low, lookupTable[lTable, 0], hi, lookupTable[lTable + 1, 0], out slope, out intercept);

                    sensorIn = ampIn * slope + intercept;

                    if (chL[dispCh, (int)channelLabelPositions.TRACE_COMPUTE].ToLower() == true.ToString().ToLower()) {
                        MessageBox.Show("Table " + low.ToString() + "," + lookupTable[lTable, 0].ToString() + ".." +
                                            hi.ToString() + "," + lookupTable[lTable + 1, 0].ToString() +
                                            " interpolates " + ampIn.ToString() + " to " + sensorIn.ToString());
                    }
                }
            }
            return sensorIn;
        }
        /// <summary>
        /// Reads the one-based REFERENCE_CHANNEL. When it is a nonzero integer up to 4, returns
        /// true with the zero-based channel ("2" gives refCh 1). Otherwise refCh is ch itself and
        /// the result is false. An empty setting shows a message on every call, and the measurement
        /// loop is among the callers.
        /// </summary>
        private bool getReferenceChannel(int ch, out int refCh) {
            bool useRef = false;
            refCh = ch;
            int intChValue;

            if (chL[ch, (int)channelLabelPositions.REFERENCE_CHANNEL] == "") {
                MessageBox.Show("Ch " + (ch + 1).ToString() + " No reference channel defined");
            } else if (a2i(chL[ch, (int)channelLabelPositions.REFERENCE_CHANNEL], out intChValue, channelLabelPositions.REFERENCE_CHANNEL.ToString())) {
                if (intChValue != 0 && intChValue <= NUMBER_OF_CHANNELS) {
                    refCh = intChValue - 1;
                    useRef = true;
                }
            }
            else {
                MessageBox.Show("Error - NonNumeric reference channel <" + chL[ch, (int)channelLabelPositions.REFERENCE_CHANNEL] + ">");
            }
            return useRef;
        }

        /// <summary>
        /// Body of the measurement thread; it never returns. Each round visits channels 0 to 3 in
        /// order. A channel with MEASURE and CHANNEL_ENABLED set goes through code fetch,
        /// correction, range check, averaging, resolution shift, and conversion to ampOut, ampIn
        /// and a sensor value. The chosen stage becomes its display text, which SetText shows
        /// together with the LED.
        /// </summary>
        private void channelComputations()
        {
            // Averaging depths are read once, when the thread starts, so later DATA_DEPTH changes
            // do not take effect. All four must be integers by then.
            int[] pastSampleCount = { Convert.ToInt32(chL[0, (int)channelLabelPositions.DATA_DEPTH]),
                        Convert.ToInt32(chL[1, (int)channelLabelPositions.DATA_DEPTH]),
                        Convert.ToInt32(chL[2, (int)channelLabelPositions.DATA_DEPTH]),
                        Convert.ToInt32(chL[3, (int)channelLabelPositions.DATA_DEPTH])};
            int maxPastSamples = 0;

            foreach (int ch in boardChannels) {
                int depth = Convert.ToInt32(chL[ch, (int)channelLabelPositions.DATA_DEPTH]);
                lookupTableOpen[ch] = false;
                if (depth > maxPastSamples) {
                    maxPastSamples = depth;
                }
            }

            // Per-channel loop state kept across rounds: consecutive out-of-range count, next
            // ring-buffer slot, whether the ring has wrapped, and the last display text.
            int[] errorCount = new int[NUMBER_OF_CHANNELS];
            int[] currIndex = new int[NUMBER_OF_CHANNELS];
            // rawData is sized from the largest DATA_DEPTH of all channels.
            int[,] rawData = new int[NUMBER_OF_CHANNELS, maxPastSamples];
            bool[] haveHistory = new bool[NUMBER_OF_CHANNELS];
            string[] displayText = new string[NUMBER_OF_CHANNELS];

            foreach (int ch in boardChannels) {
                int depth = Convert.ToInt32(chL[ch, (int)channelLabelPositions.DATA_DEPTH]);
                lookupTableOpen[ch] = false;
                if (depth > maxPastSamples) {
                    maxPastSamples = depth;
                }
            }

            while (true)
            {
                // Without hardware the thread looks again a second later. It waits with locker
                // released, so a connect event can take it and reopen the board.
                lock (locker)
                {
                    if (!hardwarePresent)
                    {
                        Monitor.Wait(locker, 1000);
                        continue;
                    }
                }
                // Channels run in ascending order. A channel whose reference has a higher number
                // therefore sees that channel's values from the previous round.
                foreach (int ch in boardChannels) {
                    if (chL[ch, (int)channelLabelPositions.MEASURE].ToLower() == true.ToString().ToLower()) {
                        if (chL[ch, (int)channelLabelPositions.CHANNEL_ENABLED].ToLower() == true.ToString().ToLower()) {

                            int refCh;
                            // refCh equals ch when no reference is set.
                            bool useRef = getReferenceChannel(ch, out refCh);

                            int value = 0;

                            // First pass for this channel: the average restarts from an empty
                            // buffer.
                            if (startNewMeasurements[ch])
                            {
                                currIndex[ch] = 0;
                                haveHistory[ch] = false;
                                startNewMeasurements[ch] = false;
                                errorCount[ch] = 0;
                            }
                            // Code source, first match wins. USE_REFERENCE_CODE takes the
                            // reference channel's stored CODE (its own when none is set);
                            // READ_CHANNEL takes a fresh read; otherwise the channel's own stored
                            // CODE is used. Stored CODE is the averaged code written further down,
                            // before the resolution shift.
                            if ((chL[ch, (int)channelLabelPositions.USE_REFERENCE_CODE].ToLower() == true.ToString().ToLower()) && (!useRef || ch != refCh))
                            {
                                value = Convert.ToInt32(chL[refCh, (int)channelLabelPositions.CODE]);
                            }
                            else if (chL[ch, (int)channelLabelPositions.READ_CHANNEL].ToLower() == true.ToString().ToLower())
                            {
                                readChannel(ch, out value);
                                // Piggyback split: the bits above bit 0 go to the named one-based
                                // channel's CODE, and this channel keeps bit 0. A raw 7 stores 3
                                // for the other channel and leaves 1 here.
                                if (chL[ch, (int)channelLabelPositions.PIGGYBACK_CHANNEL] != "") {
                                    Validation xValidator = new Validation();
                                    if (xValidator.IsPositiveNumber(chL[ch, (int)channelLabelPositions.PIGGYBACK_CHANNEL])) {
                                        int refChannel = Convert.ToInt32(chL[ch, (int)channelLabelPositions.PIGGYBACK_CHANNEL]) - 1;
                                        if (refChannel < NUMBER_OF_CHANNELS) {
                                            chL[refChannel, (int)channelLabelPositions.CODE] = (value>>1).ToString();
                                            MessageBox.Show("::Trace:: Channel " + (ch + 1).ToString() + " Store piggyback ch" + (refChannel + 1).ToString() + " code " + chL[refChannel, (int)channelLabelPositions.CODE]);
                                        }
                                        value &= 1;
                                    }
                                }
                                // RAW_CODE keeps the code after any piggyback split and before the
                                // corrections below.
                                chL[ch, (int)channelLabelPositions.RAW_CODE] = value.ToString();
                            }
                            else
                            {
                                value = Convert.ToInt32(chL[ch, (int)channelLabelPositions.CODE]);
                                MessageBox.Show("::Trace:: Channel " + (ch + 1).ToString() + " Fetch piggyback code " + value.ToString());
                            }
                            int rawValue = value;
                            if (chL[ch, (int)channelLabelPositions.TRACE_COMPUTE].ToLower() == true.ToString().ToLower()) {
                                MessageBox.Show("::Trace:: Channel " + (ch + 1).ToString() + " Reads " + value.ToString() + " range " + chL[ch, (int)channelLabelPositions.CODE_VALID_MIN] +
                                    " - " + chL[ch, (int)channelLabelPositions.CODE_VALID_MAX]);
                            }
                            // Two's complement sign extension for differential inputs: when the
                            // sign bit at ADC_RESOLUTION - 1 is set, the code becomes negative.
                            // With 12 bits, 4094 has bit 11 set; negating, masking to 12 bits and
                            // negating again gives -2.
                            if (chL[ch, (int)channelLabelPositions.DIFFERENTIAL].ToLower() == true.ToString().ToLower()) {
                                int resValue;
                                if ((chL[ch, (int)channelLabelPositions.ADC_DIFF_TWOS_COMPLEMENT].ToLower() == true.ToString().ToLower()) &&
                                    a2i(chL[ch, (int)channelLabelPositions.ADC_RESOLUTION], out resValue, channelLabelPositions.ADC_RESOLUTION.ToString()) &&
                                    (((value) >> (resValue - 1) & 1) == 1)) {
                                    value = ~value + 1;
                                    value &= ((1 << resValue) - 1);
                                    value = -value;
                                    if (chL[ch, (int)channelLabelPositions.TRACE_COMPUTE].ToLower() == true.ToString().ToLower()) {
                                        MessageBox.Show("::Trace:: Channel " + (ch + 1).ToString() + " 2's complement code = " + value.ToString());
                                    }
                                }
                            }

                            // Corrections apply in a fixed order: mask, shift, toggle, negate,
                            // offset. With ADC_MASK 65535 and ADC_SHIFT 2, a raw 74565 becomes
                            // 9029 after masking and 2257 after shifting. A negative ADC_SHIFT
                            // shifts left instead.
                            if (chL[ch, (int)channelLabelPositions.ADC_MASK] != "")
                            {
                                value &= Convert.ToInt32(chL[ch, (int)channelLabelPositions.ADC_MASK]);
                            }
                            if (chL[ch, (int)channelLabelPositions.ADC_SHIFT] != "")
                            {
                                Validation xValidator = new Validation();
                                if (xValidator.IsInteger(chL[ch, (int)channelLabelPositions.ADC_SHIFT]))
                                {
                                    int linearInt = Convert.ToInt32(chL[ch, (int)channelLabelPositions.ADC_SHIFT]);
                                    if (linearInt > 0)
                                    {
                                        value >>= linearInt;
                                    }
                                    else
                                    {
                                        value <<= -linearInt;
                                    }
                                }
                            }
                            // ADC_TOGGLE flips the given bits, ADC_NEGATE replaces the value by
                            // its negative, and ADC_OFFSET adds a signed constant.
                            if (chL[ch, (int)channelLabelPositions.ADC_TOGGLE] != "")
                            {
                                value ^= Convert.ToInt32(chL[ch, (int)channelLabelPositions.ADC_TOGGLE]);
                            }
                            if (chL[ch, (int)channelLabelPositions.ADC_NEGATE].ToLower() == true.ToString().ToLower()) {
                                value = ~value + 1;
                            }
                            if (chL[ch, (int)channelLabelPositions.ADC_OFFSET] != "") {
                                value += Convert.ToInt32(chL[ch, (int)channelLabelPositions.ADC_OFFSET]);
                            }
                            if (chL[ch, (int)channelLabelPositions.TRACE_COMPUTE].ToLower() == true.ToString().ToLower()) {
                                MessageBox.Show("::Trace:: Channel " + (ch + 1).ToString() + " raw code " + rawValue.ToString() + " corrected to " + value.ToString());
                            }
                            // Out-of-range codes are counted but neither stored nor averaged. The
                            // display text keeps its last value until the count exceeds
                            // RED_LED_DELAY. With RED_LED_DELAY 3, bad samples 1 to 3 show orange,
                            // and the fourth in a row shows ". . ." with red. Both range limits
                            // must be integers.
                            if (value < Convert.ToInt32(chL[ch, (int)channelLabelPositions.CODE_VALID_MIN]) || value > Convert.ToInt32(chL[ch, (int)channelLabelPositions.CODE_VALID_MAX])) {
                                errorCount[ch]++;

                                if (chL[ch, (int)channelLabelPositions.TRACE_COMPUTE].ToLower() == true.ToString().ToLower()) {
                                    MessageBox.Show("::Trace:: Channel " + (ch + 1).ToString() + " bad code " + value.ToString() + " not in range ");
                                }
                                if (errorCount[ch] > Convert.ToInt32(chL[ch, (int)channelLabelPositions.RED_LED_DELAY])) {
                                    displayText[ch] = ". . .";
                                }
                                // Every case assigns the same way, into the shared Led field that
                                // SetText receives below.
                                switch (ch) {
                                    case 1:
                                        Led = errorCount[ch] > Convert.ToInt32(chL[ch, (int)channelLabelPositions.RED_LED_DELAY]) ? redLed[ch] : orangeLed[ch];
                                        break;
                                    case 2:
                                        Led = errorCount[ch] > Convert.ToInt32(chL[ch, (int)channelLabelPositions.RED_LED_DELAY]) ? redLed[ch] : orangeLed[ch];
                                        break;
                                    case 3:
                                        Led = errorCount[ch] > Convert.ToInt32(chL[ch, (int)channelLabelPositions.RED_LED_DELAY]) ? redLed[ch] : orangeLed[ch];
                                        break;
                                    default:
                                        Led = errorCount[ch] > Convert.ToInt32(chL[ch, (int)channelLabelPositions.RED_LED_DELAY]) ? redLed[ch] : orangeLed[ch];
                                        break;
                                }
                            }
                            else {
                                // An in-range code clears the count and shows green.
                                errorCount[ch] = 0;
                                switch (ch) {
                                    case 1:
                                        Led = greenLed[ch];
                                        break;
                                    case 2:
                                        Led = greenLed[ch];
                                        break;
                                    case 3:
                                        Led = greenLed[ch];
                                        break;
                                    default:
                                        Led = greenLed[ch];
                                        break;
                                }
                                // If Measuring and Recording record values
                                if (chL[ch, (int)channelLabelPositions.RECORD].ToLower() == true.ToString().ToLower()) {
                                    // codeData collects the codes of all recording channels; the
                                    // per-channel list below is what dump_channel writes.
                                    codeData.Add(value);
                                    switch (ch)
                                    {
                                        case 1:
                                            ch1CodeData.Add(value);
                                            break;
                                        case 2:
                                            ch2CodeData.Add(value);
                                            break;
                                        case 3:
                                            ch3CodeData.Add(value);
                                            break;
                                        default:
                                            ch0CodeData.Add(value);
                                            break;
                                    }
                                }

                                // Ring buffer of the last DATA_DEPTH corrected codes. With depth
                                // 4, haveHistory becomes true at the fourth sample, and the fifth
                                // sample overwrites slot 0.
                                rawData[ch, currIndex[ch]] = value;
                                currIndex[ch]++;
                                if (currIndex[ch] >= pastSampleCount[ch]) {
                                    haveHistory[ch] = true;
                                    currIndex[ch] = 0;
                                }
                                int chCode;
                                // IMMEDIATE_MODE shows the latest code; otherwise the mean of the
                                // buffer is used.
                                if (chL[ch, (int)channelLabelPositions.IMMEDIATE_MODE].ToLower() == true.ToString().ToLower()) {
                                    chCode = value;
                                    if (chL[ch, (int)channelLabelPositions.TRACE_COMPUTE].ToLower() == true.ToString().ToLower()) {
                                        MessageBox.Show("::Trace:: Channel " + (ch + 1).ToString() + " adc ch value " + chCode.ToString());
                                    }
                                }
                                else {
                                    // Until the ring has filled, only the samples stored so far
                                    // are averaged. Depth 4 with samples 10 and 13 gives (10 + 13)
                                    // / 2 = 11, because integer division truncates.
                                    int sum = 0, divisor = haveHistory[ch] ? pastSampleCount[ch] : currIndex[ch];

                                    for (int j = 0; j < divisor; j++) {
                                        sum += rawData[ch, j];
                                    }

                                    chCode = sum / divisor;

                                    if (chL[ch, (int)channelLabelPositions.TRACE_COMPUTE].ToLower() == true.ToString().ToLower()) {
                                        MessageBox.Show("::Trace:: Channel " + (ch + 1).ToString() + " averaged ch value " + chCode.ToString());
                                    }
                                }
                                // resolutionBits is the selected RESOLUTION_VALUE, and fullScale
                                // is 2 to that power. The low ADC_RESOLUTION - RESOLUTION_VALUE
                                // bits are discarded. For example, 16 and 12 bits shift 40000
                                // right by 4 to 2500, against a full scale of 4096.
                                int resolutionCh = (chL[ch, (int)channelLabelPositions.USE_REFERENCE_ADC_RESOLUTION].ToLower() == true.ToString().ToLower()) ? refCh : ch;
                                int resolutionBits = Convert.ToInt32(chL[resolutionCh, (int)channelLabelPositions.RESOLUTION_VALUE]);
                                int fullScale = 1 << resolutionBits;
                                int adcDiscard = 0, resValue;
                                if (chL[resolutionCh, (int)channelLabelPositions.ADC_RESOLUTION] != "" &&
                                    a2i(chL[resolutionCh, (int)channelLabelPositions.ADC_RESOLUTION], out resValue, channelLabelPositions.ADC_RESOLUTION.ToString())) {
                                    adcDiscard = resValue - resolutionBits;
                                }
                                // Happens when RESOLUTION_VALUE exceeds ADC_RESOLUTION.
                                // resolutionSelectionList_ValueChanged refuses such values, but a
                                // loaded file can still set them, and the process then ends.
                                if (adcDiscard < 0) {
                                    MessageBox.Show("Assertion falure :: negative adcDiscard is nonsensical");
                                    Environment.Exit(1);
                                }
                                if (chL[ch, (int)channelLabelPositions.TRACE_COMPUTE].ToLower() == true.ToString().ToLower()) {
                                    MessageBox.Show("::Trace:: Channel " + (ch + 1).ToString() + "chCode (" + (chCode >> adcDiscard).ToString() + ") " + 
                                                                "= chCode(" + chCode.ToString() + ") >>adcDiscard(" + adcDiscard.ToString() + ")");
                                }
                                // CODE keeps the averaged code before the resolution shift;
                                // channels using USE_REFERENCE_CODE read it from here.
                                chL[ch, (int)channelLabelPositions.CODE] = chCode.ToString();
                                chCode >>= adcDiscard;

                                if (chL[ch, (int)channelLabelPositions.DISPLAY_VALUE_TYPE].ToLower() == displayValueTypes.chCode.ToString().ToLower()) {
                                    displayText[ch] = chCode.ToString("D");
                                }

                                int diffSglRef = (chL[ch, (int)channelLabelPositions.USE_REFERENCE_DIFF_SGL].ToLower() == true.ToString().ToLower()) ? refCh : ch;

                                // The factor of 2 for a differential input doubles ampOut.
                                int spanFactor = (chL[diffSglRef, (int)channelLabelPositions.DIFFERENTIAL].ToLower() == true.ToString().ToLower()) ? 2 : 1;

                                int rThermCode;
                                // For IS_RTHERM, the code itself is subtracted from full scale in
                                // the divisor: full scale 4096 and code 1024 divide by 3072.
                                if (chL[ch, (int)channelLabelPositions.IS_RTHERM].ToLower() == true.ToString().ToLower()) {
                                    rThermCode = chCode;
                                } else {
                                    rThermCode = 0;
                                }
                                int vrefCh = (chL[ch, (int)channelLabelPositions.USE_REFERENCE_VREF].ToLower() == true.ToString().ToLower()) ? refCh : ch;

                                double vRefValue = Convert.ToDouble(chL[vrefCh, (int)channelLabelPositions.REFERENCE_VALUE]);
                                double ampOutMilliConversion = 1.0;
                                int milliCh = (chL[ch, (int)channelLabelPositions.USE_REFERENCE_AMP_CONFIG].ToLower() == true.ToString().ToLower()) ? refCh : ch;
                                // An empty AMP_OUT_MILLI_CONVERSION keeps the factor at 1.
                                if (chL[milliCh, (int)channelLabelPositions.AMP_OUT_MILLI_CONVERSION] != "" &&
                                        !a2f(chL[milliCh, (int)channelLabelPositions.AMP_OUT_MILLI_CONVERSION],
                                        out ampOutMilliConversion, channelLabelPositions.AMP_OUT_MILLI_CONVERSION.ToString())) {
                                    MessageBox.Show("Error - Ignoring invalid " + channelLabelPositions.AMP_OUT_MILLI_CONVERSION + " value <" + chL[milliCh, (int)channelLabelPositions.AMP_OUT_MILLI_CONVERSION] + ">");
                                }
                                // The level shift and reference offset both come from the channel
                                // chosen by USE_REFERENCE_LEVEL_SHIFT. A missing or non-numeric
                                // value counts as 0.
                                int levelShiftCh = (chL[ch, (int)channelLabelPositions.USE_REFERENCE_LEVEL_SHIFT].ToLower() == true.ToString().ToLower()) ? refCh : ch;

                                double levelShift;
                                if (!a2f(chL[levelShiftCh, (int)channelLabelPositions.LEVEL_SHIFT], out levelShift,
                                    "Level shift should be numeric")) {
                                    levelShift = 0.0;
                                }

                                double refOffset;
                                if (!a2f(chL[levelShiftCh, (int)channelLabelPositions.REF_OFFSET_VALUE], out refOffset, channelLabelPositions.REF_OFFSET_VALUE.ToString())) {
                                    refOffset = 0.0;
                                }

                                double rDivide = 1.0;
                                int diffAmpRef = levelShiftCh;
                                // RDIVIDE applies only when the displayed channel has SET_RDIVIDE,
                                // and then to whichever channel is being computed. Otherwise
                                // rDivide stays 1 and diffAmpRef stays the level-shift channel,
                                // which the AMP_CONFIG test below also uses.
                                if (chL[dispCh, (int)channelLabelPositions.SET_RDIVIDE].ToLower() == true.ToString().ToLower()) {
                                    diffAmpRef = (chL[ch, (int)channelLabelPositions.USE_REFERENCE_RDIVIDE].ToLower() == true.ToString().ToLower()) ? refCh : ch;

                                    if (!a2f(chL[diffAmpRef, (int)channelLabelPositions.RDIVIDE], out rDivide,
                                        "RDivide requires numeric data")) {
                                        rDivide = 1.0;
                                    }
                                }
                                // ampOut = chCode × Vref × span × rDivide × milli / (fullScale −
                                // rThermCode) + refOffset. With chCode 2500, Vref 2.5, span 1,
                                // rDivide 1, milli 1000, full scale 4096 and no offset, this is
                                // 2500 × 2.5 × 1000 / 4096 ≈ 1525.88.
                                double ampOut = (chCode * vRefValue * spanFactor * rDivide * ampOutMilliConversion) / (fullScale - (double)rThermCode) + refOffset;

                                if (chL[ch, (int)channelLabelPositions.TRACE_COMPUTE].ToLower() == true.ToString().ToLower()) {
                                    MessageBox.Show("::Trace:: Channel " + (ch + 1).ToString() + " ampOut(" + ampOut.ToString() + ") = " +
                                        "(chCode (" + chCode.ToString() + ") * Vref(" + vRefValue.ToString() + ") * k(" + spanFactor.ToString() + 
                                        ") * rDivide(" + rDivide.ToString() + ") * milliConversion(" + ampOutMilliConversion.ToString() + ") / (adcRes(" + fullScale.ToString() + ") - RThermCode(" + rThermCode.ToString() + ")))" +
                                        " + RefOffset(" + refOffset.ToString() + ")");
                                }
                                // The difference configuration (AMP_CONFIG 1) removes the level
                                // shift at the amplifier output; the non-inverting case (0)
                                // removes it from the input further down. AMP_CONFIG must be an
                                // integer.
                                if (Convert.ToInt32(chL[diffAmpRef, (int)channelLabelPositions.AMP_CONFIG]) == 1) {
                                    ampOut -= levelShift;
                                    if (chL[ch, (int)channelLabelPositions.TRACE_COMPUTE].ToLower() == true.ToString().ToLower()) {
                                        MessageBox.Show("::Trace:: Channel " + (ch + 1).ToString() +
                                            " [Diff Amp] ampOut(" + ampOut.ToString() + ") -= Level Shift(" + levelShift.ToString() + ")");
                                    }
                                }
                                if (chL[ch, (int)channelLabelPositions.DISPLAY_VALUE_TYPE].ToLower() == displayValueTypes.ampOut.ToString().ToLower()) {
                                    displayText[ch] = ampOut.ToString("F" + chL[ch, (int)channelLabelPositions.DISPLAY_DIGITS]);
                                }

                                int gainCh = (chL[ch, (int)channelLabelPositions.USE_REFERENCE_GAIN].ToLower() == true.ToString().ToLower()) ? refCh : ch;

                                // GAIN_VALUE and RF are converted with the current culture and
                                // must be numeric.
                                double gain = Convert.ToDouble(chL[gainCh, (int)channelLabelPositions.GAIN_VALUE]);

                                int rpyCh = (chL[ch, (int)channelLabelPositions.USE_REFERENCE_RPY].ToLower() == true.ToString().ToLower()) ? refCh : ch;
                                double Rp = 1.0;
                                a2f(chL[rpyCh, (int)channelLabelPositions.RPY], out Rp, "Responsivity Value");

                                int rfCh = (chL[ch, (int)channelLabelPositions.USE_REFERENCE_RF].ToLower() == true.ToString().ToLower()) ? refCh : ch;

                                double RF = Convert.ToDouble(chL[rfCh, (int)channelLabelPositions.RF]);

                                int ampConfigCh = (chL[ch, (int)channelLabelPositions.USE_REFERENCE_AMP_CONFIG].ToLower() == true.ToString().ToLower()) ? refCh : ch;

                                double ampInMilliConversion = 1.0;
                                if (chL[ch, (int)channelLabelPositions.AMP_IN_MILLI_CONVERSION] != "" &&
                                        !a2f(chL[ch, (int)channelLabelPositions.AMP_IN_MILLI_CONVERSION],
                                        out ampInMilliConversion, channelLabelPositions.AMP_IN_MILLI_CONVERSION.ToString())) {
                                    MessageBox.Show("Error - Ignoring invalid " + channelLabelPositions.AMP_IN_MILLI_CONVERSION + " value <" + chL[ampConfigCh, (int)channelLabelPositions.AMP_IN_MILLI_CONVERSION] + ">");
                                }
                                // ampIn = ampOut / (gain × RF × Rp × milli). 1525.88 with gain 100
                                // and the other factors at 1 gives about 15.26.
                                double ampIn = (ampOut / (gain * RF * Rp * ampInMilliConversion));
                                if (chL[ch, (int)channelLabelPositions.TRACE_COMPUTE].ToLower() == true.ToString().ToLower()) {
                                    MessageBox.Show("::Trace:: Channel " + (ch + 1).ToString() + " ampIn(" + ampIn.ToString() + ") = ampOut(" + ampOut.ToString() + ") / " +
                                        "(ampGainValue(" + gain.ToString() + ") * Rf(" + RF.ToString() + ") * Rpy(" + Rp.ToString() + ") * milliConversion(" + ampInMilliConversion.ToString() + "))");
                                }
                                int ampConfiguration = (chL[ch, (int)channelLabelPositions.USE_REFERENCE_AMP_CONFIG] == true.ToString().ToLower()) ? refCh : ch;

                                if (Convert.ToInt32(chL[ampConfiguration, (int)channelLabelPositions.AMP_CONFIG]) == 0) {
                                    ampIn -= levelShift;
                                    if (chL[ch, (int)channelLabelPositions.TRACE_COMPUTE].ToLower() == true.ToString().ToLower()) {
                                        MessageBox.Show("::Trace:: Channel " + (ch + 1).ToString() + " [NonInv Amp] ampIn(" + ampIn.ToString() + ") -= Level Shift(" + levelShift.ToString() + ")");
                                    }
                                }

                                if (chL[ch, (int)channelLabelPositions.DISPLAY_VALUE_TYPE].ToLower() == displayValueTypes.ampIn.ToString().ToLower()) {
                                    displayText[ch] = ampIn.ToString("F" + chL[ch, (int)channelLabelPositions.DISPLAY_DIGITS]);
                                }

                                // In Units mode with DISPLAY_VALUE_TYPE sensorIn, the sensor value
                                // comes from the first method that applies: the optical power
                                // formula, the lookup table, or the calibration. With none of
                                // them, the text is "Invalid".
                                if (chL[ch, (int)channelLabelPositions.DISPLAY_MODE].ToLower() == displayModes.Units.ToString().ToLower()) {
                                    if (chL[ch, (int)channelLabelPositions.DISPLAY_VALUE_TYPE].ToLower() == displayValueTypes.sensorIn.ToString().ToLower()) {
                                        if (chL[ch, (int)channelLabelPositions.USE_PIN].ToLower() == true.ToString().ToLower()) {
                                            int sensorCh = (chL[ch, (int)channelLabelPositions.USE_REFERENCE_PIN].ToLower() == true.ToString().ToLower()) ? refCh : ch;

                                            double sensorIn = ampIn;

                                            // PIN_FACTOR × log10(ampIn / PIN): factor 10, ampIn 2
                                            // and PIN 0.2 give 10 × log10(10) = 10.
                                            double sensorInR = Convert.ToDouble(chL[sensorCh, (int)channelLabelPositions.PIN_FACTOR]) * Math.Log10(sensorIn / Convert.ToDouble(chL[sensorCh, (int)channelLabelPositions.PIN]));
                                            if (chL[ch, (int)channelLabelPositions.TRACE_COMPUTE].ToLower() == true.ToString().ToLower()) {
                                                MessageBox.Show("::Trace:: Channel " + (ch + 1).ToString() + "sensorIn(" + sensorInR.ToString() + ") = " +
                                                chL[sensorCh, (int)channelLabelPositions.PIN_FACTOR] + " * log(refAmpIn(" + sensorIn.ToString() + ") / Pin(" + chL[sensorCh, (int)channelLabelPositions.PIN] + "))");
                                            }
                                            displayText[ch] = sensorInR.ToString("F" + chL[ch, (int)channelLabelPositions.DISPLAY_DIGITS]);
                                        }
                                        else if (chL[ch, (int)channelLabelPositions.LOOKUP].ToLower() == true.ToString().ToLower()) {
                                            // The table result, before any offset, is stored as
                                            // CHANNEL_SENSOR, where other channels can add it.
                                            double sensorIn = lookupChTable(ch, ampIn);

                                            if (chL[ch, (int)channelLabelPositions.TRACE_COMPUTE].ToLower() == true.ToString().ToLower()) {
                                                MessageBox.Show("::Trace:: Channel " + (ch + 1).ToString() + " sensorIn(" + sensorIn.ToString() + ") = lookupChTable(ch,ampIn(" + ampIn.ToString() + "))");
                                            }
                                            chL[ch, (int)channelLabelPositions.CHANNEL_SENSOR] = sensorIn.ToString();
                                            // ADD_CHANNEL_OFFSET adds the reference channel's last
                                            // stored CHANNEL_SENSOR, for example 15 + 22 = 37.
                                            if (chL[ch, (int)channelLabelPositions.ADD_CHANNEL_OFFSET].ToLower() == true.ToString().ToLower()) {
                                                double channelOffset = Convert.ToDouble(chL[refCh, (int)channelLabelPositions.CHANNEL_SENSOR]);
                                                sensorIn += channelOffset;
                                                if (chL[ch, (int)channelLabelPositions.TRACE_COMPUTE].ToLower() == true.ToString().ToLower()) {
                                                    MessageBox.Show("::Trace:: Channel " + (ch + 1).ToString() + " thermocouple sensorIn(" + sensorIn.ToString() + ") += ch[" + (refCh + 1).ToString() + "] offset(" + channelOffset.ToString() + ")");
                                                }
                                            }
                                            // Final scaling is sensorIn × LINEAR_FACTOR +
                                            // LINEAR_SHIFT, so 15 with 1.8 and 32 shows 59,
                                            // printed with DISPLAY_DIGITS decimals.
                                            double displayValue = sensorIn * Convert.ToDouble(chL[ch, (int)channelLabelPositions.LINEAR_FACTOR]) + Convert.ToDouble(chL[ch, (int)channelLabelPositions.LINEAR_SHIFT]);
                                            if (chL[ch, (int)channelLabelPositions.TRACE_COMPUTE].ToLower() == true.ToString().ToLower()) {
                                                MessageBox.Show("::Trace:: Channel " + (ch + 1).ToString() + " display_value(" + displayValue.ToString() + ") = " +
                                                "sensorIn(" + sensorIn.ToString() + ") * factor(" + chL[ch, (int)channelLabelPositions.LINEAR_FACTOR] +
                                                ") + skew(" + chL[ch, (int)channelLabelPositions.LINEAR_SHIFT] + ")");
                                            }
                                            displayText[ch] = displayValue.ToString("F" + chL[ch, (int)channelLabelPositions.DISPLAY_DIGITS]);
                                        } else if (chL[ch, (int)channelLabelPositions.IS_CALIBRATED].ToLower() == true.ToString().ToLower()) {
                                            double sensorIn;
                                            // Endpoint calibration applies slope and intercept to
                                            // chCode after the resolution shift: slope 0.05,
                                            // intercept -50 and code 2000 give 50.
                                            if (chL[ch, (int)channelLabelPositions.COMPUTATION_TYPE] == computationType.endpoint.ToString()) {
                                                sensorIn = Convert.ToDouble(chL[ch, (int)channelLabelPositions.CALIBRATION_SLOPE]) * chCode + Convert.ToDouble(chL[ch, (int)channelLabelPositions.CALIBRATION_INTERCEPT]);
                                                if (chL[ch, (int)channelLabelPositions.TRACE_COMPUTE].ToLower() == true.ToString().ToLower()) {
                                                    MessageBox.Show("::Trace:: Channel " + (ch + 1).ToString() + " sensorIn(" + sensorIn.ToString()
                                                       + ") = chCode(" + chCode.ToString() + ") * slope(" + chL[ch, (int)channelLabelPositions.CALIBRATION_SLOPE] + ") + intercept(" +
                                                        chL[ch, (int)channelLabelPositions.CALIBRATION_INTERCEPT] + ")");
                                                }
                                            } else {
                                                // Sensitivity computation: ampIn 15.26 with
                                                // SENSITIVITY_VALUE 0.5 gives 30.52.
                                                int sensitivityCh = (chL[ch, (int)channelLabelPositions.USE_REFERENCE_SENSITIVITY] == true.ToString().ToLower()) ? refCh : ch;
                                                sensorIn = ampIn / Convert.ToDouble(chL[sensitivityCh, (int)channelLabelPositions.SENSITIVITY_VALUE]);
                                                if (chL[ch, (int)channelLabelPositions.TRACE_COMPUTE].ToLower() == true.ToString().ToLower()) {
                                                    MessageBox.Show("::Trace:: Channel " + (ch + 1).ToString() + " sensorIn(" + sensorIn.ToString() + ") = ampIn(" + ampIn.ToString() + ") / Sensitivity(" +
                                                        chL[sensitivityCh, (int)channelLabelPositions.SENSITIVITY_VALUE] + ")");
                                                }
                                            }
                                            chL[ch, (int)channelLabelPositions.CHANNEL_SENSOR] = sensorIn.ToString();
                                            double displayValue = sensorIn * Convert.ToDouble(chL[ch, (int)channelLabelPositions.LINEAR_FACTOR]) + Convert.ToDouble(chL[ch, (int)channelLabelPositions.LINEAR_SHIFT]);
                                            if (chL[ch, (int)channelLabelPositions.TRACE_COMPUTE].ToLower() == true.ToString().ToLower()) {
                                                MessageBox.Show("::Trace:: Channel " + (ch + 1).ToString() + " display_value(" + displayValue.ToString() + ") = " +
                                                "sensorIn(" + sensorIn.ToString() + ") * factor(" + chL[ch, (int)channelLabelPositions.LINEAR_FACTOR] +
                                                ") + skew(" + chL[ch, (int)channelLabelPositions.LINEAR_SHIFT] + ")");
                                            }
                                            displayText[ch] = displayValue.ToString("F" + chL[ch, (int)channelLabelPositions.DISPLAY_DIGITS]);
                                        } else {
                                            displayText[ch] = "Invalid";
                                        }
                                    }
                                }
                                else if (chL[ch, (int)channelLabelPositions.DISPLAY_MODE] == displayModes.mV.ToString()) {
                                    // The mV branch is chosen only when DISPLAY_MODE is exactly
                                    // "mV", with no lower-casing. It shows ampIn when
                                    // DISPLAY_MV_AMPIN is true, otherwise ampOut.
                                    if (chL[ch, (int)channelLabelPositions.DISPLAY_MV_AMPIN] != null &&
                                        chL[ch, (int)channelLabelPositions.DISPLAY_MV_AMPIN].ToLower() == true.ToString().ToLower()) {
                                        displayText[ch] = ampIn.ToString("F" + chL[ch, (int)channelLabelPositions.DISPLAY_DIGITS]);
                                    }
                                    else {
                                        displayText[ch] = ampOut.ToString("F" + chL[ch, (int)channelLabelPositions.DISPLAY_DIGITS]);
                                    }
                                }
                                else {
                                    // Any other mode shows the shifted code as a whole number.
                                    displayText[ch] = chCode.ToString("D");
                                }
                            }
                            // For recorded text, chMData gets the bare value and the per-channel
                            // list gets the value plus its unit. An out-of-range sample records no
                            // text, as it records no code, so each text stays beside its code.
                            if (errorCount[ch] == 0 && chL[ch, (int)channelLabelPositions.RECORD].ToLower() == true.ToString().ToLower() &&
                                chL[ch, (int)channelLabelPositions.DISPLAY_MODE].ToLower() != displayModes.Code.ToString().ToLower()) {
                                // The unit appended depends on the mode: " mV", or the channel's
                                // unit name in Units mode, giving for example "59.00 F".
                                string itemString = displayText[ch];

                                if (chL[ch, (int)channelLabelPositions.DISPLAY_MODE].ToLower() == displayModes.mV.ToString().ToLower()) {
                                    itemString += (" " + displayModes.mV.ToString());
                                }
                                else if (chL[ch, (int)channelLabelPositions.DISPLAY_MODE].ToLower() == displayModes.Units.ToString().ToLower()) {
                                    string unitString;
                                    if (chL[ch, (int)channelLabelPositions.FIXED_CHANNEL_UNITS] == "") {
                                        // CH_UNIT_INDEX must be an integer within channelUnits at
                                        // this point.
                                        unitString = channelUnits[Convert.ToInt32(chL[ch, (int)channelLabelPositions.CH_UNIT_INDEX])];
                                    }
                                    else {
                                        unitString = chL[ch, (int)channelLabelPositions.FIXED_CHANNEL_UNITS];
                                    }
                                    itemString += (" " + unitString);
                                }

                                chMData.Add(displayText[ch]);
                                switch (ch)
                                {
                                    case 1:
                                        ch1chMData.Add(itemString);
                                        break;
                                    case 2:
                                        ch2chMData.Add(itemString);
                                        break;
                                    case 3:
                                        ch3chMData.Add(itemString);
                                        break;
                                    default:
                                        ch0chMData.Add(itemString);
                                        break;
                                }
                            }
                            // Pushes text and LED to the UI on every pass of an enabled, measured
                            // channel, out-of-range passes included.
                            SetText(ch, displayText[ch], Led);
                            // Every pass while recording counts toward RECORD_DEPTH, including
                            // out-of-range passes that stored nothing, so a log can hold fewer
                            // lines than the depth.
                            if (chL[ch, (int)channelLabelPositions.RECORD].ToLower() == true.ToString().ToLower() && 
                                chL[ch, (int)channelLabelPositions.MEASURE].ToLower() == true.ToString().ToLower()) {
                                    // record down the logged data
                                recordChannel(ch, value, displayText[ch]);
                            }
                        }
                        else {
                            // Measured but disabled channel: only Led changes, and SetText is not
                            // called, so its labels stay as they were.
                            switch (ch)
                            {
                                case 1:
                                    Led = orangeLed[ch];
                                    break;
                                case 2:
                                    Led = orangeLed[ch];
                                    break;
                                case 3:
                                    Led = orangeLed[ch];
                                    break;
                                default:
                                    Led = orangeLed[ch];
                                    break;
                            }
                        }
                    }
                    // Sleeps after each channel in turn, measured or not, so one round lasts the
                    // sum of the four DISPLAY_DELAY values; four times 250 gives about one second.
                    // The value must be an integer.
                    Thread.Sleep(Convert.ToInt32(chL[ch, (int)channelLabelPositions.DISPLAY_DELAY]));
                }
            }
        }
        /// <summary>
        /// Signature used to marshal SetText onto the UI thread.
        /// </summary>
        private delegate void SetTextCallback(int ch, string text, Bitmap Led);
        /// <summary>
        /// Updates one channel's value label and LED from any thread. Invoke runs synchronously on
        /// the UI thread, so the measurement thread waits for it. Until the form's window belongs
        /// to the UI thread, which START_MEASURING can outrun, Invoke would run the update on the
        /// measurement thread itself, so it is dropped; once the form is disposed, it is dropped
        /// too.
        /// </summary>
        private void SetText(int ch, string text, Bitmap Led)
        {
            if (Thread.CurrentThread == chUpdateThread && !InvokeRequired)
            {
                return;
            }
            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread.
            // If these threads are different, it returns true.
            if (InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetText);
                try
                {
                    this.Invoke(d, new object[3] { ch, text, Led });
                }
                catch (ObjectDisposedException)
                {
                    // Main thread has closed, end the background
                    // chThread
                }
            }
            else
            {
                // Indices 1 to 3 drive groups 2 to 4, and anything else drives group 1, as in
                // displayChMeasurementLabels.
                if (ch == 1)
                {
                    ch2SensorValue.Text = text;
                    ch2StatusLED.Image = Led;
                }
                else if (ch == 2)
                {
                    ch3SensorValue.Text = text;
                    ch3StatusLED.Image = Led;
                }
                else if (ch == 3)
                {
                    ch4SensorValue.Text = text;
                    ch4StatusLED.Image = Led;
                }
                else
                {
                    ch1SensorValue.Text = text;
                    ch1StatusLED.Image = Led;
                }
            }
        }
        /// <summary>
        /// Signature used to marshal SetRecord onto the UI thread.
        /// </summary>
        private delegate void SetRecordCallback(int ch, bool newState);
        /// <summary>
        /// Updates the record button for channel ch on the UI thread. newState true means recording
        /// has stopped: the button offers to resume, in crimson, when samples remain and
        /// RESET_RECORD_STREAM is off, and otherwise offers to record. false means recording runs:
        /// the button shows the stop or pause label, chosen by RESET_RECORD_STREAM, in green.
        /// </summary>
        private void SetRecord(int ch, bool newState)
        {
            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread.
            // If these threads are different, it returns true.
            if (recordButton.InvokeRequired)
            {
                SetRecordCallback d = new SetRecordCallback(SetRecord);
                try
                {
                    // Invoke waits for the UI thread. The measurement thread reaches this when a
                    // recording completes.
                    this.Invoke(d, new object[2] { ch, newState });
                }
                catch (ObjectDisposedException)
                {
                    // Main thread has closed, end the background
                    // chThread
                }
            }
            else
            {
                if (newState)
                {
                    if (recordDepth[ch] > 0)
                    {
                        if (chL[ch, (int)channelLabelPositions.RESET_RECORD_STREAM].ToLower() != true.ToString().ToLower())
                        {
                            recordButton.Text = chL[ch, (int)channelLabelPositions.RESUME_BUTTON_LABEL];
                            recordButton.ForeColor = Color.Crimson;
                        }
                        else
                        {
                            recordButton.Text = chL[ch, (int)channelLabelPositions.RECORD_BUTTON_LABEL];
                            recordButton.ForeColor = Color.Red;
                        }
                    }
                    else
                    {
                        recordButton.Text = chL[ch, (int)channelLabelPositions.RECORD_BUTTON_LABEL];
                        recordButton.ForeColor = Color.Red;
                    }
                }
                else
                {
                    if (chL[ch, (int)channelLabelPositions.RESET_RECORD_STREAM].ToLower() == true.ToString().ToLower())
                    {
                        recordButton.Text = chL[ch, (int)channelLabelPositions.STOP_REC_BUTTON_LABEL];
                    }
                    else
                    {
                        recordButton.Text = chL[ch, (int)channelLabelPositions.PAUSE_BUTTON_LABEL];
                    }
                    recordButton.ForeColor = Color.Green;
                }
            }
        }

        /// <summary>
        /// Prepares the shared hardware instance and decides whether a usable board is present. If
        /// a board with a device exists, it asks for the board identity when the DUT is unnamed or
        /// BOARD_QUERY is set, and otherwise accepts the board. On success with LOAD_XML, it
        /// applies the hardware's text settings. USER_INIT_CFG is then loaded whether or not a
        /// board was found.
        /// </summary>
        private bool instantiateHardware()
        {
            bool status = false;
            try
            {
                if (chL[dispCh, (int)channelLabelPositions.TRACE_HWIF].ToLower() == true.ToString().ToLower()) {
                    MessageBox.Show(":: HWIF :: Instantiating HWInstance type THardwareInterface");
                }

                if (chL[dispCh, (int)channelLabelPositions.TRACE_HWIF].ToLower() == true.ToString().ToLower() &&
                    HWInstance != null) {
                    MessageBox.Show(":: HWIF :: Hardware instantiated.");
                }
                // A null instance ends the process.
                if (HWInstance == null)
                {
                    MessageBox.Show(":: HWIF :: ERROR - Hardware instantiation FAILed.");
                    Environment.Exit(1);
                }
                // With ALLOW_UNNAMED_DUTS, the interface is told to accept unnamed DUTs.
                if (chL[dispCh, (int)channelLabelPositions.ALLOW_UNNAMED_DUTS].ToLower() == true.ToString().ToLower()) {
                    if (chL[dispCh, (int)channelLabelPositions.TRACE_HWIF].ToLower() == true.ToString().ToLower()) {
                        MessageBox.Show(":: HWIF :: Calling AllowUnnamedDUTS(true)...");
                    }
                    HWInstance.AllowUnnamedDUTs(true);
                    if (chL[dispCh, (int)channelLabelPositions.TRACE_HWIF].ToLower() == true.ToString().ToLower()) {
                        MessageBox.Show(":: HWIF :: Completed call to AllowUnnamedDUTS(true).");
                    }
                }
                if (HWInstance.HardwareInfo.BoardInfo.Count > 0 &&
                    HWInstance.HardwareInfo.BoardInfo[0].DeviceInfo.Count > 0)
                {
                    // The board identity is asked for when the DUT is unnamed or BOARD_QUERY
                    // forces it, and getBoardInfo's result becomes the status.
                    if (HWInstance.UnnamedDUTAttached || 
                        chL[dispCh, (int)channelLabelPositions.BOARD_QUERY].ToLower() == true.ToString().ToLower()) {
                        if (chL[dispCh, (int)channelLabelPositions.TRACE_HWIF].ToLower() == true.ToString().ToLower()) {
                            MessageBox.Show(":: HWIF :: Calling getBoardInfo...");
                        }
                        status = getBoardInfo();
                        if (chL[dispCh, (int)channelLabelPositions.TRACE_HWIF].ToLower() == true.ToString().ToLower()) {
                            if (status) {
                                MessageBox.Show(":: HWIF :: Return from getBoardInfo, user selected hardware present...");
                            } else {
                                MessageBox.Show(":: HWIF :: Return from getBoardInfo, no valid hardware selected.");
                            }
                        }
                    }
                    else {
                        // A named DUT needs no query.
                        status = true;
                    }
                }
                if (status) {
                    if (chL[dispCh, (int)channelLabelPositions.LOAD_XML].ToLower() == true.ToString().ToLower()) {
                        loadXmlLabels();
                    }
                }
                // The condition reads the displayed channel's entry, but the file loaded is the
                // one named by channel 1's entry.
                if (chL[dispCh, (int)channelLabelPositions.USER_INIT_CFG] != "")
                {
                    loadCLPFromFile(chL[0, (int)channelLabelPositions.USER_INIT_CFG]);
                }
            }
            catch (ApplicationException appException)
            {
                // An ApplicationException from the interface ends the process; other exceptions
                // pass to the caller.
                MessageBox.Show("HW Instantiation Error: " + appException.Message);
                Environment.Exit(1);
            }
            return status;
        }

        /// <summary>
        /// Builds the panel from the current settings. It derives the unit lists from the displayed
        /// channel, applies valid calibrations, and redraws every channel's labels and the
        /// configure group. It then optionally starts measuring and recording, and selects the
        /// displayed channel in the list. This runs from the constructor, after a board connects
        /// and after a settings file is loaded.
        /// </summary>
        private void startSensorPanel()
        {
            channelUnits = chL[dispCh, (int)channelLabelPositions.CHANNEL_UNITS].Split(xDelimeters);
            // For example, PREPEND_SENSITIVITY_UNITS "mV" with units "C F" gives "mV/C" and
            // "mV/F".
            calibrationUnits = new string[channelUnits.Length];
            for (int i = 0; i < channelUnits.Length; i++) {
                if (chL[dispCh, (int)channelLabelPositions.PREPEND_SENSITIVITY_UNITS] == "") {
                    calibrationUnits[i] = channelUnits[i];
                }
                else {
                    calibrationUnits[i] = chL[dispCh, (int)channelLabelPositions.PREPEND_SENSITIVITY_UNITS] + "/" + channelUnits[i];
                }
            }
            // TC_TYPES "J K" gives tokens J and K and list entries "Type J" and "Type K". When
            // TC_TYPES is empty, tokens from an earlier call are kept.
            if (chL[dispCh, (int)channelLabelPositions.TC_TYPES] != "") {
                tc_tokens = chL[dispCh, (int)channelLabelPositions.TC_TYPES]
                        .Split(xDelimeters);
            }
            tc_types = new string[tc_tokens.Length];

            for (int i = 0; i < tc_tokens.Length; i++) {
                tc_types[i] = "Type " + tc_tokens[i];
            }

            // Only channels with both DO_CALIBRATION and CALIBRATION_VALID are recalibrated; the
            // others keep their stored calibration state.
            foreach (int ch in boardChannels) {
                if (chL[ch, (int)channelLabelPositions.DO_CALIBRATION].ToLower() == true.ToString().ToLower()) {
                    if (chL[ch, (int)channelLabelPositions.CALIBRATION_VALID].ToLower() == true.ToString().ToLower()) {
                        calibrateChannel(ch);
                    }
                }
            }
            foreach (int ch in boardChannels) {
                displayChMeasurementLabels(ch);
            }
            displayChannel(dispCh);

            // The displayed channel's START_MEASURING and START_RECORDING settings start every
            // enabled channel.
            if (chL[dispCh, (int)channelLabelPositions.START_MEASURING].ToLower() == true.ToString().ToLower()) {
                start_measuring();
            }
            if (chL[dispCh, (int)channelLabelPositions.START_RECORDING].ToLower() == true.ToString().ToLower()) {
                start_recording();
            }
            selectCh(dispCh);
        }
        /// <summary>
        /// Signature used to marshal EnableBoard.
        /// </summary>
        private delegate void enableBoardDelegate(bool enabled);
        /// <summary>
        /// Enables or disables both group boxes on the UI thread. Enabling reruns startSensorPanel,
        /// so a reconnect rebuilds the panel and may restart measuring. Disabling shows "No Board
        /// Connected" and clears the device name.
        /// </summary>
        private void EnableBoard(bool enabled)
        {

            if (groupBoxControls.InvokeRequired
                || groupBoxSensorMeasurements.InvokeRequired
                || deviceNameLabel.InvokeRequired
                || boardNameLabel.InvokeRequired)
            {
                // Called from the hardware event thread; Invoke waits until the UI thread has run
                // it.
                groupBoxControls.Invoke(new enableBoardDelegate(EnableBoard), new object[] { enabled });
            }
            else
            {
                groupBoxControls.Enabled = enabled;
                groupBoxSensorMeasurements.Enabled = enabled;
                if (!enabled)
                {
                    boardNameLabel.Text = "No Board Connected";
                    deviceNameLabel.Text = "";
                }
                else
                {
                    startSensorPanel();
                }
            }
        }

        /// <summary>
        /// Signature used to marshal ChangeChannelId.
        /// </summary>
        private delegate void ChangeChannelIdDelegate(); 
        /// <summary>
        /// Reruns the channel list handler on the UI thread, so dispCh and the configure group
        /// follow the selected channel after settings are reloaded.
        /// </summary>
        private void ChangeChannelId()
        {
            if (channelIdList.InvokeRequired)
            {
                channelIdList.Invoke(new ChangeChannelIdDelegate(ChangeChannelId));
            }
            else
            {
                channelIdList_SelectedIndexChanged(this, null);
            }
        }
        /// <summary>
        /// Handles hardware events. Connect and power-on reopen the hardware, re-instantiate it
        /// and, if a board is usable, refresh the channel selection and enable the panel.
        /// Disconnect and power-off close the hardware and disable the panel. Both run under
        /// locker, so the measurement thread's hardwarePresent check waits until they finish. Other
        /// events are ignored, and success is always returned.
        /// </summary>
        public bool DLLEventCallback(ref THardwareInterface.Wv_Dll_Event_Param EventDef)
        {
            // Determine which event was seen.
            switch (EventDef.id)
            {
                case THardwareInterface.Wv_Dll_Event_Id.WV_DLL_EVENT_HW_CHANGE:
                    {
                        // Take care of the different types of HW change events.
                        switch (EventDef.Field.hw_change.id)
                        {
                            // User connected the board and/or a DUT.  Do Open.
                            case THardwareInterface.Wv_Hw_Change_Id.WV_HW_CHANGE_BOARD_CONNECT:
                            case THardwareInterface.Wv_Hw_Change_Id.WV_HW_CHANGE_DUT_CONNECT:
                            case THardwareInterface.Wv_Hw_Change_Id.WV_HW_CHANGE_POWER_ON:
                                lock (locker)
                                {
                                    // Reapplies the base settings before opening, as at startup;
                                    // files that instantiateHardware loads afterwards can
                                    // overwrite them.
                                    loadCLPFromFile("autoload.txt");
                                    HWInstance.OpenHardware();
                                    hardwarePresent = instantiateHardware();
                                    if (hardwarePresent) {
                                        ChangeChannelId();
                                        EnableBoard(true);
                                    }
                                }
                                break;

                            // User disconnected the board or a DUT.  Do Close.
                            case THardwareInterface.Wv_Hw_Change_Id.WV_HW_CHANGE_BOARD_DISCONNECT:
                            case THardwareInterface.Wv_Hw_Change_Id.WV_HW_CHANGE_DUT_DISCONNECT:
                            case THardwareInterface.Wv_Hw_Change_Id.WV_HW_CHANGE_POWER_OFF:
                                lock (locker)
                                {
                                    //  Note this doesn't close the Wave Vision DLL, it just closes
                                    //  the Hardware Layer that was initialized by Open Hardware
                                    HWInstance.CloseHardware();
                                    // Cleared under the lock, so the measurement thread idles from
                                    // its next check on.
                                    hardwarePresent = false;                                        
                                    EnableBoard(false);
                                }
                                
                                break;

                                // There are other cases but we don't implement those.
                        }
                    }
                    break;

                // Some DLL event we don't know about yet.  For example, WV_DLL_EVENT_CYPRESS_EEPROM_RELOADED.
                // or WV_DLL_EVENT_MESSAGE_BOX
                default:
                    break;
            }
            // Callback return indicates success.
            return true;
        }

        /// <summary>
        /// Form Load handler. It lists the one-based numbers of the channels that are present and
        /// allow selection, then selects the first. That selection runs
        /// channelIdList_SelectedIndexChanged, which redraws the configure group. With no such
        /// channel, the list stays empty and nothing else changes.
        /// </summary>
        private void SetChannelIdList(object sender, EventArgs e)
        {
            channelIdList.Items.Clear();
            foreach (int ch in boardChannels) {
                if (chL[ch, (int)channelLabelPositions.CHANNEL_PRESENT].ToLower() == true.ToString().ToLower()) {
                    if (chL[ch, (int)channelLabelPositions.ALLOW_CHANNEL_SELECTION].ToLower() == true.ToString().ToLower()) {
                        channelIdList.Items.Add(ch + 1);
                    }
                }
            }
            if (channelIdList.Items.Count > 0) {
                channelIdList.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Shared target of the per-channel click handlers: selects channel ch only when its
        /// ALLOW_CHANNEL_CLICK_SELECTION is set.
        /// </summary>
        private void clickToChannel(int ch)
        {
            if (chL[ch, (int)channelLabelPositions.ALLOW_CHANNEL_CLICK_SELECTION].ToLower() == true.ToString().ToLower()) {
                selectCh(ch);
            }
        }

        /// <summary>
        /// Opens the calibration dialog modally for the displayed channel, but only when that
        /// channel is enabled. Otherwise the message distinguishes an absent channel from a
        /// disabled one.
        /// </summary>
        private void calibrateButton_Click(object sender, EventArgs e)
        {
            if (chL[dispCh, (int)channelLabelPositions.CHANNEL_ENABLED].ToLower() == true.ToString().ToLower()) {
                Calibrate calPanel = new Calibrate(this);
                calPanel.ShowDialog();
            }
            else {
                if (chL[dispCh, (int)channelLabelPositions.CHANNEL_PRESENT].ToLower() != true.ToString().ToLower()){
                    MessageBox.Show("Invalid channel "+ (dispCh+1).ToString());
                }
                else {
                    MessageBox.Show("Please enable channel "+ (dispCh+1).ToString() + " before calibration");
                }
            }
        }

        /// <summary>
        /// Selects channel 3 (index 2).
        /// </summary>
        private void label12_Click(object sender, EventArgs e)
        {
            clickToChannel(2);
        }

        /// <summary>
        /// Sets MEASURE for each enabled channel; the measurement thread picks them up on its next
        /// round. measuring becomes true if any channel qualified, and the start button then shows
        /// STOP_BUTTON_LABEL in red.
        /// </summary>
        private void start_measuring()
        {
            foreach (int ch in boardChannels) {
                if (chL[ch, (int)channelLabelPositions.CHANNEL_ENABLED].ToLower() == true.ToString().ToLower()) {
                    chL[ch, (int)channelLabelPositions.MEASURE] = true.ToString().ToLower();
                    measuring = true;
                }
            }
            if (measuring) {
                startButton.Text = chL[dispCh, (int)channelLabelPositions.STOP_BUTTON_LABEL];
                startButton.ForeColor = Color.Red;
            }
            else {
                // With no enabled channel, measuring keeps its previous value and only the message
                // appears.
                MessageBox.Show("No channels enabled for measurement.");
            }
        }
        /// <summary>
        /// Clears MEASURE on all channels, so the thread stops computing them, and restores the
        /// start button label in green.
        /// </summary>
        private void stop_measuring()
        {
            measuring = false;
            foreach (int ch in boardChannels) {
                chL[ch, (int)channelLabelPositions.MEASURE] = false.ToString().ToLower();
            }
            startButton.Text = chL[dispCh, (int)channelLabelPositions.START_BUTTON_LABEL];
            startButton.ForeColor = Color.Green;
        }


        private void _dump_channel(int ch)
        {
        }
        /// <summary>
        /// Writes channel ch's recording to CHANNEL_LOG_FILE, or to SSPCP_Ch&lt;n&gt;_Log.txt with
        /// the one-based number, replacing any earlier file. The first line is the recording start
        /// time, then one "[index] code" line per recorded code, then the current time. The
        /// per-channel lists are emptied afterwards.
        /// </summary>
        private void dump_channel(int ch)
        {
            String full_path;

            if (chL[ch, (int)channelLabelPositions.CHANNEL_LOG_FILE] != "")
            {
                full_path = chL[ch, (int)channelLabelPositions.CHANNEL_LOG_FILE];
            }
            else
            {
                full_path = "SSPCP_Ch" + (ch + 1).ToString() + "_Log.txt";
            }

            try
            {
                FileStream record_strm = new FileStream(
                    full_path, FileMode.Create);
                try
                {
                    StreamWriter dump_record_sw = new StreamWriter(record_strm);
                    try
                    {
                        dump_record_sw.WriteLine(startRecordingTime[ch]);
                    }
                    catch (Exception record_write)
                    {
                        MessageBox.Show("sw.WriteLine error:\n" + record_write.Message);
                    }

                    // Index 0, and any index outside 1 to 3, uses channel 1's lists.
                    List<int> data_l = ch0CodeData;
                    List<string> data_chM = ch0chMData;
                    switch (ch)
                    {
                        case 1:
                            data_l = ch1CodeData;
                            data_chM = ch1chMData;
                            break;
                        case 2:
                            data_l = ch2CodeData;
                            data_chM = ch2chMData;
                            break;
                        case 3:
                            data_l = ch3CodeData;
                            data_chM = ch3chMData;
                            break;
                        default:
                            break;
                    }
                    int[] data = data_l.ToArray();
                    string[] chMeasurement = data_chM.ToArray();
                    // With LOG_CHANNEL_DISPLAY, each line also carries the recorded text, as in
                    // "[0] 2500 => 59.00 F". The bound check covers Code mode, which records codes
                    // but no text.
                    for (int item = 0; item < data_l.Count; item++)
                    {
                        string line_Token =
                            "[" + item.ToString() + "] " + data[item].ToString();
                        if (chL[ch, (int)channelLabelPositions.LOG_CHANNEL_DISPLAY].ToLower() == true.ToString().ToLower() && item < data_chM.Count) {
                                line_Token += " => " + chMeasurement[item];
                        }
                        try
                        {
                            dump_record_sw.WriteLine(line_Token);
                        }
                        catch (Exception record_write)
                        {
                            MessageBox.Show("WriteLine error:\n" + record_write.Message);
                        }
                    }
                    try
                    {
                        dump_record_sw.WriteLine(DateTime.Now);
                    }
                    catch (Exception record_write)
                    {
                        MessageBox.Show("WriteLine end date error:\n" + record_write.Message);
                    }
                    // The lists are emptied only after writing, so a failure before this point
                    // keeps the data for the next dump.
                    data_l.Clear();
                    data_chM.Clear();
                    dump_record_sw.Close();
                    record_strm.Close();
                }
                catch (Exception record_stream_fail)
                {
                    MessageBox.Show("StreamWriter failure:\n" + record_stream_fail.Message);
                }
            }
            catch (Exception record_fail)
            {
                MessageBox.Show("Sorry, unable to write ch " + (ch + 1).ToString() + " record file " +
                    full_path + "\n" + record_fail.Message);
            }
        }

        /// <summary>
        /// Counts one recorded pass for ch while measuring. At the step from 1 to 0 it writes the
        /// log, clears this channel's RECORD, and stops recording once no channel is still
        /// recording. With recordDepth already at 0, it does nothing.
        /// </summary>
        private void recordChannel(int ch, int code, string chM)
        {
            if (!measuring) {
                return;
            }
            if (recordDepth[ch] > 0)
            {
                recordDepth[ch]--;
                if (recordDepth[ch] == 0)
                {
                    dump_channel(ch);
                    chL[ch, (int)channelLabelPositions.RECORD] = false.ToString().ToLower();
                    done_recording();
                }
            }
        }
        /// <summary>
        /// Arms recording on every enabled channel that has an integer RECORD_DEPTH. A channel's
        /// remaining count is reloaded only when it is 0 or RESET_RECORD_STREAM is set, so a paused
        /// recording resumes where it stopped: depth 100 paused with 40 left continues for 40
        /// passes. The start time is stamped on every call.
        /// </summary>
        private void start_recording()
        {
            int useChId=-1;
            bool outputTrace = false;

            foreach (int ch in boardChannels) {
                if (chL[ch, (int)channelLabelPositions.CHANNEL_ENABLED].ToLower() == true.ToString().ToLower()) {
                    int depth;
                    if (a2i(chL[ch, (int)channelLabelPositions.RECORD_DEPTH], out depth, "Record depth must be integer")) {
                        if (chL[ch, (int)channelLabelPositions.MEASURE].ToLower() != true.ToString().ToLower()) {
                            outputTrace = true;
                        }
                        chL[ch, (int)channelLabelPositions.RECORD] = true.ToString().ToLower();
                        // The last channel armed decides the button state and the message below.
                        useChId = ch;
                        if (recordDepth[ch] == 0 || chL[ch,(int)channelLabelPositions.RESET_RECORD_STREAM].ToLower() == true.ToString().ToLower()) {
                            recordDepth[ch] = depth;
                        }
                        recording = true;
                        startRecordingTime[ch] = DateTime.Now;
                    }
                    else {
                        MessageBox.Show("Unable to start recording ch " + (ch+1).ToString() + ", invalid " + channelLabelPositions.RECORD_DEPTH 
                            + " <" + chL[ch, (int)channelLabelPositions.RECORD_DEPTH]+">");
                    }
                }
            }
            if (recording) {
                // false puts the button into its running state.
                SetRecord(useChId, false);
            }
            else if (measuring) {
                MessageBox.Show("No channels enabled for recording.");
            }
            if (outputTrace) {
                 // useChId is a valid channel here, because outputTrace is only ever set together
                 // with it.
                 if (recordDepth[useChId] <= 0) {
                    MessageBox.Show("Recording will initiate on start measurments");
                }
                else {
                   MessageBox.Show("Recording will resume on start");
                }
            }
        }
        /// <summary>
        /// Stops recording only when no channel has RECORD set.
        /// </summary>
        private void done_recording()
        {
            bool done = true;
            foreach (int ch in boardChannels) {
                if (chL[ch, (int)channelLabelPositions.RECORD].ToLower() == true.ToString().ToLower()) {
                    done = false;
                }
            }
            if (done) {
                    stop_recording();
            }
        }
        /// <summary>
        /// Clears RECORD on every channel and restores the record button for the displayed channel.
        /// recordDepth keeps its counts, so the next start resumes unless RESET_RECORD_STREAM is
        /// set.
        /// </summary>
        private void stop_recording()
        {
            recording = false;
            foreach (int ch in boardChannels)
            {
                chL[ch, (int)channelLabelPositions.RECORD] = false.ToString().ToLower();
            }
            SetRecord(dispCh, true);
        }
        /// <summary>
        /// Toggles measuring.
        /// </summary>
        private void startButton_Click(object sender, EventArgs e)
        {
            if (measuring)
            {
                stop_measuring();
            }
            else
            {
                start_measuring();
            }
        }
        /// <summary>
        /// Toggles recording.
        /// </summary>
        private void recordButton_Click(object sender, System.EventArgs e)
        {
            if (recording)
            {
                stop_recording();
            }
            else
            {
                start_recording();
            }
        }

        /// <summary>
        /// Selects channel 4 (index 3).
        /// </summary>
        private void label17_Click(object sender, EventArgs e)
        {
            clickToChannel(3);
        }

        /// <summary>
        /// Selects channel 2 (index 1).
        /// </summary>
        private void label5_Click(object sender, EventArgs e)
        {
            clickToChannel(1);
        }

        /// <summary>
        /// Asks for a .txt path and writes the public settings there. Cancelling, or an empty name,
        /// writes nothing.
        /// </summary>
        public void saveCLPfile()
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "txt files (*.txt)|*.txt";
            saveFileDialog.AddExtension = true;
            saveFileDialog.CheckPathExists = true;
            saveFileDialog.DefaultExt = "txt";
            saveFileDialog.RestoreDirectory = true;

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                if (saveFileDialog.FileName.Length > 0) {
                    dumpCLPtoFile(saveFileDialog.FileName);
                }
            }
        }


        private void saveToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            saveCLPfile();
        }

        /// <summary>
        /// File &gt; Load applies a settings file and rebuilds the panel.
        /// </summary>
        private void loadToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            loadUserFile();
        }

        /// <summary>
        /// Shows the board and device names from the hardware interface, the release string, and
        /// the displayed channel's BUILD setting.
        /// </summary>
        private void aboutToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            MessageBox.Show("Board:\t" + getBoardName() +
                "\r\nDevice:\t" + getDeviceName() +
                "\r\nVersion:\t" + GUIRelease +
                "\r\nBuild:\t" + chL[dispCh, (int)channelLabelPositions.BUILD] +
                "\r\n\r\nSpecial thanks to Ann Roe, Bill Poe, and\r\nCarl Doe for all their help and patience." +
                "\r\n.net framework support by DK and Dan R.\r\nCalibration panel layout by Eve Moe.\r\n" +
                "dalvilia.com 080505");
        }

        private void adcReferenceLabel_Click(object sender, EventArgs e)
        {

        }

        private void ChannelIdListLabel_Click(object sender, EventArgs e)
        {

        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The click handlers here map each channel's controls to its zero-based index and pass it
        /// to clickToChannel.
        /// </summary>
        private void Channel4SensorLabel_Click(object sender, EventArgs e)
        {
            clickToChannel(3);
        }

        private void ch3SensorLabel_Click(object sender, EventArgs e)
        {
            clickToChannel(2);
        }

        private void Sensor2Label_Click(object sender, EventArgs e)
        {
            clickToChannel(1);
        }

        private void ch2Button_Click(object sender, EventArgs e)
        {
            clickToChannel(1);
        }

        private void ch1Button_Click(object sender, EventArgs e)
        {
            clickToChannel(0);
        }

        private void ch3Button_Click(object sender, EventArgs e)
        {
            clickToChannel(2);
        }

        private void ch4Button_Click(object sender, EventArgs e)
        {
            clickToChannel(3);
        }

        /// <summary>
        /// Hides the form without closing it.
        /// </summary>
        private void hideToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Hide();
        }

        /// <summary>
        /// Close runs bridgeSensorPanel_FormClosing, which may ask to save or cancel the close.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Both heading labels use this handler. With TEST_BOARD_SELECTION and SHOW_STATUS set, and
        /// either no hardware or QUERY_FOR_BOARD, it repeats the board selection and redraws the
        /// configure group.
        /// </summary>
        private void boardNameLabel_Click(object sender, EventArgs e)
        {
            if (chL[dispCh, (int)channelLabelPositions.TEST_BOARD_SELECTION].ToLower() == true.ToString().ToLower()) {
                if (chL[dispCh, (int)channelLabelPositions.SHOW_STATUS].ToLower() == true.ToString().ToLower()) {
                    if (!hardwarePresent || chL[dispCh, (int)channelLabelPositions.QUERY_FOR_BOARD].ToLower() == true.ToString().ToLower()) {
                        getBoardInfo();
                        displayChannel(dispCh);
                    }
                }
            }
        }

        private void sensorUnits3_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Closes the form the same way Exit does.
        /// </summary>
        private void doneToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Stores the chosen resolution in RESOLUTION_VALUE of the displayed channel or its
        /// reference. A value above that channel's ADC_RESOLUTION is reported and not stored.
        /// ADC_RESOLUTION must be an integer here. This also runs when displayChannel assigns the
        /// spinner's Value.
        /// </summary>
        private void resolutionSelectionList_ValueChanged(object sender, EventArgs e)
        {
            int adcRefCh;
            if (chL[dispCh, (int)channelLabelPositions.USE_REFERENCE_ADC_RESOLUTION].ToLower() == true.ToString().ToLower()) {
                getReferenceChannel(dispCh, out adcRefCh);
            } else {
                adcRefCh = dispCh;
            }
            if (resolutionSelectionList.Value > Convert.ToInt32(chL[adcRefCh, (int)channelLabelPositions.ADC_RESOLUTION])) {
                MessageBox.Show("Maximum device resolution " + chL[adcRefCh, (int)channelLabelPositions.ADC_RESOLUTION]);
            } else {
                chL[adcRefCh, (int)channelLabelPositions.RESOLUTION_VALUE] = resolutionSelectionList.Value.ToString();
            }
        }

        /// <summary>
        /// Runs on every edit of the gain box, including those made by displayChannel. Parsable
        /// text is stored as GAIN_VALUE of the displayed channel or its reference. Text such as a
        /// lone "-" typed mid-entry fails and is reported unless IGNORE_NON_NUMERIC_CONVERSION is
        /// set.
        /// </summary>
        private void ampGainValue_TextChanged(object sender, EventArgs e)
        {
            double gain;

            if (a2f(gainValue.Text, out gain, "Invalid amp gain Value")) {
                int ampRefCh;

                if (chL[dispCh, (int)channelLabelPositions.USE_REFERENCE_GAIN].ToLower() == true.ToString().ToLower()) {
                    getReferenceChannel(dispCh, out ampRefCh);
                } else {
                    ampRefCh = dispCh;
                }
                chL[ampRefCh, (int)channelLabelPositions.GAIN_VALUE] = gain.ToString();
            }
        }

        /// <summary>
        /// Same pattern for the ADC reference voltage, routed by USE_REFERENCE_VREF.
        /// </summary>
        private void adcReferenceValue_TextChanged(object sender, EventArgs e)
        {
            double referenceValue;

            if (a2f(adcReferenceValue.Text, out referenceValue, "Invalid adc ref Value")) {
                int adcRefCh;

                if (chL[dispCh, (int)channelLabelPositions.USE_REFERENCE_VREF].ToLower() == true.ToString().ToLower()) {
                    getReferenceChannel(dispCh, out adcRefCh);
                } else {
                    adcRefCh = dispCh;
                }
                chL[adcRefCh, (int)channelLabelPositions.REFERENCE_VALUE] = referenceValue.ToString();
            }
        }

        /// <summary>
        /// Makes the displayed channel show the latest code instead of the average.
        /// </summary>
        private void immediateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            chL[dispCh, (int)channelLabelPositions.IMMEDIATE_MODE] = true.ToString().ToLower();
        }

        /// <summary>
        /// Returns the displayed channel to averaging over DATA_DEPTH samples.
        /// </summary>
        private void averageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            chL[dispCh, (int)channelLabelPositions.IMMEDIATE_MODE] = false.ToString().ToLower();
        }

        /// <summary>
        /// Turns the table lookup off for the displayed channel.
        /// </summary>
        private void computeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            chL[dispCh, (int)channelLabelPositions.LOOKUP] = false.ToString().ToLower();
        }

        /// <summary>
        /// Turns the table lookup on; lookupChTable loads the table on first use.
        /// </summary>
        private void lookupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            chL[dispCh, (int)channelLabelPositions.LOOKUP] = true.ToString().ToLower();
        }

        /// <summary>
        /// Writes DIFFERENTIAL of the displayed channel itself, not of a reference channel.
        /// CheckedChanged fires both when a button becomes checked and when it becomes unchecked.
        /// </summary>
        private void diffSelectionButton_CheckedChanged(object sender, EventArgs e)
        {
            chL[dispCh, (int)channelLabelPositions.DIFFERENTIAL] = true.ToString().ToLower();
        }

        /// <summary>
        /// Counterpart that clears DIFFERENTIAL.
        /// </summary>
        private void sglEndSelectionButton_CheckedChanged(object sender, EventArgs e)
        {
            chL[dispCh, (int)channelLabelPositions.DIFFERENTIAL] = false.ToString().ToLower();
        }

        /// <summary>
        /// Stores the sensitivity box using the same SHOW_PIN test displayChannel uses to fill it:
        /// RPY with SHOW_PIN, otherwise SENSITIVITY_VALUE. Storing SENSITIVITY_VALUE also marks the
        /// channel calibrated with the sensitivity computation, so ampIn is divided by this value
        /// from the next pass. Because displayChannel sets this box's text, a redraw that changes
        /// the text does the same.
        /// </summary>
        private void sensitivityValue_TextChanged(object sender, EventArgs e)
        {
            double value;

            if (a2f(sensitivityValue.Text, out value, "Sensitivity must be numeric")) {
                if (chL[dispCh, (int)channelLabelPositions.SHOW_PIN].ToLower() == true.ToString().ToLower()) {

                    int rpyRefCh;
                    if (chL[dispCh, (int)channelLabelPositions.USE_REFERENCE_RPY].ToLower() == true.ToString().ToLower()) {
                        getReferenceChannel(dispCh, out rpyRefCh);
                    } else {
                        rpyRefCh = dispCh;
                    }

                    chL[rpyRefCh, (int)channelLabelPositions.RPY] = value.ToString();

                } else {
                    int sensitivityRefCh;
                    if (chL[dispCh, (int)channelLabelPositions.USE_REFERENCE_SENSITIVITY] == true.ToString().ToLower()) {
                        getReferenceChannel(dispCh, out sensitivityRefCh);
                    } else {
                        sensitivityRefCh = dispCh;
                    }

                    chL[sensitivityRefCh, (int)channelLabelPositions.SENSITIVITY_VALUE] = value.ToString();
                    chL[sensitivityRefCh, (int)channelLabelPositions.IS_CALIBRATED] = true.ToString().ToLower();
                    chL[sensitivityRefCh, (int)channelLabelPositions.COMPUTATION_TYPE] = computationType.sensitivity.ToString();
                }
            }
        }

        /// <summary>
        /// Applies the chosen unit entry to every channel that does not use PIN. Unit-type channels
        /// store it as both CH_UNIT_INDEX and SENSITIVITY_UNIT_INDEX. Thermocouple-type channels
        /// without a user table switch LOOKUP_TABLE to type_&lt;TOKEN&gt;.txt when the index
        /// differs from TC_TYPE_INDEX, and force a reload; index 1 with tokens "j k" selects
        /// type_K.txt. Each affected channel's labels are redrawn.
        /// </summary>
        private void sensitivityUnits_SelectedIndexChanged(object sender, EventArgs e)
        {
            for (int ch = 0; ch < NUMBER_OF_CHANNELS; ch++) {
                if (chL[ch, (int)channelLabelPositions.USE_PIN].ToLower() != true.ToString().ToLower()) {
                    // The same selection applies to every qualifying channel, not only the
                    // displayed one.
                    int index = sensitivityUnits.SelectedIndex;
                    if (chL[ch, (int)channelLabelPositions.SHOW_UNIT_TYPES].ToLower() == true.ToString().ToLower()) {
                        chL[ch, (int)channelLabelPositions.CH_UNIT_INDEX] = index.ToString();
                        chL[ch, (int)channelLabelPositions.SENSITIVITY_UNIT_INDEX] = index.ToString();
                    }
                    else if (chL[ch, (int)channelLabelPositions.SHOW_TC_TYPES].ToLower() == true.ToString().ToLower()) {
                        if (chL[ch, (int)channelLabelPositions.USER_TABLE].ToLower() != true.ToString().ToLower()) {
                            string TCfile = "type_" + tc_tokens[index].ToUpper() + ".txt";
                            bool useFile = true;

                            {
                                int testIndex;
                                if (a2i(chL[ch, (int)channelLabelPositions.TC_TYPE_INDEX], out testIndex, 
                                            channelLabelPositions.TC_TYPE_INDEX.ToString())) {
                                    useFile = (index != testIndex);
                                }
                            }
                            if (useFile) {
                                 lookupTableOpen[ch] = false;
                                chL[ch, (int)channelLabelPositions.LOOKUP_TABLE] = TCfile;
                                chL[ch, (int)channelLabelPositions.TC_TYPE_INDEX] = index.ToString();
                            }
                        }
                    }
                    displayChMeasurementLabels(ch);
                }
            }
        }

        private void ch1Name_Click(object sender, EventArgs e)
        {
            clickToChannel(0);
        }

        private void ch2Name_Click(object sender, EventArgs e)
        {
            clickToChannel(1);
        }

        /// <summary>
        /// With ALLOW_CHANNEL_DISABLE set, flips CHANNEL_ENABLED. Re-enabling copies
        /// CHANNEL_PRESENT, so an absent channel stays off, and a channel re-enabled while
        /// measuring gets MEASURE back at once.
        /// </summary>
        private void toggleChEnb(int ch)
        {
            if (chL[ch, (int)channelLabelPositions.ALLOW_CHANNEL_DISABLE].ToLower() == true.ToString().ToLower()) {
                if (chL[ch, (int)channelLabelPositions.CHANNEL_ENABLED].ToLower() == true.ToString().ToLower()) {
                    chL[ch, (int)channelLabelPositions.CHANNEL_ENABLED] = false.ToString().ToLower();
                }
                else {
                    chL[ch, (int)channelLabelPositions.CHANNEL_ENABLED] = chL[ch, (int)channelLabelPositions.CHANNEL_PRESENT];
                }
                if (chL[ch, (int)channelLabelPositions.CHANNEL_ENABLED].ToLower() == true.ToString().ToLower()) {
                    if (measuring) {
                        chL[ch, (int)channelLabelPositions.MEASURE] = true.ToString().ToLower();
                    }
                }
                displayChMeasurementLabels(ch);
            }
        }

        /// <summary>
        /// When the channel is present and selectable, puts its one-based number into the channel
        /// list's text. A matching entry then becomes selected, and
        /// channelIdList_SelectedIndexChanged redraws for it.
        /// </summary>
        private void selectCh(int ch)
        {
            if (chL[ch, (int)channelLabelPositions.CHANNEL_PRESENT].ToLower() == true.ToString().ToLower()) {
                if (chL[ch, (int)channelLabelPositions.ALLOW_CHANNEL_SELECTION].ToLower() == true.ToString().ToLower()) {
                    // set up display
                    channelIdList.Text = (ch + 1).ToString();
                }
            }
        }

        /// <summary>
        /// Double-clicking an LED toggles that channel on or off, then selects it.
        /// </summary>
        private void ch1StatusLED_DoubleClick(object sender, EventArgs e)
        {
            toggleChEnb(0);
            clickToChannel(0);
        }

        private void ch2StatusLED_DoubleClick(object sender, EventArgs e)
        {
            toggleChEnb(1);
            clickToChannel(1);
        }

        private void ch3StatusLED_DoubleClick(object sender, EventArgs e)
        {
            toggleChEnb(2);
            clickToChannel(2);
        }

        private void ch4StatusLED_DoubleClick(object sender, EventArgs e)
        {
            toggleChEnb(3);
            clickToChannel(3);
        }

        /// <summary>
        /// Double-clicking a channel's group selects that channel.
        /// </summary>
        private void ch1Panel_DoubleClick(object sender, EventArgs e)
        {
            clickToChannel(0);
        }

        private void ch2Panel_DoubleClick(object sender, EventArgs e)
        {
            clickToChannel(1);
        }

        private void ch3Panel_DoubleClick(object sender, EventArgs e)
        {
            clickToChannel(2);
        }

        private void ch4Panel_DoubleClick(object sender, EventArgs e)
        {
            clickToChannel(3);
        }

        /// <summary>
        /// Stores LEVEL_SHIFT for the displayed channel, or for its reference when
        /// USE_REFERENCE_AMP_CONFIG is set.
        /// </summary>
        private void levelShiftInput_TextChanged(object sender, EventArgs e)
        {
            double levelShiftValue;

            if (a2f(levelShiftInput.Text, out levelShiftValue, "Invalid level shift input")) {
                int levelShiftRefCh;

                if (chL[dispCh, (int)channelLabelPositions.USE_REFERENCE_AMP_CONFIG].ToLower() == true.ToString().ToLower()) {
                    getReferenceChannel(dispCh, out levelShiftRefCh);
                } else {
                    levelShiftRefCh = dispCh;
                }
                chL[levelShiftRefCh, (int)channelLabelPositions.LEVEL_SHIFT] = levelShiftValue.ToString();
            }
        }

        /// <summary>
        /// Stores the selected list index as AMP_CONFIG of the displayed channel or its reference.
        /// Values 0 and 1 decide where the measurement subtracts the level shift.
        /// </summary>
        private void configValue_SelectedIndexChanged(object sender, EventArgs e)
        {
            int configRefCh;

            if (chL[dispCh, (int)channelLabelPositions.USE_REFERENCE_AMP_CONFIG].ToLower() == true.ToString().ToLower()) {
                getReferenceChannel(dispCh, out configRefCh);
            } else {
                configRefCh = dispCh;
            }
            chL[configRefCh, (int)channelLabelPositions.AMP_CONFIG] = configValue.SelectedIndex.ToString();
        }

        /// <summary>
        /// Lets the user pick the displayed channel's lookup table file and loads it at once.
        /// Picking a file sets USER_TABLE, which stops unit changes from replacing the table;
        /// cancelling clears USER_TABLE again.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "Text Files|*.txt";
            if ( chL[dispCh,(int)channelLabelPositions.LOOKUP_DIRECTORY] != "") {
                openFileDialog.InitialDirectory = chL[dispCh,(int)channelLabelPositions.LOOKUP_DIRECTORY];
            }
            openFileDialog.FileName = chL[dispCh,(int)channelLabelPositions.LOOKUP_TABLE];
            if (openFileDialog.ShowDialog() == DialogResult.OK) {
                chL[dispCh,(int)channelLabelPositions.LOOKUP_TABLE] = openFileDialog.FileName;
                // Cleared first, so loadChTable reads the new file instead of keeping the old
                // table.
                lookupTableOpen[dispCh] = false;
                loadChTable(dispCh);
                chL[dispCh, (int)channelLabelPositions.USER_TABLE] = true.ToString().ToLower();
            } else {
                MessageBox.Show("No filename, reenabling auto table loading.");
                chL[dispCh,(int)channelLabelPositions.USER_TABLE] = false.ToString().ToLower();
            }
        }

        private void ch4SensorUnits_Click(object sender, EventArgs e)
        {
            clickToChannel(3);
        }

        private void ch2SensorValue_Click(object sender, EventArgs e)
        {
            clickToChannel(1);
        }

        private void ch3SensorValue_Click(object sender, EventArgs e)
        {
            clickToChannel(2);
        }

        private void ch4SensorValue_Click(object sender, EventArgs e)
        {
            clickToChannel(3);
        }

        /// <summary>
        /// Opens the configuration dialog modally on this form, and redraws the displayed channel's
        /// labels when it closes.
        /// </summary>
        private void configureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            cp = new ConfigurationPanel(this);
            cp.Text = chL[dispCh, (int)channelLabelPositions.CHANNEL_NAME] + ": Ch " + (dispCh+1).ToString();
            cp.selectButtons();
            cp.ShowDialog();
            displayChMeasurementLabels(dispCh);
        }

        /// <summary>
        /// Offers USER_INIT_CFG as the default name, applies the chosen file over the current
        /// settings, and rebuilds the panel.
        /// </summary>
        private void loadUserFile() {
            OpenFileDialog openFileDialog = new OpenFileDialog();

            openFileDialog.Filter = "Text Files|*.txt";
            if (chL[dispCh, (int)channelLabelPositions.USER_INIT_CFG] != "") {
                openFileDialog.FileName = chL[dispCh, (int)channelLabelPositions.USER_INIT_CFG];
            }
            if (openFileDialog.ShowDialog() == DialogResult.OK) {
                Console.WriteLine("OK");
                loadCLPFromFile(openFileDialog.FileName);
                startSensorPanel();
            }
        }

        private void loadToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            loadUserFile();
        }

        /// <summary>
        /// Stores the resistor box as RDIVIDE when SET_RDIVIDE is set, otherwise as RF. Each is
        /// routed to the reference channel by its own USE_REFERENCE_* flag, matching the split
        /// displayChannel uses to fill the box.
        /// </summary>
        private void rDivideValue_TextChanged(object sender, EventArgs e)
        {
            double rValue;

            if (a2f(rDivideValue.Text, out rValue, "RDivide/Rf require numeric data")) {
                if (chL[dispCh, (int)channelLabelPositions.SET_RDIVIDE].ToLower() == true.ToString().ToLower()) {
                    int rDivRefCh;


                    if (chL[dispCh, (int)channelLabelPositions.USE_REFERENCE_RDIVIDE].ToLower() == true.ToString().ToLower()) {
                        getReferenceChannel(dispCh, out rDivRefCh);
                    } else {
                        rDivRefCh = dispCh;
                    }
                    chL[rDivRefCh, (int)channelLabelPositions.RDIVIDE] = rValue.ToString();
                } else {
                    int rfRefCh;

                    if (chL[dispCh, (int)channelLabelPositions.USE_REFERENCE_RF].ToLower() == true.ToString().ToLower()) {
                        getReferenceChannel(dispCh, out rfRefCh);
                    } else {
                        rfRefCh = dispCh;
                    }
                    chL[rfRefCh, (int)channelLabelPositions.RF] = rValue.ToString();
                }
            }
        }

        /// <summary>
        /// Stores the optical power box as PIN, routed by USE_REFERENCE_PIN.
        /// </summary>
        private void optPwrValue_TextChanged(object sender, EventArgs e)
        {
            double optPwrValue;

            if (a2f(this.optPwrValue.Text, out optPwrValue, "Optical Power requires numeric data")) {
                int optPwrRefCh;

                if (chL[dispCh, (int)channelLabelPositions.USE_REFERENCE_PIN].ToLower() == true.ToString().ToLower()) {
                    getReferenceChannel(dispCh, out optPwrRefCh);
                } else {
                    optPwrRefCh = dispCh;
                }
                chL[optPwrRefCh, (int)channelLabelPositions.PIN] = optPwrValue.ToString();
            }
        }

        /// <summary>
        /// Switches the displayed channel: list text "3" sets dispCh to 2 and DISPLAY_CHANNEL to
        /// "3" on all channels, then redraws the configure group.
        /// </summary>
        private void channelIdList_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index;

            if (a2i(channelIdList.Text, out index, "Selected channel id should be numeric")) {
                dispCh = index - 1;
                for (int ch = 0; ch < NUMBER_OF_CHANNELS; ch++) {
                    chL[ch, (int)channelLabelPositions.DISPLAY_CHANNEL] = index.ToString();
                }
                displayChannel(dispCh);
            }
        }

        /// <summary>
        /// Unless EXIT_WITHOUT_CONFIRMATION is set, asks Yes, No or Cancel before closing. Cancel
        /// keeps the form open. Yes opens the save dialog first, and the form still closes if that
        /// dialog is cancelled.
        /// </summary>
        private void bridgeSensorPanel_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (chL[dispCh, (int)channelLabelPositions.EXIT_WITHOUT_CONFIRMATION].ToLower() != true.ToString().ToLower())
            {
                // Configure the message box to be displayed
                string message = "Do you want to save the configurations before exit?";
                string caption = "Exit";
                MessageBoxButtons buttons = MessageBoxButtons.YesNoCancel;
                DialogResult result;
                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                if (result == DialogResult.Cancel) {
                    // Cancel the closure and exit
                    e.Cancel = true;
                }
                else {
                    if (result == DialogResult.Yes) {
                      saveCLPfile();    
                    }
                    // End the Main Form
                    e.Cancel = false;
                }
            }
        }

        /// <summary>
        /// Clicking a channel's group box selects that channel.
        /// </summary>
        private void GroupBoxChannel1_Click(object sender, EventArgs e)
        {
            clickToChannel(0);
        }

        private void GroupBoxChannel2_Click(object sender, EventArgs e)
        {
            clickToChannel(1);
        }

        private void GroupBoxChannel3_Click(object sender, EventArgs e)
        {
            clickToChannel(2);
        }

        private void GroupBoxChannel4_Click(object sender, EventArgs e)
        {
            clickToChannel(3);
        }

        private void ch1StatusLED_Click(object sender, EventArgs e)
        {
            clickToChannel(0);
        }

        private void ch2StatusLED_Click(object sender, EventArgs e)
        {
            clickToChannel(1);
        }

        private void ch3StatusLED_Click(object sender, EventArgs e)
        {
            clickToChannel(2);
        }

        private void ch4StatusLED_Click(object sender, EventArgs e)
        {
            clickToChannel(3);
        }

        private void bridgeSensorPanel_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void bridgeSensorPanel_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl-Alt-Shft-T
            if (e.KeyCode == Keys.T && e.Alt && e.Control && e.Shift) {
                // KeyPreview lets the form see keys before its controls do. Ctrl+Alt+Shift+T
                // toggles TRACE_COMPUTE for the displayed channel when ALLOW_TRACE_ENABLE is set;
                // switching it on also requires SHOW_STATUS. The key is marked handled either way.
                if (chL[dispCh, (int)channelLabelPositions.ALLOW_TRACE_ENABLE].ToLower() == true.ToString().ToLower()) {
                    if (chL[dispCh, (int)channelLabelPositions.TRACE_COMPUTE].ToLower() == true.ToString().ToLower()) {
                        chL[dispCh, (int)channelLabelPositions.TRACE_COMPUTE] = false.ToString().ToLower();
                    }
                    else if (chL[dispCh, (int)channelLabelPositions.SHOW_STATUS].ToLower() == true.ToString().ToLower()) {
                        chL[dispCh, (int)channelLabelPositions.TRACE_COMPUTE] = true.ToString().ToLower();
                    }
                }
                e.Handled = true;
            }
        }

        /// <summary>
        /// Clicking the channel label switches the computation trace off for the displayed channel.
        /// </summary>
        private void ChannelIdListLabel_Click_1(object sender, EventArgs e)
        {
            chL[dispCh, (int)channelLabelPositions.TRACE_COMPUTE] = false.ToString().ToLower();
        }

        private void ch1SensorUnits_Click(object sender, EventArgs e)
        {
            clickToChannel(0);
        }

        private void ch1SensorValue_Click(object sender, EventArgs e)
        {
            clickToChannel(0);
        }

        private void ch4SensorName_Click(object sender, EventArgs e)
        {
            clickToChannel(3);
        }

        private void ch3SensorUnits_Click(object sender, EventArgs e)
        {
            clickToChannel(2);
        }

        private void ch2SensorUnits_Click(object sender, EventArgs e)
        {
            clickToChannel(1);
        }

        /// <summary>
        /// Stores REF_OFFSET_VALUE, routed by USE_REFERENCE_VREF like the reference voltage.
        /// </summary>
        private void refOffsetValue_TextChanged(object sender, EventArgs e)
        {
            double ampRefOffset;

            if (a2f(refOffsetValue.Text, out ampRefOffset, "Invalid ref offset Value")) {
                int ampRefOffRefCh;

                if (chL[dispCh, (int)channelLabelPositions.USE_REFERENCE_VREF].ToLower() == true.ToString().ToLower()) {
                    getReferenceChannel(dispCh, out ampRefOffRefCh);
                } else {
                    ampRefOffRefCh = dispCh;
                }
                chL[ampRefOffRefCh, (int)channelLabelPositions.REF_OFFSET_VALUE] = ampRefOffset.ToString();
            }
        }

        /// <summary>
        /// After confirmation, deletes the saved board selection file, so the next board query asks
        /// the user again. The menu item is disabled once the file is gone.
        /// </summary>
        private void resetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (savedBoardInfo) {
                string retainBoardSelectionFile = chL[dispCh, (int)channelLabelPositions.USER_BOARD_SELECTION_FILE];

                if (File.Exists(retainBoardSelectionFile)) {
                    DialogResult result = MessageBox.Show("Do you really want to reset?", "Question", MessageBoxButtons.YesNo);
                    if (result == DialogResult.Yes) {
                        try {
                            File.Delete(retainBoardSelectionFile);
                            savedBoardInfo = false;
                            resetToolStripMenuItem.Enabled = savedBoardInfo;
                        }
                        catch (Exception delete_fail) {
                            MessageBox.Show("Sorry, unable to delete board selection file " + retainBoardSelectionFile + " ::\n" + delete_fail.Message);
                        }
                    }
                }
                else {
                    MessageBox.Show("Ignoring request to reset board selection, missing file " + retainBoardSelectionFile, "Warning");
                }
            }
            else {
                MessageBox.Show("No Board information saved", "Warning");
            }
        }

        private void editToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// File helper that returns a file's lines. An IOException, which includes a missing file
        /// or folder, shows a message and yields no lines. A null or empty name also shows a
        /// message and asks the application to exit, yet still returns an empty list, so the caller
        /// carries on.
        /// </summary>
        class ReadLineExample
        {
            public static List<string> ReadFileLines(string fileName)
            {
                if (!String.IsNullOrEmpty(fileName)) {
                    try {
                        var lines = new List<string>();
                        string line;

                        // using closes the reader even when reading fails.
                        using (var reader = new StreamReader(fileName)) {
                            while ((line = reader.ReadLine()) != null) {
                                lines.Add(line);
                            }
                        }
                        return lines;
                    } catch (IOException) {
                        MessageBox.Show("Missing read file: \"" + fileName + "\"");
                        return new List<string>();
                    }
                } else {
                    MessageBox.Show("FileName is Null or empty");
                    Application.Exit();
                    return new List<string>();
                }
            }

            public static string[] ReadFileLinesString(string fileName)
            {
                // Array form used by the settings and table loaders.
                return ReadFileLines(fileName).ToArray();
            }
        }
    }
}
