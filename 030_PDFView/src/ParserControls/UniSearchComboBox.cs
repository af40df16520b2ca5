using MHSingleton;
using PDF.Parser.Frm.Formfields;
using PDF.Parser.Interfaces;
using PDF.View.Properties;
using ScriptEngine;
using System.Windows.Forms;
using WNClassLibrary;
using MeldaVex.DBConnection;

namespace PDF.View.ParserControls
{
    /// <summary>
    /// Steuerelelement ComboBox für den Adressbereich
    /// </summary>
    public class UniSearchComboBox : UniBaseComboBox
    {
        #region Member
        
        /// <summary>
        /// Button für das Suchfeld
        /// </summary>
        private readonly Button button;

        #endregion

        #region Constructor

        /// <summary>
        /// Initialisiert ein neu erzeugtes <see cref="T:PDF.View.ParserControls.UniSearchComboBox"></see>-Objekt der Klasse.
        /// </summary>
        /// <param name="field"></param>
        /// <param name="container"></param>
        public UniSearchComboBox(ComboBoxFormField field, IFlowContainer container) : base(field, container)
        {
            this.button = new Button();
            // The button is 30 pixels wide and takes the combo box height so both line up in one
            // row.
            button.SetBounds(0, 0, 30, this.ComboBox.Height);
            button.Image = Resources.Lupe;
            button.Margin = new Padding(0);
            button.Parent = this;
            this.AdjustSubControl(button, false);
        }

        #endregion

        /// <summary>
        /// do on
        /// </summary>
        /// <param name="itype"></param>
        /// <param name="se"></param>
        /// <param name="data"></param>
        /// <param name="function"></param>
        public override void DoOn(INJECTIONTYPE itype, ScriptExecuter se, IScriptData data, string function)
        {
            // Action scripts are bound to the search button instead of the combo box; all other
            // injection types go to the base class.
            if (itype == INJECTIONTYPE.DO_ACTION)
            {
                DoOnAction(se, data, function);
                return;
            }
            base.DoOn(itype, se, data, function);
        }

        /// <summary>
        /// do on aktion
        /// </summary>
        /// <param name="se"></param>
        /// <param name="data"></param>
        /// <param name="function"></param>
        protected void DoOnAction(ScriptExecuter se, IScriptData data, string function)
        {
            // Each call adds another click handler, so calling this twice runs the script twice
            // per click.
            button.Click += (e, g) =>
            {
                // The control registers itself as result listener before the script runs, so
                // results from the search are delivered back to this box.
                SingletonProvider<GlobalContentHolder>.Instance.ResultListener = this;
                this.ControlFunctionHandler.ExecuteScriptFunction(se, function, INJECTIONTYPE.DO_ACTION);
            };
        }
    }
}
