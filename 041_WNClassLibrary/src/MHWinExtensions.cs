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
        public enum OsType
        {
            Windows,
            WinEmbeddedCE,
            Unix
        }

        public static OsType GetOsType()
        {
            switch (Environment.OSVersion.Platform)
            {
                case PlatformID.WinCE:
                    return OsType.WinEmbeddedCE;
                case PlatformID.Unix:
                case PlatformID.MacOSX:
                    return OsType.Unix;
                default:
                    return OsType.Windows;
            }
        }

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

namespace MeldaVex.PlattformExtensions
{
    /// <summary>Finds the data file of a blob record in a folder.</summary>
    public static class BlobFileFinder
    {
        /// <summary>
        /// The file of the record's file in the folder: the file name, else the id with the file's
        /// extension, else the record's name; null when none is there.
        /// </summary>
        public static FileInfo GetBlobfile(string directory, string id, string fileName, string name)
        {
            var candidates = new[]
            {
                Path.GetFileName(fileName ?? ""),
                string.IsNullOrEmpty(id) ? null : id + Path.GetExtension(fileName ?? ""),
                name
            };
            foreach (var candidate in candidates)
            {
                if (string.IsNullOrEmpty(candidate))
                    continue;
                var path = Path.Combine(directory, candidate);
                if (File.Exists(path))
                    return new FileInfo(path);
            }
            return null;
        }
    }
}
