/*
 * Gives one account a lazily built FTP or SFTP client that connects, lists, uploads, downloads,
 * renames and deletes remote files, and reports progress and results through events. Uploads are
 * staged: files from the local LOG folder go to remote TMP, and each one is renamed into remote
 * LOG once its size matches, after which the local copy is deleted. Downloads run the other way,
 * from remote LOG into local TMP. Each file's size is checked and a short file is resumed, then
 * the remote copy is deleted and the file is moved into a local destination folder. The Connect
 * overloads open the session the other methods use, and locPath, set by SetLocalPath or the
 * three-argument Connect, is the root for every local path. Cancel raises a flag that the progress
 * handler and the slice loops check.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MHSingleton;
using WNClassLibrary;
using ComponentPro.IO;
using ComponentPro.Net;

namespace MeldaVex.FtpService
{
    /// <summary>
    /// Uses the Ftp settings and the FileList collection it inherits. FileList is filled by the
    /// three-argument Connect and pruned by CheckDownloadedFiles as files arrive.
    /// </summary>
    public class AtpService : FtpAccount, IFtpService, IDisposable
    {
        /// <summary>
        /// Assigned to Timeout on both client types when the client is first built.
        /// </summary>
        private const int KONST_TIMEOUT = 120000;

        /// <summary>
        /// Passed to MhFunctions.GetSlices to split file lists into batches. Each batch is
        /// transferred and then checked before the next one starts.
        /// </summary>
        private const int TRANSFER_SLICES = 10;
        /// <summary>
        /// UpdateFilename builds names from this prefix; version "2.1.3" gives
        /// "SetupRemoteService_2_1_3.exe".
        /// </summary>
        private const string FTP_UPDATEFILE = "SetupRemoteService_";
        private readonly bool isServer;

        /// <summary>
        /// Set by Cancel and reset to false at the start of most operations. It is read by
        /// DoOnFtpClientProgress and before each slice in Download and DownloadFiles.
        /// </summary>
        private bool canceled;
        private IRemoteFileSystem ftpClient;
        /// <summary>
        /// Set to the current time when a local delete fails. CanConnect refuses to connect while
        /// this value is later than midnight today, so one failure blocks connections until the day
        /// ends. A null value never blocks.
        /// </summary>
        private DateTime? lastErrorOnDelete;
        /// <summary>
        /// Local root folder; the LOG and TMP subfolders under it hold outgoing and incoming files.
        /// </summary>
        private string locPath;
        /// <summary>
        /// Refreshed from CheckNetworkState on every successful CanConnect.
        /// </summary>
        private bool isFastWifi;

        public delegate void FtpProgressEventHandler(object sender, FtpProgressEventArgs e);

        /// <summary>
        /// Builds the client on first access and reuses it until Dispose clears the field. Sftp or
        /// Ftp is chosen only at creation, so a later change to the server settings does not switch
        /// the client type. The progress handler is attached once per created client.
        /// </summary>
        protected IRemoteFileSystem FtpClient
        {
            get
            {
                if (ftpClient != null)
                {
                    return ftpClient;
                }
                if (IsSFtp)
                {
                    ftpClient = new Sftp
                    {
                        Timeout = KONST_TIMEOUT,
                    };
                }
                else
                {
                    ftpClient = new Ftp
                    {
                        Timeout = KONST_TIMEOUT,
                        AbortTimeout = 5000,
                    };
                }
                // A failure while setting the encoding or attaching the handler is only logged,
                // and the client is still returned and cached, possibly without progress events.
                try
                {
                    ftpClient.Encoding = System.Text.Encoding.GetEncoding("ISO-8859-1");
                    ftpClient.Progress += DoOnFtpClientProgress;
                }
                catch (Exception exception)
                {
                    SingletonProvider<MhErrorLogger>.Instance.Add(exception);
                }
                return ftpClient;
            }
        }

        public bool IsFastWifi
        {
            get
            {
                return this.isFastWifi;
            }
        }

        /// <summary>
        /// True when the server name starts with "sftp" in any letter case, or when the Ssh flag is
        /// set. An empty or null server name gives false even if Ssh is set.
        /// </summary>
        public bool IsSFtp
        {
            get
            {
                return !string.IsNullOrEmpty(Ftp.FtpServer) &&
                       (Ftp.FtpServer.ToLower().StartsWith("sftp") || Ftp.Ssh);
            }
        }

        /// <summary>
        /// Uses the field rather than FtpClient, so cancelling never creates a client; with no
        /// client yet only the flag is set.
        /// </summary>
        public void Cancel()
        {
            this.canceled = true;
            this.ftpClient?.Cancel();
        }

        /// <summary>
        /// Success is judged by checking that the directory exists afterwards. Exceptions from
        /// either call are not caught.
        /// </summary>
        public bool MakeDir(string dir)
        {
            FtpClient.CreateDirectory(dir);
            return FtpClient.DirectoryExists(dir);
        }

        public bool DirectoryExists(string dir)
        {
            return FtpClient.DirectoryExists(dir);
        }

        /// <summary>
        /// Promotes uploaded files by listing the whole remote TMP folder, not just the current
        /// slice, so leftovers from earlier runs are picked up as well. A file is promoted only
        /// when a local LOG file of the same name and size exists. A failure on one file raises a
        /// Cancel-mode event with the files promoted so far, and the loop goes on. If the listing
        /// returns null, the result is empty and no event is raised.
        /// </summary>
        private List<FileInformation> CheckUploadedFiles()
        {
            List<FileInformation> infos = new List<FileInformation>();
            FileInformation[] arrayFiles = GetFileList(@"TMP", @"*.*");
            if (arrayFiles != null)
            {
                foreach (FileInformation fi in arrayFiles)
                {
                    try
                    {
                        FileInfo fiLocal = new FileInfo(MhFunctions.PathCombine(locPath, @"LOG", fi.Filename));
                        // Short-circuit order matters: the rename runs only after the existence
                        // and size checks, and the local file is deleted only if the rename
                        // succeeded.
                        if (fiLocal.Exists && fiLocal.Length == fi.Size &&
                            RenameFile(@"TMP/" + fiLocal.Name, @"LOG/" + fiLocal.Name))
                        {
                            infos.Add(fi);
                            DeleteLocalFile(fiLocal);
                        }
                    }
                    catch (Exception ex)
                    {
                        InvokeTransferCompleted(new TransferCompletedEventArgs(infos, TransferModes.Upload,
                            SucessModes.Cancel, ex.Message));
                        SingletonProvider<MhErrorLogger>.Instance.Add(ex);
                    }
                }
                // The Success event is raised only when at least one file was promoted.
                if (infos.Any())
                {
                    InvokeTransferCompleted(new TransferCompletedEventArgs(infos, TransferModes.Upload,
                        SucessModes.Success));
                }
            }
            return infos;
        }
        public void SetLocalPath(string configDataPath)
        {
            locPath = configDataPath;
        }

        public event TransferCompletedEventHandler TransferCompleted;

        private void InvokeTransferCompleted(TransferCompletedEventArgs e)
        {
            // The handler is copied to a local first, so an unsubscribe on another thread between
            // the check and the call cannot cause a null call.
            var handler = TransferCompleted;
            handler?.Invoke(this, e);
        }

        public event FtpProgressEventHandler OnFtpProgress;

        /// <summary>
        /// Converts the library's progress arguments into FtpProgressEventArgs. With no subscriber
        /// it returns at once, so the canceled flag is not checked here; Cancel itself still stops
        /// the client.
        /// </summary>
        private void DoOnFtpClientProgress(object sender, FileSystemProgressEventArgs e)
        {
            if (OnFtpProgress == null) return;
            FtpProgressEventArgs eArg = new FtpProgressEventArgs(e.FilesTransferred, e.Length, e.BytesPerSecond,
                e.BytesTransferred, e.Percentage, e.TotalPercentage, e.TotalSize, e.RemainingTime);
            OnFtpProgress(sender, eArg);
            // Either a subscriber setting Skip or the canceled flag aborts the client's current
            // operation.
            if (eArg.Skip || this.canceled)
            {
                this.ftpClient.Cancel();
            }
        }


        public AtpService(string configFile, string password, bool isServer) : base(configFile, password)
        {
            // The licence is registered before any client can be built through FtpClient.
            CompProLicence.Register();
            this.isServer = isServer;
        }

        public AtpService(AccountParams accountParams, bool isServer) : base(accountParams)
        {
            CompProLicence.Register();
            this.isServer = isServer;
        }

        public bool IsConnected()
        {
            return FtpClient.IsConnected;
        }

        /// <summary>
        /// Refuses when the client is busy or a local delete failed today. Otherwise it connects
        /// and authenticates if not yet connected, probes the network, and clears the canceled
        /// flag. When a session is already open, the connect step is skipped but isFastWifi and
        /// canceled are still refreshed. Any exception is logged, a disconnect is attempted with
        /// its own errors swallowed, and false is returned.
        /// </summary>
        private bool CanConnect()
        {
            try
            {
                if (!FtpClient.IsBusy && !(lastErrorOnDelete > DateTime.Today))
                {
                    if (!FtpClient.IsConnected)
                    {
                        // A null or zero port fails this test and falls back to the client's
                        // default port.
                        if (Ftp.Port > 0)
                        {
                            FtpClient.Connect(Ftp.FtpHost, Ftp.Port.Value);
                        }
                        else
                        {
                            FtpClient.Connect(Ftp.FtpHost);
                        }

                        FtpClient.Authenticate(Ftp.Username, Ftp.Password);
                    }

                    if (FtpClient.IsConnected)
                    {
                        isFastWifi = CheckNetworkState();
                    }

                    canceled = false;
                    return FtpClient.IsConnected;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                SingletonProvider<MhErrorLogger>.Instance.Add(ex);
                try
                {
                    FtpClient.Disconnect();
                }
                catch
                {
                    //do nothing
                }
                return false;
            }
        }

        /// <summary>
        /// Returns true by default; subclasses can override it to report a slower network, and the
        /// result lands in isFastWifi.
        /// </summary>
        protected virtual bool CheckNetworkState()
        {
            return true;
        }

        /// <summary>
        /// Reading this creates the client if none exists yet.
        /// </summary>
        public bool IsReady => !FtpClient.IsBusy;

        /// <summary>
        /// Prefixes a slash, so rootDir "data" becomes "/data". An empty rootDir leaves the current
        /// remote directory unchanged.
        /// </summary>
        public bool Connect(string rootDir)
        {
            if (CanConnect())
            {
                if (FtpClient.IsConnected && !string.IsNullOrEmpty(rootDir))
                {
                    FtpClient.SetCurrentDirectory("/" + rootDir);
                }
                return FtpClient.IsConnected;
            }
            return false;
        }


        /// <summary>
        /// Stores localPath even when the connection fails. It always switches to "/" plus the
        /// configured root, which is just "/" when none is configured, and then fills FileList from
        /// remotePath if one is given.
        /// </summary>
        public bool Connect(string localPath, string remotePath, string transferMask)
        {
            locPath = localPath;
            if (CanConnect() && FtpClient.IsConnected)
            {
                FtpClient.SetCurrentDirectory("/" + Ftp.FtpRootDir);
                if (!string.IsNullOrEmpty(remotePath))
                {
                    FillFileList(remotePath, transferMask);
                }
                return true;
            }
            return false;
        }

        public bool Connect()
        {
            if (CanConnect())
            {
                // Unlike the three-argument overload, the directory is changed only when a root
                // directory is configured.
                if (FtpClient.IsConnected && !string.IsNullOrEmpty(Ftp.FtpRootDir))
                {
                    FtpClient.SetCurrentDirectory("/" + Ftp.FtpRootDir);
                }
                return FtpClient.IsConnected;
            }
            return false;
        }


        /// <summary>
        /// Clears FileList before listing, so after a failure the list is empty or partial. A
        /// failure also closes the connection. Directories are skipped and only files are kept.
        /// </summary>
        private void FillFileList(string directory, string filemask)
        {
            try
            {
                FileList.Clear();
                var listFiles = FtpClient.ListDirectory(directory, new NameSearchCondition(filemask));
                foreach (var file in listFiles)
                {
                    var info = new FileInformation
                    {
                        Filename = file.Name,
                        Date = file.LastWriteTime,
                        Size = file.Length,
                        IsDirectory = file.IsDirectory,
                    };
                    if (!info.IsDirectory)
                    {
                        FileList.Add(info);
                    }
                }
            }
            catch (Exception ex)
            {
                SingletonProvider<MhErrorLogger>.Instance.Add(ex);
                CloseConnection();
            }
        }


        /// <summary>
        /// Lists like FillFileList but returns a new array and leaves FileList untouched. An empty
        /// folder gives an empty array, while an error is logged and gives null without
        /// disconnecting.
        /// </summary>
        public FileInformation[] GetFileList(string directory, string filemask)
        {
            try
            {
                var files = new List<FileInformation>();
                var listFiles = FtpClient.ListDirectory(directory, new NameSearchCondition(filemask));
                foreach (var file in listFiles)
                {
                    var info = new FileInformation
                    {
                        Filename = file.Name,
                        Date = file.LastWriteTime,
                        Size = file.Length,
                        IsDirectory = file.IsDirectory,
                    };
                    if (!info.IsDirectory)
                    {
                        files.Add(info);
                    }
                }
                return files.ToArray();
            }
            catch (Exception ex)
            {
                SingletonProvider<MhErrorLogger>.Instance.Add(ex);
                return null;
            }
        }

        /// <summary>
        /// Reflects the last FillFileList, minus the entries CheckDownloadedFiles has already
        /// removed.
        /// </summary>
        public bool FilesAvailable()
        {
            return FileList.Any();
        }

        /// <summary>
        /// On failure it logs, closes the connection and returns false. Callers that loop over
        /// Delete share that disconnect.
        /// </summary>
        public bool Delete(string filename)
        {
            try
            {
                FtpClient.DeleteFile(filename);
                return true;
            }
            catch (Exception ex)
            {
                SingletonProvider<MhErrorLogger>.Instance.Add(ex);
                CloseConnection();
                return false;
            }
        }

        /// <summary>
        /// Goes through FtpClient, so it builds a client if none exists before checking the
        /// connection.
        /// </summary>
        public void CloseConnection()
        {
            if (FtpClient.IsConnected)
            {
                FtpClient.Disconnect();
            }
        }

        public string GetRootDir()
        {
            return Ftp.FtpRootDir;
        }

        /// <summary>
        /// Sends names relative to local LOG into remote TMP with resume, batch by batch. If a
        /// batch throws, each of its files is resumed on its own. CheckUploadedFiles then promotes
        /// whatever arrived intact. An exception in that fallback escapes to the outer catch, which
        /// skips the remaining batches and returns false. True means no exception, not that every
        /// file was promoted.
        /// </summary>
        public bool Upload(string[] fileNames)
        {
            try
            {
                canceled = false;
                foreach (var slice in MhFunctions.GetSlices(fileNames, TRANSFER_SLICES))
                {
                    TransferOptions to = new TransferOptions
                    {
                        FileOverwriteMode = FileOverwriteMode.Resume
                    };
                    try
                    {
                        FtpClient.Upload(Path.Combine(locPath, "LOG"), false, slice,
                            @"TMP", to);
                    }
                    catch
                    {
                        foreach (var s in slice)
                        {
                            FileInfo fi = new FileInfo(Path.Combine(locPath, "LOG", s));
                            FtpClient.ResumeUploadFile(fi.FullName, FileSystemPath.Combine(@"TMP", fi.Name));
                        }
                    }
                    CheckUploadedFiles();
                }
                return true;
            }
            catch (Exception ex)
            {
                SingletonProvider<MhErrorLogger>.Instance.Add(ex);
                return false;
            }
        }

        /// <summary>
        /// Uploads from locPath itself, not its LOG folder, straight to remotePath, overwriting
        /// existing files. Unless keepLocal is set, each local file is deleted after all batches
        /// only if the remote size equals the local length. GetFileSize returns 0 or -1 on a
        /// missing item or an error, so such files are kept. For example, a 2048-byte local file
        /// with a 1024-byte remote copy stays.
        /// </summary>
        public bool Upload(string[] fileNames, string remotePath, bool keepLocal = false)
        {
            try
            {
                canceled = false;
                foreach (var slice in MhFunctions.GetSlices(fileNames, TRANSFER_SLICES))
                {
                    TransferOptions to = new TransferOptions
                    {
                        FileOverwriteMode = FileOverwriteMode.Overwrite
                    };
                    try
                    {
                        FtpClient.Upload(locPath, false, slice, remotePath, to);
                    }
                    catch
                    {
                        foreach (var s in slice)
                        {
                            FileInfo fi = new FileInfo(Path.Combine(locPath, s));
                            FtpClient.ResumeUploadFile(fi.FullName, FileSystemPath.Combine(remotePath, fi.Name));
                        }
                    }
                }
                if (!keepLocal)
                {
                    foreach (var fileName in fileNames)
                    {
                        var size = GetFileSize(remotePath, fileName);

                        FileInfo fi = new FileInfo(Path.Combine(locPath, fileName));
                        if (size == fi.Length)
                        {
                            DeleteLocalFile(fi);
                        }
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                SingletonProvider<MhErrorLogger>.Instance.Add(ex);
                return false;
            }
        }

        /// <summary>
        /// Uploads into the current remote directory under the same name. Success means the
        /// returned byte count equals the local length. Exceptions give false and are not logged.
        /// </summary>
        public bool Upload(FileInfo fileInfo)
        {
            try
            {
                canceled = false;
                return FtpClient.UploadFile(fileInfo.FullName, fileInfo.Name) == fileInfo.Length;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Uploads under a temporary name and renames it afterwards, so "report.csv" is sent as
        /// "report.inprocess" and then renamed remotely to "report.csv". The extension is replaced,
        /// not appended.
        /// </summary>
        public bool UploadAndRename(FileInfo fileInfo)
        {
            try
            {
                canceled = false;
                string orgName = fileInfo.Name;
                string dir = fileInfo.DirectoryName;
                string newname = Path.GetFileNameWithoutExtension(fileInfo.Name) + ".inprocess";
                // MoveTo also updates fileInfo, so the following Upload sends the ".inprocess"
                // name. The local file keeps that name afterwards.
                fileInfo.MoveTo(Path.Combine(dir, newname));
                if (this.Upload(fileInfo))
                {
                    return RenameFile(newname, orgName);
                }
            }
            catch (Exception ex)
            {
                SingletonProvider<MhErrorLogger>.Instance.Add(ex);
            }
            return false;
        }

        /// <summary>
        /// Files land in locPath's LOG folder.
        /// </summary>
        public List<FileInformation> Download(FileInformation[] fileNames)
        {
            return Download(fileNames, @"LOG");
        }

        /// <summary>
        /// Always pulls from remote LOG into local TMP with resume; destDir affects only the final
        /// local move. The canceled flag is checked before each batch. A failing batch is logged
        /// and the loop continues, so the result holds only the files confirmed by
        /// CheckDownloadedFiles.
        /// </summary>
        public List<FileInformation> Download(FileInformation[] fileNames, string destDir)
        {
            canceled = false;
            List<FileInformation> infos = new List<FileInformation>();
            try
            {
                foreach (var slice in MhFunctions.GetSlices(fileNames, TRANSFER_SLICES))
                {
                    try
                    {
                        if (canceled)
                        {
                            break;
                        }
                        TransferOptions to = new TransferOptions
                        {
                            FileOverwriteMode = FileOverwriteMode.Resume
                        };
                        var sliceNames = slice.Select(p => p.Filename).ToArray();
                        try
                        {
                            // The trailing separator marks the target as a directory path for the
                            // batch download.
                            FtpClient.Download(@"LOG", false, sliceNames, Path.Combine(locPath, "TMP") + Path.DirectorySeparatorChar, to);
                        }
                        catch
                        {
                            foreach (var s in sliceNames)
                            {
                                FtpClient.ResumeDownloadFile(FileSystemPath.Combine(@"LOG", s), Path.Combine(locPath, "TMP", s));
                            }
                        }
                        infos.AddRange(CheckDownloadedFiles(slice, destDir));
                    }
                    catch (Exception ex)
                    {
                        SingletonProvider<MhErrorLogger>.Instance.Add(ex);
                    }
                }
                return infos;
            }
            catch (Exception ex)
            {
                SingletonProvider<MhErrorLogger>.Instance.Add(ex);
                return infos;
            }
        }

        /// <summary>
        /// For each expected file in local TMP, it makes one more resume attempt when the file is
        /// shorter than the listed size. Once sizes match and the remote copy is deleted, the file
        /// is reported, moved into destDir and removed from FileList. A per-file exception raises a
        /// Cancel-mode event with the files done so far, and a Success event follows only if any
        /// file was completed.
        /// </summary>
        private List<FileInformation> CheckDownloadedFiles(FileInformation[] files, string destDir)
        {
            List<FileInformation> outputfiles = new List<FileInformation>();
            foreach (FileInformation fileInformation in files)
            {
                try
                {
                    FileInfo fi = new FileInfo(MhFunctions.PathCombine(locPath, @"TMP", fileInformation.Filename));
                    if (fi.Exists)
                    {
                        if (fi.Length < fileInformation.Size) //auto-Resume
                        {
                            try
                            {
                                FtpClient.ResumeDownloadFile(Path.Combine(@"LOG", fileInformation.Filename),
                                    Path.Combine(locPath, @"TMP", fi.Name));
                                // Refresh is needed because FileInfo caches its length, and the
                                // following size check must see the resumed data.
                                fi.Refresh();
                            }
                            catch (Exception ex)
                            {
                                SingletonProvider<MhErrorLogger>.Instance.Add(ex);
                            }
                        }
                        // The remote copy is deleted before the local move. A failed delete leaves
                        // the file in TMP and unreported.
                        if (fi.Length == fileInformation.Size && this.Delete(@"LOG/" + fi.Name))
                        {
                            outputfiles.Add(fileInformation);
                            try
                            {
                                fi.MoveTo(MhFunctions.PathCombine(locPath, destDir, fi.Name));
                                if (FileList != null)
                                {
                                    FileInformation info = this.FileList.Find(p => p.Filename == fileInformation.Filename);
                                    if (info != null)
                                    {
                                        FileList.Remove(info);
                                    }
                                }
                            }
                            catch
                            {
                                // When the first move fails, an existing file of the same name in
                                // destDir is deleted and the move is tried once more. If that
                                // retry throws, it lands in the outer per-file catch.
                                if (File.Exists(MhFunctions.PathCombine(locPath, destDir, fi.Name)))
                                {
                                    File.Delete(MhFunctions.PathCombine(locPath, destDir, fi.Name));
                                }
                                fi.MoveTo(MhFunctions.PathCombine(locPath, destDir, fi.Name));
                                if (FileList != null)
                                {
                                    FileInformation info = this.FileList.Find(p => p.Filename == fileInformation.Filename);
                                    if (info != null)
                                    {
                                        FileList.Remove(info);
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    InvokeTransferCompleted(new TransferCompletedEventArgs(outputfiles, TransferModes.Download,
                        SucessModes.Cancel, ex.Message));
                    SingletonProvider<MhErrorLogger>.Instance.Add(ex);
                }
            }
            if (outputfiles.Count > 0)
            {
                InvokeTransferCompleted(new TransferCompletedEventArgs(outputfiles, TransferModes.Download,
                    SucessModes.Success));
            }
            return outputfiles;
        }

        /// <summary>
        /// A zero-byte download counts as failure because success requires a positive byte count.
        /// </summary>
        public bool DownloadFile(string fileName, string remoteDir, string destDir)
        {
            try
            {
                canceled = false;
                return FtpClient.DownloadFile(FileSystemPath.Combine(remoteDir, fileName),
                    Path.Combine(destDir, fileName)) > 0;
            }
            catch (Exception ex)
            {
                SingletonProvider<MhErrorLogger>.Instance.Add(ex);
                return false;
            }
        }

        /// <summary>
        /// Returns the number of files downloaded with overwrite, or -1 if an error escapes the
        /// batch loop. If a batch throws, each of its files is resumed on its own and counted when
        /// the resume returns more than zero bytes.
        /// </summary>
        public int DownloadFiles(string[] fileNames, string remoteDir, string destDir)
        {
            canceled = false;
            int dloadCnt = 0;
            try
            {
                TransferOptions to = new TransferOptions
                {
                    FileOverwriteMode = FileOverwriteMode.Overwrite
                };
                foreach (string[] slice in MhFunctions.GetSlices(fileNames, TRANSFER_SLICES))
                {
                    if (canceled)
                    {
                        break;
                    }
                    try
                    {
                        FileSystemTransferStatistics st = FtpClient.Download(remoteDir, false, slice,
                            destDir + Path.DirectorySeparatorChar, to);
                        dloadCnt += st.FilesProcessed;
                    }
                    catch (Exception ex)
                    {
                        foreach (var s in slice)
                        {
                            try
                            {
                                if (FtpClient.ResumeDownloadFile(FileSystemPath.Combine(remoteDir, s),
                                    Path.Combine(destDir, s)) > 0)
                                {
                                    dloadCnt++;
                                }
                            }
                            catch
                            {
                                // The logged exception is the batch failure ex, since this inner
                                // catch captures none of its own.
                                SingletonProvider<MhErrorLogger>.Instance.Add(ex,
                                    MhLogEntry.MessageStatus.Warning);
                            }
                        }
                    }
                }
                return dloadCnt;
            }
            catch (Exception ex)
            {
                SingletonProvider<MhErrorLogger>.Instance.Add(ex);
                return -1;
            }
        }

        /// <summary>
        /// A null name list returns false and raises no event. Otherwise a Success event is always
        /// raised, even when nothing was deleted, and the return value says whether any file was.
        /// For example, ftpDir "in" and name "a.txt" deletes "in/a.txt". An exception raises a
        /// Cancel event with a null list and is rethrown.
        /// </summary>
        public bool DeleteFiles(string ftpDir, string[] fileNames)
        {
            try
            {
                List<FileInformation> infos = new List<FileInformation>();
                canceled = false;
                if (fileNames == null)
                    return false;
                string dir = string.IsNullOrEmpty(ftpDir) ? "" : ftpDir + "/";
                foreach (string s in fileNames)
                {
                    if (Delete(dir + s))
                    {
                        infos.Add(new FileInformation
                        {
                            Filename = s
                        });
                    }
                }
                InvokeTransferCompleted(new TransferCompletedEventArgs(infos, TransferModes.Delete,
                    SucessModes.Success));
                return infos.Any();
            }
            catch (Exception ex)
            {
                InvokeTransferCompleted(new TransferCompletedEventArgs(null, TransferModes.Delete,
                    SucessModes.Cancel, ex.Message));
                throw;
            }
        }

        /// <summary>
        /// Returns 0 when the client reports no item and -1 when the lookup throws. Callers
        /// comparing against a real length therefore never match in those cases.
        /// </summary>
        public long GetFileSize(string ftpDir, string fileName)
        {
            try
            {
                canceled = false;
                var item = FtpClient.GetItemInfo(FtpAccount.EnsureDelimiter(ftpDir, "/") + fileName);
                return item == null ? 0 : item.Length;
            }
            catch (Exception ex)
            {
                SingletonProvider<MhErrorLogger>.Instance.Add(ex);
                return -1;
            }
        }

        /// <summary>
        /// Deletes any existing target first, so the rename replaces it; the two steps are not
        /// atomic. Failures return false without logging.
        /// </summary>
        public bool RenameFile(string oldFilename, string newFilename)
        {
            try
            {
                canceled = false;
                if (FtpClient.FileExists(newFilename))
                {
                    FtpClient.DeleteFile(newFilename);
                }
                FtpClient.Rename(oldFilename, newFilename);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// A failed delete is logged as a warning and records the time, which makes CanConnect
        /// refuse for the rest of the day.
        /// </summary>
        private void DeleteLocalFile(FileInfo fi)
        {
            try
            {
                canceled = false;
                fi.Delete();
            }
            catch (Exception ex)
            {
                lastErrorOnDelete = DateTime.Now;
                SingletonProvider<MhErrorLogger>.Instance.Add(ex, MhLogEntry.MessageStatus.Warning);
            }
        }


        /// <summary>
        /// Returns false when the update file for this version is already in destPath. Otherwise it
        /// deletes every other file in destPath except the "0_"-prefixed copy. It returns true if
        /// that copy exists, or else downloads it from the current remote directory. For version
        /// "3.2" the remote name is "SetupRemoteService_3_2.exe" and the local one is
        /// "0_SetupRemoteService_3_2.exe".
        /// </summary>
        public bool DownloadUpdate(string destPath, string version)
        {
            try
            {
                canceled = false;
                string filename = UpdateFilename(version);
                if (!File.Exists(FtpAccount.EnsureDelimiter(destPath, "\\") + filename))
                {
                    DirectoryInfo di = new DirectoryInfo(destPath);
                    FileInfo[] files = di.GetFiles("*.*");
                    bool found = false;
                    foreach (FileInfo file in files)
                    {
                        if (file.Name.Equals("0_" + filename))
                        {
                            found = true;
                        }
                        else
                        {
                            file.Delete();
                        }
                    }
                    return found || FtpClient.DownloadFile(filename,
                               FtpAccount.EnsureDelimiter(destPath, "\\") + "0_" + filename) > 0;
                }
                return false;
            }
            catch (Exception ex)
            {
                SingletonProvider<MhErrorLogger>.Instance.Add(ex);
                return false;
            }
        }

        /// <summary>
        /// Uploads a two-line log holding the version and the current time. It is named from the
        /// user and device with spaces turned into underscores, so "user one" on "tablet 2" gives
        /// "user_one_tablet_2.log". An empty username does nothing, and other errors are logged.
        /// </summary>
        public void UploadVersion(string username, string deviceName, string version)
        {
            if (string.IsNullOrEmpty(username))
            {
                return;
            }
            try
            {
                canceled = false;
                using (MemoryStream ms = new MemoryStream())
                {
                    using (StreamWriter sw = new StreamWriter(ms))
                    {
                        sw.WriteLine(version);
                        sw.WriteLine(DateTime.Now);
                        // Flush pushes the writer's buffer into the stream, and rewinding is
                        // needed because the upload reads from the current position, which would
                        // otherwise be the end.
                        sw.Flush();
                        ms.Seek(0, SeekOrigin.Begin);
                        FtpClient.UploadFile(ms, username.Replace(' ', '_') + "_" + deviceName.Replace(' ', '_') + ".log");
                    }
                }
            }
            catch (Exception ex)
            {
                SingletonProvider<MhErrorLogger>.Instance.Add(ex);
            }
        }

        /// <summary>
        /// Virtual, so subclasses can change the update naming scheme used by DownloadUpdate.
        /// </summary>
        protected virtual string UpdateFilename(string version)
        {
            return FTP_UPDATEFILE + version.Replace('.', '_') + ".exe";
        }

        #region IDisposable implementation
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        ~AtpService()
        {
            this.Dispose(false);
        }
        /// <summary>
        /// Only the disposing path does any work; the finalizer call does nothing. Clearing the
        /// field makes any later FtpClient access build a new client.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                ftpClient?.Dispose();
                ftpClient = null;
                this.CloseConnection();
            }
        }
        #endregion
    }
}
