using WNClassLibrary;
using MeldaVex.DBConnection;
using System;
using System.Data;
using System.Text;

namespace ValreVio
{
    /// <summary>
    /// Datentabellen Klasse
    /// Quelle: Tabelle vw_termin
    /// </summary>
    public class EVwTermin : RecordId, IRecChangeInfo, IHasPartei, IRecTe, IRecObjekt, ITermin, ISelectable, IRec
  
    {
   
        /// <summary>
        /// Created on first access through Ditem rather than in a field initializer, so that
        /// CreateDataItem is what decides the instance. Every property, the Id accessors and
        /// LoadProperty go through Ditem, never through this field directly.
        /// </summary>
        private DiVwTermin ditem;

        /// <summary>
        /// Direkter Zugriff auf die physikalische Tabellenklasse
        /// </summary>
        public DiVwTermin Ditem
        {
            // The "as" cast returns null if CreateDataItem yields a type other than DiVwTermin. In
            // that case the field stays null and every access tries to create it again and then
            // fails on the null result, so an override of CreateDataItem must return a DiVwTermin.
            get { return ditem ?? (ditem = CreateDataItem() as DiVwTermin); }
        }

        /// <summary>
        /// Liefert ein anonymes Objekt das die selektierten Daten enthaelt.
        /// </summary>
        protected override DiBase CreateDataItem()
        {
            return new DiVwTermin();
        }

        /// <summary>
        /// Liefert ein Datenbankobjekt von gewünschtem Datentyp (in der Regel <code>DataItemBase</code> oder die Id Eigenschaft einer Person etc.)
        /// </summary>
        /// <typeparam name="T">Typ Ddatenklasse</typeparam>
        /// <returns>Datenklasse</returns>
        public override T GetData<T>()
        {
            // Returns null when T is not a type that the DiVwTermin instance can be cast to;
            // callers must check for null instead of expecting an exception.
            return ((object) Ditem) as T;
        }

        /// <summary>
        /// Direkter Zugriff auf das physikalische Datenbankobjekt.
        /// Liefert die Id dieses Datenobjekts. 
        /// </summary>
        /// <returns>null if not assigned</returns>
        protected override Int32? IdGetter()
        {
            // The Id is kept in the data item and not in the base class, so a record loaded from
            // the reader and the Terminid property both read the same value.
            return Ditem.Id;
        }

        /// <summary>
        /// Direkter Zugriff auf das physikalische Datenbankobjekt.
        /// Bestimmt bzw. overridewrite die Id dieses DAtenbankobjekts
        /// </summary>
        /// <param name="value">null if not assigned</param>
        protected override void IdSetter(Int32? value)
        {
            Ditem.Id = value;
        }

        /// <summary>
        /// The constructor writes straight to Ditem, not through the tracked properties, so these
        /// starting values are not recorded as user changes. Jahr starts at 0, which is outside the
        /// 1800 to 2200 range that InternalCheckValue accepts, so a new record keeps 0 only as long
        /// as nobody assigns Jahr through the property.
        /// </summary>
        public EVwTermin()
        {
            // The first access to Ditem here creates the data item, so the field is never null
            // after construction.
            Ditem.Datum = null;
            // The flags start as false, which matches what LoadProperty produces for a NULL or
            // non-"J" column.
            Ditem.Hk = false;
            Ditem.Jahr = 0;
            Ditem.Datumdurchfuehrung = null;
            Ditem.Kategorie = null;
            Ditem.Dosync = false;
            Ditem.Sortnr = 0;
            Ditem.Defaultperiode = 0;
        }
        /// <summary>
        /// Direkter Zugriff auf das physikalische Datenbankobjekt.
        /// Objekteigenschaft für DATUM.
        /// </summary>
        public DateTime? Datum
        {
            get { return Ditem.Datum; }
            // Every setter passes the property name exactly as spelled here. InternalCheckValue
            // compares the upper-cased name, so renaming a property means updating its case label
            // there too. Any validation, such as the 1940 lower bound for Datum, depends on that
            // match.
            set { Ditem.Datum = SetPropValue("Datum", Ditem.Datum, value, true); }
        }
    
        /// <summary>
        /// Direkter Zugriff auf das physikalische Datenbankobjekt.
        /// Objekteigenschaft für DATUMALT.
        /// </summary>
        public DateTime? Datumalt
        {
            get { return Ditem.Datumalt; }
            set { Ditem.Datumalt = SetPropValue("Datumalt", Ditem.Datumalt, value, true); }
        }
    
