/*
 * View models for editing one person-like record, either a plain person, a party or an address
 * book entry, and writing it to the database. VmPersonBase finds the record to edit in LoadPerson,
 * from the controller's exchange object, from the selected item of an item container, or by ID
 * lookup, and creates an empty one if none is found. WriteData first keeps a copy of the record,
 * then runs InternalPostData inside a new connection and transaction. Each subclass extends that
 * step and supplies its own record type through CreateNewPerson. Lookup lists for salutations,
 * titles and places are loaded from the database on first use and cached.
 */
using PDF.Parser.Interfaces;
using PDF.Records.EntityEnhanced;
using System;
using System.Collections.Generic;
using System.Linq;
using WNClassLibrary;
using ValreVio;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;
using PdfTableFactory = PDF.Records.TableEnhanced.TableFactoryPdf;

namespace PDF.ViewModel
{
    /// <summary>
    /// Uses the base storing unchanged and adds only the transaction's exception text on failure;
    /// new records are PPerson rows on the table for the current DB version.
    /// </summary>
    public class VmPerson : VmPersonBase
    {
        public VmPerson(DbController ctrl)
            : base(ctrl)
        {
            
        }

        protected override bool InternalPostData(IDataTransaction trans)
        {
            bool result = base.InternalPostData(trans);
            if (!result)
            {
                // The base step has already appended the store helper's message, so both texts can
                // end up in ErrorMessage.
                SetErrorMessage(trans.LastException.Message);
            }

            return result;
        }

        protected override IRecPersonHolder CreateNewPerson()
        {
            PPerson p = new PPerson { Table = PdfTableFactory.GetTablePerson(Controller.DevInfo.DbLoader.DbVersion) };
            return p;
        }
    }

    /// <summary>
    /// Stores the person through the base class, then posts the party record itself.
    /// </summary>
    public class VmPartei : VmPersonBase
    {
        public VmPartei(DbController ctrl)
            : base(ctrl)
        {
            
        }

        protected override bool InternalPostData(IDataTransaction trans)
        {
            // The party fields are filled only after the base store succeeded, because they take
            // their IDs from the stored SPerson.
            if (!base.InternalPostData(trans)) return false;

            if(Person is PPartei p)
            {
                // Only a new party gets its Id, its Person link and the controller's Objekt;
                // existing parties keep their values.
                if (p.UpdateState == RecordBase.UpdateStates.Insert)
                {
                    p.Id = Person.SPerson.Id;
                    p.Person = Person.SPerson.Id;
                    p.Objekt = Controller.Objekt;
                    // Wgsnr falls back to Lfdnr as text, and then to "1": Lfdnr 3 gives "3", and
                    // Lfdnr null gives "1".
                    if(p.Wgsnr == null)
                    {
                        p.Wgsnr = p.Lfdnr == null ? null : ((short)p.Lfdnr).ToString();
                    }
                    if(p.Wgsnr == null)
                    {
                        p.Wgsnr = "1";
                    }
                }
            }

            // Posts the holder in the same transaction after the base store; a failure appends the
            // exception text.
            IRecPersonHolder person = Person;
            bool result = trans.PostUpdates(person);
            if (!result)
            {
                SetErrorMessage(trans.LastException.Message);
            }
            return result;
        }

        protected override IRecPersonHolder CreateNewPerson()
        {
            PPartei p = new PPartei { Table = PdfTableFactory.GetTablePartei(Controller.DevInfo.DbLoader.DbVersion) };
            return p;
        }
    }

    /// <summary>
    /// Address book variant, which adds entries of Typ 45 as categories to the shared lookup list.
    /// </summary>
    public class VmAdressbuch : VmPersonBase
    {
        public VmAdressbuch(DbController ctrl)
            : base(ctrl)
        {
            
        }

        public IList<EEingabe> Adressbuchkategorien
        {
            get { return Eingabe.Where<EEingabe>(p => p.Typ == 45).ToList(); }
        }

        /// <summary>
        /// Loads Typ 1, 17 and 45 rows in one list, so Anreden and Titel still filter from it and
        /// Adressbuchkategorien picks Typ 45.
        /// </summary>
        protected override RecordList<EEingabe> LoadEingabe()
        {
            RecordList<EEingabe> rec = new RecordList<EEingabe>(DbConn, TableFactory.GetTableEingabe(Controller.DevInfo.DbLoader.DbVersion))
            {
                Table = { SqlOrder = "ORDER BY WERT", SqlCondition = "WHERE Typ=1 OR Typ=17 OR Typ=45" }
            };
            rec.Load();
            return rec;
        }

