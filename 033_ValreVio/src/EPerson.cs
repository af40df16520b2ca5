/*
 * Maps twenty-seven columns onto a DiPerson item that is created on first access. Each column is
 * exposed through a property that reads the item and writes through SetPropValue. LoadProperty
 * fills the item one column at a time and decodes the four Sms flags from "J" text. It passes
 * unknown names to the base loader. Unlike in EObjektabrechnung, Titelname and Hausnr here are
 * plain stored columns, so nothing keeps them in step with Titel, Vorname, Name1, Hnr or Hnrtxt.
 */
using System;
using System.Data;
using MeldaVex.DBConnection;

namespace ValreVio
{
    /// <summary>
    /// Every property carries DbProperty and has a matching case in LoadProperty. The four bool
    /// flags are the only ones declared with a type argument, DataBaseTypes.Bool.
    /// </summary>
    public class DiPerson : DiId
    {
        [DbProperty]
        public string Name1 { get; set; }

        [DbProperty]
        public string Name2 { get; set; }

        [DbProperty]
        public string Name3 { get; set; }

        [DbProperty]
        public string Titel { get; set; }

        [DbProperty]
        public string Anrede { get; set; }

        [DbProperty]
        public string Vorname { get; set; }

        /// <summary>
        /// Titelname is stored as its own column, not derived, so changing Titel or Name1 leaves it
        /// as it was.
        /// </summary>
        [DbProperty]
        public string Titelname { get; set; }

        [DbProperty]
        public string Suchname { get; set; }

        [DbProperty]
        public int? Adresse { get; set; }

        [DbProperty]
        public short? Hnr { get; set; }

        [DbProperty]
        public string Hnrtxt { get; set; }

        /// <summary>
        /// Hausnr is also stored as its own column beside Hnr and Hnrtxt. Setting either part does
        /// not rebuild it, and setting Hausnr does not split it into them.
        /// </summary>
        [DbProperty]
        public string Hausnr { get; set; }

        [DbProperty]
        public string Tel1 { get; set; }

        [DbProperty]
        public string Tel2 { get; set; }

        [DbProperty]
        public string Tel3 { get; set; }

        [DbProperty]
        public string Fax { get; set; }

        [DbProperty]
        public string Email { get; set; }

        [DbProperty]
        public string Email2 { get; set; }

        [DbProperty]
        public short? Emailpermission { get; set; }

        [DbProperty]
        public short? Smsindex { get; set; }

        [DbProperty]
        public string Www { get; set; }

        [DbProperty]
        public string Kennwort { get; set; }

        /// <summary>
        /// The flag is a non-nullable bool, so a database null and any text other than "J" both end
        /// up as false when loaded.
        /// </summary>
        [DbProperty(DataBaseTypes.Bool)]
        public bool Sms1 { get; set; }

        [DbProperty(DataBaseTypes.Bool)]
        public bool Sms2 { get; set; }

        [DbProperty(DataBaseTypes.Bool)]
        public bool Sms3 { get; set; }

        [DbProperty(DataBaseTypes.Bool)]
        public bool SmsEmail { get; set; }

        [DbProperty]
        public int? Lastchangeid { get; set; }
    }

    public class EPerson : RecordId
    {
        private DiPerson ditem;

        /// <summary>
        /// Created on first access and cached, so the setters, the id methods and LoadProperty all
        /// change the same instance.
        /// </summary>
        public DiPerson Ditem
        {
            get { return ditem ?? (ditem = CreateDataItem() as DiPerson); }
        }

        protected override DiBase CreateDataItem()
        {
            return new DiPerson();
        }

        /// <summary>
        /// The as cast yields null, not an exception, when T is neither DiPerson nor one of its
        /// base types.
        /// </summary>
        public override T GetData<T>()
        {
            return Ditem as T;
        }


        /// <summary>
        /// The id is read from and written to the item directly, without SetPropValue.
        /// </summary>
        protected override int? IdGetter()
        {
            return Ditem.Id;
        }

        protected override void IdSetter(int? value)
        {
            Ditem.Id = value;
        }


