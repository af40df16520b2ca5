/*
 * Extends the work record so that its VAT rate lives on an attached EKontoname sub-record once one
 * is registered, and in the inherited field before that.
 */
using WNClassLibrary;

namespace QuaneNo.Records
{
    public class RecordArbeit : RecArbeit
    {
        public ValreVio.EKontoname RecKontoname { get; private set; }

        protected override void RegisterSubRecord(string name, MeldaVex.DBConnection.IRecBase subRec)
        {
            base.RegisterSubRecord(name, subRec);
            // If several EKontoname sub-records are registered, the last one wins.
            if (subRec is ValreVio.EKontoname)
            {
                RecKontoname = subRec as ValreVio.EKontoname;
            }
        }

        protected override void SetUstProz(float? value)
        {
            if (RecKontoname == null)
                base.SetUstProz(value);
            else
                RecKontoname.Ust_proz = value;
        }

        protected override float? GetUstProz()
        {
            // A null rate on the sub-record falls back to the inherited field, and SetUstProz
            // stops updating that field once a sub-record exists.
            return RecKontoname?.Ust_proz ?? base.GetUstProz();
        }
    }
}
