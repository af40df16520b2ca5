/*
 * Specializes the base parser for PDF form templates held in a PdfDoc. Preparation marks fields
 * whose writeback script is page-relative. When a PAGECOPYCOUNT global asks for more pages, it
 * appends copies of the first template page with renamed fields plus matching template-page
 * entries. Filling walks every tab's controls with CURRENTPAGE set, then writes
 * document-information entries and drops fields mapped REMOVE. Saving embeds an external
 * JavaScript file, writes the PDF and empties the delete folder; a separate method renders any PDF
 * file to page images.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ScriptEngine;
using ScriptEngine.FunctionHandlers;
using MHSingleton;
using PDF.Parser.Configs;
using PDF.Parser.FunctionHandler;
using PDF.Parser.Interfaces;
using PDF.Parser.ParserControls;
using WNClassLibrary;
using WNClassLibrary.Data;
using WNClassLibrary.Scripts;
using MeldaVex;
using Xfinium.Pdf;
using Xfinium.Pdf.Core;
using Xfinium.Pdf.Core.Cos;
using Xfinium.Pdf.Forms;
using Xfinium.Pdf.Rendering;

namespace PDF.Parser.Parser
{
    public class PdfParser : BaseParser, IPdfParser
    {
        public PdfParser(IDataModulProvider dataProvider, string configfolder) : base(dataProvider, configfolder)
        {
        }

        /// <summary>
        /// Null whenever Doc is not a PdfDoc; most members below dereference it without a check.
        /// </summary>
        public PdfDoc Pdf => Doc as PdfDoc;

        /// <summary>
        /// Rejects a missing destination, then records the OPENPDF property and forces a .pdf
        /// extension, so "out/report.xml" becomes "out/report.pdf".
        /// </summary>
        protected override bool PrepareDestination(object destination)
        {
            if (destination == null)
            {
                throw new BefundException("TEMPLATE", "Kein Ziel angegeben!");
            }

            Pdf.PrepareDestination();
            DestinationInfo.OpenPDFFileName = Doc?.GetProperty("/OPENPDF")?.Value;
            DestinationInfo.Destination = System.IO.Path.ChangeExtension(destination.ToString(), "pdf");
            DestinationInfo.IsFormular = ParserFileInfoType.PDF;

            return true;
        }

        /// <summary>
        /// Renders every page at the given resolution on both axes and returns the images in page
        /// order. The progress handler sees a 1-based counter such as "(2 / 5)"; a reply of -1
        /// cancels and returns null instead of a list. Any failure, including a missing file, is
        /// logged and the images made so far are returned. The finally block closes the stream on
        /// every path, including cancel.
        /// </summary>
        public List<object> DocumentToBitmap(FileInfo file, double dpi, IProgressHandler iph)
        {
            var result = new List<object>();
            FileStream file1 = null;
            try
            {
                file1 = new FileStream(file.FullName, FileMode.Open);
                var doc = new PdfFixedDocument(file1);

                var currentPage = 0;
                foreach (PdfPage page in doc.Pages)
                {
                    if (iph != null)
                    {
                        if (iph.CheckProgress("Lade Vorschau (" + ++currentPage + " / " + doc.Pages.Count + ")") == -1)
                        {
                            return null;
                        }
                    }
                    var renderer = new PdfPageRenderer(page);

                    result.Add(renderer.ConvertPageToImage(new PdfRendererSettings { DpiX = dpi, DpiY = dpi }));
                }

                file1.Flush();
                file1.Close();
            }
            catch (Exception ex)
            {
                SingletonProvider<MhErrorLogger>.Instance.Add(ex);
            }
            finally
            {
                file1?.Close();
            }

            return result;
        }

        /// <summary>
        /// Appends copies of template page 0 until the document has the requested number of pages.
        /// Each copied field is renamed "P&lt;page index&gt;.BeldadexTemplate.&lt;name&gt;" to keep
        /// names unique; a copy added as the third page turns X into "P2.BeldadexTemplate.X". The
        /// first failure stops copying.
        /// </summary>
        protected override void CopyPages(int pages)
        {
            // One stream on the template file serves every iteration; each pass re-reads it as a
            // PdfFile and extracts its page 0 afresh.
            using (var file = new FileStream(Pdf.TemplateFilename, FileMode.Open))
            while (pages > Pdf.Document.Pages.Count)
            {
                var pdfFile = new PdfFile(file);
                var pdfPage = pdfFile.ExtractPage(0);
                var p = MainConfig.TemplatePages[0];
                var nTemplatePage = new TemplatePage(Pdf.Document.Pages.Count);
                try
                {
                    foreach (var t in p.TemplateFields)
                    {
                        // Pages.Count is read before the page is added below, so the prefix is the
                        // new page's zero-based index. Every template field is renamed in the PDF,
                        // but only page-dependent ones get a TemplateField entry for the new page.
                        pdfPage.Fields[t.TemplateName].Name = "P" + Pdf.Document.Pages.Count + ".BeldadexTemplate."+t.TemplateName;
                        if (t.PageDependent)
                        {
                            var newTemplateField = new TemplateField(t)
                            {
                                TemplateName = "P" + Pdf.Document.Pages.Count + ".BeldadexTemplate." + t.TemplateName
                            };
                            nTemplatePage.TemplateFields.Add(newTemplateField);
                        }
                    }
                    
                    // PdfPages, Pages and TemplatePages grow together, so one index addresses a
                    // page, its PdfTab wrapper and its template entry.
                    Pdf.Document.PdfPages.Add(new PdfTab(pdfPage));
                    Pdf.Document.Pages.Add(pdfPage);
                    MainConfig.TemplatePages.Add(nTemplatePage);
                }
                catch (Exception ex)
                {
                    SingletonProvider<MhErrorLogger>.Instance.Add(ex);
                    break;
                }
            }
            // Replaces the INITMAXPAGE value set in UseSpecialGlobals with the page count after
            // copying.
            Data.AddGlobal("INITMAXPAGE",Pdf.Document.Pages.Count);
        }

        /// <summary>
        /// Creates template page entries for pages that lack one. The page prefix is stripped to
        /// look up the original field, so "P2.BeldadexTemplate.X" is looked up as "X". Only
        /// page-dependent fields get a renamed copy.
        /// </summary>
        protected override void CopyTemplatePages()
        {
            // Refreshes the PageDependent flags first, since the lookups below only copy
            // page-dependent fields.
            IdentifyPageDependentFields();
            // Each pass handles the page at index TemplatePages.Count, which is the first page
            // without an entry, and adding that entry advances the loop. A page-level failure
            // stops the loop so it cannot spin on the same page.
            while (MainConfig.TemplatePages.Count < Pdf.Document.Pages.Count)
            {
                try
                {
                    var pdfPage = Pdf.Document.Pages[MainConfig.TemplatePages.Count];
                    var nTemplatePage = new TemplatePage(MainConfig.TemplatePages.Count);
                    foreach (var field in pdfPage.Fields)
                    {
                        try
                        {
                            var fn = field.Name;
                            // IndexOf here is a plain ordinal search, so the dots in the pattern
                            // are literal characters.
                            string pattern = @".BeldadexTemplate.";
                            var index = field.Name.IndexOf(pattern, StringComparison.Ordinal);
                            if (index >= 0)
                            {
                                fn = field.Name.Substring(index + pattern.Length);  
                            }
                            // Fields without the marker are looked up by their full name; unknown
                            // names give null and are skipped.
                            var templateField = MainConfig.GetTemplateFeld(fn);
                            if (templateField != null && templateField.PageDependent)
                            {
                                var newTemplateField = new TemplateField(templateField)
                                {
                                    TemplateName = "P" + MainConfig.TemplatePages.Count + ".BeldadexTemplate." + templateField.TemplateName
                                };
                                nTemplatePage.TemplateFields.Add(newTemplateField);
                            }
                        }
                        catch (Exception ex)
                        {
                            SingletonProvider<MhErrorLogger>.Instance.Add(new Exception("Fehler beim Kopieren der Felder", ex));
                            // A failing field ends only this page's field scan; the page still
                            // gets its entry with the fields gathered so far.
                            break;
                        }
                    }
                    MainConfig.TemplatePages.Add(nTemplatePage);
                }
                catch (Exception ex)
                {
                    SingletonProvider<MhErrorLogger>.Instance.Add(new Exception("Fehler beim Kopieren der Seiten", ex));
                    break;
                }
            }
        }

        /// <summary>
        /// Embeds the JavaScript, saves to the destination set in PrepareDestination, then deletes
        /// every file in the delete folder. The folder is emptied only after a save that did not
        /// throw. Any exception is logged, its message stored in ErrorInfo, and false returned.
        /// </summary>
        protected override bool Save()
        {
            void CleanUp()
            {
                var deleteFolder = new DirectoryInfo(Data.GetDeleteFolder());
                foreach (var deleteFile in deleteFolder.GetFiles())
                {
                    deleteFile.Delete();
                }
            }

            try
            {
                InternalAddJavaScript();
                Pdf.Save(DestinationInfo.Destination.ToString());
                CleanUp();
                return true;
            }
            catch (Exception e)
            {
                DestinationInfo.ErrorInfo = e.Message;
                SingletonProvider<MhErrorLogger>.Instance.Add(new Exception("Fehler beim Speichern der PDF", e));
                return false;
            }
        }


        /// <summary>
        /// Any opening failure is replaced by one generic exception; the original exception is not
        /// passed on.
        /// </summary>
        protected override IDocument CreateParserDocument(FileInfo fileInfo)
        {
            try
            {
                return new PdfDoc(fileInfo, ConfigFolder);
            }
            catch (Exception)
            {
                throw new Exception("Error opening the template file. Make sure that it is closed!");
            }
        }

        protected override void FillFileFields()
        {
            // A DOCUMENTTYPE property containing FIXED makes every control read-only before it is
            // filled.
            var doctype = Pdf?.GetProperty("/DOCUMENTTYPE");
            var isFinal = doctype != null && doctype.Value.Contains("FIXED");
            for (var i = 0; i < Pdf?.DocView.Tabs.Count; i++)
            {
                try
                {
                    var tab = Pdf.DocView.Tabs[i];
                    // CURRENTPAGE is 1-based and set before the tab's controls are handled, so
                    // handlers working on tab index i see i+1.
                    Data.AddGlobal("CURRENTPAGE", i + 1);
                    foreach (var control in tab.GetAllControls())
                    {
                        try
                        {
                            if (isFinal)
                            {
                                control.ReadOnly = true;
                            }

                            // One template field lookup drives both the control handler and any
                            // document function, and the result is also stored on the control.
                            var tf = GetTemplateField(control.Name);
                            ParserControlHandler.HandleField(control, tf);
                            control.SavedTemplateField = tf;
                            HandleDocFunction(tf, control);
                        }
                        catch (Exception ex)
                        {
                            // A failing control is logged and skipped; the rest of the tab still
                            // fills.
                            SingletonProvider<MhErrorLogger>.Instance.Add(
                                new Exception("Fehler beim Befüllen des PDF-Feldes " + control.Name, ex));
                        }
                    }
                }
                catch (Exception ex)
                {
                    SingletonProvider<MhErrorLogger>.Instance.Add(
                        new Exception("Error beim PDF-Felder Durchlaufen", ex));
                }
            }

            // Properties are written and REMOVE fields dropped only after all controls are
            // handled.
            WriteProperties();
            RemoveUnnecessaryFields();
        }

        protected override FunctionHolder CreateFunctionHandler(IScriptData data)
        {
            var f = new FunctionHolder(data);
            // Registers a PDF-specific handler with access to this parser and the open document.
            f.AddHandler(new PdfFunctionHandler(data, this) { Document = Pdf.Document });
            return f;
        }

        protected override bool FieldsReady()
        {
            // True only when the document, its form and the field collection all exist.
            return Pdf?.Document?.Form?.Fields != null;
        }

        protected override void PrepareSpecifiedFields()
        {
            IdentifyPageDependentFields();
            UseSpecialGlobals();
        }

        /// <summary>
        /// Writes the ID template field's VALUE with a trailing ';' to /ID, so "17" becomes "17;".
        /// It then writes each Data.Properties entry as "/KEY"; a property named ID is written
        /// afterwards and so replaces that /ID entry.
        /// </summary>
        private void WriteProperties()
        {
            var tf = GetTemplateField("ID");
            if (tf != null)
            {
                if (tf.CalculatedValues.TryGetValue("VALUE", out var value))
                {
                    Pdf.Document.DocumentInformation.CosDictionary["/ID"] = new PdfCosString(value + ";");
                }
            }
            foreach (var p in Data.Properties)
            {
                Pdf.Document.DocumentInformation.CosDictionary["/" + p.Key] = new PdfCosString(p.Value?.ToString());
            }
        }

        
        /// <summary>
        /// Walks each page's fields from the end so a removal does not shift fields not yet
        /// visited. The removal goes through the tab at the same index, so tabs and pages must line
        /// up.
        /// </summary>
        private void RemoveUnnecessaryFields()
        {
            for (var i = 0; i < Pdf.Document.Pages.Count; i++)
            {
                for (var n = Pdf.Document.Pages[i].Fields.Count - 1; n >= 0; n--)
                {
                    try
                    {
                        var field = Pdf.Document.Pages[i].Fields[n];
                        if (field.MappingName == "REMOVE")
                        {
                            this.Pdf.DocView.Tabs[i].RemoveField(field.Name);
                        }
                    }
                    catch (Exception ex)
                    {
                        SingletonProvider<MhErrorLogger>.Instance.Add(
                            new Exception("Error while removing unnecessary fields", ex));
                    }
                }
            }
        }

        private void IdentifyPageDependentFields()
        {
            foreach (var templatePage in MainConfig.TemplatePages)
            {
                foreach (var pdfField in templatePage.TemplateFields)
                {
                    // A writeback script containing "*P", such as "A.B*P1/3", marks the field
                    // page-dependent; a null script clears the flag.
                    pdfField.PageDependent = pdfField.WritebackScript != null && pdfField.WritebackScript.Contains("*P");
                }
            }
        }

        /// <summary>
        /// Reads PAGECOPYCOUNT as "total/single" and copies pages up to the rounded-up quotient:
        /// "10/4" gives 2 with remainder 2, so 3 pages. Only the first entry that parses is used. A
        /// malformed value, a missing slash or a zero divisor throws, is logged, and the loop
        /// continues.
        /// </summary>
        private void UseSpecialGlobals()
        {
            // Seeds INITMAXPAGE with the current count so it is set even when no pages are copied.
            Data.AddGlobal("INITMAXPAGE", Pdf.Document.Pages.Count);
            foreach (var p in Data.Globals)
            {
                try
                {
                    if (!p.Key.ToUpper().Trim().Equals("PAGECOPYCOUNT"))
                    {
                        continue;
                    }

                    var t = p.Value.ToString().ToUpper().Trim();
                    var separator = t.IndexOf("/", StringComparison.Ordinal);
                    var total = Convert.ToInt32(t.Substring(0, separator));
                    var single = Convert.ToInt32(t.Substring(separator + 1));
                    var pages = total / single;

                    if (total % single > 0)
                    {
                        pages++;
                    }

                    CopyPages(pages);
                    return;
                }
                catch (Exception ex)
                {
                    SingletonProvider<MhErrorLogger>.Instance.Add(ex);
                }
            }
        }

        private void InternalAddJavaScript()
        {
            if (Pdf?.Document == null || Pdf.TemplateFilename == null)
            {
                return;
            }
            // The /JAVASCRIPT document entry names a file beside the template. No entry, a blank
            // name or a missing file leaves the document unchanged.
            var filename = Pdf.Document.DocumentInformation.CosDictionary["/JAVASCRIPT"]?.ToString();
            if (string.IsNullOrWhiteSpace(filename))
            {
                return;
            }

            var file = new FileInfo(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Pdf.TemplateFilename), filename));
            if (!file.Exists)
            {
                return;
            }

            // File lines are joined with "\n". An existing block named JAVASCRIPT is overwritten
            // rather than duplicated, so repeated saves keep a single block.
            var list = MhFunctions.ReadToList(file);
            var jsb = Pdf.Document.JavaScriptBlocks.FirstOrDefault(p => p.Name == "JAVASCRIPT");
            string sc = string.Join("\n",list);
            if (jsb == null)
            {
                var s = new PdfJavaScriptBlock()
                {
                    Name = "JAVASCRIPT",
                    SourceCode = sc
                };
                Pdf.Document.JavaScriptBlocks.Add(s);
            }
            else
            {
                jsb.SourceCode = sc;
            }
        }

    }
}
