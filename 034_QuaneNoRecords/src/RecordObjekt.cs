/*
 * Holds one sweep object with its address details, visit time window, route, price class, firm and
 * billing values, filled column by column through LoadProperty. Most settable properties compare
 * the new value with IsEqual and only store it when Changed accepts the change. Lfdnr, Wgsnr,
 * Stiege and Geschoss store whatever SetPropValue returns instead. Billing months, mode, lump sum,
 * measurement date and worker can only be set by loading and are read-only from outside.
 * Wunschzeit, LetzteKehrungStr and StiegeGeschossTuer build display text from the loaded fields.
 */
using System;
using System.Data;
using WNClassLibrary;
using MeldaVex.DBConnection;
using MeldaVex.Globals;
using MeldaVex.Strings;

namespace QuaneNo.Records
{
    public class RecordObjekt : RecordObjektBase, IRecObjektPreis
    {
        private int bewohner;
        private short? biszeit;
        private short firma;
        private string freitext;
        private string geschoss;
        private short? hk;
        private short? lfdnr = null;
        private string mitarbeiternotiz;
        private string objekttyp;
        private short preisklasse;
        private int? route;
        private string routekurz;
        private string routenname;
        private string stiege;
        private string suchcode;
        private string suchfeld;
        private string vereinbarung;
        private short? vonzeit;
        private string wgsnr = null;
        private short? wunschtag;
        /// <summary>
        /// These three fields are only written in LoadProperty and are exposed through read-only
        /// properties.
        /// </summary>
        private short abrMonat;
        private short objGebMonat;
        private short modus;
        private float? pauschalbetrag;

        /// <summary>
        /// The field is overwritten only when the value differs and Changed returns true, so a
        /// false result from Changed keeps the old value. Each string passed to Changed matches its
        /// property name.
        /// </summary>
        public string Suchfeld
        {
            get => suchfeld;
            set
            {
                if (!suchfeld.IsEqual(value) && Changed("Suchfeld", value))
                    suchfeld = value;
            }
        }

        public string Suchcode
        {
            get => suchcode;
            set
            {
                if (!suchcode.IsEqual(value) && Changed("Suchcode", value))
                    suchcode = value;
            }
        }

        public string Freitext
        {
            get => freitext;
            set
            {
                if (!freitext.IsEqual(value) && Changed("Freitext", value))
                    freitext = value;
            }
        }

        public string Vereinbarung
        {
            get => vereinbarung;
            set
            {
                if (!vereinbarung.IsEqual(value) && Changed("Vereinbarung", value))
                    vereinbarung = value;
            }
        }

        public string Mitarbeiternotiz
        {
            get => mitarbeiternotiz;
            set
            {
                if (!mitarbeiternotiz.IsEqual(value) && Changed("Mitarbeiternotiz", value))
                    mitarbeiternotiz = value;
            }
        }

        public string Objekttyp
        {
            get => objekttyp;
            set
            {
                if (!objekttyp.IsEqual(value) && Changed("Objekttyp", value))
                    objekttyp = value;
            }
        }

        /// <summary>
        /// Times are stored as hhmm numbers, so 730 means 07:30 when Wunschzeit formats them.
        /// </summary>
        public short? Vonzeit
        {
            get => vonzeit;
            set
            {
                if (!vonzeit.IsEqual(value) && Changed("Vonzeit", value))
                    vonzeit = value;
            }
        }

        public short? Biszeit
        {
            get => biszeit;
            set
            {
                if (!biszeit.IsEqual(value) && Changed("Biszeit", value))
                    biszeit = value;
            }
        }

        public short? Wunschtag
        {
            get => wunschtag;
            set
            {
                if (!wunschtag.IsEqual(value) && Changed("Wunschtag", value))
                    wunschtag = value;
            }
        }

        public short? Hk
        {
            get => hk;
            set
            {
                if (!hk.IsEqual(value) && Changed("Hk", value))
                    hk = value;
            }
        }

        /// <summary>
        /// SetPropValue returns the value to store, unlike the Changed pattern above, where the
        /// setter itself decides whether to assign.
        /// </summary>
        public short? Lfdnr
        {
            get => lfdnr;
            set => lfdnr = SetPropValue("Lfdnr", lfdnr, value);
        }

        public string Wgsnr
        {
            get => wgsnr;
            set => wgsnr = SetPropValue("Wgsnr", wgsnr, value);
        }

        public string Stiege
        {
            get => stiege;
            set => stiege = SetPropValue("Stiege", stiege, value);
        }

