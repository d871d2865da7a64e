// Stand-in for the evaluation board's hardware interface library, which drives a real device and
// cannot be had here. It holds only the members that the panel and the diagnostics program call.
// The attached board is described by a plain-text file named by the environment variable WV_BOARD
// (see README.md); no file means no board.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Threading;

namespace WaveVisionHardwareInterface
{
    public class THardwareInterface
    {
        public delegate bool WvDllEventCallback(ref Wv_Dll_Event_Param EventDef);

        public enum TAccessType { MemoryMap }
        public enum THWType { ADC }
        public enum THWDataFormat { BinaryFormat, OffsetBinaryFormat }
        public enum WvDataFormat { WvBinaryFormat, WvOffsetBinaryFormat }
        public enum TControlType { NumericEdit, SpinEdit, ComboBox, Button, Text, Checkbox, RadioButton, Level1Register, Slider }
        public enum TNumValueType { Hex, Integer }
        public enum TRegValueWidth { Width8 }
        public enum TRegisterType { ReadOnly, WriteOnly }
        public enum TRegisterAction { Read }
        public enum Wv_Dll_Event_Id { WV_DLL_EVENT_HW_CHANGE }
        public enum Wv_Hw_Change_Id
        {
            WV_HW_CHANGE_BOARD_CONNECT,
            WV_HW_CHANGE_DUT_CONNECT,
            WV_HW_CHANGE_POWER_ON,
            WV_HW_CHANGE_BOARD_DISCONNECT,
            WV_HW_CHANGE_DUT_DISCONNECT,
            WV_HW_CHANGE_POWER_OFF
        }

        public struct Wv_Hw_Change_Event { public Wv_Hw_Change_Id id; }
        public struct Wv_Dll_Event_Field { public Wv_Hw_Change_Event hw_change; }
        public struct Wv_Dll_Event_Param
        {
            public Wv_Dll_Event_Id id;
            public Wv_Dll_Event_Field Field;
        }

        public struct TVersion { public int MajorVersion, MinorVersion, Release, Build; }

        public struct TChannelInfo
        {
            public string Name;
            public int Index, AcquiredChannels, MinTransferSize, MaxTransferSize;
            public THWDataFormat DataFormat;
        }

        public struct TADCInfo
        {
            public bool HardwareHistogram;
            public int MaxHistogramValue;
        }

        public struct TDACInfo
        {
            public int ClockFrequency, ConversionRate, MinFrequency, MaxFrequency, SamplesPerCycle, LinearRangeMin, LinearRangeMax;
        }

        public struct WvCaptureSetup
        {
            public int DACFreq, TransferSize, ChannelDataIndex;
            public uint HistogramEnable;
            public int HistogramMaxBin;
            public WvDataFormat DataFormat;
            public int tot_num_acqs, num_bufs_used;
        }

        public struct TNumericEditDefinition
        {
            public string Caption, Hint, Units;
            public double Min, Max, Value;
            public int DecimalPlaces;
            public TNumValueType Type;
            public bool Highlighted, Enabled;
        }

        public struct TSpinEditDefinition
        {
            public string Caption, Hint, Units;
            public double Min, Max, Value, Increment;
            public int DecimalPlaces;
            public TNumValueType Type;
            public bool Highlighted, Enabled;
        }

        public struct TComboBoxDefinition
        {
            public string Caption, Hint, Units;
            public bool Highlighted, Enabled;
            public uint ItemCount;
            public int ItemSelected;
            public string[] ItemList;
            public int[] Values;
        }

        public struct TButtonDefinition
        {
            public string Caption, Hint;
            public bool Enabled;
        }

        public struct TTextDefinition
        {
            public string Text;
            public bool Enabled;
        }

        public struct TCheckBoxDefinition
        {
            public string Caption, Hint;
            public bool Checked, Highlighted, Enabled;
        }

        public struct TRadioButtonDefinition
        {
            public string Caption, Hint;
            public bool Checked, Highlighted, Enabled;
            public int GroupNumber;
        }

