/*
 * Compares the form list offered on the FTP server with the list of forms installed in the
 * configured PDF template folder, and decides which files to download or delete. FillFtpList and
 * FillDirList (or RefreshLocalFiles) load the two lists into ftpList and dirList. GetNewFtpFiles
 * and GetNewVersionFiles compare them. PrepareForInstall turns a selection into FrmToInstall,
 * which FilesToInstall flattens into file names and DeleteFormerFrms uses to remove predecessor
 * files. Both deletion paths check IsInFrmPath first, so they only touch files that resolve inside
 * frmPath.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using JALVORO.BaseClasses;
using WNClassLibrary.BasicHandlers;
using PDF.Parser.Configs;

using MeldaVex.DBLoader;
using MeldaVex.PdfEngine;
using WNClassLibrary;
using PDF.Parser;
using MHSingleton;

namespace JALVORO.Engine
{
	public class FrmVersionHandler : IDataModul, IFrmVersionHandler
	{

		/// <summary>
		/// Filled by PrepareForInstall with entries taken from the FTP list, not the local one.
		/// </summary>
		public List<FrmInfo> FrmToInstall { get; } = new List<FrmInfo>();
		private readonly ControllerBase ctrl;
		private readonly string frmPath;
		private FrmList? ftpList;
		private FrmList? dirList;

		public FrmVersionHandler(DbController ctrl)
		{
			this.ctrl = ctrl;
			frmPath = ((IPdfConfiguration)ctrl.DevInfo.Config).PdfVorlagenPath;
		}

		public FrmList? FtpList { get => ftpList; }
		public FrmList? DirList { get => dirList; }
		/// <summary>
		/// Several forms can share a file, so duplicates are dropped. Contains compares
		/// case-sensitively, so "A.pdf" and "a.pdf" are both kept.
		/// </summary>
		public List<string> FilesToInstall
		{
			get
			{
				List<string> fileNames = new List<string>();
				foreach (var frm in FrmToInstall)
				{
					foreach (var fName in frm.FileNames)
					{
						if (!fileNames.Contains(fName))
						{
							fileNames.Add(fName);
						}
					}
				}

				return fileNames;
			}
		}


		public void FillFtpList(FileInfo updInfo)
		{
			ftpList = FrmListMaker.LoadFrmList(updInfo.FullName);
		}

		public void FillDirList(FileInfo updInfo)
		{
			dirList = FrmListMaker.LoadFrmList(updInfo.FullName);
		}

		public void RefreshLocalFiles()
		{
			FrmListMaker flm = new FrmListMaker(ctrl.DataProvider);
			dirList = flm.StoreFrmList(Path.Combine(frmPath, "FrmInstalled.xml"), false);
		}

		public void AddDirFtpFileNames(List<FileInfo> fList)
		{
			foreach (FrmInfo fInfo in DirList.Formulars)
			{
				fList.Add(new FileInfo(fInfo.FileName));
			}
		}

		public FrmList? GetNewFtpFiles()
		{
			// Without a local list every FTP entry counts as new, so the FTP list itself is
			// returned, even when it is null.
			if (DirList == null) return FtpList;

			FrmList lst = new FrmList();
			if (FtpList == null) return lst;
			foreach (var ftpFile in FtpList.Formulars)
			{
				if (!DirList.Formulars.Any(p => p.FileName.Equals(ftpFile.FileName, StringComparison.InvariantCultureIgnoreCase)))
				{
					lst.Formulars.Add(ftpFile);
				}
			}

			return lst;
		}

		/// <summary>
		/// Returns local entries whose name matches an FTP entry's FileName or FormerName, when
		/// that FTP entry has a higher Version and an AppVersion no higher than 3.3.5. For example,
		/// a local version 2 against an FTP version 3 is returned.
		/// </summary>
		public FrmList? GetNewVersionFiles()
		{
			FrmList lst = new FrmList();
			if (DirList == null) return lst;
			if (FtpList == null) return lst;

			foreach (var dirFile in DirList.Formulars)
			{
				if (string.IsNullOrEmpty(dirFile.FileName)) { continue; }
				if (FtpList.Formulars.Any(
					p => ((dirFile.FileName.Equals(p.FileName, StringComparison.CurrentCultureIgnoreCase)
							|| dirFile.FileName.Equals(p.FormerName, StringComparison.CurrentCultureIgnoreCase))
						&& p.Version > dirFile.Version
						&& MhFunctions.GetVersionNumber("3.3.5") >= MhFunctions.GetVersionNumber(p.AppVersion)
						)))
				{
					lst.Formulars.Add(dirFile);
				}
			}

			return lst;
		}

		public void DeleteFromDevice(List<FrmInfo> selected)
		{
			foreach (FrmInfo fInfo in selected)
			{
				if (!IsInFrmPath(fInfo.FileName)) { continue; }
				FileInfo file = new FileInfo(Path.Combine(frmPath, fInfo.FileName));
				if (file.Exists) file.Delete();
			}
		}

		/// <summary>
		/// Maps each selected name back to its FTP entry, first by FileName and then by FormerName.
		/// Names with no match are skipped.
		/// </summary>
		public void PrepareForInstall(List<FrmInfo>? selected)
		{
			FrmToInstall.Clear();
			if (selected != null && selected.Any())
			{
				foreach (FrmInfo frmInfo in selected)
				{
					if (string.IsNullOrEmpty(frmInfo.FileName)) { continue; }

					var found = FtpList.Formulars
						.FirstOrDefault(p => frmInfo.FileName.Equals(p.FileName, StringComparison.InvariantCultureIgnoreCase))
						?? FtpList.Formulars
							.FirstOrDefault(p => frmInfo.FileName.Equals(p.FormerName, StringComparison.InvariantCultureIgnoreCase));
					if (found != null)
					{
						FrmToInstall.Add(found);
					}
				}
			}
		}

		/// <summary>
		/// The first error stops the remaining deletions; it is logged, not thrown.
		/// </summary>
		public void DeleteFormerFrms()
		{
			if (DirList == null) { return; }
			try
			{
				foreach (FrmInfo newFile in FrmToInstall)
				{
					if (string.IsNullOrEmpty(newFile.FormerName)) { continue; }
					var files = DirList.Formulars.Where(p => p.FileName.Equals(newFile.FormerName, StringComparison.InvariantCultureIgnoreCase));
					foreach (var file in files)
					{
						if (!IsInFrmPath(file.FileName)) { continue; }
						File.Delete(Path.Combine(frmPath, file.FileName));
					}
				}
			}
			catch (Exception exc)
			{
				SingletonProvider<MhErrorLogger>.Instance.Add(exc, MhLogEntry.MessageStatus.Error);
			}
		}

		/// <summary>
		/// With frmPath "C:\Frm", "a.pdf" resolves to "C:\Frm\a.pdf" and passes, while "..\b.pdf"
		/// resolves to "C:\b.pdf" and fails. The added trailing separator keeps "C:\Frm2\x" from
		/// matching. Any resolution error yields false.
		/// </summary>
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
