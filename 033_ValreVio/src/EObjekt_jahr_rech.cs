/*
 * Wraps one DiObjekt_jahr_rech data item as a database record. The item is created lazily on first
 * access to Ditem, and the record's Id is kept on it. Each value property reads the item and sends
 * writes through SetPropValue. LoadProperty fills the item one reader column at a time and assigns
 * directly, without SetPropValue. InternalCheckValue adds range rules for Jahr and the four month
 * fields and hands every other field name to the base class check.
 */
using System;
using System.Text;
using MeldaVex.DBConnection;

namespace ValreVio
{
    /// <summary>
    /// The class adds only one field, the data item reference, so every column value of this record
    /// lives in that item.
    /// </summary>
    public class EObjekt_jahr_rech : RecordId
    {
        /// <summary>
        /// Stays null until Ditem is first read; code in this class should go through Ditem rather
        /// than this field so that the item exists.
        /// </summary>
        private DiObjekt_jahr_rech ditem;

        public DiObjekt_jahr_rech Ditem
        {
            // The ?? assignment creates the item once and returns the same instance afterwards.
            // The "as" cast gives null if CreateDataItem returned any other DiBase type, and every
            // property below would then throw NullReferenceException.
            get { return ditem ?? (ditem = CreateDataItem() as DiObjekt_jahr_rech); }
        }

        /// <summary>
        /// Factory used by Ditem; the object it returns must stay a DiObjekt_jahr_rech for the cast
        /// in Ditem to succeed.
        /// </summary>
        protected override DiBase CreateDataItem()
        {
            return new DiObjekt_jahr_rech();
        }

        /// <summary>
        /// Returns the data item instance itself, not a copy, so changes made through the result
        /// show up in this record. Asking for a T that the item is not gives null rather than an
        /// exception.
        /// </summary>
        public override T GetData<T>()
        {
            return Ditem as T;
        }

        /// <summary>
        /// The identifier is read from the data item instead of from a field of this class.
        /// </summary>
        protected override int? IdGetter()
        {
            return this.Ditem.Id;
        }

        /// <summary>
        /// Writes the Id straight onto the data item with no SetPropValue call, unlike the value
        /// properties below.
        /// </summary>
        protected override void IdSetter(int? value)
        {
            this.Ditem.Id = value;
        }

        /// <summary>
        /// Reading Ditem here creates the data item during construction. The defaults are written
        /// to the item directly, so they do not pass through SetPropValue. Objekt starts as null
        /// and the five Int16 fields start at 0 rather than null. The Netto, Betrag, Anz and
        /// Lastchangeid fields keep whatever DiObjekt_jahr_rech gives them.
        /// </summary>
        public EObjekt_jahr_rech() : base()
        {
            Ditem.Objekt = null;
            Ditem.Jahr = 0;
            Ditem.Vonmonat = 0;
            Ditem.Abrmonat = 0;
            Ditem.Abrmonatmax = 0;
            Ditem.Objgebmonat = 0;
        }

        /// <summary>
        /// Every value property below has the same shape. The getter reads the data item. The
        /// setter passes the property name as a string, the current value and the new value to
        /// SetPropValue, then stores the returned object after a cast. Renaming a property
        /// therefore also means changing its string literal.
        /// </summary>
        public String Objekt
        {
            get
            {
                return Ditem.Objekt;
            }
            set
            {
                // For a string this is a reference cast, so a null result from SetPropValue is
                // stored as null without error.
                Ditem.Objekt = (String)SetPropValue("Objekt", Ditem.Objekt, value);
            }
        }

        public Nullable<Int16> Jahr
        {
            get
            {
                return Ditem.Jahr;
            }
            set
            {
                // (Nullable<Int16>) is an unboxing cast, so SetPropValue's result must be null or
                // a boxed Int16. A boxed Int32 such as 2024 would throw InvalidCastException here
                // instead of being converted.
                Ditem.Jahr = (Nullable<Int16>)SetPropValue("Jahr", Ditem.Jahr, value);
            }
        }

        public Nullable<Int16> Vonmonat
        {
            get
            {
                return Ditem.Vonmonat;
            }
            set
            {
                Ditem.Vonmonat = (Nullable<Int16>)SetPropValue("Vonmonat", Ditem.Vonmonat, value);
            }
        }

