/*
 * Requires Anlnr in the form four characters, dash, four characters (for example "1234-5678"),
 * then requires Nennleistung_max, and finally applies the HclCheckGizmo fuel checks.
 */
using QuaneNo.Records.Anlage.EntityEnhanced;

namespace HDB.Engine.HdbChecker
{
    class HclCheckNoe : HclCheckGizmo
    {
        public override bool CheckRecord(RecordKessel d)
        {
            if (d.Anlnr == null) return WriteError(d, Properties.Resource.BGLD_01);
            if (d.Anlnr.Length != 9) return WriteError(d, Properties.Resource.NOE_01);
            string[] array = d.Anlnr.Split('-');
            // A length of 9 alone is not enough: "12345-678" splits into parts of 5 and 3
            // characters and fails on the part-length checks, while "123456789" has no dash and
            // fails here.
            if (array.Length != 2) return WriteError(d, Properties.Resource.NOE_01);
            if (array[0].Length != 4) return WriteError(d, Properties.Resource.NOE_01);
            if (array[1].Length != 4) return WriteError(d, Properties.Resource.NOE_01);
            if (!d.Nennleistung_max.HasValue) return WriteError(d, Properties.Resource.HDB_F04);
            return base.CheckRecord(d);
        }
    }
}
