/*
 * Holds one party, extending a person record with its object, customer, stair, floor, door,
 * running number, object type, linked person and a sweep-card flag. LoadProperty fills these
 * fields from reader columns and passes any other column to the person base class. Setters store a
 * value only when it differs and Changed accepts it. GetChangeInfo, GetKey, GetName, Kurz, Lang
 * and Anzeige turn the location and Titelname into the key and the texts used through the
 * implemented interfaces.
 */
using System;
using System.Data;
using WNClassLibrary;
using MeldaVex.DBConnection;
using MeldaVex.Strings;

namespace QuaneNo.Records
{
    public class RecordPartei : RecPerson, IRecKennung, IRecObjekt, IPartei
    {
        private string geschoss;
        private bool kehrkarte;
        private string kunde;
        private short? lfdnr = null;
        private string objekt;
        private string objekttyp;
        private int? person;
        private string stiege;
        private string wgsnr;

        /// <summary>
        /// Like every setter here, this assigns only when IsEqual reports a difference and Changed
        /// returns true.
        /// </summary>
        public string Kunde
        {
            get => kunde;
            set
            {
                if (!kunde.IsEqual(value) && Changed("Kunde", value))
                    kunde = value;
            }
        }

        public string Stiege
        {
            get => stiege;
            set
            {
                if (!stiege.IsEqual(value) && Changed("Stiege", value))
                    stiege = value;
            }
        }

        public string Geschoss
        {
            get => geschoss;
            set
            {
                if (!geschoss.IsEqual(value) && Changed("Geschoss", value))
                    geschoss = value;
            }
        }

        public string Wgsnr
        {
            get => wgsnr;
            set
            {
                if (!wgsnr.IsEqual(value) && Changed("Wgsnr", value))
                    wgsnr = value;
            }
        }

        public short? Lfdnr
        {
            get => lfdnr;
            set
            {
                if (!lfdnr.IsEqual(value) && Changed("Lfdnr", value))
                    lfdnr = value;
            }
        }

        public string Objekttyp
        {
            get => objekttyp;
            set
            {
                if (!objekttyp.IsEqual(value) && Changed("Objekttyp", value))
                    objekttyp = value;
            }
        }

        public int? Person
        {
            get => person;
            set
            {
                if (!person.IsEqual(value) && Changed("Person", value))
                    person = value;
            }
        }

        public bool Kehrkarte
        {
            get => kehrkarte;
            set
            {
                if (!kehrkarte.IsEqual(value) && Changed("Kehrkarte", value))
                    kehrkarte = value;
            }
        }

        /// <summary>
        /// Gives the label "Kehrkarte" when the flag is set, and an empty string otherwise.
        /// </summary>
        public string StrKehrkarte
        {
            get
            {
                if (!kehrkarte)
                    return "";
                return "Kehrkarte";
            }
        }

        /// <summary>
        /// Returns "" only when all three parts are empty. Otherwise both slashes are always kept,
        /// so a door "5" alone gives "//5". Trim only removes whitespace at the ends.
        /// </summary>
        public string StiegeGeschossTuer
        {
            get
            {
                if (String.IsNullOrEmpty(stiege)
                    && String.IsNullOrEmpty(geschoss)
                    && String.IsNullOrEmpty(wgsnr))
                    return "";
                return (stiege + "/" + geschoss + "/" + wgsnr).Trim();
            }
        }

        public string Objekt
        {
            get => objekt;
            set
            {
                if (!objekt.IsEqual(value) && Changed("Objekt", value))
                    objekt = value;
            }
        }

        /// <summary>
        /// When there is no location, the result starts with a space followed by Titelname.
        /// </summary>
        public override string GetChangeInfo()
        {
            return StiegeGeschossTuer + " " + Titelname;
        }

        /// <summary>
        /// Assigns the fields directly, bypassing Changed. OBJEKT is read without a null check.
        /// KEHRKARTE is true only for the exact text "J", and a DB null gives false.
        /// </summary>
        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            switch (propName)
            {
                case "OBJEKT":
                    objekt = reader.GetString(index);
                    return true;
                case "KUNDE":
                    kunde = reader.IsDBNull(index) ? "" : reader.GetString(index);
                    return true;
                case "STIEGE":
                    stiege = reader.IsDBNull(index) ? "" : reader.GetString(index);
                    return true;
                case "GESCHOSS":
                    geschoss = reader.IsDBNull(index) ? "" : reader.GetString(index);
                    return true;
                case "WGSNR":
                    wgsnr = reader.IsDBNull(index) ? "" : reader.GetString(index);
                    return true;
                case "LFDNR":
                    lfdnr = reader.IsDBNull(index) ? null : (short?)reader.GetInt16(index);
                    return true;
                case "OBJEKTTYP":
                    objekttyp = reader.IsDBNull(index) ? "" : reader.GetString(index);
                    return true;
                case "PERSON":
                    person = reader.IsDBNull(index) ? null : (int?)reader.GetInt32(index);
                    return true;
                case "KEHRKARTE":
                    kehrkarte = !reader.IsDBNull(index) && reader.GetString(index) == "J";
                    return true;

                default:
                    return base.LoadProperty(reader, propName, index);
            }
        }

        /// <summary>
        /// The key is the inherited Id.
        /// </summary>
        public override object GetKey()
        {
            return base.Id;
        }

        public override object GetName()
        {
            return Titelname;
        }

        /// <summary>
        /// A missing Id gives -1 instead of null, so callers get a plain int.
        /// </summary>
        public int RecId()
        {
            if (Id == null)
                return -1;
            return (int)Id;
        }

        public string Kurz()
        {
            // A null Lfdnr gives an empty string, because Nullable.ToString returns "" when there
            // is no value.
            return Lfdnr.ToString();
        }

        public string Lang()
        {
            return Titelname;
        }

        /// <summary>
        /// Anzeige gives the same text as GetChangeInfo: the location, a space and Titelname.
        /// </summary>
        public string Anzeige => GetChangeInfo();
    }
}
