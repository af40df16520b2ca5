using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using MeldaVex.DBConnection;
using MHSingleton;
using PDF.Parser;
using PDF.Parser.Interfaces;
using PDF.Parser.Parser;
using PdfSharp.Pdf;
using ScriptEngine;
using ScriptEngine.FunctionHandlers;
using WNClassLibrary;
using Xunit;

namespace Tests
{
    /// <summary>
    /// FillPDF's fill and read-back steps through 029's PdfParser (template PDF with form fields and
    /// config XML made here), and FrmListMaker's form list.
    /// </summary>
    public class PdfParserTests : IDisposable
    {
        /// <summary>
        /// A unique folder per test instance, named from a GUID without dashes, so tests never
        /// share files.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "pdfparser_" + Guid.NewGuid().ToString("N"));

        public PdfParserTests()
        {
            Directory.CreateDirectory(dir);
            // Serves as the parser's delete folder in the fill tests.
            Directory.CreateDirectory(Path.Combine(dir, "Delete"));
        }

        public void Dispose()
        {
            // Removes the folder with everything in it, filled PDFs included.
            Directory.Delete(dir, true);
        }

        /// <summary>The data module "ParserDataObjekt": one record, globals and properties.</summary>
        private class Data : IParserData, IDataModul
        {
            /// <summary>
            /// Current record values, looked up ignoring case, so "Name" and "NAME" reach the same
            /// entry.
            /// </summary>
            public readonly Dictionary<string, object> Record = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            /// <summary>
            /// Values the writeback scripts pass to STORE, keyed by the given name.
            /// </summary>
            public readonly Dictionary<string, object> Stored = new Dictionary<string, object>();
            /// <summary>
            /// Returned by GetDeleteFolder; the fill test expects the parser to empty it.
            /// </summary>
            public string DeleteFolder;

            public object ExchangeObject { get; set; }
            public Dictionary<string, object> Globals { get; } = new Dictionary<string, object>();
            public Dictionary<string, object> Properties { get; } = new Dictionary<string, object>();
            /// <summary>
            /// No record object; field values come only from Record and Globals.
            /// </summary>
            public IRec CurrentRecord => null;
            public IBefundParams MasterRec { get; set; }

            /// <summary>
            /// Looks in Record first, then in Globals under the upper-cased name, else returns
            /// null. For "id" with no record entry, it reads Globals["ID"], because Globals
            /// compares case-sensitively.
            /// </summary>
            public object GetFieldValue(string fieldName) =>
                Record.TryGetValue(fieldName, out var v) ? v : Globals.TryGetValue(fieldName.ToUpper(), out v) ? v : null;

            public void AddProperty(string name, object value) => Properties[name] = value;
            public void AddGlobal(string name, object value) => Globals[name] = value;
            /// <summary>
            /// No table data behind these; each call returns null.
            /// </summary>
            public object GetNewRecord(string tableName, string parameter) => null;
            public System.Collections.IList GetTable(string tableName) => null;
            public object GetCloneRecord(RecordBase record) => null;
            public object HandleAction(int action, object parameter) => null;
            public string GetDeleteFolder() => DeleteFolder;

            /// <summary>
            /// This is how the handler reaches the script engine: the parser passes its handler
            /// list, and Data adds one Handler bound to itself.
            /// </summary>
            public void AddFunctionHandler(List<IScriptFunctionHandler> handlers) => handlers.Add(new Handler(this));

            public void PrepareTables(IEnumerable<PDF.Parser.Configs.ParserTable> tables) { }

            /// <summary>
            /// Reports no changed records.
            /// </summary>
            public List<IRecBase> PostChanges() => new List<IRecBase>();
        }

        /// <summary>
        /// Answers the data references [MasterRecord.x], [This.x] and [field] and the functions
        /// UPPER(text), ADDPROPERTY(name, value) and STORE(name, value) (keeps a read-back value).
        /// </summary>
        private class Handler : BaseFunctionHandler
        {
            /// <summary>
            /// The same Data the provider holds, so reads and STORE writes go to the dictionaries
            /// the test inspects.
            /// </summary>
            private readonly Data data;

            public Handler(Data data) : base(data)
            {
                this.data = data;
            }

