/*
 * Holds one object's contact and address data together with its exported appointments, serialized
 * into Kehrtermine.xml. CopyPerson fills the person fields through the base class's CopyFrom.
 * Termine, HkTermin and Objekt are then set by the FTP export. SetHausNr splits a house number
 * string into a numeric part and a suffix.
 */
namespace FTPTransfer.Engine
{
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using WNClassLibrary;
    using ValreVio;
    using QuaneNo.Records;
    using MeldaVex.DBConnection;

    [Serializable]
    public class RecordTerminExchange : RecordId, IRecPerson, IRecAnschrift, IRecBase, IRec
    {
        private short emailpermission;
        private short smsIndex;

        /// <summary>
        /// Delegates to the base class's CopyFrom.
        /// </summary>
        public void CopyPerson(IRecPerson record)
        {
            base.CopyFrom(record);
        }

        /// <summary>
        /// Uses GetFirstNotNumber as the split index. A result of 0 stores the whole string as
        /// suffix text and clears Hnr. Otherwise the leading part is parsed as a short, so "12a"
        /// with index 2 gives Hnr 12 and Hnrtxt "a".
        /// </summary>
        public void SetHausNr(string value)
        {
            int firstNotNumber = value.GetFirstNotNumber();
            if (firstNotNumber == 0)
            {
                this.Hnr = null;
                this.Hnrtxt = value;
            }
            else
            {
                // A parse failure, such as a number above 32767, is swallowed, and both Hnr and
                // Hnrtxt keep their previous values.
                try
                {
                    this.Hnr = new short?(short.Parse(value.Substring(0, firstNotNumber)));
                    this.Hnrtxt = value.Substring(firstNotNumber, value.Length - firstNotNumber);
                }
                catch
                {
                }
            }
        }

        public string Objekt { get; set; }

        public RecordFtpTermin HkTermin { get; set; }

        /// <summary>
        /// Initialized so that the export can call Termine.Add without creating the list first.
        /// </summary>
        public RecordList<RecordFtpTermin> Termine { get; set; } = new RecordList<RecordFtpTermin>();

        public string Anrede { get; set; }

        public string Titel { get; set; }

        public string Vorname { get; set; }

        public string Name1 { get; set; }

        public string Name2 { get; set; }

        public string Name3 { get; set; }

        public string Strasse { get; set; }

        public string Hausnr { get; set; }

        public string Plz { get; set; }

        public string Ort { get; set; }

        /// <summary>
        /// Staat and Bezirk are get-only and never assigned here, so XmlSerializer skips them.
        /// </summary>
        public string Staat { get; }

        public string Bezirk { get; }

        public int? OrtId { get; set; }

        [XmlIgnore]
        public string Suchname { get; }

        [XmlIgnore]
        public string Titelname { get; }

        [XmlIgnore]
        public string StrAdresse { get; }

        public string Vorwahl { get; set; }

        [XmlIgnore]
        public string Mobile { get; }

        [XmlIgnore]
        public string Telefon { get; }

        public int? Adresse { get; set; }

        public string Tel1 { get; set; }

        public string Tel2 { get; set; }

        public string Tel3 { get; set; }

        public string Email { get; set; }

        public int? Blz { get; set; }

        public string Ktonr { get; set; }

        public string Fax { get; set; }

        public short? Hnr { get; set; }

        public string Hnrtxt { get; set; }

        public string Www { get; set; }

        public string Kennwort { get; set; }

        /// <summary>
        /// Null is stored as 0 and the getter never returns null. The XML therefore shows 0 where
        /// the source had no value.
        /// </summary>
        public short? Smsindex
        {
            get=>new short?(smsIndex);

            set =>
                smsIndex = value.GetValueOrDefault();
        }

        public string Email2 { get; set; }

        public short? Emailpermission
        {
            get =>
                new short?(emailpermission);

            set =>
                emailpermission = value.GetValueOrDefault();
        }

        public bool Sms1 { get; set; }

        public bool Sms2 { get; set; }

        public bool Sms3 { get; set; }

        public bool SmsEmail { get; set; }
    }
}
