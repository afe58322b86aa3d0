// Stand-in for the FoxLearn.License library (not served here). It knows no key format, so it refuses every key.
using System;

namespace FoxLearn.License
{
    public enum LicenseType { TRIAL, FULL, LIMITED }

    public static class ComputerInfo
    {
        public static string GetComputerId()
        {
            return Environment.MachineName;
        }
    }

    public class LicenseInfo
    {
        public string ProductKey { get; set; }
    }

    public class KeyValuesClass
    {
        public LicenseType Type { get; set; }
        public DateTime Expiration { get; set; }
    }

    public class KeyManager
    {
        private readonly string computerId;

        public KeyManager(string computerId)
        {
            this.computerId = computerId;
        }

        /// <summary>Reads the key stored in a licence file; returns 0 when one was read, 1 when there is none.</summary>
        public int LoadSuretyFile(string path, ref LicenseInfo info)
        {
            path = path.Replace('\\', System.IO.Path.DirectorySeparatorChar);
            if (!System.IO.File.Exists(path))
                return 1;
            info.ProductKey = System.IO.File.ReadAllText(path).Trim();
            return 0;
        }

        public void SaveSuretyFile(string path, LicenseInfo info)
        {
            System.IO.File.WriteAllText(path.Replace('\\', System.IO.Path.DirectorySeparatorChar), info.ProductKey);
        }

        public bool ValidKey(ref string productKey)
        {
            return false;
        }

        public bool DisassembleKey(string productKey, ref KeyValuesClass kv)
        {
            return false;
        }
    }
}
