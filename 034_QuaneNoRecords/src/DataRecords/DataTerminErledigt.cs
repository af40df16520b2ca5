/*
 * Turns a RecordTerminErl into Ditem-based data. DataTerminErledigt takes the first Auftrag and
 * all Arbeit items. DataUeberpruefung runs that base step, then adds Maengel and Aufgaben from a
 * RecordUeberpruefung. Overrides call base.LoadDetails first, as both here do; without that,
 * Auftrag and Arbeiten stay unloaded.
 */
using ValreVio;
using System.Collections.Generic;
using QuaneNo.Records.EntityEnhanced;
using System.Linq;
using WNClassLibrary;

namespace QuaneNo.Records.DataRecords {
  public class DataTerminErledigt : DiTerminerledigt {
    private DiAuftrag dataAuftrag = new DiAuftrag();
    public DiAuftrag DataAuftrag { get { return dataAuftrag; } }
    private List<DiArbeit> dataArbeiten = new List<DiArbeit>();
    public List<DiArbeit> DataArbeiten { get { return dataArbeiten; } }

    public virtual void LoadDetails(RecordTerminErl terminErl) {
      if (terminErl.Auftrag.Any() == true) {
        // Only the first Auftrag is kept. With no Auftrag, DataAuftrag stays the empty default and
        // Arbeit items are skipped even if present.
        dataAuftrag = terminErl.Auftrag[0].Ditem;
        foreach (EArbeit arbeit in terminErl.Arbeit) {
          DataArbeiten.Add(arbeit.Ditem);
        }
      }
    }
  }

  public class DataUeberpruefung : DataTerminErledigt {
    private List<DiMangel> datamaengel = new List<DiMangel>();
    public List<DiMangel> DataMaengel {
      get { return datamaengel; }
    }
    private List<DiAufgaben> dataAufgaben = new List<DiAufgaben>();
    public List<DiAufgaben> DataAufgaben { get { return dataAufgaben; } }

    public override void LoadDetails(RecordTerminErl terminErl) {
      base.LoadDetails(terminErl);
      RecordUeberpruefung ueber = terminErl as RecordUeberpruefung;
      if (ueber == null) return;
      // Example: Termintyp 1 yields no Maengel, yet the Aufgaben below are still copied because
      // that block ignores Termintyp.
      if (terminErl.Termintyp > 1
        && ueber.Maengel.Any() == true) {

        foreach (EMangel mangel in ueber.Maengel) {
          DataMaengel.Add(mangel.Ditem);
        }
      }

      if (ueber.Aufgaben.Any() == true) {
        foreach (EAufgaben aufgaben in ueber.Aufgaben) {
          DataAufgaben.Add(aufgaben.Ditem);
        }
      }
    }
  }
}
