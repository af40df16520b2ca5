/*
 * Shared fuel check for the derived validators. Brennstoffart must be non-empty and contained in
 * "FÖG", and Brennstofftyp must be non-empty; either failure writes HDB_F05. Otherwise the result
 * comes from the base check, which passes.
 */
using QuaneNo.Records.Anlage.EntityEnhanced;

namespace HDB.Engine.HdbChecker
{
    internal class HclCheckGizmo : HclCheckBase
    {
        public override bool CheckRecord(RecordKessel d)
        {
            if (string.IsNullOrEmpty(d.Brennstoffart) || !"FÖG".Contains(d.Brennstoffart)) return WriteError(d, Properties.Resource.HDB_F05);
            if (string.IsNullOrEmpty(d.Brennstofftyp)) return WriteError(d, Properties.Resource.HDB_F05);
            return base.CheckRecord(d);
        }
    }
}
