/*
 * Turns a register response into a flat list of usage units and writes the chosen unit into the
 * sync state's Kessel. CheckAgwrResponse is the entry point: it stores the sync state, flattens
 * the buildings, and then tries three ways to choose. A single unit is taken directly; otherwise a
 * unit is matched to the Kessel's party by door and staircase; failing that, the whole list goes
 * to the controller to ask the user. SelectNutzung and SelectNutzungFlaeche both read
 * HdbSyncState, so CheckAgwrResponse must have run first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HDB.Engine.HdbClients;
using WNClassLibrary;
using ValreVio;
using MeldaVex.DBLoader;
using HDB.Engine.ServiceRefNoe;

namespace HDB.Engine
{
    public class DMAgwr : DataModulBase
    {
        
        /// <summary>
        /// Rebuilt on every CheckAgwrResponse call whose response is an agwrResponse; before the
        /// first such call it is null.
        /// </summary>
        private List<Nutzungseinheit> nutzungseinheiten;
        public List<Nutzungseinheit> Nutzungseinheiten { get { return nutzungseinheiten; } }

        private HdbSyncState hdbSyncState;

        public HdbSyncState HdbSyncState => hdbSyncState;

        public DMAgwr(DbController cont) : base(cont)
        {
        }



        public void CheckAgwrResponse(HdbSyncState syncState)
        {
            hdbSyncState = syncState;
            var agwrResponse = syncState.Response as agwrResponse;

            // A response of another type leaves the list and Kessel untouched, though the sync
            // state has already been replaced.
            if (agwrResponse == null) return;

            nutzungseinheiten = SplitNutzungseinheiten(agwrResponse);


            // Passing null to SelectNutzung changes nothing, and the empty list then continues
            // through the checks below.
            if (!Nutzungseinheiten.Any())
            {
                SelectNutzung(null);
            }

            if (nutzungseinheiten.Count == 1)
            {
                Nutzungseinheiten[0].NurEineVorhanden = true;
                SelectNutzung(Nutzungseinheiten[0]);
                return;
            }
            // An automatic match is tried before the user is asked, so the dialog only opens when
            // the match is not unique.
            if (FindSuitableTopnr())
            {
                return;
            }

            ShowSelectionWindow();

        }

        /// <summary>
        /// Returns true only when exactly one unit has both a door equal to the party's Wgsnr and a
        /// staircase equal to its Stiege; zero or several matches, or no party, return false.
        /// </summary>
        private bool FindSuitableTopnr()
        {
            var partei = HdbSyncState.Kessel.Partei;
            if (partei == null)
            {
                return false;
            }
            var suitable = Nutzungseinheiten.Where(p => p.Tuer.IsEqual(partei.Wgsnr) && p.Stiege.IsEqual(partei.Stiege));
            // Materialises the query once, so the count and the index below do not enumerate it
            // twice.
            var nes = suitable as Nutzungseinheit[] ?? suitable.ToArray();
            if (nes.Count() != 1)
            {
                return false;
            }
            SelectNutzung(nes[0]);
            return true;
        }

        public void SelectNutzung(Nutzungseinheit ne)
        {
            var k = HdbSyncState.Kessel;
            if (ne != null)
            {
                k.Agwrlfdnr = ne.Laufnummer;
                k.Agwrlage = ne.Lage;
                // The decimal area is narrowed to float, so very precise values may be rounded.
                k.Agwrnutzflaeche = Convert.ToSingle(ne.Nutzflaeche);
                k.Agwrnutzungsart = ne.Nutzungsart;
                k.Agwrstock = ne.Stock;
                k.Agwrtop = ne.Top;
                k.Agwrtuer = ne.Tuer;
                k.Objektdaten.Agwrobjnr = ne.Objektnummer;
                k.Objektdaten.Agwrsubcode = ne.Subcode;
                // Marks the result as coming from the register only when a unit was actually
                // applied.
                HdbSyncState.Ok = HdbSyncResult.Hdb;
            }
        }
        /// <summary>
        /// Area-only selection clears the unit fields but keeps the object number and subcode in
        /// Objektdaten, and marks the result as coming from Beldadex rather than the register.
        /// </summary>
        public void SelectNutzungFlaeche(float nutzflaeche)
        {
            var k = HdbSyncState.Kessel;
            //wenn nur die Fläche ausgewählzt wurde, dann entfallen alle anderen
            k.Agwrlfdnr = null;
            k.Agwrlage = null;
            k.Agwrnutzflaeche = nutzflaeche;
            k.Agwrnutzungsart = null;
            k.Agwrstock = null;
            k.Agwrtop = null;
            k.Agwrtuer = null;
            HdbSyncState.Ok = HdbSyncResult.Beldadex;
        }

        private void ShowSelectionWindow()
        {
            Controller.HandleAction((int)EControllerAction.AskUser, Nutzungseinheiten);
        }

        /// <summary>
        /// Flattens buildings by their units, copying each building's address code, object number,
        /// subcode and staircase onto every unit it contains.
        /// </summary>
        private List<Nutzungseinheit> SplitNutzungseinheiten(agwrResponse agwr)
        {
            var nutzungseinheiten = new List<Nutzungseinheit>();
            // ObjCnt runs across all buildings rather than restarting for each one: with two
            // buildings holding 2 and 3 units, the numbers are 1 to 5, and the second building
            // starts at 3.
            var zaehler = 1;
            foreach (var gebaeude in agwr.gebaeude)
            {
                foreach (var ne in gebaeude.nutzungseinheiten)
                {
                    nutzungseinheiten.Add(new Nutzungseinheit
                    {
                        ObjCnt = zaehler++,
                        Adresscode = gebaeude.adresscode,
                        Objektnummer = gebaeude.objektnummer,
                        Subcode = gebaeude.subcode,
                        Stiege = gebaeude.stiege,
                        Laufnummer = ne.laufnummer,
                        Tuer = ne.tuer,
                        Stock = ne.stock,
                        Lage = ne.lage,
                        Nutzungsart = ne.nutzungsart,
                        Nutzflaeche = ne.nutzflaeche,
                        NurEineVorhanden = false
                    });
                }
            }

            return nutzungseinheiten;
        }
        

        
        
        
    }

    /// <summary>
    /// One usage unit together with the data of its building; the setters are internal, so the
    /// values are filled inside this assembly.
    /// </summary>
    public class Nutzungseinheit
    {
        public int ObjCnt { get; internal set; }
        public string Adresscode { get; internal set; }
        public string Objektnummer { get; internal set; }
        public string Subcode { get; internal set; }
        public string Stiege { get; internal set; }
        public string Laufnummer { get; internal set; }
        public string Tuer { get; internal set; }
        public string Top { get; internal set; }
        public string Stock { get; internal set; }
        public string Lage { get; internal set; }
        public string Nutzungsart { get; internal set; }
        public decimal Nutzflaeche { get; internal set; }

        public bool NurEineVorhanden { get; internal set; }
        /// <summary>
        /// For example, ObjCnt 3 and Laufnummer "12" give "3/12".
        /// </summary>
        public string LfdNr { get { return ObjCnt + "/" + Laufnummer; } }
        public string StiegeGeschossTuer
        {
            get
            {
                // Joins only the parts that are present: Stiege "2", Stock "1" and Tuer "5" give
                // "2/1/5"; with an empty Stiege the result is "1/5"; with Stiege and Stock both
                // empty it is just "5".
                var sgs = string.IsNullOrEmpty(Stiege) ? Stock : Stiege + "/" + Stock;
                return string.IsNullOrEmpty(sgs)?Tuer:sgs + "/" + Tuer;
            }
        }
    }
}
