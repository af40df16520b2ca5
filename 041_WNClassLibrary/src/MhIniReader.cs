using System.IO;
using System.Text;

namespace WNClassLibrary
{
    /// <summary>
    /// Reads an ini file and hands each "name=value" entry to the delegate; sections, comments
    /// (";") and a missing file are passed over.
    /// </summary>
    public class MhIniReader
    {
        public delegate void IniEntryDelegate(string name, string value);

        public MhIniReader(string filename, IniEntryDelegate entryDelegate)
        {
            if (!File.Exists(filename))
            {
                return;
            }
            foreach (var line in File.ReadAllLines(filename, Encoding.Default))
            {
                var text = line.Trim();
                int pos = text.IndexOf('=');
                if (text.StartsWith(";") || text.StartsWith("[") || pos <= 0)
                {
                    continue;
                }
                entryDelegate(text.Substring(0, pos).Trim(), text.Substring(pos + 1).Trim());
            }
        }
    }
}