        public string Name1
        {
            get { return Ditem.Name1; }
            // The item stores the return value of SetPropValue, given the name, the old value and
            // the new value. All stored properties below follow this pattern, including the bool
            // flags.
            set { Ditem.Name1 = SetPropValue("Name1", Ditem.Name1, value); }
        }


        public string Name2
        {
            get { return Ditem.Name2; }
            set { Ditem.Name2 = SetPropValue("Name2", Ditem.Name2, value); }
        }


        public string Name3
        {
            get { return Ditem.Name3; }
            set { Ditem.Name3 = SetPropValue("Name3", Ditem.Name3, value); }
        }


        public string Titel
        {
            get { return Ditem.Titel; }
            set { Ditem.Titel = SetPropValue("Titel", Ditem.Titel, value); }
        }


        public string Anrede
        {
            get { return Ditem.Anrede; }
            set { Ditem.Anrede = SetPropValue("Anrede", Ditem.Anrede, value); }
        }


        public string Vorname
        {
            get { return Ditem.Vorname; }
            set { Ditem.Vorname = SetPropValue("Vorname", Ditem.Vorname, value); }
        }


        public string Titelname
        {
            get { return Ditem.Titelname; }
            // This setter writes only the stored column. Changing Titel, Vorname or Name1 does not
            // touch it, so it must be set separately if it is to match them.
            set { Ditem.Titelname = SetPropValue("Titelname", Ditem.Titelname, value); }
        }


        public string Suchname
        {
            get { return Ditem.Suchname; }
            set { Ditem.Suchname = SetPropValue("Suchname", Ditem.Suchname, value); }
        }


        public int? Adresse
        {
            get { return Ditem.Adresse; }
            set { Ditem.Adresse = SetPropValue("Adresse", Ditem.Adresse, value); }
        }


        public short? Hnr
        {
            get { return Ditem.Hnr; }
            set { Ditem.Hnr = SetPropValue("Hnr", Ditem.Hnr, value); }
        }


        public string Hnrtxt
        {
            get { return Ditem.Hnrtxt; }
            set { Ditem.Hnrtxt = SetPropValue("Hnrtxt", Ditem.Hnrtxt, value); }
        }


        public string Hausnr
        {
            get { return Ditem.Hausnr; }
            // As with Titelname, this writes only its own column. Hnr and Hnrtxt keep whatever
            // values they already had.
            set { Ditem.Hausnr = SetPropValue("Hausnr", Ditem.Hausnr, value); }
        }


        public string Tel1
        {
            get { return Ditem.Tel1; }
            set { Ditem.Tel1 = SetPropValue("Tel1", Ditem.Tel1, value); }
        }


        public string Tel2
        {
            get { return Ditem.Tel2; }
            set { Ditem.Tel2 = SetPropValue("Tel2", Ditem.Tel2, value); }
        }


        public string Tel3
        {
            get { return Ditem.Tel3; }
            set { Ditem.Tel3 = SetPropValue("Tel3", Ditem.Tel3, value); }
        }


        public string Fax
        {
            get { return Ditem.Fax; }
            set { Ditem.Fax = SetPropValue("Fax", Ditem.Fax, value); }
        }


        public string Email
        {
            get { return Ditem.Email; }
            set { Ditem.Email = SetPropValue("Email", Ditem.Email, value); }
        }


        public string Email2
        {
            get { return Ditem.Email2; }
            set { Ditem.Email2 = SetPropValue("Email2", Ditem.Email2, value); }
        }


        public short? Emailpermission
        {
            get { return Ditem.Emailpermission; }
            set { Ditem.Emailpermission = SetPropValue("Emailpermission", Ditem.Emailpermission, value); }
        }


        public short? Smsindex
        {
            get { return Ditem.Smsindex; }
            set { Ditem.Smsindex = SetPropValue("Smsindex", Ditem.Smsindex, value); }
        }


        public string Www
        {
            get { return Ditem.Www; }
            set { Ditem.Www = SetPropValue("Www", Ditem.Www, value); }
        }


