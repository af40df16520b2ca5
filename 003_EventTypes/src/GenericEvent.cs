/*
 * Holds one calendar appointment in a source-neutral form, together with its sync state, a success
 * flag and its three ids. GlobalId joins the ids into one string with 'a' between them, and
 * SetIdFromGlobalId splits such a string back into the ids. Title builds a display label from the
 * name and the description. Equals compares the content fields. ToString gives a one-line summary,
 * or a deletion notice.
 */
using System;

namespace EventTypes {
    public class GenericEvent : IEquatable<GenericEvent> {
        public EventStates State { get; set; }

        public bool Sucess { get; set; }

        public string BaseId { get; set; }
        public string CombiId { get; set; }

        public string Id { get; set; }
        public string Objekt { get; set; }
        public string Mitarbeiter { get; set; }
        public string Bezeichnung { get; set; }
        public string Contents { get; set; }
        public string Name { get; set; }
        public string Adresse { get; set; }
        public DateTime StartTime { get; set; }
        public short? Zeit { get; set; }
        public bool Fixtermin { get; set; }
        public short? Termintyp { get; set; }

        /// <summary>
        /// baseId ist eine eindeutige für die Datenbank undefinierte Id der Anwendung
        /// combiId der Id der Mehrfachkombination (es kann dieselben Daten doppelt geben)
        /// Private Id ist eine eindeutige Id für den jeweiligen Termin
        /// Public ID für Google ist dieselbe wie CombiId 
        /// </summary>
        public string GlobalId => BaseId + "a" + CombiId + "a" + Id;

        /// <summary>
        /// Non-empty Name and Bezeichnung give "Name: Bezeichnung". If one of them is empty, only
        /// the other is returned. If both are empty, the result is an empty string.
        /// </summary>
        public string Title {
            get {
                var nam = string.IsNullOrEmpty(Name) ? "" : Name;

                if (string.IsNullOrEmpty(Bezeichnung)) {
                    return nam;
                }

                if (!string.IsNullOrEmpty(nam)) {
                    return nam + ": " + Bezeichnung;
                }

                return Bezeichnung;
            }
        }

        /// <summary>
        /// Splits at every 'a', so the round trip only works when no id contains an 'a'. For
        /// example, "1a2a3" gives BaseId "1", CombiId "2" and Id "3". Parts that are missing leave
        /// the old values in place.
        /// </summary>
        public void SetIdFromGlobalId(String gId) {
            var splitted = gId.Split('a');

            if (splitted.Length > 0) BaseId = splitted[0];
            if (splitted.Length > 1) CombiId = splitted[1];
            if (splitted.Length > 2) Id = splitted[2];
        }

        public GenericEvent() {
            Sucess = false;
        }

        /// <summary>
        /// Only Id and the content fields are compared. State, Sucess, BaseId, CombiId, Fixtermin
        /// and Termintyp are ignored. A null argument throws when other.Id is read.
        /// </summary>
        public bool Equals(GenericEvent other) {
            return (Id == other.Id
                    && Objekt == other.Objekt
                    && Mitarbeiter == other.Mitarbeiter
                    && Bezeichnung == other.Bezeichnung
                    && Contents == other.Contents
                    && Adresse == other.Adresse
                    && StartTime == other.StartTime
                    && Name == other.Name
                    && Zeit == other.Zeit
                );
        }

        public override string ToString() {
            if (State == EventStates.Deleted)
                return "Termin gelöscht: " + Id;

            // The time is printed only when the hour is above 0. An event at 00:30 therefore shows
            // just its date.
            return (StartTime.Hour > 0 ? StartTime.ToString("dd.MM.yyyy HH:mm") : StartTime.ToString("dd.MM.yyyy")) + " " + Objekt + " " + Bezeichnung + " " + Adresse;

        }
    }
}