            public override bool Execute(IScriptExecutionObject executionObject, string function, object caller, object[] parameter, out object result)
            {
                result = null;
                // A bracketed name is a data reference and is always reported as handled, even
                // when it resolves to null.
                if (function.StartsWith("["))
                {
                    // name[0] is used as the prefix or plain field name, and name[1] as the
                    // property after it.
                    var name = SplitFieldName(function.Trim('[', ']'));
                    // MasterRecord reads from the master record and This from the calling object;
                    // any other prefix counts as a plain field name.
                    object source = name[0] == "MasterRecord" ? data.MasterRec : name[0] == "This" ? caller : null;
                    // For example, [MasterRecord.Id] reads MasterRec.Id by reflection, ignoring
                    // case, and [This.Value] reads the caller's Value. [Name] gives
                    // Record["Name"], and a missing property gives null through ?.
                    result = source == null
                        ? data.GetFieldValue(name[0])
                        : source.GetType().GetProperty(name[1], BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.Instance)?.GetValue(source);
                    return true;
                }
                switch (function.ToUpper())
                {
                    case "UPPER":
                        // Null stays null; otherwise the text is upper-cased, so "Huber Anna"
                        // becomes "HUBER ANNA".
                        result = parameter[0]?.ToString().ToUpper();
                        return true;
                    case "ADDPROPERTY":
                        // Lands in Data.Properties; the fill test later finds BEZEICHNUNG both in
                        // the result and in the saved document's information dictionary.
                        data.AddProperty(parameter[0].ToString(), parameter[1]);
                        return true;
                    case "STORE":
                        // A later STORE under the same name overwrites the earlier value.
                        data.Stored[parameter[0].ToString()] = parameter[1];
                        return true;
                }
                // Any other function name is left to the base handler.
                return base.Execute(executionObject, function, caller, parameter, out result);
            }
        }

        private class Provider : IDataModulProvider
        {
            /// <summary>
            /// One Data per provider, so each parser in a test sees its own record and stored
            /// values.
            /// </summary>
            public readonly Data Data = new Data();

            /// <summary>
            /// Only "ParserDataObjekt" is answered; any other module name gets null.
            /// </summary>
            public IDataModul GetDataModul(string moduleName) => moduleName == "ParserDataObjekt" ? Data : null;

            public IDataModul UsedDataModul { get; set; }
        }

