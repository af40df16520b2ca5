/*
 * Maps a wide service-record view onto the data item DiVwLeistung: planning, sweeping, tariff,
 * pricing and text columns. EVwLeistung creates that item on first access and keeps the Id and
 * every column value in it. Each property reads from the item; each setter hands the old and new
 * value to SetPropValue and stores the result. LoadProperty fills the item from a data reader one
 * column at a time. It picks the field by the name CheckPrefix returns and turns database NULL
 * into null, or into false for the two J-flag columns.
 */
using System;
using System.Data;
using MeldaVex.DBConnection;

namespace ValreVio
{
    /// <summary>
    /// The public properties and the LoadProperty cases list the same columns. A column present in
    /// one list but not the other is either never loaded or not reachable through the entity.
    /// </summary>
    public class EVwLeistung : RecordId
    {
        /// <summary>
        /// Null until Ditem is first read; nothing else in this class assigns it.
        /// </summary>
        private DiVwLeistung ditem;

        /// <summary>
        /// The first read calls CreateDataItem and caches the result. Properties, IdGetter,
        /// IdSetter and LoadProperty therefore all work on one shared data item.
        /// </summary>
        public DiVwLeistung Ditem
        {
            get { return ditem ?? (ditem = CreateDataItem() as DiVwLeistung); }
        }

        /// <summary>
        /// Called by the Ditem getter; returns a fresh, empty DiVwLeistung.
        /// </summary>
        protected override DiBase CreateDataItem()
        {
            return new DiVwLeistung();
        }

        /// <summary>
        /// Hands out the cached data item, or null when DiVwLeistung is not a T.
        /// </summary>
        public override T GetData<T>()
        {
            return Ditem as T;
        }


        /// <summary>
        /// The Id is kept in the data item next to the other columns; this getter and IdSetter only
        /// forward to it.
        /// </summary>
        protected override int? IdGetter()
        {
            return Ditem.Id;
        }

        /// <summary>
        /// Writes the Id straight into the data item without calling SetPropValue.
        /// </summary>
        protected override void IdSetter(int? value)
        {
            Ditem.Id = value;
        }


        /// <summary>
        /// Every setter below follows one pattern: the property name as literal text, the current
        /// data-item value and the new value go to SetPropValue, and its return value is stored
        /// back. Renaming a property does not change its literal.
        /// </summary>
        public int? Kbid
        {
            get { return Ditem.Kbid; }
            // Example: setting Kbid to 5 while Ditem.Kbid is null calls SetPropValue("Kbid", null,
            // 5) and stores what that returns.
            set { Ditem.Kbid = SetPropValue("Kbid", Ditem.Kbid, value); }
        }


        /// <summary>
        /// Nullable short, loaded with GetInt16; a NULL column gives null.
        /// </summary>
        public short? Jahr
        {
            get { return Ditem.Jahr; }
            set { Ditem.Jahr = SetPropValue("Jahr", Ditem.Jahr, value); }
        }


        public string Tarif
        {
            get { return Ditem.Tarif; }
            set { Ditem.Tarif = SetPropValue("Tarif", Ditem.Tarif, value); }
        }


        public string Kehrung
        {
            get { return Ditem.Kehrung; }
            set { Ditem.Kehrung = SetPropValue("Kehrung", Ditem.Kehrung, value); }
        }


        public string Mitarbeiter
        {
            get { return Ditem.Mitarbeiter; }
            set { Ditem.Mitarbeiter = SetPropValue("Mitarbeiter", Ditem.Mitarbeiter, value); }
        }


        public string Plantag
        {
            get { return Ditem.Plantag; }
            set { Ditem.Plantag = SetPropValue("Plantag", Ditem.Plantag, value); }
        }


        public string Kehrtag
        {
            get { return Ditem.Kehrtag; }
            set { Ditem.Kehrtag = SetPropValue("Kehrtag", Ditem.Kehrtag, value); }
        }


        public string Versuche
        {
            get { return Ditem.Versuche; }
            set { Ditem.Versuche = SetPropValue("Versuche", Ditem.Versuche, value); }
        }


        /// <summary>
        /// Not nullable. LoadProperty sets true only for the exact text "J", so NULL, "N" or any
        /// other text loads as false. The setter stores the bool that SetPropValue returns and
        /// produces no "J" itself.
        /// </summary>
        public bool Aktiviert
        {
            get { return Ditem.Aktiviert; }
            set { Ditem.Aktiviert = SetPropValue("Aktiviert", Ditem.Aktiviert, value); }
        }


