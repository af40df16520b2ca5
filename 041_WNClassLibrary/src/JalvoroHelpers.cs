using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;

namespace WNClassLibrary
{
    /// <summary>Message ids of the sync's transfer steps.</summary>
    public enum SYSMESS
    {
        SYNC_CHECKDEVKEY = 1201,
        SYNC_REMOVE_FILES = 1202,
        SYNC_CHANNEL_FILETRANSFER = 1203,
        SYNC_CHANNEL_FILETRANSFER_ERR = -1203,
        SYNC_SEND_FILES = 1204
    }

    /// <summary>A dictionary that can be serialized (sent as an action parameter).</summary>
    [Serializable]
    public class SerializableDict<TKey, TValue> : Dictionary<TKey, TValue>
    {
        public SerializableDict()
        {
        }

        protected SerializableDict(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }

    public enum StartingOption
    {
        Normal,
        Silent
    }

    /// <summary>Starts a program of the suite beside this one unless it runs already.</summary>
    public static class ClassProcesses
    {
        public static bool CheckRunningProcess(string exeName, StartingOption option, string args)
        {
            string name = Path.GetFileNameWithoutExtension(exeName);
            if (Process.GetProcessesByName(name).Any()
                || Process.GetProcessesByName("mono").Concat(Process.GetProcessesByName("mono-sgen")).Any(p => RunsAssembly(p, exeName)))
                return true;
            string path = Path.Combine(MeldaVex.PlattformExtensions.MHWinExtensions.GetApplicationPath(), exeName);
            if (!File.Exists(path))
                return false;
            var info = new ProcessStartInfo(path, args) { UseShellExecute = false };
            if (option == StartingOption.Silent)
                info.WindowStyle = ProcessWindowStyle.Minimized;
            Process.Start(info);
            return true;
        }

        /// <summary>
        /// Under Mono a program runs as mono/mono-sgen with its exe on the command line
        /// (/proc/&lt;id&gt;/cmdline).
        /// </summary>
        private static bool RunsAssembly(Process process, string exeName)
        {
            try
            {
                return File.ReadAllText("/proc/" + process.Id + "/cmdline").Split('\0')
                    .Any(a => Path.GetFileName(a).Equals(exeName, StringComparison.OrdinalIgnoreCase));
            }
            catch (Exception)
            {
                return false;
            }
        }
    }

    /// <summary>The steps a controller can be asked to run again (after a new database).</summary>
    public static class WNWorkFlowClass
    {
        public static class ControlActions
        {
            public const int Login = 303;
        }

        public static class Workflows
        {
            public const int Globals_Main = 1;
        }
    }

    public static partial class UnitTypeDefs
    {
        /// <summary>Functions the template dialogs ask for (PdfInstallieren = the template copy).</summary>
        public enum TypFunktion
        {
            PdfInstallieren = 711,
            RefreshOrderView = 713
        }
    }

    /// <summary>Helpers of the remote service.</summary>
    public static class JalvoroExtensions
    {
        /// <summary>None for a null value (an action without parameter travels as type 0).</summary>
        public static string ObjectToBase64(this object value)
        {
            if (value == null)
                return null;
            using (var ms = new MemoryStream())
            {
                new BinaryFormatter().Serialize(ms, value);
                return Convert.ToBase64String(ms.ToArray());
            }
        }

        public static T FromBase64String<T>(this string text)
        {
            using (var ms = new MemoryStream(Convert.FromBase64String(text)))
            {
                return (T)new BinaryFormatter().Deserialize(ms);
            }
        }

        public static void SaveToFile(this string text, string fileName, Encoding encoding)
        {
            MhFunctions.SaveToFile(text, fileName, encoding);
        }

        public static byte[] SaveToByteArray(this string fileName)
        {
            return File.ReadAllBytes(fileName);
        }

        public static bool IsImagefile(this string fileName)
        {
            var ext = Path.GetExtension(fileName)?.ToLowerInvariant();
            return ext == ".png" || ext == ".jpg" || ext == ".jpeg" || ext == ".bmp" || ext == ".gif" || ext == ".tif" || ext == ".tiff";
        }

        public static int GetVersionNumber(this string version)
        {
            return MhFunctions.GetVersionNumber(version);
        }

        /// <summary>The text with the character at index replaced.</summary>
        public static string ChangeChar(this string text, char c, int index)
        {
            if (text == null || index < 0 || index >= text.Length)
                return text;
            var chars = text.ToCharArray();
            chars[index] = c;
            return new string(chars);
        }

        /// <summary>True when every character of the text is one of the allowed.</summary>
        public static bool IsSubsetOf(this string text, string allowed)
        {
            return text != null && text.All(allowed.Contains);
        }

        /// <summary>The text cut at both characters: "a (b) c" gives "a ", "b", " c".</summary>
        public static string[] SplitParts(this string text, char open, char close)
        {
            return text.Split(open, close);
        }

        /// <summary>The text between the first start and the next end after it; null when missing.</summary>
        public static string Between(this string text, string start, string end)
        {
            int from = text.IndexOf(start, StringComparison.Ordinal);
            if (from < 0)
                return null;
            from += start.Length;
            int to = text.IndexOf(end, from, StringComparison.Ordinal);
            return to < 0 ? text.Substring(from) : text.Substring(from, to - from);
        }

        public static string Between(this string text, char quote)
        {
            return text.Between(quote.ToString(), quote.ToString());
        }

        public static bool Contains(this string text, string value, StringComparison comparison)
        {
            return text.IndexOf(value, comparison) >= 0;
        }
    }
}