        /// <summary>A one-page template with the text fields NAME and OBJEKT, the check box AKTIV, the radio group ART and the given properties.</summary>
        private string MakeTemplate(string name, params string[] properties)
        {
            var doc = new PdfDocument();
            var page = doc.AddPage();
            // The page's /Annots, the AcroForm's /Fields and the widgets below must reference the
            // same indirect objects for the fields to appear as a form.
            page.Elements["/Annots"] = new PdfArray(doc);
            var fields = new PdfArray(doc);
            // Fields are stacked downward 40 units apart and 20 high: NAME spans 700 to 720,
            // OBJEKT starts at 660 and AKTIV at 620. The radio buttons Gas and Oel then start at
            // 580 and 540.
            var y = 700;
            foreach (var (fieldName, type) in new[] { ("NAME", "/Tx"), ("OBJEKT", "/Tx"), ("AKTIV", "/Btn") })
            {
                var f = new PdfDictionary(doc);
                f.Elements.SetName("/Type", "/Annot");
                f.Elements.SetName("/Subtype", "/Widget");
                // /Tx makes a text field and /Btn a button; without the radio flag, AKTIV is a
                // check box.
                f.Elements.SetName("/FT", type);
                f.Elements.SetString("/T", fieldName);
                // Default appearance: Helvetica at 10 point, filled black.
                f.Elements.SetString("/DA", "/Helv 10 Tf 0 g");
                f.Elements["/Rect"] = new PdfArray(doc, new PdfReal(50), new PdfReal(y), new PdfReal(250), new PdfReal(y + 20));
                if (type == "/Btn")
                {
                    Appearance(doc, f, "/Ja");
                }
                // Registering the dictionary as an indirect object gives it the Reference added
                // below.
                doc.Internals.AddObject(f);
                page.Elements.GetArray("/Annots").Elements.Add(f.Reference);
                fields.Elements.Add(f.Reference);
                y -= 40;
            }
            // The radio group ART with the buttons Gas and Oel.
            var group = new PdfDictionary(doc);
            group.Elements.SetName("/FT", "/Btn");
            group.Elements.SetString("/T", "ART");
            // Flag bits 16 and 15 (1<<15 and 1<<14) are Radio and NoToggleToOff in the PDF
            // standard, making the /Btn a radio group whose choice cannot be cleared by clicking
            // it again.
            group.Elements.SetInteger("/Ff", (1 << 15) | (1 << 14));
            // Nothing is chosen at first.
            group.Elements.SetName("/V", "/Off");
            doc.Internals.AddObject(group);
            var kids = new PdfArray(doc);
            foreach (var export in new[] { "/Gas", "/Oel" })
            {
                var w = new PdfDictionary(doc);
                w.Elements.SetName("/Type", "/Annot");
                w.Elements.SetName("/Subtype", "/Widget");
                // Each kid points back to the group, so it is a button of ART rather than a field
                // of its own.
                w.Elements["/Parent"] = group.Reference;
                w.Elements["/Rect"] = new PdfArray(doc, new PdfReal(50), new PdfReal(y), new PdfReal(70), new PdfReal(y + 20));
                // The export name is the button's on state, so choosing Oel sets the group's value
                // to Oel.
                Appearance(doc, w, export);
                doc.Internals.AddObject(w);
                page.Elements.GetArray("/Annots").Elements.Add(w.Reference);
                kids.Elements.Add(w.Reference);
                y -= 40;
            }
            group.Elements["/Kids"] = kids;
            // Only the group goes into the field list; its buttons are reached through /Kids.
            fields.Elements.Add(group.Reference);
            var acro = new PdfDictionary(doc);
            acro.Elements["/Fields"] = fields;
            doc.Internals.AddObject(acro);
            // The catalog's /AcroForm entry is what turns these fields into a form.
            doc.Internals.Catalog.Elements["/AcroForm"] = acro.Reference;
            // Properties come as name and value pairs, so their count must be even;
            // "/CONFIGFILES", "Befund.xml;" sets that information entry.
            for (var i = 0; i < properties.Length; i += 2)
            {
                doc.Info.Elements.SetString(properties[i], properties[i + 1]);
            }
            var file = Path.Combine(dir, name);
            // Saved into the test folder, beside the config XML the tests write.
            doc.Save(file);
            return file;
        }

        /// <summary>The on (export value) and Off appearances of a button widget, switched off.</summary>
        private static void Appearance(PdfDocument doc, PdfDictionary widget, string export)
        {
            // Maps each state name to an empty stream; an empty stream draws nothing, but it makes
            // the state exist.
            var states = new PdfDictionary(doc);
            foreach (var state in new[] { export, "/Off" })
            {
                var stream = new PdfDictionary(doc);
                stream.CreateStream(new byte[0]);
                doc.Internals.AddObject(stream);
                states.Elements[state] = stream.Reference;
            }
            var ap = new PdfDictionary(doc);
            ap.Elements["/N"] = states;
            widget.Elements["/AP"] = ap;
            // Value and appearance state are both Off, so the button starts unchecked.
            widget.Elements.SetName("/V", "/Off");
            widget.Elements.SetName("/AS", "/Off");
        }

        /// <summary>
        /// ID is a global read from the master record's Id. NAME is written upper-cased and keeps
        /// the original as property BEZEICHNUNG; OBJEKT copies the master record's Objekt. ART asks
        /// for 'Holz' with 'Oel' as default, and AKTIV takes the record's Aktiv. The writeback
        /// scripts STORE what the reader later finds in the fields.
        /// </summary>
        private const string Config = @"<?xml version=""1.0"" encoding=""utf-8""?>
<ParserConfig>
  <TemplateGlobals>
    <TemplateField TemplateName=""ID""><Script>VALUE = [MasterRecord.Id]</Script></TemplateField>
  </TemplateGlobals>
  <TemplatePages>
    <TemplatePage PageNr=""0"">
      <TemplateFields>
        <TemplateField TemplateName=""NAME"">
          <Script>VALUE = UPPER([Name]); X = ADDPROPERTY('BEZEICHNUNG', [Name])</Script>
          <WritebackScript>STORE('NAME', [This.Value])</WritebackScript>
        </TemplateField>
        <TemplateField TemplateName=""OBJEKT"">
          <Script>VALUE = [MasterRecord.Objekt]; ADDPROPERTY('OBJEKT', VALUE)</Script>
          <WritebackScript>STORE('OBJEKT', [This.Value])</WritebackScript>
        </TemplateField>
        <TemplateField TemplateName=""ART"" Fieldtype=""Radiobutton"">
          <Script>VALUE = 'Holz'; DEFAULT = 'Oel'</Script>
        </TemplateField>
        <TemplateField TemplateName=""AKTIV"" Fieldtype=""Checkbox"">
          <Script>VALUE = [Aktiv]</Script>
          <WritebackScript>STORE('AKTIV', [This.Checked])</WritebackScript>
        </TemplateField>
      </TemplateFields>
    </TemplatePage>
  </TemplatePages>
</ParserConfig>";

