using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MeldaVex.DBConnection;
using PDF.Records.EntityEnhanced;

namespace PDF.View
{
    /// <summary>The drill-down of the selection grids and the closing of FormFillDocument.</summary>
    public partial class FormFillDocument
    {
        /// <summary>
        /// Fills the grid after grid <paramref name="index"/> with the rows of its parameter for the
        /// row selected there (the object, or the party for a fireplace or appointment), filtered
        /// by the template, and so on down the grids.
        /// </summary>
        private void ChangeDataSource(int index)
        {
            if (index < 0 || this.masterParameterList == null || index + 1 >= this.masterParameterList.Count || index + 1 >= this.gridviews.Count)
            {
                return;
            }

            var selected = this.gridviews[index].CurrentRow?.DataBoundItem as IRecObjekt;
            var objekt = selected?.Objekt;
            var partei = selected is DGPartei p ? p.Id?.ToString() : null;
            var name = this.masterParameterList[index + 1];
            IRecordList list = null;
            switch (name)
            {
                case "PARTEI":
                    list = this.pdfFrmModel.Partei(objekt);
                    break;
                case "FEUERSTAETTE":
                    list = partei != null ? this.pdfFrmModel.FeuerstaetteFromPartei(partei) : this.pdfFrmModel.FeuerstaetteFromObjekt(objekt);
                    break;
                case "TERMINERLEDIGT":
                    list = partei != null ? this.pdfFrmModel.TerminerledigtFromPartei(partei) : this.pdfFrmModel.TerminerledigtFromObjekt(objekt);
                    break;
                case "RAUCHFANG":
                    list = this.pdfFrmModel.RauchfangFromAll(objekt);
                    break;
                case "LEISTUNG":
                    list = this.pdfFrmModel.LeistungenFromAll(objekt, (this.lbPdfs.SelectedItem as FileInfo)?.Name);
                    break;
            }

            if (list == null)
            {
                return;
            }

            var vorlage = this.LoadBefundvorlage(this.lbPdfs.SelectedItem as FileInfo);
            this.RefreshGrids(index, this.pdfFrmModel.FilterTable(list.Cast<IRecBase>().ToList(), name, vorlage));
            this.ChangeDataSource(index + 1);
        }

        /// <summary>
        /// The templates show their file names, as the FileInfos of GetFiles print on .NET Framework
        /// (Mono prints the full path); a pipe order names its template by file name (FindString).
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            this.lbPdfs.DisplayMember = "Name";
            base.OnLoad(e);
        }

        /// <summary>A bound grid hides its internal columns.</summary>
        private void Completed(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            HideRows(sender as DataGridView);
        }

        /// <summary>
        /// Before the window closes, the filled PDFs are read back (Retourlesen); it closes at once
        /// when there is nothing to read or the read has finished.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (!this.closeForm && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = this.ReadPdf(true);
            }

            base.OnFormClosing(e);
        }
    }
}
