/*
 * Represents a chimney row together with extra columns such as Stiege, Geschoss, Wgsnr and the Ben
 * name parts. LoadProperty reads those columns straight into private fields and derives
 * CeZeichenVorh from Cezeichen, while every other column goes to the base record. The display
 * members build on these fields: StiegeGeschossTuer and BenTitelname feed ToString, which Anzeige
 * returns, and the selection key, name and short text all use Bezeichnung.
 */
using WNClassLibrary;
using MeldaVex.DBConnection;
using System.Data;
using System;
using ValreVio;
using WNInterfaces;
using System.Text;

namespace QuaneNo.Records
{
    /// <summary>
    /// Zeile die Information eines Rauchfangs enthaelt
    /// </summary>
    public class RecordFang : ERauchfang, IRecKennung, ISelectable, IRecObjekt
    {
        /// <summary>
        /// Set from Cezeichen on load without change tracking; only the setter goes through
        /// Changed.
        /// </summary>
        bool ceZeichenVorh;
        short? lfdNr;
        public string benVorname;
        public string benTitel;
        public string benName1;
        string stiege;
        string geschoss;
        string wgsnr;

        public string BenVorname => benVorname;
        public string BenTitel => benTitel;
        public string BenName1 => benName1;

        /// <summary>
        /// Joins title, first name and name with spaces and trims the ends, e.g. null, "A", "B"
        /// gives "A B"; a missing middle part leaves a double space inside.
        /// </summary>
        public string BenTitelname { get { return (BenTitel + " " + BenVorname + " " + BenName1).Trim(); } }

        //Properties

        public bool CeZeichenVorh
        {
            get { return ceZeichenVorh; }
            set
            {
                // The field changes only when the value differs and Changed accepts it.
                if (!MhFunctions.IsEqual(ceZeichenVorh, value))
                {
                    if (Changed(nameof(CeZeichenVorh), value, true))
                    {
                        ceZeichenVorh = value;
                    }
                }
            }
        }
        public short? LfdNr => lfdNr;
        public string Stiege => stiege;
        public string Geschoss => geschoss;
        public string Wgsnr => wgsnr;
        public string StiegeGeschossTuer
        {
            get
            {
                // Stiege "1", Geschoss "2", Wgsnr "3" gives "1/2/3"; without Stiege "2/3"; with
                // neither Stiege nor Geschoss just "3".
                var ret = string.IsNullOrEmpty(Stiege) ? Geschoss : Stiege + "/" + Geschoss;
                if (!string.IsNullOrEmpty(ret))
                    ret = ret + "/" + Wgsnr;
                else
                    ret = Wgsnr;
                return ret;
            }
        }

        #region ISelectable
        public override object GetKey()
        {
            return Bezeichnung;
        }
        public override object GetName()
        {
            return Bezeichnung;
        }
        #endregion

        #region IRecKennung
        public int RecId()
        {
            // -1 when Id is null.
            return Id ?? -1;
        }

        public string Kurz()
        {
            return Bezeichnung;
        }

        public string Lang()
        {
            return Typbezeichnung;
        }

        public override string ToString()
        {
            // The bracketed part is appended only when Parteiid is set, e.g. "K1 (1/2/3:A B)".
            var partner = "";
            if (Parteiid != null)
                partner = " (" + StiegeGeschossTuer + ":" + BenTitelname + ")";
            return Bezeichnung + partner;
        }

        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            // Column names arrive in upper case; each handled case returns true so the base does
            // not load it again, and null columns become null fields.
            switch (propName)
            {
                case "CEZEICHEN":
                    base.LoadProperty(reader, propName, index);
                    // The base loads Cezeichen first, so the flag reflects the freshly read value.
                    ceZeichenVorh = !string.IsNullOrEmpty(Cezeichen);
                    return true;

                case "LFDNR":
                    lfdNr = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
                    return true;
                case "STIEGE":
                    stiege = reader.IsDBNull(index) ? null : reader.GetString(index);
                    return true;
                case "GESCHOSS":
                    geschoss = reader.IsDBNull(index) ? null : reader.GetString(index);
                    return true;
                case "WGSNR":
                    wgsnr = reader.IsDBNull(index) ? null : reader.GetString(index);
                    return true;
                case "BENVORNAME":
                    benVorname = reader.IsDBNull(index) ? null : reader.GetString(index);
                    return true;
                case "BENTITEL":
                    benTitel = reader.IsDBNull(index) ? null : reader.GetString(index);
                    return true;
                case "BENNAME1":
                    benName1 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    return true;
                default:
                    return base.LoadProperty(reader, propName, index);
            }
        }

        #endregion

        public string Anzeige => ToString();

    }
}
