namespace WNClassLibrary
{
    public static partial class UnitTypeDefs
    {
        /// <summary>The view ids of the PDF programs' windows.</summary>
        public enum e_FormViewIds
        {
            PdfFileManager = 10006,
            PdfSpreadsheetForm = 10007,
            PdfFileManager2 = 10014
        }

        /// <summary>The actions and notifications of the PDF view models.</summary>
        public enum ViewmodelEventIds
        {
            /// <summary>Opens the view whose id is the parameter.</summary>
            Index_PdfFileManager2_EditFormularFile = 10003,

            /// <summary>A template or its config files changed (NOTIFY_FRMCHANGED of the data modules).</summary>
            ReferenceFilesChanged = 10005
        }
    }
}
