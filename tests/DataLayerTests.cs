/*
 * Exercises the record layer against the database of the shared DbFixture. Each test posts rows
 * under ids that no other test here uses (101, 201, 301 to 303, 401), then reads them back through
 * a fresh RecordList filtered by ID. The generated and the fixed table descriptions go through the
 * same insert, change and delete cycle. Further tests cover master-detail loading, the change
 * tracking of records, the layouts TableFactory and TableFactoryLegacy choose for a DbInfo, and
 * the loader built by DevInfo.
 */
using System;
using System.Linq;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;
using ValreVio;
using ValreVio.TablesEnhanced;
using WNClassLibrary;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The data layer against a database made from db/: loading, writing through the generated
    /// and the hand-written SQL, change tracking, the legacy layouts, the loader.
    /// </summary>
    public class DataLayerTests : IClassFixture<DbFixture>
    {
        /// <summary>
        /// xUnit hands the same fixture to every test of this class, so they share its connection
        /// and database; hence each test keeps to ids of its own.
        /// </summary>
        private readonly DbFixture db;

        public DataLayerTests(DbFixture db)
        {
            this.db = db;
        }

        /// <summary>
        /// An unsaved record with the given key and Jahr and fixed other values (Geselle "A",
        /// Vererbt true, three bytes of Daten), which the read-back assertions compare against.
        /// </summary>
        private EKalender NewKalender(int id, short jahr)
        {
            var k = new EKalender { Id = id, Jahr = jahr, Geselle = "A", Vererbt = true, Daten = new byte[] { 1, 2, 3 } };
            return k;
        }

        private RecordList<EKalender> Load(TableDescription td, int id)
        {
            td.SqlCondition = "WHERE ID=@Id";
            td.GetParameterByName("@Id").Value = id;
            var list = new RecordList<EKalender>(db.DbConn, td);
            Assert.True(list.Load());
            return list;
        }

        [Fact]
        public void GeneratedSqlInsertsChangesAndDeletes()
        {
            var list = new RecordList<EKalender>(db.DbConn, TableFactory.GetTableKalender());
            list.Add(NewKalender(101, 2020));
            Assert.True(list.Post());

            // Read back through a new list: the values round-trip, and a loaded record starts in
            // state None, so only later changes are posted.
            var read = Load(TableFactory.GetTableKalender(), 101);
            var k = Assert.Single(read);
            Assert.Equal((short)2020, k.Jahr);
            Assert.True(k.Vererbt);
            Assert.Equal(new byte[] { 1, 2, 3 }, k.Daten);
            Assert.Equal(RecordBase.UpdateStates.None, k.UpdateState);

            // Changing two columns marks the record for update; the reload shows that the
            // untouched Geselle kept its value.
            k.Jahr = 2021;
            k.Vererbt = false;
            Assert.True(read.Post());
            k = Assert.Single(Load(TableFactory.GetTableKalender(), 101));
            Assert.Equal((short)2021, k.Jahr);
            Assert.False(k.Vererbt);
            Assert.Equal("A", k.Geselle);

            // Deletion runs on a freshly loaded list: Delete marks the record, Post removes the
            // row, and the ID filter then finds nothing.
            read = Load(TableFactory.GetTableKalender(), 101);
            read.Delete(read[0]);
            Assert.True(read.Post());
            Assert.Empty(Load(TableFactory.GetTableKalender(), 101));
        }

        [Fact]
        public void FixSqlInsertsChangesAndDeletes()
        {
            // The same cycle on the fixed-SQL description, with id 201; only Geselle changes, and
            // Jahr must survive the update.
            var list = new RecordList<EKalender>(db.DbConn, TableFactory.GetTableKalenderFix());
            list.Add(NewKalender(201, 2019));
            Assert.True(list.Post());

            var read = Load(TableFactory.GetTableKalenderFix(), 201);
            read[0].Geselle = "B";
            Assert.True(read.Post());
            var k = Assert.Single(Load(TableFactory.GetTableKalenderFix(), 201));
            Assert.Equal("B", k.Geselle);
            Assert.Equal((short)2019, k.Jahr);

            read = Load(TableFactory.GetTableKalenderFix(), 201);
            read.Delete(read[0]);
            Assert.True(read.Post());
            Assert.Empty(Load(TableFactory.GetTableKalenderFix(), 201));

            // A measurement's draft, as the fixed emission statements write and read it.
            var emission = new RecordList<EEmission>(db.DbConn, TableFactory.GetTableEmissionFix());
            // 12.5 is exact in a float, so the exact comparison after the reload holds.
            emission.Add(new EEmission { Id = 301, Objekt = "O1", Feuerstaette = "1", Fs_zug = 12.5f });
            Assert.True(emission.Post());
            emission = new RecordList<EEmission>(db.DbConn, TableFactory.GetTableEmissionFix());
            emission.Table.SqlCondition = "WHERE ID=@Id";
            emission.Table.GetParameterByName("@Id").Value = 301;
            Assert.True(emission.Load());
            Assert.Equal(12.5f, Assert.Single(emission).Fs_zug);
        }

        [Fact]
        public void DetailTableLoadsTheRowsOfItsMaster()
        {
            // 301 and 302 share Jahr 1990 and 303 has 1991, so a detail load filtered by the Jahr
            // of master 301 must give exactly 301 and 302.
            var list = new RecordList<EKalender>(db.DbConn, TableFactory.GetTableKalender());
            list.Add(NewKalender(301, 1990));
            list.Add(NewKalender(302, 1990));
            list.Add(NewKalender(303, 1991));
            Assert.True(list.Post());

            var master = TableFactory.GetTableKalender();
            master.SqlCondition = "WHERE ID=@Id";
            master.GetParameterByName("@Id").Value = 301;
            // Registered on the master under the name JAHRGANG, by which GetDetailTable later
            // finds it through the loaded record's Table.
            var detail = TableFactory.GetTableKalender();
            detail.Tablename = "JAHRGANG";
            detail.SqlCondition = "WHERE JAHR=@Jahr";
            detail.SqlOrder = "ORDER BY ID";
            master.AddDetailTable(detail);
            var masters = new RecordList<EKalender>(db.DbConn, master);
            Assert.True(masters.Load());

            var rec = Assert.Single(masters);
            var td = rec.Table.GetDetailTable("JAHRGANG");
            // The detail's @Jahr is bound by hand from the master record; ORDER BY ID fixes the
            // order that the array comparison relies on.
            td.GetParameterByName("@Jahr").Value = rec.Jahr;
            var rows = new RecordList<EKalender>(rec.RecordList.DbConn, td);
            Assert.True(rows.Load());
            Assert.Equal(new int?[] { 301, 302 }, rows.Select(r => r.Id).ToArray());
        }

        [Fact]
        public void ChangeTrackingFollowsSetPropValueAndInternalCheckValue()
        {
            // A record built in code starts in Insert state with no changed properties.
            var fresh = new EKalender();
            Assert.Equal(RecordBase.UpdateStates.Insert, fresh.UpdateState);
            Assert.Empty(fresh.ChangedRecords);

            var list = new RecordList<EKalender>(db.DbConn, TableFactory.GetTableKalender());
            list.Add(NewKalender(401, 2000));
            Assert.True(list.Post());
            var k = Load(TableFactory.GetTableKalender(), 401)[0];

            // Setting the value Jahr already holds leaves the record unchanged.
            k.Jahr = 2000;
            Assert.Equal(RecordBase.UpdateStates.None, k.UpdateState);
            Assert.Empty(k.ChangedRecords);

            // The assignment of 1700 is not taken: Jahr keeps 2000 and the state stays None.
            k.Jahr = 1700;
            Assert.Equal((short)2000, k.Jahr);
            Assert.Equal(RecordBase.UpdateStates.None, k.UpdateState);

            // A real change sets the state to Update, lists the property name in ChangedRecords
            // and shows under the column name GESELLE through GetValue.
            k.Geselle = "C";
            Assert.Equal(RecordBase.UpdateStates.Update, k.UpdateState);
            Assert.Equal(new[] { "Geselle" }, k.ChangedRecords);
            Assert.Equal("C", k.GetValue("GESELLE"));
        }

        [Fact]
        public void ConvertTableAdaptsLayoutToMobileAndOldDatabases()
        {
            // The same version 22101 with the flag true gives a layout without GEBIET and
            // LASTCHANGEID, while false keeps GEBIET; the table id stays that of Adresse.
            var mobile = (DsTable)TableFactory.GetTableAdresse(new DbInfo(22101, true)).SqlGenerator;
            Assert.DoesNotContain(mobile.Properties, p => p.Name == "GEBIET" || p.Name == "LASTCHANGEID");
            Assert.Equal(GetTableId.Adresse.ToInt16(), mobile.TableId);
            var pc = (DsTable)TableFactory.GetTableAdresse(new DbInfo(22101, false)).SqlGenerator;
            Assert.Contains(pc.Properties, p => p.Name == "GEBIET");

            // For DbInfo 22000 ConvertTable drops KASSAKONTO and NR from the Anwender layout,
            // while for 22101 KASSAKONTO stays.
            var old = TableFactoryLegacy.ConvertTable(new DbInfo(22000), TableFactory.GetTableAnwender());
            Assert.DoesNotContain(((DsTable)old.SqlGenerator).Properties, p => p.Name == "KASSAKONTO" || p.Name == "NR");
            var current = TableFactoryLegacy.ConvertTable(new DbInfo(22101), TableFactory.GetTableAnwender());
            Assert.Contains(((DsTable)current.SqlGenerator).Properties, p => p.Name == "KASSAKONTO");
        }

        [Fact]
        public void LoaderReadsVersionAndUsersAndCountsIds()
        {
            // The loader is built over the fixture's connection and a configuration copied from
            // its parameters; DbVersion 30002 and the user SYSDBA are the values expected from the
            // fixture's database.
            var config = new TestConfiguration(db.Params);
            var loader = new DevInfo(config, db.DbConn).DbLoader;
            Assert.Equal(30002, loader.DbVersion.DbVersion);
            Assert.Equal("SYSDBA", loader.DieserAnwender.Name);

            // Two GetNextId calls in one transaction must give consecutive ids; the lambda returns
            // true, and ExecuteDbTransaction must report true.
            int first = 0, second = 0;
            Assert.True(db.DbConn.ExecuteDbTransaction(t => { first = loader.GetNextId(t); second = loader.GetNextId(t); return true; }));
            Assert.Equal(first + 1, second);
        }

        /// <summary>
        /// A DbConfiguration whose DbParams take file, user and password from the fixture, so the
        /// loader's configuration names the test database.
        /// </summary>
        private class TestConfiguration : DbConfiguration
        {
            public TestConfiguration(DbParams p)
            {
                DbParams.DbFile = p.DbFile;
                DbParams.Username = p.Username;
                DbParams.Password = p.Password;
            }
        }
    }
}
