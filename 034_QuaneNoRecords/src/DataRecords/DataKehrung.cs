/*
 * Adds a Leistungen list to DataTerminErledigt. LoadDetails first lets the base fill Auftrag and
 * Arbeiten, then copies each Leistung's Ditem only for a RecordKehrung with Termintyp 1.
 */
using ValreVio;
using System.Collections.Generic;
using QuaneNo.Records.EntityEnhanced;
using System.Linq;
using WNClassLibrary;

namespace QuaneNo.Records.DataRecords {
  public class DataKehrung : DataTerminErledigt {
    private List<DiVwLeistung> dataleistungen = new List<DiVwLeistung>();
    public List<DiVwLeistung> DataLeistungen {
      get { return dataleistungen; }
    }

    public override void LoadDetails(RecordTerminErl terminErl) {
      base.LoadDetails(terminErl);
      // Any other RecordTerminErl type gets only the base details. Example: a RecordKehrung with
      // Termintyp 2 leaves DataLeistungen empty.
      RecordKehrung kehrung = terminErl as RecordKehrung;
      if (kehrung == null) return;
      if (terminErl.Termintyp == 1
        && kehrung.Leistungen.Any() == true) {

        foreach (EVwLeistung vw in kehrung.Leistungen) {
          DataLeistungen.Add(vw.Ditem);
        }
      }
    }
  }
}
