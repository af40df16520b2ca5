namespace WNClassLibrary
{
    public interface IDataModulProvider
    {
        IDataModul GetDataModul(string moduleName);

        /// <summary>The module the current dialog works with (set by the module that opens it).</summary>
        IDataModul UsedDataModul { get; set; }
    }
}
