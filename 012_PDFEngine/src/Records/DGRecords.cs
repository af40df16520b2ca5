using System;
using MeldaVex.DBConnection;
using PDF.Engine.RecordSets;

namespace PDF.Records.EntityEnhanced
{
    /// <summary>
    /// A row of the selection grids of FillPDF (object, party, fireplace, chimney, completed
    /// appointment, service): its columns by name; it is the master record of a fill, located by
    /// its object number (NUMMER or OBJEKT) and ID.
    /// </summary>
    public class DGRecord : RecordFields, IRecObjekt
    {
        public string Objekt
        {
            get { return (GetValue("OBJEKT") ?? GetValue("NUMMER"))?.ToString(); }
        }

        public int? Id
        {
            get { var v = GetValue("ID"); return v == null ? (int?)null : Convert.ToInt32(v); }
            set { SetValue("ID", value); }
        }
    }

    public class DGObjekt : DGRecord
    {
        public new string Objekt => GetValue("NUMMER")?.ToString();
    }

    public class DGPartei : DGRecord, IPartei { }

    public class DGFeuerstaette : DGRecord, IFeuerstaette { }

    public class DGRauchfang : DGRecord, IRauchfang { }

    public class DGLeistung : DGRecord, ILeistung { }

    public class DGTerminErledigt : DGRecord, IRecTerminErledigt
    {
        public int? Aufgabenid
        {
            get { var v = GetValue("AUFGABENID"); return v == null ? (int?)null : Convert.ToInt32(v); }
            set { SetValue("AUFGABENID", value); }
        }

        public byte[] Unterschrift { get; set; }
        public byte[] Unterschrift2 { get; set; }
        public byte[] Unterschrift3 { get; set; }
    }
}
