/*
 * Extends DiRauchfang with three lists that LoadDetails fills from a RecordAnlage. Each Feuer,
 * Messungen and Aufgaben entity adds its Ditem to DataFeuerstaette, DataEmission or DataAufgaben.
 * The lists exist from construction and are returned directly, so callers see them empty until
 * LoadDetails runs.
 */
using ValreVio;
using System.Collections.Generic;
using QuaneNo.Records.EntityEnhanced;
using System.Linq;
using WNClassLibrary;

namespace QuaneNo.Records.DataRecords {
  public class DataAnlage : DiRauchfang {
    private List<DiFeuerstaette> dataFeuerstaette = new List<DiFeuerstaette>();
    public List<DiFeuerstaette> DataFeuerstaette {
      get { return dataFeuerstaette; }
    }

    private List<DiEmission> dataEmission = new List<DiEmission>();
    public List<DiEmission> DataEmission {
      get { return dataEmission; }
    }

    private List<DiAufgaben> dataAufgaben = new List<DiAufgaben>();
    public List<DiAufgaben> DataAufgaben {
      get { return dataAufgaben; }
    }

    /// <summary>
    /// Nothing is cleared first, so a second call appends every item again. Subclasses may override
    /// this method.
    /// </summary>
    public virtual void LoadDetails(RecordAnlage anlage) {
      if (anlage.Feuer.Any() == true) {
        foreach (EFeuerstaette feuer in anlage.Feuer) {
          DataFeuerstaette.Add(feuer.Ditem);
        }
      }

      if (anlage.Messungen.Any() == true) {
        foreach (EEmission emission in anlage.Messungen) {
          DataEmission.Add(emission.Ditem);
        }
      }

      if (anlage.Aufgaben.Any() == true) {
        foreach (EAufgaben aufgaben in anlage.Aufgaben) {
          DataAufgaben.Add(aufgaben.Ditem);
        }
      }
    }
  }
}
