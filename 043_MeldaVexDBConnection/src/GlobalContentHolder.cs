using System.Collections.Generic;

namespace MeldaVex.DBConnection
{
    /// <summary>
    /// Program-wide content (SingletonProvider): the view that opened the current dialog (its
    /// result goes back there) and the records a read back document changed.
    /// </summary>
    public class GlobalContentHolder
    {
        public object CallingView { get; set; }

        /// <summary>The control waiting for the result of the open dialog.</summary>
        public WNClassLibrary.IResultListener ResultListener { get; set; }

        public List<IRecBase> RecordsToRefresh { get; } = new List<IRecBase>();
    }
}
