/*
 * Holds a group of parser controls as one collapsible panel with a bold header label and a
 * plus/minus button, or just a plain label in mini mode. AddControl places each child in rows. It
 * inserts a flow-break label after any child whose RowConfig is 0 and remembers it, so the break
 * can be shown or hidden with that child. SubControls forms a tree that GetAllControls flattens,
 * RemoveField prunes by name and HasValue checks, and mandatory state climbs upward through
 * MandatoryListener. Init applies the field's initial collapsed state, since ToggleCollapse does
 * nothing before the control is Initialized.
 */
using PDF.Parser.Actions;
using PDF.Parser.Frm.Formfields;
using PDF.Parser.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace PDF.View.ParserControls
{
    public class UniContainerControl : UniBaseControl, IParserContainerControl, IParserMandatoryCollection, IFlowContainer
    {
        public override FieldType FieldType => FieldType.Container;

        private Button btnCollapse;
        private bool collapse;
        private bool mini = false;
        /// <summary>
        /// Mini only stores the value; the header and ToggleCollapse read the Mini flag of the form
        /// field instead.
        /// </summary>
        public bool Mini { get => mini; 
            set{ 
                mini = value;
            }
        }

        public bool Collapse { 
            get => collapse;
            // The children are collapsed or expanded before the flag is stored. The flag is stored
            // even when ToggleCollapse returns early.
            set
            {
                ToggleCollapse(value);
                collapse = value;
            }
        }

        public override string VisibleText => Label?.Text;

        public List<IParserField> GetAllFields()
        {
            // Every control in the tree must also be an IParserField, otherwise the cast throws.
            return GetAllControls().Cast<IParserField>().ToList();
        }

        public List<IParserField> GetNextLevelFields()
        {
            // A copy of the direct children only; nested containers are not expanded.
            return new List<IParserField>(SubControls);
        }

        public List<IParserControl> SubControls { get; set; }

        public List<IParserControl> GetAllControls()
        {
            // Depth-first, with each parent before its children. For children A, container B
            // holding B1, and C, the result is A, B, B1, C.
            var result = new List<IParserControl>();
            foreach (var subcontrol in SubControls)
            {
                result.Add(subcontrol);
                if (subcontrol is IParserContainerControl t)
                {
                    result.AddRange(t.GetAllControls());
                }
            }

            return result;
        }

        public List<IParserControl> GetAllTemplateFieldCompatibles()
        {
            return GetAllControls();
        }

        /// <summary>
        /// Maps a child to the break label inserted after it, so EnDisableFlowBreak can show or
        /// hide that break along with the child.
        /// </summary>
        private readonly Dictionary<IParserControl, Label> flowbreakerDictionary = new Dictionary<IParserControl, Label>();
        /// <summary>
        /// Whether the next added control starts a new row. It starts as true so the first child
        /// goes below the header.
        /// </summary>
        private bool nextBelow = true;
        public UniContainerControl(ContainerFormField field, IParserMandatoryCollection container) : base(field, container, true)
        {
            AutoSize = true;
            SubControls = new List<IParserControl>();
            SetSpecialControl(this);
            ReadOnly = field.ReadOnly;
            Mini = field.Mini;
        }

        protected override void StartingSize()
        {
            this.Padding = new Padding(0, 0, 0, 5);
            this.Margin = new Padding(0);
        }

        private void ToggleCollapse(bool doCollapse)
        {
            try
            {
                // Nothing is done before initialization or for a mini container, which has no
                // collapse button.
                if ((!Initialized || ((ContainerFormField)VorlageField).Mini))
                    return;
                // Layout is suspended while the Collapsed flag of every non-null child is set, so
                // the panel relays out only once.
                SuspendLayout();
                btnCollapse.Image = doCollapse ? Properties.Resources.Plus : Properties.Resources.Minus;
                foreach (IParserControl c in SubControls)
                {
                    if (c != null)
                        c.Collapsed = doCollapse;
                }
                ResumeLayout();
            }
            catch (Exception e)
            {
                // Failures are logged, not rethrown, so a collapse error does not stop the form.
                MHSingleton.SingletonProvider<MHSingleton.MhErrorLogger>.Instance.Add(e, MHSingleton.MhLogEntry.MessageStatus.Exception);
            }
        }

        public void AddControl(Control newControl)
        {
            SuspendLayout();

            // The control must implement IParserControl and IParserField, or the casts throw.
            // RowConfig 0 ends the row: a break is inserted after the control and the next one
            // goes below. Any other value keeps the next control on the same row. For example,
            // RowConfig 1 then 0 puts two controls side by side and the third on a new row.
            SubControls.Add((IParserControl) newControl);
            AdjustSubControl(newControl, nextBelow);
            if (((IParserField) (IParserControl) newControl).RowConfig == 0)
            {
                MakeBreak(@connect:(IParserControl) (newControl));
                nextBelow = true;
            }
            else
            {
                nextBelow = false;
            }

            ResumeLayout();
        }

        protected override Label MakeBreak(IParserControl connect=null)
        {
            var flow = base.MakeBreak();
            // Only breaks tied to a control are recorded. Adding the same control twice throws,
            // because Dictionary.Add rejects duplicate keys.
            if(connect != null)
                flowbreakerDictionary.Add(connect, flow);
            return flow;
        }

        public void EnDisableFlowBreak(IParserControl ctrl, bool visible)
        {
            // Controls without a recorded break are ignored.
            flowbreakerDictionary.TryGetValue(ctrl, out var breaker);
            if(breaker != null)
                SetFlowBreak(breaker, visible);
        }

        public bool FormVisible()
        {
            return FlowContainer.FormVisible();
        }

        protected override void AdjustSubControl(Control ctrl, bool below)
        {
            if (ctrl is UniBaseControl b)
                b.Below = below;
            // Sets Below so the child knows whether it starts a new row, then parents it to this
            // panel.
            ctrl.Parent = this;
            Controls.Add(ctrl);
        }

        public void RemoveField(string fieldname)
        {
            // Walks backwards so removing an entry does not shift children still to be visited.
            // Names compare trimmed and case-insensitively. A matching child is dropped from
            // SubControls together with its subtree, while non-matching containers are searched
            // recursively. The WinForms Controls collection is not changed here.
            for (int i = SubControls.Count - 1; i >= 0; i--)
            {
                IParserControl ctrl = SubControls[i];
                if (ctrl.FieldName.ToUpper().Trim().Equals(fieldname.ToUpper().Trim()))
                {
                    SubControls.Remove(ctrl);
                }
                else
                {
                    (ctrl as IParserContainerControl)?.RemoveField(fieldname);
                }
            }
        }

        protected override void ChangeMandatoryColor()
        {
            // Marks the header label and passes the state to the parent listener, so a missing
            // mandatory value deep in the tree colours each enclosing header.
            Label.BackColor = Mandatory ? System.Drawing.Color.Salmon : DefaultBackColor;
            MandatoryListener?.RefreshMandatory(Mandatory);
        }

        /// <summary>
        /// True when no child requires a value, including when there are no children.
        /// </summary>
        public override bool HasValue => !SubControls.Any(p => p.RequiresValue);

        public void RefreshMandatory(bool childIsMandatory)
        {
            // The container stays mandatory if a child reports it, or if any direct child still
            // requires a value.
            Mandatory = childIsMandatory || !HasValue;
        }


        protected override Control GetHeader(PDF.Parser.Frm.Formfields.FormField formfield, bool labelWanted)
        {
            // Mini containers get only a regular-weight label, with no collapse button or frame.
            if (((ContainerFormField)VorlageField).Mini)
            {
                return GetMiniHeader(formfield);
            }
            
            // The label is sized to the measured width of its text in bold and placed on the
            // header row, not below it.
            Label = new Label
            {
                Text = formfield.Label,
                AutoSize = false,
                Width = TextRenderer.MeasureText(formfield.Label, new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 8.25f, System.Drawing.FontStyle.Bold)).Width,
                Height = 18,
                Dock = DockStyle.None,
                BorderStyle = BorderStyle.None,
                Margin = new Padding(0),
                Padding = new Padding(0),
                Font = new System.Drawing.Font(DefaultFont, System.Drawing.FontStyle.Bold)
            };
            AdjustSubControl(Label, false);
            // The button starts with the plus image; ToggleCollapse swaps the image to match the
            // state, and each click flips Collapse.
            btnCollapse = new Button()
            {
                Image = Properties.Resources.Plus,
                Width = 24,
                Height = 24,
                Dock = DockStyle.None,
                Margin = new Padding(0),
                Padding = new Padding(0)
            };
            btnCollapse.Click += (o, e) =>
            {
                Collapse = !Collapse;
            };
            // The frame follows the field's HasFrame setting, and the returned button serves as
            // the header's control.
            BorderStyle = ((ContainerFormField)VorlageField).HasFrame ? BorderStyle.FixedSingle : BorderStyle.None;
            return btnCollapse;
        }

        private Control GetMiniHeader(PDF.Parser.Frm.Formfields.FormField formfield)
        {
            Label = new Label
            {
                Text = formfield.Label,
                AutoSize = false,
                Width = TextRenderer.MeasureText(formfield.Label, new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 8.25f, System.Drawing.FontStyle.Regular)).Width,
                Height = 18,
                Dock = DockStyle.None,
                BorderStyle = BorderStyle.None,
                Margin = new Padding(0),
                Padding = new Padding(0),
                Font = new System.Drawing.Font(DefaultFont, System.Drawing.FontStyle.Regular)
            };
            return Label;
        }

        public override void Init()
        {
            // The field's saved collapsed state is applied after base.Init, and the Collapse
            // setter passes it on to ToggleCollapse.
            base.Init();
            Collapse = ((ContainerFormField)VorlageField).Collapsed;
        }
        string IParserField.Name { get => Name; set => Name = value; }
    }
}