        public Nullable<Int16> Abrmonat
        {
            get
            {
                return Ditem.Abrmonat;
            }
            set
            {
                Ditem.Abrmonat = (Nullable<Int16>)SetPropValue("Abrmonat", Ditem.Abrmonat, value);
            }
        }

        public Nullable<Int16> Abrmonatmax
        {
            get
            {
                return Ditem.Abrmonatmax;
            }
            set
            {
                Ditem.Abrmonatmax = (Nullable<Int16>)SetPropValue("Abrmonatmax", Ditem.Abrmonatmax, value);
            }
        }

        public Nullable<Int16> Objgebmonat
        {
            get
            {
                return Ditem.Objgebmonat;
            }
            set
            {
                Ditem.Objgebmonat = (Nullable<Int16>)SetPropValue("Objgebmonat", Ditem.Objgebmonat, value);
            }
        }

        public Nullable<Int32> Lastchangeid
        {
            get
            {
                return Ditem.Lastchangeid;
            }
            set
            {
                // Lastchangeid is Int32, unlike the five Int16 fields above, so here the returned
                // object has to be a boxed Int32.
                Ditem.Lastchangeid = (Nullable<Int32>)SetPropValue("Lastchangeid", Ditem.Lastchangeid, value);
            }
        }

        public Nullable<double> Netto
        {
            get
            {
                return Ditem.Netto;
            }
            set
            {
                // Netto is the unnumbered companion of Netto1 to Netto12, giving thirteen double
                // values in all. None of them has a range rule in InternalCheckValue.
                Ditem.Netto = (Nullable<double>)SetPropValue("Netto", Ditem.Netto, value);
            }
        }

        public Nullable<double> Netto1
        {
            get
            {
                return Ditem.Netto1;
            }
            set
            {
                Ditem.Netto1 = (Nullable<double>)SetPropValue("Netto1", Ditem.Netto1, value);
            }
        }

        public Nullable<double> Netto2
        {
            get
            {
                return Ditem.Netto2;
            }
            set
            {
                Ditem.Netto2 = (Nullable<double>)SetPropValue("Netto2", Ditem.Netto2, value);
            }
        }

        public Nullable<double> Netto3
        {
            get
            {
                return Ditem.Netto3;
            }
            set
            {
                Ditem.Netto3 = (Nullable<double>)SetPropValue("Netto3", Ditem.Netto3, value);
            }
        }

        public Nullable<double> Netto4
        {
            get
            {
                return Ditem.Netto4;
            }
            set
            {
                Ditem.Netto4 = (Nullable<double>)SetPropValue("Netto4", Ditem.Netto4, value);
            }
        }

        public Nullable<double> Netto5
        {
            get
            {
                return Ditem.Netto5;
            }
            set
            {
                Ditem.Netto5 = (Nullable<double>)SetPropValue("Netto5", Ditem.Netto5, value);
            }
        }

        public Nullable<double> Netto6
        {
            get
            {
                return Ditem.Netto6;
            }
            set
            {
                Ditem.Netto6 = (Nullable<double>)SetPropValue("Netto6", Ditem.Netto6, value);
            }
        }

        public Nullable<double> Netto7
        {
            get
            {
                return Ditem.Netto7;
            }
            set
            {
                Ditem.Netto7 = (Nullable<double>)SetPropValue("Netto7", Ditem.Netto7, value);
            }
        }

        public Nullable<double> Netto8
        {
            get
            {
                return Ditem.Netto8;
            }
            set
            {
                Ditem.Netto8 = (Nullable<double>)SetPropValue("Netto8", Ditem.Netto8, value);
            }
        }

        public Nullable<double> Netto9
        {
            get
            {
                return Ditem.Netto9;
            }
            set
            {
                Ditem.Netto9 = (Nullable<double>)SetPropValue("Netto9", Ditem.Netto9, value);
            }
        }

        public Nullable<double> Netto10
        {
            get
            {
                return Ditem.Netto10;
            }
            set
            {
                Ditem.Netto10 = (Nullable<double>)SetPropValue("Netto10", Ditem.Netto10, value);
            }
        }

        public Nullable<double> Netto11
        {
            get
            {
                return Ditem.Netto11;
            }
            set
            {
                Ditem.Netto11 = (Nullable<double>)SetPropValue("Netto11", Ditem.Netto11, value);
            }
        }

