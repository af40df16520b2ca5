/*
 * Event state values as bits; Done (0x0a) equals Updated plus GooglePending.
 */
namespace EventTypes {
    public enum EventStates {
        None = 0,
        Inserted = 0x01,
        Updated = 0x02,
        Deleted = 0x04,
        GooglePending = 0x08,
        Done = 0x0a
    }
}
