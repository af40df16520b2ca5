namespace WNClassLibrary
{
    /// <summary>
    /// Marks a data module that a view uses as its view model (the PDF parser modules).
    /// </summary>
    public interface ISCViewModel
    {
    }
}
