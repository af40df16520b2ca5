/*
 * Row types for selection grids, each exposing an object number through Objekt as IRecObjekt
 * requires. Every property reads and writes its value through the base's Get and Set. The
 * subclasses add the columns their grid shows and the interface of their kind of row. DGObjekt
 * alone keeps its Objekt in its Nummer rather than in a value of its own.
 */
using System;
using MeldaVex.DBConnection;
using ValreVio;

namespace PDF.Records.EntityEnhanced
{
    /// <summary>
    /// The rows of FillPDF's selection grids (object, party, fireplace, chimney, completed
    /// appointment, service): each is the master record of a fill, located by its object number
    /// and ID.
    /// </summary>
    public abstract class DGRecord : EntityBase, IRecObjekt
    {
        /// <summary>
        /// Virtual so that a row whose object number sits under another property can map Objekt
        /// onto it.
        /// </summary>
        public virtual string Objekt { get => Get<string>(); set => Set(value); }
    }

    public class DGObjekt : DGRecord
    {
        public string Nummer { get => Get<string>(); set => Set(value); }
        public string Name1 { get => Get<string>(); set => Set(value); }
        public string Vorname { get => Get<string>(); set => Set(value); }
        public string Strasse { get => Get<string>(); set => Set(value); }
        public string Hnr { get => Get<string>(); set => Set(value); }
        public string Plz { get => Get<string>(); set => Set(value); }
        public string Ort { get => Get<string>(); set => Set(value); }

        /// <summary>
        /// Reading or writing Objekt goes to Nummer, so both always hold the same value.
        /// </summary>
        public override string Objekt { get => Nummer; set => Nummer = value; }
    }

    public class DGPartei : DGRecord, IPartei
    {
        public short? Lfdnr { get => Get<short?>(); set => Set(value); }
        public string Stiege { get => Get<string>(); set => Set(value); }
        public string Geschoss { get => Get<string>(); set => Set(value); }
        public string Wgsnr { get => Get<string>(); set => Set(value); }
        public string Name { get => Get<string>(); set => Set(value); }
        public string Vorname { get => Get<string>(); set => Set(value); }
    }

    public class DGFeuerstaette : DGRecord, IFeuerstaette
    {
        public string Bezeichnung { get => Get<string>(); set => Set(value); }
        public string Rauchfang { get => Get<string>(); set => Set(value); }
        public int? Parteiid { get => Get<int?>(); set => Set(value); }
        public string Brennstoff { get => Get<string>(); set => Set(value); }
        public string Typbezeichnung { get => Get<string>(); set => Set(value); }
    }

    public class DGRauchfang : DGRecord, IRauchfang
    {
        public string Bezeichnung { get => Get<string>(); set => Set(value); }
    }

    public class DGTerminErledigt : DGRecord, IRecTerminErledigt
    {
        public DateTime? Datum { get => Get<DateTime?>(); set => Set(value); }
        public string Bezeichnung { get => Get<string>(); set => Set(value); }
        public int? Aufgabenid { get => Get<int?>(); set => Set(value); }
        public byte[] Unterschrift { get => Get<byte[]>(); set => Set(value); }
        public byte[] Unterschrift2 { get => Get<byte[]>(); set => Set(value); }
        public byte[] Unterschrift3 { get => Get<byte[]>(); set => Set(value); }
    }

    /// <summary>
    /// A service row names its fireplace and chimney as text, not by a numeric id.
    /// </summary>
    public class DGLeistung : DGRecord, ILeistung
    {
        public string Bezeichnung { get => Get<string>(); set => Set(value); }
        public string Feuerstaette { get => Get<string>(); set => Set(value); }
        public string Rauchfang { get => Get<string>(); set => Set(value); }
    }
}