        public Nullable<double> Netto12
        {
            get
            {
                return Ditem.Netto12;
            }
            set
            {
                Ditem.Netto12 = (Nullable<double>)SetPropValue("Netto12", Ditem.Netto12, value);
            }
        }

        public Nullable<double> Betrag0
        {
            get
            {
                return Ditem.Betrag0;
            }
            set
            {
                // Betrag0 to Betrag5 are doubles like the Netto values and likewise fall through
                // to the base class check.
                Ditem.Betrag0 = (Nullable<double>)SetPropValue("Betrag0", Ditem.Betrag0, value);
            }
        }

        public Nullable<double> Betrag1
        {
            get
            {
                return Ditem.Betrag1;
            }
            set
            {
                Ditem.Betrag1 = (Nullable<double>)SetPropValue("Betrag1", Ditem.Betrag1, value);
            }
        }

        public Nullable<double> Betrag2
        {
            get
            {
                return Ditem.Betrag2;
            }
            set
            {
                Ditem.Betrag2 = (Nullable<double>)SetPropValue("Betrag2", Ditem.Betrag2, value);
            }
        }

        public Nullable<double> Betrag3
        {
            get
            {
                return Ditem.Betrag3;
            }
            set
            {
                Ditem.Betrag3 = (Nullable<double>)SetPropValue("Betrag3", Ditem.Betrag3, value);
            }
        }

        public Nullable<double> Betrag4
        {
            get
            {
                return Ditem.Betrag4;
            }
            set
            {
                Ditem.Betrag4 = (Nullable<double>)SetPropValue("Betrag4", Ditem.Betrag4, value);
            }
        }

        public Nullable<double> Betrag5
        {
            get
            {
                return Ditem.Betrag5;
            }
            set
            {
                Ditem.Betrag5 = (Nullable<double>)SetPropValue("Betrag5", Ditem.Betrag5, value);
            }
        }

        public Nullable<float> Anz0
        {
            get
            {
                return Ditem.Anz0;
            }
            set
            {
                // The Anz fields are float, not double, so a boxed double coming back from
                // SetPropValue would fail this unboxing cast.
                Ditem.Anz0 = (Nullable<float>)SetPropValue("Anz0", Ditem.Anz0, value);
            }
        }

        public Nullable<float> Anz1
        {
            get
            {
                return Ditem.Anz1;
            }
            set
            {
                Ditem.Anz1 = (Nullable<float>)SetPropValue("Anz1", Ditem.Anz1, value);
            }
        }

        public Nullable<float> Anz2
        {
            get
            {
                return Ditem.Anz2;
            }
            set
            {
                Ditem.Anz2 = (Nullable<float>)SetPropValue("Anz2", Ditem.Anz2, value);
            }
        }

        public Nullable<float> Anz3
        {
            get
            {
                return Ditem.Anz3;
            }
            set
            {
                Ditem.Anz3 = (Nullable<float>)SetPropValue("Anz3", Ditem.Anz3, value);
            }
        }

        public Nullable<float> Anz4
        {
            get
            {
                return Ditem.Anz4;
            }
            set
            {
                Ditem.Anz4 = (Nullable<float>)SetPropValue("Anz4", Ditem.Anz4, value);
            }
        }

        public Nullable<float> Anz5
        {
            get
            {
                return Ditem.Anz5;
            }
            set
            {
                Ditem.Anz5 = (Nullable<float>)SetPropValue("Anz5", Ditem.Anz5, value);
            }
        }

