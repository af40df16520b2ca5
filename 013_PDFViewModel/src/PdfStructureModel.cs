/*
 * Serves the structure editor with two documents. DocGlobparams is the engine document from view
 * model 10003, and EditableDocGlobparams is the editable formular document from view model 10032;
 * both are resolved again on every access. LoadEditObject picks one font alias or restriction by
 * id from either document, stores it as the edit object and in Ctrl.ExchangeObject, and then
 * notifies the edit-list card. The Feuerstaetten and Objektdaten properties branch on the document
 * type because an FrmDoc keeps them under Document.Sequence.
 */
using PDF.Engine.DataModuls;
using PDF.Parser.Configs;
using PDF.Records.EntityEnhanced;
using PDF.Records.EntityNaked;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using WNClassLibrary;
using ValreVio;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;
using MeldaVex.PdfEngine;

namespace PDF.ViewModel
{
    public class PdfStructureModel : ViewModelBase
    {
        private PdfSaveObject editObject;
        protected DataModulPdfCreator DataEngine { get { return (Ctrl.GetViewModel(10003) as DataModulPdfCreator); } }
        protected DataModulFormularCreator DataFormular { get { return (Ctrl.GetViewModel(10032) as DataModulFormularCreator); } }

        public PdfSaveObject EditableObject { get { return editObject; } }

        public PdfDoc EditableDocGlobparams { get { return DataFormular.PdfDoc; } }

        public PdfDoc DocGlobparams { get { return DataEngine.PdfDoc; } }

        public FrmDoc FormularGlobparams { get { return DataFormular.FrmDoc; } }

        /// <summary>
        /// With nothing selected, this falls back to the engine document's Globparams, and the cast
        /// yields null if that is not Saveable.
        /// </summary>
        public Saveable Saveable { get { return (editObject != null) ? editObject.Saveable : DocGlobparams.Globparams as Saveable; } }

        public PdfStructureModel(ControllerBase controller) : base(controller)
        {
        }

        /// <summary>
        /// Lade das Gultige Konfigurationsobjekt
        /// </summary>
        /// <param name="type"></param>
        public void LoadEditObject(string type, int id = -1)
        {
            // Keys are exact, case-sensitive strings, with "FOntAlias" spelled as written. An id
            // with no match sets editObject to null. An unknown key leaves the previous editObject
            // unchanged, and it is published and notified again.
            switch (type)
            {
                case "FOntAlias":
                    editObject = DocGlobparams.Schriftarten.FirstOrDefault(p => p.Id == id);
                    break;
                case "FEinschraenkungen":
                    editObject = DocGlobparams.Einschraenkungen.FirstOrDefault(p => p.Id == id);
                    break;
                case "EditableFontAlias":
                    editObject = EditableDocGlobparams.Schriftarten.FirstOrDefault(p => p.Id == id);
                    break;
                case "EditableEinschraenkungen":
                    editObject = EditableDocGlobparams.Einschraenkungen.FirstOrDefault(p => p.Id == id);
                    break;
                default:
                    break;
            }

            Ctrl.ExchangeObject = editObject;
            Ctrl.InvokeNotifyChange(ControllerIds.VM_EditList_Card);
        }

        public IList Vorlagen => DocGlobparams.Vorlagen;

        /// <summary>
        /// Die Einschränkungen der geladenen Pdf-Datei
        /// </summary>
        public IEnumerable Einschraenkungen => EditableDocGlobparams.Einschraenkungen;
        public IList Schriftarten => EditableDocGlobparams.Schriftarten;

        public void LoadEditableChildren(int objektId)
        {
            // Both calls use the default id -1, so they select only an entry whose Id is -1 and
            // otherwise publish null. Any other objektId does nothing, not even a notification.
            if (objektId == ControllerIds.VM_Feature_StructureEditor_Vorlage)
                LoadEditObject("EditableFontAlias");
            else if (objektId == ControllerIds.VM_Feature_StructureEditor_Globparam)
                LoadEditObject("EditableEinschraenkungen");
        }

        public void StoreVorlagenDocument()
        {
            var destFile = GetSaveVorlagenFile();
            DataFormular.StoreVorlagenDocument(destFile);
            Ctrl.InvokeNotifyChange(ControllerIds.VM_Feature_StructureEditor);
        }

        private string GetSaveVorlagenFile()
        {
            // The file name is a user configuration value. If it is a rooted path, Path.Combine
            // returns it unchanged instead of placing it under ApplicationDataDir.
            var fi = (Ctrl.DataProvider as ControllerDataModul).GetUserConfigValue(ControllerDataModul.ProgramModulKeyFormularStructryWriter);
            return System.IO.Path.Combine(Ctrl.PlattformAdapter.ApplicationDataDir, fi);
        }

        public IList Feuerstaetten
        {
            get {
                // FrmDoc is tested before PdfDoc. A null document matches neither test, so the
                // property returns null.
                if (DocGlobparams is FrmDoc)
                {
                    return (DocGlobparams as FrmDoc).Document.Sequence.Feuerstaetten;
                }
                else if (DocGlobparams is PdfDoc)
                {
                    return (DocGlobparams as PdfDoc).Document.Feuerstaetten;
                }
                return null;
            }
        }
        public IList Objektdaten
        {
            get
            {
                if (DocGlobparams is FrmDoc)
                {
                    return (DocGlobparams as FrmDoc).Document.Sequence.Objektdaten;
                }
                else if (DocGlobparams is PdfDoc)
                {
                    return (DocGlobparams as PdfDoc).Document.Objektdaten;
                }
                return null;
            }
        }

        public IList EditableFeuerstaetten
        {
            get
            {
                if (EditableDocGlobparams is FrmDoc)
                {
                    return (EditableDocGlobparams as FrmDoc).Document.Sequence.Feuerstaetten;
                }
                else if (EditableDocGlobparams is PdfDoc)
                {
                    return (EditableDocGlobparams as PdfDoc).Document.Feuerstaetten;
                }
                return null;
            }
        }
        public IList EditableObjektdaten
        {
            get
            {
                if (EditableDocGlobparams is FrmDoc)
                {
                    return (EditableDocGlobparams as FrmDoc).Document.Sequence.Objektdaten;
                }
                else if (EditableDocGlobparams is PdfDoc)
                {
                    return (EditableDocGlobparams as PdfDoc).Document.Objektdaten;
                }
                return null;
            }
        }

        public void GenerateNewEdit()
        {
            DataFormular.ReplaceOldRecords();
            // Refreshes the engine document's configuration, not the editable document's.
            DocGlobparams.RefreshConfig();
        }

        public void RefreshDocument()
        {
            DocGlobparams.RefreshConfig();
        }
    }
}
