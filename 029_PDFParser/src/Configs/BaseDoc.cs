using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PDF.Parser.Interfaces;
using PDF.Parser.ParserControls;
using WNClassLibrary;
using Xfinium.Pdf;

namespace PDF.Parser.Configs
{
    /// <summary>An opened template or filled document with the configs named in its /CONFIGFILES.</summary>
    public abstract partial class BaseDoc : IDocument
    {
        public string TemplateFilename { get; protected set; }

        public DocView DocView { get; } = new DocView();

        public List<IParserConfig> Configs { get; } = new List<IParserConfig>();

        public abstract PropertyList Properties { get; }

        /// <summary>The tabs of a form or the pages of a PDF, with their fields.</summary>
        public virtual List<IParserPage> Tabs => new List<IParserPage>();

        public abstract PropertyItem GetProperty(string name);

        public abstract void Save(string destination);

        public abstract void SaveTemplate(string destination);

        /// <summary>The property split at ';', trimmed, without empty parts; null when it is missing.</summary>
        public List<string> GetSplittedStringProperty(string name)
        {
            return GetProperty(name)?.Value?.Split(';').Select(s => s.Trim()).Where(s => s.Length > 0).ToList();
        }

        /// <summary>The other files the document needs besides its configs: the /JAVASCRIPT file.</summary>
        public virtual List<string> GetRequiredFiles()
        {
            return GetSplittedStringProperty("/JAVASCRIPT") ?? new List<string>();
        }

        /// <summary>Loads each config of /CONFIGFILES that the folder holds.</summary>
        protected void LoadConfigs(string configFolder)
        {
            ConfigFolder = configFolder;
            foreach (var name in GetSplittedStringProperty("/CONFIGFILES") ?? new List<string>())
            {
                var file = Path.Combine(configFolder ?? "", name);
                if (File.Exists(file))
                {
                    Configs.Add(ParserConfig.Load(file));
                }
            }
        }
    }

    /// <summary>The Xfinium document of a PDF template with one tab of controls per page.</summary>
    public class PdfTemplateDocument : PdfFixedDocument
    {
        public PdfTemplateDocument(string path) : base(path)
        {
            foreach (var page in Pages)
            {
                PdfPages.Add(new PdfTab(page) { Name = "Seite" + (PdfPages.Count + 1) });
            }
        }

        public List<IParserFieldCollection> PdfPages { get; } = new List<IParserFieldCollection>();
    }

    public partial class PdfDoc : BaseDoc
    {
        public PdfDoc(FileInfo fileInfo, string configFolder)
        {
            TemplateFilename = fileInfo.FullName;
            Document = new PdfTemplateDocument(fileInfo.FullName);
            DocView.Tabs = Document.PdfPages;
            LoadConfigs(configFolder);
        }

        public PdfTemplateDocument Document { get; }

        public override List<IParserPage> Tabs => Document.PdfPages.Cast<IParserPage>().ToList();

        /// <summary>Every entry of the document information.</summary>
        public override PropertyList Properties
        {
            get
            {
                var list = new PropertyList();
                var info = Document.DocumentInformation.CosDictionary;
                foreach (var key in info.Keys)
                {
                    list.Add(key, info[key]?.ToString());
                }
                return list;
            }
        }

        public override PropertyItem GetProperty(string name)
        {
            var value = Document.DocumentInformation.CosDictionary[name];
            return value == null ? null : new PropertyItem { Key = name, Value = value.ToString() };
        }

        /// <summary>The template is filled in memory; nothing has to be prepared on disk.</summary>
        public void PrepareDestination()
        {
        }

        public override void Save(string destination)
        {
            Document.Save(destination);
        }

        public override void SaveTemplate(string destination)
        {
            Document.Save(destination ?? TemplateFilename);
        }
    }
}
