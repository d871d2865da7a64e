/*
 * Writes a nested console dump of what a hardware interface reports. Each board prints with its
 * firmware and FPGA versions, then each device with its channels, its ADC or DAC block picked by
 * device type, and its register tabs. The tabs' controls are printed through a switch on control
 * type. DumpBoardInfo is the public entry and drives the whole descent, and each level closes with
 * its own separator line. The other methods are private and each prints one kind of record, so
 * changing one layout means editing only that dumper.
 */
using System;
using System.Collections.Generic;
using WaveVisionHardwareInterface;

namespace WVHardwareInterfaceTest
{
	/// <summary>
	/// Holds only static methods, so an instance adds nothing.
	/// </summary>
	public class WVHardwareTestProgram
	{
		/// <summary>
		/// Boards print in BoardInfo list order; an empty list prints nothing at all, not even a
		/// separator. Each version prints as four dot-joined parts, so major 1, minor 2, release 0,
		/// build 15 shows as 1.2.0.15.
		/// </summary>
		public static void DumpBoardInfo(THardwareInterface HWInfo)
		{
			List<THardwareInterface.TBoardInfo> boardInfo = HWInfo.HardwareInfo.BoardInfo;
			for (int i = 0; i < boardInfo.Count; i++)
			{
				THardwareInterface.TBoardInfo board = boardInfo[i];
				Console.WriteLine("Board Name:   {0}", board.Name);
				Console.WriteLine("Board Index:  {0}", board.Index);
				Console.WriteLine("FW Version:   {0}.{1}.{2}.{3}", board.FirmwareVersion.MajorVersion, board.FirmwareVersion.MinorVersion, board.FirmwareVersion.Release, board.FirmwareVersion.Build);
				Console.WriteLine("FPGA Version: {0}.{1}.{2}.{3}", board.FPGAVersion.MajorVersion, board.FPGAVersion.MinorVersion, board.FPGAVersion.Release, board.FPGAVersion.Build);
				Console.WriteLine("Device Count: {0}", board.DeviceInfo.Count);
				for (int j = 0; j < board.DeviceInfo.Count; j++)
				{
					// A List indexer result cannot be passed by ref, so the element goes through a
					// local and DumpDeviceInfo's ref parameter points at that local.
					THardwareInterface.TDeviceInfo deviceInfo = board.DeviceInfo[j];
					DumpDeviceInfo(ref deviceInfo);
				}
				Console.WriteLine("------------ End of Board ------------");
			}
		}

		/// <summary>
		/// Output order is fixed: device fields, channels, the ADC or DAC block, register tabs,
		/// then the device separator. Device and channel lines are indented, but the ADC, DAC and
		/// tab lines start at column zero.
		/// </summary>
		private static void DumpDeviceInfo(ref THardwareInterface.TDeviceInfo Info)
		{
			Console.WriteLine("   Device Name:   {0}", Info.Name);
			Console.WriteLine("   Device Index:  {0}", Info.Index);
			Console.WriteLine("   Clock Freq:    {0}", Info.ClockFrequency);
			// Only ADC is tested, so any other Type value prints as DAC.
			Console.WriteLine("   Device Type:   {0}", (Info.Type == THardwareInterface.THWType.ADC ? "ADC" : "DAC"));
			Console.WriteLine("   FPGA Temp:     {0}", (Info.FPGATemp ? "Yes" : "No"));
			Console.WriteLine("   Device Temp:   {0}", (Info.DeviceTemp ? "Yes" : "No"));
			Console.WriteLine("   DUT Version:   {0}.{1}.{2}.{3}", Info.DUTVersion.MajorVersion, Info.DUTVersion.MinorVersion, Info.DUTVersion.Release, Info.DUTVersion.Build);
			Console.WriteLine("   Sample Width:  {0}", Info.SampleWidth);
			Console.WriteLine("   Channel Count: {0}", Info.ChannelInfo.Count);
			for (int i = 0; i < Info.ChannelInfo.Count; i++)
			{
				// Same local copy as for devices, for the same ref reason.
				THardwareInterface.TChannelInfo channelInfo = Info.ChannelInfo[i];
				DumpChannelInfo(ref channelInfo);
			}
			// Exactly one of ADCInfo and DACInfo is printed, chosen by the same ADC test. Passing
			// Info.ADCInfo by ref compiles because it is a field reached through the ref
			// parameter, so no local copy is needed here.
			if (Info.Type == THardwareInterface.THWType.ADC)
			{
				DumpADCInfo(ref Info.ADCInfo);
			}
			else
			{
				DumpDACInfo(ref Info.DACInfo);
			}
			// Tabs come from a foreach, so their order is whatever RegisterTabObjects enumerates.
			foreach (THardwareInterface.TRegisterTabObject registerTabObject in Info.RegisterTabObjects)
			{
				DumpTabObject(registerTabObject);
			}
			Console.WriteLine("------------ End of Device ------------");
		}

