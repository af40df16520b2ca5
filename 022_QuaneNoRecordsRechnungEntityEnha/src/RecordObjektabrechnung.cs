/*
 * Represents one object's part of an invoice: its address data, its linked object view, and its
 * service lines. The service lines are loaded lazily on first access through a detail table keyed
 * by the invoice and object values. Each loaded line is given this record as its owner. The record
 * also serves as an address source through IRecAnschrift, mapping that interface onto its own
 * fields.
 */
using System;
using ValreVio;
using MeldaVex.DBConnection;
using WNClassLibrary;
using WNClassLibrary.Base;

namespace QuaneNo.Records.Rechnung.EntityEnhanced
{
    public class RecordObjektabrechnung : EObjektabrechnung, IRecAnschrift
    {
        private RecordList<RecordLeistungsabrechnung> leistungsabrechnung;
        private EVwObjekt vwObjekt;

        public EVwObjekt VwObjekt
        {
            get { return vwObjekt; }
        }

        public RecordList<RecordLeistungsabrechnung> Leistungsabrechnung
        {
            // The result is cached in the field, including the empty list returned for a record
            // that is still being inserted.
            get { return leistungsabrechnung ?? (leistungsabrechnung = LoadLeistungsabrechnung()); }
        }


        /// <summary>
        /// Keeps a typed reference to the object view when the framework registers it under
        /// "VWOBJEKT", after the base class has stored it.
        /// </summary>
        protected override void RegisterSubRecord(string name, IRecBase subRec)
        {
            base.RegisterSubRecord(name, subRec);

            if (subRec is EVwObjekt && name.Equals("VWOBJEKT"))
            {
                vwObjekt = (EVwObjekt)subRec;
            }
        }

        private RecordList<RecordLeistungsabrechnung> LoadLeistungsabrechnung()
        {
            // A record that has not been inserted yet has no stored lines, so no query is run.
            if (UpdateState == UpdateStates.Insert)
                return new RecordList<RecordLeistungsabrechnung>();

            TableDescription td = Table.GetDetailTable("LEISTUNGSABRECHNUNG");
            RecordList<RecordLeistungsabrechnung> recordList = new RecordList<RecordLeistungsabrechnung>(RecordList.DbConn, td);
            // Forwards the list's before-load event to this record's own list, if it has one, so
            // the same pre-load handling applies to the detail lines.
            recordList.OnBeforeLoad += (sender, args) => { RecordList?.DoBeforeLoad(args.RecList, args.Transaction); };

            // Without a detail table description the list is returned empty and never loaded.
            if (td == null)
                return recordList;

            td.GetParameterByName("@Rechnung").Value = Rechnung;
            td.GetParameterByName("@Objekt").Value = Objekt;

            recordList.Load();

            foreach (RecordLeistungsabrechnung rec in recordList)
            {
                rec.OwnerRecord = this;
            }

            return recordList;
        }

        /// <summary>
        /// Example: Strasse "Hauptstr" and Hausnr "5" give "Hauptstr 5". A missing house number
        /// leaves no trailing space.
        /// </summary>
        public string StrAdresse => ($"{Strasse} {Hausnr}").Trim();

        /// <summary>
        /// The object's amount with its tax (Betrag is the net amount), as the grid shows it.
        /// </summary>
        public decimal Brutto => Math.Round(Convert.ToDecimal((Betrag ?? 0) + (Ust ?? 0)), 2);

        /// <summary>
        /// Bezirk, Tel1 and Email always return null for an object billing.
        /// </summary>
        public string Bezirk
        {
            get
            {
                return null;
            }
        }

        public string Tel1
        {
            get
            {
                return null;
            }
        }

        public string Email
        {
            get
            {
                return null;
            }
        }
        /// <summary>
        /// Explicit interface members forward to this record's own properties. Titelname and Staat
        /// can only be read through the interface.
        /// </summary>
        string IRecAnschrift.Strasse { get { return Strasse; } set { Strasse = value; } }
        string IRecAnschrift.Titelname { get { return Titelname; }  }
        string IRecAnschrift.Name1 { get { return Name1; } set { Name1 = value; } }
        string IRecAnschrift.Name2 { get { return Name2; } set { Name2 = value; } }
        string IRecAnschrift.Name3 { get { return Name3; } set { Name3 = value; } }
        string IRecAnschrift.Titel { get { return Titel; } set { Titel = value; } }
        string IRecAnschrift.Anrede { get { return Anrede; } set { Anrede = value; } }
        string IRecAnschrift.Vorname { get { return Vorname; } set { Vorname = value; } }
        short? IRecAnschrift.Hnr { get { return Hnr; } set { Hnr = value; } }
        string IRecAnschrift.Hnrtxt { get { return Hnrtxt; } set { Hnrtxt = value; } }
        string IRecAnschrift.Hausnr { get { return Hausnr; } set { Hausnr = value; } }
        string IRecAnschrift.Plz { get { return Plz; } set { Plz = value; } }
        string IRecAnschrift.Ort { get { return Ort; } set { Ort = value; } }
        string IRecAnschrift.Staat { get { return Staat; }  }
    }
}
