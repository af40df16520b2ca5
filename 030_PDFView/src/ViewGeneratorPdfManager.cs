/*
 * Starts the file manager as the main form and creates structure, file manager or form-structure
 * views by code. Any other code returns null.
 */
using System.Windows.Forms;
using WNClassLibrary;

namespace PDF.View {
	public class ViewGeneratorPdfManager : ViewGeneratorBase {

		public override void RunApplication (object dm) {
			Application.Run(new FormFileManager(Ctrl));
		}

		protected override IViewBase InternalCreateView (ControllerBase contr, int viewType) {
			switch (viewType) {
				case 10007:
					return new FormPdfStructure(contr);
				case 10006:
					return new FormFileManager(contr);
				case 10014:
					return new FormFormularStructure(contr);
			}
			return null;
		}
	}
}