        public struct TLevel1RegisterDefinition
        {
            public int Address, Value;
            public string Hint;
            public TRegValueWidth DataWidth, AddressWidth;
            public TRegisterType RegisterType;
            public TRegisterAction Action;
        }

        public struct TSliderDefinition
        {
            public string Caption, Hint, Units;
            public double Min, Max, Value;
            public int Width;
            public bool Enabled;
        }

        public struct TControlDefinition
        {
            public TControlType Type;
            public TNumericEditDefinition NumericEdit;
            public TSpinEditDefinition SpinEdit;
            public TComboBoxDefinition ComboBox;
            public TButtonDefinition Button;
            public TTextDefinition Text;
            public TCheckBoxDefinition CheckBox;
            public TRadioButtonDefinition RadioButton;
            public TLevel1RegisterDefinition Level1Register;
            public TSliderDefinition Slider;
        }

        public class TRegisterTabObject
        {
            public string Caption;
            public int Level, TabIndex;
            public List<TRegisterObject> RegisterObjects = new List<TRegisterObject>();
        }

        public class TRegisterObject
        {
            public TRegisterTabObject TabObject;
            public TControlDefinition Control;
            public int ControlIndex;
        }

        public class TDeviceInfo
        {
            public string Name;
            public int Index, ClockFrequency, SampleWidth;
            public THWType Type;
            public bool FPGATemp, DeviceTemp;
            public TVersion DUTVersion;
            public List<TChannelInfo> ChannelInfo = new List<TChannelInfo>();
            public TADCInfo ADCInfo;
            public TDACInfo DACInfo;
            public List<TRegisterTabObject> RegisterTabObjects = new List<TRegisterTabObject>();
        }

        public class TBoardInfo
        {
            public string Name;
            public int Index;
            public TVersion FirmwareVersion, FPGAVersion;
            public List<TDeviceInfo> DeviceInfo = new List<TDeviceInfo>();
        }

        public class THardwareInfo
        {
            public List<TBoardInfo> BoardInfo = new List<TBoardInfo>();
        }

        public THardwareInfo HardwareInfo = new THardwareInfo();

        private readonly object sync = new object();
        private TBoardInfo board;
        private bool unnamed;
        private bool allowUnnamed;
        private ListDictionary duts = new ListDictionary();
        private Dictionary<int, int[]> registerValues = new Dictionary<int, int[]>();
        private Dictionary<int, int> registerReads = new Dictionary<int, int>();
        private WvDllEventCallback eventCallback;

        public THardwareInterface(bool logEnabled, bool loadFPGA)
        {
            OpenHardware();
            Thread watcher = new Thread(WatchBoardFile);
            watcher.IsBackground = true;
            watcher.Start();
        }

        private static bool BoardFilePresent()
        {
            string path = Environment.GetEnvironmentVariable("WV_BOARD");
            return !String.IsNullOrEmpty(path) && File.Exists(path);
        }

