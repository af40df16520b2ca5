namespace FTPTransfer.Engine
{
    using QuaneNo.Records;
    using MeldaVex.DBConnection;

    /// <summary>
    /// Registers the four table descriptions used by the FTP export, each created with this
    /// collection as its owner and fetched by name in DataModulFtpTransfer. Each description has a
    /// select procedure and a source table.
    /// </summary>
    internal class TablesFtpTermine : TableCollection
    {
        public TablesFtpTermine()
        {
            new TableDescription(this, "FTPFIRMA", typeof(RecordFirma))
            {
                SourceTable = "firmenstamm T1",
                ParameterList = { Aliasname = "BASETABLE0" }
            }.SetSelectProc("FTP_SETTINGS");
            new TableDescription(this, "FTPMITARBEITER", typeof(RecordMitarbeiter))
            {
                // The inner join on the EXCHANGE value limits the export to staff who have that
                // setting.
                SourceTable = "mitarbeiter T1   left outer join kz T2  on T2.kategorieid=T1.geschlecht and T2.wert=1    inner join kategorie T3   on T2.kategorieid=T3.record_id   inner join wert T4   on (T4.wert='EXCHANGE' and T4.key1=T1.key6 and T4.key2=0) ",
                ParameterList = { Aliasname = "BASETABLE2" }
            }.SetSelectProc("FTP_MITARBEITER");
            new TableDescription(this, "FTPOBJEKTE", typeof(RecordObjekt))
            {
                // The contract join is a left join, so objects without an open contract are still
                // returned.
                SourceTable = "Objektestamm T1    inner join partnerstamm T2    on T1.parteiid = T2.record_id inner join kz T5 on T2.kategorieid=T5.kategorieid and T5.wert=1   INNER JOIN kategorie T6 ON T5.kategorieid=T6.record_id    left join vertragstamm T8 on T1.parteiid = T8.risikoid and T8.loendedat is null and T8.gueltigbis is null",
                ParameterList = { Aliasname = "BASETABLE3" }
            }.SetSelectProc("FTP_OBJEKTE");
            new TableDescription(this, "FTPTERMINE", typeof(RecordFtpTermin))
            {
                SourceTable = "kehrstamm T1",
                SortfieldList = "T3.objekt, T1.datum, T1.hk desc",
                ParameterList = { Aliasname = "BASETABLE9" }
            }.SetSelectProc("FTP_KEHRTERMINE");
        }
    }
}
