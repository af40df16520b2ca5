// Stand-in for the item type that the ComponentPro libraries (paid, not served here) return from
// IRemoteFileSystem.ListDirectory and GetItemInfo.
using System;

namespace ComponentPro.IO
{
    public class RemoteFileInfo
    {
        public string Name { get; set; }
        public DateTime LastWriteTime { get; set; }
        public long Length { get; set; }
        public bool IsDirectory { get; set; }
    }
}
