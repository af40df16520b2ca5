/*
 * Drives the PDF Manager's view models and designer window against a fresh DbFixture database and
 * freshly generated sample templates. The constructor finds the repository root by the sample
 * script and runs that script with python3 to write the templates into the fixture's data/Vorlagen
 * folder. Only then does it build ControllerPdfManager, so every test starts from new files. Tests
 * reach view models through the controller by id and call private designer handlers by reflection,
 * as the window's controls would. Dispose releases the controller's PipeHandler module before the
 * database fixture.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using JALVORO.Config;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;
using PDF.Controller;
using PDF.Engine;
using PDF.Parser;
using PDF.Parser.Configs;
using PDF.Parser.Frm.Formfields;
using PDF.Parser.Interfaces;
using PDF.View;
using PDF.ViewModel;
using WNClassLibrary;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The PDF Manager's jobs through ControllerPdfManager, its view models and FrmListMaker against
    /// a fresh database and the sample templates (tools/pdf_sample.py). The controller listens on
    /// FillPDF's named pipe, so these tests do not run beside FillPdfTests.
    /// </summary>
    [Collection("FillPDF pipe")]
    public class PdfManagerTests : IDisposable
    {
        /// <summary>
        /// A new fixture per test, since xUnit creates the class anew for each test; its Folder
        /// holds the data folder the templates are written to.
        /// </summary>
        private readonly DbFixture db = new DbFixture();
        /// <summary>
        /// The folder the sample script fills; asserts compare file paths against it.
        /// </summary>
        private readonly string vorlagen;
        private readonly ControllerPdfManager ctrl;

        public PdfManagerTests()
        {
            // Starts at the test binary folder and climbs parent folders until one holds
            // tools/pdf_sample.py.
            string root = AppDomain.CurrentDomain.BaseDirectory;
            // TrimEnd matters: on ".../bin/Debug/", GetDirectoryName would only drop the separator
            // and stay in ".../bin/Debug"; trimmed first, it returns ".../bin".
            while (!File.Exists(Path.Combine(root, "tools", "pdf_sample.py")))
                root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
            string data = Path.Combine(db.Folder, "data");
            vorlagen = Path.Combine(data, "Vorlagen");
            // Runs the script without the shell, with the Vorlagen path as its only argument.
            var p = Process.Start(new ProcessStartInfo("python3", $"{Path.Combine(root, "tools", "pdf_sample.py")} {vorlagen}") { UseShellExecute = false });
            // Waiting makes sure the templates are on disk before the controller is built and any
            // test asks for them.
            p.WaitForExit();
            // Adapter hands the controller this fixture's configuration and connection; Views
            // keeps messages instead of opening dialogs.
            ctrl = new ControllerPdfManager(new Adapter(db, data), new Views());
        }

        public void Dispose()
        {
            (ctrl.DataProvider.GetDataModul("PipeHandler") as IDisposable)?.Dispose();
            db.Dispose();
        }

        /// <summary>
        /// Configuration pointing at the fixture's data folder and its database.
        /// </summary>
        private class Config : BeldadexConfiguration
        {
            public Config(DbFixture db, string data)
            {
                // The data path is passed with a trailing separator.
                SetDataPath(data + Path.DirectorySeparatorChar);
                // File, user and password come from the fixture, so the configuration names the
                // database the fixture created.
                DbParams.DbFile = db.Params.DbFile;
                DbParams.Username = db.Params.Username;
                DbParams.Password = db.Params.Password;
            }
        }

        /// <summary>
        /// Platform adapter handing the controller this test's configuration, the fixture's open
        /// connection and a DevInfo built from both.
        /// </summary>
        private class Adapter : IDbPlattformAdapter
        {
            public Adapter(DbFixture db, string data)
            {
                Configuration = new Config(db, data);
                DbConn = db.DbConn;
                DevInfo = new DevInfo((Config)Configuration, DbConn);
            }

            public IConfiguration Configuration { get; }
            public IDbConnectionModul DbConn { get; }
            public IDevInfo DevInfo { get; }
            /// <summary>
            /// Nothing to set up; the constructor already filled every property.
            /// </summary>
            public void Initialize() { }
        }

        /// <summary>The PDF Manager's view generator; messages are kept, not shown.</summary>
        private class Views : ViewGeneratorPdfManager
        {
            /// <summary>
            /// Holds only the most recent message; each call overwrites it.
            /// </summary>
            public string LastMessage;

            /// <summary>
            /// Returns true for every message without showing anything, so no dialog blocks a test.
            /// </summary>
            public override bool ShowMessage(string message, string caption, UnitTypeDefs.MessageTyp messageTyp)
            {
                LastMessage = message;
                return true;
            }
        }

        /// <summary>
        /// Fetched from the controller anew on each access.
        /// </summary>
        private PdfFrmModel Files => (PdfFrmModel)ctrl.GetViewModel(10006);

        /// <summary>
        /// Single throws when the listing has no template of that name, or more than one.
        /// </summary>
        private FileInfo Template(string name) => Files.PdfVorlagen.Single(f => f.Name == name);

        private FrmStructureModel Designer => (FrmStructureModel)ctrl.GetViewModel(10014);

        /// <summary>
        /// Creating a form writes both Neu.frm and Neu.xml. Loading a form or a PDF for config
        /// creation and then choosing the doctype makes the view model list that template's one
        /// config file. For the PDF, it also lists page "Seite1" with the field BEMERKUNG.
        /// </summary>
        [Fact]
        public void NewFrmWithItsXmlAndOpenFrmAndPdf()
        {
            Files.CreateNewFile("Neu.frm");
            Assert.True(File.Exists(Path.Combine(vorlagen, "Neu.frm")));
            Assert.True(File.Exists(Path.Combine(vorlagen, "Neu.xml")));

            Files.LoadFieldsForConfigCreation(Template("Pruefbericht.frm"));
            Designer.Doctype = UnitTypeDefs.Doctype.Form;
            Assert.NotEmpty(Designer.Formconfig.Tabs);
            Assert.Equal(new[] { "Pruefbericht.xml" }, Designer.GetConfigNames());

            Files.LoadFieldsForConfigCreation(Template("Befund.pdf"));
            var config = (PdfStructureModel)ctrl.GetViewModel(10007);
            config.Doctype = UnitTypeDefs.Doctype.Pdf;
            Assert.Equal(new[] { "Befund.xml" }, config.GetConfigNames());
            Assert.NotNull(config.GetDocumentPath());
            Assert.Contains(config.GetPages().Single(p => p.Name == "Seite1").GetAllFields(), f => f.FieldName == "BEMERKUNG");
        }

        /// <summary>
        /// SaveAs writes a copy whose stored Name is the new file name, with as many fields as the
        /// source.
        /// </summary>
        [Fact]
        public void SaveFrmUnderANewName()
        {
            string dest = Path.Combine(vorlagen, "Kopie.frm");
            Files.SaveAs(Template("Pruefbericht.frm"), dest);
            var copy = FormConfig.Load(dest);
            Assert.Equal("Kopie.frm", copy.Name);
            Assert.Equal(FormConfig.Load(Template("Pruefbericht.frm").FullName).AllFields.Count(), copy.AllFields.Count());
        }

        /// <summary>
        /// A user config names the chosen template in FormularName; with no template, no file is
        /// written at all.
        /// </summary>
        [Fact]
        public void WriteUserConfig()
        {
            string dest = Path.Combine(db.Folder, "user.xml");
            Files.SaveUserConfig(Template("Befund.pdf"), dest);
            string xml = File.ReadAllText(dest);
            Assert.Contains("<FormularName>Befund.pdf</FormularName>", xml);
            File.Delete(dest);
            // The file was deleted just before, so the assert shows that a null template leaves
            // nothing behind.
            Files.SaveUserConfig(null, dest);
            Assert.False(File.Exists(dest));
        }

        /// <summary>
        /// Opening a PDF for form creation writes Befund.frm beside it and loads it into the
        /// designer with the same field count; the master params are then read from that new file.
        /// </summary>
        [Fact]
        public void FrmFromThePdfsFields()
        {
            Files.OpenPdfForFormsCreation(Template("Befund.pdf"));
            var frm = FormConfig.Load(Path.Combine(vorlagen, "Befund.frm"));
            Assert.NotEmpty(frm.AllFields);
            Assert.Equal(frm.AllFields.Count(), Designer.Formconfig.AllFields.Count());
            Assert.Equal(new[] { "OBJEKT", "FEUERSTAETTE" }, Files.GetMasterParams(new FileInfo(Path.Combine(vorlagen, "Befund.frm"))));
        }

        /// <summary>
        /// The list has one entry per template; ordering by name keeps the assert independent of
        /// folder order.
        /// </summary>
        [Fact]
        public void FormListWithVersions()
        {
            Files.CreateFrmList();
            var list = FrmListMaker.LoadFrmList(Path.Combine(vorlagen, "FrmList.xml"));
            Assert.Equal(new[] { "Befund.pdf", "Pruefbericht.frm" }, list.Formulars.Select(i => i.FileName).OrderBy(n => n));
        }

        /// <summary>
        /// The preview for a field names that field and carries a one-page PDF in its stream.
        /// </summary>
        [Fact]
        public void PreviewMarksTheField()
        {
            Files.LoadFieldsForConfigCreation(Template("Befund.pdf"));
            var config = (PdfStructureModel)ctrl.GetViewModel(10007);
            config.Doctype = UnitTypeDefs.Doctype.Pdf;
            var view = config.GetViewInfos("BEMERKUNG", null);
            Assert.Equal("BEMERKUNG", view.Field);
            // Loading the stream with Xfinium proves it holds a readable PDF.
            var doc = new Xfinium.Pdf.View.PdfVisualDocument();
            doc.Load(view.MemStream);
            Assert.Equal(1, doc.Pages.Count);
        }

        /// <summary>
        /// Edits made through the PDF config view model survive SaveConfig and ReopenConfigs: the
        /// script, the field type and both kinds of table.
        /// </summary>
        [Fact]
        public void EditFieldAndTableAndSaveConfig()
        {
            Files.LoadFieldsForConfigCreation(Template("Befund.pdf"));
            var config = (PdfStructureModel)ctrl.GetViewModel(10007);
            config.Doctype = UnitTypeDefs.Doctype.Pdf;
            var field = config.GetTemplateField("BEMERKUNG");
            field.Script = "VALUE = 'geprüft'";
            field.Fieldtype = FieldType.Checkbox;
            // As the table panel adds them ("SQL" and "Condition").
            config.AddTable(new ParserTable("MANGEL", "SELECT * FROM MANGEL WHERE OBJEKT = @Objekt", new List<ParserParameter> { new ParserParameter { Name = "@Objekt" } }), 0);
            config.AddTable(new ParserTable("RAUCHFANG", new List<ParserParameter>(), "OBJEKT = @Objekt"), 0);
            config.SaveConfig();

            // The script is checked in the saved XML itself, not only in the reloaded model.
            string xml = File.ReadAllText(Path.Combine(vorlagen, "Befund.xml"));
            Assert.Contains("VALUE = 'geprüft'", xml);
            config.ReopenConfigs(Template("Befund.pdf"));
            Assert.Equal(FieldType.Checkbox, config.GetTemplateField("BEMERKUNG").Fieldtype);
            // After reloading, the SQL table keeps its SQL and parameter with a null Condition,
            // and the condition table keeps its Condition with a null Sql.
            var tables = config.GetConfig(0).ParserTables;
            Assert.Contains(tables, t => t.TableName == "MANGEL" && t.Sql == "SELECT * FROM MANGEL WHERE OBJEKT = @Objekt" && t.Condition == null && t.Parameters.Single().Name == "@Objekt");
            Assert.Contains(tables, t => t.TableName == "RAUCHFANG" && t.Condition == "OBJEKT = @Objekt" && t.Sql == null);
        }

        [Fact]
        public void ScriptLineBreaksSurviveSaving()
        {
            // Saving and loading a field pass its script through FormatScript.
            var format = typeof(FormPdfStructure).GetMethod("FormatScript", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            // GetUninitializedObject creates the form without running its constructor, so no
            // window or controls are built; it only gives FormatScript an instance to run on.
            var form = System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(FormPdfStructure));
            // The CR LF pair must come back unchanged, and a second pass must not alter it either,
            // so repeated save and load cycles keep the breaks.
            string saved = (string)format.Invoke(form, new object[] { "A = 1\r\nB = 2" });
            Assert.Equal("A = 1\r\nB = 2", saved);
            Assert.Equal(saved, (string)format.Invoke(form, new object[] { saved }));
        }

        [Fact]
        public void DesignerAddsTabAndFieldAndSaves()
        {
            Files.LoadFieldsForConfigCreation(Template("Pruefbericht.frm"));
            Designer.Doctype = UnitTypeDefs.Doctype.Form;
            var form = Designer.Formconfig;
            var tab = new FormTab(new FormFieldTemplate("NEU")) { Name = "ZUSATZ" };
            ((IParserPage)form).AddItem(tab, 0);
            tab.AddItem(new TextFormField(new FormFieldTemplate("NOTIZ")) { Mandatory = true }, -1);
            // Removes the first field of the tab that was Tabs[0] before the insert.
            form.DeleteItem(form.Tabs[1].Fields[0]);
            Designer.SaveFormConfig();

            var saved = FormConfig.Load(Template("Pruefbericht.frm").FullName);
            Assert.Equal("ZUSATZ", saved.Tabs[0].Name);
            Assert.True(saved.Tabs[0].Fields.OfType<TextFormField>().Single(f => f.Name == "NOTIZ").Mandatory);
            // The saved second tab has as many fields as the edited one, so the deletion was
            // written too.
            Assert.Equal(form.Tabs[1].Fields.Count, saved.Tabs[1].Fields.Count);
        }

        /// <summary>Calls a handler of the designer window as its control would.</summary>
        private static void Call(FormFormularStructure view, string method, params object[] args) =>
            typeof(FormFormularStructure).GetMethod(method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(view, args);

        /// <summary>
        /// Reads the private tree control tvFrmFields so tests can select nodes and check their
        /// order.
        /// </summary>
        private static TreeView Tree(FormFormularStructure view) =>
            (TreeView)typeof(FormFormularStructure).GetField("tvFrmFields", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(view);

        /// <summary>
        /// Tree levels are root, tabs, then fields: tree.Nodes[0].Nodes[i] is tab i, and its Nodes
        /// are that tab's fields. Moves and drops must change the tree and the form's field list
        /// alike.
        /// </summary>
        [Fact]
        public void DesignerMovesFieldsInTheSavedOrderAndKeepsThoseItCannotPlace()
        {
            Files.LoadFieldsForConfigCreation(Template("Pruefbericht.frm"));
            using (var view = new FormFormularStructure(ctrl))
            {
                var tree = Tree(view);
                var tabs = Designer.Formconfig.Tabs;
                var names = tabs[0].Fields.Select(f => f.Name).ToList();
                // Selects the first field of the first tab.
                tree.SelectedNode = tree.Nodes[0].Nodes[0].Nodes[0];
                // Moving down swaps it with the next field: fields [a, b, c, ...] become [b, a, c,
                // ...] in both the tree and the model.
                Call(view, "btnRbDown_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { names[1], names[0] }, tree.Nodes[0].Nodes[0].Nodes.Cast<TreeNode>().Take(2).Select(n => n.Name));
                Assert.Equal(new[] { names[1], names[0] }.Concat(names.Skip(2)), tabs[0].Fields.Select(f => f.Name));

                // A field dropped on the root stays where it was.
                Call(view, "DragSingleNode", tree.Nodes[0].Nodes[0].Nodes[0], tree.Nodes[0]);
                Assert.Equal(names[1], tree.Nodes[0].Nodes[0].Nodes[0].Name);
                Assert.Equal(names[1], tabs[0].Fields[0].Name);
                // The button dropped on the list goes before it, like any field.
                Call(view, "DragSingleNode", tree.Nodes[0].Nodes[1].Nodes["KESSEL"], tree.Nodes[0].Nodes[1].Nodes["MAENGEL"]);
                Assert.Equal(new[] { "KESSEL", "MAENGEL" }, tabs[1].Fields.Take(2).Select(f => f.Name));
                Assert.Equal("KESSEL", tree.Nodes[0].Nodes[1].Nodes[0].Name);
                // A double click on the root asks for no field.
                tree.SelectedNode = tree.Nodes[0];
                // Null event args with the root selected must return without an exception.
                Call(view, "tvFrmFields_MouseDoubleClick", tree, null);
            }
        }

        [Fact]
        public void DesignerMarksADeletedGroupUnsavedAndSavesComboValuesOnce()
        {
            Files.LoadFieldsForConfigCreation(Template("Pruefbericht.frm"));
            var group = new ContainerFormField { Name = "GRUPPE" };
            group.AddItem(new TextFormField { Name = "ZUSATZ" }, -1);
            // Added before the view is created, so the tree built by the window shows the group.
            Designer.Formconfig.Tabs[1].AddItem(group, 0);
            using (var view = new FormFormularStructure(ctrl))
            {
                var tree = Tree(view);
                // A group with its field, deleted with nothing else changed.
                tree.SelectedNode = tree.Nodes[0].Nodes[1].Nodes["GRUPPE"];
                // The Delete key must set UnsavedChanges even though nothing else changed.
                Call(view, "TvFrmFieldsKeyDown", tree, new KeyEventArgs(Keys.Delete));
                Assert.True(view.UnsavedChanges);

                var ort = tree.Nodes[0].Nodes[1].Nodes["ORT"];
                tree.SelectedNode = ort;
                // Raised by hand, as the tree would, so the window takes ORT as the selected field
                // before saving.
                Call(view, "TvFrmFieldsAfterSelect", tree, new TreeViewEventArgs(ort));
                Call(view, "BtnSaveClick", null, EventArgs.Empty);
                // Exactly three keys in order shows that saving did not add the combo values a
                // second time.
                Assert.Equal(new[] { "Graz", "Linz", "Wien" }, ((ComboBoxFormField)Designer.Formconfig.Tabs[1].Fields.Single(f => f.Name == "ORT")).Values.Items.Select(i => i.Key));
            }
        }

        /// <summary>
        /// FormularTreeNode is built directly from a loaded form, without the controller or a
        /// window.
        /// </summary>
        [Fact]
        public void DesignerTreeHoldsTabsGroupsAndFields()
        {
            var form = FormConfig.Load(Template("Pruefbericht.frm").FullName);
            var group = new ContainerFormField { Name = "GRUPPE" };
            group.AddItem(new RadioFormField { Name = "ART" }, -1);
            // The group goes after the first tab's three fields, so it becomes the fourth node.
            form.Tabs[0].AddItem(group, -1);

            var tree = new FormularTreeNode(form, FieldType.Config);
            Assert.Equal(new[] { "ALLGEMEIN", "DIALOGE" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Name));
            var tab = tree.Nodes[0].Nodes.Cast<FormularTreeNode>().ToList();
            Assert.Equal(new[] { FieldType.Text, FieldType.Text, FieldType.Checkbox, FieldType.Container }, tab.Select(n => n.Type).ToArray());
            // The radio field inside the group is a child of the group's node, found by name.
            Assert.Equal(FieldType.Radiobutton, ((FormularTreeNode)tab[3].Nodes["ART"]).Type);
            // Nodes link to the form's own field objects, not copies.
            Assert.Same(form.Tabs[1].Fields[0], ((FormularTreeNode)tree.Nodes[1].Nodes[0]).LinkedField);
        }

        /// <summary>
        /// The image fields of Befund.pdf are offered as logo targets; GetVorlagenDir may end with
        /// a separator, hence the trim before comparing.
        /// </summary>
        [Fact]
        public void LogoImporterOffersTheImageFields()
        {
            var config = (PdfStructureModel)ctrl.GetViewModel(10007);
            config.Doctype = UnitTypeDefs.Doctype.Pdf;
            Assert.Equal(new[] { "LOGO_FIRMA" }, config.GetImageControlNames(Template("Befund.pdf").FullName));
            Assert.Equal(vorlagen, config.GetVorlagenDir().TrimEnd(Path.DirectorySeparatorChar));
        }

        /// <summary>
        /// GetUsedBy finds the form using a config's field even when the name is passed in lower
        /// case, and returns nothing for an unknown field.
        /// </summary>
        [Fact]
        public void UsageCheckFindsTheTemplatesOfAField()
        {
            var field = FormConfig.Load(Template("Pruefbericht.frm").FullName).AllFields.First().FieldName;
            Assert.Equal(new[] { "Pruefbericht.frm" }, ConfigCreatorHelper.GetUsedBy(vorlagen, "Pruefbericht.xml", field.ToLower()));
            Assert.Empty(ConfigCreatorHelper.GetUsedBy(vorlagen, "Befund.xml", "KEINFELD"));
        }
    }
}
