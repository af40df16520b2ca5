/*
 * Button field that shows the field label on a button, optionally with an icon loaded from a file.
 * On click it registers itself as the global result listener and runs its DO_ACTION script, so a
 * later result callback reaches this control's DO_RESULT handlers. The base header label is
 * suppressed because the button carries the text.
 */
using MHSingleton;
using PDF.Parser.Frm.Formfields;
using PDF.Parser.Interfaces;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace PDF.View.ParserControls
{
    public class UniButtonBox : UniBaseControl, IParserButtonControl
    {
        private readonly Button button;
        public override FieldType FieldType => FieldType.Button;

        /// <summary>
        /// The icon path is combined with the given directory and passed through the Value setter,
        /// which loads the image.
        /// </summary>
        public UniButtonBox(ButtonFormField field, IFlowContainer container, string path) : base(field, container, false)
        {
            IconFile = field.IconFile;
            button = new Button();
            SetSpecialControl(button);
            button.AutoSize = true;
            button.Text = field.Label;
            if (IconFile != null)
            {
                Value = Path.Combine(path, IconFile);
            }

            AdjustSubControl(button, true);
            button.Click += SetMandatory;
            ReadOnly = field.ReadOnly;
        }

        /// <summary>
        /// Copies the image into a new Bitmap inside the using block, so the returned bitmap stays
        /// usable after the file stream is closed.
        /// </summary>
        private Bitmap LoadImage(string path)
        {
            Image temp;
            using (Stream bmpStream = System.IO.File.OpenRead(path))
            {
                temp = Image.FromStream(bmpStream);
                return new Bitmap(temp);
            }
        }

        /// <summary>
        /// The getter always returns null, so HasValue is false for a button.
        /// </summary>
        public override object Value
        {
            get { return null; }
            // Treats the value as an image path. Null or blank values are ignored, and a failed
            // load leaves the button without an image.
            set
            {
                if (button == null || value == null)
                {
                    return;
                }
                if (!string.IsNullOrWhiteSpace((string)value))
                {
                    try
                    {
                        button.Image = (Bitmap)LoadImage((string)value);
                        button.ImageAlign = ContentAlignment.MiddleRight;
                        button.TextAlign = ContentAlignment.MiddleCenter;
                        button.TextImageRelation = TextImageRelation.ImageBeforeText;
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// DO_ACTION is handled here because the base dispatcher ignores that type.
        /// </summary>
        public override void DoOn(INJECTIONTYPE itype, ScriptEngine.ScriptExecuter se, ScriptEngine.IScriptData data, string function)
        {
            if (itype == INJECTIONTYPE.DO_ACTION)
            {
                DoOnAction(se, data, function);
            }
            else
            {
                base.DoOn(itype, se, data, function);
            }
        }

        protected void DoOnAction(ScriptEngine.ScriptExecuter se, ScriptEngine.IScriptData data, string function)
        {
            button.Click += (object e, EventArgs g) =>
            {
                // The registration happens before the script runs, so a result delivered during or
                // after the script is routed to this control.
                SingletonProvider<MeldaVex.DBConnection.GlobalContentHolder>.Instance.ResultListener = this;
                ControlFunctionHandler.ExecuteScriptFunction(se, function, INJECTIONTYPE.DO_ACTION);
            };
        }

        public string IconFile { get; set; }

        string IParserField.Name
        {
            get
            {
                return this.Name;
            }

            set
            {
                this.Name = value;
            }
        }
    }
}
