/*
 * Works as a freehand signature pad. Mouse drags draw blue 5-pixel lines onto an off-screen 32-bit
 * bitmap, which is assigned to Value on every move. The bitmap's Tag is a bool that records
 * whether anything has been drawn, and HasValue reads that flag from the displayed image. The
 * clear button swaps in a new blank bitmap and Graphics. Mouse-up and clear both run SetMandatory.
 */
namespace PDF.View.ParserControls
{
    using Parser.Frm.Formfields;
    using System.Drawing;
    using System.Windows.Forms;

    public class UniSignatureBox : UniImageBase
    {
        private bool _drawing;
        private Point _oldClick;
        private System.Windows.Forms.Button _btnClear;
        private readonly Pen selPen = new Pen(Color.Blue, 5);

        public UniSignatureBox(PictureFormField field, IFlowContainer container)
            : base(field, container)
        {
            {
                PictureBox.Height = 150;
                // Width defaults to 350 when FieldWidth is 0. MaximumSize then pins both the
                // chosen width and the 150-pixel height.
                PictureBox.Width = FieldWidth == 0 ? 350 : FieldWidth;
                PictureBox.BackColor = Color.White;
                PictureBox.MaximumSize = new Size(PictureBox.Width, 150);
                PictureBox.SizeMode = PictureBoxSizeMode.Normal;

                AdjustSubControl(PictureBox, true);

                // Tag false marks the bitmap as blank. MouseMove sets it to true.
                var map = new Bitmap(PictureBox.Width, PictureBox.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                map.Tag = false;
                // The lambdas below capture the variables map and graph, not their current
                // objects. When the clear handler reassigns them, later strokes draw on the new
                // bitmap.
                var graph = Graphics.FromImage(map);

                PictureBox.MouseDown += (sender, args) =>
                {
                    _drawing = true;
                    // Stores the stroke's start point, and MouseMove draws from there.
                    _oldClick = new Point(args.X, args.Y);
                };

                PictureBox.MouseUp += delegate { _drawing = false; };
                PictureBox.MouseUp += SetMandatory;

                PictureBox.MouseMove += (sender, args) =>
                {
                    if (_drawing)
                    {
                        // Draws one segment from the last point to the cursor and then moves the
                        // last point forward, so a run of moves joins into one unbroken stroke.
                        graph.DrawLine(selPen, _oldClick.X, _oldClick.Y, args.X, args.Y);
                        map.Tag = true;
                        Value = map;
                        PictureBox.Invalidate();
                        _oldClick = new Point(args.X, args.Y);
                    }
                };

                _btnClear = new System.Windows.Forms.Button
                {
                    Dock = DockStyle.None,
                    AutoSize = false,
                    Image = new Bitmap(Properties.Resources.Clear, 24, 24),
                    Height = 24,
                    Width = 24,
                    Padding = new Padding(0),
                    Margin = new Padding(0)
                };

                _btnClear.Click += (sender, args) =>
                {
                    // The new bitmap takes the PictureBox's size as it is at click time.
                    map = new Bitmap(PictureBox.Width, PictureBox.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                    map.Tag = false;
                    graph = Graphics.FromImage(map);
                    Value = map;
                    PictureBox.Invalidate();
                };
            }
            _btnClear.Click += SetMandatory;
            AdjustSubControl(_btnClear, false);

            MakeBreak(null);
            Margin = new Padding(0);
            Padding = new Padding(0);
            ReadOnly = field.ReadOnly;
        }

        /// <summary>
        /// Collapses the control to zero size with no padding or margin.
        /// </summary>
        protected override void StartingSize()
        {
            Size = new Size(0, 0);
            Padding = new Padding(0, 0, 0, 0);
            Margin = new Padding(0);
        }

        /// <summary>
        /// True only when the displayed image's Tag is true. A missing image or a null Tag gives
        /// false.
        /// </summary>
        public override bool HasValue => PictureBox.Image?.Tag != null && (bool)PictureBox.Image.Tag;
    }
}
