/*
 * Provides the selection screen's record queries. Every method forwards its arguments unchanged to
 * the selector data module, which is looked up from the data provider on each call instead of
 * being cached. Results come back exactly as the module returns them. If the provider has no
 * SelectorDataObjekt, each call throws NullReferenceException.
 */
using PDF.Engine.DataModuls;
using PDF.Records.EntityEnhanced;
using WNClassLibrary;
using WNClassLibrary.Behavior;
using ValreVio;
using QuaneNo.Records;
using MeldaVex.DBConnection;

namespace PDF.ViewModel
{
    public class PdfSelectorModel : ViewModelBase
    {
        protected SelectorDataObjekt SelectorData { get { return Ctrl.DataProvider.GetDataModul("SelectorDataObjekt") as SelectorDataObjekt; } }
        public PdfSelectorModel(ControllerBase controller) : base(controller)
        { }
        public IRecordList GetObjekte(string nummer, string name, string strasse)
        {
            return SelectorData.LoadJahresobjekte(nummer, name, strasse);
        }

        public IRecordList GetFeuerstaettennFromAll(string objektnr)
        {
            return SelectorData.LoadFeuerstaettenFromAll(objektnr);
        }

        public IRecordList GetFeuerstaettenFromPartei(string parteiid)
        {
            return SelectorData.LoadFeuerstaettenFromPartei(parteiid);
        }

        public IRecordList GetTerminErledigtFromAll(string objektId)
        {
            return SelectorData.LoadTerminErledigtFromAll(objektId);
        }
        public IRecordList GetTerminErledigtFromObjekt(string objektId)
        {
            return SelectorData.LoadTerminErledigtFromObjekt(objektId);
        }

        public IRecordList GetTerminErledigtFromPartei(string parteiid)
        {
            return SelectorData.LoadTerminErledigtFromPartei(parteiid);
        }
    }
}
