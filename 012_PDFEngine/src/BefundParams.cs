/*
 * Collects the ids that describe one Befund context (ParteiId, RauchfangId, FeuerstaetteId,
 * ObjektId, Id, plus the plainly stored AufgabenId, TerminId, ErledigtId, MessungId and KbId)
 * under one Objekt number. The constructor with a master record fills them by testing the record
 * against each known record type. Ids still null are resolved lazily on first read through scalar
 * queries on ctrl.DbConnection, each scoped to the Objekt number, and the result is cached in the
 * backing field. Which query runs depends on which other ids are already known, so the order in
 * which ids are set or read changes the result. Merge and CopyFromPrevious fill gaps from another
 * parameter set without overwriting values already present.
 */
using MeldaVex.DBLoader;
using MeldaVex.DBConnection;
using System;
using System.Collections.Generic;
using PDF.Parser.Interfaces;

namespace PDF.Engine
{
    public class BefundParams : IBefundParams
    {
        public Dictionary<string,string> Preferred { get; set; } = new Dictionary<string, string>();
        /// <summary>
        /// Without a master record every id starts null, so only Objekt and the ids the caller sets
        /// feed the lazy lookups.
        /// </summary>
        public BefundParams(DbController ctrl)
        {
            this.ctrl = ctrl;
        }

        /// <summary>
        /// Keeps masterRec for Refresh and copies its ids at once, so later lazy lookups start from
        /// what the record already supplies.
        /// </summary>
        public BefundParams(DbController ctrl, IRecObjekt masterRec)
        {
            this.ctrl = ctrl;
            this.master = masterRec;

            InitializeFromRecord(masterRec);
        }

        /// <summary>
        /// Quotes Objekt as an SQL string literal for the text substitution in the KO_ queries,
        /// doubling embedded quotes: O'1 becomes 'O''1'.
        /// </summary>
        private string GetObjNr => "'" + Objekt?.Replace("'", "''") + "'";

        public bool Refresh(IDataTransaction trans)
        {
            // With no master record there is nothing to reload, so this reports success.
            return master == null || master.Refresh(trans);
        }

        public int? ParteiId
        {
            // A stored value is returned as is; a null runs LoadParteiId. A null result is stored
            // as null, so every read repeats the query until one yields a value or a setter stores
            // one. The four lazy ids below follow the same pattern.
            get => parteiId ?? (parteiId = LoadParteiId());
            set => parteiId = value;
        }

        public int? RauchfangId
        {
            get => rauchfangId ?? (rauchfangId = LoadRauchfang());
            set => rauchfangId = value;
        }

        public int? FeuerstaetteId
        {
            get => feuerstaetteId ?? (feuerstaetteId = LoadFeuerstaette());
            set => feuerstaetteId = value;
        }

        public int? ObjektId
        {
            get => objektId ?? (objektId = LoadObjektId());
            set => objektId = value;
        }

        public int? Id
        {
            get => id ?? (id = LoadId());
            set => id = value;
        }

        public int? AufgabenId { get; set; }
        public int? TerminId { get; set; }
        public int? ErledigtId { get; set; }
        public int? MessungId { get; set; }
        public int? KbId { get; set; }

        /// <summary>
        /// LoadId reads only the last entry of this list to decide which id stands for Id.
        /// </summary>
        public List<string> Befundtables { get; set; }

        /// <summary>
        /// Fills only the ids that are still empty, and only from a parameter set for the same
        /// Objekt (exact, case-sensitive match); an empty or different Objekt leaves everything
        /// unchanged.
        /// </summary>
        public void Merge(IBefundParams oldMasterRec)
        {
            if (oldMasterRec == null) return;
            if (string.IsNullOrEmpty(Objekt) || !Objekt.Equals(oldMasterRec.Objekt)) return;

            if (!AufgabenId.HasValue) AufgabenId = oldMasterRec.AufgabenId;
            if (!TerminId.HasValue) TerminId = oldMasterRec.TerminId;
            if (!ErledigtId.HasValue) ErledigtId = oldMasterRec.ErledigtId;
            if (!MessungId.HasValue) MessungId = oldMasterRec.MessungId;
            if (!KbId.HasValue) KbId = oldMasterRec.KbId;
            // Tests the field rather than ParteiId, so no lookup query runs before the old value
            // is taken.
            if (!parteiId.HasValue) parteiId = oldMasterRec.ParteiId;
        }