        /// <summary>
        /// Full round trip: fill from a record, check the saved PDF, then read it back with a fresh
        /// provider.
        /// </summary>
        [Fact]
        public void FillsTheFieldsByTheirScriptsAndReadsThemBack()
        {
            // The template names its config file through /CONFIGFILES.
            var template = MakeTemplate("Befund.pdf", "/CONFIGFILES", "Befund.xml;");
            File.WriteAllText(Path.Combine(dir, "Befund.xml"), Config);
            var provider = new Provider();
            provider.Data.Record["Name"] = "Huber Anna";
            provider.Data.Record["Aktiv"] = "J";
            provider.Data.DeleteFolder = Path.Combine(dir, "Delete");
            // A leftover file that the fill is expected to remove from the delete folder.
            File.WriteAllText(Path.Combine(provider.Data.DeleteFolder, "alt.tmp"), "x");

            var parser = new PdfParser(provider, dir);
            // The destination is given as 417.xml, but the next asserts expect the PDF at 417.pdf.
            var result = parser.Fill(new FileInfo(template), Path.Combine(dir, "417.xml"), new RecObj { Id = 417, Objekt = "4711" }, null);

            // On failure, the message joins the parser's error text with everything the error
            // logger collected.
            Assert.True(result.Success == ParserSucess.buildSuccess, result.ErrorInfo + SingletonProvider<MhErrorLogger>.Instance.GetErrorsAsString());
            var filled = Path.Combine(dir, "417.pdf");
            Assert.Equal(filled, result.Destination);
            Assert.Empty(Directory.GetFiles(provider.Data.DeleteFolder));
            Assert.Equal("Huber Anna", result.Properties["BEZEICHNUNG"]);

            var saved = new Xfinium.Pdf.PdfFixedDocument(filled);
            Assert.Equal("HUBER ANNA", saved.Form.Fields["NAME"].Value);
            Assert.Equal("4711", saved.Form.Fields["OBJEKT"].Value);
            // The record's Aktiv of "J" is expected to come out as a checked box.
            Assert.True(((Xfinium.Pdf.Forms.PdfCheckBoxField)saved.Form.Fields["AKTIV"]).Checked);
            // Holz is no button of ART, so its DEFAULT is chosen.
            Assert.Equal("Oel", saved.Form.Fields["ART"].Value);
            // Properties added by scripts end up in the document information under a
            // slash-prefixed name.
            Assert.Equal("Huber Anna", saved.DocumentInformation.CosDictionary["/BEZEICHNUNG"].ToString());

            // Read back: the ids come from the document, the values through the writeback scripts.
            var backProvider = new Provider();
            // The new provider has no record, so everything read back comes from the filled
            // document.
            var info = new PdfParser(backProvider, dir).MoveData(new FileInfo(filled), dir, dir, null);
            Assert.Equal(ParserSucess.buildSuccess, info.Success);
            Assert.Equal(417, info.MasterRec.Id);
            Assert.Equal("4711", info.MasterRec.Objekt);
            // NAME reads back the upper-cased value that was written, not the record's original.
            Assert.Equal("HUBER ANNA", backProvider.Data.Stored["NAME"]);
            Assert.Equal("4711", backProvider.Data.Stored["OBJEKT"]);
            // The check box reads back as the boolean true through [This.Checked].
            Assert.Equal(true, backProvider.Data.Stored["AKTIV"]);
        }

