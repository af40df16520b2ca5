/*
 * Holds the column values of one record in a plain data class and wraps it in a record class that
 * exposes each value as a property. The wrapper creates its data item lazily on first access. The
 * Id accessors and every property getter and setter then work on that same instance. Setters pass
 * the old and new value through the inherited SetPropValue before storing. When rows are read,
 * LoadProperty is called once per column with the reader and the column index. It writes the value
 * straight into the data item, bypassing SetPropValue, and passes any column name it does not
 * recognise to the base class.
 */
using System;
using System.Data;
using MeldaVex.DBConnection;

namespace ValreVio
{
    /// <summary>
    /// Carries the raw values with no logic of its own. Every value type here is nullable except
    /// Locked, so a database NULL can be kept apart from zero or an empty date.
    /// </summary>
    public class DiTerminerledigt : DiId
    {
        [DbProperty]
        public string Objekt { get; set; }

        [DbProperty]
        public DateTime? Datum { get; set; }

        [DbProperty]
        public short? Jahr { get; set; }

        [DbProperty]
        public string Mitarbeiter { get; set; }

        [DbProperty]
        public short? Zeit { get; set; }

        [DbProperty]
        public short? Termintyp { get; set; }

        [DbProperty]
        public int? Statusid { get; set; }

        [DbProperty]
        public short? Monat { get; set; }

        [DbProperty]
        public int? Lastchangeid { get; set; }

        /// <summary>
        /// The three byte-array columns are filled by GetBlob with no IsDBNull check in
        /// LoadProperty, so whatever GetBlob returns for a NULL column ends up here.
        /// </summary>
        [DbProperty]
        public byte[] Unterschrift { get; set; }

        [DbProperty]
        public string Bemerkung { get; set; }

        [DbProperty]
        public int? Referenzid { get; set; }

        /// <summary>
        /// Locked is the only property that passes an explicit type to the attribute and the only
        /// non-nullable one. LoadProperty turns a NULL column into false, so NULL and "not J"
        /// cannot be told apart after loading.
        /// </summary>
        [DbProperty(DataBaseTypes.Bool)]
        public bool Locked { get; set; }

        [DbProperty]
        public string Utext { get; set; }

        [DbProperty]
        public int? Aufgabenid { get; set; }

        [DbProperty]
        public int? Parteiid { get; set; }

        [DbProperty]
        public string Stringfeld { get; set; }

        [DbProperty]
        public string Bezeichnung { get; set; }

        [DbProperty]
        public string Ztext { get; set; }

        [DbProperty]
        public int? Rechid { get; set; }

        [DbProperty]
        public string Rechstat { get; set; }

        [DbProperty]
        public short? Archivid { get; set; }

        [DbProperty]
        public int? Pdfid { get; set; }

        [DbProperty]
        public byte[] Unterschrift2 { get; set; }

        [DbProperty]
        public byte[] Unterschrift3 { get; set; }

        /// <summary>
        /// Longitude and Latitude are read with GetFloat, so they hold single precision.
        /// </summary>
        [DbProperty]
        public float? Longitude { get; set; }

        [DbProperty]
        public float? Latitude { get; set; }

        [DbProperty]
        public short? Beginzeit { get; set; }

        [DbProperty]
        public short? Endzeit { get; set; }
    }

    /// <summary>
    /// Record wrapper whose public properties mirror the data item one to one. Any column added to
    /// DiTerminerledigt needs a matching property here and a case in LoadProperty, or it will
    /// neither be tracked nor loaded.
    /// </summary>
    public class ETerminerledigt : RecordId
    {
        /// <summary>
        /// Stays null until Ditem is first read. Nothing else assigns it except that getter.
        /// </summary>
        private DiTerminerledigt ditem;

        public DiTerminerledigt Ditem
        {
            // The null-coalescing assignment runs CreateDataItem once and reuses the result
            // afterwards. The as-cast relies on the override below returning a DiTerminerledigt;
            // any other type would leave ditem null and the getter would return null.
            get { return ditem ?? (ditem = CreateDataItem() as DiTerminerledigt); }
        }

        /// <summary>
        /// Factory used only by the lazy Ditem getter. Changing the returned type breaks the cast
        /// there.
        /// </summary>
        protected override DiBase CreateDataItem()
        {
            return new DiTerminerledigt();
        }

        /// <summary>
        /// Returns the live data item itself, so callers that change it bypass SetPropValue. The as
        /// operator yields null when T is not compatible with DiTerminerledigt.
        /// </summary>
        public override T GetData<T>()
        {
            return Ditem as T;
        }


        /// <summary>
        /// The Id is stored on the data item, so even reading the Id creates the data item if it
        /// does not exist yet.
        /// </summary>
        protected override int? IdGetter()
        {
            return Ditem.Id;
        }

        /// <summary>
        /// Writes straight to the data item without SetPropValue, unlike the named properties
        /// below.
        /// </summary>
        protected override void IdSetter(int? value)
        {
            Ditem.Id = value;
        }


