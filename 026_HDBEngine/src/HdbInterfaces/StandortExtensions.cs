/*
 * Copies a site field by field through the IStandortType interface, so the values can pass between
 * any two types that implement it. Only the assignments listed in CopyFrom are copied, and each
 * overwrites the destination's value, null included.
 */
namespace HDB.Engine.HdbInterfaces
{
    /// <summary>Copies the site values (codes and address, not the contacts) of a heating-database site.</summary>
    public static class StandortExtensions
    {
        public static void CopyFrom(this IStandortType dest, IStandortType src)
        {
            // If either side is null, the method returns and leaves the destination as it was,
            // without raising an error.
            if (dest == null || src == null)
                return;
            dest.gwrcode = src.gwrcode;
            dest.adresscode = src.adresscode;
            dest.subcode = src.subcode;
            dest.objektnummer = src.objektnummer;
            dest.giscode = src.giscode;
            dest.adresscheck = src.adresscheck;
            // Each Specified flag is copied together with its value, so the destination marks the
            // optional value as set exactly when the source does.
            dest.adresscheckSpecified = src.adresscheckSpecified;
            dest.plz = src.plz;
            dest.bezirk = src.bezirk;
            dest.bezirkkennziffer = src.bezirkkennziffer;
            dest.gemeinde = src.gemeinde;
            dest.gemeindekennziffer = src.gemeindekennziffer;
            dest.ort = src.ort;
            dest.ortkennziffer = src.ortkennziffer;
            dest.bestimmungsort = src.bestimmungsort;
            dest.hofname = src.hofname;
            dest.strasse = src.strasse;
            dest.strassekennziffer = src.strassekennziffer;
            dest.hausnummer = src.hausnummer;
            dest.stiege = src.stiege;
            dest.tuer = src.tuer;
            dest.hauptadresse = src.hauptadresse;
            dest.hauptadresseSpecified = src.hauptadresseSpecified;
            dest.objektfunktionkennziffer = src.objektfunktionkennziffer;
            dest.objektfunktion = src.objektfunktion;
            dest.eigenschaftkennziffer = src.eigenschaftkennziffer;
            dest.eigenschaft = src.eigenschaft;
            // Any field added to IStandortType later must be added here by hand, or copies will
            // silently keep the destination's old value.
            dest.nutzungseinheitenlaufnummer = src.nutzungseinheitenlaufnummer;
        }
    }

    /// <summary>A plant to be saved in a heating database.</summary>
    public interface IAnlageSpeichernRequest : IAnlageType
    {
    }
}