        /// <summary>
        /// Fill answers a null record with NoRecord and a config that is named but absent with
        /// buildFailed; neither case writes a PDF.
        /// </summary>
        [Fact]
        public void FillWithoutRecordOrConfigMakesNoDocument()
        {
            var template = new FileInfo(MakeTemplate("Ohne.pdf", "/CONFIGFILES", "Fehlt.xml;"));
            var parser = new PdfParser(new Provider(), dir);

            Assert.Equal(ParserSucess.NoRecord, parser.Fill(template, Path.Combine(dir, "1"), null, null).Success);
            // Fehlt.xml was never written, so the named config is missing.
            var result = parser.Fill(template, Path.Combine(dir, "2"), new RecObj(), null);
            Assert.Equal(ParserSucess.buildFailed, result.Success);
            Assert.Contains("Keine Konfiguration", result.ErrorInfo);
            // "?.pdf" matches one-character names, so it covers both 1.pdf and 2.pdf.
            Assert.Empty(Directory.GetFiles(dir, "?.pdf"));
        }

        [Fact]
        public void PageCopyCountAddsRenamedCopiesOfTheTemplatePage()
        {
            var template = MakeTemplate("Liste.pdf", "/CONFIGFILES", "Liste.xml;");
            // Puts a global PageCopyCount with the value '5/2' ahead of the config's own ID
            // global.
            File.WriteAllText(Path.Combine(dir, "Liste.xml"), Config.Replace("<TemplateGlobals>",
                "<TemplateGlobals><TemplateField TemplateName=\"PageCopyCount\"><Script>VALUE = '5/2'</Script></TemplateField>"));
            var provider = new Provider();
            provider.Data.Record["Name"] = "Huber";
            provider.Data.DeleteFolder = Path.Combine(dir, "Delete");

            var result = new PdfParser(provider, dir).Fill(new FileInfo(template), Path.Combine(dir, "9"), new RecObj { Id = 9 }, null);

            Assert.True(result.Success == ParserSucess.buildSuccess, result.ErrorInfo + SingletonProvider<MhErrorLogger>.Instance.GetErrorsAsString());
            // 5 records, 2 a page: 3 pages, the copies' fields named after their page.
            Assert.Equal(3, provider.Data.Globals["INITMAXPAGE"]);
            var saved = new Xfinium.Pdf.PdfFixedDocument(Path.Combine(dir, "9.pdf"));
            Assert.Equal(3, saved.Pages.Count);
            // Page index 2 is the second copy, whose fields carry the prefix P2.BeldadexTemplate.;
            // the first page keeps the bare names.
            Assert.Equal(new[] { "P2.BeldadexTemplate.NAME", "P2.BeldadexTemplate.OBJEKT", "P2.BeldadexTemplate.AKTIV", "P2.BeldadexTemplate.ART" }, saved.Pages[2].Fields.Select(f => f.Name));
            // Every page's NAME is filled by the same script from the same record.
            Assert.Equal(new object[] { "HUBER", "HUBER", "HUBER" }, new[] { "NAME", "P1.BeldadexTemplate.NAME", "P2.BeldadexTemplate.NAME" }.Select(n => saved.Form.Fields[n].Value));
            // The radio default applies on the copies too.
            Assert.Equal("Oel", saved.Form.Fields["P2.BeldadexTemplate.ART"].Value);
        }

        /// <summary>The template module of FormularSelector: PDFs through PdfParser, anything else fails.</summary>
        private class Modul : IParserModul, IParserModulSelector, IDataModul
        {
            /// <summary>
            /// One parser for the module's life; parser.Doc is whichever document was opened last,
            /// so GetProperties depends on a prior open.
            /// </summary>
            private readonly PdfParser parser;

            public Modul(Provider provider, string dir)
            {
                parser = new PdfParser(provider, dir);
            }

            /// <summary>
            /// The same module answers for every file and doctype, so a non-PDF is also handled
            /// here and fails when opened.
            /// </summary>
            public IParserModul GetParserModul(FileInfo fileInfo) => this;
            public IParserModul GetParserModul(UnitTypeDefs.Doctype doctype) => this;

