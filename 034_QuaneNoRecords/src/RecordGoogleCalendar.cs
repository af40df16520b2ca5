/*
 * Adds nothing to EGooglecalendar and only gives that record its own type in this namespace.
 */
using ValreVio;

namespace QuaneNo.Records
{
    public class RecordGoogleCalendar : EGooglecalendar
    {
    }
}
