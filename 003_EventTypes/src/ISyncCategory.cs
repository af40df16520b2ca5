/*
 * Read-only id and name shared by calendars and sync categories.
 */
namespace EventTypes {
    public interface ISyncCategory {
        string Id { get; }
        string Name { get; }
    }
}
