/*
 * Subclasses RecordListe without adding or overriding any member.
 */
namespace QuaneNo.Records
{
    public class RecordSuche : RecordListe { }
}
