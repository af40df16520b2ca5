/*
 * Holds the record identifiers tied to a filled form. One constructor reads them from the
 * document's information properties. Merge then fills identifiers still missing from an older
 * record, so values already present here take precedence.
 */
using System.Collections.Generic;
using PDF.Parser.Interfaces;
using WNClassLibrary;
using MeldaVex.DBConnection;

namespace PDF.Parser.Parser
{
    public class RecObj : RecordBase, IBefundParams, IRecObjekt
    {
        public RecObj()
        { }

        /// <summary>
        /// Fills every identifier from the document properties at construction.
        /// </summary>
        public RecObj(IDocument doc)
        {
            LoadFromDoc(doc);
        }
        
        public int? Id { get; set; }

        
        public int? ParteiId { get; set; }

        
        public int? RauchfangId { get; set; }

        
        public int? FeuerstaetteId { get; set; }

        
        public int? ObjektId { get; set; }


        public int? AufgabenId { get; set; }

        
        public int? TerminId { get; set; }

        
        public int? ErledigtId { get; set; }

        
        public string Objekt { get; set; }

        public int? MessungId { get; set; }
        public int? KbId { get; set; }
        public string FormularFilter { get; set; }
        public List<string> Befundtables { get; set; }

        /// <summary>
        /// Always null; this record supplies no preferred values.
        /// </summary>
        public Dictionary<string, string> Preferred => null;

        /// <summary>
        /// Copies only AufgabenId, TerminId, ErledigtId, MessungId, KbId and ParteiId, and only
        /// where this record has no value. Id, RauchfangId, FeuerstaetteId, ObjektId and Objekt are
        /// never taken from the old record. A null argument changes nothing.
        /// </summary>
        public void Merge(IBefundParams oldMasterRec)
        {
            if (oldMasterRec == null)
            {
                return;
            }

            if (!this.AufgabenId.HasValue)
            {
                AufgabenId = oldMasterRec.AufgabenId;
            }

            if (!this.TerminId.HasValue)
            {
                this.TerminId = oldMasterRec.TerminId;
            }

            if (!this.ErledigtId.HasValue)
            {
                this.ErledigtId = oldMasterRec.ErledigtId;
            }

            if (!this.MessungId.HasValue)
            {
                this.MessungId = oldMasterRec.MessungId;
            }

            if (!this.KbId.HasValue)
            {
                this.KbId = oldMasterRec.KbId;
            }

            if (!this.ParteiId.HasValue)
            {
                this.ParteiId = oldMasterRec.ParteiId;
            }

        }

        /// <summary>
        /// Has no setter or initializer, so it is always null.
        /// </summary>
        public string Anzeige { get; }

        public object GetKey()
        {
            return Id;
        }

        public object GetName()
        {
            return Objekt;
        }

        /// <summary>
        /// Each missing property leaves its identifier null, because the null-conditional skips
        /// ParseLeadingInt. Objekt keeps the raw property text.
        /// </summary>
        private void LoadFromDoc(IDocument doc)
        {
            var property = doc.GetProperty("/ID");
            Id = property?.Value.ParseLeadingInt();
            property = doc.GetProperty("/PARTEIID");
            ParteiId = property?.Value.ParseLeadingInt();
            property = doc.GetProperty("/RAUCHFANGID");
            RauchfangId = property?.Value.ParseLeadingInt();
            property = doc.GetProperty("/FEUERSTAETTEID");
            FeuerstaetteId = property?.Value.ParseLeadingInt();
            property = doc.GetProperty("/OBJEKTID");
            ObjektId = property?.Value.ParseLeadingInt();
            property = doc.GetProperty("/AUFGABENID");
            // The parenthesized form differs: it calls the ParseLeadingInt extension even when the
            // property is missing, passing it a null string.
            AufgabenId = (property?.Value).ParseLeadingInt();
            property = doc.GetProperty("/TERMINID");
            TerminId = (property?.Value).ParseLeadingInt();
            property = doc.GetProperty("/ERLEDIGTID");
            ErledigtId = property?.Value.ParseLeadingInt();
            property = doc.GetProperty("/MESSUNGID");
            MessungId = property?.Value.ParseLeadingInt();
            property = doc.GetProperty("/KBID");
            KbId = property?.Value.ParseLeadingInt();
            Objekt = doc.GetProperty("/OBJEKT")?.Value;

        }
    }   
}
