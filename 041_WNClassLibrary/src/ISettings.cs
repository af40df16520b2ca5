/*
 * Declares access to settings by name and a call to store them.
 */
namespace WNClassLibrary
{
    public interface ISettings
    {
        object GetProperty(string name);

        void SetProperty(string name, object value);

        void StoreSettings();
    }
}
