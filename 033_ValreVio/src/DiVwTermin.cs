/*
 * Holds one record's values as plain get/set properties with no logic of their own, on top of
 * whatever DiId supplies. Every property carries a DbProperty attribute from
 * MeldaVex.DBConnection, so that layer, not this class, decides how values are read and written.
 * Nothing here enforces a call order, and nothing here checks one property against another.
 */
using MeldaVex.DBConnection;
using System;

namespace ValreVio
{
    /// <summary>
    /// Everything declared here is an auto-property, so a new instance starts with null for every
    /// reference and nullable member and false for each bool.
    /// </summary>
    public class DiVwTermin : DiId
    {

        /// <summary>
        /// Nullable, so "no date" is null rather than DateTime.MinValue.
        /// </summary>
        [DbProperty]
        public DateTime? Datum { get; set; }

        [DbProperty]
        public DateTime? Datumalt { get; set; }

        [DbProperty]
        public string Objekt { get; set; }

        [DbProperty]
        public string Referenz { get; set; }

        /// <summary>
        /// One of exactly three non-nullable bool properties, alongside Durchgefuehrt and Dosync,
        /// and all three pass DataBaseTypes.OleAdo as the dataBase argument, while every other
        /// property uses the parameterless attribute.
        /// </summary>
        [DbProperty(dataBase: DataBaseTypes.OleAdo)]
        public bool Hk { get; set; }

        [DbProperty]
        public string Mitarbeiter { get; set; }

        /// <summary>
        /// Short-typed members such as this one can hold at most 32767, so larger values must be
        /// narrowed before assignment.
        /// </summary>
        [DbProperty]
        public short? Termintyp { get; set; }

        [DbProperty]
        public string Bezeichnung { get; set; }

        [DbProperty]
        public string Text { get; set; }

        [DbProperty]
        public short? Zeit { get; set; }

        [DbProperty]
        public short? Reminder { get; set; }

        [DbProperty]
        public int? Referenzid { get; set; }

        [DbProperty]
        public int? Pdfid { get; set; }

        [DbProperty]
        public short? Archivid { get; set; }

        [DbProperty]
        public string Stringfeld { get; set; }

        [DbProperty]
        public short? Vonzeit { get; set; }

        [DbProperty]
        public short? Biszeit { get; set; }

        [DbProperty]
        public int? Parteiid { get; set; }

        [DbProperty]
        public short? Monat { get; set; }

        [DbProperty]
        public short? Jahr { get; set; }

        [DbProperty]
        public int? Rechid { get; set; }

        [DbProperty]
        public string Rechstat { get; set; }

        [DbProperty]
        public int? Erledigtid { get; set; }

        [DbProperty(dataBase: DataBaseTypes.OleAdo)]
        public bool Durchgefuehrt { get; set; }

        [DbProperty]
        public DateTime? Datumdurchfuehrung { get; set; }

        [DbProperty]
        public string Durchgefuehrtvon { get; set; }

        [DbProperty]
        public short? Beginzeit { get; set; }

        [DbProperty]
        public short? Endzeit { get; set; }

        [DbProperty]
        public short? Arbeitszeit { get; set; }

        [DbProperty]
        public int? Statusid { get; set; }

        [DbProperty]
        public string Bemerkung { get; set; }

        /// <summary>
        /// The setter stores the array reference itself, so later changes to the caller's array
        /// show through this property, and the same holds for Unterschrift2 and Unterschrift3.
        /// </summary>
        [DbProperty]
        public byte[] Unterschrift { get; set; }

        [DbProperty]
        public byte[] Unterschrift2 { get; set; }

        [DbProperty]
        public byte[] Unterschrift3 { get; set; }

        [DbProperty]
        public string Utext { get; set; }

        [DbProperty]
        public string Ztext { get; set; }

        [DbProperty]
        public int? Erledigtreferenzid { get; set; }

        [DbProperty]
        public int? Aufgabenid { get; set; }

        [DbProperty]
        public string Kategorie { get; set; }

        [DbProperty]
        public int? Farbe { get; set; }

        [DbProperty]
        public int? Farbeerledigt { get; set; }

        [DbProperty]
        public short? Options { get; set; }

        [DbProperty]
        public int? Musterrechnungid { get; set; }

        [DbProperty(dataBase: DataBaseTypes.OleAdo)]
        public bool Dosync { get; set; }

        [DbProperty]
        public short? Sortnr { get; set; }

        [DbProperty]
        public string Tarif { get; set; }

        [DbProperty]
        public short? Defaultperiode { get; set; }

        [DbProperty]
        public string Defaulttext { get; set; }

        [DbProperty]
        public string Formular { get; set; }

        [DbProperty]
        public string Pflichttermin { get; set; }

    }
}