        /// <summary>
        /// Direkter Zugriff auf das physikalische Datenbankobjekt.
        /// Objekteigenschaft für OBJEKT.
        /// </summary>
        public string Objekt
        {
            get { return Ditem.Objekt; }
            set { Ditem.Objekt = SetPropValue("Objekt", Ditem.Objekt, value, true); }
        }
    
        /// <summary>
        /// Direkter Zugriff auf das physikalische Datenbankobjekt.
        /// Objekteigenschaft für REFERENZ.
        /// </summary>
        public string Referenz
        {
            get { return Ditem.Referenz; }
            set { Ditem.Referenz = SetPropValue("Referenz", Ditem.Referenz, value, true); }
        }
    
        /// <summary>
        /// Direkter Zugriff auf das physikalische Datenbankobjekt.
        /// Objekteigenschaft für HK.
        /// </summary>
        public bool Hk
        {
            get { return Ditem.Hk; }
            // This is stored as bool, but the column holds text. LoadProperty maps only "J" to
            // true, so any other stored value, including "j" or "Y", loads as false.
            set { Ditem.Hk = SetPropValue("Hk", Ditem.Hk, value, true); }
        }
    
        /// <summary>
        /// Direkter Zugriff auf das physikalische Datenbankobjekt.
        /// Objekteigenschaft für MITARBEITER.
        /// </summary>
        public string Mitarbeiter
        {
            get { return Ditem.Mitarbeiter; }
            set { Ditem.Mitarbeiter = SetPropValue("Mitarbeiter", Ditem.Mitarbeiter, value, true); }
        }
    
        /// <summary>
        /// Direkter Zugriff auf das physikalische Datenbankobjekt.
        /// Objekteigenschaft für TERMINTYP.
        /// </summary>
        public Int16? Termintyp
        {
            get { return Ditem.Termintyp; }
            set { Ditem.Termintyp = SetPropValue("Termintyp", Ditem.Termintyp, value, true); }
        }
    
        /// <summary>
        /// Direkter Zugriff auf das physikalische Datenbankobjekt.
        /// Objekteigenschaft für BEZEICHNUNG.
        /// </summary>
        public string Bezeichnung
        {
            get { return Ditem.Bezeichnung; }
            set { Ditem.Bezeichnung = SetPropValue("Bezeichnung", Ditem.Bezeichnung, value, true); }
        }
    
        /// <summary>
        /// Direkter Zugriff auf das physikalische Datenbankobjekt.
        /// Objekteigenschaft für TEXT.
        /// </summary>
        public string Text
        {
            get { return Ditem.Text; }
            set { Ditem.Text = SetPropValue("Text", Ditem.Text, value, true); }
        }
    
        /// <summary>
        /// Direkter Zugriff auf das physikalische Datenbankobjekt.
        /// Objekteigenschaft für ZEIT.
        /// </summary>
        public Int16? Zeit
        {
            get { return Ditem.Zeit; }
            set { Ditem.Zeit = SetPropValue("Zeit", Ditem.Zeit, value, true); }
        }
    
        /// <summary>
        /// Direkter Zugriff auf das physikalische Datenbankobjekt.
        /// Objekteigenschaft für REMINDER.
        /// </summary>
        public Int16? Reminder
        {
            get { return Ditem.Reminder; }
            set { Ditem.Reminder = SetPropValue("Reminder", Ditem.Reminder, value, true); }
        }
    
        /// <summary>
        /// Direkter Zugriff auf das physikalische Datenbankobjekt.
        /// Objekteigenschaft für REFERENZID.
        /// </summary>
        public Int32? Referenzid
        {
            get { return Ditem.Referenzid; }
            set { Ditem.Referenzid = SetPropValue("Referenzid", Ditem.Referenzid, value, true); }
        }
    
        /// <summary>
        /// Direkter Zugriff auf das physikalische Datenbankobjekt.
        /// Objekteigenschaft für PDFID.
        /// </summary>
        public Int32? Pdfid
        {
            get { return Ditem.Pdfid; }
            set { Ditem.Pdfid = SetPropValue("Pdfid", Ditem.Pdfid, value, true); }
        }
    
