/*
 * Builds location objects of caller-chosen types from a boiler record, and copies contact data
 * back into person records. CreateStandort creates the location and contact types by reflection
 * and fills address, community and code fields from the record. It then overlays an existing
 * location if one is given, and sets owner and Verfueger contacts unless the existing ones are
 * marked with role "KEEP". TakeHdbAdresse is the reverse path: it copies a contact into a person
 * record and marks it for writing.
 */
using System;
using HDB.Engine.HdbInterfaces;
using ValreVio;
using QuaneNo.Interfaces;
using QuaneNo.Records.Anlage;
using QuaneNo.Records.Anlage.EntityEnhanced;
using WNInterfaces;
using MeldaVex.DBConnection;

namespace HDB.Engine.Helper
{
   public class StandortHandler
   {
      /// <summary>
      /// Returns default(T) when the created instance is not an IStandortType. The order matters:
      /// record fields come first, then anlagenstandort is copied over them, then objektnummer,
      /// subcode and laufnummer are set from the record again, so those three always come from the
      /// record.
      /// </summary>
      public static T CreateStandort<T, TKontakt>(RecordKessel d, IStandortType anlagenstandort)
         where T : HDB.Engine.HdbInterfaces.IStandortType
         where TKontakt : HDB.Engine.HdbInterfaces.IKontaktType
      {
         IStandortType standort = Activator.CreateInstance(typeof(T)) as IStandortType;
         if (standort is T == false)
            return default(T);
         standort.Initialize();

         standort.plz       = d.Bewohner.Plz;
         standort.ort       = d.Bewohner.Ort;
         standort.strasse   = d.Bewohner.Strasse;
         // Hnr and Hnrtxt are concatenated, so 12 and "a" give "12a".
         standort.hausnummer = d.Bewohner.Hnr + d.Bewohner.Hnrtxt;
         standort.gemeindekennziffer = d.Gemeinde?.Nr?.ToString();
         standort.gemeinde  = d.Gemeinde?.Gemeinde;
         standort.gwrcode   = d.Gwrcode;
         standort.giscode   = HdbConvert.GetGisCode(d.Gwz1, d.Gwz2, d.Gwz3);
         standort.eigenschaftkennziffer = d.Objektkz?.ToString();

         if (anlagenstandort != null)
            CopyStandort(standort, anlagenstandort);
         standort.objektnummer          = d.Objektdaten.Agwrobjnr;
         standort.subcode               = d.Objektdaten.Agwrsubcode;
         standort.nutzungseinheitenlaufnummer = d.Agwrlfdnr;

         // The owner falls back to the Verfueger when Eigentuemer is null; in that case no
         // separate Verfueger contact is built below.
         EPersonendaten eigentuemer = d.Eigentuemer ?? d.Verfueger;

         if (anlagenstandort?.eigentuemer?.aktualisierung?.rolle == "KEEP")
            standort.eigentuemer = anlagenstandort.eigentuemer;
         else
         {
            IKontaktType eigentuemerKontakt = Activator.CreateInstance(typeof(TKontakt)) as IKontaktType;
            eigentuemerKontakt.anrede = eigentuemer.Anrede;
            eigentuemerKontakt.vorname = eigentuemer.TitelVorname;
            eigentuemerKontakt.nachname = eigentuemer.Name1;
            eigentuemerKontakt.firma = eigentuemer.Name2;
            eigentuemerKontakt.plz = eigentuemer.Plz ?? d.Bewohner.Plz;
            eigentuemerKontakt.ort = eigentuemer.Ort ?? d.Bewohner.Ort;
            eigentuemerKontakt.strasse = eigentuemer.Strasse ?? d.Bewohner.Strasse;
            // Without a Hausnr, the Bewohner's number is joined with "/" and the party's
            // StiegeGeschossTuer. For example, "5" and "A" give "5/A", and a null Partei gives
            // "5/".
            eigentuemerKontakt.hausnummer = string.IsNullOrEmpty(eigentuemer.Hausnr) ? d.Bewohner.Hausnr + "/" + d.Partei?.StiegeGeschossTuer : eigentuemer.Hausnr;
            // Stiege and tuer are filled only when the record has a Benutzer with an Id.
            if (d.Benutzer?.Id != null)
            {
               eigentuemerKontakt.stiege = d.Partei?.Stiege;
               eigentuemerKontakt.tuer = d.Partei?.Wgsnr;
            }
            standort.eigentuemer = eigentuemerKontakt;
         }

         if (anlagenstandort?.verfuegungsberechtigter?.aktualisierung?.rolle == "KEEP")
            standort.verfuegungsberechtigter = anlagenstandort.verfuegungsberechtigter;
         else
         {
            // When the owner is the Verfueger, verfuegungsberechtigter keeps whatever Initialize
            // or CopyStandort left in it.
            if (eigentuemer != d.Verfueger)
            {
               IKontaktType verfuegerKontakt = Activator.CreateInstance(typeof(TKontakt)) as IKontaktType;
               verfuegerKontakt.anrede = d.Verfueger.Anrede;
               verfuegerKontakt.vorname = d.Verfueger.TitelVorname;
               verfuegerKontakt.nachname = d.Verfueger.Name1;
               verfuegerKontakt.firma = d.Verfueger.Name2;
               verfuegerKontakt.plz = d.Verfueger.Plz ?? d.Bewohner.Plz;
               verfuegerKontakt.ort = d.Verfueger.Ort ?? d.Bewohner.Ort;
               verfuegerKontakt.strasse = d.Verfueger.Strasse ?? d.Bewohner.Strasse;
               verfuegerKontakt.hausnummer = string.IsNullOrEmpty(d.Verfueger.Hausnr) ? d.Bewohner.Hausnr + "/" + d.Partei?.StiegeGeschossTuer : d.Verfueger.Hausnr;
               if (d.Benutzer?.Id != null)
               {
                  verfuegerKontakt.stiege = d.Partei?.Stiege;
                  verfuegerKontakt.tuer = d.Partei?.Wgsnr;
               }
               standort.verfuegungsberechtigter = verfuegerKontakt;
            }
         }

         return (T)standort;
      }

      /// <summary>
      /// Does nothing when the destination is null; otherwise the destination's CopyFrom does the
      /// work.
      /// </summary>
      public static void CopyStandort(IStandortType destStandort, IStandortType sourceStandort)
      {
         if (destStandort == null)
            return;
         destStandort.CopyFrom(sourceStandort);
      }

      /// <summary>
      /// Maps nachname to Name1 and firma to Name2, the reverse of CreateStandort. It sets Updated
      /// so that PostKessel or WriteToBeldadex writes the person as a new row.
      /// </summary>
      public static void TakeHdbAdresse(EPersonendaten personWc, IKontaktType personHdb)
      {
         personWc.Anrede      = personHdb.anrede      ;
         personWc.Vorname     = personHdb.vorname     ;
         personWc.Name1       = personHdb.nachname    ;
         personWc.Name2       = personHdb.firma       ;
         personWc.Strasse     = personHdb.strasse     ;
         personWc.Hausnr      = personHdb.hausnummer  ;
         personWc.Plz         = personHdb.plz         ;
         personWc.Ort         = personHdb.ort         ;
         personWc.Updated     = true;
      }
   }
}