        /// <summary>
        /// Copies one column of the current reader row into the data item. CheckPrefix turns
        /// propName into the key matched below, and true means the column was handled here. The
        /// case labels are all upper case, so only an upper-case result from CheckPrefix can match.
        /// Values loaded this way bypass SetPropValue and InternalCheckValue.
        /// </summary>
        public override bool LoadProperty(System.Data.IDataReader reader, string propName, int index)
        {
            switch (CheckPrefix(propName))
            {
                case "OBJEKT":
                    // A database null becomes a C# null. Any other value is read with GetString,
                    // so the column's type has to fit that getter.
                    Ditem.Objekt = reader.IsDBNull(index) ? default(String) : reader.GetString(index);
                    return true;

                case "JAHR":
                    // GetInt16 is used for all five Int16 fields, so those columns have to come
                    // back from the reader as 16-bit integers.
                    Ditem.Jahr = reader.IsDBNull(index) ? default(Nullable<Int16>) : reader.GetInt16(index);
                    return true;

                case "VONMONAT":
                    Ditem.Vonmonat = reader.IsDBNull(index) ? default(Nullable<Int16>) : reader.GetInt16(index);
                    return true;

                case "ABRMONAT":
                    Ditem.Abrmonat = reader.IsDBNull(index) ? default(Nullable<Int16>) : reader.GetInt16(index);
                    return true;

                case "ABRMONATMAX":
                    Ditem.Abrmonatmax = reader.IsDBNull(index) ? default(Nullable<Int16>) : reader.GetInt16(index);
                    return true;

                case "OBJGEBMONAT":
                    Ditem.Objgebmonat = reader.IsDBNull(index) ? default(Nullable<Int16>) : reader.GetInt16(index);
                    return true;

                case "LASTCHANGEID":
                    // Lastchangeid uses GetInt32, matching its wider property type.
                    Ditem.Lastchangeid = reader.IsDBNull(index) ? default(Nullable<Int32>) : reader.GetInt32(index);
                    return true;

                case "NETTO":
                    // The thirteen Netto columns and the six Betrag columns are all read with
                    // GetDouble.
                    Ditem.Netto = reader.IsDBNull(index) ? default(Nullable<double>) : reader.GetDouble(index);
                    return true;

                case "NETTO1":
                    Ditem.Netto1 = reader.IsDBNull(index) ? default(Nullable<double>) : reader.GetDouble(index);
                    return true;

                case "NETTO2":
                    Ditem.Netto2 = reader.IsDBNull(index) ? default(Nullable<double>) : reader.GetDouble(index);
                    return true;

                case "NETTO3":
                    Ditem.Netto3 = reader.IsDBNull(index) ? default(Nullable<double>) : reader.GetDouble(index);
                    return true;

                case "NETTO4":
                    Ditem.Netto4 = reader.IsDBNull(index) ? default(Nullable<double>) : reader.GetDouble(index);
                    return true;

                case "NETTO5":
                    Ditem.Netto5 = reader.IsDBNull(index) ? default(Nullable<double>) : reader.GetDouble(index);
                    return true;

                case "NETTO6":
                    Ditem.Netto6 = reader.IsDBNull(index) ? default(Nullable<double>) : reader.GetDouble(index);
                    return true;

                case "NETTO7":
                    Ditem.Netto7 = reader.IsDBNull(index) ? default(Nullable<double>) : reader.GetDouble(index);
                    return true;

                case "NETTO8":
                    Ditem.Netto8 = reader.IsDBNull(index) ? default(Nullable<double>) : reader.GetDouble(index);
                    return true;

                case "NETTO9":
                    Ditem.Netto9 = reader.IsDBNull(index) ? default(Nullable<double>) : reader.GetDouble(index);
                    return true;

                case "NETTO10":
                    Ditem.Netto10 = reader.IsDBNull(index) ? default(Nullable<double>) : reader.GetDouble(index);
                    return true;

                case "NETTO11":
                    Ditem.Netto11 = reader.IsDBNull(index) ? default(Nullable<double>) : reader.GetDouble(index);
                    return true;

                case "NETTO12":
                    Ditem.Netto12 = reader.IsDBNull(index) ? default(Nullable<double>) : reader.GetDouble(index);
                    return true;

                case "BETRAG0":
                    Ditem.Betrag0 = reader.IsDBNull(index) ? default(Nullable<double>) : reader.GetDouble(index);
                    return true;

                case "BETRAG1":
                    Ditem.Betrag1 = reader.IsDBNull(index) ? default(Nullable<double>) : reader.GetDouble(index);
                    return true;

                case "BETRAG2":
                    Ditem.Betrag2 = reader.IsDBNull(index) ? default(Nullable<double>) : reader.GetDouble(index);
                    return true;

                case "BETRAG3":
                    Ditem.Betrag3 = reader.IsDBNull(index) ? default(Nullable<double>) : reader.GetDouble(index);
                    return true;

                case "BETRAG4":
                    Ditem.Betrag4 = reader.IsDBNull(index) ? default(Nullable<double>) : reader.GetDouble(index);
                    return true;

                case "BETRAG5":
                    Ditem.Betrag5 = reader.IsDBNull(index) ? default(Nullable<double>) : reader.GetDouble(index);
                    return true;

                case "ANZ0":
                    // The six Anz columns are read with GetFloat, matching their float type.
                    Ditem.Anz0 = reader.IsDBNull(index) ? default(Nullable<float>) : reader.GetFloat(index);
                    return true;

                case "ANZ1":
                    Ditem.Anz1 = reader.IsDBNull(index) ? default(Nullable<float>) : reader.GetFloat(index);
                    return true;

                case "ANZ2":
                    Ditem.Anz2 = reader.IsDBNull(index) ? default(Nullable<float>) : reader.GetFloat(index);
                    return true;

                case "ANZ3":
                    Ditem.Anz3 = reader.IsDBNull(index) ? default(Nullable<float>) : reader.GetFloat(index);
                    return true;

                case "ANZ4":
                    Ditem.Anz4 = reader.IsDBNull(index) ? default(Nullable<float>) : reader.GetFloat(index);
                    return true;

                case "ANZ5":
                    Ditem.Anz5 = reader.IsDBNull(index) ? default(Nullable<float>) : reader.GetFloat(index);
                    return true;

                // Any other key goes to the base implementation with the original propName, not
                // the CheckPrefix result, and its answer is returned unchanged.
                default: return base.LoadProperty(reader, propName, index);
            }
        }

