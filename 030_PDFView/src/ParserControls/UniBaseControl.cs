/*
 * Base panel for form-field controls built from a parsed FormField: an optional label header plus
 * one inner "special" control, laid out in a FlowLayoutPanel. The constructor copies settings from
 * the field. Subclasses then create their control, register it with SetSpecialControl and place it
 * with AdjustSubControl; Initialized stays false until that happens. DoOn dispatches each
 * injection type to a method that subscribes a handler on the special control or the panel, and
 * every handler runs its script through the shared ControlFunctionHandler. Visibility combines
 * separate collapsed and invisible flags and reports them to the flow container as a flow-break
 * toggle. Mandatory changes update the label marker and background, then notify the mandatory
 * listener.
 */
using MHSingleton;
using PDF.Parser.Frm.Formfields;
using PDF.Parser.Interfaces;
using ScriptEngine;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WNClassLibrary;

namespace PDF.View.ParserControls
{
    public abstract class UniBaseControl : FlowLayoutPanel, IParserControl, IParserField, IResultListener
    {
        /// <summary>
        /// One handler per control, so its re-entry guards apply per control instance.
        /// </summary>
        private readonly ControlFunctionHandler controlFunctionHandler;
        private bool collapsed;
        private ScriptExecuter currentScriptExecuter;
        private IScriptData currentScriptData;
        /// <summary>
        /// Local hidden flag; the Invisible getter also reports hidden while the mandatory listener
        /// itself is invisible.
        /// </summary>
        private bool invisible;
        /// <summary>
        /// Stored by DoOnLoad so ExecuteLoad can run the same function again later, for example
        /// from an extern LOAD call.
        /// </summary>
        private string loadFunction;
        private bool mandatory;
        /// <summary>
        /// Inner input control supplied by a subclass. The default Value and the focus and text
        /// event wiring dereference it, so they need it set first.
        /// </summary>
        private Control specialControl;
        protected Label Label;
        protected IParserField VorlageField;
        /// <summary>
        /// Guards the TextChanged handler in DoOnChange, separately from the handler's own
        /// DO_CHANGE flag.
        /// </summary>
        private bool isInChange;

        protected ScriptExecuter CurrentScriptExecuter => currentScriptExecuter;

        protected IScriptData CurrentScriptData => currentScriptData;

        protected ControlFunctionHandler ControlFunctionHandler => controlFunctionHandler;

        #region IParserControl

        public int RowConfig { get; set; }

        public virtual FieldType FieldType => FieldType.Undefined;

        /// <summary>
        /// The mandatory listener viewed as a flow container, or null when it is not one.
        /// </summary>
        public IFlowContainer FlowContainer => MandatoryListener as IFlowContainer;

        public IParserMandatoryCollection MandatoryListener { get; }

        public TemplateField SavedTemplateField { get; set; }

        public virtual string VisibleText { get; }

        public string Caption
        {
            get
            {
                return Label?.Text;
            }
            set
            {
                if (Label != null)
                {
                    Label.Text = value;
                    Label.AutoSize = true;
                    Label.Margin = new Padding(2);
                }
            }
        }

        /// <summary>
        /// True only when the field is not collapsed, Visible is true and the form itself reports
        /// visible.
        /// </summary>
        public bool IsVisible => !Collapsed && Visible && FlowContainer.FormVisible();

        public int FieldWidth { get; set; }

        public bool Collapsed
        {
            get
            {
                return collapsed;
            }
            // Recomputes the real visibility from both flags, so collapsing and hiding stay
            // independent: clearing Collapsed while invisible is still true keeps the panel
            // hidden.
            set
            {
                collapsed = value;
                internVisible = !collapsed && !invisible;
            }
        }

        public bool Invisible
        {
            get
            {
                return invisible || (MandatoryListener != null && MandatoryListener.Invisible);
            }
            set
            {
                invisible = value;
                internVisible = !collapsed && !invisible;
            }
        }