        public string Objekt { get; set; }
        public string FormularFilter { get; set; }
        /// <summary>
        /// Unlike Merge, this needs no matching Objekt. The HasValue checks go through the getters,
        /// so an empty ObjektId, Id, ParteiId, RauchfangId or FeuerstaetteId first tries its own
        /// database lookup and takes the previous value only if that lookup returns null.
        /// </summary>
        public void CopyFromPrevious(IBefundParams previous)
        {
            if (previous == null) return;

            if (Objekt == null) Objekt = previous.Objekt;
            if (!ObjektId.HasValue) ObjektId = previous.ObjektId;
            if (!Id.HasValue) Id = previous.Id;
            if (!ParteiId.HasValue) ParteiId = previous.ParteiId;
            if (!RauchfangId.HasValue) RauchfangId = previous.RauchfangId;
            if (!FeuerstaetteId.HasValue) FeuerstaetteId = previous.FeuerstaetteId;
            if (!AufgabenId.HasValue) AufgabenId = previous.AufgabenId;
            if (!TerminId.HasValue) TerminId = previous.TerminId;
            if (!ErledigtId.HasValue) ErledigtId = previous.ErledigtId;
            if (!MessungId.HasValue) MessungId = previous.MessungId;
            if (!KbId.HasValue) KbId = previous.KbId;
        }

        private void InitializeFromRecord(IRecObjekt masterRec)
        {
            if (masterRec == null)
                return;

            Objekt = masterRec.Objekt;
            Id = masterRec.Id;

            // A parser RecObj carries every id, so it is copied wholesale and the interface tests
            // below are skipped.
            if (masterRec is PDF.Parser.Parser.RecObj rO)
            {
                TerminId = rO.TerminId;
                ErledigtId = rO.ErledigtId;
                KbId = rO.KbId;
                ParteiId = rO.ParteiId;
                AufgabenId = rO.AufgabenId;
                RauchfangId = rO.RauchfangId;
                FeuerstaetteId = rO.FeuerstaetteId;
                MessungId = rO.MessungId;
                return;
            }

            // Any number of these tests can match one record, and they run in order, so a later
            // match overwrites an earlier one: a record that is both IRecTermin and IAufgaben ends
            // with AufgabenId set to its own Id. Only IRecTermin supplies referenzId.
            if (masterRec is IHasPartei rPH) { parteiId = rPH.Parteiid; }
            if (masterRec is ILeistung rL) { KbId = rL.Id; }
            if (masterRec is QuaneNo.Records.IRecTermin rT) { TerminId = rT.Id; AufgabenId = rT.Aufgabenid; ErledigtId = rT.Erledigtid; referenzId = rT.Referenzid; }
            if (masterRec is IRecTerminErledigt rTE) { AufgabenId = rTE.Aufgabenid; ErledigtId = rTE.Id; }
            if (masterRec is ValreVio.ETerminerledigt rTEL) { AufgabenId = rTEL.Aufgabenid; ErledigtId = rTEL.Id; }
            if (masterRec is IRauchfang rR) { rauchfangId = rR.Id; }
            if (masterRec is IFeuerstaette rF) { feuerstaetteId = rF.Id; }
            if (masterRec is IPartei pA) { ParteiId = pA.Id; }
            if (masterRec is IAufgaben rA) { AufgabenId = rA.Id; }
        }

