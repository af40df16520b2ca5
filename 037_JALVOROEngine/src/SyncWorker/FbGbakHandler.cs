/*
 * Runs the Firebird gbak tool as a hidden child process to back up or restore the database, then
 * finishes the job when the process exits. Each public entry point sets the shared fields
 * backupFile and mode (Restore also sets restoreDbFileName) before StartProcess launches gbak, and
 * DoOnFinished reads them later, so a second run started before the first exits overwrites what
 * the first run's handler sees. After a successful backup the file is zipped once per stored
 * client; after a successful restore the live database is moved aside and replaced, or the switch
 * is deferred through CheckDbFile and RESTORE_PREPARED.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using WindowsExtensions;
using WNClassLibrary;
using WNGlobals;
using MeldaVex.DBLoader;
using MeldaVex.FtpService;
using MeldaVex.PlattformExtensions;

namespace JALVORO.Engine.SyncWorker
{
	public class FbGbakHandler
	{
		public delegate void OnNotifyGbakFinished(int mode);

		/// <summary>
		/// Values of mode; the callback receives one of them, and only after gbak exits with code
		/// 0.
		/// </summary>
		private const int DO_BACKUP = 1;
		private const int DO_RESTORE = 2;
		private const int RESTORE_PREPARED = 3;
		private const int DO_BACKUPONLY = 4;

		private readonly string gbakExe;
		private readonly DbParams fbParams;
		private Process exeProcess;
		private string backupFile;
		private string restoreDbFileName;
		/// <summary>
		/// Set before gbak starts; DoOnFinished may change DO_RESTORE to RESTORE_PREPARED before
		/// passing it on.
		/// </summary>
		private int mode;
		private StatusEventHandler sh;
		/// <summary>
		/// Set only by CreateTransportableBackup; CreateZipForClients writes one zip per entry.
		/// </summary>
		private IList<RecordAnwender> backupClients;
		private string logPath;
		private readonly OnNotifyGbakFinished doOnGbakFinished;


		/// <summary>
		/// Throws WarningException when the FirebirdDir setting (appSettings of the program's
		/// configuration, the folder of gbak) is empty or missing, so no handler exists without a
		/// gbak path.
		/// </summary>
		public FbGbakHandler(DbParams dbParams, StatusEventHandler sh, string dataPath, OnNotifyGbakFinished doOnFinished)
		{
			this.sh = sh;
			this.doOnGbakFinished = doOnFinished;
			logPath = Path.Combine(dataPath, "LOG");
			var sDir = System.Configuration.ConfigurationManager.AppSettings["FirebirdDir"];
			if (string.IsNullOrEmpty(sDir))
				throw new WarningException("Firebird-Verzeichnis nicht gefunden!");
			gbakExe = Path.Combine(sDir, "gbak");
			fbParams = dbParams;
		}

		/// <summary>
		/// Returns only whether the launch succeeded; the backup outcome arrives later through
		/// DoOnFinished, with gbak getting the options, the login, the quoted connection and then
		/// the quoted target file.
		/// </summary>
		public bool BackupBeldadex(BackupType backupType, string backupFileName)
		{
			var backParams = GetBackParams(backupType);
			var sLogin = " -user " + UnitDbConstants.GetDbUser()+ " -password " + UnitDbConstants.GetDbPw()+ " ";
			var sConnection = "\"" + fbParams.FbConnection + "\" ";
			backupFile = backupFileName;
			mode = DO_BACKUP;
			sh?.SendApplicationInfoMsg(this, new StatusChangedEventArgs { MessId = 2003, Message = "Backup wird erstellt", ZusatzInfo = fbParams.FbConnection });
			return StartProcess(gbakExe, backParams + sLogin + sConnection + "\"" + backupFile + "\"");
		}
		/// <summary>
		/// Full backup in mode DO_BACKUPONLY, so DoOnFinished neither zips nor deletes the
		/// resulting file.
		/// </summary>
		public bool Backup(string backupFileName)
		{
			var backParams = GetBackParams(BackupType.Alles);
			var sLogin = " -user " + UnitDbConstants.GetDbUser() + " -password " + UnitDbConstants.GetDbPw() + " ";
			var sConnection = "\"" + fbParams.FbConnection + "\" ";
			mode = DO_BACKUPONLY;
			if (File.Exists(backupFileName))
				File.Delete(backupFileName);
			backupFile = backupFileName;
			sh?.SendApplicationInfoMsg(this, new StatusChangedEventArgs { MessId = 2003, Message = "Backup wird erstellt", ZusatzInfo = fbParams.FbConnection });
			return StartProcess(gbakExe, backParams + sLogin + sConnection + "\"" + backupFileName + "\"");
		}

		/// <summary>
		/// One flagged client is enough: with three clients and one MitRechnungen, all three zips
		/// get the MitRechnung backup, because every zip holds the same file.
		/// </summary>
		public void CreateTransportableBackup(IList<RecordAnwender> windowsClients, string backupFile)
		{
			backupClients = windowsClients;
			var withRechnung = windowsClients.Where(p => p.MitRechnungen);
			BackupBeldadex(withRechnung.Any() ? BackupType.MitRechnung : BackupType.OhneRechnung, backupFile);
		}

		public bool CreateZipForClients(FileInfo fi)
		{
			if (backupClients != null && backupClients.Any())
			{
				foreach (var file in backupClients)
				{
					sh?.SendApplicationInfoMsg(this, new StatusChangedEventArgs { MessId = 2003, Message = "Datenbank wird gezippt", ClientName = file.Name });
					// For client A this writes LOG\0_A_yyyyMMddHHmmss_DB.zip containing the entry
					// 0_A_yyyyMMddHHmmss.fbk.
					ZipService.ZipToFile(fi, Path.Combine(logPath, "0_" + file.Name) + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + "_DB.zip", "0_" + file.Name + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".fbk", false, UnitGlobals.GetZipKey());
				}
			}
			// The backup is removed after zipping whether or not any client was stored.
			if (fi.Exists)
				fi.Delete();

			// Returns false in every case, so DoOnFinished goes on to send the completion message.
			return false;
		}

		public bool Restore(FileInfo backupFileInfo)
		{


			string MakeDbConnection()
			{
				// The name needs at least two underscores; for 0_PC1_db.fbk and DbFile
				// C:\Data\MAIN.FDB the target becomes C:\Data\0_PC1_MAIN.FDB.
				var slist = backupFileInfo.Name.Split('_');
				var fiDbOld = new FileInfo(fbParams.DbFile);

				restoreDbFileName = Path.Combine(fiDbOld.DirectoryName, slist[0] + "_" + slist[1] + "_" + fiDbOld.Name);
				// With Server srv the connection is srv:C:\Data\0_PC1_MAIN.FDB, otherwise the bare
				// path.
				return string.IsNullOrEmpty(fbParams.Server) ? restoreDbFileName ?? "" : fbParams.Server + ":" + restoreDbFileName;
			}

			var sCreate = " -r -c ";
			var sLogin = " -user " + UnitDbConstants.GetDbUser()+ " -password " + UnitDbConstants.GetDbPw()+ " ";
			// Built before the rename below, so the name still carries its 0_ prefix.
			var sConnection = "\"" + MakeDbConnection() + "\"";
			backupFileInfo.MoveTo(Path.Combine(backupFileInfo.DirectoryName, backupFileInfo.Name.Replace("0_", "3_")));
			// MoveTo updates the FileInfo, so this is the renamed 3_ path; for a restore gbak
			// takes the backup file before the database.
			backupFile = backupFileInfo.FullName;
			mode = DO_RESTORE;
			sh?.SendApplicationInfoMsg(this, new StatusChangedEventArgs { MessId = 2003, Message = "Datenbankrestore", ZusatzInfo = sConnection});
			return StartProcess(gbakExe, sCreate + sLogin + "\"" + backupFile + "\" " + sConnection);
		}

		/// <summary>
		/// OhneRechnung skips the data of the log tables plus the RECHNUNG, MAHNUNG, BUCHUNG and
		/// ANGEBOT groups; MitRechnung skips only the log tables; any other type backs up all data.
		/// </summary>
		private static string GetBackParams(BackupType backupType)
		{
			if (backupType == BackupType.OhneRechnung)
				return " -g -b -skip_d \"(CHANGES|LOG_ACTIVITIES|LOG_FIELDS|LOG_BLOBFIELDS|LOG_TOSYNC|LOG_TERMINE|" +
					   "OBJEKT_JAHR_ALT|OBJEKT_JAHR_RECH_ALT|KEHRBUCH_ALT|SIGNATURE|RECHNUNG|RECHNUNGSKONTO|" +
					   "OBJEKTABRECHNUNG|LEISTUNGSABRECHNUNG|BANKEINZUG|ANGEBOT|ANGEBOTSZEILE|BUCHUNG|BUCHUNGSREGEL|UMBUCHUNG|" +
					   "REPORTS_PRINTED|MAHNUNG|MAHNUNG_RECHNUNG|MOBILECHANGES|ANWENDER_UPDATES|UPDATES)\" ";
			if (backupType == BackupType.MitRechnung)
				return " -g -b -skip_d \"(CHANGES|LOG_ACTIVITIES|LOG_FIELDS|LOG_BLOBFIELDS|LOG_TOSYNC|LOG_TERMINE|" +
					   "OBJEKT_JAHR_ALT|OBJEKT_JAHR_RECH_ALT|KEHRBUCH_ALT|SIGNATURE|" +
					   "REPORTS_PRINTED|MOBILECHANGES|ANWENDER_UPDATES|UPDATES)\" ";
			return " -g -b ";
		}


		private bool StartProcess(string programmName, string arguments)
		{
			var procInfo = new ProcessStartInfo
			{
				CreateNoWindow = true,
				UseShellExecute = false,
				FileName = programmName,
				Arguments = arguments,
				WindowStyle = ProcessWindowStyle.Hidden
			};
			try
			{
				exeProcess = Process.Start(procInfo);
				if (exeProcess == null)
					return true;
				// Without EnableRaisingEvents the Exited event would not fire and DoOnFinished
				// would never run.
				exeProcess.EnableRaisingEvents = true;
				exeProcess.Exited += DoOnFinished;
			}
			catch
			{
				return false;
			}
			return true;
		}

		private void DoOnFinished(object sender, EventArgs e)
		{
			if (exeProcess == null)
				return;
			// Captured before the restore branch deletes the file at this path.
			var fi = new FileInfo(backupFile);
			// With a non-zero exit code there is no callback and no message, but the backup file
			// is still deleted unless the mode is DO_BACKUPONLY or a restore failed.
			if (exeProcess.ExitCode == 0)
			{
				if (mode == DO_BACKUP)
				{
					if (CreateZipForClients(fi))
						return;
					sh?.SendApplicationInfoMsg(this, new StatusChangedEventArgs { MessId = 2003, Message = "Backup abgeschlossen", ZusatzInfo = backupFile});
				}
				else if (mode == DO_RESTORE)
				{
					sh?.SendApplicationInfoMsg(this, new StatusChangedEventArgs { MessId = 2003, Message = "Neue Datenbank wird installiert", ZusatzInfo = fbParams.DbFile});
					if (File.Exists(backupFile))
						File.Delete(backupFile);
					var fiDbOld = new FileInfo(fbParams.DbFile);
					try
					{
						// For DbFile C:\Data\MAIN.FDB and ServerName S1 the old database is moved
						// to C:\Data\1_S1_MAINyyyyMMdd.FDB.
						var backup =
							Path.Combine(Path.GetDirectoryName(fbParams.DbFile), "1_" + fbParams.ServerName + "_" +
							                                                                   Path.GetFileNameWithoutExtension(fbParams.DbFile) +
							                                                                   DateTime.Now.ToString("yyyyMMdd") +
							                                                                   Path.GetExtension(fbParams.DbFile));
						if (fiDbOld.Exists)
							fiDbOld.MoveTo(backup);
						// If the old file is still in place, the restored file is not moved and no
						// completion message is sent.
						if (!File.Exists(fbParams.DbFile))
						{
							var fiDbNew = new FileInfo(restoreDbFileName);
							if (fiDbNew.Exists)
								fiDbNew.MoveTo(fbParams.DbFile);
							sh?.SendApplicationInfoMsg(this, new StatusChangedEventArgs { MessId = 2004, Message = "Restore abgeschlossen", ZusatzInfo = fbParams.DbFile });
						}
					}
					catch
					{
						// Any failed move, such as an existing target of the same day, leaves the
						// switch to a later check of the database file.
						fbParams.CheckDbFile = true;
						sh?.SendApplicationInfoMsg(this, new StatusChangedEventArgs { MessId = 2003, Message = "Datenbankumstellung geplant", ZusatzInfo = fbParams.DbFile });
						mode = RESTORE_PREPARED;
					}
				}
				doOnGbakFinished?.Invoke(mode);
			}
			// The restore source was already deleted above, so this mainly removes the temporary
			// backup after a plain backup or a failed backup run.
			if (mode == DO_BACKUPONLY || (mode == DO_RESTORE && exeProcess.ExitCode != 0))
				return;
			// Deletion failures are ignored; the result has already been reported.
			try
			{
				if (fi.Exists)
					fi.Delete();
			}
			catch
			{
			}
		}
	}
}