            public List<string> GetRequiredFileNames(FileInfo fileInfo)
            {
                // A file that does not open throws InvalidDataException with its name; the list
                // test still expects an entry for it.
                if (!parser.OpenParserDocument(fileInfo))
                {
                    throw new InvalidDataException(fileInfo.Name);
                }
                // The files listed in /CONFIGFILES, or none, followed by the other files the
                // document reports as required.
                return (parser.Doc.GetSplittedStringProperty("/CONFIGFILES") ?? new List<string>()).Concat(parser.Doc.GetRequiredFiles()).ToList();
            }

            public PropertyList GetProperties() => parser.Doc.Properties;

            public List<string> GetProperty(FileInfo frmFile, string property) =>
                parser.OpenParserDocument(frmFile) ? parser.Doc.GetSplittedStringProperty(property) : null;
        }

        private class SelectorProvider : IDataModulProvider
        {
            public Modul Modul;

            /// <summary>
            /// Only "FormularSelector" is answered.
            /// </summary>
            public IDataModul GetDataModul(string moduleName) => moduleName == "FormularSelector" ? Modul : null;

            public IDataModul UsedDataModul { get; set; }
        }

        private class Stop : IProgressHandler
        {
            /// <summary>
            /// Returns -1 on every progress check; the preview test expects this to stop rendering.
            /// </summary>
            public int CheckProgress(string message) => -1;
            public void Finish() { }
        }

        /// <summary>
        /// A stopped preview makes DocumentToBitmap return null, and the template file must not
        /// stay open.
        /// </summary>
        [Fact]
        public void PreviewStoppedByTheProgressHandlerReleasesTheTemplate()
        {
            var template = MakeTemplate("Vorschau.pdf");
            Assert.Null(new PdfParser(new Provider(), dir).DocumentToBitmap(new FileInfo(template), 72, new Stop()));
            // Opening with FileShare.None throws IOException while any handle is open, so getting
            // past this line shows the parser released the file.
            using (new FileStream(template, FileMode.Open, FileAccess.ReadWrite, FileShare.None)) { }
        }

        [Fact]
        public void FormListHoldsVersionsAndTheFilesEachFormNeeds()
        {
            // A.pdf names a config, a script file that is never written, a version, an app version
            // ending in ';' and a former name.
            MakeTemplate("A.pdf", "/CONFIGFILES", "A.xml;", "/JAVASCRIPT", "a.js", "/VERSION", "3.1.7", "/APPVERSION", "3.2.0;", "/FORMERNAME", "Alt.pdf");
            File.WriteAllText(Path.Combine(dir, "A.xml"), Config);
            // A version that is not a number; the list records 0 for it.
            MakeTemplate("B.pdf", "/VERSION", "x.1");
            // Plain text under a form name, which the module cannot open.
            File.WriteAllText(Path.Combine(dir, "C.frm"), "kein Formular");
            var selector = new SelectorProvider();
            selector.Modul = new Modul(new Provider(), dir);

            var listFile = Path.Combine(dir, "FrmList.xml");
            new FrmListMaker(selector).StoreFrmList(listFile, true);
            var list = FrmListMaker.LoadFrmList(listFile);

            // PDFs come before forms; within each kind the folder's order.
            Assert.Equal("C.frm", list.Formulars[2].FileName);
            var a = list.Formulars.Single(f => f.FileName == "A.pdf");
            // a.js is named by the form but missing in the folder, so the check drops it.
            Assert.Equal(new[] { "A.pdf", "A.xml" }, a.FileNames);
            // Only the leading part of "3.1.7" is kept as Version.
            Assert.Equal(3, a.Version);
            // The trailing ';' of "3.2.0;" is not part of AppVersion.
            Assert.Equal("3.2.0", a.AppVersion);
            Assert.Equal("Alt.pdf", a.FormerName);
            Assert.Contains(a.Properties.Items, p => p.Key == "/VERSION" && p.Value == "3.1.7");
            var b = list.Formulars.Single(f => f.FileName == "B.pdf");
            Assert.Equal(0, b.Version);
            // B.pdf has no /APPVERSION, and the list is expected to give this value instead.
            Assert.Equal("2.2.55", b.AppVersion);
            // A file the module cannot open still gets its entry, with nothing filled in.
            Assert.Null(list.Formulars[2].AppVersion);
        }
    }
}
