/*
 * Builds and saves an XML catalog of the form files in one directory. StoreFrmList scans the
 * folder of the given path for .pdf and .frm files. For each file it asks the injected parser
 * selector for a module, then fills one FrmInfo with required file names, properties and version
 * data. The catalog is written as UTF-16 XML, LoadFrmList reads it back, and WriteUserConfig
 * serializes one file's properties into a user configuration.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using MHSingleton;
using PDF.Parser.Configs;
using WNClassLibrary;

namespace PDF.Parser
{
	public class FrmListMaker
	{
		private readonly IDataModulProvider dataProvider;

		private readonly Interfaces.IParserModulSelector parserSelector;

		public FrmListMaker(IDataModulProvider dataProvider)
		{
			this.dataProvider = dataProvider;
			// parserSelector is null when the "FormularSelector" module does not implement the
			// selector interface; CreateFrmInfo relies on it for every file.
			parserSelector = dataProvider.GetDataModul("FormularSelector") as Interfaces.IParserModulSelector;
		}

		/// <summary>
		/// Any exception is logged and turns into a null result, including one raised by the parser
		/// selector, so callers must check for null.
		/// </summary>
		public FrmList StoreFrmList(string fileName, bool checkFileExists = false)
		{
			try
			{
				FrmList frmList = CreateFrmList(Path.GetDirectoryName(fileName));
				if (checkFileExists)
				{
					frmList.CheckFilesExists(Path.GetDirectoryName(fileName));
				}
				SaveFrmList(fileName, frmList);
				return frmList;
			}
			catch (Exception e)
			{
				MhErrorLogger logger = SingletonProvider<MhErrorLogger>.Instance;
				logger.Add(e, MhLogEntry.MessageStatus.Error);
				return null;
			}
		}

		public void WriteUserConfig(FileInfo fileInfo, string destName)
		{
			FrmInfo info = CreateFrmInfo(fileInfo);
			UserConfig config = new UserConfig();
			config.BetriebName = "Username";
			UserProperties prop = new UserProperties();
			prop.FormularName = fileInfo.Name;
			prop.Properties = info.Properties;
			config.UserProperties.Add(prop);
			XmlSerializer serializer = new XmlSerializer(config.GetType());
			using (StreamWriter fs = new StreamWriter(File.Create(destName), Encoding.Unicode))
			{
				serializer.Serialize(fs, config);
			}
		}

		public static FrmList LoadFrmList(string fileName)
		{
			using (StreamReader sr = new StreamReader(fileName))
			{
				XmlSerializer serializer = new XmlSerializer(typeof(FrmList));
				return (FrmList)serializer.Deserialize(sr);
			}
		}

		private static void SaveFrmList(string fileName, FrmList frmList)
		{
			if (File.Exists(fileName))
			{
				File.Delete(fileName);
			}
			XmlSerializer serializer = new XmlSerializer(frmList.GetType());
			using (StreamWriter fs = new StreamWriter(File.Create(fileName), Encoding.Unicode))
			{
				serializer.Serialize(fs, frmList);
			}
		}

		private FrmList CreateFrmList(string frmPath)
		{
			FrmList frmList = new FrmList(frmPath);
			DirectoryInfo path = new DirectoryInfo(frmPath);
			List<FileInfo> fis = new List<FileInfo>();
			// All .pdf files are listed before all .frm files, and Formulars keeps that order.
			fis.AddRange(path.GetFiles("*.pdf"));
			fis.AddRange(path.GetFiles("*.frm"));
			foreach (FileInfo fi in fis)
			{
				frmList.Formulars.Add(CreateFrmInfo(fi));
			}
			return frmList;
		}

		private FrmInfo CreateFrmInfo(FileInfo fi)
		{
			Interfaces.IParserModul modul = parserSelector.GetParserModul(fi);
			FrmInfo info = new FrmInfo(fi);
			// An exception from a module call ends filling early, and the partly filled info is
			// still returned; GetParserModul sits outside this block, so its exceptions reach the
			// caller.
			try
			{
				info.FileNames = modul.GetRequiredFileNames(fi);
				// The form's own file name goes first, ahead of the files the module reports.
				info.FileNames.Insert(0, fi.Name);
				info.Properties = modul.GetProperties();
				List<string> version = modul.GetProperty(fi, "/VERSION");
				if (version != null && version.Any())
				{
					// Only the text before the first dot counts, so "3.7.1" gives 3; an unparsable
					// part leaves num at 0, which is still stored.
					int.TryParse(version[0].Split('.')[0], out int num);
					info.Version = num;
				}
				version = modul.GetProperty(fi, "/APPVERSION");
				if (version != null && version.Any())
				{
					info.AppVersion = version[0];
				}
				else
				{
					info.AppVersion = "2.2.55";
				}
				List<string> formerName = modul.GetProperty(fi, "/FORMERNAME");
				if (formerName != null && formerName.Any())
				{
					info.FormerName = formerName[0];
				}
			}
			catch
			{
			}
			return info;
		}
	}
}