        public string Geschoss
        {
            get => geschoss;
            set => geschoss = SetPropValue("Geschoss", geschoss, value);
        }

        /// <summary>
        /// Each time is padded to four digits and split after two, so a value is read as hhmm. With
        /// Vonzeit 730 and Biszeit 1600 the result is "von 07:30 bis 16:00". With only Biszeit set
        /// it is " bis 16:00", with a leading space, and with neither set it is empty.
        /// </summary>
        public string Wunschzeit
        {
            get
            {
                var xs = "";

                if (Vonzeit != null)
                {
                    string v = ((short)Vonzeit).ToString("0000");
                    xs = "von " + v.Substring(0, 2) + ":" + v.Substring(2, 2);
                }

                if (Biszeit != null)
                {
                    string v = ((short)Biszeit).ToString("0000");
                    xs += " bis " + v.Substring(0, 2) + ":" + v.Substring(2, 2);
                }

                return xs;
            }
        }

        public int? Route
        {
            get => route;
            set
            {
                if (!route.IsEqual(value) && Changed("Route", value))
                    route = value;
            }
        }

        public string Routekurz
        {
            get => routekurz;
            set
            {
                if (!routekurz.IsEqual(value) && Changed("Routekurz", value))
                    routekurz = value;
            }
        }

        public string Routenname
        {
            get => routenname;
            set
            {
                if (!routenname.IsEqual(value) && Changed("Routenname", value))
                    routenname = value;
            }
        }

        public int Bewohner
        {
            get => bewohner;
            set
            {
                if (!bewohner.IsEqual(value) && Changed("Bewohner", value))
                    bewohner = value;
            }
        }

        /// <summary>
        /// Messung and Mitarbeiter have private setters and are only assigned during loading,
        /// without change tracking.
        /// </summary>
        public DateTime? Messung { get; private set; }

        public string Mitarbeiter { get; private set; }

        /// <summary>
        /// The flag above the four SMS index bits (16): only main-sweep appointments are sent,
        /// others only when they belong to this party.
        /// </summary>
        public bool SmsIndexNurHk => (Smsindex.GetValueOrDefault() & 16) != 0;

        /// <summary>
        /// Status ids 100, 102 and 103 add a short prefix before the last sweep date and 101 shows
        /// the date alone. Any other status gives ten spaces instead of an empty string.
        /// </summary>
        public string LetzteKehrungStr
        {
            get
            {
                switch (Statusid)
                {
                    case 101:
                        return Letztekehrung.ToFormatString("dd.MM.yyyy");
                    case 102:
                        return "KV: " + Letztekehrung.ToFormatString("dd.MM.yyyy");
                    case 103:
                        return "NZ: " + Letztekehrung.ToFormatString("dd.MM.yyyy");
                    case 100:
                        return "KK: " + Letztekehrung.ToFormatString("dd.MM.yyyy");
                }

                return "          ";
            }
        }

        /// <summary>
        /// With Stiege "2", Geschoss "3" and Wgsnr "14" the result is "2/3/14". Without Stiege it
        /// is "3/14", and when both Stiege and Geschoss are empty it is just Wgsnr. A Stiege
        /// without Geschoss still gives "2/" and so "2//14".
        /// </summary>
        public string StiegeGeschossTuer
        {
            get
            {
                string gs = string.IsNullOrEmpty(Stiege) ? Geschoss : Stiege + "/" + Geschoss;
                return string.IsNullOrEmpty(gs) ? Wgsnr : gs + "/" + Wgsnr;
            }
        }

