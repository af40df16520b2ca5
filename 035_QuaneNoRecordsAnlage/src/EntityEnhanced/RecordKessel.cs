using System;
using System.Linq;
using HDB.Engine;
using MeldaVex.DBConnection;
using QuaneNo.Records.Anlage.CalcHandler;
using QuaneNo.Records.Anlage.TableEnhanced;
using ValreVio;

namespace QuaneNo.Records.Anlage.EntityEnhanced
{
    /// <summary>
    /// A boiler as the heating-database sync reads it: the FEUERSTAETTE row with its object,
    /// resident, flat, flat user, municipality and tasks (sub-records of the joined row), its
    /// measurements, installer and owner (detail tables, read on first use), the GIS/AGWR values
    /// found during a sync and the limits of its fuel.
    /// </summary>
    public class RecordKessel : EFeuerstaette, IKessel
    {
        private RecordList<RecordMessung> messungen;
        private EVwAdrbuch installateur;
        private EPersonendaten eigentuemer;
        private bool installateurGeladen;
        private bool eigentuemerGeladen;

        public EObjekt Objektdaten => GetSubRecord("OBJEKT") as EObjekt;

        public EPersonendaten Bewohner => GetSubRecord("BEWOHNER") as EPersonendaten;

        public EPartei Partei => GetSubRecord("PARTEI") as EPartei;

        public EPersonendaten Benutzer
        {
            get => GetSubRecord("BENUTZER") as EPersonendaten;
            set => RegisterSubRecord("BENUTZER", value);
        }

        public EGemeinde Gemeinde => GetSubRecord("GEMEINDE") as EGemeinde;

        public EAufgaben Aufgaben
        {
            get => GetSubRecord("AUFGABEN") as EAufgaben;
            set => RegisterSubRecord("AUFGABEN", value);
        }

        public EAufgaben HaInspektion
        {
            get => GetSubRecord("HAINSPEKTION") as EAufgaben;
            set => RegisterSubRecord("HAINSPEKTION", value);
        }

        /// <summary>The person with the right of disposal: the flat's user, else the object's resident;
        /// a user without id while there is no resident.</summary>
        public EPersonendaten Verfueger => Benutzer?.Id != null || Bewohner == null ? Benutzer : Bewohner;

        /// <summary>The owner (EIGENTUEMERID), read from PERSONENDATEN on first use.</summary>
        public EPersonendaten Eigentuemer
        {
            get
            {
                if (!eigentuemerGeladen && eigentuemer == null && Eigentuemerid != null)
                    eigentuemer = LoadDetail<EPersonendaten>("PERSON", Eigentuemerid);
                eigentuemerGeladen = true;
                return eigentuemer;
            }
            set
            {
                eigentuemer = value;
                eigentuemerGeladen = true;
            }
        }

        /// <summary>The installer (address-book entry INSTALLATIONSFIRMA), read on first use.</summary>
        public EVwAdrbuch Installateur
        {
            get
            {
                if (!installateurGeladen && installateur == null && Installationsfirma != null)
                    installateur = LoadDetail<EVwAdrbuch>("ADRBUCH", Installationsfirma);
                installateurGeladen = true;
                return installateur;
            }
            set
            {
                installateur = value;
                installateurGeladen = true;
            }
        }

        /// <summary>The firm of the last change of the plant (address-book entry), when known.</summary>
        public EVwAdrbuch Aenderung { get; set; }

        /// <summary>The measurements to send (detail table MESSUNGEN), read on first use.</summary>
        public RecordList<RecordMessung> Messungen
        {
            get
            {
                if (messungen == null)
                {
                    var table = Table?.GetDetailTable("MESSUNGEN") ?? TableFactoryHDB.GetTableMessung(Table?.DbInfo);
                    messungen = new RecordList<RecordMessung>(RecordList?.DbConn, table);
                    if (RecordList?.DbConn != null && Objekt != null)
                    {
                        table.GetParameterByName("@Objekt").Value = Objekt;
                        table.GetParameterByName("@Feuerstaette").Value = Bezeichnung;
                        messungen.Load();
                    }
                    foreach (var m in messungen)
                        m.OwnerRecord = this;
                }
                return messungen;
            }
        }