		/// <summary>
		/// Channel lines use a six-space indent, one step deeper than device lines, and each
		/// channel ends with its own separator.
		/// </summary>
		private static void DumpChannelInfo(ref THardwareInterface.TChannelInfo Info)
		{
			Console.WriteLine("      Channel Name:  {0}", Info.Name);
			Console.WriteLine("      Channel Index: {0}", Info.Index);
			Console.WriteLine("      Acq. Channels: {0}", Info.AcquiredChannels);
			Console.WriteLine("      Min Xfer Size: {0}", Info.MinTransferSize);
			Console.WriteLine("      Max Xfer Size: {0}", Info.MaxTransferSize);
			// The raw enum is printed before its label, so a value other than Binary or
			// OffsetBinary still shows its number even though the label falls back to Two's
			// Complement.
			Console.WriteLine("      Data Format:   {0} ({1})", Info.DataFormat, (Info.DataFormat == THardwareInterface.THWDataFormat.BinaryFormat ? "Binary" : (Info.DataFormat == THardwareInterface.THWDataFormat.OffsetBinaryFormat ? "Offset Binary" : "Two's Complement")));
			Console.WriteLine("------------ End of Channel ------------");
		}

		/// <summary>
		/// HardwareHistogram is printed as Yes or No; the ADC block has no separator of its own and
		/// runs straight into the tab output.
		/// </summary>
		private static void DumpADCInfo(ref THardwareInterface.TADCInfo Info)
		{
			Console.WriteLine("ADC HW Histogram:  {0}", (Info.HardwareHistogram ? "Yes" : "No"));
			Console.WriteLine("ADC Max Bin Count: {0}", Info.MaxHistogramValue);
		}

		private static void DumpDACInfo(ref THardwareInterface.TDACInfo Info)
		{
			// This ClockFrequency belongs to DACInfo and is distinct from the device-level
			// ClockFrequency printed in DumpDeviceInfo.
			Console.WriteLine("DAC Clock Freq:      {0}", Info.ClockFrequency);
			Console.WriteLine("DAC Conversion Rate: {0}", Info.ConversionRate);
			Console.WriteLine("Min Sample Freq:     {0}", Info.MinFrequency);
			Console.WriteLine("Max Sample Freq:     {0}", Info.MaxFrequency);
			Console.WriteLine("Samples/Cycle:       {0}", Info.SamplesPerCycle);
			Console.WriteLine("Min Linear Range:    {0}", Info.LinearRangeMin);
			Console.WriteLine("Max Linear Range:    {0}", Info.LinearRangeMax);
		}

		/// <summary>
		/// BufferSize comes from the caller rather than from Info and is printed between the
		/// transfer size and the channel data index.
		/// </summary>
		private static void DumpCaptureInfo(ref THardwareInterface.WvCaptureSetup Info, int BufferSize)
		{
			Console.WriteLine("Capture DAC Freq:   {0}", Info.DACFreq);
			Console.WriteLine("Capture Xfer Size:  {0}", Info.TransferSize);
			Console.WriteLine("Buffer Size:        {0}", BufferSize);
			Console.WriteLine("Channel Data Index: {0}", Info.ChannelDataIndex);
			// HistogramEnable is compared with 1, so 0 and any other value, such as 2, print No.
			Console.WriteLine("Histogram Enabled:  {0}", (Info.HistogramEnable == 1 ? "Yes" : "No"));
			Console.WriteLine("Histogram Max Bin:  {0}", Info.HistogramMaxBin);
			// Uses the WvDataFormat enum, not THWDataFormat, with the same fallback to Two's
			// Complement for unmatched values.
			Console.WriteLine("Data Format:        {0} ({1})", Info.DataFormat, (Info.DataFormat == THardwareInterface.WvDataFormat.WvBinaryFormat ? "Binary" : (Info.DataFormat == THardwareInterface.WvDataFormat.WvOffsetBinaryFormat ? "Offset Binary" : "Two's Complement")));
			Console.WriteLine("Tot_num_acqs:       {0}", Info.tot_num_acqs);
			Console.WriteLine("Num_bufs_used:      {0}", Info.num_bufs_used);
		}

