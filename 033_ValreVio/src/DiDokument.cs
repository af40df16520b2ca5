/*
 * Holds the field values of one document record for EDokument; every member is nullable, so a
 * database NULL read by the loader stays null here.
 */
using System;
using MeldaVex.DBConnection;

namespace ValreVio
{
	public class DiDokument: DiId
	{
        [DbProperty]
        public String Objekt { set; get; }
        [DbProperty]
        public String Pfad { set; get; }
        [DbProperty]
        public String Titel { set; get; }
        [DbProperty]
        public DateTime? Erfassung { set; get; }
        [DbProperty]
        public Int32? Lastchangeid { set; get; }
        [DbProperty]
        public String Gruppe { set; get; }
	}
}
