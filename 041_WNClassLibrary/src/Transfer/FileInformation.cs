using System;

namespace WNClassLibrary
{
    /// <summary>
    /// An entry of a remote directory listing.
    /// </summary>
    [Serializable]
    public class FileInformation
    {
        public string Filename { get; set; }
        public DateTime Date { get; set; }
        public long Size { get; set; }
        public bool IsDirectory { get; set; }
    }
}
