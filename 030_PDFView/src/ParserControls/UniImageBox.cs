/*
 * Adds a select button to the image field that opens a file dialog and shows the chosen picture.
 * Every picture drawn through DrawImage sizes the control to the image, repaints the surrounding
 * layout and removes the button, so the button is offered only until an image has been drawn. A
 * Bitmap assigned through Value skips DrawImage and leaves the button in place.
 */
using PDF.Parser.Frm.Formfields;
using PDF.Parser.Interfaces;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace PDF.View.ParserControls
{
    public class UniImageBox : UniImageBase
    {
        /// <summary>
        /// Button
        /// </summary>
        private readonly Button btnSelect;

        #region Prop

        /// <summary>
        /// Feldtyp
        /// </summary>
        public override FieldType FieldType => FieldType.Image;

        #endregion

        /// <summary>
        /// see imagebase
        /// </summary>
        /// <param name="imageStream"></param>
        public override void DrawImage(Stream imageStream)
        {
            this.AutoSize = true;
            Image image = Image.FromStream(imageStream);
            PictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
            PictureBox.Image = image;
            PictureBox.Invalidate();
            PictureBox.Parent.Invalidate();
            // Two ancestor levels are also invalidated so the layout around the resized picture
            // box is repainted.
            PictureBox.Parent.Parent.Invalidate();

            this.Controls.Remove(btnSelect);
        }

        #region Constructor

        public UniImageBox(PictureFormField field, IFlowContainer container) : base(field, container)
        {

            this.btnSelect = new Button();
            btnSelect.Click += (object sender, EventArgs args) =>
            {
                using (OpenFileDialog ofd = new OpenFileDialog())
                {
                    ofd.InitialDirectory = "c:\\";
                    ofd.Filter = "Bild-Dateien (*.BMP;*.JPG;*.GIF;*.PNG)|*.BMP;*.JPG;*.GIF;*.PNG|Alle Dateien (*.*)|*.*";
                    ofd.FilterIndex = 1;
                    ofd.RestoreDirectory = true;

                    if (ofd.ShowDialog() == DialogResult.OK)
                    {
                        // The file stream is left open because the decoded image still reads from
                        // it.
                        Stream fs = ofd.OpenFile();
                        DrawImage(fs);
                    }
                }
            };

            this.Controls.Add(btnSelect);
        }

        #endregion
    }
}
