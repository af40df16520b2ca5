/*
 * Builds a tree of table descriptions for reading related data. The constructor registers two
 * top-level entries through AddNewItem, TERMINERLEDIGT and ANLAGE, and attaches detail tables
 * below each. Each detail comes from a private factory that returns a new TableDescription with
 * its own select, filter and parameter list, and with AutoGenerateChangeSql switched off. The
 * filters only name parameters; nothing here assigns their values.
 */
using System;
using MeldaVex.DBConnection;
using QuaneNo.Records;
using QuaneNo.Records.EntityEnhanced;
using System.Data;
using ValreVio;

namespace JALVORO.Engine.Tables
{
    internal class TablesResendData : TableCollection
    {
        public TablesResendData()
        {
            // Entry read as RecordKehrung rows ordered by ID; it declares five parameters, but no
            // SqlCondition is set for it here.
            TableDescription item = AddNewItem("TERMINERLEDIGT");
            item.RecordType = typeof(RecordKehrung);
            item.SqlSelect = "SELECT * FROM TERMINERLEDIGT";
            item.PrimaryKey = "ID";
            item.SqlOrder = "ORDER BY ID";
            item.Parameters.Add(new SqlParameterData("@VonDatum", DbType.DateTime));
            item.Parameters.Add(new SqlParameterData("@BisDatum", DbType.DateTime));
            item.Parameters.Add(new SqlParameterData("@Objekt", DbType.String));
            item.Parameters.Add(new SqlParameterData("@VonId", DbType.Int32));
            item.Parameters.Add(new SqlParameterData("@BisId", DbType.Int32));
            item.AddDetailTable(GetTableLeistung());
            item.AddDetailTable(GetTableAuftrag());
            item.AddDetailTable(GetTableArbeit());
            item.AddDetailTable(GetTableMangel());
            // GetTableAufgaben creates a new description on each call, so this AUFGABEN detail and
            // the one under ANLAGE are separate objects.
            item.AddDetailTable(GetTableAufgaben());

            // The item variable is reused; this entry is named ANLAGE, but its rows come from
            // RAUCHFANG, limited to one Bezeichnung within one Objekt.
            item = AddNewItem("ANLAGE");
            item.RecordType = typeof(RecordAnlage);
            item.SqlSelect = "SELECT * FROM RAUCHFANG";
            item.SqlCondition = "WHERE Objekt=@Objekt AND Bezeichnung=@Bezeichnung";
            item.PrimaryKey = "ID";
            item.Parameters.Add(new SqlParameterData("@Objekt", DbType.String));
            item.Parameters.Add(new SqlParameterData("@Bezeichnung", DbType.String));
            item.AddDetailTable(GetTableFeuerstaetten());
            item.AddDetailTable(GetTableMessungen());
            item.AddDetailTable(GetTableAufgaben());


        }

        /// <summary>
        /// The Parameters = { ... } initializer calls Add on the collection the TableDescription
        /// already holds instead of assigning a new one, as in every factory below; here rows are
        /// limited to one Objekt and one Jahr, declared as Int16.
        /// </summary>
        private static TableDescription GetTableLeistung()
        {
            return new TableDescription("LEISTUNGEN")
            {
                SqlSelect = "SELECT * FROM Leistung",
                SqlCondition = "WHERE Objekt=@Objekt AND Jahr=@Jahr",
                AutoGenerateChangeSql = false,
                RecordType = typeof(RecVwLeistung),
                Parameters =
                {
                    new SqlParameterData("@Objekt", DbType.String),
                    new SqlParameterData("@Jahr", DbType.Int16)
                }
            };

        }

