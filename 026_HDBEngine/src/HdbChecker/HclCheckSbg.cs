/*
 * Requires a non-empty B11 (HDB_F06) and a W_baujahr value (HDB_F03), then applies the
 * HclCheckGizmo fuel checks; the first failure is written to the record.
 */
using QuaneNo.Records.Anlage.EntityEnhanced;

namespace HDB.Engine.HdbChecker
{
    class HclCheckSbg : HclCheckGizmo
    {
        public override bool CheckRecord(RecordKessel d)
        {
            if (string.IsNullOrEmpty(d.B11)) return WriteError(d, Properties.Resource.HDB_F06);
            if (!d.W_baujahr.HasValue) return WriteError(d, Properties.Resource.HDB_F03);
            return base.CheckRecord(d);
        }
    }
}
