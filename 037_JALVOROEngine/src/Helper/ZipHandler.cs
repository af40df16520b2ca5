/*
 * For every user of the device's loader, collects that user's files in the LOG folder and packs
 * them into zip archives named by DataExchange.CreateLogfileName. Files are matched by a "0_"
 * prefix on the server or "1_" elsewhere, followed by the user name. Any exception is logged as a
 * warning and ends the run for the remaining users.
 */
using System;
using System.IO;
using System.Linq;
using MHSingleton;
using WNClassLibrary;
using WNGlobals;
using MeldaVex.DBLoader;
using MeldaVex.FtpService;

namespace JALVORO.Engine.Helper
{
	internal static class ZipHandler
	{
		#region constants and enums

		private const int MIN_FILESIZE_FOR_ZIP = 5000;
		#endregion


		#region public methods

		/// <summary>
		/// Will zip the transfer files
		/// </summary>
		/// <param name="deviceInfo"></param>
		public static void ZipTransferFiles(IDevInfo deviceInfo)
		{
			try
			{
				foreach (var ri in deviceInfo.DbLoader.Anwender)
				{
					var fil = (deviceInfo.IsServer ? "0_" : "1_") + ri.Name + "_*.*";
					var di = new DirectoryInfo(Path.Combine(deviceInfo.Config.DataPath, "LOG"));
					var dbfiles = di.GetFiles(fil).Where(p => p.Extension.Equals(".db", StringComparison.InvariantCultureIgnoreCase)).ToArray();
					if (dbfiles.Any())
					{
						ZipService.ZipToFile(dbfiles, Path.Combine(Path.Combine(deviceInfo.Config.DataPath, "LOG"), DataExchange.CreateLogfileName(deviceInfo.IsServer, ri.Name)) + "_DB.zip", true, UnitGlobals.GetZipKey());
					}

					var otherFiles = di.GetFiles(fil).Where(p => !p.Extension.Equals(".zip")).ToArray();
					// Non-zip files are packed only when at least one is larger than 5000 bytes:
					// files of 6000 and 100 bytes are both zipped, while files of 4000 and 100
					// bytes are left alone.
					if (otherFiles.Any(p => p.Length > MIN_FILESIZE_FOR_ZIP))
					{
						ZipService.ZipToFile(otherFiles, Path.Combine(Path.Combine(deviceInfo.Config.DataPath, "LOG"), DataExchange.CreateLogfileName(deviceInfo.IsServer, ri.Name)) + ".zip", true, UnitGlobals.GetZipKey());
					}
				}
			}
			catch (Exception e)
			{
				SingletonProvider<MhErrorLogger>.Instance.Add(e, MhLogEntry.MessageStatus.Warning);
			}
		}
		#endregion
	}
}
