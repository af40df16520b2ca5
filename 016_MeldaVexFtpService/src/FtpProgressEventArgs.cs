/*
 * Carries the figures of one progress report of an FTP transfer to event subscribers. Every figure
 * is fixed when the report is built. Skip is the only value a handler can change, and it is false
 * until a handler sets it.
 */
using System;

namespace MeldaVex.FtpService
{
    /// <summary>
    /// The progress of a running transfer; a subscriber sets Skip to stop it.
    /// </summary>
    public class FtpProgressEventArgs : EventArgs
    {
        public FtpProgressEventArgs(int filesTransferred, long length, double bytesPerSecond, long bytesTransferred,
            double percentage, double totalPercentage, long totalSize, TimeSpan remainingTime)
        {
            FilesTransferred = filesTransferred;
            Length = length;
            BytesPerSecond = bytesPerSecond;
            BytesTransferred = bytesTransferred;
            Percentage = percentage;
            TotalPercentage = totalPercentage;
            TotalSize = totalSize;
            RemainingTime = remainingTime;
        }

        public int FilesTransferred { get; }
        public long Length { get; }
        public double BytesPerSecond { get; }
        public long BytesTransferred { get; }
        public double Percentage { get; }
        public double TotalPercentage { get; }
        public long TotalSize { get; }
        public TimeSpan RemainingTime { get; }
        /// <summary>
        /// Settable so a handler can answer the report; the other properties are read-only.
        /// </summary>
        public bool Skip { get; set; }
    }
}
