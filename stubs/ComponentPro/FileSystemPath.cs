// Stand-in for ComponentPro.IO.FileSystemPath of the ComponentPro libraries (paid, not served
// here): joins remote paths with "/".
namespace ComponentPro.IO
{
    public static class FileSystemPath
    {
        public static string Combine(string path1, string path2)
        {
            if (string.IsNullOrEmpty(path1))
                return path2;
            if (string.IsNullOrEmpty(path2))
                return path1;
            return path1.TrimEnd('/', '\\') + "/" + path2.TrimStart('/', '\\');
        }
    }
}
