/*
 * Supplies the forms of the fill application. It runs the message loop with a fill-document form
 * on the shared controller and maps numeric view codes to forms.
 */
using WNClassLibrary;
using PDF.View.Enhanced;
using System.Windows.Forms;

namespace PDF.View {
	public class ViewGeneratorFillPdf : ViewGeneratorBase {

		public override void RunApplication (object dm) {
			Application.Run(new FormFillDocument(Ctrl));
		}

		/// <summary>
		/// An unknown code returns null.
		/// </summary>
		protected override IViewBase InternalCreateView (ControllerBase contr, int viewType) {
			switch (viewType) {
				case 10007:
					return new FormPdfStructure(contr);
				case 10006:
					return new FormFileManager(contr);
				case 10011:
					return new FormFillDocument(contr);
				case 10013:
					return new FormPdfLogoImporter(contr);
				case 903:
					return new FormMaengelliste(contr);
				case 909:
					return new FormAdressbuch(contr);
				case 910:
					return new FormPartei(contr);
				case 913:
					return new FormPerson(contr);
				case 911:
					return new FormComboSuche(contr);
				case 912:
					return new FormSylefen(contr);
			}
			return null;
		}

		public override bool ShowMessage (string message, string caption, UnitTypeDefs.MessageTyp messageTyp) {
			// messageTyp is ignored, and the box offers only an OK button.
			var res=MessageBox.Show(message, caption, MessageBoxButtons.OK);
			return (res==DialogResult.OK);
		}
	}
}
