/*
 * Holds one object row on top of RecPerson and serves IRecMaster through GetName, GetObjekt and
 * GetAdresse. A loader calls LoadProperty once per column and then AfterLoadedProperties, which
 * fills Monat from an external object when no month was read. Several cases read fields set by
 * earlier columns, so STATUSID and LETZTEKEHRUNG must come before KEHRDATUM and OBJSTATUSID for
 * their rules to apply. Public setters pass through Changed or SetPropValue, while LoadProperty
 * and RefreshArbeitsstatus write the fields directly.
 */
using System;
using System.Text;
using System.Data;
using MeldaVex.DBConnection;
using WNClassLibrary;

namespace QuaneNo.Records
{
    public class RecordObjektBase : RecPerson, IRecMaster
    {
        string arbeitsstatus;
        DateTime? aufnahme;
        short? jahr;
        string kehrbuch;
        string kunde;
        DateTime? letztekehrung;
        DateTime? letztertermin1;
        DateTime? letztertermin2;
        DateTime? letzterTermin3;
        DateTime? letztertermin4;
        DateTime? letztertermin5;
        DateTime? letztertermin6;
        DateTime? letztertermin7;
        short monat;
        string objekt;
        int? statusid;
        int? kennfarbe;
        string terminstatus;
        /// <summary>
        /// Set only by SetManuellFaellig and read through the protected TempIndex getter.
        /// </summary>
        int? tempIndex; 
        DateTime? kehrversuchdatum;
        bool kehrversuch; // automatische Berechnung: Datum der Kehrung ist in den letzten 10 Tagen
        int? terminId;
        int? parteiid;
        public RecordObjektBase()
        {
            statusid = null; // unbestimmter status ist immer faellig
            monat = 0; // ohne Angabe ist immer faellig
        }
        protected int? TempIndex
        {
            get { return tempIndex; }
        }
        public DateTime? Aufnahme
        {
            get { return aufnahme; }
            // Most setters in this class follow this pattern: Changed is called only when
            // MhFunctions.IsEqual reports a difference, and the field changes only if Changed
            // returns true.
            set
            {
                if (!MhFunctions.IsEqual(aufnahme, value))
                    if (Changed("Aufnahme", value))
                    {
                        aufnahme = value;
                    }
            }
        }