        public string Kehrinfo
        {
            get { return Ditem.Kehrinfo; }
            set { Ditem.Kehrinfo = SetPropValue("Kehrinfo", Ditem.Kehrinfo, value); }
        }


        /// <summary>
        /// Route and Parteiid are nullable ints read with GetInt32, so a NULL column and a
        /// never-set value both read as null.
        /// </summary>
        public int? Route
        {
            get { return Ditem.Route; }
            set { Ditem.Route = SetPropValue("Route", Ditem.Route, value); }
        }


        public string Planmitarbeiter
        {
            get { return Ditem.Planmitarbeiter; }
            set { Ditem.Planmitarbeiter = SetPropValue("Planmitarbeiter", Ditem.Planmitarbeiter, value); }
        }


        public string Objekt
        {
            get { return Ditem.Objekt; }
            set { Ditem.Objekt = SetPropValue("Objekt", Ditem.Objekt, value); }
        }


        public string Rauchfang
        {
            get { return Ditem.Rauchfang; }
            set { Ditem.Rauchfang = SetPropValue("Rauchfang", Ditem.Rauchfang, value); }
        }


        public string Feuerstaette
        {
            get { return Ditem.Feuerstaette; }
            set { Ditem.Feuerstaette = SetPropValue("Feuerstaette", Ditem.Feuerstaette, value); }
        }


        public string Tarifplan
        {
            get { return Ditem.Tarifplan; }
            set { Ditem.Tarifplan = SetPropValue("Tarifplan", Ditem.Tarifplan, value); }
        }


        public string Kunde
        {
            get { return Ditem.Kunde; }
            set { Ditem.Kunde = SetPropValue("Kunde", Ditem.Kunde, value); }
        }


        /// <summary>
        /// Jahr, Jahresmodus, Jahrnext, Lfdnr and Abrstatus are the short columns, all read with
        /// GetInt16.
        /// </summary>
        public short? Jahresmodus
        {
            get { return Ditem.Jahresmodus; }
            set { Ditem.Jahresmodus = SetPropValue("Jahresmodus", Ditem.Jahresmodus, value); }
        }


        public short? Jahrnext
        {
            get { return Ditem.Jahrnext; }
            set { Ditem.Jahrnext = SetPropValue("Jahrnext", Ditem.Jahrnext, value); }
        }


        public string Jahresplankehrung
        {
            get { return Ditem.Jahresplankehrung; }
            set { Ditem.Jahresplankehrung = SetPropValue("Jahresplankehrung", Ditem.Jahresplankehrung, value); }
        }


        public string Kehrungplan
        {
            get { return Ditem.Kehrungplan; }
            set { Ditem.Kehrungplan = SetPropValue("Kehrungplan", Ditem.Kehrungplan, value); }
        }


        public int? Parteiid
        {
            get { return Ditem.Parteiid; }
            set { Ditem.Parteiid = SetPropValue("Parteiid", Ditem.Parteiid, value); }
        }


        public short? Lfdnr
        {
            get { return Ditem.Lfdnr; }
            set { Ditem.Lfdnr = SetPropValue("Lfdnr", Ditem.Lfdnr, value); }
        }


        public string Erschwernis
        {
            get { return Ditem.Erschwernis; }
            set { Ditem.Erschwernis = SetPropValue("Erschwernis", Ditem.Erschwernis, value); }
        }


        public string Brennstoff
        {
            get { return Ditem.Brennstoff; }
            set { Ditem.Brennstoff = SetPropValue("Brennstoff", Ditem.Brennstoff, value); }
        }


        /// <summary>
        /// Text, Kurztext, Rechnungstext, Zusatzinfo, Anmerkung and the three Textfeld columns all
        /// load as plain strings, with NULL becoming null. No trimming happens here, unlike in
        /// EntityBase.LoadProperty.
        /// </summary>
        public string Text
        {
            get { return Ditem.Text; }
            set { Ditem.Text = SetPropValue("Text", Ditem.Text, value); }
        }


        /// <summary>
        /// Stk, Gm, Zuschlag and Gebzuschlag are single-precision and read with GetFloat. Pauschale
        /// is a double read with GetDouble. No conversion step is applied to any of them, unlike
        /// Rechnungsbetrag in EVwRechnung.
        /// </summary>
        public float? Stk
        {
            get { return Ditem.Stk; }
            set { Ditem.Stk = SetPropValue("Stk", Ditem.Stk, value); }
        }


        public float? Gm
        {
            get { return Ditem.Gm; }
            set { Ditem.Gm = SetPropValue("Gm", Ditem.Gm, value); }
        }


