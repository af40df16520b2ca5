/*
 * Registers SQL statement descriptions for the tables holding XML logs, binary file data and
 * digital-pen pages with their PDFs. Each AddNewItem entry gets a select and condition, plus
 * insert, update and delete texts where the table needs them. Each entry also gets a parameter
 * list whose names match the @ placeholders, with their DbType and, for strings, a size.
 */
using System.Data;
using MeldaVex.DBConnection;
using JALVORO.Engine.Helper;

namespace JALVORO.Engine
{
    class TablesBlobdata : TableCollection
    {
        #region constructor

        /// <summary>
        /// Same statement as the XMLLOG SqlInsert below, kept as a public constant.
        /// </summary>
        public const string SQL_INSERTXMLLOG =
            @"INSERT INTO XMLLOG (Datum, XML) VALUES (@Datum, @Xml)";

        public TablesBlobdata()
        {
            // XMLLOG rows are read by date range, and both bounds are inclusive. The insert does
            // not write ID.
            TableDescription tblDesc = AddNewItem("XMLLOG");
            tblDesc.SqlSelect = "SELECT ID, Datum, Xml FROM XMLLOG";
            tblDesc.SqlCondition = @"WHERE Datum>=@VonDatum AND Datum<=@BisDatum";
            tblDesc.SqlInsert = @"INSERT INTO XMLLOG (Datum, Xml) VALUES (@Datum, @Xml)";
            tblDesc.Parameters.Add(new SqlParameterData("@Id", DbType.Int32));
            tblDesc.Parameters.Add(new SqlParameterData("@Datum", DbType.DateTime));
            tblDesc.Parameters.Add(new SqlParameterData("@VonDatum", DbType.DateTime));
            tblDesc.Parameters.Add(new SqlParameterData("@BisDatum", DbType.DateTime));
            tblDesc.Parameters.Add(new SqlParameterData("@Xml", DbType.String));

            // Unlike XMLLOG, the DATEN insert writes ID itself, so the caller must supply @Id.
            // Objekt and Extension are limited to 10 characters and Name to 255.
            tblDesc = AddNewItem("DATEN");
            tblDesc.SqlSelect = @"SELECT ID, Objekt, Datum, Blobtyp, Name, Extension, Data, Steuer FROM DATEN";
            tblDesc.SqlCondition = @"WHERE ID=@Id";
            tblDesc.SqlUpdate = @"UPDATE DATEN SET Objekt=@Objekt, Datum=@Datum, Blobtyp=@Blobtyp, Name=@Name, Extension=@Extension, Data=@Data, Steuer=@Steuer WHERE ID=@Id";
            tblDesc.SqlInsert = @"INSERT INTO DATEN (ID, Objekt, Datum, Blobtyp, Name, Extension, Data, Steuer)
                             VALUES (@Id, @Objekt, @Datum, @Blobtyp, @Name, @Extension, @Data, @Steuer)";
            tblDesc.SqlDelete = "DELETE FROM Daten WHERE ID=@Id";
            tblDesc.Parameters.Add(new SqlParameterData("@Id", DbType.Int32));
            tblDesc.Parameters.Add(new SqlParameterData("@Objekt", DbType.String, 10));
            tblDesc.Parameters.Add(new SqlParameterData("@Datum", DbType.DateTime));
            tblDesc.Parameters.Add(new SqlParameterData("@Blobtyp", DbType.Int32));
            tblDesc.Parameters.Add(new SqlParameterData("@Name", DbType.String, 255));
            tblDesc.Parameters.Add(new SqlParameterData("@Extension", DbType.String, 10));
            tblDesc.Parameters.Add(new SqlParameterData("@Data", DbType.Binary));
            tblDesc.Parameters.Add(new SqlParameterData("@Steuer", DbType.Binary));

            // Read-only entry that fetches only the ArchivId of one Befund row by Id.
            tblDesc = AddNewItem("BEFUND_ARCHIVID");
            tblDesc.SqlSelect = "SELECT ArchivId FROM Befund WHERE Id=@Id";
            tblDesc.Parameters.Add(new SqlParameterData("@Id", DbType.Int32));

            // Daten_Epen_ID is aliased to ID in the select. The condition filters by
            // Daten_Epen_PDF_ID, so @Id there selects all pages of one PDF. Update and delete use
            // @Id as the page's own Daten_Epen_Id.
            tblDesc = AddNewItem("EPEN");
            tblDesc.SqlSelect = @"SELECT Daten_Epen_ID ID, Daten_Epen_PDF_ID, Page_ID, Objekt_NR, Seite_Datum, Seite_Nr,
                                    Merge_Hash, XML, PNG, Objekt, TerminID, Datum, Status  
                             FROM DATEN_EPEN";
            tblDesc.SqlCondition = @"WHERE Daten_Epen_PDF_ID=@Id";
            tblDesc.SqlUpdate = @"UPDATE DATEN_EPEN 
                           SET Daten_Epen_PDF_ID=@DatenEpenPdfId, Page_ID=@PageId, Objekt_NR=@ObjektNr, Seite_Datum=@SeiteDatum, Seite_Nr=@SeiteNr,
                                    Merge_Hash=@MergeHash, XML=@XmlData, PNG=@Png, Objekt=@Objekt, TerminID=@TerminId, Datum=@Datum, Status=@Status
                           WHERE Daten_Epen_Id=@Id";
            tblDesc.SqlInsert = @"INSERT INTO DATEN_EPEN 
                             (Daten_Epen_ID, Daten_Epen_PDF_ID, Page_ID, Objekt_NR, Seite_Datum, Seite_Nr,
                              Merge_Hash, XML, PNG, Objekt, TerminID, Datum, Status)
                      VALUES (@Id, @DatenEpenPdfId, @PageId, @ObjektNr, @SeiteDatum, @SeiteNr,
                               @MergeHash, @XmlData, @Png, @Objekt, @TerminID, @Datum, @Status)";
            tblDesc.SqlDelete = "DELETE FROM DATEN_EPEN WHERE Daten_Epen_Id=@Id";

            // PageId is limited to 32 characters, Objekt and ObjektNr to 10, and MergeHash to 100.
            // XML and PNG content are passed as binary, and Status is a 16-bit integer.
            tblDesc.Parameters.Add(new SqlParameterData("@Id", DbType.Int32));
            tblDesc.Parameters.Add(new SqlParameterData("@DatenEpenPdfId", DbType.Int32));
            tblDesc.Parameters.Add(new SqlParameterData("@TerminId", DbType.Int32));
            tblDesc.Parameters.Add(new SqlParameterData("@PageId", DbType.String, 32));
            tblDesc.Parameters.Add(new SqlParameterData("@Objekt", DbType.String, 10));
            tblDesc.Parameters.Add(new SqlParameterData("@ObjektNr", DbType.String, 10));
            tblDesc.Parameters.Add(new SqlParameterData("@SeiteDatum", DbType.DateTime));
            tblDesc.Parameters.Add(new SqlParameterData("@Datum", DbType.DateTime));
            tblDesc.Parameters.Add(new SqlParameterData("@SeiteNr", DbType.Int32));
            tblDesc.Parameters.Add(new SqlParameterData("@MergeHash", DbType.String, 100));
            tblDesc.Parameters.Add(new SqlParameterData("@XmlData", DbType.Binary));
            tblDesc.Parameters.Add(new SqlParameterData("@Png", DbType.Binary));
            tblDesc.Parameters.Add(new SqlParameterData("@Status", DbType.Int16));

            // One PDF blob per id. The select aliases the key to ID, and @Id names the same column
            // in every statement.
            tblDesc = AddNewItem("EPENPDF");
            tblDesc.SqlSelect = @"SELECT Daten_Epen_PDF_ID ID, PDF 
                             FROM DATEN_EPEN_PDF";
            tblDesc.SqlCondition = @"WHERE Daten_Epen_PDF_ID=@Id";
            tblDesc.SqlInsert = @"INSERT INTO DATEN_EPEN_PDF (DATEN_EPEN_PDF_ID, PDF) VALUES (@Id, @Pdf)";
            tblDesc.SqlUpdate = @"UPDATE DATEN_EPEN_PDF SET PDF=@Pdf WHERE DATEN_EPEN_PDF_ID=@Id";
            tblDesc.SqlDelete = @"DELETE FROM DATEN_EPEN_PDF WHERE DATEN_EPEN_PDF_ID=@Id";
            tblDesc.Parameters.Add(new SqlParameterData("@Id", DbType.Int32));
            tblDesc.Parameters.Add(new SqlParameterData("@Pdf", DbType.Binary));
        }
        #endregion
    }
}