        public string Kennwort
        {
            get { return Ditem.Kennwort; }
            set { Ditem.Kennwort = SetPropValue("Kennwort", Ditem.Kennwort, value); }
        }


        public bool Sms1
        {
            get { return Ditem.Sms1; }
            // The value is held here as a plain bool. The "J" text appears only in LoadProperty.
            set { Ditem.Sms1 = SetPropValue("Sms1", Ditem.Sms1, value); }
        }


        public bool Sms2
        {
            get { return Ditem.Sms2; }
            set { Ditem.Sms2 = SetPropValue("Sms2", Ditem.Sms2, value); }
        }


        public bool Sms3
        {
            get { return Ditem.Sms3; }
            set { Ditem.Sms3 = SetPropValue("Sms3", Ditem.Sms3, value); }
        }


        public bool SmsEmail
        {
            get { return Ditem.SmsEmail; }
            set { Ditem.SmsEmail = SetPropValue("SmsEmail", Ditem.SmsEmail, value); }
        }


        public int? Lastchangeid
        {
            get { return Ditem.Lastchangeid; }
            set { Ditem.Lastchangeid = SetPropValue("Lastchangeid", Ditem.Lastchangeid, value); }
        }


        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            // The match is exact and case-sensitive on the CheckPrefix result. The twenty-seven
            // cases correspond one to one with the properties of DiPerson.
            switch (CheckPrefix(propName))
            {
                case "NAME1":
                    Ditem.Name1 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "NAME2":
                    Ditem.Name2 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "NAME3":
                    Ditem.Name3 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "TITEL":
                    Ditem.Titel = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "ANREDE":
                    Ditem.Anrede = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "VORNAME":
                    Ditem.Vorname = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "TITELNAME":
                    Ditem.Titelname = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "SUCHNAME":
                    Ditem.Suchname = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "ADRESSE":
                    // A database null stays null. Otherwise GetInt32 expects an integer column,
                    // and the same holds for LASTCHANGEID.
                    Ditem.Adresse = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "HNR":
                    // HNR, HNRTXT and HAUSNR are three independent reads. None of them is derived
                    // from the others.
                    Ditem.Hnr = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
                    break;
                case "HNRTXT":
                    Ditem.Hnrtxt = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "HAUSNR":
                    Ditem.Hausnr = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "TEL1":
                    Ditem.Tel1 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "TEL2":
                    Ditem.Tel2 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "TEL3":
                    Ditem.Tel3 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "FAX":
                    Ditem.Fax = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "EMAIL":
                    Ditem.Email = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "EMAIL2":
                    Ditem.Email2 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "EMAILPERMISSION":
                    // Emailpermission and Smsindex are read with GetInt16, so their columns must
                    // be readable as 16-bit integers.
                    Ditem.Emailpermission = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
                    break;
                case "SMSINDEX":
                    Ditem.Smsindex = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
                    break;
                case "WWW":
                    Ditem.Www = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "KENNWORT":
                    Ditem.Kennwort = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "SMS1":
                    // Only the exact text "J" gives true. Null, "N", "j" and "J " give false,
                    // since == is ordinal and case-sensitive. The same rule decodes Sms2, Sms3 and
                    // SmsEmail.
                    Ditem.Sms1 = !reader.IsDBNull(index) && reader.GetString(index) == "J";
                    break;
                case "SMS2":
                    Ditem.Sms2 = !reader.IsDBNull(index) && reader.GetString(index) == "J";
                    break;
                case "SMS3":
                    Ditem.Sms3 = !reader.IsDBNull(index) && reader.GetString(index) == "J";
                    break;
                case "SMSEMAIL":
                    Ditem.SmsEmail = !reader.IsDBNull(index) && reader.GetString(index) == "J";
                    break;
                case "LASTCHANGEID":
                    Ditem.Lastchangeid = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                default:
                    // Unknown names go to base.LoadProperty, and its answer is returned unchanged.
                    return base.LoadProperty(reader, propName, index);
            }
            // Reached only by the matched cases after their break. The default branch returns on
            // its own.
            return true;
        }
    }
}