        /// <summary>
        /// Picks the query by the first known id in the order feuerstaetteId, KbId, rauchfangId. It
        /// reads fields rather than properties, so no other lookup is set off; with none known it
        /// returns null. For feuerstaetteId 7 and Objekt A1 it runs SELECT ParteiId FROM
        /// Feuerstaette F WHERE F.ID=7 AND F.Objekt='A1'.
        /// </summary>
        private int? LoadParteiId()
        {
            try
            {
                object o = null;

                if (feuerstaetteId.HasValue)
                { o = ctrl.DbConnection.ExecuteScalar(KO_PARTEI1.Replace("@Id", feuerstaetteId.ToString()).Replace("@Objekt", GetObjNr)); }
                else if (KbId.HasValue) { o = ctrl.DbConnection.ExecuteScalar(KO_PARTEI3.Replace("@Id", KbId.ToString()).Replace("@Objekt", GetObjNr)); }
                else if (rauchfangId.HasValue) { o = ctrl.DbConnection.ExecuteScalar(KO_PARTEI2.Replace("@Id", rauchfangId.ToString()).Replace("@Objekt", GetObjNr)); }

                // A database NULL, as from MIN over no rows, makes Convert.ToInt32 throw, and the
                // catch turns that, like any query error, into null.
                return o == null ? (int?)null : Convert.ToInt32(o);
            }
            catch { return null; }
        }

        /// <summary>
        /// Query order is feuerstaetteId, KbId, AufgabenId. Without any of them, referenzId is
        /// returned directly, and as a last resort the Id property, which may itself run LoadId.
        /// </summary>
        private int? LoadRauchfang()
        {
            try
            {
                object o;

                if (feuerstaetteId.HasValue)
                { o = ctrl.DbConnection.ExecuteScalar(KO_FANG1.Replace("@Id", feuerstaetteId.ToString()).Replace("@Objekt", GetObjNr)); }
                else if (KbId.HasValue) { o = ctrl.DbConnection.ExecuteScalar(KO_FANG2.Replace("@Id", KbId.ToString()).Replace("@Objekt", GetObjNr)); }
                else if (AufgabenId.HasValue) { o = ctrl.DbConnection.ExecuteScalar(KO_FANG3.Replace("@Id", AufgabenId.ToString()).Replace("@Objekt", GetObjNr)); }
                else if (referenzId.HasValue) { return referenzId; }
                else { return Id; }

                return o == null ? (int?)null : Convert.ToInt32(o);
            }
            catch { return null; }
        }

        /// <summary>
        /// Same scheme as LoadRauchfang, with the order KbId, rauchfangId, AufgabenId, then
        /// referenzId, then Id.
        /// </summary>
        private int? LoadFeuerstaette()
        {
            try
            {
                object o;

                if (KbId.HasValue) { o = ctrl.DbConnection.ExecuteScalar(KO_FEUER1.Replace("@Id", KbId.ToString()).Replace("@Objekt", GetObjNr)); }
                else if (rauchfangId.HasValue) { o = ctrl.DbConnection.ExecuteScalar(KO_FEUER2.Replace("@Id", rauchfangId.ToString()).Replace("@Objekt", GetObjNr)); }
                else if (AufgabenId.HasValue) { o = ctrl.DbConnection.ExecuteScalar(KO_FEUER3.Replace("@Id", AufgabenId.ToString()).Replace("@Objekt", GetObjNr)); }
                else if (referenzId.HasValue) { return referenzId; }
                else { return Id; }

                return o == null ? (int?)null : Convert.ToInt32(o);
            }
            catch { return null; }
        }

        /// <summary>
        /// Looks the Objekt number up in Objekt.Nummer; with no Objekt no query runs. The as int?
        /// cast gives null unless the scalar is a boxed int, and errors are swallowed into null.
        /// </summary>
        private int? LoadObjektId()
        {
            try
            {
                if (Objekt != null) { return ctrl.DbConnection.ExecuteScalar(KO_OBJEKT.Replace("@Objekt", GetObjNr)) as int?; }
            }
            catch { }
            return null;
        }
        /// <summary>
        /// Guards LoadId against re-entry. With Befundtables ending in Rauchfang and no other id
        /// known, Id calls RauchfangId, whose LoadRauchfang falls back to Id again. The inner
        /// LoadId sees the flag and returns null, so the chain ends with null instead of recursing.
        /// </summary>
        private bool isIdLoading = false;

