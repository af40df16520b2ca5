/*
 * Specializes the person dialog for the address book: adds a UcAdressbuch below the person fields,
 * initializes it with the controller and this view id, and has it store its fields before the
 * record is written.
 */
using System.Windows.Forms;
using PDF.View.Enhanced;
using WNClassLibrary;

namespace PDF.View
{
    /// <summary>The address-book dialog (909) over VmAdressbuch: the person and its entry (UcAdressbuch).</summary>
    public class FormAdressbuch : FormPersonBase
    {
        private UcAdressbuch ucAdressbuch;

        public FormAdressbuch(ControllerBase controller) : base(controller, "Adressbuch")
        {
        }

        protected override int GetViewId() => 10017;

        /// <summary>
        /// Runs inside the base constructor, before this class's constructor body.
        /// </summary>
        protected override Control CreateExtraControl() => ucAdressbuch = new UcAdressbuch();

        protected override void InitializeExtraControl() => ucAdressbuch.Initialize(Ctrl, GetViewId());

        protected override void StoreExtraFields() => ucAdressbuch.StoreFields();
    }
}
