namespace WNClassLibrary
{
    /// <summary>
    /// Marks the data modules a data provider hands out by name.
    /// </summary>
    public interface IDataModul
    {
    }
}
