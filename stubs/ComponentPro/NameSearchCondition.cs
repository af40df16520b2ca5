// Stand-in for ComponentPro.IO.NameSearchCondition of the ComponentPro libraries (paid, not
// served here): a file name mask with * and ?, case-insensitive; "*.*" matches every name.
using System.Text.RegularExpressions;

namespace ComponentPro.IO
{
    public class NameSearchCondition
    {
        private readonly Regex regex;

        public NameSearchCondition(string mask)
        {
            if (string.IsNullOrEmpty(mask) || mask == "*.*")
                mask = "*";
            regex = new Regex("^" + Regex.Escape(mask).Replace(@"\*", ".*").Replace(@"\?", ".") + "$",
                RegexOptions.IgnoreCase);
        }

        public bool Matches(string name)
        {
            return regex.IsMatch(name);
        }
    }
}
