/*
 * Edits defect records held in an EditList that the data module in use exposes as its
 * ExchangeObject. Every read of UpdateState or CurrentMangel re-reads that exchange object and
 * keeps the last EditList seen, so the edited record follows whatever the module currently
 * exchanges. NewMangel and LoadFromKatalog fill a record from the MANGELINHALT catalogue, while
 * EditMangel, AddMangel and Post write through EditList.Post. The catalogue is taken from the
 * controller's exchange object at construction, or otherwise loaded from the module on first use.
 */
using PDF.Engine.DataModuls;
using PDF.Parser.Interfaces;
using PDF.Records.EntityEnhanced;
using ScriptEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using WNClassLibrary;
using ValreVio;
using MeldaVex.DBConnection;
using MeldaVex.PdfEngine;

namespace PDF.ViewModel
{
    public class VmMaengel : ViewModelBase
    {
        PMangel curMangel = null;
        EditList editList = null;
        IList mangelinhalt = null;

        IParserData pdo
        {
            get { return Ctrl.DataProvider.UsedDataModul as IParserData; }
        }

        public VmMaengel(ControllerBase controller) : base(controller)
        {
            // Taken as the catalogue only if the controller's exchange object is an IList;
            // otherwise the catalogue is loaded on first use.
            mangelinhalt = controller.ExchangeObject as IList;
        }

        public RecordBase.UpdateStates UpdateState
        {
            get
            {
                // A null or non-EditList exchange object keeps the previous editList, and with no
                // list at all the state is None.
                editList = pdo?.ExchangeObject as EditList ?? editList;
                return editList?.UpdateState ?? RecordBase.UpdateStates.None;
            }
        }

        public PMangel CurrentMangel
        {
            get
            {
                editList = pdo?.ExchangeObject as EditList ?? editList;
                // With no EditList seen yet, the previously returned record, initially null, comes
                // back.
                if (editList != null)
                    curMangel = editList.Record as PMangel;
                return curMangel;
            }
        }

        /// <summary>
        /// Fills the current record from a catalogue entry; the record is not posted here. A new
        /// defect belongs to the object of the fill.
        /// </summary>
        public void NewMangel(EMangelinhalt pmi)
        {
            // Each CurrentMangel access re-reads the exchange object, so all of these assignments
            // reach one record only while the module keeps exchanging the same EditList.
            CurrentMangel.Objekt = pdo?.MasterRec?.Objekt;
            CurrentMangel.Nummer = pmi.Nummer;
            CurrentMangel.Erstelldatum = DateTime.Now;
            CurrentMangel.Beanstandung = true;
            CurrentMangel.Mangelid = pmi.Id;
            CurrentMangel.Zusatz = pmi.Vorschlag;
            CurrentMangel.Text = pmi.Inhalt;
            CurrentMangel.Inhalt = pmi;
            CurrentMangel.Status = (short)WnMangelStatus.Offen;
            // Frist counts days, e.g. Frist 14 sets Warndatum to today plus 14 days. A null, zero
            // or negative Frist clears Warndatum.
            if ((pmi.Frist ?? 0) > 0)
                CurrentMangel.Warndatum = DateTime.Today.AddDays(pmi.Frist.Value);
            else
                CurrentMangel.Warndatum = null;
        }

        public void EditMangel(string text, DateTime? warndatum, bool lebensgefahr, string zusatz, short status)
        {
            CurrentMangel.Warndatum = warndatum;
            CurrentMangel.Lebensgefahr = lebensgefahr;
            CurrentMangel.Zusatz = zusatz;
            CurrentMangel.Text = text;
            CurrentMangel.Status = status;
            // editList was refreshed by the CurrentMangel reads above. If no EditList was ever
            // seen, this throws NullReferenceException.
            editList.Post();
        }

