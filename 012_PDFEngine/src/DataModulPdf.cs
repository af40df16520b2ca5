/*
 * PDF-document data module: it supplies a PdfParser and renders documents to bitmaps. It moves
 * data either from a given PDF file or from the open document, and records a produced file as a
 * Befund row in the database. Both MoveData paths hand their result to DoAfterMove.
 */
using System;
using System.Collections.Generic;
using System.IO;
using PDF.Parser.Interfaces;
using ValreVio;
using QuaneNo.Records;
using MeldaVex.DBLoader;
using MeldaVex.DBConnection;
using PDF.Engine;
using P=PDF.Parser.Parser;

namespace PDF.Engine
{
    public class DataModulPdf : DataModulParser
    {
        public DataModulPdf(DbController ctrl) : base(ctrl) { }

        public List<object> DocumentToBmp(FileInfo fi, double dpi, object progressHandler)
        {
            // Gives null when the parser is not a PdfParser.
            return (Parser as IPdfParser as P.PdfParser)?.DocumentToBitmap(fi, dpi, progressHandler as IProgressHandler);
        }

        public void SaveBefund(ParserFileInfo parserFile, IBefundParams masterRec)
        {
            // Convert.ToInt32 turns a null Id into 0; only a failed conversion leaves referenzId
            // null.
            int? referenzId = default;
            try
            {
                referenzId = Convert.ToInt32(masterRec.Id);
            }
            catch { }

            // A missing or blank BEZEICHNUNG falls back to the destination, and a missing or blank
            // ART to PDF.
            parserFile.Properties.TryGetValue("BEZEICHNUNG", out var bezeichnung);
            if (string.IsNullOrWhiteSpace(bezeichnung?.ToString())) bezeichnung = parserFile.Destination;
            parserFile.Properties.TryGetValue("ART", out var art);
            if (string.IsNullOrWhiteSpace(art?.ToString())) art = "PDF";

            using (var conn = DbConn.OpenDataConnection())
            {
                using (var trans = conn.GetDataTransaction(false))
                {
                    // The record id is the trailing number of the destination file name (null if
                    // there is none), the table layout is chosen by the database version, and Jahr
                    // is the current year.
                    var rBefund = new RecordBefund { Id = GetIdFromFilename(parserFile.Destination.ToString()), Objekt = masterRec.Objekt, Datum = DateTime.Now, Table = PDF.Records.TableEnhanced.TableFactoryPdf.GetTableBefund(Controller.DevInfo.DbLoader.DbVersion) };
                    rBefund.Art = art.ToString();
                    rBefund.Jahr = (short)DateTime.Today.Year;
                    rBefund.Name = bezeichnung.ToString();
                    rBefund.Referenzid = referenzId;
                    rBefund.SetDateiname(Path.GetFileName(parserFile.Destination.ToString()));

                    trans.PostUpdates(rBefund);
                }
            }
        }

        /// <summary>
        /// Clears the parser's document first, so no previously opened document is carried into
        /// this run. Returns true only for buildSuccess, while DoAfterMove gets the full result
        /// either way.
        /// </summary>
        public bool MoveData(FileInfo pdfFile, object progresshandler)
        {
            (Parser as P.PdfParser).SetDoc(null);
            var pdf = (Parser as P.PdfParser).MoveData(pdfFile, VorlagenDir, LogDir, progresshandler as IProgressHandler);

            DoAfterMove?.Invoke(DoAfterMoveParam, pdf);
            return pdf.Success == ParserSucess.buildSuccess;
        }

        protected override IParser CreateParser()
        {
            return new P.PdfParser(Controller.DataProvider, VorlagenDir);
        }

        /// <summary>
        /// Same flow as the form module's MoveData, with a PDF message in the dock refresh.
        /// </summary>
        public override ParserFileInfo MoveData(object progresshandler)
        {
            var globale = MHSingleton.SingletonProvider<MeldaVex.DBConnection.GlobalContentHolder>.Instance;

            var erg = Parser.MoveData(progresshandler as IProgressHandler, globale.RecordsToRefresh);

            if (erg.Success == ParserSucess.buildSuccess)
            {
                Controller.HandleAction(ACTION_DOCKREFRESH, $"PDF erstellt: {erg.FormularName}");
                Controller.HandleAction(ACTION_REFRESH_TREE_BEFUNDE, null);
            }

            DoAfterMove?.Invoke(DoAfterMoveParam, erg);

            return erg;
        }
    }
}
