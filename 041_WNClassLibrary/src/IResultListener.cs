namespace WNClassLibrary
{
    /// <summary>Waits for the result of a dialog it opened (GlobalContentHolder.ResultListener).</summary>
    public interface IResultListener
    {
        void DoOnResult(object data);
    }
}
