using System;
using System.Collections.Generic;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;
using PDF.Engine.RecordSets;
using PDF.Parser.Interfaces;
using QuaneNo.Records.Anlage;
using QuaneNo.Records.Anlage.EntityEnhanced;
using ValreVio;

namespace PDF.Engine.DataModuls
{
    /// <summary>Asks the program for an object the records need (e.g. a fuel's coefficients).</summary>
    public delegate void GetObjectEventHandler(object sender, GetObjectEventArgs e);

    /// <summary>The measurement data of a form: devices, their interfaces and constants, default records.</summary>
    public interface IDataModulMessungen
    {
        event GetObjectEventHandler GetExternalObject;

        RecordMessung Messung { get; set; }

        List<int> GetMessgeraetSchnittstelle(int? chosen);

        string GetDeviceConstants(int? messgeraetId);

        IRecBase GetDefaultRec(string tableName, object auswahl);
    }
}

namespace PDF.Engine.RecordSets
{
    /// <summary>The fireplaces of the object as boiler records; their requests for outside objects go to the module.</summary>
    public class RsFeuerstaette : RecordSet
    {
        /// <summary>The fireplaces of the object, the master record's own first.</summary>
        public const string Select = "SELECT * FROM FEUERSTAETTE WHERE OBJEKT=@Objekt ORDER BY CASE WHEN ID=@FeuerstaetteId THEN 0 ELSE 1 END, ID";

        public RsFeuerstaette(DbController controller, IParserData data, Action<RecordSet> prepareLoad, EventHandler<GetObjectEventArgs> getExternalObject, string name)
            : base(controller, data, prepareLoad, getExternalObject, name, Select, typeof(RecordKessel))
        {
        }
    }
}

namespace QuaneNo.Records.Anlage
{
    /// <summary>A measuring device with its constants (MESSGERAET.KONSTANTEN).</summary>
    public class RecordMessgeraet : EMessgeraet
    {
        public string Konstanten { get => Get<string>(); set => Set(value); }
    }
}

namespace QuaneNo.Records.Anlage.TableEnhanced
{
    /// <summary>The measurement tables of the form data (read only).</summary>
    public static class TableFactoryAnlage
    {
        public static TableDescription GetTableBrennstoffe(DbInfo dbVersion)
        {
            var td = TableFactory.GetTableBrennstoffFix();
            td.DbInfo = dbVersion;
            return td;
        }

        /// <summary>The boiler templates: the fireplaces of the template object VORLAGE, one per fuel kind.</summary>
        public static TableDescription GetTableVorlagen(DbInfo dbVersion)
        {
            return new TableDescription("KESSEL")
            {
                SqlSelect = "SELECT * FROM FEUERSTAETTE",
                SqlCondition = "WHERE OBJEKT='VORLAGE'",
                SqlOrder = "ORDER BY ID",
                RecordType = typeof(RecordKessel),
                DbInfo = dbVersion
            };
        }

        /// <summary>The employees with their measuring device (MITARBEITER.MESSGERAET1).</summary>
        public static TableDescription GetTableMessgeraetFuerMitarbeiter(DbInfo dbVersion)
        {
            return new TableDescription("Mitarbeiter")
            {
                SqlSelect = "SELECT BEZEICHNUNG, MESSGERAET1 FROM MITARBEITER",
                SqlOrder = "ORDER BY BEZEICHNUNG",
                RecordType = typeof(EntityEnhanced.RecMitarbeiterMessgeraet),
                DbInfo = dbVersion
            };
        }
    }
}
