/*
 * Carries one form tree node as a drag-and-drop payload, keeping the given reference as it is.
 */
using PDF.ViewModel;
using PDF.ViewModel.FieldView;
using PDF.ViewModel.LogicNode;
using PDF.ViewModel.Operation;
using PDF.Records.Tools;
using System.Windows.Forms;
using Xfinium.Pdf.FormFields;

namespace PDF.View
{
    public class DragDropInfo
    {
        /// <summary>
        /// Set only by the constructor, with no null check.
        /// </summary>
        public FormularTreeNode Control { get; }
        public DragDropInfo(FormularTreeNode control)
        {
            Control = control;
        }
    }
}