        /* für Sortierung */
        protected DateTime? Kehrversuchdatum
        {
            get { return kehrversuchdatum; }
        }
        public string AnzahlVon
        {
            get
            {
                // Compares characters by code: each one at '2' or above adds to the second number,
                // and each at '4' or above also adds to the first. Example: "012450000000" has 2,
                // 4 and 5 at or above '2', and 4 and 5 at or above '4', giving "2/3". The loaded
                // default of twelve zeros gives "0/0".
                if (String.IsNullOrEmpty(arbeitsstatus))
                    return null;
                int kehrcount = 0;
                int soeerstatus = 0;
                foreach (var status in arbeitsstatus)
                {
                    if (status >= '2')
                        soeerstatus++;
                    if (status >= '4')
                        kehrcount++;
                }
                return kehrcount.ToString() + "/" + soeerstatus.ToString();
            }
        }
        public string AdresseEnh
        {
            get
            {
                // When AnzahlVon is null, the concatenation treats it as empty, so the result
                // starts with a space.
                return this.AnzahlVon + " " + this.StrAdresse;
            }
        }
        public string Kehrbuch
        {
            get
            {
                return kehrbuch;
            }
            set
            {
                if (!MhFunctions.IsEqual(kehrbuch, value))
                    if (Changed("Kehrbuch", value))
                    {
                        kehrbuch = value;
                    }
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public bool Kehrversuch { get { return kehrversuch; } }
        /// <summary>
        /// Read-only; only LoadProperty sets it, from the TERMINID column.
        /// </summary>
        public int? TerminId { get { return terminId; } }
        public string Objekt
        {
            get
            {
                return objekt;
            }
            set
            {
                if (!MhFunctions.IsEqual(objekt, value))
                    if (Changed("Objekt", value))
                    {
                        objekt = value;
                    }
            }
        }
        public string Kunde
        {
            get
            {
                return kunde;
            }
            set
            {
                if (!MhFunctions.IsEqual(kunde, value))
                    if (Changed("Kunde", value))
                    {
                        kunde = value;
                    }
            }
        }
        public short? Jahr
        {
            get { return jahr; }
            set
            {
                // Comparison and notification go through SetPropValue, whose return value becomes
                // the new field value.
                jahr = (short?)SetPropValue("Jahr", jahr, value, true);
            }
        }
        public string Arbeitsstatus
        {
            get
            {
                return arbeitsstatus;
            }
            set
            {
                if (!MhFunctions.IsEqual(arbeitsstatus, value))
                    if (Changed("Arbeitsstatus", value))
                    {
                        arbeitsstatus = value;
                    }
            }
        }
        public string Terminstatus
        {
            get
            {
                return terminstatus;
            }
            set
            {
                if (!MhFunctions.IsEqual(terminstatus, value))
                    if (Changed("Terminstatus", value))
                    {
                        terminstatus = value;
                    }
            }
        }
        public DateTime? Letztekehrung
        {
            get
            {
                return letztekehrung;
            }
            set
            {
                if (!MhFunctions.IsEqual(letztekehrung, value))
                    if (Changed("Letztekehrung", value))
                    {
                        letztekehrung = value;
                    }
            }
        }
        /// <summary>
        /// Letztertermin1 to Letztertermin7 share this pattern and are loaded from LETZTERTERMIN1
        /// to LETZTERTERMIN7.
        /// </summary>
        public DateTime? Letztertermin1
        {
            get
            {
                return letztertermin1;
            }
            set
            {
                if (!MhFunctions.IsEqual(letztertermin1, value))
                    if (Changed("Letztertermin1", value))
                    {
                        letztertermin1 = value;
                    }
            }
        }
        public DateTime? Letztertermin2
        {
            get { return letztertermin2; }
            set
            {
                if (!MhFunctions.IsEqual(letztertermin2, value))
                    if (Changed("Letztertermin2", value))
                    {
                        letztertermin2 = value;
                    }
            }
        }
        public DateTime? Letztertermin3
        {
            get { return letzterTermin3; }
            set
            {
                if (!MhFunctions.IsEqual(letzterTermin3, value))
                    if (Changed("Letztertermin3", value))
                    {
                        letzterTermin3 = value;
                    }
            }
        }
        public DateTime? Letztertermin4
        {
            get { return letztertermin4; }
            set
            {
                if (!MhFunctions.IsEqual(letztertermin4, value))
                    if (Changed("Letztertermin4", value))
                    {
                        letztertermin4 = value;
                    }
            }
        }
        public DateTime? Letztertermin5
        {
            get { return letztertermin5; }
            set
            {
                if (!MhFunctions.IsEqual(letztertermin5, value))
                    if (Changed("Letztertermin5", value))
                    {
                        letztertermin5 = value;
                    }
            }
        }
        public DateTime? Letztertermin6
        {
            get { return letztertermin6; }
            set
            {
                if (!MhFunctions.IsEqual(letztertermin6, value))
                    if (Changed("Letztertermin6", value))
                    {
                        letztertermin6 = value;
                    }
            }
        }
        public DateTime? Letztertermin7
        {
            get { return letztertermin7; }
            set
            {
                if (!MhFunctions.IsEqual(letztertermin7, value))
                    if (Changed("Letztertermin7", value))
                    {
                        letztertermin7 = value;
                    }
            }
        }
        public DateTime? Kehrdatum { get; set; } // computed in LoadProperty
        public int? Parteiid { get { return parteiid; } }
        /// <summary>
        /// Plain auto-property; nothing in this class sets or reads it.
        /// </summary>
        public bool IstSubTermin { get; set; }
        public short Monat
        {
            get
            {
                return monat;
            }
            set
            {
                if (!MhFunctions.IsEqual(monat, value))
                    if (Changed("Monat", value))
                    {
                        monat = value;
                    }
            }
        }
        public int? Kennfarbe
        {
            get { return kennfarbe; }
            set
            {
                // Kennfarbe and Statusid pass false as a third argument to Changed, unlike the
                // other setters.
                if (!MhFunctions.IsEqual(kennfarbe, value))
                    if (Changed("Kennfarbe", value, false))
                    {
                        kennfarbe = value;
                    }
            }
        }
        // Statuskennung
        public int? Statusid
        {
            get { return statusid; }
            set
            {
                if (!MhFunctions.IsEqual(statusid, value))
                    if (Changed("Statusid", value, false))
                    {
                        statusid = value;
                    }
            }
        }
        public void SetManuellFaellig(int? templateIndex)
        {
            // Only stores the index; nothing else in this class uses it besides the TempIndex
            // getter.
            tempIndex = templateIndex;
        }
        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            switch (propName)
            {
                case "KEHRBUCH": 
                    // A null Kehrbuch loads as "" and other values are trimmed, while a null Kunde
                    // stays null.
                    kehrbuch = reader.IsDBNull(index) ? "" : reader.GetString(index).Trim();
                    return true;
                case "OBJEKT":
                // Both column names fill objekt; if a row has both, the later column wins.
                case "NUMMER":
                    objekt = reader.GetString(index);
                    return true;
                case "KUNDE":
                    kunde = reader.IsDBNull(index) ? null : reader.GetString(index);
                    return true;
                case "PARTEIID":
                    parteiid = reader.IsDBNull(index) ? null : (int?)reader.GetInt32(index);
                    return true;
                case "JAHR":
                    jahr = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
                    return true;
                case "TERMINID": // OTerminlist
                    terminId = reader.IsDBNull(index) ? null : (int?)reader.GetInt32(index);
                    return true;
                case "LETZTEKEHRUNG":
                    letztekehrung = reader.IsDBNull(index) ? (DateTime?)null : reader.GetDateTime(index);
                    return true;
                case "KEHRDATUM":
                    // Applies only to IRecTerminListe records with a Datum whose letztekehrung is
                    // still null, either not loaded or DB null. KEHRDATUM is then taken as
                    // letztekehrung unless it lies more than 14 days before Datum. Example: with
                    // Datum on day 30, the cutoff is day 16, so a KEHRDATUM on day 10 of the same
                    // month is dropped and one on day 20 is kept.
                    if (letztekehrung == null && this is IRecTerminListe && (this as IRecTerminListe).Datum != null)
                    {
                        letztekehrung = reader.IsDBNull(index) ? (DateTime?)null : reader.GetDateTime(index);
                        // Repeats the Datum check above; a null letztekehrung compares false and
                        // so stays null.
                        if (((IRecTerminListe)this).Datum != null)
                            if (letztekehrung < ((IRecTerminListe)this).Datum.Value.AddDays(-14))
                                letztekehrung = null;
                    }
                    // Kehrdatum always gets the column value. If Statusid is already 103, the
                    // value moves to kehrversuchdatum and Kehrdatum is cleared. A STATUSID read
                    // after this column does not trigger the move.
                    this.Kehrdatum = reader.IsDBNull(index) ? (DateTime?)null : reader.GetDateTime(index);
                    if (this.Statusid == 103)
                    {
                        this.kehrversuchdatum = this.Kehrdatum;
                        this.Kehrdatum = null;
                    }
                    return true;
                
                case "OBJSTATUSID": // Fehlstatus ist faellig
                    short? statId = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
                    // wenn Objektstatus fehlt und es war eine Kehrung dann vorbelegen (is faellig bei PATT)
                    if (statusid == null && letztekehrung != null)
                        statusid = statId;

                    // Example: for a Letztekehrung at midnight nine days before today, adding ten
                    // days gives tomorrow, which is after today, so kehrversuch becomes true.
                    // Exactly midnight ten days ago gives today, which is not later, so it stays
                    // false. The flag is only ever set, never cleared.
                    if (statId == 103) // if Fehlstatus && Kehrdatum <= 10 Tage
                        if (Letztekehrung != null && Letztekehrung.Value.AddDays(10) > DateTime.Today)
                            kehrversuch = true;

                    return true;
                case "MONAT":
                    // A null month loads as 0, which AfterLoadedProperties then tries to replace.
                    monat = reader.IsDBNull(index) ? (short)0 : reader.GetInt16(index);
                    return true;
                case "STATUSID":
                    statusid = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    return true;
                case "KENNFARBE":
                    kennfarbe = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    return true;
                case "ARBEITSSTATUS":
                    // Null status strings default to zeros, twelve for Arbeitsstatus and seven for
                    // Terminstatus, so AnzahlVon yields "0/0" instead of null.
                    arbeitsstatus = reader.IsDBNull(index) ? "000000000000" : reader.GetString(index);
                    return true;
                case "TERMINSTATUS":
                    terminstatus = reader.IsDBNull(index) ? "0000000" : reader.GetString(index);
                    return true;
                case "LETZTERTERMIN1":
                    letztertermin1 = reader.IsDBNull(index) ? (DateTime?)null : reader.GetDateTime(index);
                    return true;
                case "LETZTERTERMIN2":
                    letztertermin2 = reader.IsDBNull(index) ? (DateTime?)null : reader.GetDateTime(index);
                    return true;
                case "LETZTERTERMIN3":
                    letzterTermin3 = reader.IsDBNull(index) ? (DateTime?)null : reader.GetDateTime(index);
                    return true;
                case "LETZTERTERMIN4":
                    letztertermin4 = reader.IsDBNull(index) ? (DateTime?)null : reader.GetDateTime(index);
                    return true;
                case "LETZTERTERMIN5":
                    letztertermin5 = reader.IsDBNull(index) ? (DateTime?)null : reader.GetDateTime(index);
                    return true;
                case "LETZTERTERMIN6":
                    letztertermin6 = reader.IsDBNull(index) ? (DateTime?)null : reader.GetDateTime(index);
                    return true;
                case "LETZTERTERMIN7":
                    letztertermin7 = reader.IsDBNull(index) ? (DateTime?)null : reader.GetDateTime(index);
                    return true;
                case "AUFNAHME":
                    aufnahme = reader.IsDBNull(index) ? (DateTime?)null : reader.GetDateTime(index);
                    return true;
                
                default:
                    // Any other column name is handed to RecPerson, and its result is returned
                    // unchanged.
                    return base.LoadProperty(reader, propName, index);
            }
        }
        public void RefreshArbeitsstatus(string arbStatus, string termStatus)
        {
            // Writes the fields without calling Changed; a null or empty argument leaves the
            // current value in place.
            if (!String.IsNullOrEmpty(arbStatus))
                arbeitsstatus = arbStatus;
            if (!String.IsNullOrEmpty(termStatus))
                terminstatus = termStatus;
        }
        protected override void AfterLoadedProperties(IDataReader reader)
        {
            if (monat == 0)
            {
                object o = this.GetExternalObject("Monat");
                // The external value must be null or a boxed short. Null gives 0, and any other
                // boxed type makes the unboxing cast throw InvalidCastException.
                this.monat = (short?)o ?? 0;
            }
        }
        // shortcuts
        public override object GetName()
        {
            // Titelname is inherited from the base class.
            return this.Titelname;
        }
        public string GetObjekt()
        {
            return this.Objekt;
        }
        public string GetAdresse()
        {
            return this.StrAdresse;
        }
        /// <summary>
        /// Does nothing here; derived records can override it.
        /// </summary>
        public virtual void SetDatum(DateTime datum)
        {
        }
    }
}