        /// <summary>
        /// Direkter Zugriff auf das physikalische Datenbankobjekt.
        /// Objekteigenschaft für ARCHIVID.
        /// </summary>
        public Int16? Archivid
        {
            get { return Ditem.Archivid; }
            set { Ditem.Archivid = SetPropValue("Archivid", Ditem.Archivid, value, true); }
        }
    
        /// <summary>
        /// Direkter Zugriff auf das physikalische Datenbankobjekt.
        /// Objekteigenschaft für STRINGFELD.
        /// </summary>
        public string Stringfeld
        {
            get { return Ditem.Stringfeld; }
            set { Ditem.Stringfeld = SetPropValue("Stringfeld", Ditem.Stringfeld, value, true); }
        }
    
        /// <summary>
        /// Direkter Zugriff auf das physikalische Datenbankobjekt.
        /// Objekteigenschaft für VONZEIT.
        /// </summary>
        public Int16? Vonzeit
        {
            get { return Ditem.Vonzeit; }
            set { Ditem.Vonzeit = SetPropValue("Vonzeit", Ditem.Vonzeit, value, true); }
        }
    
        /// <summary>
        /// Direkter Zugriff auf das physikalische Datenbankobjekt.
        /// Objekteigenschaft für BISZEIT.
        /// </summary>
        public Int16? Biszeit
        {
            get { return Ditem.Biszeit; }
            set { Ditem.Biszeit = SetPropValue("Biszeit", Ditem.Biszeit, value, true); }
        }
    
        /// <summary>
        /// Direkter Zugriff auf das physikalische Datenbankobjekt.
        /// Objekteigenschaft für PARTEIID.
        /// </summary>
        public Int32? Parteiid
        {
            get { return Ditem.Parteiid; }
            set { Ditem.Parteiid = SetPropValue("Parteiid", Ditem.Parteiid, value, true); }
        }
    
        /// <summary>
        /// Direkter Zugriff auf das physikalische Datenbankobjekt.
        /// Objekteigenschaft für MONAT.
        /// </summary>
        public Int16? Monat
        {
            get { return Ditem.Monat; }
            set { Ditem.Monat = SetPropValue("Monat", Ditem.Monat, value, true); }
        }
    
        /// <summary>
        /// Direkter Zugriff auf das physikalische Datenbankobjekt.
        /// Objekteigenschaft für JAHR.
        /// </summary>
        public Int16? Jahr
        {
            get { return Ditem.Jahr; }
            // Jahr is validated against 1800 to 2200. Convert.ToInt16 throws on values outside
            // -32768..32767, and that exception is caught and reported as invalid.
            set { Ditem.Jahr = SetPropValue("Jahr", Ditem.Jahr, value, true); }
        }
    
        /// <summary>
        /// Direkter Zugriff auf das physikalische Datenbankobjekt.
        /// Objekteigenschaft für RECHID.
        /// </summary>
        public Int32? Rechid
        {
            get { return Ditem.Rechid; }
            set { Ditem.Rechid = SetPropValue("Rechid", Ditem.Rechid, value, true); }
        }
    
        /// <summary>
        /// Direkter Zugriff auf das physikalische Datenbankobjekt.
        /// Objekteigenschaft für RECHSTAT.
        /// </summary>
        public string Rechstat
        {
            get { return Ditem.Rechstat; }
            set { Ditem.Rechstat = SetPropValue("Rechstat", Ditem.Rechstat, value, true); }
        }
    
        /// <summary>
        /// Direkter Zugriff auf das physikalische Datenbankobjekt.
        /// Objekteigenschaft für ERLEDIGTID.
        /// </summary>
        public Int32? Erledigtid
        {
            get { return Ditem.Erledigtid; }
            set { Ditem.Erledigtid = SetPropValue("Erledigtid", Ditem.Erledigtid, value, true); }
        }
    
        /// <summary>
        /// Direkter Zugriff auf das physikalische Datenbankobjekt.
        /// Objekteigenschaft für DURCHGEFUEHRT.
        /// </summary>
        public bool Durchgefuehrt
        {
            get { return Ditem.Durchgefuehrt; }
            set { Ditem.Durchgefuehrt = SetPropValue("Durchgefuehrt", Ditem.Durchgefuehrt, value, true); }
        }
    
        /// <summary>
        /// Direkter Zugriff auf das physikalische Datenbankobjekt.
        /// Objekteigenschaft für DATUMDURCHFUEHRUNG.
        /// </summary>
        public DateTime? Datumdurchfuehrung
        {
            get { return Ditem.Datumdurchfuehrung; }
            set { Ditem.Datumdurchfuehrung = SetPropValue("Datumdurchfuehrung", Ditem.Datumdurchfuehrung, value, true); }
        }
    
