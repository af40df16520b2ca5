// Stand-in for ComponentPro.IO.IRemoteFileSystem of the ComponentPro libraries (paid, not served
// here): what Ftp and Sftp offer to 016 AtpService.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ComponentPro.IO
{
    public delegate void FileSystemProgressEventHandler(object sender, FileSystemProgressEventArgs e);

    public interface IRemoteFileSystem : IDisposable
    {
        Encoding Encoding { get; set; }
        bool IsConnected { get; }
        bool IsBusy { get; }

        event FileSystemProgressEventHandler Progress;

        void Connect(string host);
        void Connect(string host, int port);
        void Authenticate(string userName, string password);
        void Disconnect();
        void Cancel();

        void SetCurrentDirectory(string path);
        void CreateDirectory(string path);
        bool DirectoryExists(string path);
        IEnumerable<RemoteFileInfo> ListDirectory(string path, NameSearchCondition condition);
        RemoteFileInfo GetItemInfo(string path);
        bool FileExists(string path);
        void DeleteFile(string path);
        void Rename(string oldPath, string newPath);

        long UploadFile(string localPath, string remotePath);
        long UploadFile(Stream source, string remotePath);
        long ResumeUploadFile(string localPath, string remotePath);
        long DownloadFile(string remotePath, string localPath);
        long ResumeDownloadFile(string remotePath, string localPath);
        FileSystemTransferStatistics Upload(string localDir, bool recursive, string[] names, string remoteDir,
            TransferOptions options);
        FileSystemTransferStatistics Download(string remoteDir, bool recursive, string[] names, string localDir,
            TransferOptions options);
    }
}
