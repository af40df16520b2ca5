/*
 * Writes a boiler record, its linked persons and its due tasks to the database inside a
 * transaction supplied by the caller. PostKessel and WriteToBeldadex follow the same order. First,
 * each updated Eigentuemer or Verfueger is inserted as a new person through a stored procedure,
 * and the returned id is written back to the record and its table. Then the record itself is
 * posted. Finally, tasks are stored through a second procedure. WriteToBeldadex also stamps the
 * year, draws an id for new inserts and resolves company ids from the address book. On failure it
 * flags the change instead of rolling back.
 */
using HDB.Engine.HdbInterfaces;
using System;
using System.Windows.Forms;
using ValreVio;
using QuaneNo.Interfaces;
using QuaneNo.Records;
using QuaneNo.Records.Anlage;
using QuaneNo.Records.Anlage.EntityEnhanced;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;
using System.ServiceModel.Security;
using WNClassLibrary;
using WNRecords.BaseDatensaetze;

namespace HDB.Engine.Helper
{
   /// <summary>
   /// Store helper that gets GetNextId, GetGenerator and Controller from DbConnectionBase, built on
   /// the given DbController.
   /// </summary>
   public class DMStoreKessel : DbConnectionBase
   {
      public DMStoreKessel(DbController cont) : base(cont) { }

      /// <summary>
      /// If a person write fails, only that person's Updated flag is cleared, so the record still
      /// posts without a new id. If PostUpdates fails, the whole transaction is rolled back, which
      /// also discards person rows already written in it, and no tasks are stored.
      /// </summary>
      public void PostKessel(IDataTransaction trans, RecordKessel d)
      {
         if (d.Eigentuemer != null && d.Eigentuemer.Updated)
         {
            // A new person row is always created rather than the existing one being updated; its
            // id is reserved before the procedure runs.
            int? personId = WriteNewPerson(trans, d.Eigentuemer);
            if (personId != null)
               StoreEigentuemerId(trans, d, personId);
            else
               d.Eigentuemer.Updated = false;
         }
         if (d.Verfueger != null && d.Verfueger.Updated)
         {
            int? personId = WriteNewPerson(trans, d.Verfueger);
            if (personId != null)
               StoreVerfuegerId(trans, d, personId);
            else
               d.Verfueger.Updated = false;
         }
         // Only when the record was first captured in HDB and its status has moved to "3" since
         // then is the Feuerstaette SQL generator attached, with automatic change SQL, before the
         // following PostUpdates.
         if (d.AnlageZuerstInHdbErfasst && d.HdbStartStatus != d.Hdbstatus && d.Hdbstatus == "3")
         {
            d.Table.SqlGenerator = TableFactory.GetDsTableFeuerstaette();
            d.Table.AutoGenerateChangeSql = true;
         }
         if (trans.PostUpdates(d) == false)
         {
            trans.Rollback();
            return;
         }
         if (d.Aufgaben != null)
         {
            // AuxilaryData works as a switch here: the task is stored only when it equals the int
            // 1, and a null value skips it.
            if (d.Aufgaben.AuxilaryData?.Equals(1)??false)
               StoreAufgabe(trans, d, d.Aufgaben.Periode, d.Aufgaben.Text, d.Aufgaben.Termintyp, d.Aufgaben.Faelligbis);
         }
         if (d.HaInspektion != null)
         {
            if (d.HaInspektion.AuxilaryData?.Equals(1)??false)
               StoreAufgabe(trans, d, d.HaInspektion.Periode, d.HaInspektion.Text, d.HaInspektion.Termintyp, d.HaInspektion.Faelligbis);
         }
   }

