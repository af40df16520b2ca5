/*
 * Holds one row's columns as auto-properties marked for the database mapping, next to the Id
 * inherited from DiId; ENotiz owns an instance, loads it from a reader and writes to it through
 * its setters.
 */
using System;
using MeldaVex.DBConnection;
using MeldaVex;

namespace ValreVio
{
    public class DiNotiz : DiId
    {

        [DbProperty()]
        public Nullable<int> Datensatz { get; set; }
        [DbProperty()]
        public string Inhalt { get; set; }
        [DbProperty()]
        public byte[] Bild { get; set; }
        [DbProperty()]
        public Nullable<int> Tabelle { get; set; }
        [DbProperty()]
        public string Objekt { get; set; }
        [DbProperty()]
        public Nullable<DateTime> Erstelldatum { get; set; }
        [DbProperty()]
        public Nullable<DateTime> Warndatum { get; set; }
        [DbProperty()]
        public Nullable<int> Typ { get; set; }
        /// <summary>
        /// Quittiert is a non-nullable bool mapped to a character column: ENotiz turns the text "J"
        /// into true and anything else, including null, into false.
        /// </summary>
        [DbProperty(dataBase: DataBaseTypes.Char)]
        public bool Quittiert { get; set; }
        [DbProperty()]
        public string Zustaendig { get; set; }
        [DbProperty()]
        public Nullable<int> Lastchangeid { get; set; }
        [DbProperty()]
        public string Mobile { get; set; }

    }
}
