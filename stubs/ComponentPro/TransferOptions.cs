// Stand-in for ComponentPro.IO.TransferOptions and FileOverwriteMode of the ComponentPro
// libraries (paid, not served here): how IRemoteFileSystem.Upload/Download treat an existing
// target, and how Zip.ExtractAll lays out the files.
namespace ComponentPro.IO
{
    public enum FileOverwriteMode
    {
        /// <summary>The whole file is sent again.</summary>
        Overwrite,
        /// <summary>A shorter target gets only the missing rest; an equal one is left alone.</summary>
        Resume,
    }

    public class TransferOptions
    {
        public TransferOptions()
        {
            Recursive = true;
            KeepTree = true;
        }

        /// <param name="recursive">take entries in sub folders too</param>
        /// <param name="keepTree">recreate the folders; else every file lands in the target folder</param>
        public TransferOptions(bool recursive, bool keepTree)
        {
            Recursive = recursive;
            KeepTree = keepTree;
        }

        public FileOverwriteMode FileOverwriteMode { get; set; }

        internal bool Recursive { get; }

        internal bool KeepTree { get; }
    }
}