        /// <summary>
        /// Direkter Zugriff auf das physikalische Datenbankobjekt.
        /// Objekteigenschaft für DURCHGEFUEHRTVON.
        /// </summary>
        public string Durchgefuehrtvon
        {
            get { return Ditem.Durchgefuehrtvon; }
            set { Ditem.Durchgefuehrtvon = SetPropValue("Durchgefuehrtvon", Ditem.Durchgefuehrtvon, value, true); }
        }
    
        /// <summary>
        /// Direkter Zugriff auf das physikalische Datenbankobjekt.
        /// Objekteigenschaft für BEGINZEIT.
        /// </summary>
        public Int16? Beginzeit
        {
            get { return Ditem.Beginzeit; }
            set { Ditem.Beginzeit = SetPropValue("Beginzeit", Ditem.Beginzeit, value, true); }
        }
    
        /// <summary>
        /// Direkter Zugriff auf das physikalische Datenbankobjekt.
        /// Objekteigenschaft für ENDZEIT.
        /// </summary>
        public Int16? Endzeit
        {
            get { return Ditem.Endzeit; }
            set { Ditem.Endzeit = SetPropValue("Endzeit", Ditem.Endzeit, value, true); }
        }
    
        /// <summary>
        /// Direkter Zugriff auf das physikalische Datenbankobjekt.
        /// Objekteigenschaft für ARBEITSZEIT.
        /// </summary>
        public Int16? Arbeitszeit
        {
            get { return Ditem.Arbeitszeit; }
            set { Ditem.Arbeitszeit = SetPropValue("Arbeitszeit", Ditem.Arbeitszeit, value, true); }
        }
    
        /// <summary>
        /// Direkter Zugriff auf das physikalische Datenbankobjekt.
        /// Objekteigenschaft für STATUSID.
        /// </summary>
        public Int32? Statusid
        {
            get { return Ditem.Statusid; }
            set { Ditem.Statusid = SetPropValue("Statusid", Ditem.Statusid, value, true); }
        }
    
        /// <summary>
        /// Direkter Zugriff auf das physikalische Datenbankobjekt.
        /// Objekteigenschaft für BEMERKUNG.
        /// </summary>
        public string Bemerkung
        {
            get { return Ditem.Bemerkung; }
            set { Ditem.Bemerkung = SetPropValue("Bemerkung", Ditem.Bemerkung, value, true); }
        }
    
        /// <summary>
        /// Direkter Zugriff auf das physikalische Datenbankobjekt.
        /// Objekteigenschaft für UNTERSCHRIFT.
        /// </summary>
        public byte[] Unterschrift
        {
            get { return Ditem.Unterschrift; }
            // Byte arrays are passed by reference to SetPropValue. Changing the contents of the
            // returned array in place does not go through the setter.
            set { Ditem.Unterschrift = SetPropValue("Unterschrift", Ditem.Unterschrift, value, true); }
        }
    
        /// <summary>
        /// Direkter Zugriff auf das physikalische Datenbankobjekt.
        /// Objekteigenschaft für UNTERSCHRIFT2.
        /// </summary>
        public byte[] Unterschrift2
        {
            get { return Ditem.Unterschrift2; }
            set { Ditem.Unterschrift2 = SetPropValue("Unterschrift2", Ditem.Unterschrift2, value, true); }
        }
    
        /// <summary>
        /// Direkter Zugriff auf das physikalische Datenbankobjekt.
        /// Objekteigenschaft für UNTERSCHRIFT3.
        /// </summary>
        public byte[] Unterschrift3
        {
            get { return Ditem.Unterschrift3; }
            set { Ditem.Unterschrift3 = SetPropValue("Unterschrift3", Ditem.Unterschrift3, value, true); }
        }
    
        /// <summary>
        /// Direkter Zugriff auf das physikalische Datenbankobjekt.
        /// Objekteigenschaft für UTEXT.
        /// </summary>
        public string Utext
        {
            get { return Ditem.Utext; }
            set { Ditem.Utext = SetPropValue("Utext", Ditem.Utext, value, true); }
        }
    
