/*
 * Default check that passes every RecordKessel; WriteError marks a record as failed by storing the
 * message, setting Hdbstatus to "2" and returning false.
 */
using QuaneNo.Records.Anlage.EntityEnhanced;

namespace HDB.Engine.HdbChecker
{
    internal class HclCheckBase
    {
        public virtual bool CheckRecord(RecordKessel d)
        {
            return true;
        }

        protected bool WriteError(RecordKessel d, string msg)
        {
            d.Hdberrmess = msg;
            d.Hdbstatus = "2";
            return false;
        }
    }
}