        public void AddMangel(string text, DateTime? warndatum, bool lebensgefahr, string zusatz, short status)
        {
            CurrentMangel.Erstelldatum = DateTime.Now;
            CurrentMangel.Warndatum = warndatum;
            CurrentMangel.Lebensgefahr = lebensgefahr;
            // An empty zusatz keeps the existing Zusatz, whereas EditMangel overwrites it.
            if (!string.IsNullOrEmpty(zusatz))
                CurrentMangel.Zusatz = zusatz;
            CurrentMangel.Text = text;
            CurrentMangel.Beanstandung = true;
            CurrentMangel.Status = status;
            // Lebensgefahr pulls a future Warndatum back to today, e.g. one due in 30 days becomes
            // today. A past or null Warndatum stays as it is.
            if (CurrentMangel.Lebensgefahr && CurrentMangel.Warndatum > DateTime.Today)
                CurrentMangel.Warndatum = DateTime.Today;
            CurrentMangel.UpdateState = RecordBase.UpdateStates.Update;
            editList.Post();
        }

        public List<MangelInhaltListModel> Mangelsuche(string nummer, string titel)
        {
            try
            {
                if (mangelinhalt == null)
                    mangelinhalt = pdo.GetTable("MANGELINHALT");
                if (mangelinhalt == null)
                    return null;
                // Both terms match as case-sensitive substrings, and an empty term matches
                // everything. A null term, an entry with a null Nummer, or a non-EMangelinhalt
                // element throws inside the try, and the method returns null.
                return mangelinhalt.Cast<EMangelinhalt>()
                                   .Where(x => x.Nummer.Contains(nummer) && x.Titel != null && x.Titel.Contains(titel))
                                   .Select(o => new MangelInhaltListModel(o))
                                   .ToList();
            }
            catch { }

            return null;
        }

        public void LoadFromKatalog(PMangel rm)
        {
            if (mangelinhalt == null)
                mangelinhalt = pdo.GetTable("MANGELINHALT");
            if (mangelinhalt == null)
                return;

            // Matches on Mangelid. If no catalogue entry matches, rm is left untouched.
            var mi = mangelinhalt.Cast<EMangelinhalt>().FirstOrDefault(p => p.Id == rm.Mangelid);
            if (mi != null)
            {
                rm.Erstelldatum = DateTime.Now;

                rm.Inhalt = mi;
                rm.Nummer = mi.Nummer;
                rm.Text = mi.Inhalt;
                rm.Zusatz = mi.Vorschlag;
                // An existing Status is kept. Warndatum is only set here and is not cleared when
                // Frist is absent, unlike in NewMangel.
                if (rm.Status == null)
                    rm.Status = (short)WnMangelStatus.Offen;
                if ((mi.Frist ?? 0) > 0)
                    rm.Warndatum = DateTime.Today.AddDays(mi.Frist.Value);

            }

        }

        public bool PrepareCurrentMangel()
        {
            // Completes a record marked Update that has a positive catalogue id but no Nummer yet.
            // It returns true whenever the catalogue was consulted, even if no entry matched.
            if (CurrentMangel != null &&
                CurrentMangel.UpdateState == RecordBase.UpdateStates.Update &&
                string.IsNullOrEmpty(CurrentMangel.Nummer))
            {
                if (CurrentMangel.Mangelid > 0)
                {
                    LoadFromKatalog(CurrentMangel);
                    return true;
                }
            }

            return false;
        }

        public void Post()
        {
            editList.Post();
        }
    }

    /// <summary>
    /// Wraps a catalogue entry as a search-result row with Nummer and Titel. GetRecord returns the
    /// wrapped entry itself.
    /// </summary>
    public class MangelInhaltListModel
    {
        private readonly EMangelinhalt rmi;

        public MangelInhaltListModel(EMangelinhalt rmi)
        {
            this.rmi = rmi;
        }

        public string Nummer { get { return rmi.Nummer; } }
        public string Titel { get { return rmi.Titel; } }

        public EMangelinhalt GetRecord()
        {
            return rmi;
        }
    }
}
