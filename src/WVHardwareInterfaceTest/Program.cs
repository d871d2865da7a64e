using WaveVisionHardwareInterface;

namespace WVHardwareInterfaceTest
{
    static class Program
    {
        /// <summary>
        /// Opens the hardware interface with the panel's settings (log enabled, no FPGA load) and
        /// prints what it reports.
        /// </summary>
        static void Main()
        {
            WVHardwareTestProgram.DumpBoardInfo(new THardwareInterface(true, false));
        }
    }
}
