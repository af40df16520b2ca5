/*
 * Derives from EMobilechanges without adding or overriding any member.
 */
using ValreVio;

namespace QuaneNo.Records
{
    public class RecordMobileChanges :  EMobilechanges
    {
    }
}
