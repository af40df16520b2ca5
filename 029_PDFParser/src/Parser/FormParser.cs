using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MHSingleton;
using MeldaVex.DBConnection;
using PDF.Parser.Configs;
using PDF.Parser.Frm.Formfields;
using PDF.Parser.FunctionHandler;
using PDF.Parser.Interfaces;
using PDF.Parser.ParserControls;
using ScriptEngine;
using ScriptEngine.FunctionHandlers;
using WNClassLibrary;

namespace PDF.Parser.Parser
{
    /// <summary>
    /// Fills an FRM form: its tabs and fields become the controls of the form window (IFormView),
    /// the field scripts of its config XMLs set their values; the user's input goes back through
    /// the write-back scripts (MoveData) when the form is stored.
    /// </summary>
    public class FormParser : BaseParser
    {
        public FormParser(IDataModulProvider dataProvider, string configfolder) : base(dataProvider, configfolder)
        {
        }

        public FrmDoc FrmDoc => Doc as FrmDoc;

        protected override ParserSucess FilledState => ParserSucess.PdfIsFormular;

        protected override IDocument CreateParserDocument(FileInfo fileInfo)
        {
            return new FrmDoc(fileInfo, ConfigFolder, false);
        }

        /// <summary>The destination is the window the form is filled into.</summary>
        protected override bool PrepareDestination(object destination)
        {
            if (!(destination is IFormView view))
            {
                throw new BefundException("TEMPLATE", "Kein Formularfenster angegeben!");
            }
            FrmDoc.FormView = view;
            view.OnStoreForm += StoreForm;
            DestinationInfo.Destination = view;
            DestinationInfo.IsFormular = ParserFileInfoType.Form;
            DestinationInfo.OpenPDFFileName = FrmDoc.GetProperty("/OPENPDF")?.Value;
            return true;
        }

        protected override FunctionHolder CreateFunctionHandler(IScriptData data)
        {
            var f = new FunctionHolder(data);
            f.AddHandler(new PdfFunctionHandler(data, this));
            return f;
        }

        protected override bool FieldsReady()
        {
            return FrmDoc?.Document.Tabs.Count > 0;
        }

        protected override void PrepareSpecifiedFields()
        {
        }

        protected override void CopyPages(int pages)
        {
        }

        /// <summary>Builds the window: a page per tab, a control per field, groups with their fields.</summary>
        protected override void CopyTemplatePages()
        {
            FrmDoc.DocView.Tabs.Clear();
            foreach (var tab in FrmDoc.Document.Tabs)
            {
                var page = FrmDoc.FormView.AddTab(tab);
                var controls = new FormTabControls(tab.Name);
                AddControls(page, tab.Fields, controls.Controls);
                FrmDoc.DocView.Tabs.Add(controls);
            }
        }

        private void AddControls(object father, IEnumerable<FormField> fields, List<IParserControl> controls)
        {
            foreach (var field in fields)
            {
                var control = FrmDoc.FormView.AddControl(father, field);
                if (control == null) continue;
                // The form's own mandatory flag holds until a script sets MANDATORY.
                control.Mandatory = field.Mandatory;
                controls.Add(control);
                if (field is ContainerFormField container)
                {
                    AddControls(control, container.Controls, controls);
                }
            }
        }

        /// <summary>Stores the form the user confirmed: its write-back scripts run with the master record of the fill.</summary>
        private bool StoreForm(object sender, StoreFormEventArgs e)
        {
            var result = MoveData(null, SingletonProvider<GlobalContentHolder>.Instance.RecordsToRefresh);
            e.Sucess = result.Success;
            e.ErrorMessage = result.ErrorInfo;
            return result.Success == ParserSucess.buildSuccess;
        }

        /// <summary>Runs each control's script; a failing control is logged and skipped.</summary>
        protected override void FillFileFields()
        {
            foreach (var tab in FrmDoc.DocView.Tabs)
            {
                foreach (var control in tab.GetAllControls())
                {
                    try
                    {
                        var tf = GetTemplateField(control.Name);
                        ParserControlHandler.HandleField(control, tf);
                        control.SavedTemplateField = tf;
                        HandleDocFunction(tf, control);
                    }
                    catch (Exception ex)
                    {
                        SingletonProvider<MhErrorLogger>.Instance.Add(new Exception("Fehler beim Befüllen des Formularfeldes " + control.Name, ex));
                    }
                }
            }
        }

        /// <summary>A form has nothing to write at fill time.</summary>
        protected override bool Save()
        {
            return true;
        }

        /// <summary>The controls of one tab of a filled form.</summary>
        private class FormTabControls : IParserFieldCollection
        {
            public FormTabControls(string name)
            {
                Name = name;
            }

            public string Name { get; }

            public List<IParserControl> Controls { get; } = new List<IParserControl>();

            public List<IParserControl> GetAllControls() => Controls;

            public List<IParserField> GetAllFields() => Controls.Cast<IParserField>().ToList();

            public void RemoveField(string fieldname) => Controls.RemoveAll(c => c.Name == fieldname);
        }
    }

    /// <summary>The form parser of the designer: opens forms for editing and shows a preview.</summary>
    public class FormParserCreator : FormParser
    {
        public FormParserCreator(IDataModulProvider dataProvider, string configfolder) : base(dataProvider, configfolder)
        {
        }

        /// <summary>Fills the form into the window with an empty master record and shows it.</summary>
        public void OpenPreview(FileInfo fi, object formular)
        {
            var result = Fill(fi, formular, new RecObj(), null);
            if (result.Success == ParserSucess.PdfIsFormular)
            {
                (formular as IFormView)?.Show();
            }
        }
    }

    /// <summary>
    /// Keeps the values last entered in a form, per object (data module "FormDataPreserver").
    /// </summary>
    public class FormDataPreserver : IDataModul
    {
        private readonly Dictionary<string, Dictionary<string, object>> preserved = new Dictionary<string, Dictionary<string, object>>();

        public void PreserveData(IBefundParams masterRec, List<IParserFieldCollection> tabs)
        {
            if (masterRec?.Objekt == null || tabs == null) return;
            var values = new Dictionary<string, object>();
            foreach (var control in tabs.SelectMany(t => t.GetAllControls()))
            {
                if (!string.IsNullOrEmpty(control.Name)) values[control.Name] = control.Value;
            }
            preserved[masterRec.Objekt] = values;
        }

    }
}
