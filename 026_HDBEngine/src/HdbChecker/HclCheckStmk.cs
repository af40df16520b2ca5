/*
 * Applies the same checks as HclCheckSbg: a non-empty B11 and a W_baujahr value, then the
 * HclCheckGizmo fuel checks.
 */
using QuaneNo.Records.Anlage.EntityEnhanced;

namespace HDB.Engine.HdbChecker
{
    class HclCheckStmk : HclCheckGizmo
    {
        public override bool CheckRecord(RecordKessel d)
        {
            if (string.IsNullOrEmpty(d.B11)) return WriteError(d, Properties.Resource.HDB_F06);
            if (!d.W_baujahr.HasValue) return WriteError(d, Properties.Resource.HDB_F03);
            return base.CheckRecord(d);
        }
    }
}
