using System.Collections.Generic;
using PDF.Parser.Frm.Formfields;

namespace PDF.Parser.Interfaces
{
    /// <summary>The window an FRM form is filled into: FormParser adds its tabs and controls.</summary>
    public interface IFormView
    {
        void Show();

        bool FormVisible();

        /// <summary>Adds a tab page; the page is the father of its fields.</summary>
        object AddTab(FormTab tab);

        /// <summary>Adds the control of a field to a tab page or group; null for another father.</summary>
        IParserControl AddControl(object father, FormField field);

        /// <summary>True while a mandatory field has no value.</summary>
        bool RequiresValue { get; }

        /// <summary>Raised when the user stores the form; the handler reads the input back.</summary>
        event StoreFormEventHandler OnStoreForm;
    }

    /// <summary>The form window of WinForms, a field itself that collects the mandatory state of its tabs.</summary>
    public interface IWinFormView : IFormView, IParserField, IParserMandatoryCollection
    {
    }

    /// <summary>A page of a template: a PDF page or a tab or group of a form, with its fields.</summary>
    public interface IParserPage : IParserFieldCollection
    {
        string Name { get; }

        void AddItem(object item, int index);

        bool DeleteItem(object item);

        int IndexOf(object item);

        /// <summary>The fields directly below, without those of the groups in them.</summary>
        List<IParserField> GetNextLevelFields();
    }

    /// <summary>A control that holds other controls (a group).</summary>
    public interface IParserContainerControl : IParserControl, IParserMandatoryCollection, IParserFieldCollection
    {
    }

    public interface IParserTextControl : IParserControl
    {
    }
}
