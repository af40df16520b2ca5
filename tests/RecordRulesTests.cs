using MeldaVex.DBLoader;
using WNClassLibrary;
using Xunit;

namespace Tests
{
    /// <summary>
    /// DataModulProviderBase's cache and the user rules of RecordAnwender.
    /// </summary>
    public class RecordRulesTests
    {
        private class Modul : IDataModul
        {
        }

        private class Provider : DataModulProviderBase
        {
            public int Created;

            public Provider() : base(null)
            {
            }

            public override IDataModul CreateDataModul(string moduleName)
            {
                Created++;
                return moduleName == "Leer" ? null : new Modul();
            }
        }

        [Fact]
        public void ProviderCreatesEachModuleOnceAndDoesNotKeepNull()
        {
            var p = new Provider();
            var a = p.GetDataModul("A");
            Assert.Same(a, p.GetDataModul("A"));
            Assert.NotSame(a, p.GetDataModul("B"));
            Assert.Null(p.GetDataModul("Leer"));
            Assert.Null(p.GetDataModul("Leer"));
            Assert.Equal(4, p.Created);
        }

        [Fact]
        public void SuspendedClientKeepsItsKindAndAuftragNrCountsUp()
        {
            var windows = new RecordAnwender { Typ = "4", Nr = 7, Options = "R" };
            Assert.True(windows.MitRechnungen);
            windows.Suspend();
            Assert.Equal("6", windows.Typ);
            Assert.True(windows.IsSuspended && windows.IsWindowsClient && windows.MitRechnungen);

            var android = new RecordAnwender { Typ = "5" };
            android.Suspend();
            Assert.Equal("7", android.Typ);
            Assert.True(android.IsMobile);

            Assert.Equal("24/7-1", windows.GetAuftragNr(2024));
            Assert.Equal("24/7-2", windows.GetAuftragNr(2024));
        }
    }
}