        /// <summary>
        /// Maps upper-case column names to fields and assigns them directly, so loading bypasses
        /// Changed. Null strings become "", nullable numbers stay null, and the month and mode
        /// columns become 0. It returns true for a column it handled and otherwise whatever the
        /// base class returns.
        /// </summary>
        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            switch (propName)
            {
                case "SUCHFELD":
                    // SUCHFELD, FIRMA, PREISKLASSE and BEWOHNER are read without an IsDBNull
                    // check, so the query must deliver a value for them.
                    suchfeld = reader.GetString(index);
                    return true;
                case "SUCHCODE":
                    suchcode = reader.IsDBNull(index) ? "" : reader.GetString(index);
                    return true;
                case "FREITEXT":
                    freitext = reader.IsDBNull(index) ? "" : reader.GetString(index);
                    return true;
                case "VEREINBARUNG":
                    vereinbarung = reader.IsDBNull(index) ? "" : reader.GetString(index);
                    return true;
                case "MITARBEITERNOTIZ":
                    mitarbeiternotiz = reader.IsDBNull(index) ? "" : reader.GetString(index);
                    return true;
                case "OBJEKTTYP":
                    objekttyp = reader.IsDBNull(index) ? "" : reader.GetString(index);
                    return true;
                case "FIRMA":
                    firma = reader.GetInt16(index);
                    return true;
                case "PREISKLASSE":
                    preisklasse = reader.GetInt16(index);
                    return true;
                case "VONZEIT":
                    vonzeit = reader.IsDBNull(index) ? null : (short?)reader.GetInt16(index);
                    return true;
                case "BISZEIT":
                    biszeit = reader.IsDBNull(index) ? null : (short?)reader.GetInt16(index);
                    return true;
                case "WUNSCHTAG":
                    wunschtag = reader.IsDBNull(index) ? null : (short?)reader.GetInt16(index);
                    return true;
                case "HK":
                    hk = reader.IsDBNull(index) ? null : (short?)reader.GetInt16(index);
                    return true;
                case "ROUTE":
                    route = reader.IsDBNull(index) ? default(int?) : reader.GetInt32(index);
                    return true;
                case "ROUTEKURZ":
                    routekurz = reader.IsDBNull(index) ? "" : reader.GetString(index);
                    return true;
                case "ROUTENNAME":
                    routenname = reader.IsDBNull(index) ? "" : reader.GetString(index);
                    return true;
                case "MITARBEITER":
                    Mitarbeiter = reader.IsDBNull(index) ? "" : reader.GetString(index);
                    return true;
                case "BEWOHNER":
                    bewohner = reader.GetInt32(index);
                    return true;
                case "ABRMONAT":
                    abrMonat = reader.IsDBNull(index) ? (short)0 : reader.GetInt16(index);
                    return true;
                case "OBJGEBMONAT":
                    objGebMonat = reader.IsDBNull(index) ? (short)0 : reader.GetInt16(index);
                    return true;
                case "MODUS":
                    modus = reader.IsDBNull(index) ? (short)0 : reader.GetInt16(index);
                    return true;
                case "OBJGEB":
                    ObjGeb = reader.IsDBNull(index) ? 0 : reader.GetFloat(index);
                    return true;
                case "RABATT":
                    Rabatt = reader.IsDBNull(index) ? 0 : reader.GetFloat(index);
                    return true;
                case "PAUSCHALBETRAG":
                    pauschalbetrag = reader.IsDBNull(index) ? null : (float?)reader.GetFloat(index);
                    return true;
                // Saldo is nullable, but a DB null is loaded as 0, not null.
                case "SALDO":
                    Saldo = reader.IsDBNull(index) ? 0 : reader.GetFloat(index);
                    return true;
                case "MESSUNG":
                    Messung = reader.IsDBNull(index) ? null : (DateTime?)reader.GetDateTime(index);
                    return true;
                case "STIEGE":
                    stiege = reader.IsDBNull(index) ? "" : reader.GetString(index);
                    return true;
                case "GESCHOSS":
                    geschoss = reader.IsDBNull(index) ? "" : reader.GetString(index);
                    return true;
                case "WGSNR":
                    wgsnr = reader.IsDBNull(index) ? "" : reader.GetString(index);
                    return true;
                case "LFDNR":
                    lfdnr = reader.IsDBNull(index) ? null : (short?)reader.GetInt16(index);
                    return true;
                default:
                    return base.LoadProperty(reader, propName, index);
            }
        }

        /// <summary>
        /// Anzeige shows the Objekt value from the base class.
        /// </summary>
        public string Anzeige => Objekt;

        public short AbrMonat => abrMonat;

        public short ObjGebMonat => objGebMonat;

        public short Modus => modus;

        public float? Pauschalbetrag => pauschalbetrag;

        public float ObjGeb { get; set; }

        public float Rabatt { get; set; }

        public float? Saldo { get; set; }

        /// <summary>
        /// Loaded from PREISKLASSE without a null check; setting it goes through the same IsEqual
        /// and Changed guard as the other properties.
        /// </summary>
        public short Preisklasse
        {
            get => preisklasse;
            set
            {
                if (!preisklasse.IsEqual(value) && Changed("Preisklasse", value))
                    preisklasse = value;
            }
        }

        public short Firma
        {
            get => firma;
            set
            {
                if (!firma.IsEqual(value) && Changed("Firma", value))
                    firma = value;
            }
        }
    }
}
