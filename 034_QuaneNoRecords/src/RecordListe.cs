/*
 * Holds one row of an appointment or work list and turns its twelve-character month status string
 * into display values. LoadProperty fills the date, done id and worker columns and passes every
 * other column to the base class. MonatsStatus reads the status character for the current month.
 * Faelligkeit finds the first month marked '1' to '3' and gives its distance in months from the
 * current month. GetTemplateIndex combines these values with the status id, the last sweep date
 * and the appointment status string to pick a template number. NaechstesKehrmonat only has a value
 * after Faelligkeit has been read, because that getter is what sets it.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using WNClassLibrary;
using MeldaVex.Globals;

namespace QuaneNo.Records
{
    public class RecordListe : RecordObjektBase, IRecTerminListe
    {
        private DateTime? datum = null;
        private int? erledigtid;
        protected int ListenTerminTyp;
        private string mitarbeiter;
        private string naechstesKehrmonat;

        /// <summary>
        /// The parts are always joined with semicolons, so empty fields still leave separators;
        /// Trim only removes whitespace at the two ends.
        /// </summary>
        public string Suchfeld => (Suchname + ";" + StrAdresse + ";" + Name2 + ";" + Name3 + ";" + Objekt + ";" + Kehrbuch).Trim();

        public int? Erledigtid
        {
            get => erledigtid;
            set => erledigtid = SetPropValue("Erledigtid", erledigtid, value);
        }

        public string Mitarbeiter
        {
            get => mitarbeiter;
            set => mitarbeiter = SetPropValue("Mitarbeiter", mitarbeiter, value);
        }


        /// <summary>
        /// Monat is 1-based, so Monat 3 reads Arbeitsstatus[2]. The result is '0' when there is no
        /// status string or Monat is not positive, and a Monat larger than the string length
        /// throws.
        /// </summary>
        public char MonatsStatus
        {
            get
            {

                if (Arbeitsstatus == null) return '0';
                if (Monat <= 0) return '0';
                return (Arbeitsstatus[Monat - 1]);
            }
        }

        /// <summary>
        /// Returns null when there is no status, the status is all zeros, or Monat is not positive.
        /// Otherwise it scans the twelve months for the first character from '1' to '3' and returns
        /// its offset from the current month. For example, Monat 5 with the first hit at index 2
        /// gives 2-5+1 = -2, and Monat 3 with a hit at index 6 gives 4.
        /// </summary>
        public short? Faelligkeit
        {
            get
            {
                if (Arbeitsstatus == null) return null;
                if (Arbeitsstatus.Equals("000000000000")) return null;
                if (Monat <= 0) return null;

                for (int i = 0; i < 12; i++)
                {
                    char a = Arbeitsstatus[i];
                    if (a > '0' && a < '4')
                    {
                        // As a side effect, this getter stores the abbreviated month name for the
                        // current culture, which is what NaechstesKehrmonat returns.
                        naechstesKehrmonat = CultureInfo.CurrentCulture.DateTimeFormat.AbbreviatedMonthNames[i];
                        return (short)(i - Monat + 1);
                    }
                }

                // 20 means no month in the range '1' to '3' was found; GetTemplateIndex checks for
                // this value explicitly.
                return 20;
            }
        }

        /// <summary>
        /// Keeps whatever the last Faelligkeit read that found a month left behind; on a fresh
        /// record it stays null until then.
        /// </summary>
        public string NaechstesKehrmonat => naechstesKehrmonat;

        public DateTime? Datum
        {
            get => datum;
            set => datum = SetPropValue("Datum", datum, value);
        }

        /// <summary>
        /// Assigns the fields directly instead of going through SetPropValue, so loading does not
        /// count as a change. A DB null in MITARBEITER becomes an empty string, while null date and
        /// id values stay null.
        /// </summary>
        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            switch (propName)
            {
                case "DATUM":
                    datum = reader.IsDBNull(index) ? null : (DateTime?)reader.GetDateTime(index);
                    return true;
                case "ERLEDIGTID":
                    erledigtid = reader.IsDBNull(index) ? null : (int?)reader.GetInt32(index);
                    return true;
                case "MITARBEITER":
                    mitarbeiter = reader.IsDBNull(index) ? "" : reader.GetString(index);
                    return true;
                default:
                    return base.LoadProperty(reader, propName, index);
            }
        }

        /// <summary>
        /// Returns a template number for list type ttyp. Types 0 and 1 take their result from the
        /// month status, Faelligkeit, Statusid and the last sweep date. Higher types take it from
        /// one or more characters of Terminstatus. In both groups a '5' leads to 9 and '3' leads to
        /// 6 or 5.
        /// </summary>
        public virtual int GetTemplateIndex(int ttyp)
        {
            // LI is true only for type 0. It decides whether a negative Faelligkeit returns 3
            // directly or goes on to the last-sweep checks further down.
            bool LI = ttyp == 0;

            // The type is recorded before the early return, so ListenTerminTyp is set even when
            // TempIndex decides the result.
            ListenTerminTyp = ttyp;

            if(TempIndex != null)
                return (int)TempIndex;

            if (ttyp <= 1)
            {
                // A null Letztekehrung makes the lifted comparison false, so the Statusid checks
                // only apply after a sweep within the last 21 days.
                if (Letztekehrung?.AddDays(21) > DateTime.Now)
                {
                    if (Statusid == 103)
                        return 5;
                    if (Statusid == 102)
                        return 8;
                    if (Statusid == 100)
                        return 8;
                    if (Statusid == 101 && MonatsStatus == '2')
                        return 6;
                }

                if (MonatsStatus == '5')
                    return 9;
                if (MonatsStatus == '4')
                    return 7;
                if (MonatsStatus == '3')
                    return 6;
                if (MonatsStatus == '2')
                    return 4;
                // Each read of Faelligkeit scans the status string again and rewrites
                // NaechstesKehrmonat.
                if (MonatsStatus == '0')
                {
                    if (Faelligkeit == null)
                        return 2;

                    if (Faelligkeit == 20) // Automatik
                        return 9;

                    if (Faelligkeit > 0)
                    {
                        // A positive due offset still returns 9 when a status-101 sweep happened
                        // in the last 7 days; otherwise it returns 3.
                        if (Letztekehrung != null && Statusid == 101 &&
                            Letztekehrung.Value.AddDays(7) > DateTime.Now)
                            return 9;
                        return 3;
                    }

                    // For type 1, a negative Faelligkeit does not return here and continues to the
                    // 7- and 21-day checks below.
                    if (!LI && Faelligkeit < 0)
                        return 3;
                }

                if (Letztekehrung != null && Statusid == 101 &&
                    Letztekehrung.Value.AddDays(7) > DateTime.Now)
                    return 9;
                // Only type 0 reaches 9 here for an overdue month with a status-101 sweep in the
                // last 21 days; otherwise both types end at 4.
                if (LI && Faelligkeit < 0 && Letztekehrung != null && Statusid == 101 &&
                    Letztekehrung.Value.AddDays(21) > DateTime.Now)
                    return 9;

                return 4;
            }

            if (ttyp == 9)
            {
                if (TempIndex != null)
                    return (int)TempIndex;
            }


            // List types at or beyond the number of entries in LI_TYPEN get template 0.
            if (ttyp >= UnitTypeDefs.LI_TYPEN.Count())
                return 0;


            // Maps the list type to a status position: type 2 gives ti 1, type 4 gives ti 3, and
            // type 10 gives ti 9.
            int ti = (ttyp < 2) ? 0 : ttyp - 1;

            if (ti == 1)
            {
                // Looks at characters 1 to 6 of Terminstatus, so the string must be at least 7
                // long. The checks run in a fixed order: any '1' or '2' gives 4 before a '3', '4'
                // or '5' is considered.
                string s = Terminstatus.Substring(1, 6);
                if (s.Contains('1')) return 4;
                if (s.Contains('2')) return 4;
                if (s.Contains('3')) return 5;
                if (s.Contains('4')) return 6;
                if (s.Contains('5')) return 9;
                return 3;
            }

            if (ti == 9)
            {
                // Joins character 1 with characters 3 to 5, leaving out character 2. For example,
                // "0102000" gives "1200", which returns 4.
                string s = Terminstatus.Substring(1, 1) + Terminstatus.Substring(3, 3);
                if (s.Contains('1')) return 4;
                if (s.Contains('2')) return 4;
                if (s.Contains('3')) return 5;
                if (s.Contains('4')) return 6;
                if (s.Contains('5')) return 9;
                return 3;
            }

            // For the other positions up to 6 a single character decides. For example, type 4
            // gives ti 3 and reads Terminstatus[2]. A character not listed falls through to 2.
            if (ti < 7)
            {
                switch (Terminstatus[ti - 1])
                {
                    case '0': return 3;
                    case '1': return 4;
                    case '2': return 4;
                    case '3': return 5;
                    case '4': return 6;
                    case '5': return 9;
                }
            }

            return 2;
        }
    }
}