        /// <summary>
        /// Direkter Zugriff auf das physikalische Datenbankobjekt.
        /// Objekteigenschaft für ZTEXT.
        /// </summary>
        public string Ztext
        {
            get { return Ditem.Ztext; }
            set { Ditem.Ztext = SetPropValue("Ztext", Ditem.Ztext, value, true); }
        }
    
        /// <summary>
        /// Direkter Zugriff auf das physikalische Datenbankobjekt.
        /// Objekteigenschaft für ERLEDIGTREFERENZID.
        /// </summary>
        public Int32? Erledigtreferenzid
        {
            get { return Ditem.Erledigtreferenzid; }
            set { Ditem.Erledigtreferenzid = SetPropValue("Erledigtreferenzid", Ditem.Erledigtreferenzid, value, true); }
        }
    
        /// <summary>
        /// Direkter Zugriff auf das physikalische Datenbankobjekt.
        /// Objekteigenschaft für AUFGABENID.
        /// </summary>
        public Int32? Aufgabenid
        {
            get { return Ditem.Aufgabenid; }
            set { Ditem.Aufgabenid = SetPropValue("Aufgabenid", Ditem.Aufgabenid, value, true); }
        }
    
        /// <summary>
        /// Direkter Zugriff auf das physikalische Datenbankobjekt.
        /// Objekteigenschaft für KATEGORIE.
        /// </summary>
        public string Kategorie
        {
            get { return Ditem.Kategorie; }
            set { Ditem.Kategorie = SetPropValue("Kategorie", Ditem.Kategorie, value, true); }
        }
    
        /// <summary>
        /// Direkter Zugriff auf das physikalische Datenbankobjekt.
        /// Objekteigenschaft für FARBE.
        /// </summary>
        public Int32? Farbe
        {
            get { return Ditem.Farbe; }
            set { Ditem.Farbe = SetPropValue("Farbe", Ditem.Farbe, value, true); }
        }
    
        /// <summary>
        /// Direkter Zugriff auf das physikalische Datenbankobjekt.
        /// Objekteigenschaft für FARBEERLEDIGT.
        /// </summary>
        public Int32? Farbeerledigt
        {
            get { return Ditem.Farbeerledigt; }
            set { Ditem.Farbeerledigt = SetPropValue("Farbeerledigt", Ditem.Farbeerledigt, value, true); }
        }
    
        /// <summary>
        /// Direkter Zugriff auf das physikalische Datenbankobjekt.
        /// Objekteigenschaft für OPTIONS.
        /// </summary>
        public Int16? Options
        {
            get { return Ditem.Options; }
            set { Ditem.Options = SetPropValue("Options", Ditem.Options, value, true); }
        }
    
        /// <summary>
        /// Direkter Zugriff auf das physikalische Datenbankobjekt.
        /// Objekteigenschaft für MUSTERRECHNUNGID.
        /// </summary>
        public Int32? Musterrechnungid
        {
            get { return Ditem.Musterrechnungid; }
            set { Ditem.Musterrechnungid = SetPropValue("Musterrechnungid", Ditem.Musterrechnungid, value, true); }
        }
    
        /// <summary>
        /// Direkter Zugriff auf das physikalische Datenbankobjekt.
        /// Objekteigenschaft für DOSYNC.
        /// </summary>
        public bool Dosync
        {
            get { return Ditem.Dosync; }
            set { Ditem.Dosync = SetPropValue("Dosync", Ditem.Dosync, value, true); }
        }
    
        /// <summary>
        /// Direkter Zugriff auf das physikalische Datenbankobjekt.
        /// Objekteigenschaft für SORTNR.
        /// </summary>
        public Int16? Sortnr
        {
            get { return Ditem.Sortnr; }
            set { Ditem.Sortnr = SetPropValue("Sortnr", Ditem.Sortnr, value, true); }
        }
    
        /// <summary>
        /// Direkter Zugriff auf das physikalische Datenbankobjekt.
        /// Objekteigenschaft für TARIF.
        /// </summary>
        public string Tarif
        {
            get { return Ditem.Tarif; }
            set { Ditem.Tarif = SetPropValue("Tarif", Ditem.Tarif, value, true); }
        }
    
        /// <summary>
        /// Direkter Zugriff auf das physikalische Datenbankobjekt.
        /// Objekteigenschaft für DEFAULTPERIODE.
        /// </summary>
        public Int16? Defaultperiode
        {
            get { return Ditem.Defaultperiode; }
            set { Ditem.Defaultperiode = SetPropValue("Defaultperiode", Ditem.Defaultperiode, value, true); }
        }
    
