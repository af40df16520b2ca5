/*
 * Defines the payloads raised when transfers finish. One event carries the whole batch of files
 * and the other a single file name, and both report the direction from TransferModes and the
 * outcome from SucessModes. Every property is get-only and set once in the constructor. The
 * optional message defaults to null, so handlers have to allow for a missing message.
 */
using System;
using System.Collections.Generic;

namespace WNClassLibrary
{
    public enum TransferModes
    {
        Upload,
        Download,
        Move,
        Delete
    }

    public enum SucessModes
    {
        Success,
        Cancel
    }

    public delegate void TransferCompletedEventHandler(object sender, TransferCompletedEventArgs e);

    /// <summary>
    /// The files of a finished transfer, its direction and whether it succeeded.
    /// </summary>
    public class TransferCompletedEventArgs : EventArgs
    {
        public TransferCompletedEventArgs(List<FileInformation> files, TransferModes transferMode, SucessModes sucess, string messageString = null)
        {
            // The caller's list reference is stored as it is, so later changes to that list show
            // through Files.
            Files = files;
            TransferMode = transferMode;
            Sucess = sucess;
            MessageString = messageString;
        }

        public List<FileInformation> Files { get; }
        public TransferModes TransferMode { get; }
        public SucessModes Sucess { get; }
        public string MessageString { get; }
    }

    public delegate void FileTransferCompletedEventHandler(object sender, FileTransferCompletedEventArgs e);

    /// <summary>One file of a transfer: its name, the direction and whether it went through.</summary>
    public class FileTransferCompletedEventArgs : EventArgs
    {
        public FileTransferCompletedEventArgs(string filename, TransferModes transferMode, SucessModes sucess, string messageString = null)
        {
            // The name is stored without any check, and null is accepted.
            Filename = filename;
            TransferMode = transferMode;
            Sucess = sucess;
            MessageString = messageString;
        }

        public string Filename { get; }
        public TransferModes TransferMode { get; }
        public SucessModes Sucess { get; }
        public string MessageString { get; }
    }
}