        /// <summary>The date of the last measurement (the measuring task's last run).</summary>
        public DateTime? LetzteMessung => Aufgaben?.Letztedurchfuehrung;

        /// <summary>The measuring period in months.</summary>
        public short? Intervall => Aufgaben?.Periode;

        /// <summary>The fuel's coefficients and limits, asked from the list's owner.</summary>
        public BrennstoffKoeffizienten Koeffizienten => GetExternalObject("Koeffizienten") as BrennstoffKoeffizienten;

        public BrennstoffKoeffizienten GrenzValue => Koeffizienten;

        public StringFeldHandler FieldHandler => new StringFeldHandler(this);

        public short Jahr { get; set; } = (short)DateTime.Today.Year;

        public string Partneranlage { get; set; }

        public bool AlleMessungenOk { get; set; }

        /// <summary>The plant was first entered in the heating database, not in Beldadex.</summary>
        public bool AnlageZuerstInHdbErfasst { get; set; }

        public string HdbStartStatus { get; set; }

        #region GIS and AGWR values found during a sync
        public bool GisCheckOk { get; set; }
        public bool GisChanged { get; set; }
        public int GisChangeAdr { get; set; }
        public string Gwrcode { get; set; }
        public string GisStrasse { get; set; }
        public short? GisHnr { get; set; }
        public string GisHnrtxt { get; set; }
        public string GisPlz { get; set; }
        public string GisOrt { get; set; }
        public int? GisGemeindenr { get; set; }
        public string GisGemeindename { get; set; }
        public int? GisOrtkennziffer { get; set; }
        public int? GisStrassenkennziffer { get; set; }
        public int? GisBezirkskennziffer { get; set; }
        public string Agwrobjnr => Objektdaten?.Agwrobjnr;
        public string Agwrsubcode => Objektdaten?.Agwrsubcode;
        #endregion

        /// <summary>A value by name; "#Name" is a field of the free-text field list.</summary>
        public new object GetValue(string name)
        {
            return name != null && name.StartsWith("#") ? FieldHandler.GetValue(name.Substring(1)) : base.GetValue(name);
        }

        /// <summary>Sets a property by name; "#Name" sets a field of the free-text field list.</summary>
        public void SetValue(string name, object value)
        {
            if (name.StartsWith("#"))
            {
                FieldHandler.SetValue(name.Substring(1), value);
                return;
            }
            var prop = GetType().GetProperty(name);
            if (prop != null && prop.CanWrite)
                prop.SetValue(this, value);
        }

        /// <summary>Takes the values this plant lacks from the same plant as the database holds it.</summary>
        public void Merge(RecordKessel vorhanden)
        {
            if (vorhanden == null)
                return;
            Id = Id ?? vorhanden.Id;
            Anlnr = Anlnr ?? vorhanden.Anlnr;
            Hdbbetrieb = Hdbbetrieb ?? vorhanden.Hdbbetrieb;
            Frei15 = Frei15 ?? vorhanden.Frei15;
            Gwz1 = Gwz1 ?? vorhanden.Gwz1;
            Gwz2 = Gwz2 ?? vorhanden.Gwz2;
            Gwz3 = Gwz3 ?? vorhanden.Gwz3;
        }

        /// <summary>The loaded measurements (their sync status) are written with the boiler.</summary>
        public override bool DoBeforePost(IWorkingDataTransaction trans)
        {
            return messungen == null || messungen.Post(trans);
        }

        private T LoadDetail<T>(string name, int? id) where T : RecordBase
        {
            var dbConn = RecordList?.DbConn;
            var table = Table?.GetDetailTable(name);
            if (dbConn == null || table == null)
                return null;
            table.GetParameterByName("@ID").Value = id;
            var list = new RecordList<T>(dbConn, table);
            return list.Load() ? list.FirstOrDefault() : null;
        }
    }
}