        /// <summary>
        /// Maps the last Befundtables entry to the matching id property, which may load that id in
        /// turn; a null list or an unlisted table name gives null.
        /// </summary>
        private int? LoadId()
        {
            if (isIdLoading) return null;
            isIdLoading = true;
            try
            {
                if (Befundtables == null) return null;
                var lastTable = Befundtables[Befundtables.Count-1];
                switch (lastTable)
                {
                    case "Partei": { return ParteiId; }
                    case "Leistung": { return KbId; }
                    case "Rauchfang": { return RauchfangId; }
                    case "Feuerstaette": { return FeuerstaetteId; }
                    case "Termin": { return TerminId; }
                    case "Terminerledigt": { return ErledigtId; }
                    case "Emission": { return MessungId; }
                    case "Objekt": { return ObjektId; }
                }
            }
            finally
            {
                // Reset in finally so the flag is cleared on every return path and on an
                // exception.
                isIdLoading = false;
            }
            return null;
        }
        private const string KO_FANG1 = "SELECT R.ID FROM Feuerstaette F JOIN Rauchfang R ON F.Objekt=R.Objekt AND F.Rauchfang=R.Bezeichnung WHERE F.ID=@Id AND F.Objekt=@Objekt";
        private const string KO_FANG2 = "SELECT R.ID FROM VW_Leistung L JOIN Rauchfang R ON L.Objekt=R.Objekt AND L.Rauchfang=R.Bezeichnung WHERE L.KBID=@Id AND L.Objekt=@Objekt";
        private const string KO_FANG3 = "SELECT R.ID FROM Aufgaben A JOIN Rauchfang R ON A.Objekt=R.Objekt AND A.ReferenzID=R.ID WHERE A.ID=@Id AND A.Objekt=@Objekt";

        private const string KO_PARTEI1 = "SELECT ParteiId FROM Feuerstaette F WHERE F.ID=@Id AND F.Objekt=@Objekt";
        private const string KO_PARTEI2 = "SELECT MIN(F.ParteiId) FROM Feuerstaette F JOIN Rauchfang R ON F.Objekt=R.Objekt AND F.Rauchfang=R.Bezeichnung WHERE R.ID=@Id AND R.Objekt=@Objekt";
        private const string KO_PARTEI3 = "SELECT MIN(ParteiId) FROM VW_Leistung F WHERE F.KBID=@Id AND F.Objekt=@Objekt";

        private const string KO_FEUER1 = "SELECT F.ID FROM VW_Leistung L JOIN Feuerstaette F ON L.Objekt=F.Objekt AND L.Feuerstaette=F.Bezeichnung WHERE L.KBID=@Id AND L.Objekt=@Objekt";
        private const string KO_FEUER2 = "SELECT MIN(F.ID) FROM Rauchfang R JOIN Feuerstaette F ON R.Objekt=F.Objekt AND F.Rauchfang=R.Bezeichnung WHERE R.ID=@Id AND R.Objekt=@Objekt";
        private const string KO_FEUER3 = "SELECT F.ID FROM Aufgaben A JOIN Feuerstaette F ON A.Objekt=F.Objekt AND A.ReferenzID=F.ID WHERE A.ID=@Id AND A.Objekt=@Objekt";

        private const string KO_OBJEKT = "SELECT O.ID FROM Objekt O WHERE O.Nummer=@Objekt";

        readonly DbController ctrl;
        int? feuerstaetteId;
        int? id;
        /// <summary>
        /// Kept so Refresh can reload the record the parameters came from.
        /// </summary>
        readonly IRecObjekt master;
        int? objektId;
        int? parteiId;
        int? rauchfangId;
        /// <summary>
        /// Set only from an IRecTermin master record, and used as a fallback id by LoadRauchfang
        /// and LoadFeuerstaette.
        /// </summary>
        int? referenzId;
    }
}
