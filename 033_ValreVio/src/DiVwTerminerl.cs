/*
 * Holds the column values of one record as plain auto-properties, each tagged [DbProperty].
 * EVwTerminerl creates one instance lazily, fills it column by column in LoadProperty and exposes
 * every property through its own accessors. Value types are nullable wherever the loader can store
 * null. Hk alone is a plain Boolean because the loader turns a DB null into false.
 */
using System;
using MeldaVex.DBConnection;

namespace ValreVio
{
    /// <summary>
    /// Derives from DiId, which supplies the Id that EVwTerminerl reads and writes through IdGetter
    /// and IdSetter.
    /// </summary>
    public class DiVwTerminerl : DiId
    {
        /// <summary>
        /// Checked in EVwTerminerl.InternalCheckValue: a non-null value must fall in year 1940 or
        /// later.
        /// </summary>
        [DbProperty]
        public DateTime? Datum { get; set; }


        [DbProperty]
        public String Objekt { get; set; }


        /// <summary>
        /// This is the only property whose attribute names an explicit database type. The loader
        /// reads it as text and treats exactly "J" as true and anything else, including DB null, as
        /// false.
        /// </summary>
        [DbProperty(DataBaseTypes.Bool)]
        public Boolean Hk { get; set; }


        [DbProperty]
        public String Mitarbeiter { get; set; }


        /// <summary>
        /// Int16? columns are read with GetInt16 and Int32? columns with GetInt32 in
        /// EVwTerminerl.LoadProperty, so a type change here needs the matching getter change there.
        /// </summary>
        [DbProperty]
        public Int16? Termintyp { get; set; }


        [DbProperty]
        public String Bezeichnung { get; set; }


        [DbProperty]
        public String Text { get; set; }


        [DbProperty]
        public Int16? Zeit { get; set; }


        [DbProperty]
        public Int16? Reminder { get; set; }


        [DbProperty]
        public String Referenz { get; set; }


        [DbProperty]
        public Int32? Referenzid { get; set; }


        [DbProperty]
        public Int32? Pdfid { get; set; }


        /// <summary>
        /// Int16?, unlike the other names ending in id, which are Int32?. The loader uses GetInt16
        /// for it, so changing the type here means changing that call too.
        /// </summary>
        [DbProperty]
        public Int16? Archivid { get; set; }


        [DbProperty]
        public String Stringfeld { get; set; }


        [DbProperty]
        public Int16? Vonzeit { get; set; }


        [DbProperty]
        public Int16? Biszeit { get; set; }


        [DbProperty]
        public Int32? Parteiid { get; set; }


        [DbProperty]
        public Int16? Monat { get; set; }


        /// <summary>
        /// Range-checked in EVwTerminerl.InternalCheckValue to 1800 through 2200 inclusive.
        /// </summary>
        [DbProperty]
        public Int16? Jahr { get; set; }


        [DbProperty]
        public Int32? Rechid { get; set; }


        [DbProperty]
        public String Rechstat { get; set; }


        [DbProperty]
        public Int32? Erledigtid { get; set; }


        [DbProperty]
        public String Durchgefuehrt { get; set; }


        /// <summary>
        /// Second DateTime? column, sharing the 1940 minimum year with Datum in
        /// EVwTerminerl.InternalCheckValue.
        /// </summary>
        [DbProperty]
        public DateTime? Datumdurchfuehrung { get; set; }


        [DbProperty]
        public String Durchgefuehrtvon { get; set; }


        [DbProperty]
        public Int16? Arbeitszeit { get; set; }


        [DbProperty]
        public Int32? Statusid { get; set; }


        [DbProperty]
        public Int16? Beginzeit { get; set; }


        [DbProperty]
        public Int16? Endzeit { get; set; }


        [DbProperty]
        public String Bemerkung { get; set; }


        /// <summary>
        /// Filled whole by GetBlob and left null, not empty, for a DB null. Unterschrift2 and
        /// Unterschrift3 behave the same way.
        /// </summary>
        [DbProperty]
        public Byte[] Unterschrift { get; set; }


        [DbProperty]
        public Byte[] Unterschrift2 { get; set; }


        [DbProperty]
        public Byte[] Unterschrift3 { get; set; }


        [DbProperty]
        public String Utext { get; set; }


        [DbProperty]
        public String Ztext { get; set; }


        [DbProperty]
        public Int32? Erledigtreferenzid { get; set; }


        [DbProperty]
        public Int32? Terminid { get; set; }


        [DbProperty]
        public Int32? Aufgabenid { get; set; }


        [DbProperty]
        public String Kategorie { get; set; }


        [DbProperty]
        public Int32? Farbe { get; set; }


        [DbProperty]
        public Int32? Farbeerledigt { get; set; }


        [DbProperty]
        public Int32? Musterrechnungid { get; set; }


        [DbProperty]
        public String Tarif { get; set; }


        [DbProperty]
        public Int16? Sortnr { get; set; }


        [DbProperty]
        public Int16? Defaultperiode { get; set; }


        [DbProperty]
        public String Defaulttext { get; set; }


        [DbProperty]
        public Int16? Options { get; set; }


        [DbProperty]
        public String Formular { get; set; }

    }
}