        /// <summary>
        /// Per-field validation. Null is accepted for every field. Jahr must lie in 1800 to 2200
        /// inclusive. Vonmonat, Abrmonat, Abrmonatmax and Objgebmonat must each lie in 0 to 12
        /// inclusive. Every other name is left to the base check. Any exception, whether from a
        /// conversion or from the base, ends in false.
        /// </summary>
        protected override bool InternalCheckValue(object value, string paramName)
        {
            try
            {
                // Null returns true before the name is looked at, so in that case even a null
                // paramName causes no error.
                if (value == null)
                    return true;

                // Matching ignores case through ToUpper. A null paramName with a non-null value
                // throws here, and the catch turns that into false.
                switch (paramName.ToUpper())
                {
                    case "JAHR":
                        // Convert.ToInt16 accepts numbers and numeric strings. For example, "2024"
                        // converts to 2024 and passes, 1799 fails the range, and 40000 throws
                        // OverflowException, which is caught and gives false.
                        var jahr = Convert.ToInt16(value);
                        if ((jahr >= 1800) && (jahr <= 2200))
                            return true;
                        break;

                    case "VONMONAT":
                        // Zero is allowed as well as 1 to 12. A double is rounded first: 12.4
                        // becomes 12 and passes, while 12.6 becomes 13 and fails.
                        var vonmonat = Convert.ToInt16(value);
                        if ((vonmonat >= 0) && (vonmonat <= 12))
                            return true;
                        break;


                    case "ABRMONAT":
                        var abrmonat = Convert.ToInt16(value);
                        if ((abrmonat >= 0) && (abrmonat <= 12))
                            return true;
                        break;


                    case "ABRMONATMAX":
                        // Abrmonatmax has the same 0 to 12 range as Abrmonat. Nothing here
                        // compares the two values with each other or with Vonmonat.
                        var abrmonatmax = Convert.ToInt16(value);
                        if ((abrmonatmax >= 0) && (abrmonatmax <= 12))
                            return true;
                        break;


                    case "OBJGEBMONAT":
                        var objgebmonat = Convert.ToInt16(value);
                        if ((objgebmonat >= 0) && (objgebmonat <= 12))
                            return true;
                        break;


                    default:
                        // Fields without a rule of their own, such as Objekt and all Netto,
                        // Betrag, Anz and Lastchangeid values, get the base class result. Any
                        // exception it throws is still caught below.
                        return base.InternalCheckValue(value, paramName);
                }

                // Reached only through a break, that is when a converted value fell outside its
                // range.
                return false;
            }
            catch (Exception)
            {
                // Conversion errors, a null name and exceptions from the base check all become a
                // plain false, so the caller learns that a value was rejected but not why.
                return false;
            }
        }
    }
}
