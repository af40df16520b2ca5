using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MeldaVex.DBLoader;
using MHSingleton;
using WNClassLibrary;

namespace MeldaVex.FtpService
{
    /// <summary>
    /// A way files go between this program and the devices: send the waiting files, receive the
    /// files meant for this side, delete files.
    /// </summary>
    public interface ITransferChannel
    {
        event TransferCompletedEventHandler TransferCompleted;

        event FileTransferCompletedEventHandler FileTransferCompleted;

        string Name();

        bool IsEnabled();

        bool PrepareConnection(bool upload, bool download);

        bool IsReady(TransferModes transferMode);

        void SendFiles();

        List<FileInformation> ReceiveFiles();

        void DeleteFiles(string dir, string mask);

        void Cancel();

        void CloseConnection();
    }

    /// <summary>
    /// The FTP channel of a database program (account in IniPath/ftp.xml, files in DataPath/LOG):
    /// this side's files (0_ on the server, 1_ on a device) go up into the server's LOG folder
    /// (through TMP), the other side's files come down from there into DataPath/LOG.
    /// </summary>
    public class ModuleFtpChannel : ITransferChannel
    {
        protected readonly DbController controller;
        protected FtpParams account;
        protected FtpService ftp;

        protected ModuleFtpChannel(DbController controller)
        {
            this.controller = controller;
        }

        public event TransferCompletedEventHandler TransferCompleted;

        public event FileTransferCompletedEventHandler FileTransferCompleted;

        protected IDevInfo DevInfo => controller.DevInfo;

        protected string LogPath => Path.Combine(DevInfo.Config.DataPath, "LOG");

        /// <summary>The prefix of the files this side writes.</summary>
        protected string OwnPrefix => DevInfo.IsServer ? "0_" : "1_";

        /// <summary>The prefix of the files this side receives.</summary>
        protected string OtherPrefix => DevInfo.IsServer ? "1_" : "0_" + DevInfo.Config.DeviceName + "_";

        public bool IsSftp => ftp != null && ftp.IsSFtp;

        public virtual string Name()
        {
            return "FTP";
        }

        public bool IsEnabled()
        {
            return ftp != null && !string.IsNullOrEmpty(account?.FtpServer);
        }

        /// <summary>Reads the account from ftp.xml.</summary>
        public void Configuration(bool isServer)
        {
            account = new FtpParams(Path.Combine(DevInfo.Config.IniPath, "ftp.xml"));
            ftp = new FtpService(account, isServer);
            ftp.SetLocalPath(DevInfo.Config.DataPath);
            ftp.TransferCompleted += (sender, e) => TransferCompleted?.Invoke(this, e);
        }

        public string GetRootDir()
        {
            return account?.FtpRootDir ?? "";
        }

        /// <summary>True when the folder (with LOG and TMP) is on the server or could be made.</summary>
        public bool CheckFtpDir(string dir)
        {
            try
            {
                if (!ftp.Connect(""))
                    return false;
                foreach (var sub in new[] { "", "LOG", "TMP" })
                {
                    var path = "/" + MhFunctions.EnsureDelimiter(dir, "/") + sub;
                    if (!ftp.DirectoryExists(path) && !ftp.MakeDir(path))
                        return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                SingletonProvider<MhErrorLogger>.Instance.Add(ex);
                return false;
            }
            finally
            {
                ftp.CloseConnection();
            }
        }

        public bool PrepareConnection(bool upload, bool download)
        {
            if (ftp == null)
                return false;
            bool connected = ftp.Connect();
            if (!connected)
                InvokeFileTransferCompleted(account.FtpServer, upload ? TransferModes.Upload : TransferModes.Download,
                    SucessModes.Cancel, "Keine Verbindung zum FTP-Server");
            return connected;
        }

        /// <summary>No transfer is running: the channel is closed, or open and not busy.</summary>
        public bool IsReady(TransferModes transferMode)
        {
            return ftp != null && (!ftp.IsConnected() || ftp.IsReady);
        }

        public void SendFiles()
        {
            var dir = new DirectoryInfo(LogPath);
            if (!dir.Exists)
                return;
            var files = dir.GetFiles(OwnPrefix + "*").Select(p => p.Name).ToArray();
            if (files.Length == 0)
                return;
            if (!ftp.Upload(files))
                InvokeFileTransferCompleted(string.Join(", ", files), TransferModes.Upload, SucessModes.Cancel, "Fehler beim Senden");
        }

        public List<FileInformation> ReceiveFiles()
        {
            var files = ftp.GetFileList("LOG", OtherPrefix + "*");
            if (files == null || files.Length == 0)
                return new List<FileInformation>();
            return ftp.Download(files);
        }

        public void DeleteFiles(string dir, string mask)
        {
            var files = ftp.GetFileList(dir, mask);
            if (files != null && files.Length > 0)
                ftp.DeleteFiles(dir, files.Select(p => p.Filename).ToArray());
        }

        public void Cancel()
        {
            ftp?.Cancel();
        }

        public void CloseConnection()
        {
            ftp?.CloseConnection();
        }

        protected void InvokeFileTransferCompleted(string fileName, TransferModes mode, SucessModes sucess, string message)
        {
            FileTransferCompleted?.Invoke(this, new FileTransferCompletedEventArgs(fileName, mode, sucess, message));
        }
    }

    /// <summary>The data channel of the sync (the device files).</summary>
    public class ModuleFtpChannelMh : ModuleFtpChannel
    {
        private ModuleFtpChannelMh(DbController controller) : base(controller)
        {
        }

        public static ModuleFtpChannelMh NewInstance(DbController controller)
        {
            return new ModuleFtpChannelMh(controller);
        }
    }

    /// <summary>
    /// The service channel: the device registrations (.inf files) and the program updates
    /// (there is no update server here: none are found).
    /// </summary>
    public class ModuleFtpChannelSrv : ModuleFtpChannel
    {
        private ModuleFtpChannelSrv(DbController controller) : base(controller)
        {
        }

        public static ModuleFtpChannelSrv NewInstance(DbController controller, bool isSftp)
        {
            var channel = new ModuleFtpChannelSrv(controller);
            channel.Configuration(controller.DevInfo.IsServer);
            return channel;
        }

        public override string Name()
        {
            return "Service";
        }

        /// <summary>Sends this side's .inf files into the server's LOG folder.</summary>
        public void SendInfFiles()
        {
            var dir = new DirectoryInfo(LogPath);
            if (!dir.Exists || !PrepareConnection(true, false))
                return;
            var files = dir.GetFiles("*.inf").Select(p => p.Name).ToArray();
            if (files.Length > 0)
                ftp.Upload(files);
        }

        /// <summary>Fetches the devices' .inf files from the server's LOG folder.</summary>
        public void ReceiveInfFiles(string rootDir)
        {
            if (!ftp.IsConnected() && !PrepareConnection(false, true))
                return;
            var files = ftp.GetFileList("LOG", OtherPrefix + "*.inf");
            if (files != null && files.Length > 0)
                ftp.Download(files);
        }

        /// <summary>True when the server holds a registration file of the device key.</summary>
        public bool DeviceKeyAvailable(string deviceKey)
        {
            try
            {
                if (!PrepareConnection(false, true))
                    return false;
                var files = ftp.GetFileList("LOG", "*" + deviceKey + "*");
                return files != null && files.Length > 0;
            }
            finally
            {
                CloseConnection();
            }
        }

        public bool GetUpdates(DbController cont, string username, string version)
        {
            return false;
        }

        public void InstallUpdates(WNClassLibrary.ControllerBase cont)
        {
        }
    }
}
