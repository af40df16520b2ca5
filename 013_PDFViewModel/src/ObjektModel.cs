/*
 * Gives object views the parser data object, which is looked up as controller view model 10009 on
 * every access.
 */
using PDF.Engine.DataModuls;
using WNClassLibrary;
using MeldaVex.DBConnection;

namespace PDF.ViewModel
{
    public class ObjektModel : ViewModelBase
    {
        protected ParserDataObjekt DataEngine { get { return (Ctrl.GetViewModel(10009) as ParserDataObjekt); } }
        public ObjektModel(ControllerBase ctrl) : base(ctrl)
        {

        }
    }
}
