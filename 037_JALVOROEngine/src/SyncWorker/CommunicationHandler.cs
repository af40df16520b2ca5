/*
 * Manages the channels that synchronise data files, plus a separate service channel for info files
 * and program updates. The constructor subscribes to controller change notifications and fills
 * Channels with one configured FTP channel. That channel's SFTP flag then picks the protocol of
 * the service channel. Every channel reports per-file results through
 * ChannelFileTransferCompleted, which turns them into status messages. The shared rootDir is
 * refreshed whenever a channel is configured or synchronised, and it decides demo mode. The static
 * SrvChannelLock serialises service-channel work across all instances.
 */
using MHSingleton;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using WNClassLibrary;
using MeldaVex.DBLoader;
using MeldaVex.FtpService;
using JALVORO.BaseClasses;

namespace JALVORO.Engine.SyncWorker
{
    public class CommunicationHandler : CtrlBaseModul
    {
        /// <summary>
        /// Static, so one lock covers every handler instance. It guards the service-channel calls
        /// in TransferServiceFiles, CheckUpdates and ReadyForNewDevice, but not the data-channel
        /// work in SyncTransferFiles.
        /// </summary>
        private static object SrvChannelLock = new object();

        private readonly ModuleFtpChannelSrv serviceChannel;
        /// <summary>
        /// Root directory of the current FTP account. It is set by FillCommunicationChannels,
        /// ReloadFtpChannel, CheckFtpDirectorys and SyncTransferFiles, and TransferServiceFiles
        /// uses it as the target for received info files. It stays null if channel setup fails
        /// before GetRootDir is reached.
        /// </summary>
        private string rootDir;

        private StatusEventHandler sh;

        public CommunicationHandler(DbController cont)
            : base(cont)
        {
            this.Channels = new List<ITransferChannel>();

            // Subscribed before the channels exist. A later notification with ChangeId 1046
            // rebuilds the FTP channel.
            Ctrl.OnNotifyChange += new ControllerBase.NotifyChangeEventHandler(this.CtrlDoOnNotifyChange);

            // Channels must be filled first, because their SFTP flag chooses the protocol of the
            // service channel. If filling fails, true is returned, so the service channel falls
            // back to SFTP.
            bool isSftp = this.InternalFillCommunicationChannels();

            this.serviceChannel = ModuleFtpChannelSrv.NewInstance(cont, isSftp);

            // Only per-file events are wired for the service channel, so the "n Dateien" summary
            // messages come only from entries in Channels.
            this.serviceChannel.FileTransferCompleted += new FileTransferCompletedEventHandler(this.ChannelFileTransferCompleted);
        }

        protected DbController Controller
        {
            get
            {
                // Null when the controller is not a DbController.
                return base.Ctrl as DbController;
            }
        }

        protected IDevInfo DevInfo
        {
            get
            {
                // Yields null when Controller is null.
                return this.Controller?.DevInfo;
            }
        }

        protected StatusEventHandler Sh
        {
            get
            {
                // Looked up by name in the data provider on first use and then cached. If the
                // lookup yields nothing usable, the field stays null and the lookup is repeated on
                // the next access. All callers use ?., so status messages are then silently
                // dropped.
                return this.sh ?? (this.sh = Ctrl.DataProvider.GetDataModul("StatusEventHandler") as StatusEventHandler);
            }
        }

        /// <summary>
        /// Data-transfer channels. They are filled once in the constructor, and ReloadFtpChannel
        /// swaps the channel named "FTP" for a newly configured one.
        /// </summary>
        protected List<ITransferChannel> Channels { get; }


        /// <summary>
        /// Übertrage die Service-Dateien zum Server (*.inf, Benutzer-*.prl)
        /// </summary>
        public void TransferServiceFiles()
        {
            lock (SrvChannelLock)
            {
                try
                {
                    // Info files are sent first and then received into rootDir, the current
                    // account directory.
                    this.serviceChannel.SendInfFiles();
                    this.serviceChannel.ReceiveInfFiles(this.rootDir);
                }
                finally
                {
                    // Runs even when sending or receiving threw: the connection is closed and
                    // InstallUpdates runs after it. Any exception is rethrown once the finally
                    // block ends.
                    this.serviceChannel.CloseConnection();
                    this.serviceChannel.InstallUpdates(this.Ctrl);
                }
            }
        }

