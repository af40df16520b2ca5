using System.Collections.Generic;
using System.Data;
using System.Linq;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;
using MeldaVex.GZip;
using QuaneNo.Records;
using QuaneNo.Records.TablesEnhanced;

namespace EIB.Engine
{
    /// <summary>
    /// The companies (FIRMA with person, address and place) with their e-invoice settings: AT
    /// user, password (encrypted) and supplier id; IT tax code (Frei1), REA number (Frei2) and
    /// province (Bezirk); the company e-mail and the running number of the Italian files.
    /// </summary>
    public class DataModulEibStamm : DataModulBase
    {
        /// <summary>The key FormEibSettings encrypts the password with.</summary>
        private const string KO_CRYPTKEY = "CRYPTO_KEY_PLACEHOLDER";

        private readonly RecordList<RecordFirma> firmen;

        public DataModulEibStamm(DbController cont) : base(cont)
        {
            var tableFirma = TableFactoryBeldadex.GetTableFirma();
            tableFirma.SqlOrder = "ORDER BY Bezeichnung";
            firmen = new RecordList<RecordFirma>(DbConn, tableFirma);
            firmen.Load();
        }

        public IList<short> GetFirmenliste => firmen.Select(f => f.Bezeichnung).ToList();

        /// <summary>Null for a company that is not in the database.</summary>
        public RecordFirma GetFirma(short firma)
        {
            return firmen.FirstOrDefault(f => f.Bezeichnung == firma);
        }

        /// <summary>
        /// Writes the changed settings of the company (and its e-mail and province).
        /// </summary>
        public bool StoreFirmaSettings(RecordFirma firma)
        {
            return firmen.Post();
        }

        public string GetPasswort(RecordFirma firma)
        {
            return new CryptoService(KO_CRYPTKEY).Decrypt(firma.Eibpasswort);
        }

        /// <summary>
        /// The next running number of the company's Italian invoice files, counted up in the
        /// database.
        /// </summary>
        public int NextLfdNr(RecordFirma firma)
        {
            var next = firma.Eiblfdnr + 1;
            var cmd = new SqlCommand("UPDATE FIRMA SET EIBLFDNR=@Eiblfdnr WHERE BEZEICHNUNG=@Bezeichnung");
            cmd.Parameters.Add(new SqlParameterData("@Eiblfdnr", DbType.Int32, (object)next));
            cmd.Parameters.Add(new SqlParameterData("@Bezeichnung", DbType.Int16, (object)firma.Bezeichnung));
            DbConn.QuickExecuteCommand(cmd);
            firma.Eiblfdnr = next;
            firma.AcceptChanges();
            return next;
        }
    }
}
