/*
 * Unit tests of record and provider rules: a data module provider subclass that counts its
 * creations, user records that change type codes when suspended and number their orders, work item
 * prices, appointment start times and durations, and the work list's sort key and visibility. Each
 * test builds records with object initialisers, reads their derived properties and compares them
 * with worked numbers.
 */
using System;
using System.Linq;
using MeldaVex.DBLoader;
using QuaneNo.Records;
using WNClassLibrary;
using Xunit;

namespace Tests
{
    /// <summary>
    /// DataModulProviderBase's cache, the user rules of RecordAnwender, the pricing of RecArbeit
    /// and the appointment times of RecExtensions.
    /// </summary>
    public class RecordRulesTests
    {
        private class Modul : IDataModul
        {
        }

        /// <summary>
        /// Provider counts every CreateDataModul call in Created and answers null for the name
        /// "Leer", so the test can tell which names GetDataModul served from its cache.
        /// </summary>
        private class Provider : DataModulProviderBase
        {
            public int Created;

            /// <summary>
            /// The base constructor gets null here; the tests only need the caching path of the
            /// base class.
            /// </summary>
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
            // Four creations means "A" and "B" were built once each, and "Leer" was built on both
            // requests because its null result is not kept.
            Assert.Equal(4, p.Created);
        }

        [Fact]
        public void SuspendedClientKeepsItsKindAndAuftragNrCountsUp()
        {
            // Typ "4" with Options "R" is expected to give MitRechnungen; the test then checks
            // that suspension keeps both that flag and the Windows kind.
            var windows = new RecordAnwender { Typ = "4", Nr = 7, Options = "R" };
            Assert.True(windows.MitRechnungen);
            windows.Suspend();
            // Suspending moves Typ "4" to "6"; the Android case below moves "5" to "7".
            Assert.Equal("6", windows.Typ);
            Assert.True(windows.IsSuspended && windows.IsWindowsClient && windows.MitRechnungen);

            var android = new RecordAnwender { Typ = "5" };
            android.Suspend();
            Assert.Equal("7", android.Typ);
            Assert.True(android.IsMobile);

            // With Nr 7 and year 2024 the order number is "24/7-" plus a counter, which goes up by
            // one on each call: first 1, then 2.
            Assert.Equal("24/7-1", windows.GetAuftragNr(2024));
            Assert.Equal("24/7-2", windows.GetAuftragNr(2024));
        }
    
        [Fact]
        public void ArbeitPricesNetGrossAndSurcharge()
        {
            // Expected values: 50 fits 10 × 2 + 30, a 10 % surcharge gives 55, 2 pieces give a net
            // of 110, and 20 % tax gives a gross of 132. The surcharge of 13.2 equals 10 % of 110
            // raised by 20 %.
            var a = new RecArbeit { Nlpreis = 10, Gm = 2, Hlpreis = 30, Zuschlag = 10, Stk = 2, Ustproz = 20 };
            Assert.Equal(50, a.EinzelpreisOhneZuschlag, 6);
            Assert.Equal(55, a.Einzelpreis, 6);
            Assert.Equal(110, a.Netto, 6);
            Assert.Equal(132, a.Brutto, 6);
            Assert.Equal(13.2, a.ZuschlagAbsolut, 6);

            // Setting the gross price of 120 marks the item as gross and stores the net price, 120
            // / 1.2 = 100, in Hlpreis.
            a.HlPreisBrutto = 120;
            Assert.True(a.IsBrutto);
            Assert.Equal(100, a.Hlpreis.Value, 6);
        }

        [Fact]
        public void TerminStartAndDurationFromItsTimes()
        {
            var tag = new DateTime(2026, 5, 4);
            // Times are hhmm numbers, so 800 to 1015 runs from 8:00 to 10:15, which is 135
            // minutes.
            var t = new RecTermin { Datum = tag, Vonzeit = 800, Biszeit = 1015 };
            Assert.Equal(tag.AddHours(8), t.ToStartTime());
            Assert.Equal(135, t.Duration());
            Assert.False(t.IsObliging());

            // Without Vonzeit the start is expected at 8:00, so Biszeit 1000 gives 120 minutes.
            t = new RecTermin { Datum = tag, Biszeit = 1000 };
            Assert.Equal(tag.AddHours(8), t.ToStartTime());
            Assert.Equal(120, t.Duration());

            // Here the start comes from the time of day in Datum (9:00), not from Vonzeit. With no
            // Biszeit the duration is expected to be 30 minutes, and this appointment counts as
            // obliging.
            t = new RecTermin { Datum = tag.AddHours(9), Vonzeit = 800 };
            Assert.Equal(tag.AddHours(9), t.ToStartTime());
            Assert.Equal(30, t.Duration());
            Assert.True(t.IsObliging());
        }

        [Fact]
        public void ArbeitslisteSortsTimedThenDateOnlyThenUndated()
        {
            var tag = new DateTime(2026, 5, 4);
            // Key builds a throwaway record and reads only its SortierDatum.
            long Key(DateTime? datum, short? von) => new RecordArbeitsliste { Datum = datum, VonZeit = von }.SortierDatum;
            // The keys are listed in the order they are expected to sort. A timed entry 30 days
            // later comes before a date-only entry for today, and undated entries come last, the
            // timed one first.
            var keys = new[] { Key(tag.AddDays(30), 800), Key(tag, null), Key(tag.AddDays(30), null), Key(null, 700), Key(null, null) };
            // Comparing with the sorted copy shows that the keys as listed are already in
            // ascending order.
            Assert.Equal(keys.OrderBy(k => k), keys);
        }

        [Fact]
        public void ArbeitslisteHidesADatedEntryWhoseTemplateShowsNothing()
        {
            // Month status 5 gives the template that shows nothing.
            var eintrag = new RecordArbeitsliste { Datum = new DateTime(2026, 5, 4), Arbeitsstatus = "555555555555", Monat = 1 };
            Assert.False(eintrag.WirdAngezeigt(false, false, false, 1));
        }
    }
}
