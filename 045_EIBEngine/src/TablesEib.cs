using MeldaVex.DBConnection;
using QuaneNo.Records.Rechnung.EntityEnhanced;

namespace EIB.Engine
{
    /// <summary>
    /// The invoices (VW_RECHNUNG) with their details as RecordRechnung loads them: the objects
    /// (OBJEKTABRECHNUNG, by @Id) with their service lines (LEISTUNGSABRECHNUNG, by @Rechnung and
    /// @Objekt), the open amount (GETSALDO, by @Id and @Datum) and the bank account
    /// (GETBANKKONTO, VW_BANKKONTO by @Id). Only the e-invoice state
    /// is written back, into RECHNUNG.
    /// </summary>
    public static class TablesEib
    {
        public static TableDescription GetTableRechnung()
        {
            var leistungen = new TableDescription("LEISTUNGSABRECHNUNG")
            {
                SqlSelect = "SELECT * FROM LEISTUNGSABRECHNUNG",
                SqlCondition = "WHERE RECHNUNG=@Rechnung AND OBJEKT=@Objekt",
                SqlOrder = "ORDER BY LFDNR",
                RecordType = typeof(RecordLeistungsabrechnung)
            };
            var objekte = new TableDescription("OBJEKTABRECHNUNG")
            {
                SqlSelect = "SELECT * FROM OBJEKTABRECHNUNG",
                SqlCondition = "WHERE RECHNUNG=@Id",
                SqlOrder = "ORDER BY OBJEKT",
                RecordType = typeof(RecordObjektabrechnung)
            };
            objekte.AddDetailTable(leistungen);
            var result = new TableDescription("VW_RECHNUNG")
            {
                SqlSelect = "SELECT * FROM VW_RECHNUNG",
                SqlUpdate = "UPDATE RECHNUNG SET EIBSTATUS=@Eibstatus, EIBMESSAGE=@Eibmessage WHERE ID=@Id",
                SqlOrder = "ORDER BY RECHNR",
                RecordType = typeof(RecordRechnung)
            };
            result.AddDetailTable(objekte);
            result.AddDetailTable(new TableDescription("GETSALDO")
            {
                SqlSelect = "SELECT SALDO FROM GETSALDO(@Id, @Datum)"
            });
            result.AddDetailTable(new TableDescription("GETBANKKONTO")
            {
                SqlSelect = "SELECT * FROM VW_BANKKONTO WHERE ID=@Id"
            });
            return result;
        }
    }
}
