using System.Collections.Generic;
using System.IO;
using MeldaVex.DBConnection;
using PDF.Parser.Configs;
using ScriptEngine;
using WNClassLibrary;
using static WNClassLibrary.UnitTypeDefs;

namespace PDF.Parser.Interfaces
{
    /// <summary>The kind of a template field or form element; the config XML stores the names.</summary>
    public enum FieldType
    {
        Undefined,
        Config,
        Tab,
        Container,
        Text,
        Checkbox,
        Radiobutton,
        RadioText,
        Combobox,
        Listbox,
        SelectionTextMultiple,
        Image,
        Button,
        Properties,
        Template,
        Form
    }

    /// <summary>The events of a control a script can be attached to.</summary>
    public enum INJECTIONTYPE
    {
        DO_LOAD,
        DO_LEAVE,
        DO_ENTER,
        DO_CHANGE,
        DO_VISIBLE,
        DO_EXTERN,
        DO_RESULT,
        DO_INIT,
        DO_ADD,
        DO_EDIT,
        DO_DELETE,
        DO_ACTION,
        DO_CHECK,
        DO_UNCHECK,
        DO_CHECK2,
        DO_UNCHECK2,
        DO_MANDATORYCHECK
    }

    /// <summary>The outcome of a fill; buildSuccess is 3, the value PdfFrmModel compares with.</summary>
    public enum ParserSucess
    {
        buildFailed,
        PdfIsFormular,
        NoRecord,
        buildSuccess
    }

    public enum ParserFileInfoType
    {
        PDF,
        Form
    }

    public delegate void ExternCallEventHandler(IList<object> parameter);

    public delegate bool StoreFormEventHandler(object sender, StoreFormEventArgs e);

    /// <summary>The ids of the record a document is filled for.</summary>
    public interface IBefundParams
    {
        int? Id { get; set; }
        int? ParteiId { get; set; }
        int? RauchfangId { get; set; }
        int? FeuerstaetteId { get; set; }
        int? ObjektId { get; set; }
        int? AufgabenId { get; set; }
        int? TerminId { get; set; }
        int? ErledigtId { get; set; }
        int? MessungId { get; set; }
        int? KbId { get; set; }
        string Objekt { get; set; }
        string FormularFilter { get; set; }
        List<string> Befundtables { get; set; }
        Dictionary<string, string> Preferred { get; }
        void Merge(IBefundParams oldMasterRec);
    }

    public interface IProgressHandler
    {
        /// <summary>Shows the message; -1 asks to stop.</summary>
        int CheckProgress(string message);

        void Finish();
    }

    public interface IImageHelper
    {
        MemoryStream BmptoPng(MemoryStream tmp);
    }

    /// <summary>The script data of a fill: the master record and the function handlers of its tables.</summary>
    public interface IParserData : IScriptData
    {
        IBefundParams MasterRec { get; set; }

        /// <summary>The tables the template's config XMLs define for its scripts.</summary>
        void PrepareTables(IEnumerable<ParserTable> tables);

        void AddFunctionHandler(List<IScriptFunctionHandler> handlers);

        /// <summary>Stores the rows the scripts changed or added and gives them.</summary>
        List<IRecBase> PostChanges();
    }

    /// <summary>An opened template or filled document.</summary>
    public interface IDocument
    {
        string TemplateFilename { get; }
        DocView DocView { get; }
        PropertyList Properties { get; }
        List<IParserConfig> Configs { get; }
        List<IParserPage> Tabs { get; }
        PropertyItem GetProperty(string name);
        List<string> GetSplittedStringProperty(string name);
        List<string> GetRequiredFiles();
        void Save(string destination);
        void SaveTemplate(string destination);
        void RefreshConfig();
        void SaveConfig();
        void PresetTypes();
        void ChangeOrDeleteTemplateField(string oldName, string newName);
        TemplateField GetTemplateField(string name, int configNumber = 0);
        void ChangeProperty(string name, string text);
    }

    public interface IParser
    {
        IDocument Doc { get; }
        ParserFileInfo DestinationInfo { get; }
        ParserFileInfo Fill(FileInfo fileInfo, object destination, IBefundParams masterRec, IProgressHandler progressHandler);
        bool OpenParserDocument(FileInfo fileInfo);
        IParserConfig GetConfig(int nr);
        IBefundParams GetPreservedmasterRec();
        ParserFileInfo MoveData(IProgressHandler progressHandler, List<IRecBase> recordsToRefresh);
    }

    /// <summary>Marks the parser of PDF templates.</summary>
    public interface IPdfParser
    {
    }

    /// <summary>A data module that opens one kind of template.</summary>
    public interface IParserModul
    {
        List<string> GetRequiredFileNames(FileInfo fileInfo);
        PropertyList GetProperties();
        List<string> GetProperty(FileInfo frmFile, string property);
    }

    public interface IParserModulSelector
    {
        IParserModul GetParserModul(FileInfo fileInfo);
        IParserModul GetParserModul(Doctype doctype);
    }

    /// <summary>The config XMLs of a template: SQL tables, globals and the fields page by page.</summary>
    public interface IParserConfig
    {
        List<ParserTable> ParserTables { get; }
        List<TemplateField> TemplateGlobals { get; }
        List<TemplatePage> TemplatePages { get; }
        TemplateField GetTemplateFeld(string name);
    }

    public interface IParserMandatoryCollection
    {
        void RefreshMandatory(bool childIsMandatory);
        bool Invisible { get; }
    }

    /// <summary>A page or tab with its controls.</summary>
    public interface IParserFieldCollection
    {
        List<IParserControl> GetAllControls();
        List<IParserField> GetAllFields();
        void RemoveField(string fieldname);
    }

    public interface IParserField
    {
        string Name { get; set; }
        string FieldName { get; }
        FieldType FieldType { get; }
        object Value { get; set; }
        bool Visible { get; set; }
        bool Mandatory { get; set; }
        int RowConfig { get; set; }
    }

    /// <summary>A control of a filled document or form, wrapping a PDF field or a window control.</summary>
    public interface IParserControl : IParserField
    {
        object Control { get; }
        string Description { get; set; }
        bool ReadOnly { get; set; }
        bool HasValue { get; }
        bool Collapsed { get; set; }
        bool RequiresValue { get; }
        TemplateField SavedTemplateField { get; set; }
        Dictionary<INJECTIONTYPE, string> DocFunctions { get; set; }
        void DoOn(INJECTIONTYPE itype, ScriptExecuter se, IScriptData data, string function);
        void HandleAction(IList<object> parameter);
        void DetachEvents();
        void DoAfterInit();
        event ExternCallEventHandler OnExternCall;
    }

    public interface IParserCheckBoxControl : IParserControl
    {
        bool Checked { get; set; }
        string ValueChecked { get; set; }
        string ValueUnChecked { get; set; }
    }

    public interface IParserRadioButtonControl : IParserControl
    {
    }

    public interface IParserComboBoxControl : IParserControl
    {
        System.Collections.IList Items { get; }
        int SelectedIndex { get; set; }
        void ClearItems();
        void AddItem(DataItem item);
    }

    public interface IParserListBoxControl : IParserControl
    {
        bool Editable { get; set; }
        void SetDataSource(IRecordList recordList);
    }

    public interface IParserButtonControl : IParserControl
    {
    }

    public interface IParserImageControl : IParserControl
    {
    }

    public interface IParserTableControl : IParserControl
    {
        void DrawTable(List<DataItem> table);
        void DrawColumn(List<DataItem> table);
    }
}