      /// <summary>
      /// Reserves the next id with GetNextId and passes it, with every address field, to
      /// INSUPD_PERSON1. Returns that id when the command succeeds. Returns null when it fails, and
      /// the reserved id then goes unused by this code.
      /// </summary>
      public int? WriteNewPerson(IDataTransaction trans, IRecAnschrift person)
      {
         SqlCommand cmd = new SqlCommand("EXECUTE PROCEDURE INSUPD_PERSON1(@ID, @TITEL, @ANREDE, @VORNAME, @NAME1, @NAME2, @NAME3, @TEL1, @EMAIL, @STRASSE, @HNR, @HNRTXT, @STAAT, @PLZ, @ORT)");
         int personId = base.GetNextId(trans);
         cmd.Parameters.Add(new SqlParameterData("@ID",     System.Data.DbType.Int32, 0, personId));
         cmd.Parameters.Add(new SqlParameterData("@TITEL",  System.Data.DbType.String, person.Titel));
         cmd.Parameters.Add(new SqlParameterData("@ANREDE", System.Data.DbType.String, person.Anrede));
         cmd.Parameters.Add(new SqlParameterData("@VORNAME",System.Data.DbType.String, person.Vorname));
         cmd.Parameters.Add(new SqlParameterData("@NAME1",  System.Data.DbType.String, person.Name1));
         cmd.Parameters.Add(new SqlParameterData("@NAME2",  System.Data.DbType.String, person.Name2));
         cmd.Parameters.Add(new SqlParameterData("@NAME3",  System.Data.DbType.String, person.Name3));
         cmd.Parameters.Add(new SqlParameterData("@TEL1",   System.Data.DbType.String, person.Tel1));
         cmd.Parameters.Add(new SqlParameterData("@EMAIL",  System.Data.DbType.String, person.Email));
         cmd.Parameters.Add(new SqlParameterData("@STRASSE",System.Data.DbType.String, person.Strasse));
         cmd.Parameters.Add(new SqlParameterData("@HNR",    System.Data.DbType.Int16, 0, person.Hnr));
         cmd.Parameters.Add(new SqlParameterData("@HNRTXT", System.Data.DbType.String, person.Hnrtxt));
         // A null Staat is sent as "A", so the procedure always receives a value.
         cmd.Parameters.Add(new SqlParameterData("@STAAT",  System.Data.DbType.String, person.Staat ?? "A"));
         cmd.Parameters.Add(new SqlParameterData("@PLZ",    System.Data.DbType.String, person.Plz));
         cmd.Parameters.Add(new SqlParameterData("@ORT",    System.Data.DbType.String, person.Ort));
         if (trans.ExecuteCommand(cmd, false))
            return personId;
         return null;
      }

      /// <summary>
      /// Changes without an existing Anlage, or already marked as errors, are skipped. A failed
      /// post is reported through Ok, Error and ErrorMess rather than a rollback, and the task
      /// writes below still run.
      /// </summary>
      public void WriteToBeldadex(IDataTransaction trans, HdbChanges change)
      {
         if (change.AnlageVorhanden == false)
            return;
         if (change.Error)
            return;

         RecordKessel kessel = change.Feuerstaette;
         var currentJahr = DateTime.Today;
         // Jahr is overwritten with today's year on every write, whatever it held before.
         kessel.Jahr = (short)currentJahr.Year;

         int? id = change.Feuerstaette.Id;
         // An id is drawn from the FEUER$ID generator only for a new insert that has none, so
         // StoreAufgabe later has a RefID.
         if (id == null && change.Feuerstaette.UpdateState == RecordBase.UpdateStates.Insert)
            change.Feuerstaette.Id = base.GetGenerator(trans, "FEUER$ID");

         if (change.Feuerstaette.Eigentuemer != null && change.Feuerstaette.Eigentuemer.Updated)
         {
            int? personId = WriteNewPerson(trans, change.Feuerstaette.Eigentuemer);
            if (personId != null)
               StoreEigentuemerId(trans, change.Feuerstaette, personId);
            else
               change.Feuerstaette.Eigentuemer.Updated = false;
         }
         if (change.Feuerstaette.Verfueger != null && change.Feuerstaette.Verfueger.Updated)
         {
            int? personId = WriteNewPerson(trans, change.Feuerstaette.Verfueger);
            if (personId != null)
               StoreVerfuegerId(trans, change.Feuerstaette, personId);
            else
               change.Feuerstaette.Verfueger.Updated = false;
         }

         // Company ids are looked up by Titelname; if no address-book module is found, the id
         // becomes null.
         if (change.Feuerstaette.Installateur != null)
            change.Feuerstaette.Installationsfirma = FindAdressbuch(change.Feuerstaette.Installateur.Titelname);

         if (change.Feuerstaette.Aenderung != null)
            change.Feuerstaette.Aenderungid = FindAdressbuch(change.Feuerstaette.Aenderung.Titelname);

         change.Ok = trans.PostUpdates(change.Feuerstaette);
         if (change.Ok == false)
         {
            change.Error = true;
            change.ErrorMess = trans.LastException.Message;
         }

         // Tasks are stored only for a positive period, and null counts as 0. For example,
         // MessungPeriode 12 stores a "Messung" task with Termintyp 3, while 0 or null stores
         // nothing.
         if ((change.MessungPeriode ?? 0) > 0)
            StoreAufgabe(trans, change.Feuerstaette, change.MessungPeriode, "Messung", (short)3, change.MessungFaelligAm);

         if ((change.HiPeriode ?? 0) > 0)
            StoreAufgabe(trans, change.Feuerstaette, change.HiPeriode, "Heizungsanlageninspektion", (short)112, change.HiFaelligAm);
   }