        /// <summary>
        /// Direkter Zugriff auf das physikalische Datenbankobjekt.
        /// Objekteigenschaft für DEFAULTTEXT.
        /// </summary>
        public string Defaulttext
        {
            get { return Ditem.Defaulttext; }
            set { Ditem.Defaulttext = SetPropValue("Defaulttext", Ditem.Defaulttext, value, true); }
        }
    
        /// <summary>
        /// Direkter Zugriff auf das physikalische Datenbankobjekt.
        /// Objekteigenschaft für FORMULAR.
        /// </summary>
        public string Formular
        {
            get { return Ditem.Formular; }
            set { Ditem.Formular = SetPropValue("Formular", Ditem.Formular, value, true); }
        }
    
        /// <summary>
        /// Direkter Zugriff auf das physikalische Datenbankobjekt.
        /// Objekteigenschaft für PFLICHTTERMIN.
        /// </summary>
        public string Pflichttermin
        {
            get { return Ditem.Pflichttermin; }
            // Pflichttermin only accepts "J", "N" or "X" (exact case) or null. An empty string is
            // rejected.
            set { Ditem.Pflichttermin = SetPropValue("Pflichttermin", Ditem.Pflichttermin, value, true); }
        }
    

        /// <summary>
        /// Copy Properties from datarecord
        /// </summary>
        /// <param name="reader">The reader.</param>
        /// <param name="propName">Name of the property.</param>
        /// <param name="index">The index.</param>
        /// <returns><c>true</c> if the property was loaded, <c>false</c> otherwise.</returns>
        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            // CheckPrefix normalises the column name before the match. The case labels are upper
            // case, so it must return upper-case names for these columns to be found. Any name not
            // listed here goes to the base class, which may handle shared columns such as the Id.
            switch (CheckPrefix(propName))
            {
                // Values are written to Ditem directly, not through the properties, so loading a
                // record neither marks it as changed nor runs InternalCheckValue. A stored Datum
                // before 1940 therefore loads without complaint.
                case "DATUM": Ditem.Datum = reader.IsDBNull(index) ? (DateTime?) null : reader.GetDateTime(index); return true;
                case "DATUMALT": Ditem.Datumalt = reader.IsDBNull(index) ? (DateTime?) null : reader.GetDateTime(index); return true;
                case "OBJEKT": Ditem.Objekt = reader.IsDBNull(index) ? (String) null : reader.GetString(index); return true;
                case "REFERENZ": Ditem.Referenz = reader.IsDBNull(index) ? (String) null : reader.GetString(index); return true;
                // "J" means true. NULL and every other string mean false, so a bool loaded this
                // way loses the difference between NULL and "N".
                case "HK": Ditem.Hk = !reader.IsDBNull(index) && (reader.GetString(index) == "J"); return true;
                case "MITARBEITER": Ditem.Mitarbeiter = reader.IsDBNull(index) ? (String) null : reader.GetString(index); return true;
                // GetInt16 requires the column to come back as a 16-bit integer. A wider numeric
                // column type in the view would throw here instead of being converted.
                case "TERMINTYP": Ditem.Termintyp = reader.IsDBNull(index) ? (Int16?) null : reader.GetInt16(index); return true;
                case "BEZEICHNUNG": Ditem.Bezeichnung = reader.IsDBNull(index) ? (String) null : reader.GetString(index); return true;
                case "TEXT": Ditem.Text = reader.IsDBNull(index) ? (String) null : reader.GetString(index); return true;
                case "ZEIT": Ditem.Zeit = reader.IsDBNull(index) ? (Int16?) null : reader.GetInt16(index); return true;
                case "REMINDER": Ditem.Reminder = reader.IsDBNull(index) ? (Int16?) null : reader.GetInt16(index); return true;
                case "REFERENZID": Ditem.Referenzid = reader.IsDBNull(index) ? (Int32?) null : reader.GetInt32(index); return true;
                case "PDFID": Ditem.Pdfid = reader.IsDBNull(index) ? (Int32?) null : reader.GetInt32(index); return true;
                case "ARCHIVID": Ditem.Archivid = reader.IsDBNull(index) ? (Int16?) null : reader.GetInt16(index); return true;
                case "STRINGFELD": Ditem.Stringfeld = reader.IsDBNull(index) ? (String) null : reader.GetString(index); return true;
                case "VONZEIT": Ditem.Vonzeit = reader.IsDBNull(index) ? (Int16?) null : reader.GetInt16(index); return true;
                case "BISZEIT": Ditem.Biszeit = reader.IsDBNull(index) ? (Int16?) null : reader.GetInt16(index); return true;
                case "PARTEIID": Ditem.Parteiid = reader.IsDBNull(index) ? (Int32?) null : reader.GetInt32(index); return true;
                case "MONAT": Ditem.Monat = reader.IsDBNull(index) ? (Int16?) null : reader.GetInt16(index); return true;
                case "JAHR": Ditem.Jahr = reader.IsDBNull(index) ? (Int16?) null : reader.GetInt16(index); return true;
                case "RECHID": Ditem.Rechid = reader.IsDBNull(index) ? (Int32?) null : reader.GetInt32(index); return true;
                case "RECHSTAT": Ditem.Rechstat = reader.IsDBNull(index) ? (String) null : reader.GetString(index); return true;
                case "ERLEDIGTID": Ditem.Erledigtid = reader.IsDBNull(index) ? (Int32?) null : reader.GetInt32(index); return true;
                case "DURCHGEFUEHRT": Ditem.Durchgefuehrt = !reader.IsDBNull(index) && (reader.GetString(index) == "J"); return true;
                case "DATUMDURCHFUEHRUNG": Ditem.Datumdurchfuehrung = reader.IsDBNull(index) ? (DateTime?) null : reader.GetDateTime(index); return true;
                case "DURCHGEFUEHRTVON": Ditem.Durchgefuehrtvon = reader.IsDBNull(index) ? (String) null : reader.GetString(index); return true;
                case "BEGINZEIT": Ditem.Beginzeit = reader.IsDBNull(index) ? (Int16?) null : reader.GetInt16(index); return true;
                case "ENDZEIT": Ditem.Endzeit = reader.IsDBNull(index) ? (Int16?) null : reader.GetInt16(index); return true;
                case "ARBEITSZEIT": Ditem.Arbeitszeit = reader.IsDBNull(index) ? (Int16?) null : reader.GetInt16(index); return true;
                case "STATUSID": Ditem.Statusid = reader.IsDBNull(index) ? (Int32?) null : reader.GetInt32(index); return true;
                case "BEMERKUNG": Ditem.Bemerkung = reader.IsDBNull(index) ? (String) null : reader.GetString(index); return true;
                // GetBlob is an extension of IDataReader from the imported libraries, not part of
                // ADO.NET itself.
                case "UNTERSCHRIFT": Ditem.Unterschrift = reader.IsDBNull(index) ? (Byte[])null : reader.GetBlob(index); return true;
                case "UNTERSCHRIFT2": Ditem.Unterschrift2 = reader.IsDBNull(index) ? (Byte[])null : reader.GetBlob(index); return true;
                case "UNTERSCHRIFT3": Ditem.Unterschrift3 = reader.IsDBNull(index) ? (Byte[])null : reader.GetBlob(index); return true;
                case "UTEXT": Ditem.Utext = reader.IsDBNull(index) ? (String) null : reader.GetString(index); return true;
                case "ZTEXT": Ditem.Ztext = reader.IsDBNull(index) ? (String) null : reader.GetString(index); return true;
                case "ERLEDIGTREFERENZID": Ditem.Erledigtreferenzid = reader.IsDBNull(index) ? (Int32?) null : reader.GetInt32(index); return true;
                case "AUFGABENID": Ditem.Aufgabenid = reader.IsDBNull(index) ? (Int32?) null : reader.GetInt32(index); return true;
                case "KATEGORIE": Ditem.Kategorie = reader.IsDBNull(index) ? (String) null : reader.GetString(index); return true;
                case "FARBE": Ditem.Farbe = reader.IsDBNull(index) ? (Int32?) null : reader.GetInt32(index); return true;
                case "FARBEERLEDIGT": Ditem.Farbeerledigt = reader.IsDBNull(index) ? (Int32?) null : reader.GetInt32(index); return true;
                case "OPTIONS": Ditem.Options = reader.IsDBNull(index) ? (Int16?) null : reader.GetInt16(index); return true;
                case "MUSTERRECHNUNGID": Ditem.Musterrechnungid = reader.IsDBNull(index) ? (Int32?) null : reader.GetInt32(index); return true;
                case "DOSYNC": Ditem.Dosync = !reader.IsDBNull(index) && (reader.GetString(index) == "J"); return true;
                case "SORTNR": Ditem.Sortnr = reader.IsDBNull(index) ? (Int16?) null : reader.GetInt16(index); return true;
                case "TARIF": Ditem.Tarif = reader.IsDBNull(index) ? (String) null : reader.GetString(index); return true;
                case "DEFAULTPERIODE": Ditem.Defaultperiode = reader.IsDBNull(index) ? (Int16?) null : reader.GetInt16(index); return true;
                case "DEFAULTTEXT": Ditem.Defaulttext = reader.IsDBNull(index) ? (String) null : reader.GetString(index); return true;
                case "FORMULAR": Ditem.Formular = reader.IsDBNull(index) ? (String) null : reader.GetString(index); return true;
                case "PFLICHTTERMIN": Ditem.Pflichttermin = reader.IsDBNull(index) ? (String) null : reader.GetString(index); return true;
                // A false result from the base means the column belongs to neither this class nor
                // the base.
                default:
                    return base.LoadProperty(reader, propName, index);
            }
        }
    
