/*
 * Declares the state this panel's partial class shares between its UI handlers and its background
 * measurement thread. Nearly every setting is held as text in chL, indexed by zero-based channel
 * and by a channelLabelPositions value. Booleans are stored as lowercase "true" or "false" and
 * tested after ToLower. Per-channel lists collect recorded codes and texts, per-channel bitmaps
 * drive the status LEDs, and lookup tables sit in one field per channel. The hardware interface is
 * a static instance created when the type is first used, before any panel exists, and the static
 * locker coordinates it with the connect and disconnect callback.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using WaveVisionHardwareInterface;


namespace WindowsFormsApplication1
{
    public partial class bridgeSensorPanel : Form
    {
        /// <summary>
        /// Sizes the first dimension of chL and the per-channel arrays. Some places in this form list
        /// four literal entries or give each channel its own field or branch, so a different
        /// channel count has to change them too.
        /// </summary>
        private const int NUMBER_OF_CHANNELS = 4;
        /// <summary>
        /// Holds the delegate registered with the hardware interface, so the form keeps a reference
        /// to it for as long as the form itself exists.
        /// </summary>
        private WaveVisionHardwareInterface.THardwareInterface.WvDllEventCallback dllCallback;
        /// <summary>
        /// Space and tab, used by every Split in the class: settings lines, unit and type lists,
        /// and lookup table rows. Split keeps empty entries, so "1  GAIN" with two spaces splits
        /// into three fields, the middle one empty.
        /// </summary>
        private char[] xDelimeters = { ' ', '\t' };
        /// <summary>
        /// Zero-based channel indices 0 to 3, filled by the constructor. Every foreach over it
        /// visits the channels in ascending order.
        /// </summary>
        private int[] boardChannels;
        /// <summary>
        /// Static lock shared by the measurement thread and DLLEventCallback. It guards the
        /// hardwarePresent test, and the Monitor.Wait on it in channelComputations releases it
        /// while idling.
        /// </summary>
        private static readonly object locker = new object();
        public string[] boardInfo;
        public int boardIndex;
        private ConfigurationPanel cp;
        /// <summary>
        /// Becomes true once instantiateHardware reports a usable board and is cleared on
        /// disconnect. While it is false the measurement loop idles, and readChannel substitutes
        /// random codes.
        /// </summary>
        private bool hardwarePresent;
        /// <summary>
        /// Zero-based index of the channel that the configure group shows and that the handlers
        /// edit. It stays 0 until the constructor reads DISPLAY_CHANNEL, so any earlier lookups use
        /// channel 1's settings.
        /// </summary>
        private int dispCh;
        /// <summary>
        /// These flags mirror the Measure and Record buttons. The per-channel MEASURE and RECORD
        /// entries in chL hold each channel's own state.
        /// </summary>
        private bool measuring;
        private bool recording;
        /// <summary>
        /// Recorded codes. codeData receives every in-range recorded code from all channels. Each
        /// chN list holds one channel's codes and is written out and emptied by dump_channel. The
        /// 16 is only an initial capacity.
        /// </summary>
        private static List<int> codeData = new List<int>(16);
        private static List<int> ch0CodeData = new List<int>(16);
        private static List<int> ch1CodeData = new List<int>(16);
        private static List<int> ch2CodeData = new List<int>(16);
        private static List<int> ch3CodeData = new List<int>(16);
        /// <summary>
        /// Recorded display texts. chMData collects the bare text from all channels. The
        /// per-channel lists hold the text with its unit and stay index-aligned with the
        /// per-channel code lists.
        /// </summary>
        private static List<string> chMData = new List<string>(16);
        private static List<string> ch0chMData = new List<string>(16);
        private static List<string> ch1chMData = new List<string>(16);
        private static List<string> ch2chMData = new List<string>(16);
        private static List<string> ch3chMData = new List<string>(16);
        /// <summary>
        /// Unit names that startSensorPanel splits from the displayed channel's CHANNEL_UNITS.
        /// CH_UNIT_INDEX selects one of them for labels and log lines.
        /// </summary>
        public string[] channelUnits;
        /// <summary>
        /// Same entries as channelUnits. When PREPEND_SENSITIVITY_UNITS is set, each entry is
        /// prefixed with it and a slash. These are shown in the sensitivity unit list.
        /// </summary>
        private string[] calibrationUnits;
        /// <summary>
        /// Source of simulated codes in readChannel when no hardware is present.
        /// </summary>
        private Random dummyRandomMeasurement;
        /// <summary>
        /// The background thread that runs channelComputations. SetText compares the current thread
        /// against it.
        /// </summary>
        private Thread chUpdateThread;
        /// <summary>
        /// One flag per channel, true once its lookup table has been loaded. Clearing an entry
        /// makes the next lookupChTable call reload LOOKUP_TABLE.
        /// </summary>
        private bool[] lookupTableOpen;
        /// <summary>
        /// Samples still to record per channel. The constructor allocates it before the measurement
        /// thread starts. Zero means nothing is pending; stepping down from one to zero writes the log.
        /// </summary>
        public int[] recordDepth;
        /// <summary>
        /// Lookup tables for channels 1 to 4 (indices 0 to 3), null until loaded. Each row is one
        /// table line: column 0 holds the sensor value and a later column the amplifier input that
        /// matches it.
        /// </summary>
        private double[,] ch0Table;
        private double[,] ch1Table;
        private double[,] ch2Table;
        private double[,] ch3Table;
        /// <summary>
        /// Scratch bitmap reference that both the UI code and the measurement thread write. It is
        /// passed to SetText as the LED image to show.
        /// </summary>
        private Bitmap Led;
        /// <summary>
        /// One bitmap of each colour per channel. The constructor loads them from PNG files in the
        /// working directory.
        /// </summary>
        private Bitmap[] redLed;
        private Bitmap[] greenLed;
        private Bitmap[] greyLed;
        private Bitmap[] orangeLed;
        /// <summary>
        /// tc_tokens holds the raw TC_TYPES words, and tc_types the same words prefixed with "Type
        /// " for the unit list. The token at the selected index names the lookup file
        /// type_&lt;TOKEN&gt;.txt.
        /// </summary>
        private string[] tc_tokens;
        private string[] tc_types;
        /// <summary>
        /// True when a saved board selection file was read or written. It enables the Reset menu
        /// item, which deletes that file.
        /// </summary>
        private bool savedBoardInfo;
        /// <summary>
        /// One flag per channel, true until the measurement thread's first pass for that channel.
        /// That pass resets the channel's buffer position, history flag and error count.
        /// </summary>
        private bool[] startNewMeasurements = { true, true, true, true };
        /// <summary>
        /// When start_recording last armed each channel. It becomes the first line of that
        /// channel's log.
        /// </summary>
        private DateTime[] startRecordingTime = new DateTime[NUMBER_OF_CHANNELS];

        /// <summary>
        /// Release string shown in the About box.
        /// </summary>
        private const string GUIRelease = "100812.01";
        /// <summary>
        /// Every setting of every channel, held as text and read and written from both threads.
        /// setAllCLP fills columns 0 to NumCL - 1 with empty strings and leaves the extra column at
        /// index NumCL null.
        /// </summary>
        internal string[,] chL = new string[NUMBER_OF_CHANNELS, (int)channelLabelPositions.NumCL + 1];
        /// <summary>
        /// Column indices into chL. The names double as tokens in settings files, matched after
        /// upper-casing, so renaming an entry changes the file format. Order matters: entries up to
        /// END_PROTECTED count as protected, and entries after END_PRIVATE count as public. Only
        /// public entries are written by dumpCLPtoFile.
        /// </summary>
        public enum channelLabelPositions
        {
            END_PROTECTED = 0,
            TEST_CONFIG_READBACK,
            QUERY_FOR_BOARD,
            RAND_MIN,
            RAND_MAX,
            SHOW_SINGLE_CLICK_MENU,
            SHOW_CONFIG_PANEL_ON_CLICK,
            SHOW_BOARD_NAME_CONTROL_PANEL_LABEL,
            SHOW_DEVICE_NAME_SENSOR_VISION_LABEL,
            ALLOW_TABLE_LOAD,

            SAVE_USER_BOARD_SELECTION,
            INSTANTIATE_HARDWARE,
            ALLOW_TRACE_ENABLE,
            ECHO,
            TRACE_RECORD,
            UNUSED0,
            UNUSED1,
            UNUSED2,
            UNUSED3,
            ALLOW_UNNAMED_DUTS,

            USE_REFERENCE_,
            XYZ,
            TEST_BOARD_SELECTION,

            /// <summary>
            /// Boundary marker. dumpCLPtoFile starts writing with the entry after this one, and
            /// isPublicIndex tests against it.
            /// </summary>
            END_PRIVATE,
            BOARD_NAME,
            DEVICE_NAME,
            MEASURE,
            RECORD,
            RESET_RECORD_STREAM,
            DISPLAY_CHANNEL,
            POLL_FOR_HW,
            EXIT_WITHOUT_CONFIRMATION,

            USER_INIT_CFG,
            AUTO_INIT_CFG,
            LOG_CHANNEL_DISPLAY,
            CHANNEL_LOG_FILE,
            OUTPUT_DIRECTORY,
            BOARD_CONFIG_LOADED,
            KEEP_USER_BOARD_LABELS,
            KEEP_USER_DEVICE_LABELS,
            LOAD_DEVICE_CFG,
            PRE_BOARD_QUERY,

            ADC_DIFF_TWOS_COMPLEMENT,
            DISPLAY_REDRAW,
            IGNORE_NON_NUMERIC_CONVERSION,
            IGNORE_NON_NUMERIC_INPUT,
            RESOLUTION_LABEL,

            /* visible token threshold */
            SHOW_PANEL_LABEL,
            PANEL_NAME_LABEL,
            BOARD_CONFIGURATION_PANEL_LABEL,
            SHOW_BOARD_CONFIGURATION_PANEL,
            SHOW_SENSOR_MEASUREMENTS,
            CHANNEL_ID_LIST_LABEL,
            USER_BOARD_SELECTION_FILE,
            NUMBER_PREREADS,
            BOARD_QUERY,
            LOAD_XML,

            TC_TYPES,
            START_MEASURING,
            START_RECORDING,
            RECORD_DEPTH,
            DISPLAY_DIGITS,
            DISPLAY_MV_AMPIN,
            BASE_ADDRESS,
            CHANNEL_OFFSET,
            DUMMY_CHANNEL,
            TRACE_MODE,

            TRACE_READ,
            TRACE_COMPUTE,
            TRACE_LOOKUP,
            TRACE_HWIF,
            READ_CHANNEL,
            PIGGYBACK_CHANNEL,
            CODE,
            RAW_CODE,
            RECORD_ENABLE,
            LINEAR_FACTOR,

            LINEAR_SHIFT,
            ADC_SHIFT,
            ADC_MASK,
            ADC_TOGGLE,
            ADC_NEGATE,
            ADC_OFFSET,
            AMP_OUT_MILLI_CONVERSION,
            AMP_IN_MILLI_CONVERSION,
            ADD_CHANNEL_OFFSET,
            CHANNEL_PRESENT,

            CHANNEL_ENABLED,
            CHANNEL_CONNECTED,
            CHANNEL_ALLOW_DISABLE,
            LOOKUP,
            LOOKUP_TABLE,
            LOOKUP_DIRECTORY,
            LOOKUP_COLUMN_INDEX,
            USER_TABLE,
            DIFF_BUTTON_LABEL,
            SE_BUTTON_LABEL,

            DIFFERENTIAL,
            ADC_RESOLUTION,
            RESOLUTION_VALUE,
            RESOLUTION_MINIMUM_VALUE,
            RESOLUTION_MAXIMUM_VALUE,
            RESOLUTION_INCREMENT,
            REFERENCE_NAME,
            REFERENCE_VALUE,
            REFERENCE_UNITS,
            REF_OFFSET_VALUE,

            REF_OFFSET_LABEL,
            REF_OFFSET_UNITS,
            SENSOR_MEASUREMENTS,
            DO_CALIBRATION,
            CALIBRATION_VALID,
            IS_CALIBRATED,
            CALIBRATION_ONE_X,
            CALIBRATION_ONE_Y,
            CALIBRATION_TWO_X,
            CALIBRATION_TWO_Y,

            CALIBRATION_SLOPE,
            CALIBRATION_INTERCEPT,
            CALIBRATION_UNIT,
            COMPUTATION_TYPE,
            CHANNEL_NAME,
            CHANNEL_QUANTITY,
            CHANNEL_UNITS,
            CH_UNIT_INDEX,
            CHANNEL_SENSOR,
            DISPLAY_MODE,

            REFERENCE_CHANNEL,
            USE_REFERENCE_CODE,
            USE_REFERENCE_PIN,
            USE_REFERENCE_AMP_CONFIG,
            USE_REFERENCE_SENSITIVITY,
            USE_REFERENCE_ADC_RESOLUTION,
            USE_REFERENCE_VREF,
            USE_REFERENCE_GAIN,
            USE_REFERENCE_DIFF_SGL,
            USE_REFERENCE_RF,

            USE_REFERENCE_RPY,
            USE_REFERENCE_RDIVIDE,
            USE_REFERENCE_LEVEL_SHIFT,
            ALLOW_START_ON_ENTER,
            CODE_VALID_MIN,
            CODE_VALID_MAX,

            IS_RTHERM,
            RDIVIDE,
            RF,
            RPY,

            PIN,
            PIN_FACTOR,
            USE_PIN,
            SHOW_BOARD_NAME,
            SHOW_DEVICE_NAME,
            SHOW_LOGO,
            SHOW_STATUS,
            SHOW_CHANNEL_ID,
            SHOW_PIN,
            SHOW_DIAGRAM,

            SHOW_SENSITIVITY_VALUE,
            SENSITIVITY_VALUE_READ_ONLY,
            SENSITIVITY_VALUE,
            SENSITIVITY_UNIT_INDEX,
            TC_TYPE_INDEX,
            SHOW_SENSITIVITY_UNITS,
            DISPLAY_VALUE_TYPE,
            FIXED_CHANNEL_UNITS,
            RDIVIDE_UNITS,
            PIN_LABEL,

            PIN_UNITS,
            SHOW_UNIT_TYPES,
            SHOW_TC_TYPES,
            SHOW_AMP_CONFIG,
            AMP_CONFIG_LABEL,
            SHOW_RDIVIDE,
            PREPEND_SENSITIVITY_UNITS,
            SET_RDIVIDE,
            SHOW_AMP_DIFF_SE_SELECTION,
            SHOW_RESOLUTION,

            SHOW_GAIN,
            SHOW_REFERENCE_VOLTAGE,
            SHOW_REFERENCE_OFFSET,
            SHOW_LEVEL_SHIFT,
            SHOW_RECORD,
            SHOW_RECORD_DEPTH,
            SHOW_CALIBRATE,
            SHOW_MEASURE,
            AMP_GAIN,
            GAIN_VALUE,

            GAIN_UNITS,
            GAIN_READ_ONLY,
            AMP_CONFIG_TYPES,
            LEVEL_SHIFT,
            AMP_CONFIG,
            LEVEL_SHIFT_LABEL,
            LEVEL_SHIFT_UNITS,
            CALIBRATE_BUTTON_LABEL,
            START_BUTTON_LABEL,
            STOP_BUTTON_LABEL,

            RECORD_BUTTON_LABEL,
            RESUME_BUTTON_LABEL,
            PAUSE_BUTTON_LABEL,
            STOP_REC_BUTTON_LABEL,
            DISPLAY_DELAY,
            KEEP_STATISTICS,
            DATA_DEPTH,
            IMMEDIATE_MODE,
            RED_LED_DELAY,
            POLL_FOR_HW_DELAY,

            DEBUG_MODE,
            ALLOW_CHANNEL_SELECTION,
            ALLOW_CHANNEL_CLICK_SELECTION,
            ALLOW_CHANNEL_DISABLE,
            BUILD,
            /// <summary>
            /// Count sentinel that sizes chL. It is never written to files.
            /// </summary>
            NumCL
        }
        /// <summary>
        /// Values of DISPLAY_MODE, compared by name in lower case. Units shows a computed sensor
        /// value, mV an amplifier voltage, and Code the averaged ADC code.
        /// </summary>
        private enum displayModes
        {
            Units,
            mV,
            Code
        }
        /// <summary>
        /// Values of DISPLAY_VALUE_TYPE. Each names which stage of the measurement chain becomes
        /// the displayed text: sensor input, amplifier input, amplifier output or channel code.
        /// </summary>
        private enum displayValueTypes
        {
            sensorIn,
            ampIn,
            ampOut,
            chCode
        }
        /// <summary>
        /// AMP_CONFIG stores the index of one of these. 0 subtracts LEVEL_SHIFT from the amplifier
        /// input; 1 subtracts it from the amplifier output.
        /// </summary>
        private enum ampConfigurations
        {
            NonInverting,
            Difference
        }

        public enum boardType
        {
            differential,
            thermoCouple,
            pressureSensor,
            photoDetector,
            doublePrecisionDifferential,
            development
        };

        /// <summary>
        /// Field order in a settings line: channel, label, value. lookupCLP reads the split fields
        /// in this order.
        /// </summary>
        private enum xmlTokenIndices
        {
            CHANNEL,
            LABEL,
            VALUE,
            COUNT
        }
        /// <summary>
        /// COMPUTATION_TYPE values. endpoint applies the two-point slope and intercept to the code;
        /// sensitivity divides the amplifier input by SENSITIVITY_VALUE.
        /// </summary>
        public enum computationType
        {
            endpoint,
            sensitivity
        }
        /// <summary>
        /// Constructor arguments for the shared hardware interface instance.
        /// </summary>
        private static bool dllLogEnabled = true;
        private static bool loadFPGA = false;
        /// <summary>
        /// Created once during type initialization, before any constructor runs. Every panel uses
        /// this single instance.
        /// </summary>
        private static THardwareInterface HWInstance = new THardwareInterface(dllLogEnabled, loadFPGA);
    }
}
