/*
 * Adds SMS state to a work-list row. SendSms can only become true while a mobile number is
 * present. Setting Angekuendigt to true clears SendSms and adds the Objekt value once to
 * ListeAngekuendigt, if that list has been set.
 */
using System.Collections.Generic;

namespace QuaneNo.Records
{
    public class RecordSms : RecordArbeitsliste
    {
        private bool angekuendigt;
        private bool sendSms;

        /// <summary>
        /// The mobile number is only checked when the flag is assigned; a later change to Mobile
        /// does not reset it.
        /// </summary>
        public bool SendSms { get => sendSms; set => sendSms = value && !string.IsNullOrEmpty(Mobile); }

        public IList<string> ListeAngekuendigt { get; set; }

        public bool HasTelefon => !string.IsNullOrEmpty(Tel1) || !string.IsNullOrEmpty(Tel2) || !string.IsNullOrEmpty(Tel3);

        public bool Angekuendigt
        {
            get => angekuendigt;

            set
            {
                angekuendigt = value;

                if (value)
                {
                    sendSms = false;

                    if (ListeAngekuendigt != null && !ListeAngekuendigt.Contains(Objekt))
                        ListeAngekuendigt.Add(Objekt);
                }
            }
        }
    }
}
