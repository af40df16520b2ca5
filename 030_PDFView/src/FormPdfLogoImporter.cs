/*
 * Lets the user pick an image field of the selected PDF file, shows that field's page in the PDF
 * viewer on the right, and builds a PNG for the field on the left. A loaded image is kept
 * unchanged in logo, shown scaled in pbLogo (scale held in factor) and copied into the preview
 * pbLogoInside, which is sized to the field. Dragging a rectangle on pbLogo crops into the
 * preview, while the arrow buttons change the per-side offsets in crop and rebuild the image from
 * logo with white padding or trimming. Saving writes the preview as the field's PNG into the
 * template directory. Choosing another field resets the selection, offsets and image, and init
 * keeps mouse selection off until an image is loaded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using PDF.ViewModel;
using WNClassLibrary;
using Xfinium.Pdf;
using Xfinium.Pdf.Rendering.Core;
using Xfinium.Pdf.View;
using Xfinium.Graphics.Gdi;
using PDF.Parser;
using SharedViews;

namespace PDF.View
{
	public class FormPdfLogoImporter : FormBase
	{
		/// <summary>
		/// Per-side offsets in pixels, in the order left, top, right, bottom. Positive values pad
		/// with white and negative values trim; FillWithWhiteSpace applies them to logo, and they
		/// are zeroed on every load and field change.
		/// </summary>
		private readonly int[] crop = new int[4];
		/// <summary>
		/// Size of Panel2 at construction, the baseline for the viewer zoom: zoom is 70 times the
		/// width ratio or 60 times the height ratio, whichever is smaller.
		/// </summary>
		private readonly Size pdfViewStart;
		private readonly PdfStructureModel pdfStructModel;
		private readonly string fileparameter;
		/// <summary>
		/// Pixels added or removed per arrow click, kept equal to nudStepsize, which starts at 5
		/// with a minimum of 1, so a step is never zero.
		/// </summary>
		private int stepsize = 5;
		/// <summary>
		/// Half-transparent fill (alpha 128) painted over pbLogo for the drag selection.
		/// </summary>
		private Brush selectionBrush = new SolidBrush(Color.FromArgb(128, 72, 145, 220));
		private Button btnClose;
		private SplitContainer scLogoPdf;
		private Button btnImportFile;
		private PdfDocumentView documentView;
		private PictureBox pbLogo;
		private PictureBox pbLogoInside;
		/// <summary>
		/// RectStartPoint and Rect are in pbLogo client coordinates, that is at the displayed scale
		/// and not in image pixels; CropImage converts them with factor.
		/// </summary>
		private Point RectStartPoint;
		private Rectangle Rect;
		private Button btnSave;
		private Button btnLeftLeft;
		private Button btnBottomDown;
		private Button btnBottomUp;
		private Button btnTopUp;
		private Button btnTopDown;
		private Button btnRightRight;
		private Button btnRightLeft;
		private Button btnLeftRight;
		/// <summary>
		/// Set only at the end of LoadFile and cleared when a field without a PNG is chosen; all
		/// three mouse handlers do nothing while it is false.
		/// </summary>
		private bool init;
		/// <summary>
		/// Armed by MouseDown and disarmed by a successful crop or a field change; MouseMove only
		/// tracks the selection while it is set.
		/// </summary>
		private bool mouseIn;
		private Label lblNewSize;
		private Label lblZoom;
		private Label lblSize;
		private Label lblOriginalSize;
		private ComboBox cbFields;
		private Label lblStepsize;
		private NumericUpDown nudStepsize;
		private ToolTip tTbtnRightRight;
		private ToolTip tTbtnRightLeft;
		private ToolTip tTbtnBottomDown;
		private ToolTip tTbtnBottomUp;
		private ToolTip tTbtnTopUp;
		private ToolTip tTbtnTopDown;
		private ToolTip tTbtnLeftRight;
		private ToolTip tTbtnLeftLeft;
		private Label lblPreview;
		/// <summary>
		/// Image pixels per displayed pixel, set by ChangeLogoSize; a factor of 2 shows the image
		/// at 50%, a factor below 1 enlarges it.
		/// </summary>
		private float factor;
		private Button btnAutoSize;
		/// <summary>
		/// Unmodified loaded bitmap; every padding step redraws from it rather than from the
		/// displayed image, so steps never stack on earlier output.
		/// </summary>
		private Bitmap logo;
		private IContainer components;

		/// <summary>
		/// InitializeComponent runs first because every later line uses its controls, and the
		/// fields read by cbFields_SelectedIndexChanged are assigned before the combo box gets its
		/// data source.
		/// </summary>
		public FormPdfLogoImporter(ControllerBase controller) : base(controller)
		{
			InitializeComponent();
			this.fileparameter = ((PdfFrmModel)controller.GetViewModel(10011)).SelectedFile.FullName;
			// Mono's SplitterPanel reads Width and Height as 0 until the form is shown; Size holds
			// the laid-out size.
			this.pdfViewStart = this.scLogoPdf.Panel2.Size;
			this.pdfStructModel = (PdfStructureModel)controller.GetViewModel(10007);
			this.documentView.GraphicRendererFactory = new GdiRendererFactory();
			this.documentView.Document = new PdfVisualDocument();
			// At this point Panel2.Size still equals pdfViewStart, so both ratios are 1 and the
			// zoom starts at min(70, 60) = 60.
			this.documentView.Zoom = Math.Min((70 * ((double) this.scLogoPdf.Panel2.Size.Width / pdfViewStart.Width)), (60*((double) this.scLogoPdf.Panel2.Size.Height/pdfViewStart.Height)));
			List<string> list = this.pdfStructModel.GetImageControlNames(this.fileparameter);
			BindingList<ComboBoxText> bindingList = new BindingList<ComboBoxText>();
			foreach (string name in list)
			{
				// Text drops the first five characters of the control name, so names need at least
				// five characters; File is the name plus ".png".
				ComboBoxText comboBoxText = new ComboBoxText()
				{
					Name = name,
					File = name + ".png",
					Text = name.Substring(5)
				};
				// The " (Datei existiert)" suffix marks a field whose PNG already exists;
				// cbFields_SelectedIndexChanged loads such files, and btnSave_Click asks before
				// overwriting them.
				if (File.Exists(Path.Combine(this.pdfStructModel.GetVorlagenDir(), comboBoxText.File)))
				{
					comboBoxText.Text = comboBoxText.Text + " (Datei existiert)";
				}
				bindingList.Add(comboBoxText);
			}
			BindingSource dataSource = new BindingSource
			{
				DataSource = bindingList
			};
			this.cbFields.DataSource = dataSource;
			// MouseUp on the surrounding Panel1 runs the same handler, which does not read
			// e.Location, so a release reported to the panel also ends a selection.
			this.pbLogo.MouseUp += new MouseEventHandler(this.pbLogo_MouseUp);
			this.scLogoPdf.Panel1.MouseUp += new MouseEventHandler(this.pbLogo_MouseUp);
			this.pbLogo.MouseDown += new MouseEventHandler(this.pbLogo_MouseDown);
			this.pbLogo.MouseMove += new MouseEventHandler(this.pbLogo_MouseMove);
			this.pbLogo.Paint += new PaintEventHandler(this.pbLogo_Paint);
		}

		private void FormPdfLogoImporter_FormClosed(object sender, FormClosedEventArgs e)
		{
		}

		/// <summary>
		/// Runs on splitter moves and container resizes. Example: Panel2 grows to twice its width
		/// and height, so the zoom becomes min(140, 120) = 120. The logo is then refitted from the
		/// image size, or from pbLogo's own size when no image is loaded.
		/// </summary>
		private void PdfSizeChanged(object sender, EventArgs e)
		{
			
			this.documentView.Zoom = Math.Min((70 * ((double)this.scLogoPdf.Panel2.Width / pdfViewStart.Width)), (60 * ((double)this.scLogoPdf.Panel2.Height / pdfViewStart.Height)));
			
			if (this.pbLogo.Image != null)
			{
				this.ChangeLogoSize(this.pbLogo.Image.Width, this.pbLogo.Image.Height);
			}
			else
			{
				this.ChangeLogoSize(this.pbLogo.Width, this.pbLogo.Height);
			}
		}

		private void btnImportFile_Click(object sender, EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Title = "Wähle ein eine Bild-Datei aus:";
			openFileDialog.InitialDirectory = this.pdfStructModel.GetVorlagenDir();
			openFileDialog.Filter = "Image Files(*.BMP;*.JPG;*.GIF,*.PNG)|*.BMP;*.JPG;*.GIF;*.PNG|All files (*.*)|*.*";
			openFileDialog.FilterIndex = 0;
			openFileDialog.RestoreDirectory = true;
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				this.LoadFile(openFileDialog.FileName);
			}
		}

		/// <summary>
		/// Fits width x height into a box of 70% of Panel1's width and 30% of its height. Example:
		/// Panel1 488x725 gives a box of 341x217; a 682x217 image has ratios 2.0 and 1.0, so factor
		/// is 2, pbLogo becomes 341x108 and the label shows "Zoom: 50%".
		/// </summary>
		private void ChangeLogoSize(int width, int height)
		{
			int maxWidth = (int)((double)this.scLogoPdf.Panel1.Width * 0.7);
			int maxHeight = (int)((double)this.scLogoPdf.Panel1.Height * 0.3);
			float widthRatio = (float)width / maxWidth;
			float heightRatio = (float)height / maxHeight;
			// The larger ratio wins so that both sides fit inside the box.
			this.factor = (widthRatio > heightRatio) ? widthRatio : heightRatio;
			this.lblZoom.Text = "Zoom: " + ((int)(1 / this.factor * 100)).ToString() + "%";
			this.pbLogo.ClientSize = new Size((int)(width / this.factor), (int)(height / this.factor));
			// The minimum width covers the top row of controls, the arrow row around pbLogo and
			// the preview; the form's minimum height stacks every vertical element plus margins.
			this.scLogoPdf.Panel1MinSize = Math.Max(this.cbFields.Width + this.btnImportFile.Width + this.lblStepsize.Width + this.nudStepsize.Width + 40, Math.Max(4 * this.btnLeftLeft.Width + 40 + this.pbLogo.Width, this.pbLogoInside.Width + 10));
			base.MinimumSize = new Size(this.scLogoPdf.Panel1MinSize + 200, 85 + this.cbFields.Height + this.pbLogo.Height + this.pbLogoInside.Height + 5 * this.btnLeftLeft.Height + this.lblNewSize.Height + this.lblOriginalSize.Height + this.lblZoom.Height + this.lblSize.Height);
			this.UpdatePositions();
		}

		private void ClearSizeText()
		{
			this.lblZoom.Text = "Zoom: ";
			this.lblOriginalSize.Text = "Originalgröße: ";
			this.lblSize.Text = "Größe: ";
		}

		/// <summary>
		/// Puts the arrow buttons around pbLogo: the left pair starts at x=10 centred on pbLogo
		/// vertically, the right pair sits 5 px past pbLogo, and the top and bottom pairs are
		/// centred horizontally above and below it.
		/// </summary>
		private void UpdatePositions()
		{
			this.btnLeftLeft.Location = new Point(10, this.pbLogo.Location.Y + this.pbLogo.Height / 2 - this.btnLeftLeft.Height / 2);
			this.btnLeftRight.Location = new Point(this.btnLeftLeft.Location.X + this.btnLeftLeft.Width + 5, this.btnLeftLeft.Location.Y);
			this.btnRightLeft.Location = new Point(this.pbLogo.Location.X + this.pbLogo.Width + 5, this.btnLeftLeft.Location.Y);
			this.btnRightRight.Location = new Point(this.btnRightLeft.Location.X + this.btnRightLeft.Width + 5, this.btnLeftLeft.Location.Y);
			this.btnTopUp.Location = new Point(this.pbLogo.Location.X + this.pbLogo.Width / 2 - this.btnTopUp.Width / 2, this.btnTopDown.Location.Y - 5 - this.btnTopUp.Height);
			this.btnTopDown.Location = new Point(this.btnTopUp.Location.X, this.pbLogo.Location.Y - 5 - this.btnTopDown.Height);
			this.btnBottomUp.Location = new Point(this.btnTopUp.Location.X, this.pbLogo.Location.Y + this.pbLogo.Height + 5);
			this.btnBottomDown.Location = new Point(this.btnTopUp.Location.X, this.btnBottomUp.Location.Y + this.btnBottomUp.Height + 5);
		}

		private void UpdateSizeText()
		{
			this.lblSize.Text = "Größe: " + this.pbLogo.Image.Size.Width.ToString() + "x" + this.pbLogo.Image.Size.Height.ToString() + " Pixel | Verhältnis: " + this.GetVerhaeltnis(this.pbLogo.Image.Size.Width, this.pbLogo.Image.Size.Height);
		}

		/// <summary>
		/// Returns the ratio with two decimals in the current culture, with the shorter side as 1.
		/// For example, 300x100 gives "3.00 : 1", 100x250 gives "1 : 2.50" and a square gives "1.00
		/// : 1".
		/// </summary>
		private string GetVerhaeltnis(int width, int height)
		{
			string result;
			if (height > width)
			{
				result = "1 : " + ((float)height / (float)width).ToString("0.00");
			}
			else
			{
				result = ((float)width / (float)height).ToString("0.00") + " : 1";
			}
			return result;
		}

		/// <summary>
		/// Scales the selection from display to image pixels; with factor 2, (10,5,50,20) becomes
		/// (20,10,100,40). Rectangle is a struct, so this.Rect itself stays unchanged.
		/// </summary>
		private Image CropImage(Image img, Rectangle cropArea)
		{
			cropArea.X = (int)(cropArea.X * this.factor);
			cropArea.Y = (int)(cropArea.Y * this.factor);
			cropArea.Width = (int)(cropArea.Width * this.factor);
			cropArea.Height = (int)(cropArea.Height * this.factor);
			Bitmap image = new Bitmap(img);
			return image.Clone(cropArea, image.PixelFormat);
		}

		private void pbLogo_MouseDown(object sender, MouseEventArgs e)
		{
			if (!this.init)
			{
				return;
			}
			this.RectStartPoint = e.Location;
			this.mouseIn = true;
			base.Invalidate();
		}

		/// <summary>
		/// Builds a normalized rectangle from the start point and the pointer, clamped to pbLogo.
		/// Example: start (50,40), pointer (20,90) on a 172x139 box gives location (20,40) and size
		/// (min(30,151), min(50,98)) = 30x50.
		/// </summary>
		private void pbLogo_MouseMove(object sender, MouseEventArgs e)
		{
			if (!this.init)
			{
				return;
			}
			if (e.Button != MouseButtons.Left)
			{
				return;
			}
			if (!this.mouseIn)
			{
				return;
			}
			Point location = e.Location;
			this.Rect.Location = new Point(
				Math.Max(Math.Min(this.RectStartPoint.X, location.X), 0), 
				Math.Max(Math.Min(this.RectStartPoint.Y, location.Y), 0)
			);
			// Each size is capped so that Right and Bottom stay at most one pixel inside pbLogo's
			// width and height.
			this.Rect.Size = new Size(
				Math.Min(Math.Abs(this.Rect.Location.X - Math.Max(location.X, this.RectStartPoint.X)), this.pbLogo.Width - this.Rect.Location.X - 1), 
				Math.Min(Math.Abs(this.Rect.Location.Y - Math.Max(location.Y, this.RectStartPoint.Y)), this.pbLogo.Height - this.Rect.Location.Y - 1)
			);
			this.pbLogo.Invalidate();
		}

		private void pbLogo_Paint(object sender, PaintEventArgs e)
		{
			if (this.pbLogo.Image != null && this.Rect.Width > 0 && this.Rect.Height > 0)
			{
				e.Graphics.FillRectangle(this.selectionBrush, this.Rect);
			}
		}

		private void pbLogo_MouseUp(object sender, MouseEventArgs e)
		{
			if (!this.init)
			{
				return;
			}
			// The selection is cropped only when it is armed, made with the left button, non-empty
			// and inside pbLogo, so CropImage's Clone stays within the image. Disarming means a
			// new MouseDown is needed before the next crop.
			if (this.mouseIn && e.Button == MouseButtons.Left && this.Rect.Left >= 0 && this.Rect.Left < this.Rect.Right && this.Rect.Right <= this.pbLogo.Width && this.Rect.Top >= 0 && this.Rect.Top < this.Rect.Bottom && this.Rect.Bottom <= this.pbLogo.Height)
			{
				this.pbLogoInside.Image = this.CropImage(this.pbLogo.Image, this.Rect);
				this.mouseIn = false;
			}
		}

		/// <summary>
		/// Nothing is saved until the preview has an image.
		/// </summary>
		private void btnSave_Click(object sender, EventArgs e)
		{
			if (this.pbLogoInside.Image == null)
			{
				return;
			}
			// For a marked field the confirmation window is shown modelessly and this method
			// returns at once; the write happens in the Ok handler, which reads the selected field
			// when Ok is clicked.
			if (((ComboBoxText)this.cbFields.SelectedItem).Text.Contains("Datei existiert"))
			{
				WinProgressDialog msgDialog = new WinProgressDialog("Warnung", "Es existiert bereits eine Datei mit diesem Name. Wollen Sie diese überschreiben?", "Ok", "Abbrechen")
				{
					StartPosition = FormStartPosition.CenterScreen,
					FinishBtn = 
					{
						Visible = true
					}
				};
				msgDialog.FinishBtn.Click += delegate(object sender2, EventArgs e2)
				{
					this.saveImage(new Bitmap(this.pbLogoInside.Image), Path.Combine(this.pdfStructModel.GetVorlagenDir(), ((ComboBoxText)this.cbFields.SelectedItem).File));
					msgDialog.Close();
				};
				msgDialog.CancelBtn.Click += delegate(object sender2, EventArgs e2)
				{
					msgDialog.Close();
				};
				msgDialog.Show();
				return;
			}
			// After a direct save the entry gets the marker, so the next save for this field asks
			// first.
			this.saveImage(new Bitmap(this.pbLogoInside.Image), Path.Combine(this.pdfStructModel.GetVorlagenDir(), ((ComboBoxText)this.cbFields.SelectedItem).File));
			((ComboBoxText)this.cbFields.SelectedItem).Text = ((ComboBoxText)this.cbFields.SelectedItem).Text + " (Datei existiert)";
		}

		private void saveImage(Bitmap image, string path)
		{
			if (File.Exists(path))
			{
				File.Delete(path);
			}
			// The target is deleted first; an existing file is replaced. It is written through a
			// stream: libgdiplus opens a file name itself and does not map the '\' of the
			// template path as MONO_IOMAP does.
			using (Stream stream = File.Create(path))
			{
				image.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
			}
			// The bitmap passed in is disposed here, so callers pass a fresh copy and the preview
			// image stays usable.
			image.Dispose();
		}

		/// <summary>
		/// Resets the offsets and loads logo, then gives pbLogo and pbLogoInside separate clones,
		/// so that disposing or replacing either one never touches logo. The preview stretches the
		/// whole image into the field-sized box until a crop is made.
		/// </summary>
		private void LoadFile(string filename)
		{
			Array.Clear(this.crop, 0, this.crop.Length);
			this.logo = this.LoadImage(filename);
			this.pbLogo.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pbLogo.Image = (Image)this.logo.Clone();
			this.ChangeLogoSize(this.logo.Width, this.logo.Height);
			this.pbLogoInside.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pbLogoInside.Image = (Image)this.logo.Clone();
			this.lblOriginalSize.Text = "Originalgröße: " + this.logo.Size.Width.ToString() + "x" + this.logo.Size.Height.ToString() + " Pixel | Verhältnis: " + this.GetVerhaeltnis(this.logo.Width, this.logo.Height);
			this.UpdateSizeText();
			// init is set last, so mouse selection only starts once the image, scale and labels
			// are all in place.
			this.init = true;
		}

		/// <summary>
		/// The copy is made while the stream is open, because an image from Image.FromStream needs
		/// its stream for its whole lifetime; the returned Bitmap has no such tie, so the stream
		/// can close.
		/// </summary>
		private Bitmap LoadImage(string path)
		{
			Image image;
			using (Stream stream = File.OpenRead(path))
			{
				image = Image.FromStream(stream);
				return new Bitmap(image);
			}
		}

		/// <summary>
		/// Draws logo at (crop[0], crop[1]) on a white canvas of logo size plus the offsets.
		/// Example: a 200x100 logo with crop {10,0,-30,5} gives a 180x105 canvas with 10 white
		/// columns on the left, the right 30 logo columns cut off and 5 white rows below.
		/// </summary>
		private void FillWithWhiteSpace()
		{
			if (this.pbLogo.Image == null || this.logo == null)
			{
				return;
			}
			base.Invalidate();
			Bitmap bitmap = (Bitmap)this.logo.Clone();
			Bitmap bitmap2 = new Bitmap(bitmap.Width + this.crop[0] + this.crop[2], bitmap.Height + this.crop[1] + this.crop[3]);
			Graphics graphics = Graphics.FromImage(bitmap2);
			graphics.Clear(Color.White);
			graphics.DrawImage(bitmap, new Rectangle(this.crop[0], this.crop[1], bitmap.Width, bitmap.Height));
			graphics.Dispose();
			bitmap.Dispose();
			Image oldImage = this.pbLogo.Image;
			Image oldInside = this.pbLogoInside.Image;
			this.pbLogo.Image = bitmap2;
			// Both boxes share the new bitmap, which replaces any mouse crop in the preview; the
			// old preview is disposed only when it is a separate object, because after an earlier
			// call both boxes hold the same one.
			this.pbLogoInside.Image = this.pbLogo.Image;
			oldImage.Dispose();
			if (oldInside != null && oldInside != oldImage)
			{
				oldInside.Dispose();
			}
			this.ChangeLogoSize(bitmap2.Width, bitmap2.Height);
			this.Rect.Location = new Point(0, 0);
			this.Rect.Size = new Size(0, 0);
			this.UpdateSizeText();
		}

		/// <summary>
		/// Button mapping: LeftLeft pads the left, LeftRight trims it, RightLeft trims the right,
		/// RightRight pads it, TopUp pads the top, TopDown trims it, BottomDown pads the bottom and
		/// BottomUp trims it. Padding has no upper bound.
		/// </summary>
		private void btnLeftLeft_Click(object sender, EventArgs e)
		{
			this.crop[0] = this.crop[0] + this.stepsize;
			this.FillWithWhiteSpace();
		}

		private void btnLeftRight_Click(object sender, EventArgs e)
		{
			// A trim happens only while the new width stays at least 1. Example: logo width 100,
			// left plus right offsets -95, step 5: -(-95-5) = 100 is not below 100, so the trim is
			// refused and the width stays 5.
			if (this.logo != null && -(this.crop[0] + this.crop[2] - this.stepsize) < this.logo.Width)
			{
				this.crop[0] = this.crop[0] - this.stepsize;
			}
			this.FillWithWhiteSpace();
		}

		private void btnRightLeft_Click(object sender, EventArgs e)
		{
			if (this.logo != null && -(this.crop[0] + this.crop[2] - this.stepsize) < this.logo.Width)
			{
				this.crop[2] = this.crop[2] - this.stepsize;
			}
			this.FillWithWhiteSpace();
		}

		private void btnRightRight_Click(object sender, EventArgs e)
		{
			this.crop[2] = this.crop[2] + this.stepsize;
			this.FillWithWhiteSpace();
		}

		private void btnBottomUp_Click(object sender, EventArgs e)
		{
			if (this.logo != null && -(this.crop[1] + this.crop[3] - this.stepsize) < this.logo.Height)
			{
				this.crop[3] = this.crop[3] - this.stepsize;
			}
			this.FillWithWhiteSpace();
		}

		private void btnBottomDown_Click(object sender, EventArgs e)
		{
			this.crop[3] = this.crop[3] + this.stepsize;
			this.FillWithWhiteSpace();
		}

		private void btnTopDown_Click(object sender, EventArgs e)
		{
			if (this.logo != null && -(this.crop[1] + this.crop[3] - this.stepsize) < this.logo.Height)
			{
				this.crop[1] = this.crop[1] - this.stepsize;
			}
			this.FillWithWhiteSpace();
		}

		private void btnTopUp_Click(object sender, EventArgs e)
		{
			this.crop[1] = this.crop[1] + this.stepsize;
			this.FillWithWhiteSpace();
		}

		/// <summary>
		/// Loads the field's page into the viewer at the current zoom, scrolls to it, and resets
		/// the editing state.
		/// </summary>
		private void cbFields_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.cbFields.Items.Count == 0)
			{
				return;
			}
			PDF.Parser.Parser.ViewInfos viewInfos = null;
			try
			{
				double zoom = this.documentView.Zoom;
				viewInfos = this.pdfStructModel.GetViewInfos(((ComboBoxText)this.cbFields.SelectedItem).Name, this.fileparameter);
				this.documentView.Document.Load(viewInfos.MemStream);
				this.documentView.Document.Viewers[0].Zoom = zoom;
				this.documentView.Document.Viewers[0].PageNumber = viewInfos.Page;
				// The page height is the content height divided by the page count. With 3 pages
				// and a content height of 3000, pageHeight is 1000 and Page 2 scrolls to y=2000,
				// capped at the content height.
				int pageHeight = this.documentView.Document.Viewers[0].ContentSize.Height / this.documentView.Document.Pages.Count;
				this.documentView.Document.Viewers[0].ContentPosition = new Point(0, 0);
				// For any positive zoom this is zero or less and is clamped to 0; at zoom 60 it
				// computes to -12.
				int offset = (int)(-20d * zoom / 100);
				if (offset < 0)
				{
					offset = 0;
				}
				if (offset + viewInfos.Page * pageHeight > this.documentView.Document.Viewers[0].ContentSize.Height)
				{
					offset = this.documentView.Document.Viewers[0].ContentSize.Height - viewInfos.Page * pageHeight;
				}
				this.documentView.Document.Viewers[0].ContentPosition = new Point(0, offset + viewInfos.Page * pageHeight);
			}
			catch
			{
				// If GetViewInfos fails, viewInfos stays null, so the field sizing below is
				// skipped.
				this.documentView.Document.Viewers[0].ContentPosition = new Point(0, 0);
			}
			this.mouseIn = false;
			this.crop[0] = 0;
			this.crop[1] = 0;
			this.crop[2] = 0;
			this.crop[3] = 0;
			this.logo = null;
			if (viewInfos != null)
			{
				int fieldWidth = viewInfos.PointEnd.X - viewInfos.PointStart.X;
				int fieldHeight = viewInfos.PointEnd.Y - viewInfos.PointStart.Y;
				// The preview box takes the field's pixel size and is placed just above btnSave,
				// with the size label above it.
				this.pbLogoInside.ClientSize = new Size(fieldWidth, fieldHeight);
				this.pbLogoInside.Location = new Point(5, this.btnSave.Location.Y - 5 - this.pbLogoInside.Size.Height);
				this.lblNewSize.Text = "Vorlagengröße: " + fieldWidth.ToString() + "x" + fieldHeight.ToString() + " Pixel | Verhältnis: " + this.GetVerhaeltnis(fieldWidth, fieldHeight);
				this.lblNewSize.Location = new Point(5, this.pbLogoInside.Location.Y - 5 - this.lblNewSize.Size.Height);
				this.scLogoPdf.Panel1MinSize = Math.Max(this.cbFields.Width + this.btnImportFile.Width + 30, Math.Max(4 * this.btnLeftLeft.Width + 40 + this.pbLogo.Width, this.pbLogoInside.Width + 10));
			}
			// A marked field loads its existing PNG. Otherwise the form returns to its empty state
			// with a 100x100 placeholder box and selection turned off.
			if (((ComboBoxText)this.cbFields.SelectedItem).Text.Contains("(Datei existiert)"))
			{
				this.LoadFile(Path.Combine(this.pdfStructModel.GetVorlagenDir(), ((ComboBoxText)this.cbFields.SelectedItem).File));
				return;
			}
			this.init = false;
			this.pbLogo.Image = null;
			this.ChangeLogoSize(100, 100);
			this.pbLogoInside.Image = null;
			this.ClearSizeText();
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		private void nudStepsize_ValueChanged(object sender, EventArgs e)
		{
			this.stepsize = (int)this.nudStepsize.Value;
		}

		/// <summary>
		/// Pads evenly, one pixel per side per round, on the axis that moves the image ratio toward
		/// the field ratio, until they agree within 0.1% or 10000 rounds have passed. Example: a
		/// 300x100 field and a 200x100 image match after 50 rounds at 300x100. Existing offsets are
		/// kept, and this loop never trims.
		/// </summary>
		private void btnAutoSize_Click(object sender, EventArgs e)
		{
			if (this.pbLogo.Image == null || this.logo == null)
			{
				return;
			}
			float fieldRatio = (float)this.pbLogoInside.ClientSize.Width / (float)this.pbLogoInside.ClientSize.Height;
			float imageRatio = (float)this.pbLogo.Image.Size.Width / (float)this.pbLogo.Image.Size.Height;
			int rounds = 0;
			while (rounds < 10000 && (fieldRatio / imageRatio > 1.001 || fieldRatio / imageRatio < 0.999))
			{
				if (fieldRatio > imageRatio)
				{
					this.crop[0] = this.crop[0] + 1;
					this.crop[2] = this.crop[2] + 1;
				}
				else
				{
					this.crop[1] = this.crop[1] + 1;
					this.crop[3] = this.crop[3] + 1;
				}
				this.FillWithWhiteSpace();
				fieldRatio = (float)this.pbLogoInside.ClientSize.Width / (float)this.pbLogoInside.ClientSize.Height;
				imageRatio = (float)this.pbLogo.Image.Size.Width / (float)this.pbLogo.Image.Size.Height;
				rounds++;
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
		/// Panel1 holds the controls, logo and preview, and Panel2 docks the PDF viewer.
		/// SplitterMoved and SizeChanged both call PdfSizeChanged, and the step field starts at 5
		/// to match stepsize.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.scLogoPdf = new System.Windows.Forms.SplitContainer();
			this.btnAutoSize = new System.Windows.Forms.Button();
			this.lblPreview = new System.Windows.Forms.Label();
			this.nudStepsize = new System.Windows.Forms.NumericUpDown();
			this.lblStepsize = new System.Windows.Forms.Label();
			this.btnClose = new System.Windows.Forms.Button();
			this.cbFields = new System.Windows.Forms.ComboBox();
			this.lblOriginalSize = new System.Windows.Forms.Label();
			this.lblNewSize = new System.Windows.Forms.Label();
			this.lblZoom = new System.Windows.Forms.Label();
			this.lblSize = new System.Windows.Forms.Label();
			this.btnBottomDown = new System.Windows.Forms.Button();
			this.btnBottomUp = new System.Windows.Forms.Button();
			this.btnTopUp = new System.Windows.Forms.Button();
			this.btnTopDown = new System.Windows.Forms.Button();
			this.btnRightRight = new System.Windows.Forms.Button();
			this.btnRightLeft = new System.Windows.Forms.Button();
			this.btnLeftRight = new System.Windows.Forms.Button();
			this.btnLeftLeft = new System.Windows.Forms.Button();
			this.btnSave = new System.Windows.Forms.Button();
			this.pbLogo = new System.Windows.Forms.PictureBox();
			this.pbLogoInside = new System.Windows.Forms.PictureBox();
			this.btnImportFile = new System.Windows.Forms.Button();
			this.documentView = new Xfinium.Pdf.View.PdfDocumentView();
			this.tTbtnRightRight = new System.Windows.Forms.ToolTip(this.components);
			this.tTbtnRightLeft = new System.Windows.Forms.ToolTip(this.components);
			this.tTbtnBottomDown = new System.Windows.Forms.ToolTip(this.components);
			this.tTbtnBottomUp = new System.Windows.Forms.ToolTip(this.components);
			this.tTbtnLeftRight = new System.Windows.Forms.ToolTip(this.components);
			this.tTbtnLeftLeft = new System.Windows.Forms.ToolTip(this.components);
			this.tTbtnTopUp = new System.Windows.Forms.ToolTip(this.components);
			this.tTbtnTopDown = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.scLogoPdf)).BeginInit();
			this.scLogoPdf.Panel1.SuspendLayout();
			this.scLogoPdf.Panel2.SuspendLayout();
			this.scLogoPdf.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudStepsize)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbLogoInside)).BeginInit();
			this.SuspendLayout();
			// 
			// scLogoPdf
			// 
			this.scLogoPdf.Dock = System.Windows.Forms.DockStyle.Fill;
			this.scLogoPdf.Location = new System.Drawing.Point(0, 0);
			this.scLogoPdf.Name = "scLogoPdf";
			// 
			// scLogoPdf.Panel1
			// 
			this.scLogoPdf.Panel1.Controls.Add(this.btnAutoSize);
			this.scLogoPdf.Panel1.Controls.Add(this.lblPreview);
			this.scLogoPdf.Panel1.Controls.Add(this.nudStepsize);
			this.scLogoPdf.Panel1.Controls.Add(this.lblStepsize);
			this.scLogoPdf.Panel1.Controls.Add(this.btnClose);
			this.scLogoPdf.Panel1.Controls.Add(this.cbFields);
			this.scLogoPdf.Panel1.Controls.Add(this.lblOriginalSize);
			this.scLogoPdf.Panel1.Controls.Add(this.lblNewSize);
			this.scLogoPdf.Panel1.Controls.Add(this.lblZoom);
			this.scLogoPdf.Panel1.Controls.Add(this.lblSize);
			this.scLogoPdf.Panel1.Controls.Add(this.btnBottomDown);
			this.scLogoPdf.Panel1.Controls.Add(this.btnBottomUp);
			this.scLogoPdf.Panel1.Controls.Add(this.btnTopUp);
			this.scLogoPdf.Panel1.Controls.Add(this.btnTopDown);
			this.scLogoPdf.Panel1.Controls.Add(this.btnRightRight);
			this.scLogoPdf.Panel1.Controls.Add(this.btnRightLeft);
			this.scLogoPdf.Panel1.Controls.Add(this.btnLeftRight);
			this.scLogoPdf.Panel1.Controls.Add(this.btnLeftLeft);
			this.scLogoPdf.Panel1.Controls.Add(this.btnSave);
			this.scLogoPdf.Panel1.Controls.Add(this.pbLogo);
			this.scLogoPdf.Panel1.Controls.Add(this.pbLogoInside);
			this.scLogoPdf.Panel1.Controls.Add(this.btnImportFile);
			// 
			// scLogoPdf.Panel2
			// 
			this.scLogoPdf.Panel2.Controls.Add(this.documentView);
			this.scLogoPdf.Size = new System.Drawing.Size(1331, 725);
			this.scLogoPdf.SplitterDistance = 488;
			this.scLogoPdf.TabIndex = 0;
			this.scLogoPdf.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.PdfSizeChanged);
			this.scLogoPdf.SizeChanged += new System.EventHandler(this.PdfSizeChanged);
			// 
			// btnAutoSize
			// 
			this.btnAutoSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnAutoSize.Location = new System.Drawing.Point(111, 694);
			this.btnAutoSize.Name = "btnAutoSize";
			this.btnAutoSize.Size = new System.Drawing.Size(188, 28);
			this.btnAutoSize.TabIndex = 27;
			this.btnAutoSize.Text = "Größe automatisch anpassen";
			this.btnAutoSize.UseVisualStyleBackColor = true;
			this.btnAutoSize.Click += new System.EventHandler(this.btnAutoSize_Click);
			// 
			// lblPreview
			// 
			this.lblPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblPreview.AutoSize = true;
			this.lblPreview.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblPreview.Location = new System.Drawing.Point(-2, 507);
			this.lblPreview.Name = "lblPreview";
			this.lblPreview.Size = new System.Drawing.Size(110, 26);
			this.lblPreview.TabIndex = 26;
			this.lblPreview.Text = "Vorschau:";
			// 
			// nudStepsize
			// 
			this.nudStepsize.Location = new System.Drawing.Point(430, 15);
			this.nudStepsize.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.nudStepsize.Name = "nudStepsize";
			this.nudStepsize.Size = new System.Drawing.Size(44, 20);
			this.nudStepsize.TabIndex = 25;
			this.nudStepsize.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
			this.nudStepsize.ValueChanged += new System.EventHandler(this.nudStepsize_ValueChanged);
			// 
			// lblStepsize
			// 
			this.lblStepsize.AutoSize = true;
			this.lblStepsize.Location = new System.Drawing.Point(357, 17);
			this.lblStepsize.Name = "lblStepsize";
			this.lblStepsize.Size = new System.Drawing.Size(67, 13);
			this.lblStepsize.TabIndex = 23;
			this.lblStepsize.Text = "Schrittgröße:";
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnClose.AutoSize = true;
			this.btnClose.Location = new System.Drawing.Point(3, 694);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(102, 28);
			this.btnClose.TabIndex = 22;
			this.btnClose.Text = "Schliessen";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// cbFields
			// 
			this.cbFields.FormattingEnabled = true;
			this.cbFields.Location = new System.Drawing.Point(10, 12);
			this.cbFields.Name = "cbFields";
			this.cbFields.Size = new System.Drawing.Size(200, 21);
			this.cbFields.TabIndex = 21;
			this.cbFields.SelectedIndexChanged += new System.EventHandler(this.cbFields_SelectedIndexChanged);
			// 
			// lblOriginalSize
			// 
			this.lblOriginalSize.AutoSize = true;
			this.lblOriginalSize.Location = new System.Drawing.Point(9, 38);
			this.lblOriginalSize.Name = "lblOriginalSize";
			this.lblOriginalSize.Size = new System.Drawing.Size(75, 13);
			this.lblOriginalSize.TabIndex = 20;
			this.lblOriginalSize.Text = "Originalgröße: ";
			// 
			// lblNewSize
			// 
			this.lblNewSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblNewSize.AutoSize = true;
			this.lblNewSize.Location = new System.Drawing.Point(3, 533);
			this.lblNewSize.Name = "lblNewSize";
			this.lblNewSize.Size = new System.Drawing.Size(79, 13);
			this.lblNewSize.TabIndex = 19;
			this.lblNewSize.Text = "Vorlagengröße:";
			// 
			// lblZoom
			// 
			this.lblZoom.AutoSize = true;
			this.lblZoom.Location = new System.Drawing.Point(9, 64);
			this.lblZoom.Name = "lblZoom";
			this.lblZoom.Size = new System.Drawing.Size(37, 13);
			this.lblZoom.TabIndex = 18;
			this.lblZoom.Text = "Zoom:";
			// 
			// lblSize
			// 
			this.lblSize.AutoSize = true;
			this.lblSize.Location = new System.Drawing.Point(9, 51);
			this.lblSize.Name = "lblSize";
			this.lblSize.Size = new System.Drawing.Size(39, 13);
			this.lblSize.TabIndex = 17;
			this.lblSize.Text = "Größe:";
			// 
			// btnBottomDown
			// 
			this.btnBottomDown.AutoSize = true;
			this.btnBottomDown.Location = new System.Drawing.Point(159, 344);
			this.btnBottomDown.Name = "btnBottomDown";
			this.btnBottomDown.Size = new System.Drawing.Size(32, 32);
			this.btnBottomDown.TabIndex = 16;
			this.btnBottomDown.Text = "V";
			this.tTbtnBottomDown.SetToolTip(this.btnBottomDown, "Fügt dem Bild unten so viele Pixel hinzu wieviele als Schrittgröße angegeben wurde" +
        "n.");
			this.btnBottomDown.UseVisualStyleBackColor = true;
			this.btnBottomDown.Click += new System.EventHandler(this.btnBottomDown_Click);
			// 
			// btnBottomUp
			// 
			this.btnBottomUp.AutoSize = true;
			this.btnBottomUp.Location = new System.Drawing.Point(159, 307);
			this.btnBottomUp.Name = "btnBottomUp";
			this.btnBottomUp.Size = new System.Drawing.Size(32, 32);
			this.btnBottomUp.TabIndex = 15;
			this.btnBottomUp.Text = "Λ";
			this.tTbtnBottomUp.SetToolTip(this.btnBottomUp, "Entfernt unten am Bild so viele Pixel wieviele als Schrittgröße angegeben wurde. ");
			this.btnBottomUp.UseVisualStyleBackColor = true;
			this.btnBottomUp.Click += new System.EventHandler(this.btnBottomUp_Click);
			// 
			// btnTopUp
			// 
			this.btnTopUp.AutoSize = true;
			this.btnTopUp.Location = new System.Drawing.Point(159, 88);
			this.btnTopUp.Name = "btnTopUp";
			this.btnTopUp.Size = new System.Drawing.Size(32, 32);
			this.btnTopUp.TabIndex = 14;
			this.btnTopUp.Text = "Λ";
			this.tTbtnTopUp.SetToolTip(this.btnTopUp, "Fügt dem Bild oben so viele Pixel hinzu wieviele als Schrittgröße angegeben wurde" +
        "n.");
			this.btnTopUp.UseVisualStyleBackColor = true;
			this.btnTopUp.Click += new System.EventHandler(this.btnTopUp_Click);
			// 
			// btnTopDown
			// 
			this.btnTopDown.AutoSize = true;
			this.btnTopDown.Location = new System.Drawing.Point(159, 125);
			this.btnTopDown.Name = "btnTopDown";
			this.btnTopDown.Size = new System.Drawing.Size(32, 32);
			this.btnTopDown.TabIndex = 13;
			this.btnTopDown.Text = "V";
			this.tTbtnTopDown.SetToolTip(this.btnTopDown, "Entfernt oben am Bild so viele Pixel wieviele als Schrittgröße angegeben wurde. ");
			this.btnTopDown.UseVisualStyleBackColor = true;
			this.btnTopDown.Click += new System.EventHandler(this.btnTopDown_Click);
			// 
			// btnRightRight
			// 
			this.btnRightRight.AutoSize = true;
			this.btnRightRight.Location = new System.Drawing.Point(298, 216);
			this.btnRightRight.Name = "btnRightRight";
			this.btnRightRight.Size = new System.Drawing.Size(32, 32);
			this.btnRightRight.TabIndex = 12;
			this.btnRightRight.Text = ">";
			this.tTbtnRightRight.SetToolTip(this.btnRightRight, "Fügt dem Bild rechts so viele Pixel hinzu wieviele als Schrittgröße angegeben wur" +
        "den.");
			this.btnRightRight.UseVisualStyleBackColor = true;
			this.btnRightRight.Click += new System.EventHandler(this.btnRightRight_Click);
			// 
			// btnRightLeft
			// 
			this.btnRightLeft.AutoSize = true;
			this.btnRightLeft.Location = new System.Drawing.Point(261, 216);
			this.btnRightLeft.Name = "btnRightLeft";
			this.btnRightLeft.Size = new System.Drawing.Size(32, 32);
			this.btnRightLeft.TabIndex = 11;
			this.btnRightLeft.Text = "<";
			this.tTbtnRightLeft.SetToolTip(this.btnRightLeft, "Entfernt rechts am Bild so viele Pixel wieviele als Schrittgröße angegeben wurde. ");
			this.btnRightLeft.UseVisualStyleBackColor = true;
			this.btnRightLeft.Click += new System.EventHandler(this.btnRightLeft_Click);
			// 
			// btnLeftRight
			// 
			this.btnLeftRight.AutoSize = true;
			this.btnLeftRight.Location = new System.Drawing.Point(47, 216);
			this.btnLeftRight.Name = "btnLeftRight";
			this.btnLeftRight.Size = new System.Drawing.Size(32, 32);
			this.btnLeftRight.TabIndex = 10;
			this.btnLeftRight.Text = ">";
			this.tTbtnLeftRight.SetToolTip(this.btnLeftRight, "Entfernt links am Bild so viele Pixel wieviele als Schrittgröße angegeben wurde. ");
			this.btnLeftRight.UseVisualStyleBackColor = true;
			this.btnLeftRight.Click += new System.EventHandler(this.btnLeftRight_Click);
			// 
			// btnLeftLeft
			// 
			this.btnLeftLeft.AutoSize = true;
			this.btnLeftLeft.Location = new System.Drawing.Point(10, 216);
			this.btnLeftLeft.Name = "btnLeftLeft";
			this.btnLeftLeft.Size = new System.Drawing.Size(32, 32);
			this.btnLeftLeft.TabIndex = 9;
			this.btnLeftLeft.Text = "<";
			this.tTbtnLeftLeft.SetToolTip(this.btnLeftLeft, "Fügt dem Bild links so viele Pixel hinzu wieviele als Schrittgröße angegeben wurd" +
        "en.");
			this.btnLeftLeft.UseVisualStyleBackColor = true;
			this.btnLeftLeft.Click += new System.EventHandler(this.btnLeftLeft_Click);
			// 
			// btnSave
			// 
			this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnSave.AutoSize = true;
			this.btnSave.Location = new System.Drawing.Point(305, 694);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(140, 28);
			this.btnSave.TabIndex = 8;
			this.btnSave.Text = "Speichern";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// pbLogo
			// 
			this.pbLogo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pbLogo.Location = new System.Drawing.Point(84, 162);
			this.pbLogo.Name = "pbLogo";
			this.pbLogo.Size = new System.Drawing.Size(172, 139);
			this.pbLogo.TabIndex = 1;
			this.pbLogo.TabStop = false;
			// 
			// pbLogoInside
			// 
			this.pbLogoInside.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.pbLogoInside.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pbLogoInside.Location = new System.Drawing.Point(3, 549);
			this.pbLogoInside.Name = "pbLogoInside";
			this.pbLogoInside.Size = new System.Drawing.Size(421, 139);
			this.pbLogoInside.TabIndex = 7;
			this.pbLogoInside.TabStop = false;
			// 
			// btnImportFile
			// 
			this.btnImportFile.AutoSize = true;
			this.btnImportFile.Location = new System.Drawing.Point(239, 12);
			this.btnImportFile.Name = "btnImportFile";
			this.btnImportFile.Size = new System.Drawing.Size(115, 23);
			this.btnImportFile.TabIndex = 0;
			this.btnImportFile.Text = "Importiere Bild";
			this.btnImportFile.UseVisualStyleBackColor = true;
			this.btnImportFile.Click += new System.EventHandler(this.btnImportFile_Click);
			// 
			// documentView
			// 
			this.documentView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.documentView.Document = null;
			this.documentView.GraphicRendererFactory = null;
			this.documentView.Location = new System.Drawing.Point(0, 0);
			this.documentView.Name = "documentView";
			this.documentView.PageNumber = 0;
			this.documentView.Size = new System.Drawing.Size(839, 725);
			this.documentView.TabIndex = 6;
			this.documentView.Text = "pdfDocumentView1";
			this.documentView.Zoom = 100D;
			// 
			// FormPdfLogoImporter
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1331, 725);
			this.Controls.Add(this.scLogoPdf);
			this.Name = "FormPdfLogoImporter";
			this.Text = "FormPdfLogoImporter";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormPdfLogoImporter_FormClosed);
			this.scLogoPdf.Panel1.ResumeLayout(false);
			this.scLogoPdf.Panel1.PerformLayout();
			this.scLogoPdf.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.scLogoPdf)).EndInit();
			this.scLogoPdf.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nudStepsize)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbLogoInside)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