		/// <summary>
		/// Prints the tab header, then each register in list order with its back-reference check
		/// and its control definition.
		/// </summary>
		private static void DumpTabObject(THardwareInterface.TRegisterTabObject Tab)
		{
			Console.WriteLine("Tab Caption: {0}", Tab.Caption);
			Console.WriteLine("Tab Level:   {0}", Tab.Level);
			Console.WriteLine("Tab Index:   {0}", Tab.TabIndex);
			for (int i = 0; i < Tab.RegisterObjects.Count; i++)
			{
				THardwareInterface.TRegisterObject registerObject = Tab.RegisterObjects[i];
				// Compares the register's TabObject with the tab being dumped via Equals and
				// prints the result, so a register listed under one tab but pointing at another
				// shows False.
				Console.WriteLine("   Tab ptr correct: {0}", (registerObject.TabObject.Equals(Tab) ? "True" : "False"));
				DumpRegisterObject(ref registerObject);
				if (i < Tab.RegisterObjects.Count)
				{
					Console.WriteLine("---------- End Control ----------");
				}
			}
			Console.WriteLine("------------ End Tab ------------");
		}

		/// <summary>
		/// Control is copied to a local first, and DumpControlDefinition's ref parameter points at
		/// that copy.
		/// </summary>
		private static void DumpRegisterObject(ref THardwareInterface.TRegisterObject Register)
		{
			THardwareInterface.TControlDefinition control = Register.Control;
			Console.WriteLine("   ControlIndex:    {0}", Register.ControlIndex);
			DumpControlDefinition(ref control);
		}

		/// <summary>
		/// Calls the dumper for ControlDef.Type, passing the field of the matching name, and
		/// returns. A Type with no case falls through to the Unknown Type line with its raw value,
		/// and only the member matching Type is read.
		/// </summary>
		private static void DumpControlDefinition(ref THardwareInterface.TControlDefinition ControlDef)
		{
			switch (ControlDef.Type)
			{
				case THardwareInterface.TControlType.NumericEdit:
				{
					DumpNumericEdit(ref ControlDef.NumericEdit);
					return;
				}
				case THardwareInterface.TControlType.SpinEdit:
				{
					DumpSpinEdit(ref ControlDef.SpinEdit);
					return;
				}
				case THardwareInterface.TControlType.ComboBox:
				{
					DumpComboBox(ref ControlDef.ComboBox);
					return;
				}
				case THardwareInterface.TControlType.Button:
				{
					DumpButton(ref ControlDef.Button);
					return;
				}
				case THardwareInterface.TControlType.Text:
				{
					DumpText(ref ControlDef.Text);
					return;
				}
				case THardwareInterface.TControlType.Checkbox:
				{
					DumpCheckBox(ref ControlDef.CheckBox);
					return;
				}
				case THardwareInterface.TControlType.RadioButton:
				{
					DumpRadioButton(ref ControlDef.RadioButton);
					return;
				}
				case THardwareInterface.TControlType.Level1Register:
				{
					DumpLevel1Register(ref ControlDef.Level1Register);
					return;
				}
				case THardwareInterface.TControlType.Slider:
				{
					DumpSlider(ref ControlDef.Slider);
					return;
				}
			}
			Console.WriteLine("Unknown Type: {0}", ControlDef.Type);
		}

