/*
 * Holds a company record as plain fields: identification numbers, user and password fields for Hdb
 * and Eib, a running Eib number and five free text fields. Setters assign directly without change
 * tracking, except Eiblfdnr, which goes through SetPropValue. LoadProperty fills the fields
 * straight from upper-case column names, turning database nulls into empty strings or 0 so loaded
 * values are not null, and passes unknown columns to RecPerson.
 */
using MeldaVex.DBConnection;
using System.Data;
using WNClassLibrary;
namespace QuaneNo.Records
{
    /// <summary>
    /// Eine Klasse zur Verwaltung einer Firma
    /// </summary>
    public class RecordFirma : RecPerson
    {
        /// <summary>
        /// A short here, unlike the text Bezeichnung of RecordFang and RecordFeuer.
        /// </summary>
        short bezeichnung;
        string creditorId;
        string betriebnr;
        string hdbuser;
        string hdbpasswort;
        string eibLieferid;
        string eibuser;
        string eibpasswort;
        string firmenbuchnr;
        string uidnr;
        string steuernr;
        int eiblfdnr;
        string frei1;
        string frei2;
        string frei3;
        string frei4;
        string frei5;
        #region Properties
        /// <summary>
        /// Plain setter: no Changed or SetPropValue call, so this assignment is not tracked as a
        /// change.
        /// </summary>
        public short Bezeichnung
        {
            get { return bezeichnung; }
            set
            {
                bezeichnung = value;
            }
        }
        /// <summary>
        /// Sepa Creditor Identifier
        /// </summary>
        public string CreditorId
        {
            get { return creditorId; }
            set
            {
                creditorId = value;
            }
        }
        public string Betriebnr
        {
            get { return betriebnr; }
            set
            {
                betriebnr = value;
            }
        }
        /// <summary>
        /// Hdbuser and Hdbpasswort are kept side by side and load as empty strings when the column
        /// is null.
        /// </summary>
        public string Hdbuser
        {
            get { return hdbuser; }
            set
            {
                hdbuser = value;
            }
        }
        /// <summary>
        /// Stored and returned as a plain string field, with no transformation on get or set.
        /// </summary>
        public string Hdbpasswort
        {
            get { return hdbpasswort; }
            set
            {
                hdbpasswort = value;
            }
        }
        /// <summary>
        /// EibLieferid, Eibuser and Eibpasswort form the Eib set; all three are plain assignments.
        /// </summary>
        public string EibLieferid
        {
            get { return eibLieferid; }
            set
            {
                eibLieferid = value;
            }
        }
        public string Eibuser
        {
            get { return eibuser; }
            set
            {
                eibuser = value;
            }
        }
        public string Eibpasswort
        {
            get { return eibpasswort; }
            set
            {
                eibpasswort = value;
            }
        }
        /// <summary>
        /// Firmenbuchnr, Uidnr and Steuernr load as empty strings when the column is null.
        /// </summary>
        public string Firmenbuchnr
        {
            get { return firmenbuchnr; }
            set
            {
                firmenbuchnr = value;
            }
        }
        public string Uidnr
        {
            get { return uidnr; }
            set
            {
                uidnr = value;
            }
        }
        public string Steuernr
        {
            get { return steuernr; }
            set
            {
                steuernr = value;
            }
        }
        /// <summary>
        /// The only setter here routed through SetPropValue with the property name; loading writes
        /// the field directly and skips it.
        /// </summary>
        public int Eiblfdnr
        {
            get { return eiblfdnr; }
            set { eiblfdnr = SetPropValue("Eiblfdnr", eiblfdnr, value); }
        }
        /// <summary>
        /// Five free text fields with no rules of their own; null columns load as "".
        /// </summary>
        public string Frei1
        {
            get { return frei1; }
            set
            {
                frei1 = value;
            }
        }
        public string Frei2
        {
            get { return frei2; }
            set
            {
                frei2 = value;
            }
        }
        public string Frei3
        {
            get { return frei3; }
            set
            {
                frei3 = value;
            }
        }
        public string Frei4
        {
            get { return frei4; }
            set
            {
                frei4 = value;
            }
        }
        public string Frei5
        {
            get { return frei5; }
            set
            {
                frei5 = value;
            }
        }
        #endregion

        /// <summary>
        /// Each case writes the field, not the property, so no setter logic runs during load;
        /// returning true marks the column as consumed.
        /// </summary>
        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            switch (propName)
            {
                // Unlike the other columns, BEZEICHNUNG has no IsDBNull check and is read as a
                // 16-bit integer.
                case "BEZEICHNUNG": bezeichnung = reader.GetInt16(index); return true;
                case "UIDNR": uidnr = reader.IsDBNull(index) ? "" : reader.GetString(index); ; return true;
                case "FIRMENBUCHNR": firmenbuchnr = reader.IsDBNull(index) ? "" : reader.GetString(index); ; return true;
                case "CREDITORID": creditorId = reader.IsDBNull(index) ? "" : reader.GetString(index); ; return true;
                case "BETRIEBNR": betriebnr = reader.IsDBNull(index) ? "" : reader.GetString(index); ; return true;
                case "HDBUSER": hdbuser = reader.IsDBNull(index) ? "" : reader.GetString(index); ; return true;
                case "HDBPASSWORT": hdbpasswort = reader.IsDBNull(index) ? "" : reader.GetString(index); ; return true;
                case "EIBLIEFERID": eibLieferid = reader.IsDBNull(index) ? "" : reader.GetString(index); ; return true;
                case "EIBUSER": eibuser = reader.IsDBNull(index) ? "" : reader.GetString(index); ; return true;
                case "EIBPASSWORT": eibpasswort = reader.IsDBNull(index) ? "" : reader.GetString(index); ; return true;
                case "STEUERNR": steuernr = reader.IsDBNull(index) ? "" : reader.GetString(index); ; return true;
                // A null running number loads as 0.
                case "EIBLFDNR": eiblfdnr = reader.IsDBNull(index) ? 0 : reader.GetInt32(index); ; return true;
                case "FREI1": frei1 = reader.IsDBNull(index) ? "" : reader.GetString(index); ; return true;
                case "FREI2": frei2 = reader.IsDBNull(index) ? "" : reader.GetString(index); ; return true;
                case "FREI3": frei3 = reader.IsDBNull(index) ? "" : reader.GetString(index); ; return true;
                case "FREI4": frei4 = reader.IsDBNull(index) ? "" : reader.GetString(index); ; return true;
                case "FREI5": frei5 = reader.IsDBNull(index) ? "" : reader.GetString(index); ; return true;
                default: return base.LoadProperty(reader, propName, index);
            }
        }
    }
}
