/*
 * Exposes ESepamandat unchanged under the record type name in this namespace.
 */
using ValreVio;

namespace QuaneNo.Records
{
    public class RecordSepa : ESepamandat { }
}