		private static void DumpNumericEdit(ref THardwareInterface.TNumericEditDefinition Def)
		{
			Console.WriteLine("   NumericEdit:");
			Console.WriteLine("       Caption:     {0}", Def.Caption);
			Console.WriteLine("       Min:         {0}", Def.Min);
			Console.WriteLine("       Max:         {0}", Def.Max);
			Console.WriteLine("       Value:       {0}", Def.Value);
			Console.WriteLine("       Dec Places:  {0}", Def.DecimalPlaces);
			// Type prints Float for anything that is neither Hex nor Integer.
			Console.WriteLine("       Type:        {0}", (Def.Type == THardwareInterface.TNumValueType.Hex ? "Hex" : (Def.Type == THardwareInterface.TNumValueType.Integer ? "Integer" : "Float")));
			Console.WriteLine("       Hint:        {0}", Def.Hint);
			Console.WriteLine("       Units:       {0}", Def.Units);
			Console.WriteLine("       Highlighted: {0}", (Def.Highlighted ? "True" : "False"));
			Console.WriteLine("       Enabled:     {0}", (Def.Enabled ? "True" : "False"));
		}

		private static void DumpSpinEdit(ref THardwareInterface.TSpinEditDefinition Def)
		{
			Console.WriteLine("   SpinEdit:");
			Console.WriteLine("       Caption:     {0}", Def.Caption);
			Console.WriteLine("       Min:         {0}", Def.Min);
			Console.WriteLine("       Max:         {0}", Def.Max);
			Console.WriteLine("       Value:       {0}", Def.Value);
			Console.WriteLine("       Increment:   {0}", Def.Increment);
			Console.WriteLine("       Decimals:    {0}", Def.DecimalPlaces);
			// Same fallback as NumericEdit, but the integer label here is Int, not Integer.
			Console.WriteLine("       Datatype:    {0}", (Def.Type == THardwareInterface.TNumValueType.Hex ? "Hex" : (Def.Type == THardwareInterface.TNumValueType.Integer ? "Int" : "Float")));
			Console.WriteLine("       Hint:        {0}", Def.Hint);
			Console.WriteLine("       Units:       {0}", Def.Units);
			Console.WriteLine("       Highlighted: {0}", (Def.Highlighted ? "True" : "False"));
			Console.WriteLine("       Enabled:     {0}", (Def.Enabled ? "True" : "False"));
		}

		private static void DumpComboBox(ref THardwareInterface.TComboBoxDefinition Def)
		{
			Console.WriteLine("   ComboBox:");
			Console.WriteLine("       Caption:     {0}", Def.Caption);
			Console.WriteLine("       Hint:        {0}", Def.Hint);
			Console.WriteLine("       Units:       {0}", Def.Units);
			Console.WriteLine("       Highlighted: {0}", (Def.Highlighted ? "True" : "False"));
			Console.WriteLine("       Enabled:     {0}", (Def.Enabled ? "True" : "False"));
			Console.WriteLine("       Item Count:  {0}", Def.ItemCount);
			Console.WriteLine("       Selected:    {0}", Def.ItemSelected);
			// ItemCount, not the lengths of ItemList or Values, bounds the loop, so both must hold
			// at least ItemCount entries; with ItemCount 3 the items print as Item 0 to Item 2.
			for (uint i = 0; i < Def.ItemCount; i++)
			{
				Console.WriteLine("       Item {0}:", i);
				Console.WriteLine("          Caption: {0}", Def.ItemList[i]);
				Console.WriteLine("          Value:   {0}", Def.Values[i]);
			}
		}

		/// <summary>
		/// Button and Text definitions print no Highlighted line, unlike most other kinds.
		/// </summary>
		private static void DumpButton(ref THardwareInterface.TButtonDefinition Def)
		{
			Console.WriteLine("   Button:");
			Console.WriteLine("       Caption:     {0}", Def.Caption);
			Console.WriteLine("       Hint:        {0}", Def.Hint);
			Console.WriteLine("       Enabled:     {0}", (Def.Enabled ? "True" : "False"));
		}

		private static void DumpText(ref THardwareInterface.TTextDefinition Def)
		{
			Console.WriteLine("   Text:");
			Console.WriteLine("       Text:        {0}", Def.Text);
			Console.WriteLine("       Enabled:     {0}", (Def.Enabled ? "True" : "False"));
		}