        /// <summary>
        /// AUFTRAG rows of one Objekt that carry the given ErledigtId.
        /// </summary>
        private static TableDescription GetTableAuftrag()
        {



            return new TableDescription("AUFTRAG")
            {
                SqlSelect = "SELECT * FROM Auftrag",
                SqlCondition = "WHERE Objekt=@Objekt AND ErledigtId=@Erledigtid",
                AutoGenerateChangeSql = false,
                RecordType = typeof(EAuftrag),
                Parameters =
                {
                    new SqlParameterData("@Objekt", DbType.String),
                    new SqlParameterData("@Erledigtid", DbType.Int32)
                }
            };

        }

        /// <summary>
        /// ARBEIT rows found by AuftragID alone, with no Objekt filter.
        /// </summary>
        private static TableDescription GetTableArbeit()
        {
            return new TableDescription("ARBEIT")
            {
                SqlSelect = "SELECT * FROM Arbeit",
                SqlCondition = "WHERE AuftragID=@Auftragid",
                AutoGenerateChangeSql = false,
                RecordType = typeof(EArbeit),
                Parameters =
                {
                    new SqlParameterData("@Auftragid", DbType.Int32),
                }
            };

        }

        /// <summary>
        /// MANGEL rows filtered only by ErledigtID.
        /// </summary>
        private static TableDescription GetTableMangel()
        {
            return new TableDescription("MANGEL")
            {
                SqlSelect = "SELECT * FROM Mangel",
                SqlCondition = "WHERE ErledigtID=@Erledigtid",
                AutoGenerateChangeSql = false,
                RecordType = typeof(EMangel),
                Parameters =
                {
                    new SqlParameterData("@Erledigtid", DbType.Int32),
                }
            };
        }

        /// <summary>
        /// FEUERSTAETTE rows of one Objekt whose Rauchfang column matches.
        /// </summary>
        private static TableDescription GetTableFeuerstaetten()
        {
            return new TableDescription("FEUERSTAETTE")
            {
                SqlSelect = "SELECT * FROM Feuerstaette",
                SqlCondition = "WHERE Objekt=@Objekt AND Rauchfang=@Rauchfang",
                AutoGenerateChangeSql = false,
                RecordType = typeof(EFeuerstaette),
                Parameters =
                {
                    new SqlParameterData("@Objekt", DbType.String),
                    new SqlParameterData("@Rauchfang", DbType.String)
                }
            };

        }

        private static TableDescription GetTableMessungen()
        {
            // The inner join ties each emission to its Feuerstaette by Objekt and by Feuerstaette
            // = Bezeichnung, so emissions are filtered through F.Rauchfang; an emission without a
            // matching Feuerstaette row is not returned.
            return new TableDescription("MESSUNGEN")
            {
                SqlSelect = @"Select E.* FROM Emission E 
                              JOIN Feuerstaette F ON E.Objekt=F.Objekt AND E.Feuerstaette=F.Bezeichnung",
                SqlCondition = "WHERE E.Objekt=@Objekt AND F.Rauchfang=@Rauchfang",
                AutoGenerateChangeSql = false,
                RecordType = typeof(EEmission),
                Parameters =
                {
                    new SqlParameterData("@Objekt", DbType.String),
                    new SqlParameterData("@Rauchfang", DbType.String)
                }
            };
        }

        private static TableDescription GetTableAufgaben()
        {
            return new TableDescription("AUFGABEN")
            {
                SqlSelect = @"Select A.* FROM Aufgaben A
                              LEFT JOIN Rauchfang R ON A.Objekt=R.Objekt AND R.ID=A.ReferenzID
                              LEFT JOIN Feuerstaette F ON A.Objekt=F.Objekt AND F.ID=A.ReferenzID",
                SqlCondition = "WHERE A.Objekt=@Objekt AND (R.Bezeichnung=@Rauchfang OR F.Rauchfang=@Rauchfang)",
                AutoGenerateChangeSql = false,
                RecordType = typeof(EAufgaben),
                Parameters =
                {
                    new SqlParameterData("@Objekt", DbType.String),
                    new SqlParameterData("@Rauchfang", DbType.String),
                    new SqlParameterData("@Id", DbType.Int32)
                }
            };

        }
    }
}