        /// <summary>
        /// Each setter in this class passes the property name, the current value and the new value
        /// to SetPropValue and stores whatever it returns. The name string must match the property,
        /// because it is the only link SetPropValue gets to which property changed.
        /// </summary>
        public string Objekt
        {
            get { return Ditem.Objekt; }
            set { Ditem.Objekt = SetPropValue("Objekt", Ditem.Objekt, value); }
        }


        public DateTime? Datum
        {
            get { return Ditem.Datum; }
            set { Ditem.Datum = SetPropValue("Datum", Ditem.Datum, value); }
        }


        public short? Jahr
        {
            get { return Ditem.Jahr; }
            set { Ditem.Jahr = SetPropValue("Jahr", Ditem.Jahr, value); }
        }


        public string Mitarbeiter
        {
            get { return Ditem.Mitarbeiter; }
            set { Ditem.Mitarbeiter = SetPropValue("Mitarbeiter", Ditem.Mitarbeiter, value); }
        }


        public short? Zeit
        {
            get { return Ditem.Zeit; }
            set { Ditem.Zeit = SetPropValue("Zeit", Ditem.Zeit, value); }
        }


        public short? Termintyp
        {
            get { return Ditem.Termintyp; }
            set { Ditem.Termintyp = SetPropValue("Termintyp", Ditem.Termintyp, value); }
        }


        public int? Statusid
        {
            get { return Ditem.Statusid; }
            set { Ditem.Statusid = SetPropValue("Statusid", Ditem.Statusid, value); }
        }


        public short? Monat
        {
            get { return Ditem.Monat; }
            set { Ditem.Monat = SetPropValue("Monat", Ditem.Monat, value); }
        }


        public int? Lastchangeid
        {
            get { return Ditem.Lastchangeid; }
            set { Ditem.Lastchangeid = SetPropValue("Lastchangeid", Ditem.Lastchangeid, value); }
        }


        /// <summary>
        /// For byte arrays, the comparison and storage inside SetPropValue decide whether a new
        /// array with equal contents counts as a change. The setter itself does not copy the array.
        /// </summary>
        public byte[] Unterschrift
        {
            get { return Ditem.Unterschrift; }
            set { Ditem.Unterschrift = SetPropValue("Unterschrift", Ditem.Unterschrift, value); }
        }


        public string Bemerkung
        {
            get { return Ditem.Bemerkung; }
            set { Ditem.Bemerkung = SetPropValue("Bemerkung", Ditem.Bemerkung, value); }
        }


        public int? Referenzid
        {
            get { return Ditem.Referenzid; }
            set { Ditem.Referenzid = SetPropValue("Referenzid", Ditem.Referenzid, value); }
        }


        /// <summary>
        /// Same pattern as the other setters, with a plain bool, so false is the only value Locked
        /// holds before it is set or loaded.
        /// </summary>
        public bool Locked
        {
            get { return Ditem.Locked; }
            set { Ditem.Locked = SetPropValue("Locked", Ditem.Locked, value); }
        }


        public string Utext
        {
            get { return Ditem.Utext; }
            set { Ditem.Utext = SetPropValue("Utext", Ditem.Utext, value); }
        }


        public int? Aufgabenid
        {
            get { return Ditem.Aufgabenid; }
            set { Ditem.Aufgabenid = SetPropValue("Aufgabenid", Ditem.Aufgabenid, value); }
        }


        public int? Parteiid
        {
            get { return Ditem.Parteiid; }
            set { Ditem.Parteiid = SetPropValue("Parteiid", Ditem.Parteiid, value); }
        }


        public string Stringfeld
        {
            get { return Ditem.Stringfeld; }
            set { Ditem.Stringfeld = SetPropValue("Stringfeld", Ditem.Stringfeld, value); }
        }


        public string Bezeichnung
        {
            get { return Ditem.Bezeichnung; }
            set { Ditem.Bezeichnung = SetPropValue("Bezeichnung", Ditem.Bezeichnung, value); }
        }


        public string Ztext
        {
            get { return Ditem.Ztext; }
            set { Ditem.Ztext = SetPropValue("Ztext", Ditem.Ztext, value); }
        }


        public int? Rechid
        {
            get { return Ditem.Rechid; }
            set { Ditem.Rechid = SetPropValue("Rechid", Ditem.Rechid, value); }
        }


        public string Rechstat
        {
            get { return Ditem.Rechstat; }
            set { Ditem.Rechstat = SetPropValue("Rechstat", Ditem.Rechstat, value); }
        }


        public short? Archivid
        {
            get { return Ditem.Archivid; }
            set { Ditem.Archivid = SetPropValue("Archivid", Ditem.Archivid, value); }
        }


        public int? Pdfid
        {
            get { return Ditem.Pdfid; }
            set { Ditem.Pdfid = SetPropValue("Pdfid", Ditem.Pdfid, value); }
        }


