/*
 * Abstract base for the parser-backed data modules. It reads the template, log and error
 * directories from the PDF configuration, creates its parser lazily through the subclass's
 * CreateParser, and routes opening, filling and property queries through that one parser.
 * ClearParser drops the instance so the next Parser access builds a new one, which Prepare uses to
 * start each document fresh. The parser keeps the open document, so property reads act on whatever
 * was opened last.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using WNClassLibrary;
using MeldaVex.DBLoader;
using PDF.Parser.Interfaces;
using P=PDF.Parser.Parser;

namespace PDF.Engine
{
    public abstract class DataModulParser : DbConnectionBase, IParserModul, ISCViewModel, IViewModel
    {
        protected const int ACTION_DOCKREFRESH = 4;
        protected const int ACTION_REFRESH_TREE_BEFUNDE = 312;
        protected const int NOTIFY_FRMCHANGED = 10005;

        private IParser parser;

        protected abstract IParser CreateParser();
        public abstract ParserFileInfo MoveData(object progresshandler);

        /// <summary>
        /// Assumes Controller.DevInfo.Config implements IPdfConfiguration; otherwise the cast
        /// throws.
        /// </summary>
        protected DataModulParser(DbController ctrl) : base(ctrl)
        {
            var config = (MeldaVex.PdfEngine.IPdfConfiguration)Controller.DevInfo.Config;
            VorlagenDir = config.PdfVorlagenPath;
            LogDir = config.PdfProtokolle;
            ErrDir = config.PdfErr;
        }
        /// <summary>
        /// Created on first use and kept until ClearParser. The shown CreateParser overrides read
        /// VorlagenDir, which the constructor has already set.
        /// </summary>
        protected IParser Parser => parser ?? (parser = CreateParser());

        protected string LogDir { get; }
        protected string ErrDir { get; }

        public IFormView View { get; set; }

        public string VorlagenDir { get; }
        public Action<object, ParserFileInfo> DoAfterMove { get; set; }
        public object DoAfterMoveParam { get; set; }

        public PropertyList GetProperties()
        {
            return Parser.Doc.Properties;
        }
        public IParserConfig GetConfig(int nr)
        {
            return Parser.GetConfig(nr);
        }
        public List<string> GetProperty(FileInfo frmFile, string property)
        {
            // Without a file the open document answers; null, not an empty list, when the document
            // cannot be opened.
            if (frmFile != null && !Parser.OpenParserDocument(frmFile)) return null;
            return Parser.Doc?.GetSplittedStringProperty(property);
        }

        /// <summary>
        /// Returns null if the file cannot be opened; otherwise the /CONFIGFILES entries come
        /// first, followed by the document's required files.
        /// </summary>
        public virtual List<string> GetRequiredFileNames(FileInfo fileInfo)
        {
            if (!Parser.OpenParserDocument(fileInfo)) return null;
            var ret = new List<string>();

            var files = Parser.Doc.GetSplittedStringProperty("/CONFIGFILES");
            foreach (var file in files)
            {
                ret.Add(file);
            }
            ret.AddRange(Parser.Doc.GetRequiredFiles());
            return ret;
        }


        protected void ClearParser()
        {
            parser = null;
        }

        public void Prepare(FileInfo fi)
        {
            ClearParser();
            Parser.OpenParserDocument(fi);
        }

        /// <summary>
        /// Listeners get the form-changed notice after every fill, whatever the result.
        /// </summary>
        public ParserFileInfo FillDocument(FileInfo fi, object target, IBefundParams masterRec, object progressHandler)
        {
            var ret = Parser.Fill(fi, target, masterRec, progressHandler as IProgressHandler);
            Controller.InvokeNotifyChange(NOTIFY_FRMCHANGED, 0);
            return ret;
        }
        /// <summary>
        /// Takes the text after the last underscore in the name without extension: Befund_12_41.pdf
        /// gives 41. A name without an underscore is parsed whole, and a non-numeric part gives
        /// null.
        /// </summary>
        protected int? GetIdFromFilename(string filename)
        {
            try
            {
                var name = Path.GetFileNameWithoutExtension(filename);
                var s = name.Split('_');
                return int.Parse(s[s.Length - 1]);
            }
            catch { }
            return null;
        }
        public IBefundParams GetMasterRec()
        {
            return Parser.GetPreservedmasterRec();
        }

        /// <summary>
        /// The open result is ignored, so if fi fails to open, the /PARAMS of the previously open
        /// document may be returned.
        /// </summary>
        public virtual List<string> GetMasterParams(FileInfo fi)
        {
            Parser.OpenParserDocument(fi);
            return Parser.Doc?.GetSplittedStringProperty("/PARAMS");
        }

        /// <summary>
        /// No work is needed on reconnect or disconnect, so both return a completed task.
        /// </summary>
        public Task OnReconnect()
        {
            return Task.CompletedTask;
        }

        public Task OnDisconnect()
        {
            return Task.CompletedTask;
        }
    }
}
