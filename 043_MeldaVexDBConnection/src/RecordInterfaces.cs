using System;

namespace MeldaVex.DBConnection
{
    public interface IRecKennung
    {
        int RecId();

        string Kurz();

        string Lang();
    }

    public interface IRecChangeInfo
    {
        string Objekt { get; }

        string GetChangeInfo();
    }

    /// <summary>A postal address of a person or an object.</summary>
    public interface IRecAnschrift
    {
        string Strasse { get; set; }
        string Titelname { get; }
        string Name1 { get; set; }
        string Name2 { get; set; }
        string Name3 { get; set; }
        string Titel { get; set; }
        string Anrede { get; set; }
        string Vorname { get; set; }
        short? Hnr { get; set; }
        string Hnrtxt { get; set; }
        string Hausnr { get; set; }
        string Plz { get; set; }
        string Ort { get; set; }
        string Staat { get; }
        string Bezirk { get; }
        string Tel1 { get; }
        string Email { get; }
    }

    public interface IRec
    {
    }

    public interface IRecId
    {
        int? Id { get; set; }
    }

    public interface IRecObjekt : IRecId
    {
        string Objekt { get; }
    }

    public interface IRecTe
    {
    }

    /// <summary>An appointment: day and times (hhmm).</summary>
    public interface ITermin
    {
        DateTime? Datum { get; set; }
        short? Vonzeit { get; set; }
        short? Biszeit { get; set; }
    }

    /// <summary>A done appointment with up to three signature images.</summary>
    public interface IRecTerminErledigt
    {
        int? Id { get; set; }
        int? Aufgabenid { get; set; }
        byte[] Unterschrift { get; set; }
        byte[] Unterschrift2 { get; set; }
        byte[] Unterschrift3 { get; set; }
    }

    /// <summary>A party (apartment or resident) of an object.</summary>
    public interface IPartei
    {
        int? Id { get; set; }
    }

    public interface IHasPartei
    {
        int? Parteiid { get; }
    }

    public interface IRecAnzeige
    {
        string Anzeige { get; }
    }

    public interface ISylefen
    {
    }

    public interface ISylefenHersteller
    {
    }
}

namespace MeldaVex.DBConnection
{
    /// <summary>A service entry (VW_LEISTUNG, KBID), a chimney, a fireplace, a task: the ids a filled report is located by.</summary>
    public interface ILeistung
    {
        int? Id { get; }
    }

    public interface IRauchfang
    {
        int? Id { get; }
    }

    public interface IFeuerstaette
    {
        int? Id { get; }
    }

    public interface IAufgaben
    {
        int? Id { get; }
    }
}

namespace MeldaVex.DBConnection
{
    public static class RecObjektExtensions
    {
        /// <summary>Reloads the list the record was loaded in; a record from no list has nothing to reload.</summary>
        public static bool Refresh(this IRecObjekt rec, IDataTransaction trans)
        {
            var list = (rec as RecordBase)?.RecordList;
            return list == null || list.Load(trans);
        }
    }
}