		private static void DumpCheckBox(ref THardwareInterface.TCheckBoxDefinition Def)
		{
			Console.WriteLine("   CheckBox:");
			Console.WriteLine("       Caption:     {0}", Def.Caption);
			Console.WriteLine("       Hint:        {0}", Def.Hint);
			Console.WriteLine("       Checked:     {0}", (Def.Checked ? "True" : "False"));
			Console.WriteLine("       Highlighted: {0}", (Def.Highlighted ? "True" : "False"));
			Console.WriteLine("       Enabled:     {0}", (Def.Enabled ? "True" : "False"));
		}

		private static void DumpRadioButton(ref THardwareInterface.TRadioButtonDefinition Def)
		{
			Console.WriteLine("   RadioButton:");
			Console.WriteLine("       Caption:     {0}", Def.Caption);
			Console.WriteLine("       Hint:        {0}", Def.Hint);
			Console.WriteLine("       Checked:     {0}", (Def.Checked ? "True" : "False"));
			Console.WriteLine("       Group #:     {0}", Def.GroupNumber);
			Console.WriteLine("       Highlighted: {0}", (Def.Highlighted ? "True" : "False"));
			Console.WriteLine("       Enabled:     {0}", (Def.Enabled ? "True" : "False"));
		}

		private static void DumpLevel1Register(ref THardwareInterface.TLevel1RegisterDefinition Def)
		{
			Console.WriteLine("   Level 1 Register:");
			Console.WriteLine("       Address:     {0}", Def.Address);
			Console.WriteLine("       Hint:        {0}", Def.Hint);
			Console.WriteLine("       Value:       {0}", Def.Value);
			// Any width other than Width8 prints as 16-bit, for data and address alike.
			Console.WriteLine("       Data Width:  {0}", (Def.DataWidth == THardwareInterface.TRegValueWidth.Width8 ? "8-bit" : "16-bit"));
			Console.WriteLine("       Addr Width:  {0}", (Def.AddressWidth == THardwareInterface.TRegValueWidth.Width8 ? "8-bit" : "16-bit"));
			// RegisterType prints Read-Write unless it is ReadOnly or WriteOnly, and Action prints
			// Write for anything but Read.
			Console.WriteLine("       Reg Type:    {0}", (Def.RegisterType == THardwareInterface.TRegisterType.ReadOnly ? "Read Only" : (Def.RegisterType == THardwareInterface.TRegisterType.WriteOnly ? "Write Only" : "Read-Write")));
			Console.WriteLine("       Reg Action:  {0}", (Def.Action == THardwareInterface.TRegisterAction.Read ? "Read" : "Write"));
		}

		private static void DumpSlider(ref THardwareInterface.TSliderDefinition Def)
		{
			// Slider prints a Width and, like Button and Text, no Highlighted line.
			Console.WriteLine("   Slider:");
			Console.WriteLine("       Caption:     {0}", Def.Caption);
			Console.WriteLine("       Min:         {0}", Def.Min);
			Console.WriteLine("       Max:         {0}", Def.Max);
			Console.WriteLine("       Value:       {0}", Def.Value);
			Console.WriteLine("       Hint:        {0}", Def.Hint);
			Console.WriteLine("       Units:       {0}", Def.Units);
			Console.WriteLine("       Width:       {0}", Def.Width);
			Console.WriteLine("       Enabled:     {0}", (Def.Enabled ? "True" : "False"));
		}

		/// <summary>
		/// Returns the binary text of Value, left-padded with zeros to Width. For example, 5 with
		/// Width 8 gives 00000101. Width never truncates: 300 with Width 8 stays 100101100.
		/// Widening to long keeps values with the top bit set positive, so they print as 32 digits
		/// with no sign.
		/// </summary>
		private static string UIntToBinaryString(uint Value, int Width)
		{
			// A negative Width makes PadLeft throw ArgumentOutOfRangeException; Width 0 returns
			// the bare digits, so Value 0 gives 0.
			return Convert.ToString((long)Value, 2).PadLeft(Width, '0');
		}
	}
}