   /// <summary>
   /// Inserts or updates one task through INSUPD_ANLAGEAUFGABE, keyed by the boiler's Objekt and
   /// Id, with the second argument fixed at 2. Returns whether the command succeeded.
   /// </summary>
   private bool StoreAufgabe(IDataTransaction trans, RecordKessel feuerstaette, short? periode, string text, short? termintyp, DateTime? faellig)
   {
      SqlCommand cmd = new SqlCommand("EXECUTE PROCEDURE INSUPD_ANLAGEAUFGABE (@Objekt, 2, @RefID, @Periode, @Bezeichnung, @Termintyp, @FaelligAm)");
      cmd.Parameters.Add(new SqlParameterData("@Objekt",       System.Data.DbType.String, feuerstaette.Objekt));
      cmd.Parameters.Add(new SqlParameterData("@RefID",        System.Data.DbType.Int32,  feuerstaette.Id));
      cmd.Parameters.Add(new SqlParameterData("@Periode",      System.Data.DbType.Int16,  periode));
      cmd.Parameters.Add(new SqlParameterData("@Bezeichnung",  System.Data.DbType.String, text));
      cmd.Parameters.Add(new SqlParameterData("@Termintyp",    System.Data.DbType.Int16, 0, termintyp));
      cmd.Parameters.Add(new SqlParameterData("@FaelligAm",    System.Data.DbType.DateTime, faellig));
      // The result is returned but PostKessel and WriteToBeldadex ignore it.
      if (trans.ExecuteCommand(cmd, false))
         return true;
      return false;
   }

   /// <summary>
   /// Sets Eigentuemerid on the record and on every Feuerstaette row matching Objekt and
   /// Bezeichnung; the command's result is not checked.
   /// </summary>
   private void StoreEigentuemerId(IDataTransaction trans, RecordKessel d, int? id)
   {
      d.Eigentuemerid = id;
      var cmd = new SqlCommand("UPDATE Feuerstaette SET EigentuemerId=@EigentuemerId WHERE Objekt=@Objekt AND Bezeichnung=@Bezeichnung");
      cmd.Parameters.Add(new SqlParameterData("@EigentuemerId", System.Data.DbType.Int32, d.Eigentuemerid));
      cmd.Parameters.Add(new SqlParameterData("@Objekt",        System.Data.DbType.String, d.Objekt));
      cmd.Parameters.Add(new SqlParameterData("@Bezeichnung",   System.Data.DbType.String, d.Bezeichnung));
      trans.ExecuteCommand(cmd, false);
   }

   /// <summary>
   /// Changes the in-memory record as well as the database row; the command's result is not
   /// checked.
   /// </summary>
   private void StoreVerfuegerId(IDataTransaction trans, RecordKessel d, int? id)
   {
      SqlCommand cmd;
      // When the flat has a user the occupant goes on the party row; otherwise on the object's
      // row of the current year, which the boiler select reads.
      if (d.Benutzer?.Id != null)
      {
         d.Partei.Person = id;
         cmd = new SqlCommand("UPDATE Partei SET Person=@PersonId WHERE Objekt=@Objekt AND Id=@Id");
         cmd.Parameters.Add(new SqlParameterData("@PersonId", System.Data.DbType.Int32,  id));
         cmd.Parameters.Add(new SqlParameterData("@Objekt",   System.Data.DbType.String, d.Objekt));
         cmd.Parameters.Add(new SqlParameterData("@Id",       System.Data.DbType.Int32,  d.Parteiid));
      }
      else
      {
         d.Objektdaten.Bewohner = id;
         cmd = new SqlCommand("UPDATE Objekt_Jahr SET Bewohner=@PersonId WHERE Objekt=@Objekt AND Jahr=@Jahr");
         cmd.Parameters.Add(new SqlParameterData("@PersonId", System.Data.DbType.Int32,  id));
         cmd.Parameters.Add(new SqlParameterData("@Objekt",   System.Data.DbType.String, d.Objekt));
         // The year comes from today, so it matches the Jahr that WriteToBeldadex stamps on the
         // record.
         cmd.Parameters.Add(new SqlParameterData("@Jahr",     System.Data.DbType.Int32,  (object)DateTime.Today.Year));
      }
      trans.ExecuteCommand(cmd, false);
   }

   /// <summary>
   /// Finds an address-book entry id by name through the "Adressbuch" data module; returns null if
   /// that module is not a DataModulAdressbuch.
   /// </summary>
   private int? FindAdressbuch(string adrBuchName)
   {
      var adrBuch = Controller.DataProvider.GetDataModul("Adressbuch") as DataModulAdressbuch;
      if (adrBuch == null)
         return null;
      return adrBuch.FindByName(adrBuchName);
   }
}

}