        /// <summary>
        /// Überprüfe nach neuen Updates auf dem Server
        /// </summary>
        public bool CheckUpdates()
        {
            lock (SrvChannelLock)
            {
                try
                {
                    if (this.serviceChannel != null)
                    {
                        // Current version and username both come from DataModulHandleUpdates and
                        // are passed to the server query.
                        DataModulHandleUpdates updateDataModul = new DataModulHandleUpdates(this.Controller);

                        string version = updateDataModul.GetCurrentVersion();

                        return this.serviceChannel.GetUpdates(this.Controller, updateDataModul.GetUsername(), version);
                    }
                }
                catch(Exception ex)
                {
                    // Any exception is logged and swallowed, so the caller gets false, the same as
                    // a false result from GetUpdates.
                    SingletonProvider<MhErrorLogger>.Instance.Add(ex);
                }
            }

            return false;
        }

        /// <summary>
        /// Überprüfe, ob der Verbindungsserver zur Neuanmeldung eines Gerätes bereit ist.
        /// </summary>
        /// <returns>null: bereit, sonst die Meldung, warum nicht bereit</returns>
        public string ReadyForNewDevice(string deviceKey)
        {
            // Sent before the lock is taken, so the message appears even while another service
            // transfer holds the lock.
            Sh?.SendServiceMsg(this, new StatusChangedEventArgs()
            {
                MessId = (int)SYSMESS.SYNC_CHECKDEVKEY,
                Message = $"Überprüfung der Verbindungskennung {deviceKey}"
            });

            lock (SrvChannelLock)
            {
                // Busy check comes first. A null or empty deviceKey skips the server lookup, so
                // only readiness is tested.
                if (!this.serviceChannel.IsReady(TransferModes.Download))
                {
                    return "Es findet gerade eine Datenübertragung statt. \nBitte warten Sie diese ab und drücken dann nochmals auf OK";
                }
                else if (!string.IsNullOrEmpty(deviceKey) && !this.serviceChannel.DeviceKeyAvailable(deviceKey))
                {
                    return $"Das Gerät mit der Verbindungskennung {deviceKey} wurde nicht gefunden!";
                }
            }

            // Null is the "ready" answer. Any string is a message explaining why the device cannot
            // be registered.
            return null;
        }

        /// <summary>
        /// Vorbereitung auf eine Neuanmeldung eines Gerätes
        /// </summary>
        /// <returns>das Stammverzeichnis auf dme FTP-Server</returns>
        public string PrepareNewDevice(FtpParams account)
        {
            // CheckFtpDirectorys returns its input unchanged unless the input starts with
            // "Demo/Neu".
            string result = this.CheckFtpDirectorys(account.FtpRootDir);

            // Changed root directory: ftp.xml in IniPath is overwritten with the updated account,
            // then the FTP channel is rebuilt. The returned root is the one the new channel
            // reports, which can differ from result.
            if (!result.Equals(account.FtpRootDir))
            {
                account.FtpRootDir = result;

                XmlSerializer serializer = new XmlSerializer(typeof(FtpParams));
                //Ftp.xml aktualisieren

                using (StreamWriter sw = new StreamWriter(Path.Combine(this.DevInfo.Config.IniPath, "ftp.xml")))
                {
                    serializer.Serialize(sw, account);
                }

                return this.ReloadFtpChannel(account);
            }
            else return account.FtpRootDir;
        }

