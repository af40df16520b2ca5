/*
 * Declares an order record with no members beyond its base class.
 */
namespace QuaneNo.Records
{
    public class RecAuftrag : ValreVio.EAuftrag
    {
    }
}
