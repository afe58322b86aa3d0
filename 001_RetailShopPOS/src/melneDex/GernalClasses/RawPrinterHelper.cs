using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace melneDex.GernalClasses
{
    /// <summary>
    /// Sends raw bytes (printer commands such as the cash-drawer kick) to a printer queue,
    /// unchanged, through the CUPS client: lp -d printer -o raw.
    /// </summary>
    public static class RawPrinterHelper
    {
        /// <summary>
        /// Copies dwCount bytes from pBytes and queues them on szPrinterName. True when the
        /// queue accepted them.
        /// </summary>
        public static bool SendBytesToPrinter(string szPrinterName, IntPtr pBytes, int dwCount)
        {
            byte[] bytes = new byte[dwCount];
            Marshal.Copy(pBytes, bytes, 0, dwCount);
            try
            {
                ProcessStartInfo info = new ProcessStartInfo("lp", "-s -o raw -d \"" + szPrinterName + "\"");
                info.UseShellExecute = false;
                info.RedirectStandardInput = true;
                using (Process lp = Process.Start(info))
                {
                    lp.StandardInput.BaseStream.Write(bytes, 0, dwCount);
                    lp.StandardInput.Close();
                    lp.WaitForExit();
                    return lp.ExitCode == 0;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
