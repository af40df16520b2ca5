// ReSharper disable once CheckNamespace
namespace JALVORO.Engine.SyncHandler
{
    /// <summary>
    /// Plain flag holder; SyncBase.Execute resets the four booleans before most tasks.
    /// </summary>
    public class SyncState
    {
        public int TaskId { get; set; }
        public bool WorkDone { get; set; }
        public bool RedoSync { get; set; }
        public bool Error { get; set; }
        public bool ResetLastSync { get; set; }
    }
}
