/*
 * Holds the columns of one row as plain auto-properties, each marked [DbProperty()] with no
 * arguments, alongside the Id it inherits from DiId. It has no logic of its own. EMuster_preis
 * owns an instance, fills it column by column in LoadProperty, and routes its public setters
 * through SetPropValue before writing here.
 */
using System;
using MeldaVex.DBConnection;
using MeldaVex;

namespace ValreVio
{
    public class DiMuster_preis : DiId
    {

        /// <summary>
        /// Numeric columns use Nullable types so a database null stays null instead of becoming 0.
        /// EMuster_preis still sets most of them to 0 for a new record, while every string column
        /// starts as null.
        /// </summary>
        [DbProperty()]
        public Nullable<int> Musterrechnung { get; set; }
        [DbProperty()]
        public Nullable<int> Kontoname { get; set; }
        [DbProperty()]
        public Nullable<Int16> Tariftyp { get; set; }
        [DbProperty()]
        public Nullable<Int16> Isbrutto { get; set; }
        [DbProperty()]
        public string Tarif { get; set; }
        [DbProperty()]
        public string Tarifbez { get; set; }
        [DbProperty()]
        public string Detailtext { get; set; }
        [DbProperty()]
        public Nullable<double> Hlpreis { get; set; }
        [DbProperty()]
        public Nullable<double> Nlpreis { get; set; }
        [DbProperty()]
        public Nullable<double> Mindestpreis { get; set; }
        [DbProperty()]
        public Nullable<float> Anzahl { get; set; }
        [DbProperty()]
        public Nullable<float> Zuschlag { get; set; }
        [DbProperty()]
        public Nullable<float> Stk { get; set; }
        [DbProperty()]
        public Nullable<float> Gm { get; set; }
        [DbProperty()]
        public string Einheithl { get; set; }
        [DbProperty()]
        public string Einheitnl { get; set; }
        [DbProperty()]
        public Nullable<Int16> Lfdnr { get; set; }
        [DbProperty()]
        public Nullable<double> Ekpreis { get; set; }
        [DbProperty()]
        public Nullable<double> Eknebenpreis { get; set; }
        [DbProperty()]
        public Nullable<int> Lastchangeid { get; set; }

        [DbProperty()]
        public string Rechnungstext { get; set; }

    }
}
