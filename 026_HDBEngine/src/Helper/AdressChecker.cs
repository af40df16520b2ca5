using System;
using HDB.Engine.HdbInterfaces;
using QuaneNo.Records.Anlage.EntityEnhanced;
using ValreVio;

namespace HDB.Engine.Helper
{
    /// <summary>Compares the addresses of the heating database with the local ones.</summary>
    public static class AdressChecker
    {
        /// <summary>
        /// The plant's site is the local object's address: same postcode and street (trimmed,
        /// any case). No site or no local address is not the same.
        /// </summary>
        public static bool CheckStandortOk(IStandortType standort, RecordKessel d)
        {
            var adr = d?.Bewohner;
            if (standort == null || adr == null)
                return false;
            return Same(standort.plz, adr.Plz) && Same(standort.strasse, adr.Strasse);
        }

        /// <summary>A contact is the local person: same surname, postcode and street.</summary>
        public static bool IsSame(IKontaktType kontakt, EPersonendaten person)
        {
            if (kontakt == null || person == null)
                return kontakt == null && person == null;
            return Same(kontakt.nachname, person.Name1) && Same(kontakt.plz, person.Plz) && Same(kontakt.strasse, person.Strasse);
        }

        private static bool Same(string a, string b)
        {
            return string.Equals((a ?? "").Trim(), (b ?? "").Trim(), StringComparison.OrdinalIgnoreCase);
        }
    }
}
