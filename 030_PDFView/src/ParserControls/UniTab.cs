using PDF.Parser.Frm.Formfields;
using PDF.Parser.Interfaces;
using ScriptEngine;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PDF.View.ParserControls
{
    /// <summary>
    /// Steuerelement Tab
    /// </summary>
    public class UniTab : TabPage, IParserContainerControl, IParserControl, IParserField, IParserMandatoryCollection, IParserFieldCollection, IFlowContainer
    {
        #region Member

        /// <summary>
        /// Container im Tab
        /// </summary>
        private readonly UniContainerControl tabContainer;
        
        #endregion

        #region eventhandler

        /// <summary>
        /// Eventhanlder wenn ein externer Befehl auf der Maske abgesetzt wird
        /// </summary>
        public event ExternCallEventHandler OnExternCall;
        #endregion
        
        #region Prop
        
        /// <summary>
        /// Anzeigearten der Felder
        /// </summary>
        public int RowConfig
        {
            // Layout and value properties are passed through to the inner container, which holds
            // the actual fields of the tab.
            get
            {
                return tabContainer.RowConfig;
            }
            set
            {
                tabContainer.RowConfig = value;
            }
        }

        /// <summary>
        /// Feldtyp des Steuerelements
        /// </summary>
        public FieldType FieldType => FieldType.Tab;

        /// <summary>
        /// Gibt an, ob das Steuerelement unsichtbar ist
        /// </summary>
        public bool Invisible => !this.Visible;

        /// <summary>
        /// Enthält eine Liste von Feldern
        /// </summary>
        public IParserMandatoryCollection MandatoryListener => tabContainer.MandatoryListener;

        /// <summary>
        /// Gespeichertes Templatefield
        /// </summary>
        public TemplateField SavedTemplateField
        {
            get
            {
                return tabContainer.SavedTemplateField;
            }
            set
            {
                tabContainer.SavedTemplateField = value;
            }
        }

        /// <summary>
        /// gibt das Control Element zurück
        /// </summary>
        public object Control => tabContainer?.Control;

        /// <summary>
        /// Name des Steuerelements im BCOR-Exportformat
        /// </summary>
        public string FieldName => tabContainer.FieldName;

        /// <summary>
        /// Wert ob das Feld Mandatory ist
        /// </summary>
        public bool Mandatory
        {
            get
            {
                return tabContainer.Mandatory;
            }
            set
            {
                tabContainer.Mandatory = value;
            }
        }

        /// <summary>
        /// Beschreibung des Steuerelements
        /// </summary>
        public string Description
        {
            get
            {
                return tabContainer.Description;
            }
            set
            {
                tabContainer.Description = value;
            }
        }

        /// <summary>
        /// Wert des Elements
        /// </summary>
        public object Value
        {
            get
            {
                return tabContainer.Value;
            }
            set
            {
                tabContainer.Value = value;
            }
        }

        /// <summary>
        /// Gibt den Wert der ValueAfterInit-Property zurück oder legt diese fest.
        /// </summary>
        public object ValueAfterInit
        {
            get
            {
                return tabContainer.ValueAfterInit;
            }
            set
            {
                tabContainer.ValueAfterInit = value;
            }
        }

        /// <summary>
        /// readonly Modus?
        /// </summary>
        public bool ReadOnly
        {
            get
            {
                return tabContainer.ReadOnly;
            }
            set
            {
                tabContainer.ReadOnly = value;
            }
        }

        /// <summary>
        /// Sichtbarer Text
        /// </summary>
        public string VisibleText => Text;

        /// <summary>
        /// Feldbreite
        /// </summary>
        public int FieldWidth
        {
            get
            {
                return tabContainer.FieldWidth;
            }
            set
            {
                tabContainer.FieldWidth = value;
            }
        }

        /// <summary>
        /// Optionales Tag-Element
        /// </summary>
        public object FieldTag { get; set; }

        /// <summary>
        /// Steuerelement ist eingeklappt
        /// </summary>
        public bool Collapsed
        {
            get
            {
                return tabContainer.Collapsed;
            }
            set
            {
                tabContainer.Collapsed = value;
            }
        }

        /// <summary>
        /// Wert ist notwendig
        /// </summary>
        public bool RequiresValue => Mandatory;

        /// <summary>
        /// Funktionen auf der Maske
        /// </summary>
        public Dictionary<INJECTIONTYPE, string> DocFunctions
        {
            get
            {
                return tabContainer.DocFunctions;
            }

            set
            {
                tabContainer.DocFunctions = value;
            }
        }

        /// <summary>
        /// Counts as initialized once the inner container exposes a control; null before that.
        /// </summary>
        public bool Initialized => Control != null;

        #endregion
        
        #region Constructor
        
        /// <summary>
        /// Initialisiert ein neu erzeugtes <see cref="T:PDF.View.ParserControls.UniTab"></see>-Objekt der Klasse.
        /// </summary>
        /// <param name="ft"></param>
        /// <param name="il"></param>
        /// <param name="container"></param>
        public UniTab(FormTab ft, ImageList il, IParserMandatoryCollection container)
        {
            this.AutoSize = true;
            this.Name = ft.Name;
            this.AccessibleName = ft.Name;
            this.Text = ft.Label;
            // IndexOfKey returns -1 for an unknown icon file, which shows the tab without an
            // image.
            this.ImageIndex = il.Images.IndexOfKey(ft.IconFile);

            // The tab wraps its fields in a frameless, non-mandatory, horizontal container;
            // tab-level mandatory state is computed in RefreshMandatory instead.
            tabContainer = new UniContainerControl(new ContainerFormField
            {
                Collapsed = false,
                Controls = ft.Fields,
                FieldName = ft.FieldName,
                    FieldWidth = 0,
                    HasFrame = false,
                    Visible = true,
                    Label = "",
                    Mandatory = false,
                    Mini = true,
                    Name = ft.Name,
                    ReadOnly = false,
                    Orientation = PDF.Parser.Frm.Formfields.Orientation.Horizontal,
                    RowConfig = 0
                }, container);

            this.Controls.Add(tabContainer);
            // Index 0 places the container at the top of the z-order within the page.
            this.Controls.SetChildIndex(tabContainer, 0);
        }
        #endregion

        #region Public
        
        /// <summary>
        /// Sichtbarer Text für den Reiter
        /// </summary>
        public sealed override string Text { get => base.Text; set => base.Text = value; }

        /// <summary>
        /// AutoSize = true.
        /// <br />1. Make the control size grow so that the required space of the control is whole visible.
        /// <br />2. Layout panels are growing to show contained controls at their minimum size.
        /// <br />3. The Common Controls GroupBox enables the Autosizing of the control. It grows if it contains controls that
        /// will be visible for example on DropDown.
        /// <br />4. Form control just do a proper management that is already built into operating system.
        /// <br />Please refer to msdn in the case of further references.
        /// <br />http://msdn.microsoft.com/en-us/library/system.windows.forms.control.autosize.aspx
        /// </summary>
        public sealed override bool AutoSize { get => base.AutoSize; set => base.AutoSize = value; }
        
        /// <summary>
        /// ca add control
        /// </summary>
        /// <param name="newControl"></param>
        public void AddControl(Control newControl)
        {
            tabContainer.AddControl(newControl);
        }

        /// <summary>
        /// einblenden ausblenden see break
        /// </summary>
        /// <param name="ctrl"></param>
        /// <param name="visible"></param>
        public void EnDisableFlowBreak(IParserControl ctrl, bool visible)
        {
            tabContainer.EnDisableFlowBreak(ctrl, visible);
        }

        /// <summary>
        /// form visible
        /// </summary>
        /// <returns></returns>
        public bool FormVisible()
        {
            return tabContainer.FormVisible();
        }

        /// <summary>
        /// Unterelemente
        /// </summary>
        public List<IParserControl> SubControls => tabContainer.SubControls;

        /// <summary>
        /// get all controls
        /// </summary>
        /// <returns></returns>
        public List<IParserControl> GetAllControls()
        {
            return tabContainer.GetAllControls();
        }

        /// <summary>
        /// get all tem
        /// </summary>
        /// <returns></returns>
        public List<IParserControl> GetAllTemplateFieldCompatibles()
        {
            return tabContainer.GetAllTemplateFieldCompatibles();
        }

        /// <summary>
        /// get all fields
        /// </summary>
        /// <returns></returns>
        public List<IParserField> GetAllFields()
        {
            return tabContainer.GetAllFields();
        }

        /// <summary>
        /// get next lev
        /// </summary>
        /// <returns></returns>
        public List<IParserField> GetNextLevelFields()
        {
            return tabContainer.GetNextLevelFields();
        }

        /// <summary>
        /// scroll to control
        /// </summary>
        /// <param name="activeControl"></param>
        /// <returns></returns>
        protected override Point ScrollToControl(Control activeControl)
        {
            // Returning the current display location keeps the page from scrolling when a child
            // gains focus.
            return this.DisplayRectangle.Location;
        }

        /// <summary>
        /// do on
        /// </summary>
        /// <param name="itype"></param>
        /// <param name="se"></param>
        /// <param name="data"></param>
        /// <param name="function"></param>
        public void DoOn(INJECTIONTYPE itype, ScriptExecuter se, IScriptData data, string function)
        {
            tabContainer.DoOn(itype, se, data, function);
        }

        /// <summary>
        /// rem field
        /// </summary>
        /// <param name="fieldname"></param>
        public void RemoveField(string fieldname)
        {
            tabContainer.RemoveField(fieldname);
        }

        /// <summary>
        /// True only when no direct sub-control still requires a value; nested levels are covered
        /// through their own containers.
        /// </summary>
        public bool HasValue => !SubControls.Any(p => p.RequiresValue);

        public void RefreshMandatory(bool childIsMandatory)
        {
            // The tab stays mandatory if a child reports it or any direct sub-control is still
            // missing a value.
            this.Mandatory = childIsMandatory || !this.HasValue;
            ChangeMandatoryColor();
        }

        protected virtual void ChangeMandatoryColor()
        {
            ((FormFormular)MandatoryListener).SetTabHeader(this, this.Mandatory ? Color.Salmon : DefaultBackColor);
            // The header colour is updated first, then the state is passed up so the parent can
            // recompute its own.
            this.MandatoryListener?.RefreshMandatory(this.Mandatory);
        }
        #endregion
        
        #region Private
        
        /// <summary>
        /// eingriff ins iniz.
        /// </summary>
        public void DetachEvents()
        {
        }

        /// <summary>
        /// ini
        /// </summary>
        public void Init()
        {
            tabContainer.Init();
        }

        /// <summary>
        /// nach allen do init für das reaggiern der steuerelmente
        /// </summary>
        public void DoAfterInit()
        {
            tabContainer.DoAfterInit();
        }

        /// <summary>
        /// doen kommt vda
        /// </summary>
        /// <param name="se"></param>
        /// <param name="function"></param>
        private void DoOnExtern(ScriptExecuter se, string function)
        {
            // Each call adds a further handler; the parameter list is not passed to the script,
            // only this tab.
            this.OnExternCall += (parameter) =>
            {
                se.Execute(function, this);
            };
        }

        /// <summary>
        /// kommt vda
        /// </summary>
        /// <param name="parameter"></param>
        public virtual void HandleAction(IList<object> parameter)
        {
            OnExternCall?.Invoke(parameter);
        }
        #endregion

        #region Auto Generated

        /// <summary>
        /// Explicit implementations map the interface Name and Visible onto the TabPage members.
        /// </summary>
        string IParserField.Name { get => base.Name; set => base.Name = value; }
        bool IParserField.Visible { get => base.Visible; set => base.Visible = value; }
        #endregion
    }
}
