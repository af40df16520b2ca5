using System;
using System.Collections.Generic;
using System.Linq;
using MHSingleton;
using WNClassLibrary;
using WNClassLibrary.Extentions;
using ValreVio;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;
using SylefenTables = SYLEFEN.Engine.TableFactory;

namespace PDF.ViewModel
{
    /// <summary>
    /// The boiler catalogue dialog of the forms (912): manufacturers and their boiler types from
    /// the KESA* tables that SYLEFEN fills. The chosen type goes into the record handed over as
    /// exchange object (KESAHERSTELLERID, KESATYPID, KESSELHERSTELLER, TYPBEZEICHNUNG) and becomes
    /// the exchange object; the waiting control is told.
    /// </summary>
    public class VmSylefen : ViewModelBase
    {
        private object target;
        private RecordList<EKesakesselhersteller> hersteller;
        private RecordList<EKesakesseltypen> typen;

        public VmSylefen(DbController ctrl) : base(ctrl)
        {
        }

        /// <summary>Takes the record of the dialog now opening (the exchange object).</summary>
        public void Laden()
        {
            target = Ctrl.ExchangeObject;
        }

        private DbController Controller => (DbController)Ctrl;

        public RecordList<EKesakesselhersteller> Hersteller => hersteller ?? (hersteller = Load<EKesakesselhersteller>(SylefenTables.GetTableSylefenKesselHersteller(Controller.DevInfo.DbLoader.DbVersion)));

        private RecordList<EKesakesseltypen> Typen => typen ?? (typen = Load<EKesakesseltypen>(SylefenTables.GetTableSylefenKesselTypen(Controller.DevInfo.DbLoader.DbVersion)));

        /// <summary>The manufacturers whose name contains the text.</summary>
        public List<EKesakesselhersteller> SucheHersteller(string text)
        {
            return Hersteller.Where(h => string.IsNullOrEmpty(text) || (h.Name ?? "").IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0).ToList();
        }

        /// <summary>The boiler types of a manufacturer whose name contains the text.</summary>
        public List<EKesakesseltypen> TypenVon(EKesakesselhersteller h, string text)
        {
            return Typen.Where(t => h != null && t.Herstellerid == h.Id &&
                                    (string.IsNullOrEmpty(text) || (t.Bezeichnung ?? "").IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0)).ToList();
        }

        public void Auswahl(EKesakesselhersteller h, EKesakesseltypen t)
        {
            if (h == null || t == null) return;
            if (target is IRecBase rec)
            {
                rec.SetValueIC(h.Id, "Kesaherstellerid");
                rec.SetValueIC(t.Id, "Kesatypid");
                rec.SetValueIC(h.Name, "Kesselhersteller");
                rec.SetValueIC(t.Bezeichnung, "Typbezeichnung");
            }
            Ctrl.ExchangeObject = t;
            SingletonProvider<GlobalContentHolder>.Instance.ResultListener?.DoOnResult(t);
            Ctrl.HandleAction(713, true);
        }

        private RecordList<T> Load<T>(TableDescription td) where T : RecordBase
        {
            var list = new RecordList<T>(Controller.DbConnection, td);
            list.Load();
            return list;
        }
    }
}