        /// <summary>
        /// A double rather than a float, matching its GetDouble read in LoadProperty.
        /// </summary>
        public double? Pauschale
        {
            get { return Ditem.Pauschale; }
            set { Ditem.Pauschale = SetPropValue("Pauschale", Ditem.Pauschale, value); }
        }


        public float? Zuschlag
        {
            get { return Ditem.Zuschlag; }
            set { Ditem.Zuschlag = SetPropValue("Zuschlag", Ditem.Zuschlag, value); }
        }


        public float? Gebzuschlag
        {
            get { return Ditem.Gebzuschlag; }
            set { Ditem.Gebzuschlag = SetPropValue("Gebzuschlag", Ditem.Gebzuschlag, value); }
        }


        public string Bezeichnung
        {
            get { return Ditem.Bezeichnung; }
            set { Ditem.Bezeichnung = SetPropValue("Bezeichnung", Ditem.Bezeichnung, value); }
        }


        public string Sortfang
        {
            get { return Ditem.Sortfang; }
            set { Ditem.Sortfang = SetPropValue("Sortfang", Ditem.Sortfang, value); }
        }


        public string Sortfeuer
        {
            get { return Ditem.Sortfeuer; }
            set { Ditem.Sortfeuer = SetPropValue("Sortfeuer", Ditem.Sortfeuer, value); }
        }


        /// <summary>
        /// Same J-flag rule as Aktiviert: only the exact text "J" loads as true. A lower-case "j"
        /// or a "J" with a trailing blank loads as false.
        /// </summary>
        public bool Geloescht
        {
            get { return Ditem.Geloescht; }
            // On a freshly created data item the field starts as false, so the first set passes
            // false as the old value to SetPropValue.
            set { Ditem.Geloescht = SetPropValue("Geloescht", Ditem.Geloescht, value); }
        }


        public string Rechnungstext
        {
            get { return Ditem.Rechnungstext; }
            set { Ditem.Rechnungstext = SetPropValue("Rechnungstext", Ditem.Rechnungstext, value); }
        }


        public string Extra
        {
            get { return Ditem.Extra; }
            set { Ditem.Extra = SetPropValue("Extra", Ditem.Extra, value); }
        }


        /// <summary>
        /// Nullable DateTime, loaded with GetDateTime; a NULL column gives null.
        /// </summary>
        public DateTime? Letztekehrung
        {
            get { return Ditem.Letztekehrung; }
            set { Ditem.Letztekehrung = SetPropValue("Letztekehrung", Ditem.Letztekehrung, value); }
        }


        public short? Abrstatus
        {
            get { return Ditem.Abrstatus; }
            set { Ditem.Abrstatus = SetPropValue("Abrstatus", Ditem.Abrstatus, value); }
        }


        public string Gruppe
        {
            get { return Ditem.Gruppe; }
            set { Ditem.Gruppe = SetPropValue("Gruppe", Ditem.Gruppe, value); }
        }


        public string Kurztext
        {
            get { return Ditem.Kurztext; }
            set { Ditem.Kurztext = SetPropValue("Kurztext", Ditem.Kurztext, value); }
        }


        public string Textfeld1
        {
            get { return Ditem.Textfeld1; }
            set { Ditem.Textfeld1 = SetPropValue("Textfeld1", Ditem.Textfeld1, value); }
        }


        public string Textfeld2
        {
            get { return Ditem.Textfeld2; }
            set { Ditem.Textfeld2 = SetPropValue("Textfeld2", Ditem.Textfeld2, value); }
        }


        public string Textfeld3
        {
            get { return Ditem.Textfeld3; }
            set { Ditem.Textfeld3 = SetPropValue("Textfeld3", Ditem.Textfeld3, value); }
        }


        public string Zusatzinfo
        {
            get { return Ditem.Zusatzinfo; }
            set { Ditem.Zusatzinfo = SetPropValue("Zusatzinfo", Ditem.Zusatzinfo, value); }
        }


        public string Anmerkung
        {
            get { return Ditem.Anmerkung; }
            set { Ditem.Anmerkung = SetPropValue("Anmerkung", Ditem.Anmerkung, value); }
        }


        /// <summary>
        /// Kept as text, not as a J flag like Aktiviert and Geloescht, so no conversion to bool is
        /// made.
        /// </summary>
        public string Verbergen
        {
            get { return Ditem.Verbergen; }
            set { Ditem.Verbergen = SetPropValue("Verbergen", Ditem.Verbergen, value); }
        }


