/*
 * Task record built on the appointment record: before posting it turns a missing Periode into 0,
 * and setting the due date also copies it into Datum.
 */
using System;
using MeldaVex.DBConnection;
using ValreVio;

namespace QuaneNo.Records
{
    public class RecordAufgabe : RecTermin
    {
        public override bool DoBeforePost(IWorkingDataTransaction trans)
        {
            if (!Periode.HasValue)
                Periode = 0;
            return true;
        }
        protected override void SetFaellig(DateTime? value)
        {
            base.SetFaellig(value);
            Datum = value;
        }
    }
}
