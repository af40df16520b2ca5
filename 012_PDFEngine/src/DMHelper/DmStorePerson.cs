/*
 * Stores the town, then the address, then the person, inside the caller's transaction. The order
 * matters because each later row takes the id of the earlier one. Every id handed out goes through
 * SetNew, which records how to undo it, and Rollback replays those records. A failed post or any
 * exception makes StorePerson return false with ErrorMessage set, and the ids set so far stay in
 * place until Rollback.
 */
using System;
using System.Collections.Generic;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;
using PDF.Records.TableEnhanced;
using QuaneNo.Records.TablesEnhanced;
using ValreVio;

namespace PDF.Engine.DMHelper
{
    /// <summary>
    /// Stores the person of a holder with its town and address: a town or street already in the
    /// database is taken over by name, a new one is inserted; a new person gets the next id.
    /// Rollback takes back the ids handed out by a failed store.
    /// </summary>
    public class DmStorePerson : DbConnectionBase
    {
        /// <summary>
        /// Undo steps of the latest StorePerson only: each call clears the list, so Rollback takes
        /// back just that call's ids.
        /// </summary>
        private readonly List<Action> undo = new List<Action>();

        public DmStorePerson(DbController ctrl) : base(ctrl) { }

        public string ErrorMessage { get; private set; }

        public bool StorePerson(IDataTransaction trans, IRecPersonHolder holder)
        {
            undo.Clear();
            ErrorMessage = null;
            try
            {
                var ort = holder.SOrt;
                // A town that already has an id, or has no name, is kept as it is; a null postcode
                // is matched as an empty string.
                if (!ort.Id.HasValue && !string.IsNullOrWhiteSpace(ort.Ort))
                {
                    var id = Lookup(trans, "SELECT FIRST 1 ID FROM ORT WHERE PLZ=@A AND ORT=@B", ort.Plz ?? "", ort.Ort);
                    // A found id is taken without marking the row for insert, so nothing is posted
                    // for it; otherwise the next id is set and the row is inserted.
                    SetNew(ort, id ?? GetNextId(trans), id == null);
                    if (id == null && !Post(trans, ort, TableFactoryAdressen.GetTableOrt())) return false;
                }
                var adresse = holder.SAdresse;
                if (!adresse.Id.HasValue && !string.IsNullOrWhiteSpace(adresse.Strasse))
                {
                    // The address is bound to the town first, so the lookup matches the street
                    // only within that town.
                    adresse.Ort = ort.Id;
                    var id = Lookup(trans, "SELECT FIRST 1 ID FROM ADRESSE WHERE STRASSE=@A AND ORT=@B", adresse.Strasse, ort.Id);
                    SetNew(adresse, id ?? GetNextId(trans), id == null);
                    if (id == null && !Post(trans, adresse, TableFactory.GetTableAdresseFix())) return false;
                }
                var person = holder.SPerson;
                person.Adresse = adresse.Id;
                var isNew = !person.Id.HasValue;
                // An existing person with no pending change is marked for update so that Post
                // writes its row.
                if (isNew) SetNew(person, GetNextId(trans), true);
                else if (person.UpdateState == RecordBase.UpdateStates.None) person.UpdateState = RecordBase.UpdateStates.Update;
                if (!Post(trans, person, PdfTableFactoryPerson())) return false;
                // Stored: the next OK changes its row.
                person.AcceptChanges();
                holder.SetPersonId(person.Id);
                return true;
            }
            catch (Exception ex)
            {
                ErrorMessage = ex.Message;
                return false;
            }
        }

        public void Rollback(IRecPersonHolder holder)
        {
            undo.ForEach(a => a());
            undo.Clear();
        }

        private TableDescription PdfTableFactoryPerson() => TableFactoryPdf.GetTablePerson(DevInfo?.DbLoader?.DbVersion);

        private bool Post(IDataTransaction trans, RecordBase rec, TableDescription td)
        {
            if (trans.PostUpdates(td, rec)) return true;
            ErrorMessage = trans.LastException?.Message;
            return false;
        }

        private void SetNew(RecordId rec, int id, bool insert)
        {
            // The state is captured before the change so that the undo step restores it along with
            // a null id.
            var state = rec.UpdateState;
            rec.Id = id;
            if (insert) rec.UpdateState = RecordBase.UpdateStates.Insert;
            undo.Add(() => { rec.Id = null; rec.UpdateState = state; });
        }

        private static int? Lookup(IDataTransaction trans, string sql, object a, object b)
        {
            var td = new TableDescription("Lookup") { SqlSelect = sql };
            td.GetParameterByName("@A").Value = a ?? DBNull.Value;
            td.GetParameterByName("@B").Value = b ?? DBNull.Value;
            var v = trans.ExecuteScalar(td);
            // No row and a database null both give null; any other scalar is converted to int.
            return v == null || v is DBNull ? (int?)null : Convert.ToInt32(v);
        }
    }
}
