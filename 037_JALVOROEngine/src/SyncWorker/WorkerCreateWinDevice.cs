using System.IO;
using System.Linq;
using JALVORO.Engine.Helper;
using MeldaVex.DBLoader;
using WNClassLibrary;

namespace JALVORO.Engine.SyncWorker
{
    /// <summary>
    /// First step of a new device (task 60): its folders under DataPath (CONF/&lt;device&gt; for
    /// its settings); the database itself is made by task 63.
    /// </summary>
    public static class WorkerCreateWinDevice
    {
        /// <summary>A Windows device (WINDOWS, WINRECH); false without a device name.</summary>
        public static bool CreateWinDevice(ControllerBase ctrl, FullSyncParams fullSyncParams)
        {
            return PrepareDevice(ctrl, fullSyncParams);
        }

        public static bool CreateAndroidDevice(ControllerBase ctrl, FullSyncParams fullSyncParams)
        {
            return PrepareDevice(ctrl, fullSyncParams);
        }

        private static bool PrepareDevice(ControllerBase ctrl, FullSyncParams fullSyncParams)
        {
            var devInfo = (ctrl as DbController)?.DevInfo;
            var name = fullSyncParams.SelectedClients?.FirstOrDefault()?.Name;
            if (devInfo == null || string.IsNullOrEmpty(name))
                return false;
            Directory.CreateDirectory(Path.Combine(devInfo.Config.DataPath, "CONF", name));
            return true;
        }
    }
}