        /// <summary>
        /// For Table Columns 
        /// then Check some Values
        /// </summary>
        /// <param name="value">value to check</param>
        /// <param name="paramName">Propertyname</param>
        /// <returns></returns>
        protected override bool InternalCheckValue(object value, string paramName)
        {
            // Any conversion failure, such as a string that is not a date or a number too big for
            // Int16, ends up in the catch below and counts as invalid rather than being thrown to
            // the caller.
            try
            {
                // Null always passes, so the range checks only apply to values that are actually
                // set. Clearing Datum or Jahr is always allowed.
                if (value == null) return true;
                // The property name is upper-cased before the switch, so "Datum" and "DATUM" both
                // land in the same case.
                switch (paramName.ToUpper())
                {
                    case "DATUM":
                    {
                        // Only the year is compared. For example, 31.12.1939 is rejected and
                        // 01.01.1940 is accepted, whatever the time of day.
                        if (Convert.ToDateTime(value).Year >= 1940) return true;
                    
                    } return false;
                
                    case "DATUMALT":
                    {
                        if (Convert.ToDateTime(value).Year >= 1940) return true;
                    
                    } return false;
                
                    case "JAHR":
                    {
                        // Both ends are inclusive: 1800 and 2200 pass, while 1799 and 2201 fail.
                        if (Convert.ToInt16(value) >= 1800 && Convert.ToInt16(value) <= 2200) return true;
                    
                    } return false;
                
                    case "DATUMDURCHFUEHRUNG":
                    {
                        if (Convert.ToDateTime(value).Year >= 1940) return true;
                    
                    } return false;
                
                    case "PFLICHTTERMIN":
                    {
                        // Object.Equals compares by value for strings. A char 'J' or lower-case
                        // "j" does not match and is rejected.
                        if (Object.Equals(value, "J")) return true;
                        if (Object.Equals(value, "N")) return true;
                        if (Object.Equals(value, "X")) return true;
                    
                    } return false;
                
                    default:
                        // Names that are not listed above, including those that are only trimmed
                        // or differ in case, are checked by the base class.
                        return base.InternalCheckValue(value, paramName);
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        public virtual string GetChangeInfo()
        {
            // A null Datum gives an empty string, and a null Bezeichnung adds nothing, so the
            // result can be just the two separating spaces. The date is formatted with the current
            // culture, so the text differs between machines.
            return Datum.ToString() + "  " +  Bezeichnung;
        }

        /// <summary>
        /// Direkter Zugriff auf das physikalische Datenbankobjekt.
        /// Bestimmt bzw. overridewrite Termindid, die Id dieses DAtenbankobjekts
        /// </summary>
        /// <param name="value">null if not assigned</param>
        public Int32? Terminid
        {
            // This is an alias of Id and shares the same storage in Ditem, so setting either one
            // changes both.
            get { return base.Id; } 
            set { base.Id = value; }
        }
        /// <summary>
        /// Liefert einen 'display' fähigen String, der ein Element eindeutig anzeigt.
        /// </summary>
        /// <value>The anzeige.</value>
        public string Anzeige
        {
            // This is the same text as GetChangeInfo. An override of GetChangeInfo in a derived
            // class also changes what Anzeige shows.
            get { return this.GetChangeInfo(); }
        }
    }
}
