/*
 * Wraps one DiGemeinde data item in a RecordId record. The item is created on first use, and each
 * public property reads from it and writes through SetPropValue. LoadProperty fills it column by
 * column from an IDataReader. The record's Id is read and written on the same item, so property
 * access, loading and GetData all share one instance.
 */
using System;
using System.Data;
using MeldaVex.Interfaces;
using MeldaVex.Shared;
using MeldaVex.DBConnection;

namespace ValreVio
{
    /// <summary>
    /// Klasse für Gemeinden
    /// </summary>
    public class EGemeinde : RecordId
    {
        #region datamembers

        private DiGemeinde ditem;

        public DiGemeinde Ditem
        {
            get
            {
                // ditem stays null until the first access; the ?? then creates it once through
                // CreateDataItem and caches it, so the constructor, the properties and
                // LoadProperty all touch the same object.
                return ditem ?? (ditem = CreateDataItem() as DiGemeinde);
            }
        }

        #endregion

        #region private methods

        /// <summary>
        /// Supplies the concrete item type that the Ditem getter casts back to DiGemeinde.
        /// </summary>
        protected override DiBase CreateDataItem()
        {
            return new DiGemeinde();
        }

        #endregion

        #region public methods

        /// <summary>
        /// Hands out the cached item; if T is not DiGemeinde or one of its base types, the as cast
        /// yields null instead of throwing.
        /// </summary>
        public override T GetData<T>()
        {
            return Ditem as T;
        }

        #endregion

        #region properties

        /// <summary>
        /// Id is kept on the data item itself, so setting Id on the record and loading the id
        /// column both end in Ditem.Id.
        /// </summary>
        protected override int? IdGetter()
        {
            return Ditem.Id;
        }

        protected override void IdSetter(int? value)
        {
            Ditem.Id = value;
        }

        public EGemeinde() : base()
        {
            // Nr starts at 0 rather than null for a new record; the value is written straight to
            // the item, without going through SetPropValue.
            Ditem.Nr = 0;
        }
        public int? Nr
        {
            get
            {
                return Ditem.Nr;
            }
            set
            {
                // The setter passes the property name and the old and new values, then stores
                // whatever SetPropValue returns, not value itself.
                Ditem.Nr = SetPropValue("Nr", Ditem.Nr, value, true);
            }
        }
        public string Gemeinde
        {
            get
            {
                return Ditem.Gemeinde;
            }
            set
            {
                Ditem.Gemeinde = SetPropValue("Gemeinde", Ditem.Gemeinde, value, true);
            }
        }
        public int? Person
        {
            get
            {
                return Ditem.Person;
            }
            set
            {
                Ditem.Person = SetPropValue("Person", Ditem.Person, value, true);
            }
        }
        public int? Lastchangeid
        {
            get
            {
                return Ditem.Lastchangeid;
            }
            set
            {
                Ditem.Lastchangeid = SetPropValue("Lastchangeid", Ditem.Lastchangeid, value, true);
            }
        }
        #endregion
        /// <summary>
        /// Lädt das Property label mit wert value vom Typ propType.
        /// label Kann einen Prefix haben, welcher 
        /// für die Gruppierung von Properties verwendet wird.
        /// </summary>
        /// <param name="reader">Datareader der die Daten liefert</param>
        /// <param name="propName">Name des Properties (Kann mit Prefix sein)</param>
        /// <param name="index">Index des Datenfeldes im DataReader</param>
        /// <returns>true wenn Property gefunden wurde</returns>
        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            // CheckPrefix turns the column name into the key matched against these upper-case
            // names; any column not listed goes to the base class, and its return value is passed
            // on.
            switch (CheckPrefix(propName))
            {
                case "NR":
                    // IsDBNull is checked first because the typed getter has no null result; a
                    // database NULL becomes a null int? here.
                    Ditem.Nr = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "GEMEINDE":
                    Ditem.Gemeinde = reader.IsDBNull(index) ? null : reader.GetString(index);
                    break;
                case "PERSON":
                    Ditem.Person = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                case "LASTCHANGEID":
                    Ditem.Lastchangeid = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    break;
                default:
                    return base.LoadProperty(reader, propName, index);
            }
            // Reached only when one of the cases above assigned a value.
            return true;
        }
    }
}
