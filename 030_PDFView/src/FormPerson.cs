/*
 * Plain person dialog that uses only the base dialog's fields, with no extra control, under its
 * own view id.
 */
using WNClassLibrary;

namespace PDF.View
{
    /// <summary>The person dialog (913) over VmPerson.</summary>
    public class FormPerson : FormPersonBase
    {
        public FormPerson(ControllerBase controller) : base(controller, "Person")
        {
        }

        protected override int GetViewId() => 10021;
    }
}