        protected override bool InternalPostData(IDataTransaction trans)
        {
            if (!base.InternalPostData(trans)) return false;

            if (Person is PAdressbuch p && p.UpdateState == RecordBase.UpdateStates.Insert)
            {
                p.Id = Person.SPerson.Id;
                // Personhistoryid is set only when the DB version is not Mobile.
                if (!Controller.DevInfo.DbLoader.DbVersion.Mobile)
                {
                    p.Personhistoryid = Person.SPerson.Id;
                }
                p.Person = Person.SPerson.Id;
            }
            
            IRecPersonHolder person = Person;
            bool result = trans.PostUpdates(person);
            if (!result)
            {
                // The ?. lets a missing LastException append an empty line instead of reading a
                // message.
                SetErrorMessage(trans.LastException?.Message);
            }
            return result;
        }

        protected override IRecPersonHolder CreateNewPerson()
        {
            PAdressbuch p = new PAdressbuch { Table = TableFactory.GetTableAdressbuch(Controller.DevInfo.DbLoader.DbVersion) };
            return p;
        }
    }

    /// <summary>
    /// Base for the person view models: it loads or creates the record, serves the lookup lists and
    /// runs the transaction around saving.
    /// </summary>
    public abstract class VmPersonBase : ViewModelBase
    {
        /// <summary>
        /// True when LoadPerson had to create a new record; after a successful WriteData this
        /// decides whether the record is added to the item container.
        /// </summary>
        private bool creating;
        private readonly PDF.Engine.DMHelper.DmStorePerson dmStorePerson;
        /// <summary>
        /// Set only when the exchange object was an item container, since only then can a new
        /// record be appended to it.
        /// </summary>
        private IParserItemContainer itemContainer;
        private IRecPersonHolder person;
        private string errorMessage;
        private RecordList<EEingabe> eingabe;
        private RecordList<EOrt> orte;

        /// <summary>
        /// Called for new records and again in WriteData for the snapshot, so it must return an
        /// empty holder of the subclass's record type.
        /// </summary>
        protected abstract IRecPersonHolder CreateNewPerson();

        public VmPersonBase(DbController ctrl) : base(ctrl)
        {
            dmStorePerson = new PDF.Engine.DMHelper.DmStorePerson(ctrl);
        }

        protected DbController Controller => Ctrl as DbController;

        protected IDbConnectionModul DbConn => Controller?.DbConnection;

        
        public IRecPersonHolder Person
        {
            get { return person; }
        }

        public string ErrorMessage { get { return errorMessage; } }

        /// <summary>
        /// Messages pile up, each after a newline; WriteData clears the text to "" before each
        /// save.
        /// </summary>
        protected void SetErrorMessage(string errorMess)
        {
            errorMessage = errorMessage + "\n" + errorMess;
        }

        public RecordList<EEingabe> Eingabe
        {
            // Loaded on first access and kept for the life of the view model.
            get { return eingabe ?? (eingabe = LoadEingabe()); }
        }

        protected virtual RecordList<EEingabe> LoadEingabe()
        {
            // Fetches Typ 1 and Typ 17 rows ordered by WERT; Titel uses Typ 1 and Anreden uses Typ
            // 17.
            RecordList<EEingabe> rec = new RecordList<EEingabe>(DbConn, TableFactory.GetTableEingabe(Controller.DevInfo.DbLoader.DbVersion))
            {
                Table = {SqlOrder = "ORDER BY WERT", SqlCondition = "WHERE Typ=1 OR Typ=17"}
            };
            rec.Load();
            return rec;
        }

        /// <summary>
        /// Builds a new filtered list on every access from the cached rows.
        /// </summary>
        public IList<EEingabe> Anreden
        {
            get { return Eingabe.Where<EEingabe>(p => p.Typ == 17).ToList(); }
        }

        public IList<EEingabe> Titel
        {
            get { return Eingabe.Where<EEingabe>(p => p.Typ == 1).ToList(); }
        }

        public RecordList<EOrt> Orte
        {
            get { return orte ?? (orte = LoadOrte()); }
        }

        private RecordList<EOrt> LoadOrte()
        {
            // All places ordered by PLZ; Orte caches the list until InternalPostData clears it.
            RecordList<EOrt> l = new RecordList<EOrt>(DbConn, QuaneNo.Records.TablesEnhanced.TableFactoryAdressen.GetTableOrt())
            {
                Table = { SqlOrder = "ORDER BY PLZ" }
            };
            l.Load();
            return l;
        }

