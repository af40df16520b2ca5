/*
 * Runs a window where the user picks a PDF or FRM template from a filtered list, narrows records
 * through up to three linked grids, and fills the template with the chosen record through the
 * PdfFrmModel view model. The selected template's master parameter list, upper-cased and trimmed,
 * decides which grids are shown and which record type each grid after the first holds. Filling
 * starts from the Continue button or from pipe messages that the controller relays. PDF filling
 * runs on a worker task behind a progress dialog whose cancel button trips the shared cts source.
 * A separate read-back path writes filled PDFs to the database, with its own dialog and token
 * source.
 */
namespace PDF.View
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.IO;
	using System.Linq;
	using System.Threading;
	using System.Threading.Tasks;
	using System.Windows.Forms;

	using MHSingleton;

	using Microsoft.Win32;

	using PDF.Controller;
	using PDF.Parser.Interfaces;
	using PDF.Parser.Parser;
	using PDF.Records.EntityEnhanced;
	using PDF.View.Properties;
	using PDF.ViewModel;

	using WNClassLibrary;
	using QuaneNo.Records;

	using MeldaVex.DBConnection;
	using MeldaVex.PlattformExtensions;


	public partial class FormFillDocument : SharedViews.FormBase
	{
		/// <summary>
		/// Grids in drill-down order: grid i shows the records for masterParameterList[i], so the
		/// two lists must keep the same indexes.
		/// </summary>
		private readonly List<DataGridView> gridviews = new List<DataGridView>();

		private readonly PdfFrmModel pdfFrmModel;

		/// <summary>
		/// Cache of template records built by LoadBefundvorlage, looked up by FileInfo reference
		/// equality.
		/// </summary>
		private readonly RecordList<RecordBefundVorlage> vorlagen = new RecordList<RecordBefundVorlage>();

		/// <summary>
		/// Set when read-back finds nothing to import, or when it finishes during closing.
		/// </summary>
		private bool closeForm;

		/// <summary>
		/// Replaced before each fill; the progress dialog's cancel button cancels whichever
		/// instance is current.
		/// </summary>
		private CancellationTokenSource cts;

		/// <summary>
		/// Own source for the database write-back, so cancelling it does not touch a running fill.
		/// </summary>
		private CancellationTokenSource ctsblobs;
		private string filetype = "";

		/// <summary>
		/// Names are upper-cased and trimmed after loading, because the switches and IndexOf calls
		/// compare against exact upper-case strings such as "OBJEKT".
		/// </summary>
		private List<String> masterParameterList;

		/// <summary>
		/// Record used by the last form fill; reused when an /OPENPDF pipe message arrives.
		/// </summary>
		private IRecObjekt savedMasterParam;

		private WinProgressDialog customMessage;

		private WinProgressDialog pdblobs;

		private IContainer components;
		private DataGridView dgParam0;
		private TextBox tbNummer;
		private TextBox tbName;
		private TextBox tbStrasse;
		private Button btnSuche;
		private Button btnContinue;
		private ListBox lbPdfs;
		private Label lblObjekt;
		private Label lblName;
		private Label lblAdresse;
		private DataGridView dgParam1;
		private DataGridView dgParam2;
		private SplitContainer scFill;
		private Button btnFireInspection;
		private Button btnMove;
		private ToolTip toolTip1;
		private Button btnLogo;
		private TextBox tbPdfFilter;
		private Label lblPdfFilter;
		private Label lbVersion;

		/// <summary>
		/// Signature used with Invoke to move pipe messages onto the UI thread.
		/// </summary>
		private delegate void HandlePipe(object sender, object message);

		public FormFillDocument(ControllerBase controller)
			: base(controller)
		{
			this.InitializeComponent();
			this.lbVersion.Text = "3.3.5";
			try
			{
				this.pdfFrmModel = (PdfFrmModel)controller.GetViewModel((int)ViewModelBase.ViewModelIdEnum.PdfFrmModel);
				// Binds with the empty filter first; setting the saved filter text afterwards
				// raises TextChanged, which rebinds the list with that filter.
				lbPdfs.DataSource = pdfFrmModel.GetFilteredVorlagen(this.tbPdfFilter.Text);
				this.tbPdfFilter.Text =
					Registry.CurrentUser.ReadRegistryKey(@"Software\Beldadex\Mobile Applications\Config", "PdfFilter");
				this.gridviews.Add(this.dgParam0);
				this.gridviews.Add(this.dgParam1);
				this.gridviews.Add(this.dgParam2);
				if (this.lbPdfs.SelectedItem is FileInfo selectedItem)
				{
					FileInfo fi = selectedItem;
					// Extension ".pdf" becomes "PDF": Substring(1) drops the leading dot.
					this.filetype = fi.Extension.ToUpper().Substring(1);
					// Advances the selection until a template yields a parameter list; each
					// advance also raises SelectedIndexChanged.
					while (this.masterParameterList == null)
					{
						this.masterParameterList = this.pdfFrmModel.GetMasterParams(fi);
						if (this.masterParameterList == null)
						{
							this.lbPdfs.SelectedIndex++;
						}
					}
					if (this.masterParameterList == null)
					{
						this.masterParameterList = new List<string>();
						this.masterParameterList.Add("OBJEKT");
					}

					for (int i = 0; i < this.masterParameterList.Count; i++)
					{
						this.masterParameterList[i] = this.masterParameterList[i].ToUpper().Trim();
					}
				}
			}
			catch (Exception ex)
			{
				// Failures are only logged, and Init still runs, so the window opens even without
				// a template.
				SingletonProvider<MhErrorLogger>.Instance.Add(ex, MhLogEntry.MessageStatus.Error);
			}


			this.Init();
		}

		protected override void ControllerOnNotifyChange(object sender, ControllerBase.NotifyChangeEventArgs e)
		{
			// Pumps pending UI messages before the notification is handled.
			Application.DoEvents();

			if (e.ChangeId == (int)ControllerBase.NotifyChangeId.MESSAGE)
			{
				var handlePipeMessage = new HandlePipe(this.HandlePipeMessage);
				// Invoke blocks the notifying thread until HandlePipeMessage has run on the UI
				// thread.
				this.Invoke(handlePipeMessage, new[] { sender, e.Parameter });
			}
		}

		private void HandlePipeMessage(object sender, object message)
		{
			this.BringToFront();

			if (message is PropertyItem)
			{
				try
				{
					PropertyItem pi = (PropertyItem)message;

					// The value is a file name, matched case-insensitively against the listed
					// templates; the fill reuses the last saved record and the current cts token.
					if (pi.Key.ToUpper().Trim().Equals("/OPENPDF"))
					{
						FileInfo selection =
							this.lbPdfs.Items.Cast<FileInfo>().ToList().FirstOrDefault(x => x.Name.ToUpper().Trim().Equals(pi.Value.ToUpper().Trim()));

						if (selection == null)
						{
							return;
						}

						// Output goes to a "PDFDaten" folder beside the template's folder, so a
						// template in X\Vorlagen gives X\PDFDaten; without a parent folder the
						// relative name is kept.
						string destination = "PDFDaten";
						string dir = selection.Directory?.Parent?.FullName.TrimEnd(Path.DirectorySeparatorChar)
							.TrimEnd(Path.DirectorySeparatorChar);

						if (dir != null)
						{
							destination = Path.Combine(dir, destination);
						}

						this.pdfFrmModel.SwitchDataModul(selection);
						this.FillPdf(selection, destination, this.savedMasterParam, this.cts.Token);
					}
				}
				catch (BefundException bex)
				{
					MessageBox.Show(bex.Message, @"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			else
			{
				// Semicolon message: field 0 "1" marks an open request, field 1 a template name
				// prefix, field 2 the object number, fields 3, 4, 5, 7, 8 and 9 ids. For example
				// "1;T;123;4;5;6;x;7;8;9" gives Objekt "123" and RauchfangId 4 through Id 9; field
				// 6 is never read.
				string[] msgString = message?.ToString().Split(';');

				// check if message could be a PDF-open request
				if (msgString != null && msgString[0] == "1" && msgString.Length > 2)
				{
					// FindString returns the first item whose text starts with the given name,
					// ignoring case.
					int i = this.lbPdfs.FindString(msgString[1]);

					this.lbPdfs.SetSelected(i, true);

					int idx = this.masterParameterList.IndexOf("OBJEKT");

					if (idx >= 0)
					{
						// Rebinds the OBJEKT grid to the object named in the message.
						this.gridviews[idx].DataSource = this.pdfFrmModel.Objekt(msgString[2] /* objekt */, null, null);
					}

					if (!(this.lbPdfs.SelectedItem is FileInfo selection))
					{
						return;
					}

					string dir = selection?.Directory?.Parent?.FullName.TrimEnd(Path.DirectorySeparatorChar)
						.TrimEnd(Path.DirectorySeparatorChar);

					string destination = "PDFDaten";

					if (dir != null)
					{
						destination = Path.Combine(dir, destination);
					}


					// in the following, we suppose to HAVE a single object due to having selected from the existing list above...

					this.cts = new CancellationTokenSource();

					var objekt = new Parser.Parser.RecObj();

					objekt.Objekt = msgString[2];
					// A non-numeric or missing field, including an index past the end, is
					// swallowed, and that id keeps its default.
					try
					{
						objekt.RauchfangId = Int32.Parse(msgString[3]);
					}
					catch
					{
						// ignored
					}

					try
					{
						objekt.FeuerstaetteId = Int32.Parse(msgString[4]);
					}
					catch
					{
						// ignored
					}

					try
					{
						objekt.MessungId = Int32.Parse(msgString[5]);
					}
					catch
					{
						// ignored
					}

					try
					{
						objekt.ErledigtId = Int32.Parse(msgString[7]);
					}
					catch
					{
						// ignored
					}

					try
					{
						objekt.ParteiId = Int32.Parse(msgString[8]);
					}
					catch
					{
						// ignored
					}

					try
					{
						objekt.Id = Int32.Parse(msgString[9]);
					}
					catch
					{
						// ignored
					}


					// Only a ".pdf" extension takes the asynchronous PDF path; any other extension
					// is built as a form.
					if (selection.Extension.Equals(".pdf", StringComparison.InvariantCultureIgnoreCase))
					{
						this.FillPdf(selection, destination, objekt, this.cts.Token);
					}
					else // not a pdf but a form
					{
						// Forms are filled synchronously, with the form as destination and no
						// progress handler.
						var f = new FormFormular(base.Ctrl);
						((Control)f).SuspendLayout();
						this.pdfFrmModel.SetFrmView(f);

						// Saved so that a later /OPENPDF message can fill with the same record.
						this.savedMasterParam = objekt;

						ParserFileInfo pif = this.pdfFrmModel.FillPdf(selection, f, objekt, null);

						if (pif != null && pif.Success == ParserSucess.PdfIsFormular)
						{
							f.Show();
							f.BringToFront();
							f.TopMost = true;
							f.Focus();
						}
						else if (pif != null && pif.Success == ParserSucess.NoRecord)
						{
							MessageBox.Show("Kein Datensatz vorhanden.\nFormular konnte nicht erstellt werden!" + pif.ErrorInfo, @"Fehler",
								MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
						else
						{
							MessageBox.Show(@"Fehler bei Erstellung des Formulars. Details:" + "\n" + pif?.ErrorInfo, @"Fehler",
								MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}

						((Control)f).ResumeLayout();
					}
				}
			}
		}

		/// <summary>
		/// Returns the cached record for this FileInfo, or builds one from the template's
		/// properties and caches it.
		/// </summary>
		private RecordBefundVorlage LoadBefundvorlage(FileInfo fileInfo)
		{
			// i restarts at 0 on every call, so every new record gets 1 as its first argument.
			int i = 0;

			if (fileInfo == null)
			{
				return null;
			}

			RecordBefundVorlage rec = this.vorlagen.FirstOrDefault(p => p.FileInfo == fileInfo);

			if (rec == null)
			{
				try
				{
					var filter = new Dictionary<String, String>();

					// Each "/FILTER" entry has the form key=value; "Typ=A" adds filter["Typ"] =
					// "A". A repeated key makes Add throw.
					List<string> fil = this.pdfFrmModel?.GetProperty(fileInfo, "/FILTER");

					if (fil != null)
					{
						foreach (var f in fil)
						{
							filter.Add(f.Split('=')[0], f.Split('=')[1]);
						}
					}

					rec = new RecordBefundVorlage(
						++i,
						fileInfo,
						this.GetPdfPropertyString(fileInfo, "/PRINTER"),
						filter,
						this.GetPdfPropertyBool(fileInfo, "/PREVIEW", true),
						this.GetPdfPropertyBool(fileInfo, "/ONLYPRINT", false),
						this.GetPdfPropertyString(fileInfo, "/VERSION"));

					this.vorlagen.Add(rec);
				}
				catch
				{
					// nochmal pech gehabt
				}
			}

			return rec;
		}

		public List<string> GetPdfProperties(FileInfo file, string type)
		{
			List<string> result = this.pdfFrmModel?.GetProperty(file, type);

			return result;
		}

		/// <summary>
		/// Returns the first value of the property, or null when it is absent or empty.
		/// </summary>
		public string GetPdfPropertyString(FileInfo file, string type)
		{
			List<string> result = this.pdfFrmModel?.GetProperty(file, type);

			string erg = null;

			if (result != null && result.Count > 0)
			{
				erg = result[0];
			}

			return erg;
		}

		/// <summary>
		/// An absent or empty property yields defaultval. When present, only "TRUE" (case and outer
		/// spaces ignored) counts as true, so " true " gives true and "yes" gives false, even with
		/// defaultval true.
		/// </summary>
		public bool GetPdfPropertyBool(FileInfo file, string type, bool defaultval)
		{
			List<string> result = this.pdfFrmModel?.GetProperty(file, type);

			bool erg;

			if (defaultval)
			{
				erg = result == null || result.Count == 0 || result[0].ToUpper().Trim() == "TRUE";
			}
			else
			{
				erg = result != null && result.Count > 0 && result[0].ToUpper().Trim() == "TRUE";
			}

			return erg;
		}

		private void BtnSucheClick(object sender, EventArgs e)
		{
			// The search fills whichever grid holds the OBJEKT parameter; templates without it
			// ignore the search.
			int idx = this.masterParameterList.IndexOf("OBJEKT");
			if (idx < 0)
			{
				return;
			}
			this.gridviews[idx].DataSource = this.pdfFrmModel.Objekt(this.tbNummer.Text, this.tbName.Text, this.tbStrasse.Text);
			HideRows(this.gridviews[idx]);
		}

		private void BtnContinueClick(object sender, EventArgs e)
		{
			try
			{
				FileInfo selection = this.lbPdfs.SelectedItem as FileInfo;

				// Parameters are reloaded from the current selection, so the fill always matches
				// the selected template.
				this.masterParameterList = this.pdfFrmModel.GetMasterParams(selection);

				if (this.masterParameterList == null || this.masterParameterList.Count == 0)
				{
					MessageBox.Show(
						@"Keine Parameter in der PDF angegeben. Stellen Sie sicher, dass Sie die richtige " +
						this.filetype + @"Datei gewählt haben und dass der Eintrag /PARAMS in den Eigenschaften definiert ist.",
						@"Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}

				for (int i = 0; i < this.masterParameterList.Count; i++)
				{
					this.masterParameterList[i] = this.masterParameterList[i].ToUpper().Trim();
				}

				// The record comes from the grid of the last parameter: with OBJEKT,PARTEI that is
				// dgParam1's current row.
				int idx = this.masterParameterList.Count - 1;

				// Without a selected row in that grid nothing is filled.
				if (!(this.gridviews[idx]?.CurrentRow?.DataBoundItem is IRecObjekt masterparam))
				{
					return;
				}

				this.savedMasterParam = masterparam;

				string dir = selection?.Directory?.Parent?.FullName.TrimEnd(Path.DirectorySeparatorChar)
					.TrimEnd(Path.DirectorySeparatorChar);

				this.cts = new CancellationTokenSource();

				// filetype is set from the last list selection; FRM templates become forms, all
				// others go to the PDF path.
				if (selection != null && this.filetype.Equals("FRM", StringComparison.InvariantCultureIgnoreCase))
				{
					var f = new FormFormular(base.Ctrl);
					((Control)f).SuspendLayout();
					this.pdfFrmModel.SetFrmView(f);

					ParserFileInfo pif = this.pdfFrmModel.FillPdf(selection, f, masterparam, null);

					if (pif.Success == ParserSucess.PdfIsFormular)
					{
						f.Show();
					}
					else if (pif.Success == ParserSucess.NoRecord)
					{
						MessageBox.Show("Kein Datensatz vorhanden.\nFormular konnte nicht erstellt werden!" + pif.ErrorInfo, @"Fehler", MessageBoxButtons.OK,
							MessageBoxIcon.Warning);
					}
					else
					{
						MessageBox.Show("Fehler bei Erstellung des Formulars. Details:\n" + pif.ErrorInfo, @"Fehler", MessageBoxButtons.OK,
							MessageBoxIcon.Warning);
					}

					((Control)f).ResumeLayout();
				}
				else
				{
					string destination = "PDFDaten";

					if (dir != null)
					{
						destination = Path.Combine(dir, destination);
					}
					this.FillPdf(selection, destination, masterparam, this.cts.Token);
				}

			}
			catch (BefundException bex)
			{
				MessageBox.Show(bex.Message, @"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Opens the progress dialog, runs the model's fill on a pool thread, then turns the dialog
		/// into a result view and waits until it is closed.
		/// </summary>
		private async Task FillPdf(FileInfo vorlage, object destination, IRecObjekt masterparam, CancellationToken ct)
		{
			ParserFileInfo pInfo = null;

			this.customMessage = new WinProgressDialog(
				"Status",
				"Bereite Vorlage vor..",
				"Ok",
				"Abbrechen")
			{
				StartPosition = FormStartPosition.CenterScreen,
				TopMost = true
			};

			// Cancels the field cts; each caller passes that source's token as ct.
			this.customMessage.CancelBtn.Click += (sender, e) =>
			{
				this.cts.Cancel();
			};

			Task<DialogResult> progressFormTask = this.customMessage.ShowDialogAsync();

			await Task.Run(
				() =>
				{
					// The handler receives the token and the dialog's message control for status
					// text.
					var progressHandler = new Parser.ProgressHandler(ct, this.customMessage.Message);

					try
					{
						pInfo = this.pdfFrmModel.FillPdf(vorlage, destination, masterparam, progressHandler);
					}
					catch (BefundException bex)
					{
						// A BefundException leaves pInfo null, so the dialog later reports
						// failure.
						MessageBox.Show(bex.Message, @"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				},
				ct);

			// Errors the logger collected during the run separate full success from partial
			// success.
			string errors = SingletonProvider<MhErrorLogger>.Instance.GetErrorsAsString();

			this.customMessage.CancelBtn.Visible = false;
			this.customMessage.FinishBtn.Visible = true;

			// This handler closes the dialog; the success branches add a second handler that then
			// opens the result.
			this.customMessage.FinishBtn.Click += (sender,
				e) => { this.customMessage.Close(); };


			// Outcome order: cancelled without a result, no result, no record, success without
			// logged errors, and finally a result with errors listed.
			if (pInfo == null && ct.IsCancellationRequested)
			{
				this.customMessage.Message.Text = @"Vorgang wurde abgebrochen.";
				this.customMessage.Text = @"Abbbruch";
			}
			else if (pInfo == null)
			{
				this.customMessage.Message.Text = @"PDF konnte nicht erstellt werden.";
				this.customMessage.Text = @"Fehler";
			}
			else if (pInfo.Success == ParserSucess.NoRecord)
			{
				this.customMessage.Message.Text = @"Kein Datensatz vorhanden ! --> PDF wurde nicht erstellt!";
				this.customMessage.Text = @"Fehler";
			}
			else if (string.IsNullOrEmpty(errors))
			{
				this.customMessage.FinishBtn.Click += (sender, e) =>
				{
					this.OpenPdf(pInfo);
				};

				this.customMessage.Message.Text = @"PDF wurde erfolgreich erstellt.";
				this.customMessage.Text = @"Erfolg";
			}
			else
			{
				this.customMessage.Message.Text =
					@"PDF wurde erzeugt." + "\n" + @"Es gab folgende Fehler:" + "\n" + errors;
				this.customMessage.Text = @"Fehler";

				this.customMessage.FinishBtn.Click += (sender, e) =>
				{
					this.OpenPdf(pInfo);
				};

			}

			await progressFormTask;
		}

		/// <summary>
		/// Forms are shown directly; anything else is passed to Process.Start as a path and opens
		/// in its associated application.
		/// </summary>
		private void OpenPdf(ParserFileInfo parserInfo)
		{
			if (parserInfo.IsFormular == ParserFileInfoType.Form)
			{
				((IFormView)parserInfo.Destination).Show();
			}
			else
			{
				System.Diagnostics.Process.Start(parserInfo.Destination.ToString());
			}
		}

		private void DataSourceChanged(object sender, EventArgs e)
		{
			try
			{
				// Both grid events pass the grid's index on; any exception is ignored so binding
				// does not stop.
				this.ChangeDataSource(this.GetIndexofView(sender));
			}
			catch (Exception)
			{
			}
		}

		private void SelectionChanged(object sender, EventArgs e)
		{
			try
			{
				this.ChangeDataSource(this.GetIndexofView(sender));
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Binds the next grid to records cast to the display type named by the next parameter.
		/// With OBJEKT,PARTEI and index 0, dgParam1 gets DGPartei rows; unknown names leave that
		/// grid unchanged.
		/// </summary>
		private void RefreshGrids(int index, List<IRecBase> records)
		{
			if (records == null)
			{
				return;
			}

			switch (this.masterParameterList[index + 1])
			{
				case "PARTEI":
					this.gridviews[index + 1].DataSource = records.ConvertAll(o => (DGPartei)o);
					break;
				case "FEUERSTAETTE":
					this.gridviews[index + 1].DataSource = records.ConvertAll(o => (DGFeuerstaette)o);
					break;
				case "TERMINERLEDIGT":
					this.gridviews[index + 1].DataSource =
						records.ConvertAll(o => (DGTerminErledigt)o);
					break;
				case "RAUCHFANG":
					this.gridviews[index + 1].DataSource = records.ConvertAll(o => (DGRauchfang)o);
					break;
				case "LEISTUNG":
					this.gridviews[index + 1].DataSource =
						records.ConvertAll(o => (DGLeistung)o);
					break;
				default:
					break;
			}

			HideRows(this.gridviews[index]);
		}
		private void MakeViewsVisible()
		{
			// Grid 0 is never hidden; grid j is shown only when parameter j exists, so two
			// parameters show dgParam0 and dgParam1.
			for (int j = 1; j < this.gridviews.Count; j++)
			{
				this.gridviews[j].Visible = j < this.masterParameterList.Count;
			}

			if (this.masterParameterList.Count > 0 && this.masterParameterList.Contains("OBJEKT"))
			{
				this.MakeSearchVisible(true);
			}
			else
			{
				this.MakeSearchVisible(false);
			}
		}
		private void MakeSearchVisible(bool visible)
		{
			tbNummer.Visible = visible;
			lblObjekt.Visible = visible;
			lblAdresse.Visible = visible;
			lblName.Visible = visible;
			tbName.Visible = visible;
			tbStrasse.Visible = visible;
			btnSuche.Visible = visible;
		}

		private int GetIndexofView(object datagridview)
		{
			// Returns -1 for a grid not in the list.
			return this.gridviews.IndexOf((DataGridView)datagridview);
		}

		/// <summary>
		/// Rebuilds the parameter list and grids for the newly selected template; any error is
		/// shown to the user.
		/// </summary>
		private void LbPdfsSelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				FileInfo f = (FileInfo)this.lbPdfs.SelectedItem;
				this.filetype = f.Extension.ToUpper().Substring(1);

				this.btnContinue.Text = $@"{this.filetype} befüllen";

				switch (this.filetype)
				{
					case "PDF":
						this.btnLogo.Visible = true;
						break;
					case "FRM":
						this.btnLogo.Visible = false;

						break;
				}

				List<string> mpl = this.pdfFrmModel.GetMasterParams(f);

				// Templates without parameters fall back to a single OBJEKT grid.
				if (mpl == null)
				{
					mpl = new List<String>();
					mpl.Add("OBJEKT");
				}

				this.masterParameterList = mpl;

				if (this.masterParameterList != null)
				{
					// names mos be upper & trimmed
					for (int i = 0; i < this.masterParameterList.Count; i++)
					{
						this.masterParameterList[i] = this.masterParameterList[i].ToUpper().Trim();
					}

					this.MakeViewsVisible();
				}

				((ControllerPdfManager)this.Ctrl).PdfFileInfo = f;

				// refesh the drilldown tables
				for (int i = 1; i < this.gridviews.Count; i++)
				{
					DataGridView gv = this.gridviews[i];

					if (this.masterParameterList?.Count > i)
					{
						// Only PARTEI and RAUCHFANG grids are reloaded here, keyed by the Nummer
						// of grid 0's current object, or null when there is no such row.
						switch (this.masterParameterList[i])
						{
							case "PARTEI":
								gv.DataSource = this.pdfFrmModel.Partei(this.gridviews[0].CurrentRow?.DataBoundItem is DGObjekt o ? o.Nummer : null);
								break;
							case "RAUCHFANG":
								gv.DataSource = this.pdfFrmModel.RauchfangFromAll(this.gridviews[0].CurrentRow?.DataBoundItem is DGObjekt j ? j.Nummer : null);
								break;
						}

						HideRows(gv);
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, @"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Binds the OBJEKT grid to all objects (empty search terms), hides bookkeeping columns and
		/// starts the drill-down from grid 0.
		/// </summary>
		private void Init()
		{
			try
			{
				for (int i = 0; i < this.gridviews.Count; i++)
				{
					DataGridView gv = this.gridviews[i];

					if (this.masterParameterList?.Count > i)
					{
						if (this.masterParameterList[i] == "OBJEKT")
						{
							gv.DataSource = this.pdfFrmModel.Objekt("", "", ""); // show all objects to use when we start up
						}

						HideRows(gv);
					}
				}

				// set the datasource

				this.ChangeDataSource(0);

				this.MakeSearchVisible(true);
			}

			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, @"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Hides bookkeeping columns by name when the bound type has them; missing columns are
		/// skipped.
		/// </summary>
		private static void HideRows(DataGridView dgv)
		{
			if (dgv == null)
			{
				return;
			}

			if (dgv.Columns["Objekt"] != null)
				dgv.Columns["Objekt"].Visible = false;

			if (dgv.Columns["Id"] != null)
				dgv.Columns["Id"].Visible = false;

			if (dgv.Columns["UpdateState"] != null)
				dgv.Columns["UpdateState"].Visible = false;

			if (dgv.Columns["IsSelected"] != null)
				dgv.Columns["IsSelected"].Visible = false;

			if (dgv.Columns["Brennstoffart"] != null)
				dgv.Columns["Brennstoffart"].Visible = false;

			if (dgv.Columns["Termintyp"] != null)
				dgv.Columns["Termintyp"].Visible = false;
		}

		/// <summary>
		/// Widths are 38%, 25% and the remainder less 16 pixels, placed edge to edge: a width of
		/// 1000 gives 380, 250 and 354.
		/// </summary>
		private void FormFillPdfResize(object sender, EventArgs e)
		{
			this.dgParam0.Width = Convert.ToInt32(this.Width * 0.38);
			this.dgParam1.Location = new Point(this.dgParam0.Location.X + this.dgParam0.Width, this.dgParam1.Location.Y);
			this.dgParam1.Width = Convert.ToInt32(this.Width * 0.25);
			this.dgParam2.Location = new Point(this.dgParam1.Location.X + this.dgParam1.Width, this.dgParam2.Location.Y);
			this.dgParam2.Width = Convert.ToInt32(this.Width - this.dgParam0.Width - this.dgParam1.Width - 16);
		}

		private void BtnFireInspectionClick(object sender, EventArgs e)
		{
			try
			{
				this.Ctrl.HandleAction(
					(int)ControllerBase.ActionProcedureType.STARTPROCEDURE,
					(int)ControllerBase.ObjectsEnum.PdfFeuerbeschau
				);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, @"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		protected override Point GetFormLocation()
		{
			return Settings.Default.MainLocation;
		}

		protected override Size GetFormSize()
		{
			return Settings.Default.MainSize;
		}

		protected override void SaveFormLocation()
		{
			Settings.Default.MainLocation = this.Location;
			// When maximized or minimized, RestoreBounds holds the normal size, so reopening
			// restores a usable window.
			Settings.Default.MainSize = this.WindowState == FormWindowState.Normal ? this.Size : this.RestoreBounds.Size;
			Settings.Default.Save();
		}

		private void BtnMoveClick(object sender, EventArgs e)
		{
			this.ReadPdf(false);
		}

		/// <summary>
		/// Returns false only when no filled data exists after reloading, and sets closeForm then;
		/// cancelling, starting the write or an error all return true.
		/// </summary>
		private bool ReadPdf(bool onClose)
		{
			if (MessageBox.Show(
				"Es werden nun alle ausgefüllten PDF-Dateien in die Datenbank eingelesen.\nBitte stellen Sie sicher, dass alle PDF-Dateien geschlossen sind!",
				@"Einlesen",
				MessageBoxButtons.OKCancel) != DialogResult.OK)
			{
				return true;

			}

			try
			{

				this.pdfFrmModel.ReloadLists();

				if (this.pdfFrmModel.PdfDaten.Count == 0)
				{
					this.closeForm = true;
					return false;
				}

				this.ctsblobs = new CancellationTokenSource();


				// Not awaited, so ReadPdf returns while the write is still running.
				this.WriteBlobs(this.ctsblobs.Token, onClose);
			}

			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, @"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			return true;
		}

		/// <summary>
		/// Same dialog pattern as FillPdf; when onClose is set, Finish also marks the form for
		/// closing and closes it.
		/// </summary>
		private async Task WriteBlobs(CancellationToken ct, bool onClose)
		{
			this.pdblobs = new WinProgressDialog(
				"Status",
				"Bereite Datenbankzugriff vor..",
				"Ok",
				"Abbrechen")
			{
				StartPosition = FormStartPosition.CenterScreen
			};

			this.pdblobs.CancelBtn.Click += (sender, e) =>
			{
				this.ctsblobs.Cancel();
			};

			Task<DialogResult> progressFormTask = this.pdblobs.ShowDialogAsync();

			await Task.Run(
				() =>
				{
					var progressHandler = new Parser.ProgressHandler(ct, this.pdblobs.Message);
					// The model's result goes to the progress handler for checking.
					progressHandler.CheckProgress(this.pdfFrmModel.WriteBlobs(progressHandler));
				},
				ct);

			SingletonProvider<MhErrorLogger>.Instance.GetErrorsAsString();

			this.pdblobs.CancelBtn.Visible = false;
			this.pdblobs.FinishBtn.Visible = true;

			this.pdblobs.FinishBtn.Click += (sender,
				e) =>
			{
				this.pdblobs.Close();

				if (!onClose)
				{
					return;
				}

				this.closeForm = true;
				this.Close();
			};

			// Only cancellation changes the text; otherwise the dialog keeps the status the
			// handler last wrote.
			if (ct.IsCancellationRequested)
			{
				this.pdblobs.Message.Text = @"Vorgang wurde abgebrochen.";
				this.pdblobs.Text = @"Abbbruch";
			}

			await progressFormTask;
		}

		private void BtnLogoClick(object sender, EventArgs e)
		{
			this.pdfFrmModel.SelectedFile = this.lbPdfs.SelectedItem as FileInfo;
			this.Ctrl.HandleAction(
				(int)ControllerBase.ActionProcedureType.STARTPROCEDURE,
				(int)ControllerBase.ObjectsEnum.PdfImportLogo);
		}

		private void TbPdfFilterTextChanged(object sender, EventArgs e)
		{
			// Each keystroke saves the filter for the next start and rebinds the template list.
			Registry.CurrentUser.WriteRegistryKey(@"Software\Beldadex\Mobile Applications\Config", "PdfFilter", this.tbPdfFilter.Text);
			lbPdfs.DataSource = this.pdfFrmModel.GetFilteredVorlagen(this.tbPdfFilter.Text);
		}

		/// <summary>
		/// KeyPreview is set in InitializeComponent, so these keys work whichever control has
		/// focus.
		/// </summary>
		private void FormFillDocumentKeyDown(object sender, KeyEventArgs e)
		{
			// shortcuts: F9 for search

			if (e.KeyCode == Keys.F9)
			{
				this.btnSuche.PerformClick();
			}
			// F10 for generate pdf
			else if (e.KeyCode == Keys.F10)
			{
				this.btnContinue.PerformClick();
			}
		}

		private void FormFillDocument_Load(object sender, EventArgs e)
		{
			try
			{
				// Settings failures are logged and the designer layout is kept.
				this.Location = Settings.Default.MainLocation;
				this.Size = Settings.Default.MainSize;
			}
			catch (Exception ex)
			{
				SingletonProvider<MhErrorLogger>.Instance.Add(ex, MhLogEntry.MessageStatus.Error);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout; all three grids share the same DataSourceChanged, DataBindingComplete
		/// and SelectionChanged handlers, which tell them apart by list index.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			var resources = new ComponentResourceManager(typeof(FormFillDocument));
			this.dgParam0 = new DataGridView();
			this.tbNummer = new TextBox();
			this.tbName = new TextBox();
			this.tbStrasse = new TextBox();
			this.btnSuche = new Button();
			this.btnContinue = new Button();
			this.lbPdfs = new ListBox();
			this.lblObjekt = new Label();
			this.lblName = new Label();
			this.lblAdresse = new Label();
			this.dgParam1 = new DataGridView();
			this.dgParam2 = new DataGridView();
			this.scFill = new SplitContainer();
			this.lbVersion = new Label();
			this.tbPdfFilter = new TextBox();
			this.lblPdfFilter = new Label();
			this.btnLogo = new Button();
			this.btnMove = new Button();
			this.btnFireInspection = new Button();
			this.toolTip1 = new ToolTip(this.components);
			((ISupportInitialize)this.dgParam0).BeginInit();
			((ISupportInitialize)this.dgParam1).BeginInit();
			((ISupportInitialize)this.dgParam2).BeginInit();
			((ISupportInitialize)this.scFill).BeginInit();
			this.scFill.Panel1.SuspendLayout();
			this.scFill.Panel2.SuspendLayout();
			this.scFill.SuspendLayout();
			this.SuspendLayout();
			// 
			// dgParam0
			// 
			this.dgParam0.AllowUserToResizeRows = false;
			this.dgParam0.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			this.dgParam0.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			this.dgParam0.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgParam0.Location = new Point(0, 0);
			this.dgParam0.MultiSelect = false;
			this.dgParam0.Name = "dgParam0";
			this.dgParam0.ReadOnly = true;
			this.dgParam0.RowHeadersVisible = false;
			this.dgParam0.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dgParam0.Size = new Size(375, 353);
			this.dgParam0.TabIndex = 0;
			this.dgParam0.DataSourceChanged += new EventHandler(this.DataSourceChanged);
			this.dgParam0.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.Completed);
			this.dgParam0.SelectionChanged += new EventHandler(this.SelectionChanged);
			// 
			// tbNummer
			// 
			this.tbNummer.Location = new Point(324, 84);
			this.tbNummer.Name = "tbNummer";
			this.tbNummer.Size = new Size(152, 20);
			this.tbNummer.TabIndex = 1;
			// 
			// tbName
			// 
			this.tbName.Location = new Point(324, 110);
			this.tbName.Name = "tbName";
			this.tbName.Size = new Size(152, 20);
			this.tbName.TabIndex = 2;
			// 
			// tbStrasse
			// 
			this.tbStrasse.Location = new Point(324, 135);
			this.tbStrasse.Name = "tbStrasse";
			this.tbStrasse.Size = new Size(152, 20);
			this.tbStrasse.TabIndex = 3;
			// 
			// btnSuche
			// 
			this.btnSuche.Location = new Point(482, 133);
			this.btnSuche.Name = "btnSuche";
			this.btnSuche.Size = new Size(90, 23);
			this.btnSuche.TabIndex = 4;
			this.btnSuche.Text = "Suchen (F9)";
			this.btnSuche.UseVisualStyleBackColor = true;
			this.btnSuche.Click += new EventHandler(this.BtnSucheClick);
			// 
			// btnContinue
			// 
			this.btnContinue.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.btnContinue.Location = new Point(763, 12);
			this.btnContinue.Name = "btnContinue";
			this.btnContinue.Size = new Size(118, 23);
			this.btnContinue.TabIndex = 5;
			this.btnContinue.Text = "PDF befüllen";
			this.btnContinue.UseVisualStyleBackColor = true;
			this.btnContinue.Click += new EventHandler(this.BtnContinueClick);
			// 
			// lbPdfs
			// 
			this.lbPdfs.Dock = DockStyle.Left;
			this.lbPdfs.FormattingEnabled = true;
			this.lbPdfs.Location = new Point(0, 0);
			this.lbPdfs.MinimumSize = new Size(4, 100);
			this.lbPdfs.Name = "lbPdfs";
			this.lbPdfs.Size = new Size(248, 175);
			this.lbPdfs.TabIndex = 6;
			this.lbPdfs.SelectedIndexChanged += new EventHandler(this.LbPdfsSelectedIndexChanged);
			// 
			// lblObjekt
			// 
			this.lblObjekt.AutoSize = true;
			this.lblObjekt.Location = new Point(265, 87);
			this.lblObjekt.Name = "lblObjekt";
			this.lblObjekt.Size = new Size(41, 13);
			this.lblObjekt.TabIndex = 7;
			this.lblObjekt.Text = "Objekt:";
			// 
			// lblName
			// 
			this.lblName.AutoSize = true;
			this.lblName.Location = new Point(265, 113);
			this.lblName.Name = "lblName";
			this.lblName.Size = new Size(38, 13);
			this.lblName.TabIndex = 8;
			this.lblName.Text = "Name:";
			// 
			// lblAdresse
			// 
			this.lblAdresse.AutoSize = true;
			this.lblAdresse.Location = new Point(265, 138);
			this.lblAdresse.Name = "lblAdresse";
			this.lblAdresse.Size = new Size(48, 13);
			this.lblAdresse.TabIndex = 9;
			this.lblAdresse.Text = "Adresse:";
			// 
			// dgParam1
			// 
			this.dgParam1.AllowUserToResizeRows = false;
			this.dgParam1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			this.dgParam1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			this.dgParam1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgParam1.Location = new Point(378, 0);
			this.dgParam1.MultiSelect = false;
			this.dgParam1.Name = "dgParam1";
			this.dgParam1.ReadOnly = true;
			this.dgParam1.RowHeadersVisible = false;
			this.dgParam1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dgParam1.Size = new Size(251, 353);
			this.dgParam1.TabIndex = 10;
			this.dgParam1.DataSourceChanged += new EventHandler(this.DataSourceChanged);
			this.dgParam1.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.Completed);
			this.dgParam1.SelectionChanged += new EventHandler(this.SelectionChanged);
			// 
			// dgParam2
			// 
			this.dgParam2.AllowUserToResizeRows = false;
			this.dgParam2.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			this.dgParam2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgParam2.Dock = DockStyle.Right;
			this.dgParam2.Location = new Point(632, 0);
			this.dgParam2.MultiSelect = false;
			this.dgParam2.Name = "dgParam2";
			this.dgParam2.ReadOnly = true;
			this.dgParam2.RowHeadersVisible = false;
			this.dgParam2.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dgParam2.Size = new Size(275, 353);
			this.dgParam2.TabIndex = 11;
			this.dgParam2.DataSourceChanged += new EventHandler(this.DataSourceChanged);
			this.dgParam2.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.Completed);
			this.dgParam2.SelectionChanged += new EventHandler(this.SelectionChanged);
			// 
			// scFill
			// 
			this.scFill.Dock = DockStyle.Fill;
			this.scFill.Location = new Point(0, 0);
			this.scFill.Name = "scFill";
			this.scFill.Orientation = Orientation.Horizontal;
			this.scFill.Panel1.Controls.Add(this.lbVersion);
			this.scFill.Panel1.Controls.Add(this.tbPdfFilter);
			this.scFill.Panel1.Controls.Add(this.lblPdfFilter);
			this.scFill.Panel1.Controls.Add(this.btnLogo);
			this.scFill.Panel1.Controls.Add(this.btnMove);
			this.scFill.Panel1.Controls.Add(this.btnFireInspection);
			this.scFill.Panel1.Controls.Add(this.lblAdresse);
			this.scFill.Panel1.Controls.Add(this.lblName);
			this.scFill.Panel1.Controls.Add(this.lblObjekt);
			this.scFill.Panel1.Controls.Add(this.lbPdfs);
			this.scFill.Panel1.Controls.Add(this.btnContinue);
			this.scFill.Panel1.Controls.Add(this.btnSuche);
			this.scFill.Panel1.Controls.Add(this.tbStrasse);
			this.scFill.Panel1.Controls.Add(this.tbName);
			this.scFill.Panel1.Controls.Add(this.tbNummer);
			this.scFill.Panel1MinSize = 100;
			this.scFill.Panel2.Controls.Add(this.dgParam0);
			this.scFill.Panel2.Controls.Add(this.dgParam1);
			this.scFill.Panel2.Controls.Add(this.dgParam2);
			this.scFill.Size = new Size(907, 532);
			this.scFill.SplitterDistance = 175;
			this.scFill.TabIndex = 12;
			// 
			// lbVersion
			// 
			this.lbVersion.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.lbVersion.Location = new Point(763, 138);
			this.lbVersion.Name = "lbVersion";
			this.lbVersion.Size = new Size(118, 17);
			this.lbVersion.TabIndex = 15;
			this.lbVersion.Text = "Version";
			this.lbVersion.TextAlign = ContentAlignment.TopRight;
			// 
			// tbPdfFilter
			// 
			this.tbPdfFilter.Location = new Point(324, 19);
			this.tbPdfFilter.Name = "tbPdfFilter";
			this.tbPdfFilter.Size = new Size(152, 20);
			this.tbPdfFilter.TabIndex = 14;
			this.tbPdfFilter.TextChanged += new EventHandler(this.TbPdfFilterTextChanged);
			// 
			// lblPdfFilter
			// 
			this.lblPdfFilter.AutoSize = true;
			this.lblPdfFilter.Location = new Point(265, 22);
			this.lblPdfFilter.Name = "lblPdfFilter";
			this.lblPdfFilter.Size = new Size(32, 13);
			this.lblPdfFilter.TabIndex = 13;
			this.lblPdfFilter.Text = "Filter:";
			// 
			// btnLogo
			// 
			this.btnLogo.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.btnLogo.Location = new Point(763, 70);
			this.btnLogo.Name = "btnLogo";
			this.btnLogo.Size = new Size(118, 23);
			this.btnLogo.TabIndex = 12;
			this.btnLogo.Text = "Logo importieren";
			this.btnLogo.UseVisualStyleBackColor = true;
			this.btnLogo.Click += new EventHandler(this.BtnLogoClick);
			// 
			// btnMove
			// 
			this.btnMove.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.btnMove.Location = new Point(763, 41);
			this.btnMove.Name = "btnMove";
			this.btnMove.Size = new Size(118, 23);
			this.btnMove.TabIndex = 11;
			this.btnMove.Text = "Retourlesen";
			this.toolTip1.SetToolTip(this.btnMove, "Liest ausgefüllte PDF-Dateien wieder in die Datenbank retour. Hinweis: Dateien müssen geschlossen sein!");
			this.btnMove.UseVisualStyleBackColor = true;
			this.btnMove.Click += new EventHandler(this.BtnMoveClick);
			// 
			// btnFireInspection
			// 
			this.btnFireInspection.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.btnFireInspection.Location = new Point(763, 99);
			this.btnFireInspection.Name = "btnFireInspection";
			this.btnFireInspection.Size = new Size(118, 23);
			this.btnFireInspection.TabIndex = 10;
			this.btnFireInspection.Text = "Feuerbeschau";
			this.btnFireInspection.UseVisualStyleBackColor = true;
			this.btnFireInspection.Visible = false;
			this.btnFireInspection.Click += new EventHandler(this.BtnFireInspectionClick);
			// 
			// FormFillDocument
			// 
			this.AcceptButton = this.btnSuche;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.ClientSize = new Size(907, 532);
			this.Controls.Add(this.scFill);
			this.Icon = (Icon)resources.GetObject("$this.Icon");
			this.KeyPreview = true;
			this.Name = "FormFillDocument";
			this.Text = "FillPDF - PDF und Formular-Generator";
			this.Load += new EventHandler(this.FormFillDocument_Load);
			this.KeyDown += new KeyEventHandler(this.FormFillDocumentKeyDown);
			this.Resize += new EventHandler(this.FormFillPdfResize);
			((ISupportInitialize)this.dgParam0).EndInit();
			((ISupportInitialize)this.dgParam1).EndInit();
			((ISupportInitialize)this.dgParam2).EndInit();
			this.scFill.Panel1.ResumeLayout(false);
			this.scFill.Panel1.PerformLayout();
			this.scFill.Panel2.ResumeLayout(false);
			((ISupportInitialize)this.scFill).EndInit();
			this.scFill.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
