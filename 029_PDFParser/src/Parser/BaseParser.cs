using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MHSingleton;
using MeldaVex.DBConnection;
using PDF.Parser.Configs;
using PDF.Parser.Interfaces;
using ScriptEngine;
using ScriptEngine.FunctionHandlers;
using WNClassLibrary;

namespace PDF.Parser.Parser
{
    /// <summary>
    /// Fills a template from the data module "ParserDataObjekt" and reads filled documents back.
    /// Without a master record a fill ends with NoRecord. A fill opens the template, runs the globals' scripts (their VALUE becomes a global), lets
    /// the subclass prepare pages and fields, then fills the fields by their scripts and saves.
    /// Reading back runs each field's WritebackScript with the field's control as caller.
    /// </summary>
    public abstract class BaseParser : IParser
    {
        private const string TemplateMark = ".BeldadexTemplate.";

        private readonly IDataModulProvider dataProvider;
        private ScriptExecuter executer;
        private IBefundParams preservedMasterRec;

        protected BaseParser(IDataModulProvider dataProvider, string configfolder)
        {
            this.dataProvider = dataProvider;
            ConfigFolder = configfolder;
        }

        public IParserData Data { get; private set; }

        public IDocument Doc { get; private set; }

        public ParserFileInfo DestinationInfo { get; private set; } = new ParserFileInfo();

        public string ConfigFolder { get; }

        public IParserConfig MainConfig => Doc?.Configs.FirstOrDefault();

        public void SetDoc(IDocument doc)
        {
            Doc = doc;
        }

        public bool OpenParserDocument(FileInfo fileInfo)
        {
            try
            {
                SetDoc(CreateParserDocument(fileInfo));
                return true;
            }
            catch (Exception ex)
            {
                SingletonProvider<MhErrorLogger>.Instance.Add(ex);
                return false;
            }
        }

        public IParserConfig GetConfig(int nr)
        {
            return Doc != null && nr >= 0 && nr < Doc.Configs.Count ? Doc.Configs[nr] : null;
        }

        public IBefundParams GetPreservedmasterRec()
        {
            return preservedMasterRec;
        }

        public ParserFileInfo Fill(FileInfo fileInfo, object destination, IBefundParams masterRec, IProgressHandler progressHandler)
        {
            DestinationInfo = new ParserFileInfo { FormularName = fileInfo.Name, MasterRec = masterRec, Success = ParserSucess.buildFailed };
            try
            {
                if (masterRec == null)
                {
                    DestinationInfo.Success = ParserSucess.NoRecord;
                    return DestinationInfo;
                }
                SetDoc(CreateParserDocument(fileInfo));
                if (MainConfig == null)
                {
                    throw new BefundException("CONFIG", "Keine Konfiguration zur Vorlage " + fileInfo.Name + " gefunden!");
                }
                PrepareScripts(masterRec);
                PrepareDestination(destination);
                if (!FieldsReady())
                {
                    throw new BefundException("TEMPLATE", "Die Vorlage " + fileInfo.Name + " hat keine Formularfelder!");
                }
                if (progressHandler?.CheckProgress("Fülle " + fileInfo.Name) == -1)
                {
                    return DestinationInfo;
                }

                foreach (var global in MainConfig.TemplateGlobals)
                {
                    Calculate(global, masterRec);
                    global.CalculatedValues.TryGetValue("VALUE", out var value);
                    Data.AddGlobal(global.TemplateName.ToUpper(), value);
                }
                PrepareSpecifiedFields();
                CopyTemplatePages();
                FillFileFields();
                DestinationInfo.Properties = Data.Properties;
                if (Save())
                {
                    DestinationInfo.Success = FilledState;
                    preservedMasterRec = masterRec;
                }
            }
            catch (Exception ex)
            {
                DestinationInfo.ErrorInfo = ex.Message;
                SingletonProvider<MhErrorLogger>.Instance.Add(ex);
            }
            finally
            {
                progressHandler?.Finish();
            }
            return DestinationInfo;
        }

        /// <summary>
        /// Reads a filled document back: its ids become the master record, and each field's
        /// WritebackScript runs with the field's control as caller.
        /// </summary>
        public ParserFileInfo MoveData(FileInfo file, string vorlagenDir, string logDir, IProgressHandler progressHandler)
        {
            DestinationInfo = new ParserFileInfo { FormularName = file.Name, Destination = file.FullName, Success = ParserSucess.buildFailed };
            try
            {
                SetDoc(CreateParserDocument(file));
                WriteBack(new RecObj(Doc));
            }
            catch (Exception ex)
            {
                DestinationInfo.ErrorInfo = ex.Message;
                SingletonProvider<MhErrorLogger>.Instance.Add(ex);
            }
            return DestinationInfo;
        }

