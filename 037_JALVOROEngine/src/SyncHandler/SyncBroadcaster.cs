/*
 * Server-side handler that passes requests to devices by writing small command files into the data
 * folder's LOG or SDF subfolders, and that also saves and loads device information as XML.
 * InternalExecute picks the action by task id and marks WorkDone after each one it handles. For an
 * unknown id it returns false, so the task counts as not handled. Most actions write one file per
 * target. Some also report to the status handler, which is looked up lazily through the base
 * class.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using MHSingleton;
using WNClassLibrary;
using ValreVio;
using WNInterfaces;
using MeldaVex.DBLoader;

// ReSharper disable once CheckNamespace

namespace JALVORO.Engine.SyncHandler
{

    public class SyncBroadcaster : SyncBase
    {
        public SyncBroadcaster(ControllerBase cont) : base(cont)
        {
        }

        protected override bool InternalExecute(SyncTaskExecuter taskExecuter, SyncTask syncTask)
        {
            switch (syncTask.TaskId)
            {
                case 8:
                    // On a client, task 8 counts as handled but leaves WorkDone false.
                    if (!DevInfo.IsServer)
                        return true;
                    RequestSettings();
                    SyncState.WorkDone = true;
                    return true;

                case 52:
                    RequestPendingChanges();
                    SyncState.WorkDone = true;
                    return true;

                case 58:
                    SendDeviceCommand(syncTask.TaskParams as string[]);
                    SyncState.WorkDone = true;
                    return true;

                case 59:
                    ChangeDeviceName(syncTask.TaskParams as string[]);
                    SyncState.WorkDone = true;
                    return true;

                case 2:
                    WriteDeviceInfo();
                    SyncState.WorkDone = true;
                    return true;

                case 3:
                    CheckDeviceInformation();
                    SyncState.WorkDone = true;
                    return true;

                case 62:
                    RequestBefund(syncTask.TaskParams);
                    SyncState.WorkDone = true;
                    return true;

            }
            return false;

        }

        private void RequestBefund(object befundId)
        {
            // A null id gives an empty field after the semicolon, for example
            // "RequestBefund:DEV1;". The file name comes from DataExchange.CreateLogfileName with
            // the ".acc" extension added.
            MhFunctions.SaveToFile(
                $"RequestBefund:{DevInfo.Config.DeviceName};{(befundId != null ? befundId.ToString() : null)}",
                Path.Combine(Path.Combine(DevInfo.Config.DataPath, "LOG"), DataExchange.CreateLogfileName(DevInfo.IsServer, DevInfo.Config.DeviceName) + ".acc"), null);
        }

        private void WriteDeviceInfo()
        {
            try
            {
                var deviceInfo = new DeviceInformation(DevInfo);
                var path = new FileInfo(Path.Combine(DevInfo.Config.DataPath, "DeviceInformation.xml"));
                // The old file is deleted first, so the new XML never keeps trailing content from
                // an older, longer file.
                if (path.Exists)
                    path.Delete();
                var serializer = new XmlSerializer(deviceInfo.GetType());
                using var wr = new StreamWriter(path.FullName);
                serializer.Serialize(wr, deviceInfo);
            }
            catch (Exception ex)
            {
                // Serialization errors are only logged, so task 2 still reports WorkDone.
                SingletonProvider<MhErrorLogger>.Instance.Add(ex, MhLogEntry.MessageStatus.Failed, null);
            }
        }

        private void CheckDeviceInformation()
        {
            try
            {
                // Reads each user's DeviceInformation.xml from CONF/<user name> and attaches it to
                // that user. A user without the file keeps its current value.
                foreach (var anwender in DevInfo.DbLoader.Anwender)
                {
                    var folderPath = Path.Combine(DevInfo.Config.DataPath, "CONF");
                    folderPath = Path.Combine(folderPath, anwender.Name);
                    // A user without a CONF folder is skipped, and later users are still read.
                    if (!Directory.Exists(folderPath))
                        continue;
                    var devInfoPath = new FileInfo(Path.Combine(folderPath, "DeviceInformation.xml"));
                    if (devInfoPath.Exists)
                    {
                        using var reader = new StreamReader(devInfoPath.FullName);
                        var serializer = new XmlSerializer(typeof(DeviceInformation));
                        var deviceInformation = (DeviceInformation)serializer.Deserialize(reader);
                        anwender.DeviceInformation = deviceInformation;
                    }
                }
            }
            catch (Exception ex)
            {
                // A bad file stops the loop here, so users after it are not read.
                SingletonProvider<MhErrorLogger>.Instance.Add(ex, MhLogEntry.MessageStatus.Failed, null);
            }
        }

        private void ChangeDeviceName(string[] commandParams)
        {
            // Needs at least three parameters. For ["A","B","C"] it writes
            // "ChangeDevicename:A;B;C" to SDF/0_A_<today as yyyyMMdd>.new.
            MhFunctions.SaveToFile($"ChangeDevicename:{commandParams[0]};{commandParams[1]};{commandParams[2]}",
                Path.Combine(Path.Combine(DevInfo.Config.DataPath, "SDF"), $"0_{commandParams[0]}_{DateTime.Today:yyyyMMdd}.new"), null);
        }

        private void SendDeviceCommand(string[] commandParams)
        {
            // A missing array throws inside Execute, which logs it and returns false. A short
            // array is ignored without any message.
            if (commandParams.Length < 3)
                return;
            // For ["Reset","1","DEV1"] this writes "Reset:1" to LOG/0_DEV1_<today>.acc. Only the
            // status message depends on the handler.
            var content = $"{commandParams[0]}:{commandParams[1]}";
            var path = Path.Combine(DevInfo.Config.DataPath, "LOG");
            MhFunctions.SaveToFile(content, Path.Combine(path, "0_" + commandParams[2] + "_" + DateTime.Today.ToString("yyyyMMdd") + ".acc"), null);

            var sh = Sh;
            if (sh == null)
                return;
            var eventArgs =new StatusChangedEventArgs();
            eventArgs.MessId = 1047;
            eventArgs.Message = $"Gerätekommando {commandParams[0]} an {commandParams[2]} gesendet";
            sh.SendServiceMsg(this, eventArgs);
        }

        private void RequestSettings()
        {
            foreach (var anwender in DevInfo.DbLoader.Anwender.Where(p => p.IsMobile))
            {
                // The file name has no timestamp, so each request replaces that user's earlier
                // settings request.
                var ext = "0_" + anwender.Name + "_GetSettings.acc";
                using StreamWriter sw = new StreamWriter(Path.Combine(Path.Combine(DevInfo.Config.DataPath, "LOG"), ext), false, System.Text.Encoding.ASCII);
                sw.WriteLine("RequestSettings:*.*");
            }
        }

        private void RequestPendingChanges()
        {
            foreach (var anwender in DevInfo.DbLoader.Anwender.Where(p => p.IsMobile))
            {
                // A timestamp down to the second keeps repeated requests apart, but two requests
                // within the same second write to the same file.
                var ext = "0_" + anwender.Name + "_" + DateTime.Now.ToString("yyyyMMddHHmmss");
                using (var sw = new StreamWriter(Path.Combine(Path.Combine(DevInfo.Config.DataPath, "LOG"), ext + ".acc")))
                {
                    sw.WriteLine("Resend:0");
                }

                // One status message is sent for each mobile user.
                Sh.SendServiceMsg(this, new StatusChangedEventArgs(1050, "Noch nicht übertragene Daten angefordert für " + anwender.Name));
            }
        }
    }
}
