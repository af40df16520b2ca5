/*
 * Drives the form update against the FTP "FRM" folder through the FrmVersionHandler registered
 * with the data provider. LoadFrmFileList downloads FrmList.xml, regenerates and reads
 * FrmInstalled.xml, then queues newer versions and deletes the forms they replace. UpdateFrmFiles
 * later downloads the queued files. If any arrive, it clears the queue, regenerates the installed
 * list and removes the downloaded FrmList.xml. HasFilesToUpdate reports whether anything is queued
 * between these two calls.
 */
using System.IO;
using WNClassLibrary.BasicHandlers;
using MeldaVex.FtpService;
using WNClassLibrary;
using PDF.Parser.Configs;
using PDF.Parser;
using System.Linq;
using MHSingleton;
using System;

namespace JALVORO.Engine
{

	public class FrmVersionLoader
	{
		private readonly string frmPath;
		private readonly IFtpService ftpService;
		private readonly ControllerBase ctrl;
		/// <summary>
		/// Looked up by name and cast with as, so it is null if the registered module has another
		/// type.
		/// </summary>
		private readonly FrmVersionHandler? frmVersionHandler;

		public FrmVersionLoader(ControllerBase controller, IFtpService ftpService, string dataPath)
		{
			ctrl = controller;
			this.ftpService = ftpService;
			frmPath = dataPath;
			this.frmVersionHandler = controller.DataProvider.GetDataModul("FrmVersionHandler") as FrmVersionHandler;
		}

		public bool HasFilesToUpdate { get => frmVersionHandler.FrmToInstall.Any(); }

		/// <summary>
		/// The order matters: the local list is written before it is read, and both lists must be
		/// loaded before they are compared.
		/// </summary>
		public void LoadFrmFileList()
		{
			LoadFtpList();
			PrepareLocalList();
			LoadLocalList();

			var newVersionFiles = frmVersionHandler.GetNewVersionFiles();
			frmVersionHandler.PrepareForInstall(newVersionFiles?.Formulars);
			frmVersionHandler.DeleteFormerFrms();
		}

		public void UpdateFrmFiles()
		{
			if (frmVersionHandler.FrmToInstall != null)
			{
				// Success means at least one file was downloaded; otherwise the queue and
				// FrmList.xml are kept.
				if (DownloadUpdates())
				{
					frmVersionHandler.FrmToInstall.Clear();
					PrepareLocalList();
					FileInfo fi = new FileInfo(Path.Combine(frmPath, "FrmList.xml"));
					if (fi.Exists) { fi.Delete(); }
				}
			}
		}

		/// <summary>
		/// Failures are logged at INFO level instead of thrown, so LoadFrmFileList goes on to the
		/// next step.
		/// </summary>
		private void PrepareLocalList()
		{
			try
			{
				FrmListMaker flm = new FrmListMaker(ctrl.DataProvider);
				flm.StoreFrmList(Path.Combine(frmPath, "FrmInstalled.xml"), false);
			}
			catch (Exception exc)
			{
				SingletonProvider<MhErrorLogger>.Instance.Add(exc, MhLogEntry.MessageStatus.INFO);
			}
		}

		private void LoadLocalList()
		{
			try
			{
				FileInfo fi = new FileInfo(Path.Combine(frmPath, "FrmInstalled.xml"));
				frmVersionHandler.FillDirList(fi);
			}
			catch (Exception exc)
			{
				SingletonProvider<MhErrorLogger>.Instance.Add(exc, MhLogEntry.MessageStatus.INFO);
			}
		}

		private void LoadFtpList()
		{
			if (LoadUpdateInfo())
			{
				FileInfo fi = new FileInfo(Path.Combine(frmPath, "FrmList.xml"));
				frmVersionHandler.FillFtpList(fi);
			}
		}

		private bool LoadUpdateInfo()
		{
			if (ftpService == null) { return false; }
			// Only the first matching entry is downloaded into frmPath.
			FileInformation[]? listFiles = ftpService.GetFileList("FRM", "FrmList.xml");
			if (listFiles == null || listFiles.Length == 0) { return false; }

			if (ftpService.DownloadFile(listFiles[0].Filename, "FRM", frmPath))
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		private bool DownloadUpdates()
		{
			if (ftpService == null) { return false; }
			// Names that resolve outside frmPath are filtered out before the download.
			int cnt = ftpService.DownloadFiles(frmVersionHandler.FilesToInstall.Where(IsInFrmPath).ToArray(), "FRM", frmPath);

			return cnt > 0;

		}

		private bool IsInFrmPath(string fileName)
		{
			if (string.IsNullOrEmpty(fileName)) { return false; }
			try
			{
				string basePath = Path.GetFullPath(string.IsNullOrEmpty(frmPath) ? "." : frmPath);
				string fullPath = Path.GetFullPath(Path.Combine(basePath, fileName));
				string prefix = basePath.EndsWith(Path.DirectorySeparatorChar.ToString()) ? basePath : basePath + Path.DirectorySeparatorChar;
				return fullPath.StartsWith(prefix, StringComparison.OrdinalIgnoreCase);
			}
			catch (Exception)
			{
				return false;
			}
		}


	}



}
