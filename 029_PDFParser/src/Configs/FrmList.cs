using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using WNClassLibrary;

namespace PDF.Parser.Configs
{
    /// <summary>The catalogue of the forms of a folder (FrmList.xml, FrmInstalled.xml).</summary>
    public class FrmList
    {
        public FrmList()
        {
        }

        public FrmList(string path)
        {
            Path = path;
        }

        public string Path { get; set; }

        public List<FrmInfo> Formulars { get; set; } = new List<FrmInfo>();

        /// <summary>Drops from each entry the file names that the folder does not hold.</summary>
        public void CheckFilesExists(string path)
        {
            foreach (var info in Formulars)
            {
                info.FileNames = info.FileNames?.Where(f => File.Exists(System.IO.Path.Combine(path, f))).ToList();
            }
        }
    }

    /// <summary>A form of the catalogue: its file, the files it needs, its properties and versions.</summary>
    public class FrmInfo
    {
        public FrmInfo()
        {
        }

        public FrmInfo(FileInfo fi)
        {
            FileName = fi.Name;
        }

        public string FileName { get; set; }

        public string FormerName { get; set; }

        public int Version { get; set; }

        public string AppVersion { get; set; }

        public List<string> FileNames { get; set; } = new List<string>();

        public PropertyList Properties { get; set; }

        /// <summary>As the form lists show it: the file and, in brackets, its version.</summary>
        public override string ToString() => $"{FileName} ({Version})";
    }

    /// <summary>The per-company settings of the forms (UserConfig XML).</summary>
    public class UserConfig
    {
        public string BetriebName { get; set; }

        public List<UserProperties> UserProperties { get; set; } = new List<UserProperties>();
    }

    public class UserProperties
    {
        public string FormularName { get; set; }

        public PropertyList Properties { get; set; }
    }
}
