using System;
using System.Data;
using System.Globalization;
using WNClassLibrary;
using ValreVio;

namespace MeldaVex.DBLoader
{
    /// <summary>
    /// Meldet sich der Anwender an der Datenbank an, wird der Satz anhand des Benutzernamens und des Kennwortes gelesen.
    /// </summary>
    [Serializable]
    public class RecordAnwender : EAnwender
    {

        #region Fields
        private int gid;

        #endregion

        #region Constructors
        /// <summary>
        /// Creates a new instance of the <see cref="RecordAnwender"/> class.
        /// </summary>
        public RecordAnwender()
        {
            // Login is created once here and exposed get-only, so callers fill the same DbParams
            // instance rather than replacing it.
            Login = new DbParams();
            NeedNewDatabase = false;
        }
        #endregion

        #region Public Properties
        public bool ChangesAvailable { get; set; }

        /// <summary>
        /// Gets the interface to the sdata source.
        /// </summary>
        public DbParams Login { get; }

        /// <summary>
        /// Gets or sets the device information.
        /// </summary>
        /// <value>The device information.</value>
        public DeviceInformation DeviceInformation { get; set; }

        public bool NeedNewDatabase { get; set; }

        public int Gid => gid;

        /// <summary>
        /// Typ must hold a numeric string; an empty or null Typ yields 0, while any non-numeric
        /// text makes short.Parse throw.
        /// </summary>
        public short AnwenderTyp { get { return !string.IsNullOrEmpty(Typ) ? short.Parse(Typ) : (short)0; } }

        /// <summary>
        /// Gibt an, ob der Anwenderdatensatz synchronisiert werden soll oder nicht.
        /// </summary>
        public bool Sync { get { return Typ == "2" || Typ == "4" || Typ == "5"; } }
        /// <summary>
        /// Types 5 and 7 are the two states of one client kind: 5 active, 7 after Suspend.
        /// </summary>
        public bool IsAndroidClient { get { return Typ == "5" || Typ == "7"; } }
        /// <summary>
        /// Types 4 and 6 pair the same way: 4 active, 6 after Suspend.
        /// </summary>
        public bool IsWindowsClient { get { return Typ == "4" || Typ == "6"; } }

        /// <summary>
        /// Gibt an, ob die angemeldete Datenbank eingeschränkt ist (Server)
        /// </summary>
        public bool IsMobile { get { return Typ == "5" || Typ == "7"; } }
        /// <summary>
        /// Numeric comparison, so types 4 to 7 and any higher value count as clients, suspended or
        /// not.
        /// </summary>
        public bool IsClient { get { return AnwenderTyp >= 4; } }
        public bool IsActivClient { get { return Typ == "4" || Typ == "5"; } }

        /// <summary>
        /// Only the suspended forms produced by Suspend (4 to 6, 5 to 7) count here.
        /// </summary>
        public bool IsSuspended { get { return Typ == "6" || Typ == "7"; } }

        public bool MitRechnungen
        {
            get
            {
                // Only the 4/6 client pair can carry invoices, and only when Options begins with
                // an upper-case "R".
                if (Typ == "4" || Typ == "6")
                {
                    if (!string.IsNullOrEmpty(Options))
                    {
                        return Options.StartsWith("R");
                    }
                }
                return false;
            }
        }
        #endregion

        #region LoadProperty Overridings

        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            switch (propName)
            {
                case "GID":
                    gid = reader.GetInt32(index);
                    return true;
                // TYP is handled by the base like every other column; this case does not change
                // the result.
                case "TYP":
                    return base.LoadProperty(reader, propName, index);
                default:
                    return base.LoadProperty(reader, propName, index);
            }
        }
        #endregion


        /// <summary>
        /// Advances the stored running order counter on each call: a null counter starts at 1,
        /// otherwise it is incremented and kept.
        /// </summary>
        private int GetLfdAuftragNr()
        {
            if (!Auftraglfdnr.HasValue)
            {
                Auftraglfdnr = 1;
                return 1;
            }
            Auftraglfdnr = Auftraglfdnr + 1;
            return Auftraglfdnr.Value;
        }

        /// <summary>
        /// Builds "yy/Nr-seq" with the year reduced by 2000, e.g. jr 2024, Nr 17, counter 3 gives
        /// "24/17-3". Each call consumes a counter value. A null jr falls back to Jahr.
        /// </summary>
        public string GetAuftragNr(short? jr)
        {
            return (
                string.Concat(
                    new object[]
                    {
                        ((jr ?? Jahr) - 2000),
                        "/",
                        Nr,
                        "-",
                        GetLfdAuftragNr()
                    })).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Maps active types to their suspended forms (4 to 6, 5 to 7); any other type is left
        /// unchanged. Calling it again has no further effect.
        /// </summary>
        public void Suspend()
        {
            if (Typ == "4")
                Typ = "6";
            if (Typ == "5")
                Typ = "7";
        }
    }
}
