/*
 * Declares the operations an FTP client offers: connecting, uploading and downloading files,
 * listing, deleting, renaming, sizing files, creating and checking directories, and version
 * updates. The TransferCompleted event reports finished transfers. Cancel and CloseConnection end
 * work in progress or the session.
 */
using System.Collections.Generic;
using WNClassLibrary;

namespace MeldaVex.FtpService
{
    public interface IFtpService
    {
        event TransferCompletedEventHandler TransferCompleted;

        void Cancel();

        void CloseConnection();

        bool Connect(string localPath, string remotePath, string transferMask);

        bool Connect(string rootDir);

        bool Upload(string[] fileNames);

        List<FileInformation> Download(FileInformation[] fileNames);

        List<FileInformation> Download(FileInformation[] fileNames, string mask);

        bool DownloadFile(string fileName, string remoteDir, string destDir);

        int DownloadFiles(string[] fileNames, string remoteDir, string destDir);

        bool DeleteFiles(string ftpDir, string[] fileNames);

        long GetFileSize(string ftpDir, string fileName);

        string GetRootDir();

        /// <summary>
        /// Has the same signature as FtpAccount.GetDirFileSize, which returns -1 for an unknown
        /// name.
        /// </summary>
        long GetDirFileSize(string filename);

        FileInformation[] GetFileList(string directory, string filemask);


        bool FilesAvailable();

        bool RenameFile(string oldFilename, string newFilename);
        bool DownloadUpdate(string destPath, string version);
        void UploadVersion(string username, string deviceName, string version);

        bool MakeDir(string dir);
        bool DirectoryExists(string dir);
    }
}
