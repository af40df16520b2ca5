// Stand-in for FileSystemProgressEventArgs, FileSystemTransferStatistics, TransferConfirmEventArgs
// and TransferConfirmNextActions of the ComponentPro libraries (paid, not served here): progress
// and results of the stand-in transfers and of Zip.ExtractAll.
using System;

namespace ComponentPro.IO
{
    public class FileSystemProgressEventArgs : EventArgs
    {
        /// <summary>Files finished so far in this operation.</summary>
        public int FilesTransferred { get; internal set; }
        /// <summary>Length of the current file.</summary>
        public long Length { get; internal set; }
        /// <summary>Bytes of the current file sent so far.</summary>
        public long BytesTransferred { get; internal set; }
        public double BytesPerSecond { get; internal set; }
        /// <summary>Percent of the current file.</summary>
        public double Percentage { get; internal set; }
        /// <summary>Percent of all bytes of this operation.</summary>
        public double TotalPercentage { get; internal set; }
        /// <summary>Bytes of all files of this operation.</summary>
        public long TotalSize { get; internal set; }
        public TimeSpan RemainingTime { get; internal set; }
    }

    public class FileSystemTransferStatistics
    {
        public int FilesProcessed { get; internal set; }
        public int TotalFiles { get; internal set; }
    }

    public enum TransferConfirmNextActions
    {
        /// <summary>The answer when no handler gives one: the existing file stays.</summary>
        Skip,
        /// <summary>Overwrite this and every further existing file.</summary>
        YesAll,
    }

    /// <summary>Raised when a target file exists already.</summary>
    public class TransferConfirmEventArgs : EventArgs
    {
        public TransferConfirmEventArgs(string targetPath)
        {
            TargetPath = targetPath;
        }

        public string TargetPath { get; }

        public TransferConfirmNextActions NextAction { get; set; }
    }
}