        public byte[] Unterschrift2
        {
            get { return Ditem.Unterschrift2; }
            set { Ditem.Unterschrift2 = SetPropValue("Unterschrift2", Ditem.Unterschrift2, value); }
        }


        public byte[] Unterschrift3
        {
            get { return Ditem.Unterschrift3; }
            set { Ditem.Unterschrift3 = SetPropValue("Unterschrift3", Ditem.Unterschrift3, value); }
        }


        public float? Longitude
        {
            get { return Ditem.Longitude; }
            set { Ditem.Longitude = SetPropValue("Longitude", Ditem.Longitude, value); }
        }


        public float? Latitude
        {
            get { return Ditem.Latitude; }
            set { Ditem.Latitude = SetPropValue("Latitude", Ditem.Latitude, value); }
        }


        public short? Beginzeit
        {
            get { return Ditem.Beginzeit; }
            set { Ditem.Beginzeit = SetPropValue("Beginzeit", Ditem.Beginzeit, value); }
        }


        public short? Endzeit
        {
            get { return Ditem.Endzeit; }
            set { Ditem.Endzeit = SetPropValue("Endzeit", Ditem.Endzeit, value); }
        }


        /// <summary>
        /// Returns true when the column was handled here. Otherwise it returns whatever the base
        /// class reports for the same reader, name and index.
        /// </summary>
        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            // The switch compares case-sensitively against the upper-case names below, so a column
            // is only matched when CheckPrefix returns exactly that spelling.
            switch (CheckPrefix(propName))
            {
                case "OBJEKT":
                    // IsDBNull is checked first because the typed getters cannot produce null. A
                    // NULL column therefore becomes null here instead of being read as a string.
                    Ditem.Objekt = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "DATUM":
                    // The cast on null gives both branches of the conditional the type DateTime?.
                    // Without it the expression would not compile against GetDateTime.
                    Ditem.Datum = reader.IsDBNull(index) ? (DateTime?)null : reader.GetDateTime(index);
                    break;
                case "JAHR":
                    // Short-typed columns are read with GetInt16, so the reader must deliver them
                    // as 16-bit values. The same applies to Zeit, Termintyp, Monat, Archivid,
                    // Beginzeit and Endzeit.
                    Ditem.Jahr = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
                    break;
                case "MITARBEITER":
                    Ditem.Mitarbeiter = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "ZEIT":
                    Ditem.Zeit = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
                    break;
                case "TERMINTYP":
                    Ditem.Termintyp = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
                    break;
                case "STATUSID":
                    // Int-typed id columns are read with GetInt32 under the same NULL-to-null
                    // rule.
                    Ditem.Statusid = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "MONAT":
                    Ditem.Monat = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
                    break;
                case "LASTCHANGEID":
                    Ditem.Lastchangeid = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "UNTERSCHRIFT":
                    // No IsDBNull guard here. Unlike the other columns, null handling for this
                    // blob is left entirely to GetBlob.
                    Ditem.Unterschrift = reader.GetBlob(index);
                    break;
                case "BEMERKUNG":
                    Ditem.Bemerkung = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "REFERENZID":
                    Ditem.Referenzid = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "LOCKED":
                    // The flag is stored as text. Only the exact string "J" yields true, so NULL,
                    // "N", lower-case "j" or "J " with a trailing space all load as false.
                    Ditem.Locked = !reader.IsDBNull(index) && reader.GetString(index) == "J";
                    break;
                case "UTEXT":
                    Ditem.Utext = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "AUFGABENID":
                    Ditem.Aufgabenid = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "PARTEIID":
                    Ditem.Parteiid = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "STRINGFELD":
                    Ditem.Stringfeld = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "BEZEICHNUNG":
                    Ditem.Bezeichnung = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "ZTEXT":
                    Ditem.Ztext = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "RECHID":
                    Ditem.Rechid = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "RECHSTAT":
                    Ditem.Rechstat = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "ARCHIVID":
                    Ditem.Archivid = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
                    break;
                case "PDFID":
                    Ditem.Pdfid = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "UNTERSCHRIFT2":
                    // Same GetBlob path as the first blob column, again with no IsDBNull guard.
                    Ditem.Unterschrift2 = reader.GetBlob(index);
                    break;
                case "UNTERSCHRIFT3":
                    Ditem.Unterschrift3 = reader.GetBlob(index);
                    break;
                case "LONGITUDE":
                    // A NULL coordinate stays null rather than becoming 0, which would be a valid
                    // position.
                    Ditem.Longitude = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "LATITUDE":
                    Ditem.Latitude = reader.IsDBNull(index) ? (float?)null : reader.GetFloat(index);
                    break;
                case "BEGINZEIT":
                    Ditem.Beginzeit = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
                    break;
                case "ENDZEIT":
                    Ditem.Endzeit = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
                    break;
                default:
                    // Unmatched names, including any the base class owns, are handled there.
                    // Returning directly skips the return true below.
                    return base.LoadProperty(reader, propName, index);
            }
            // Reached only after one of the named cases has assigned its property.
            return true;
        }
    }
}
