/*
 * Minimal client contract: set a debug mode and validate a RecordKessel through the same
 * CheckRecord signature as HclCheckBase.
 */
using HDB.Engine.HdbClients;
using QuaneNo.Records.Anlage.EntityEnhanced;

namespace HDB.Engine.HdbInterfaces
{
    public interface IHcl
    {
        void SetDebugMode(HdbBase.DebugModeType debugMode);
        bool CheckRecord(RecordKessel d);
    }
}
