namespace WNClassLibrary
{
    /// <summary>
    /// Marks the objects a controller hands to its views as view models.
    /// </summary>
    public interface IViewModel
    {
    }
}
