namespace WNClassLibrary
{
    public interface IDataModulProvider
    {
        IDataModul GetDataModul(string moduleName);
    }
}
