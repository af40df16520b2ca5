/*
 * Derives from ENotiz without adding or overriding any member.
 */
using MeldaVex.DBConnection;
using WNClassLibrary;
using ValreVio;

namespace QuaneNo.Records
{
    public class RecordNotiz : ENotiz
    {
    }
}
