/*
 * Carries one record as DbProperty-marked properties over DiId; the numeric ones are nullable, so
 * a null column stays distinct from 0.
 */
using System;
using System.Data;
using MeldaVex.DBConnection;

namespace ValreVio
{
    public class DiGemeinde : DiId
    {
        [DbProperty]
        public int? Nr { get; set; }

        [DbProperty]
        public string Gemeinde { get; set; }

        [DbProperty]
        public int? Person { get; set; }

        [DbProperty]
        public int? Lastchangeid { get; set; }
    }
}