        /// <summary>
        /// Hides Control.Visible. While the form is shown, the real WinForms visibility is
        /// returned. Before that, the local flags are returned instead, because base.Visible reads
        /// false for a control whose parent is not shown.
        /// </summary>
        public bool Visible
        {
            get
            {
                if (FlowContainer != null && FlowContainer.FormVisible())
                {
                    return base.Visible;
                }
                else
                {
                    return !collapsed && !invisible;
                }
            }
            set
            {
                // Changes only the invisible flag, not collapsed. It then re-reports whether a
                // value is required, since Mandatory ignores hidden fields.
                Invisible = !value;
                MandatoryListener?.RefreshMandatory(RequiresValue);
            }
        }

        public object FieldTag { get; set; }

        /// <summary>
        /// Write-only helper that applies the combined flags to the real control and tells the flow
        /// container whether this control's flow break should be active.
        /// </summary>
        private bool internVisible
        {
            set
            {
                base.Visible = value;
                if (FlowContainer != null)
                {
                    FlowContainer.EnDisableFlowBreak(this, !collapsed && !invisible);
                }
            }
        }

        public Dictionary<INJECTIONTYPE, string> DocFunctions { get; set; }

        public object Control => specialControl;

        protected Control SpecialControl => specialControl;

        protected void SetSpecialControl(Control control)
        {
            specialControl = control;
        }

        public string Description { get; set; }

        public string FieldName { get; }

        public virtual object Value
        {
            get
            {
                // By default the value is the special control's text; subclasses override this for
                // other value kinds.
                return specialControl.Text;
            }
            set
            {
                specialControl.Text = value != null ? value.ToString() : null;
            }
        }
        public object ValueAfterInit { get; set; }

        public bool ReadOnly
        {
            get
            {
                return !Enabled;
            }
            // Read-only is expressed through Enabled. Making a field read-only first clears a
            // non-empty string value, so a text "abc" becomes "" before the control is disabled.
            set
            {
                if (value && Value is string && ((string)Value).Length > 0)
                {
                    Value = "";
                }
                Enabled = !value;
            }
        }

        public bool Mandatory
        {
            get
            {
                // A hidden field never counts as mandatory.
                return mandatory && !invisible;
            }
            set
            {
                mandatory = value;
                // Colouring waits until a special control exists; Init or a later change applies
                // it.
                if (Initialized)
                {
                    ChangeMandatoryColor();
                }
            }
        }

        /// <summary>
        /// True only for a mandatory field whose value is null, empty or whitespace; this is what
        /// the mandatory listener receives.
        /// </summary>
        public bool RequiresValue => Mandatory && !HasValue;

        public virtual bool HasValue => !string.IsNullOrWhiteSpace(Value?.ToString());

        /// <summary>
        /// Adds or removes a trailing " *" on the label and paints the panel red while a mandatory
        /// value is missing. The EndsWith checks stop repeated calls from stacking or over-trimming
        /// markers. It ends by reporting the current requirement to the listener.
        /// </summary>
        protected virtual void ChangeMandatoryColor()
        {
            if (Mandatory)
            {
                if (Label != null && !Label.Text.EndsWith(" *"))
                {
                    Label.Text += " *";
                }
                BackColor = !HasValue ? Color.Red : System.Windows.Forms.Control.DefaultBackColor;
            }
            else
            {
                if (Label != null && Label.Text.EndsWith(" *"))
                {
                    // Removes the two characters of the " *" marker.
                    Label.Text = Label.Text.Substring(0, Label.Text.Length - 2);
                }
                BackColor = System.Windows.Forms.Control.DefaultBackColor;
            }
            MandatoryListener?.RefreshMandatory(RequiresValue);
        }

        /// <summary>
        /// Has an event-handler signature so subclasses can subscribe it to their control's change
        /// events.
        /// </summary>
        protected void SetMandatory(object sender, EventArgs e)
        {
            ChangeMandatoryColor();
        }

        #region Injektion