        /// <summary>
        /// Handles one column per call and returns true when this class stored it; otherwise the
        /// base class decides. Loading writes Ditem directly and so skips SetPropValue, unlike the
        /// property setters.
        /// </summary>
        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            // The case labels are upper-case, so a column matches here only when CheckPrefix
            // returns exactly that text. Any other spelling falls to the default branch.
            switch (CheckPrefix(propName))
            {
                // Every case follows one rule: IsDBNull is checked first, so NULL becomes null and
                // the typed getter runs only for a present value. The typed getter is used as it
                // is, with no conversion in between.
                case "KBID":
                    // GetInt32 serves the int columns Kbid, Route and Parteiid.
                    Ditem.Kbid = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "JAHR":
                    Ditem.Jahr = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
                    break;
                case "TARIF":
                    Ditem.Tarif = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "KEHRUNG":
                    Ditem.Kehrung = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "MITARBEITER":
                    Ditem.Mitarbeiter = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "PLANTAG":
                    Ditem.Plantag = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "KEHRTAG":
                    Ditem.Kehrtag = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "VERSUCHE":
                    Ditem.Versuche = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "AKTIVIERT":
                    // Example: "J" gives true; "N" and NULL give false. The && short-circuits, so
                    // GetString is never called on a NULL column.
                    Ditem.Aktiviert = !reader.IsDBNull(index) && reader.GetString(index) == "J";
                    break;
                case "KEHRINFO":
                    Ditem.Kehrinfo = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "ROUTE":
                    Ditem.Route = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "PLANMITARBEITER":
                    Ditem.Planmitarbeiter = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "OBJEKT":
                    Ditem.Objekt = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "RAUCHFANG":
                    Ditem.Rauchfang = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "FEUERSTAETTE":
                    Ditem.Feuerstaette = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "TARIFPLAN":
                    Ditem.Tarifplan = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "KUNDE":
                    Ditem.Kunde = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "JAHRESMODUS":
                    Ditem.Jahresmodus = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
                    break;
                case "JAHRNEXT":
                    Ditem.Jahrnext = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
                    break;
                case "JAHRESPLANKEHRUNG":
                    Ditem.Jahresplankehrung = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "KEHRUNGPLAN":
                    Ditem.Kehrungplan = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "PARTEIID":
                    Ditem.Parteiid = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "LFDNR":
                    Ditem.Lfdnr = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
                    break;
                case "ERSCHWERNIS":
                    Ditem.Erschwernis = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "BRENNSTOFF":
                    Ditem.Brennstoff = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "TEXT":
                    Ditem.Text = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "STK":
                    // GetFloat reads the single-precision columns; Pauschale below is the double
                    // case.
                    Ditem.Stk = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "GM":
                    Ditem.Gm = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "PAUSCHALE":
                    // GetDouble here, though the neighbouring amount columns use GetFloat.
                    Ditem.Pauschale = reader.IsDBNull(index) ? (double?)null : reader.GetDouble(index);
                    break;
                case "ZUSCHLAG":
                    Ditem.Zuschlag = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "GEBZUSCHLAG":
                    Ditem.Gebzuschlag = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "BEZEICHNUNG":
                    Ditem.Bezeichnung = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "SORTFANG":
                    Ditem.Sortfang = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "SORTFEUER":
                    Ditem.Sortfeuer = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "GELOESCHT":
                    // Same "J" rule as AKTIVIERT, with the same short-circuit on NULL.
                    Ditem.Geloescht = !reader.IsDBNull(index) && reader.GetString(index) == "J";
                    break;
                case "RECHNUNGSTEXT":
                    Ditem.Rechnungstext = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "EXTRA":
                    Ditem.Extra = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "LETZTEKEHRUNG":
                    // Date columns become a nullable DateTime through GetDateTime.
                    Ditem.Letztekehrung = reader.IsDBNull(index) ? (DateTime?)null : reader.GetDateTime(index);
                    break;
                case "ABRSTATUS":
                    Ditem.Abrstatus = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
                    break;
                case "GRUPPE":
                    Ditem.Gruppe = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "KURZTEXT":
                    Ditem.Kurztext = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "TEXTFELD1":
                    Ditem.Textfeld1 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "TEXTFELD2":
                    Ditem.Textfeld2 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "TEXTFELD3":
                    Ditem.Textfeld3 = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "ZUSATZINFO":
                    Ditem.Zusatzinfo = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "ANMERKUNG":
                    Ditem.Anmerkung = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "VERBERGEN":
                    Ditem.Verbergen = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                default:
                    // Any name not listed above goes to base.LoadProperty, and its result is
                    // returned unchanged.
                    return base.LoadProperty(reader, propName, index);
            }
            // Reached only after one of the cases above has stored its value.
            return true;
        }
    }
}