        /// <summary>
        /// Reads the open document (a filled form) back with the master record of its fill; the
        /// records the write-back scripts changed are added to recordsToRefresh.
        /// </summary>
        public ParserFileInfo MoveData(IProgressHandler progressHandler, List<IRecBase> recordsToRefresh)
        {
            DestinationInfo = new ParserFileInfo { FormularName = Path.GetFileName(Doc?.TemplateFilename ?? ""), Success = ParserSucess.buildFailed };
            try
            {
                var stored = WriteBack(preservedMasterRec ?? new RecObj(Doc));
                recordsToRefresh?.AddRange(stored);
                recordsToRefresh?.AddRange(Data.Properties.Values.OfType<IRecBase>());
            }
            catch (Exception ex)
            {
                DestinationInfo.ErrorInfo = ex.Message;
                SingletonProvider<MhErrorLogger>.Instance.Add(ex);
            }
            finally
            {
                progressHandler?.Finish();
            }
            return DestinationInfo;
        }

        /// <summary>Runs the write-back scripts and stores the rows they changed or added; gives those rows.</summary>
        private List<IRecBase> WriteBack(IBefundParams masterRec)
        {
            DestinationInfo.MasterRec = masterRec;
            // A form's own fill keeps its data: what its dialogs changed there is stored too.
            if (Data?.MasterRec != masterRec)
            {
                PrepareScripts(masterRec);
            }
            foreach (var tab in Doc.DocView.Tabs)
            {
                foreach (var control in tab.GetAllControls())
                {
                    var tf = FindTemplateField(control.Name);
                    if (!string.IsNullOrWhiteSpace(tf?.WritebackScript))
                    {
                        executer.Execute(tf.WritebackScript, control);
                    }
                }
            }
            var stored = Data.PostChanges();
            DestinationInfo.Properties = Data.Properties;
            DestinationInfo.Success = ParserSucess.buildSuccess;
            return stored;
        }

        /// <summary>The template field of a control with its script run; null when the config has none.</summary>
        protected TemplateField GetTemplateField(string name)
        {
            var tf = FindTemplateField(name);
            if (tf != null)
            {
                Calculate(tf, DestinationInfo.MasterRec);
            }
            return tf;
        }

        /// <summary>
        /// The DocScript gives scripts by injection type ("DO_EXTERN = '...'"); each is handed to
        /// the control.
        /// </summary>
        protected void HandleDocFunction(TemplateField tf, IParserControl control)
        {
            if (string.IsNullOrWhiteSpace(tf?.DocScript))
            {
                return;
            }
            var functions = (Dictionary<string, object>)executer.Execute(tf.DocScript, control);
            foreach (var f in functions)
            {
                if (Enum.TryParse(f.Key, true, out INJECTIONTYPE itype) && f.Value != null)
                {
                    control.DocFunctions[itype] = f.Value.ToString();
                    control.DoOn(itype, executer, Data, f.Value.ToString());
                }
            }
        }

        private TemplateField FindTemplateField(string name)
        {
            if (name == null)
            {
                return null;
            }
            var tf = Doc.Configs.Select(c => c.GetTemplateFeld(name)).FirstOrDefault(f => f != null);
            if (tf != null)
            {
                return tf;
            }
            var index = name.IndexOf(TemplateMark, StringComparison.Ordinal);
            if (index >= 0)
            {
                return FindTemplateField(name.Substring(index + TemplateMark.Length));
            }
            return null;
        }

        private void Calculate(TemplateField tf, object caller)
        {
            tf.CalculatedValues = (Dictionary<string, object>)executer.Execute(tf.Script, caller);
        }

        private void PrepareScripts(IBefundParams masterRec)
        {
            Data = dataProvider.GetDataModul("ParserDataObjekt") as IParserData;
            if (Data == null)
            {
                throw new BefundException("DATA", "Kein Datenmodul für die Vorlage!");
            }
            Data.MasterRec = masterRec;
            Data.PrepareTables(Doc?.Configs.SelectMany(c => c.ParserTables) ?? Enumerable.Empty<ParserTable>());
            var functions = CreateFunctionHandler(Data);
            Data.AddFunctionHandler(functions.Handlers);
            executer = new ScriptExecuter(functions);
        }

        /// <summary>The result of a fill that went through: a saved document; a form is filled into its window.</summary>
        protected virtual ParserSucess FilledState => ParserSucess.buildSuccess;

        protected abstract IDocument CreateParserDocument(FileInfo fileInfo);

        protected abstract bool PrepareDestination(object destination);

        protected abstract FunctionHolder CreateFunctionHandler(IScriptData data);

        protected abstract bool FieldsReady();

        protected abstract void PrepareSpecifiedFields();

        protected abstract void CopyPages(int pages);

        protected abstract void CopyTemplatePages();

        protected abstract void FillFileFields();

        protected abstract bool Save();
    }
}
