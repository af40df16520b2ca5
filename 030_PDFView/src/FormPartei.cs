/*
 * Specializes the person dialog for a party: adds a UcPartei below the person fields, initializes
 * it with the controller and this view id, and has it store its fields before the record is
 * written.
 */
using System.Windows.Forms;
using PDF.View.Enhanced;
using WNClassLibrary;

namespace PDF.View
{
    /// <summary>The party dialog (910) over VmPartei: the person and the flat (UcPartei).</summary>
    public class FormPartei : FormPersonBase
    {
        private UcPartei ucPartei;

        public FormPartei(ControllerBase controller) : base(controller, "Partei")
        {
        }

        protected override int GetViewId() => 10018;

        protected override Control CreateExtraControl() => ucPartei = new UcPartei();

        protected override void InitializeExtraControl() => ucPartei.Initialize(Ctrl, GetViewId());

        protected override void StoreExtraFields() => ucPartei.StoreFields();
    }
}