        /// <summary>
        /// A non-null executer or data replaces the stored one, so later ExecuteLoad calls use the
        /// most recent executer. Types not handled here, such as DO_ACTION, are ignored unless a
        /// subclass overrides DoOn. Each call adds a new subscription, so calling twice for the
        /// same type runs the script twice per event.
        /// </summary>
        public virtual void DoOn(INJECTIONTYPE itype, ScriptExecuter se, IScriptData data, string function)
        {
            if (data != null)
            {
                currentScriptData = data;
            }
            if (se != null)
            {
                currentScriptExecuter = se;
            }
            switch (itype)
            {
                case INJECTIONTYPE.DO_LEAVE:
                    {
                        DoOnLeave(se, function);
                        break;
                    }
                case INJECTIONTYPE.DO_VISIBLE:
                    {
                        DoOnVisibleChanged(se, function);
                        break;
                    }
                case INJECTIONTYPE.DO_LOAD:
                    {
                        DoOnLoad(se, function);
                        break;
                    }
                case INJECTIONTYPE.DO_ENTER:
                    {
                        DoOnEnter(se, function);
                        break;
                    }
                case INJECTIONTYPE.DO_CHANGE:
                    {
                        DoOnChange(se, function);
                        break;
                    }
                case INJECTIONTYPE.DO_EXTERN:
                    {
                        DoOnExtern(se, data, function);
                        break;
                    }
                case INJECTIONTYPE.DO_RESULT:
                    {
                        OnResult(se, data, function);
                        break;
                    }
            }
        }

        public bool Initialized => specialControl != null;

        public virtual void DoAfterInit() { }

        #endregion Injektion

        #endregion IParserControl

        #region IResultListener

        public event EventHandler ResultHandler;

