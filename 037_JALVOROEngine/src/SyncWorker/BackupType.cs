/*
 * Three backup choices: Alles, OhneRechnung, MitRechnung.
 */
namespace JALVORO.Engine.SyncWorker
{
    public enum BackupType
    {
        Alles,
        OhneRechnung,
        MitRechnung

    }
}
