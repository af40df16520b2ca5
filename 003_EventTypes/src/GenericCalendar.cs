/*
 * A calendar with an id, a name and a reminder flag, exposed as an ISyncCategory.
 */
namespace EventTypes {
    public class GenericCalendar : ISyncCategory {
        public string Id { get; set; }
        public string Name { get; set; }
        public bool HasReminder { get; set; }
    }
}