        /// <summary>
        /// The data argument is not passed on; handlers receive only this control as sender.
        /// </summary>
        public void DoOnResult(object data)
        {
            ResultHandler?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Subscribes a handler that runs the DO_RESULT script and then clears the global content
        /// holder's ResultListener registration.
        /// </summary>
        private void OnResult(ScriptExecuter se, IScriptData data, string function)
        {
            ResultHandler += (object e, EventArgs g) =>
            {
                ControlFunctionHandler.ExecuteScriptFunction(se, function, INJECTIONTYPE.DO_RESULT);
                SingletonProvider<MeldaVex.DBConnection.GlobalContentHolder>.Instance.ResultListener = null;
            };
        }

        #endregion IResultListener

        /// <summary>
        /// The constructor stops at the first exception and logs it without rethrowing; fields
        /// after the failing step keep their defaults. Container controls dock to the top. A header
        /// label, if any, is added beside the panel content and followed by a flow break, so the
        /// special control starts on a new row.
        /// </summary>
        protected UniBaseControl(FormField field, IParserMandatoryCollection container, bool labelWanted = true)
        {
            try
            {
                controlFunctionHandler = new ControlFunctionHandler(this);
                if (this is UniContainerControl)
                {
                    Dock = DockStyle.Top;
                }
                // MandatoryListener is still null here, so the refresh in the Visible setter and
                // the flow-break call are both skipped.
                Visible = true;
                VorlageField = field;
                MandatoryListener = container;
                AutoSize = false;
                FlowDirection = FlowDirection.LeftToRight;
                WrapContents = true;
                StartingSize();
                Control header = GetHeader(field, labelWanted);
                if (header != null)
                {
                    AdjustSubControl(header, below: false);
                    _ = MakeBreak();
                }
                FieldName = field.FieldName;
                Name = field.Name;
                FieldTag = field.FieldTag;
                DocFunctions = new Dictionary<INJECTIONTYPE, string>();
                RowConfig = field.RowConfig;
                // Keeps a quarter of the field's width, for example 400 gives 100.
                FieldWidth = field.FieldWidth / 4;
            }
            catch (Exception E)
            {
                SingletonProvider<MhErrorLogger>.Instance.Add(E, MhLogEntry.MessageStatus.Error);
            }
        }

        /// <summary>
        /// Set by a parent's AdjustSubControl to record whether this control was stacked below or
        /// placed beside.
        /// </summary>
        public bool Below = true;

        /// <summary>
        /// Starts 0 wide and 5 tall with 5 pixels of bottom padding; CalculateSize grows the panel
        /// from here.
        /// </summary>
        protected virtual void StartingSize()
        {
            Size = new Size(0, 5);
            Padding = new Padding(0, 0, 0, 5);
            Margin = new Padding(0, 0, 0, 0);
        }

        /// <summary>
        /// Adds an invisible zero-size label tagged "FlowBreak" and marks it as a flow break, so
        /// the next control wraps to a new row. The connect parameter is not used here.
        /// </summary>
        protected virtual Label MakeBreak(IParserControl connect = null)
        {
            Label breakControl = new Label
            {
                Tag = "FlowBreak",
                Width = 0,
                Height = 0,
                Margin = new Padding(0, 0, 0, 0)
            };
            Controls.Add(breakControl);
            SetFlowBreak(breakControl, true);
            return breakControl;
        }

        /// <summary>
        /// Returns null when no label is wanted or the text is blank. Otherwise it creates the
        /// Label field, 18 pixels high and as wide as the text measured in 8.25 pt sans-serif plus
        /// 2 pixels.
        /// </summary>
        protected virtual Control GetHeader(FormField field, bool labelWanted)
        {
            return !labelWanted || string.IsNullOrWhiteSpace(field.Label)
                ? null
                : (Control)(Label = new Label
                {
                    Text = field.Label,
                    AutoSize = false,
                    Width = TextRenderer.MeasureText(field.Label, new Font(FontFamily.GenericSansSerif, 8.25f, FontStyle.Regular)).Width + 2,
                    Height = 18,
                    Dock = DockStyle.None,
                    Margin = new Padding(0, 0, 0, 0),
                    Padding = new Padding(0, 0, 0, 0)
                });
        }

        /// <summary>
        /// Records the placement on nested base controls, adds the control, then grows this panel
        /// to fit it.
        /// </summary>
        protected virtual void AdjustSubControl(Control ctrl, bool below)
        {
            if (ctrl is UniBaseControl)
            {
                ((UniBaseControl)ctrl).Below = below;
            }
            ctrl.Parent = this;
            Controls.Add(ctrl);
            CalculateSize(ctrl, below);
        }

        /// <summary>
        /// With below true the control is stacked: width grows to its outer width plus horizontal
        /// padding only when that is wider, and height adds its outer height. With below false it
        /// sits beside: width adds its outer width, and height becomes its outer height plus
        /// vertical padding only when taller. For example, from 0x5 with bottom padding 5, a 60x18
        /// label beside gives 60x23; a 100x20 control then stacked below gives 100x43.
        /// </summary>
        public virtual void CalculateSize(Control ctrl, bool below)
        {
            int width;
            if (below && ctrl.Width + ctrl.Margin.Left + ctrl.Margin.Right > Size.Width)
            {
                width = ctrl.Width + ctrl.Margin.Left + ctrl.Margin.Right + Padding.Left + Padding.Right;
            }
            else
            {
                width = below
                    ? Size.Width
                    : ctrl.Width + ctrl.Margin.Left + ctrl.Margin.Right + Size.Width;
                if (!below)
                {
                    // A side-by-side control wider than the maximum keeps the current width. If
                    // only the combined width exceeds it, the panel switches to AutoSize capped at
                    // the maximum width, and its height is left to layout.
                    if (ctrl.Width + ctrl.Margin.Left + ctrl.Margin.Right > FormFormular.MaxControlWidth)
                    {
                        width = Width;
                    }
                    else
                    {
                        if (width > FormFormular.MaxControlWidth)
                        {
                            AutoSize = true;
                            MaximumSize = new Size(FormFormular.MaxControlWidth, DefaultMaximumSize.Height);
                            return;
                        }
                    }
                }
            }

            int height;
            if (!below && ctrl.Height + ctrl.Margin.Top + ctrl.Margin.Bottom > Size.Height)
            {
                height = ctrl.Height + ctrl.Margin.Top + ctrl.Margin.Bottom + Padding.Bottom + Padding.Top;
            }
            else
            {
                height = below
                    ? ctrl.Height + ctrl.Margin.Top + ctrl.Margin.Bottom + Size.Height
                    : Size.Height;
            }
            Size = new Size(width, height);
        }

        /// <summary>
        /// Invisible must be set before Mandatory, because the colouring that the Mandatory setter
        /// triggers reads the invisible flag.
        /// </summary>
        public virtual void Init()
        {
            Invisible = !VorlageField.Visible;
            Mandatory = VorlageField.Mandatory;
        }

        #region DoSomethings

        /// <summary>
        /// Runs DO_LEAVE when the special control loses focus; the special control must already
        /// exist.
        /// </summary>
        protected virtual void DoOnLeave(ScriptExecuter se, string function)
        {
            specialControl.LostFocus += (object e, EventArgs g) =>
            {
                controlFunctionHandler.ExecuteScriptFunction(se, function, INJECTIONTYPE.DO_LEAVE);
            };
        }

        protected virtual void DoOnEnter(ScriptExecuter se, string function)
        {
            specialControl.GotFocus += (object e, EventArgs g) =>
            {
                controlFunctionHandler.ExecuteScriptFunction(se, function, INJECTIONTYPE.DO_ENTER);
            };
        }

        /// <summary>
        /// Runs DO_CHANGE on TextChanged of the special control. The local flag drops text changes
        /// raised while the script runs, in addition to the handler's per-type guard.
        /// </summary>
        protected virtual void DoOnChange(ScriptExecuter se, string function)
        {
            specialControl.TextChanged += (object e, EventArgs g) =>
            {
                if (isInChange)
                {
                    return;
                }
                try
                {
                    if (!isInChange)
                    {
                        isInChange = true;
                        controlFunctionHandler.ExecuteScriptFunction(se, function, INJECTIONTYPE.DO_CHANGE);
                    }
                }
                finally
                {
                    isInChange = false;
                }
            };
        }

        /// <summary>
        /// Subscribes to the panel's own VisibleChanged event, not to the special control's.
        /// </summary>
        protected virtual void DoOnVisibleChanged(ScriptExecuter se, string function)
        {
            VisibleChanged += (object e, EventArgs g) =>
            {
                controlFunctionHandler.ExecuteScriptFunction(se, function, INJECTIONTYPE.DO_VISIBLE);
            };
        }

        /// <summary>
        /// Stores the function and runs it immediately; ExecuteLoad can rerun it later.
        /// </summary>
        private void DoOnLoad(ScriptExecuter se, string function)
        {
            loadFunction = function;
            ExecuteLoad();
        }

        /// <summary>
        /// Call it after laod of the form
        /// </summary>
        protected void ExecuteLoad()
        {
            // Skips nested calls, for example a load script that itself triggers an extern LOAD.
            if (isInLoad)
            {
                return;
            }

            isInLoad = true;

            try
            {
                // Does nothing until DoOnLoad has stored a function, and uses the stored executer
                // rather than a parameter.
                if (!string.IsNullOrEmpty(loadFunction))
                {
                    controlFunctionHandler.ExecuteScriptFunction(CurrentScriptExecuter, loadFunction, INJECTIONTYPE.DO_LOAD);
                }
            }
            finally
            {
                isInLoad = false;
            }
        }

        private bool isInLoad;

        /// <summary>
        /// Extern calls arrive through HandleAction with a parameter list, and the command word is
        /// matched case-insensitively. ["EXECUTE", name, ...] runs the named function instead of
        /// the registered one. ["LOAD", x, ...] reruns the load function. Any other list, including
        /// a lone "LOAD", runs the registered function.
        /// </summary>
        protected virtual void DoOnExtern(ScriptExecuter se, IScriptData data, string function)
        {
            OnExternCall += (IList<object> parameter) =>
            {
                if (parameter.Count >= 2 && "EXECUTE".Equals(parameter[0]?.ToString(), StringComparison.InvariantCultureIgnoreCase))
                {
                    controlFunctionHandler.ExecuteScriptFunction(se, parameter[1].ToString(), INJECTIONTYPE.DO_EXTERN);
                    return;
                }
                if (parameter.Count >= 2 && "LOAD".Equals(parameter[0]?.ToString(), StringComparison.InvariantCultureIgnoreCase))
                {
                    ExecuteLoad();
                    return;
                }
                controlFunctionHandler.ExecuteScriptFunction(se, function, INJECTIONTYPE.DO_EXTERN);
            };
        }

        /// <summary>
        /// Nothing happens when no DO_EXTERN handler has been subscribed.
        /// </summary>
        public virtual void HandleAction(IList<object> parameter)
        {
            OnExternCall?.Invoke(parameter);
        }

        #endregion DoSomethings

        /// <summary>
        /// Removes every extern-call subscription; subscriptions on other events stay in place.
        /// </summary>
        public void DetachEvents()
        {
            OnExternCall = null;
        }

        public event ExternCallEventHandler OnExternCall;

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
