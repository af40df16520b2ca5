/*
 * Shows an image form field in a PictureBox that is handed to the base control as its special
 * control. Values come in as a Bitmap, a Stream or a byte array and go out as PNG bytes, so any
 * loaded format reads back as PNG. Stream and byte-array values are decoded through the virtual
 * DrawImage, which subclasses override to change how the picture is shown.
 */
using PDF.Parser.Frm.Formfields;
using PDF.Parser.Interfaces;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace PDF.View.ParserControls
{
    public abstract class UniImageBase : UniBaseControl, IParserImageControl
    {
        private readonly PictureBox pictureBox;

        protected PictureBox PictureBox => pictureBox;

        #region Constructor

        public UniImageBase(FormField field, IFlowContainer container) : base(field, container, true)
        {
            this.pictureBox = new PictureBox();
            
            this.SetSpecialControl(this.pictureBox);
        }

        #endregion

        /// <summary>
        /// Feldtyp
        /// </summary>
        public override FieldType FieldType => FieldType.Image;
        
        /// <summary>
        /// Wert
        /// </summary>
        public override object Value
        {
            get
            {
                using (var ms = new MemoryStream())
                {
                    // With no image nothing is written, so the getter returns an empty byte array,
                    // not null.
                    pictureBox?.Image?.Save(ms, ImageFormat.Png);
                    return ms.ToArray();
                }
            }

            set
            {
                // A null value is ignored and does not clear a shown image; values of any other
                // type are ignored as well.
                if (pictureBox != null && value != null)
                {
                    if (value is Bitmap bitmap)
                    {
                        PictureBox.Image = bitmap;
                        return;
                    }

                    if (value is Stream stream)
                    {
                        DrawImage(stream);
                        return;
                    }

                    if (value is byte[] array)
                    {
                        // The MemoryStream is not disposed here; Image.FromStream needs its source
                        // stream to stay open while the image is in use.
                        MemoryStream ms = new MemoryStream(array);
                        DrawImage(ms);
                    }
                }
            }
        }

        /// <summary>
        /// imagestreem zeichen image see img box
        /// </summary>
        /// <param name="imageStream"></param>
        public virtual void DrawImage(Stream imageStream)
        {
            Image image = Image.FromStream(imageStream);
            this.pictureBox.Image = image;
        }

        #region IParserField

        string IParserField.Name { get => base.Name; set => base.Name = value; }

        #endregion
    }
}