        /// <summary>
        /// With sendImidiatly true, files are only uploaded, whatever IsReady(Upload) says, and
        /// nothing is downloaded. With false, upload happens only if the channel is ready, then
        /// batches are downloaded until one comes back empty. Returns true if at least one
        /// downloaded batch held files.
        /// </summary>
        public bool SyncTransferFiles(bool sendImidiatly)
        {
            bool receivedFiles = false;

            try
            {
                // Snapshot of the enabled channels only, so disabled ones are neither opened nor
                // closed here.
                ITransferChannel[] channels = this.Channels.Where(record => record.IsEnabled()).ToArray();

                if (channels.Any())
                {
                    foreach (ITransferChannel channel in channels)
                    {
                        try
                        {
                            // If preparation fails the channel is skipped, but its connection is
                            // still closed in the finally below.
                            if (channel.PrepareConnection(true, true))
                            {
                                try
                                {
                                    var fc=channel as ModuleFtpChannel;

                                    // Only FTP channels refresh rootDir and demo mode. This step
                                    // is skipped when no current user is loaded or the user is
                                    // named "ANDROIDDEMO".
                                    if (fc!=null && this.DevInfo.DbLoader.DieserAnwender != null && !this.DevInfo.DbLoader.DieserAnwender.Name.Equals("ANDROIDDEMO")) 
                                    {
                                      this.rootDir=fc.GetRootDir();

                                        //Im Demo-Modus nur auf die Demo/kunde.jalvoro schreiben!!
                                      this.SetToDemoModus(this.rootDir.StartsWith("Demo"));
                                    }

                                    //für Ftp und SFtp gleichermaßen geeignet ...

                                    bool doTransfer = true;

                                    if (sendImidiatly || channel.IsReady(TransferModes.Upload))
                                    {
                                        channel.SendFiles();
                                    }

                                    if (!sendImidiatly && channel.IsReady(TransferModes.Download))
                                    {
                                        // Each ReceiveFiles call fetches one batch. The loop ends
                                        // on a null or empty batch, so it runs as long as the
                                        // channel keeps returning files.
                                        while (doTransfer)
                                        {
                                            List<FileInformation> files = channel.ReceiveFiles();

                                            doTransfer = files!=null && files.Any();

                                            if (doTransfer)
                                            {
                                                receivedFiles = true;
                                            }
                                        }
                                    }
                                }
                                catch(Exception ex)
                                {
                                    // Errors on one channel are logged and the remaining channels
                                    // are still processed. receivedFiles keeps any earlier
                                    // success.
                                    SingletonProvider<MhErrorLogger>.Instance.Add(ex, MhLogEntry.MessageStatus.Error);
                                }
                            }
                        }
                        finally
                        {
                            channel.CloseConnection();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches errors from building the channel list. The result so far, false at this
                // point, is then returned.
                SingletonProvider<MhErrorLogger>.Instance.Add(ex, MhLogEntry.MessageStatus.Error);
            }

            return receivedFiles;
        }

        /// <summary>
        /// Lösche FTP-Dateien, die sich auf nicht mehr aktive Geräte beziehen
        /// </summary>
        public void DeleteNotUsedClientFiles(string[] clientNames)
        {
            // Runs over every channel, enabled or not, and only on those that prepare and are
            // ready for deletion.
            foreach(var fc in this.Channels)
            {
                if (fc.PrepareConnection(false, true) && fc.IsReady(TransferModes.Delete))
                {
                    foreach( var clientName in clientNames)
                    {
                        // Empty names are skipped. They would build patterns like "0__*.xml" that
                        // are not tied to one client.
                        if (!string.IsNullOrEmpty(clientName))
                        {
                            Sh?.SendServiceMsg(this, new StatusChangedEventArgs()
                            {
                                MessId = (int)SYSMESS.SYNC_REMOVE_FILES,
                                ClientName = clientName,
                                Message = "Gerät nicht aktiv! --> LOG-Files von Server löschen"
                            });
                            
                            // For client "PC2", this deletes "0_PC2_*.xml", "*.db", "*.sdf" and
                            // "*.zip" from both the LOG and the TMP folder, eight calls per
                            // client.
                            fc.DeleteFiles("LOG", $"0_{clientName}_*.xml");
                            fc.DeleteFiles("LOG", $"0_{clientName}_*.db");
                            fc.DeleteFiles("LOG", $"0_{clientName}_*.sdf");
                            fc.DeleteFiles("LOG", $"0_{clientName}_*.zip");
                            fc.DeleteFiles("TMP", $"0_{clientName}_*.xml");
                            fc.DeleteFiles("TMP", $"0_{clientName}_*.db");
                            fc.DeleteFiles("TMP", $"0_{clientName}_*.sdf");
                            fc.DeleteFiles("TMP", $"0_{clientName}_*.zip");
                        }
                    }
                }
            }
        }

        public void Cancel()
        {
            foreach (var channel in this.Channels)
            {
                // Only the data channels are cancelled; the service channel is not part of
                // Channels.
                channel.Cancel();
            }
        }

        private string CheckFtpDirectorys(string ftpDir)
        {
            // Only a "Demo/Neu…" directory is replaced by a per-user demo directory. It is built
            // as "Demo/" plus the username with spaces removed and ü, ä, ö, ß spelled out, so
            // "Bäcker Süd" becomes "Demo/BaeckerSued", passed through EnsureDelimiter with "/".
            if (ftpDir.StartsWith("Demo/Neu"))
            {
                DataModulHandleUpdates du = new DataModulHandleUpdates(this.Controller);

                this.rootDir = MhFunctions.EnsureDelimiter("Demo/" +
                    (du.GetUsername().Replace(" ", "").Replace("ü", "ue").Replace("ä", "ae").Replace("ö", "oe").Replace("ß", "ss")),
                                                        "/");

                // If no ModuleFtpChannel is present, ftpDir is returned unchanged, although
                // rootDir has already been overwritten.
                ModuleFtpChannel channel = this.Channels.FirstOrDefault(p => p is ModuleFtpChannel) as ModuleFtpChannel;

                if (channel!=null)
                {
                    // The new user directory is used if the channel accepts it. Otherwise the
                    // channel's current root directory is returned.
                    if (channel.CheckFtpDir(this.rootDir))
                    {
                        return this.rootDir;
                    }

                    return channel.GetRootDir();
                }
            }

            return ftpDir;
        }

        /// <summary>
        /// Neuanmeldung eines Gerätes, globale FTP-Einstellungen sind geändert worden ...
        /// </summary>
        private string ReloadFtpChannel(FtpParams account)
        {
            // Only on the server: each Anwender with Idrange > 0 gets a file LOG/0_{Name}_.acc
            // holding "DirChange:" followed by user, password, server and root directory, each
            // ended by ";". For "PC2" the file is "0_PC2_.acc". These files are written before the
            // old channel's final SendFiles call.
            if (this.DevInfo.IsServer)
            {
                string accCont = "DirChange:" + account.Username + ";" +
                                                account.Password + ";" +
                                                account.FtpServer + ";" +
                                                account.FtpRootDir + ";";

                foreach (var anwender in from RecordAnwender anwender in
                                        this.DevInfo.DbLoader.Anwender
                                        where anwender.Idrange > 0
                                        select anwender)
                {
                    MhFunctions.SaveToFile(accCont, Path.Combine(Path.Combine(this.DevInfo.Config.DataPath, "LOG"),
                                                                $"0_{anwender.Name}_.acc"));
                }
            }

            // The old channel is found by its Name() "FTP". It sends once more, then is closed and
            // removed even if sending throws. In that case the exception propagates and no
            // replacement channel is added.
            ITransferChannel commChannel = this.Channels.FirstOrDefault(p => p.Name().Equals("FTP"));

            if (commChannel != null)
            {
                try
                {
                    commChannel.SendFiles();
                }
                finally
                {
                    commChannel.CloseConnection();
                    this.Channels.Remove(commChannel);
                }
            }

            // The new channel is not given the account object; it sets itself up through
            // Configuration(true). This is why PrepareNewDevice writes ftp.xml before calling
            // here.
            ModuleFtpChannelMh channelMh = ModuleFtpChannelMh.NewInstance(this.Controller);

            channelMh.Configuration(true);

            this.rootDir = channelMh.GetRootDir();

            //Im Demo-Modus nur auf die Demo/kunde.jalvoro schreiben!!
            this.SetToDemoModus(this.rootDir.StartsWith("Demo"));

            this.Channels.Add(channelMh);

            return this.rootDir;
        }

        /// <summary>
        /// Returns the SFTP flag for the service channel. On failure it logs and returns true, the
        /// same fallback FillCommunicationChannels uses.
        /// </summary>
        private bool InternalFillCommunicationChannels()
        {
            try
            {
                bool isSftp = this.FillCommunicationChannels(this.Channels);

                foreach (ITransferChannel channel in this.Channels)
                {
                    // Both events are wired for every channel present at construction time.
                    channel.TransferCompleted += new TransferCompletedEventHandler(this.ChannelTransferCompleted);
                    channel.FileTransferCompleted += new FileTransferCompletedEventHandler(this.ChannelFileTransferCompleted);
                }

                return isSftp;
            }
            catch(Exception ex)
            {
                SingletonProvider<MhErrorLogger>.Instance.Add(ex, MhLogEntry.MessageStatus.Error);

                return true;
            }
        }

        /// <summary>
        /// ChannelFileTransferCompleted - Event
        /// </summary>
        private void ChannelFileTransferCompleted(object sender, FileTransferCompletedEventArgs e)
        {
            // Label for the message prefix. Any other transfer mode leaves it empty.
            string modus = "";

            if (e.TransferMode == TransferModes.Download)
                modus = "Download ";
            else if (e.TransferMode == TransferModes.Upload)
                modus = "Upload ";
            else if (e.TransferMode == TransferModes.Move)
                modus = "Move ";
            else if (e.TransferMode == TransferModes.Delete)
                modus = "Delete ";

            // Every result other than Success is reported as an error. The sender must implement
            // ITransferChannel, because the unchecked cast throws InvalidCastException otherwise;
            // this applies to the service channel too.
            if (e.Sucess == SucessModes.Success)
            {
                Sh?.SendServiceMsg(this, new StatusChangedEventArgs(
                                                    (int)SYSMESS.SYNC_CHANNEL_FILETRANSFER, modus + e.MessageString + " " + e.Filename, null,
                                                    ((ITransferChannel)sender).Name()));
            }
            else
            {
                Sh?.SendErrorMsg(this, new StatusChangedEventArgs(
                                                    (int)SYSMESS.SYNC_CHANNEL_FILETRANSFER_ERR, modus + e.MessageString + " " + e.Filename, null, 
                                                    ((ITransferChannel)sender).Name()));
            }
        }

        /// <summary>
        /// Kommunikationskanal abgeschlossen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChannelTransferCompleted(object sender, TransferCompletedEventArgs e)
        {
            ITransferChannel channel = sender as ITransferChannel;

            // No message is sent when no files were moved. Both directions use SYNC_SEND_FILES and
            // differ only in the text, e.g. 3 uploaded files on "FTP" give "3 Dateien an FTP
            // gesendet".
            if (channel != null && e.Files.Any())
            {
                if (e.TransferMode == TransferModes.Upload)
                {
                    Sh?.SendServiceMsg(this, new StatusChangedEventArgs(
                                                    (int)SYSMESS.SYNC_SEND_FILES, e.Files.Count.ToString() + " Dateien an " + channel.Name() + " gesendet",
                                                    this.DevInfo.Config.DeviceName));
                }

                else if (e.TransferMode == TransferModes.Download)
                {
                    Sh?.SendServiceMsg(this, new StatusChangedEventArgs(
                                                    (int)SYSMESS.SYNC_SEND_FILES, e.Files.Count.ToString() + " Dateien von " + channel.Name() + " empfangen",
                                                    this.DevInfo.Config.DeviceName));
                }
            }
        }

        private void CtrlDoOnNotifyChange(object sender, ControllerBase.NotifyChangeEventArgs e)
        {
            // Only ChangeId 1046 is handled. It rebuilds the FTP channel from the ftp.xml in
            // IniPath, and the returned root directory is discarded.
            if (e.ChangeId == 1046)
            { 
                FtpParams account = new FtpParams(Path.Combine(this.DevInfo.Config.IniPath, "ftp.xml"));

                this.ReloadFtpChannel(account);
            }
        }

        /// <summary>
        /// Adds exactly one configured FTP channel and returns its IsSftp flag. On an exception it
        /// logs and returns true, and the list may stay empty.
        /// </summary>
        private bool FillCommunicationChannels(List<ITransferChannel> commchannels)
        {
            try
            {
                ModuleFtpChannelMh channelMh = ModuleFtpChannelMh.NewInstance(this.Controller);

                channelMh.Configuration(true);

                this.rootDir = channelMh.GetRootDir();

                //Im Demo-Modus nur auf die Demo/kunde.jalvoro schreiben!!
                this.SetToDemoModus(this.rootDir.StartsWith("Demo"));

                commchannels.Add(channelMh);

                return channelMh.IsSftp;
            }
            catch(Exception ex)
            {
                SingletonProvider<MhErrorLogger>.Instance.Add(ex, MhLogEntry.MessageStatus.Error);
            }

            return true;
        }

        private void SetToDemoModus(bool isDemo)
        {
            // A demo account sets the demo mode; it does not lift the one of a refused licence.
            this.Controller.IsInDemo = isDemo || this.Controller.IsInDemo;
        }
    }
}
