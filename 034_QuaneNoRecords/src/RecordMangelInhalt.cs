/*
 * Derives from EMangelinhalt without adding or overriding any member.
 */
using ValreVio;
namespace QuaneNo.Records
{
    public class RecordMangelInhalt : EMangelinhalt
    {
    }
}
