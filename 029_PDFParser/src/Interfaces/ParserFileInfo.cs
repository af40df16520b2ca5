/*
 * Carries parser results and parses script field paths. ParserFileInfo describes the output file
 * and its outcome, and StoreFormEventArgs reports a store result. ParserRecord splits a dotted
 * path with an optional "*" suffix into its segments, a field name and a zero-based record number.
 */
using System;
using System.Collections.Generic;

namespace PDF.Parser.Interfaces
{
    public class ParserFileInfo
    {
        public ParserFileInfoType IsFormular { get; set; }
        public object Destination { get; set; }
        public Dictionary<string, object> Properties { get; set; }
        public ParserSucess Success { get; set; }
        public string ErrorInfo { get; set; }
        public string FormularName { get; set; }

        public string OpenPDFFileName { get; set; }

        public string SCFileName { get; set; }

        public IBefundParams MasterRec { get; set; }
    }

    public class StoreFormEventArgs
    {
        public string ErrorMessage { get; set; }
        public ParserSucess Sucess { get; set; }
    }

    public class ParserRecord
    {
        public string FieldName;
        public int? RecordNo;
        public List<string> Properties = new List<string>();

        /// <summary>
        /// Splits on '.' and strips the "*" suffix from the last segment, so "A.B.C*3" gives
        /// Properties A, B, C, FieldName C and RecordNo 2. A suffix like "P2/3" is page-relative:
        /// it means record 2-1=1 on a page of 3 records, so with currentPage 1 RecordNo becomes
        /// 1*3+1=4.
        /// </summary>
        public ParserRecord(string function, int currentPage)
        {
            var spl = function.Split('.');

            var pg = spl[spl.Length - 1].Split('*');
            // Last word may include page, we ignore it

            spl[spl.Length - 1] = spl[spl.Length - 1].Split('*')[0];

            this.FieldName = spl[spl.Length - 1];

            foreach (var s in spl)
            {
                Properties.Add(s);
            }

            if (pg.Length == 2)
            {
                try
                {
                    this.RecordNo = Convert.ToInt32(pg[1]) - 1;
                }
                catch
                {
                    try
                    {
                        if (pg[1].Trim().ToUpper().StartsWith("P"))
                        {
                            var separator = pg[1].Trim().IndexOf("/", StringComparison.Ordinal);
                            var recPage = Convert.ToInt32(pg[1].Trim().Substring(1, separator - 1)) - 1;
                            var recPageCount = Convert.ToInt32(pg[1].Trim().Substring(separator+1));
                            this.RecordNo = currentPage * recPageCount + recPage;

                        }
                    }
                    catch
                    {
                    }
                }
            }

            // An unparsable or absent suffix lands here with RecordNo still null and defaults to
            // the first record. Examples are "*X", "*P2" without a slash, or a path with two
            // stars.
            if (this.RecordNo == null)
            {
                this.RecordNo = 0;
            }
        }
    }
}
