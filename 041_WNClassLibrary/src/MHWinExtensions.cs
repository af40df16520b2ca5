using System;
using System.IO;
using System.Reflection;
using Microsoft.Win32;

namespace MeldaVex.PlattformExtensions
{
    /// <summary>
    /// Helpers around the Windows platform: registry and program folder.
    /// </summary>
    public static partial class MHWinExtensions
    {
        /// <summary>
        /// Opens a key of the 32-bit registry view for reading; null when it does not exist.
        /// </summary>
        public static RegistryKey Open32Key(RegistryKey root, string subKey)
        {
            var hive = root.Name.StartsWith("HKEY_CURRENT_USER") ? RegistryHive.CurrentUser : RegistryHive.LocalMachine;
            return RegistryKey.OpenBaseKey(hive, RegistryView.Registry32).OpenSubKey(subKey);
        }

        /// <summary>
        /// The folder of the program, ending with a delimiter.
        /// </summary>
        public static string GetApplicationPath()
        {
            return AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
        }
    }

    /// <summary>
    /// Helpers around Windows Forms programs.
    /// </summary>
    public static class MHWinFormExtensions
    {
        /// <summary>
        /// The version of the running program, as "major.minor.build".
        /// </summary>
        public static string GetAssemblyVersion()
        {
            var version = (Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly()).GetName().Version;
            return version.ToString(3);
        }
    }
}
