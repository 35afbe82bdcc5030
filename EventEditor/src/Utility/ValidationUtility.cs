using System.IO;
using System.Text.RegularExpressions;

namespace EventEditor.Utility
{
    /// <summary>Checks of what the user types in.</summary>
    public static class ValidationUtility
    {
        private static readonly Regex IpAddress = new Regex(@"^((25[0-5]|2[0-4]\d|1\d\d|[1-9]?\d)\.){3}(25[0-5]|2[0-4]\d|1\d\d|[1-9]?\d)(:\d{1,5})?$");

        /// <summary>True for an IPv4 address, with an optional port, that can stand in a URL.</summary>
        public static bool IpAddressValidation(string address) => address != null && IpAddress.IsMatch(address);

        /// <summary>True for a folder that exists.</summary>
        public static bool FolderValidation(string folder) => !string.IsNullOrEmpty(folder) && Directory.Exists(folder);
    }
}
