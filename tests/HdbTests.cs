using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using HDB.Controller;
using HDB.Engine;
using HDB.Engine.HdbClients;
using HDB.View;
using JALVORO.Config;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;
using QuaneNo.Records.Anlage.EntityEnhanced;
using WNClassLibrary;
using WNInterfaces;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The heating-database sync (HDB) against a fresh database with the sample of run.sh HDB
    /// (tools/hdb_sample.sql): companies 2 (Burgenland), 3 (Italien), 4 (Lower Austria).
    /// </summary>
    public class HdbTests : IDisposable
    {
        private readonly DbFixture db = new DbFixture();
        private readonly string data;
        private readonly List<ControllerBase.NotifyChangeEventArgs> notes = new List<ControllerBase.NotifyChangeEventArgs>();

        public HdbTests()
        {
            data = Path.Combine(db.Folder, "data");
            Directory.CreateDirectory(data);
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "tools", "hdb_sample.sql")))
                root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
            var p = Process.Start(new ProcessStartInfo("isql-fb", $"-q -b -ch UTF8 -user SYSDBA -password {db.Params.Password} localhost:{db.Params.DbFile} -i {Path.Combine(root, "tools", "hdb_sample.sql")}")
                { UseShellExecute = false, RedirectStandardError = true });
            string err = p.StandardError.ReadToEnd();
            p.WaitForExit();
            Assert.True(p.ExitCode == 0, err);
        }

        public void Dispose()
        {
            db.Dispose();
        }

        /// <summary>The real configuration class (its licence source refuses), pointed at the test database.</summary>
        private class Config : BeldadexConfiguration
        {
            public Config(DbFixture db, string data)
            {
                SetDataPath(data + Path.DirectorySeparatorChar);
                DbParams.DbFile = db.Params.DbFile;
                DbParams.Username = db.Params.Username;
                DbParams.Password = db.Params.Password;
            }
        }

        private class Adapter : IDbPlattformAdapter
        {
            public Adapter(DbFixture db, string data)
            {
                Configuration = new Config(db, data);
                DbConn = db.DbConn;
                DevInfo = new DevInfo((Config)Configuration, DbConn);
            }

            public IConfiguration Configuration { get; }
            public IDbConnectionModul DbConn { get; }
            public IDevInfo DevInfo { get; }
            public void Initialize() { }
        }

        private class NoViewGenerator : ViewGeneratorBase
        {
            public override void RunApplication(object dm) { }
        }

        private ControllerHDB NewController(ViewGeneratorBase vg = null)
        {
            var ctrl = new ControllerHDB(new Adapter(db, data), vg ?? new NoViewGenerator());
            ctrl.OnNotifyChange += (s, e) => notes.Add(e);
            return ctrl;
        }

        private DataModuleHdb NewModule() => (DataModuleHdb)NewController().DataProvider.GetDataModul("HDB");

        /// <summary>The plants the filters select, reloaded as the window does (Clear, then the list).</summary>
        private static string[] Plants(DataModuleHdb dm)
        {
            dm.Clear();
            return dm.KesselListe(dm.GisCheckState).Select(k => k.Objekt + "/" + k.Bezeichnung).OrderBy(s => s).ToArray();
        }

        [Fact]
        public void PlantsAreListedByEachFilter()
        {
            var dm = NewModule();
            dm.Firma = 2;
            dm.VonDatum = DateTime.Today.AddDays(-30);
            dm.BisDatum = DateTime.Today;
            dm.GisCheckState = DataModuleHdb.GisCheckStateType.Both;
            Assert.Equal(new[] { "B1/1", "B2/1" }, Plants(dm));

            dm.NurMessungen = true;
            Assert.Equal(new[] { "B1/1" }, Plants(dm));
            dm.VonDatum = DateTime.Today.AddDays(-5);
            Assert.Empty(Plants(dm));

            dm.NurMessungen = false;
            dm.NurKessel = true;
            dm.GisCheckState = DataModuleHdb.GisCheckStateType.GisChecked;
            Assert.Empty(Plants(dm));
            dm.GisCheckState = DataModuleHdb.GisCheckStateType.NotGisChecked;
            Assert.Equal(new[] { "B1/1", "B2/1" }, Plants(dm));

            dm.VonObjekt = "B2";
            dm.BisObjekt = "B2";
            Assert.Equal(new[] { "B2/1" }, Plants(dm));

            dm.Firma = 3;
            dm.VonObjekt = dm.BisObjekt = null;
            Assert.Equal(new[] { "I1/1" }, Plants(dm));
        }
    }
}