        /// <summary>
        /// Reads the board file again: "board NAME", "device NAME", "unnamed", "dut NAME DESCRIPTION",
        /// "text WORDS" and "register ADDRESS VALUE...", one a line.
        /// </summary>
        public void OpenHardware()
        {
            lock (sync) {
                board = null;
                unnamed = false;
                duts = new ListDictionary();
                registerValues.Clear();
                registerReads.Clear();
                if (BoardFilePresent()) {
                    TBoardInfo newBoard = new TBoardInfo();
                    TDeviceInfo device = new TDeviceInfo();
                    TRegisterTabObject tab = new TRegisterTabObject();
                    bool hasBoard = false, hasDevice = false;
                    device.RegisterTabObjects.Add(tab);
                    foreach (string line in File.ReadAllLines(Environment.GetEnvironmentVariable("WV_BOARD"))) {
                        string[] words = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        if (words.Length == 0) {
                            continue;
                        }
                        string rest = String.Join(" ", words, 1, words.Length - 1);
                        TRegisterObject control = new TRegisterObject();
                        control.TabObject = tab;
                        control.ControlIndex = tab.RegisterObjects.Count;
                        switch (words[0]) {
                        case "board":
                            newBoard.Name = rest;
                            hasBoard = true;
                            break;
                        case "device":
                            device.Name = rest;
                            hasDevice = true;
                            break;
                        case "unnamed":
                            unnamed = true;
                            break;
                        case "dut":
                            duts[words[1]] = String.Join(" ", words, 2, words.Length - 2);
                            break;
                        case "text":
                            control.Control.Type = TControlType.Text;
                            control.Control.Text.Text = rest;
                            control.Control.Text.Enabled = true;
                            tab.RegisterObjects.Add(control);
                            break;
                        case "register":
                            int[] values = new int[words.Length - 2];
                            for (int i = 0; i < values.Length; i++) {
                                values[i] = Int32.Parse(words[i + 2]);
                            }
                            control.Control.Type = TControlType.Level1Register;
                            control.Control.Level1Register.Address = Int32.Parse(words[1]);
                            control.Control.Level1Register.Value = values[0];
                            tab.RegisterObjects.Add(control);
                            registerValues[control.Control.Level1Register.Address] = values;
                            break;
                        }
                    }
                    if (unnamed) {
                        device.Name = "";
                    }
                    if (hasDevice) {
                        newBoard.DeviceInfo.Add(device);
                    }
                    if (hasBoard) {
                        board = newBoard;
                    }
                }
                Publish();
            }
        }

        public void CloseHardware()
        {
            lock (sync) {
                board = null;
                Publish();
            }
        }

        // A board whose device carries no DUT name is listed only once unnamed DUTs are allowed.
        private void Publish()
        {
            HardwareInfo.BoardInfo.Clear();
            if (board != null && (!unnamed || allowUnnamed)) {
                HardwareInfo.BoardInfo.Add(board);
            }
        }

        public void AllowUnnamedDUTs(bool allow)
        {
            lock (sync) {
                allowUnnamed = allow;
                Publish();
            }
        }

        public bool UnnamedDUTAttached
        {
            get { lock (sync) { return board != null && unnamed; } }
        }

        public void SetDUT(int boardIndex, int deviceIndex, string name)
        {
            lock (sync) {
                HardwareInfo.BoardInfo[boardIndex].DeviceInfo[deviceIndex].Name = name;
                unnamed = false;
            }
        }

        public ListDictionary GetSupportedDUTs(int boardIndex)
        {
            lock (sync) {
                ListDictionary copy = new ListDictionary();
                foreach (System.Collections.DictionaryEntry entry in duts) {
                    copy.Add(entry.Key, entry.Value);
                }
                return copy;
            }
        }

        /// <summary>
        /// Returns the register's values in turn, starting over after the last; an address that no
        /// register line names reads 0.
        /// </summary>
        public int ReadRegister(int boardIndex, int deviceIndex, TAccessType access, int address)
        {
            lock (sync) {
                int[] values;
                if (!registerValues.TryGetValue(address, out values)) {
                    return 0;
                }
                int reads;
                registerReads.TryGetValue(address, out reads);
                registerReads[address] = reads + 1;
                return values[reads % values.Length];
            }
        }

        public void SetWvBoardConfigureDllEventCallback(WvDllEventCallback callback)
        {
            lock (sync) {
                eventCallback = callback;
            }
        }

        // Plugging and unplugging: the board file appearing or going is reported to the callback.
        private void WatchBoardFile()
        {
            bool present = BoardFilePresent();
            while (true) {
                Thread.Sleep(500);
                if (BoardFilePresent() != present) {
                    present = !present;
                    Wv_Dll_Event_Param change = new Wv_Dll_Event_Param();
                    change.id = Wv_Dll_Event_Id.WV_DLL_EVENT_HW_CHANGE;
                    change.Field.hw_change.id = present ? Wv_Hw_Change_Id.WV_HW_CHANGE_BOARD_CONNECT : Wv_Hw_Change_Id.WV_HW_CHANGE_BOARD_DISCONNECT;
                    WvDllEventCallback callback;
                    lock (sync) {
                        callback = eventCallback;
                    }
                    if (callback != null) {
                        callback(ref change);
                    }
                }
            }
        }
    }
}