        /// <summary>
        /// Not cached: each call queries the addresses matching the given PLZ and place name.
        /// </summary>
        public RecordList<EAdresse> LoadStrassen(string plz, string ort)
        {
            RecordList<EAdresse> l = new RecordList<EAdresse>(DbConn, QuaneNo.Records.TablesEnhanced.TableFactoryAdressen.GetTableAdresseForOrt());
            l.Table.GetParameterByName("@Plz").Value = plz;
            l.Table.GetParameterByName("@Ortsname").Value = ort;
            l.Table.SqlOrder = "ORDER BY STRASSE";
            l.Load();
            return l;
        }

        public IList<String> PlzList
        {
            get { return Orte.Select(rec => rec.Plz).ToList(); }
        }

        public IList<String> OrtList
        {
            get { return Orte.Select(rec => rec.Ort).ToList(); }
        }

        /// <summary>
        /// A PLZ can match several places, so a list is returned; the comparison is exact and
        /// case-sensitive.
        /// </summary>
        public IList<String> OrteZurPlz(string plz)
        {
            return Orte.Where(rec => rec.Plz.Equals(plz)).Select(rec => rec.Ort).ToList();
        }

        public IList<String> PlzZumOrt(string ort)
        {
            return Orte.Where(rec => rec.Ort.Equals(ort)).Select(rec => rec.Plz).ToList();
        }

        public bool WriteData()
        {
            try
            {
                bool result = false;
                errorMessage = "";

                // InternalPostData may set IDs and links on Person, so a copy is kept to undo them
                // if posting fails.
                IRecPersonHolder personCopy = CreateNewPerson();
                personCopy.CopyFrom(Person);

                // The transaction and the connection are both disposed before the result is acted
                // on.
                using (IDataConnection conn = DbConn.OpenDataConnection())
                {
                    using (IDataTransaction trans = conn.GetDataTransaction(false))
                    {
                        result = InternalPostData(trans);
                    }
                }

                if (result)
                {
                    // A newly created record is added to the container and selected; a record that
                    // was edited in place is already there.
                    if (creating && itemContainer != null)
                    {
                        AddNewItemToItemContainer();
                    }

                    Ctrl.HandleAction(713, true);
                }
                else
                {
                    // On failure the edited values are restored from the copy before the store
                    // helper's Rollback runs.
                    Person.CopyFrom(personCopy);
                    dmStorePerson.Rollback(Person);
                }

                return result;
            }
            catch (Exception ex)
            {
                // An exception is logged through the singleton error logger and reported as false.
                MHSingleton.SingletonProvider<MHSingleton.MhErrorLogger>.Instance.Add(ex);
                return false;
            }
        }

        /// <summary>
        /// Sources are tried in order: the exchange object as a person, then the container's
        /// selected record, then an ID lookup through that record's ID field, and last a new
        /// record.
        /// </summary>
        public void LoadPerson()
        {
            creating = false;
            person = Ctrl.ExchangeObject as IRecPersonHolder;

            if (Person == null)
            {
                itemContainer = Ctrl.ExchangeObject as IParserItemContainer;
                if (itemContainer != null)
                {
                    person = itemContainer.SelectedRecord as IRecPersonHolder;

                    if(person == null)
                    {
                        RecordFields rec = itemContainer.SelectedRecord as RecordFields;
                        if (rec != null)
                        {
                            object id = rec.GetValue("ID");
                            person = LoadPersonFromId(id);
                        }
                    }
                }
            }

            if (Person == null)
            {
                creating = true;
                person = CreateNewPerson();
            }
        }

        private IRecPersonHolder LoadPersonFromId(object id)
        {
            // Reads PPerson rows for the given @Id and returns the first match, or null if there
            // is none.
            RecordList<PPerson> l = new RecordList<PPerson>(DbConn, PdfTableFactory.GetTablePerson(Controller.DevInfo.DbLoader.DbVersion));
            l.Table.GetParameterByName("@Id").Value = id;
            l.Load();
            if(l.Any())
            {
                return l[0];
            }
            return null;
        }

        protected virtual void AddNewItemToItemContainer()
        {
            // The list entry shows Person.ToString() and carries the Id and the record; the new
            // entry becomes the selection.
            DataItem item = new DataItem(Person.ToString(), Person.Id, Person);
            int newIndex = itemContainer.Items.Add(item);
            itemContainer.SelectedIndex = newIndex;
        }

        protected virtual bool InternalPostData(IDataTransaction trans)
        {
            // When the person's place has no Id yet, the cached places are dropped so the next
            // read of Orte loads them again.
            if (!Person.SOrt.Id.HasValue)
            {
                orte = null;
            }

            // Stores the person through the helper in the caller's transaction; a failure appends
            // the helper's ErrorMessage.
            bool result = dmStorePerson.StorePerson(trans, Person);
            if (!result)
            {
                SetErrorMessage(dmStorePerson.ErrorMessage);
            }
            return result;
        }
    }
}
