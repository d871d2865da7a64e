/*
 * Runs the hardware test program's entry point against a board file written here and checks its
 * console report of the board, the device, the tab pointers, two registers and one text control.
 * Console output is captured in a StringWriter and restored in finally, so a failure inside the
 * program still leaves later tests writing to the real console.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

namespace WindowsFormsApplication1.Tests
{
    public class DiagnosticsTests
    {
        [Fact]
        public void PrintsTheBoardItsDeviceAndEveryControlOfTheRegisterTab()
        {
            File.WriteAllText(Bench.BoardFile, "board TestBoard\ndevice TestAdc\nregister 300 7\nregister 301 9\ntext 1 CHANNEL_NAME probe\n");
            StringWriter output = new StringWriter();
            TextWriter console = Console.Out;
            Console.SetOut(output);
            try {
                typeof(WVHardwareInterfaceTest.WVHardwareTestProgram).Assembly.EntryPoint.Invoke(null, null);
            }
            finally {
                Console.SetOut(console);
            }
            string printed = output.ToString();
            Assert.Contains("Board Name:   TestBoard", printed);
            Assert.Contains("Device Name:   TestAdc", printed);
            Assert.Equal(3, Regex.Matches(printed, "Tab ptr correct: True").Count);
            Assert.Matches(@"Level 1 Register:\s+Address:\s+300\b", printed);
            Assert.Matches(@"Level 1 Register:\s+Address:\s+301\b", printed);
            // Only the two registers in the file are reported.
            Assert.Equal(2, Regex.Matches(printed, "Level 1 Register:").Count);
            Assert.Matches(@"Text:\s+Text:\s+1 CHANNEL_NAME probe", printed);
        }
    }
}
