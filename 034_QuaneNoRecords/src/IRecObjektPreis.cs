/*
 * Read-only view of an object's pricing fields. Pauschalbetrag and Saldo are nullable; every other
 * numeric field always carries a value.
 */
namespace QuaneNo.Records {
  public interface IRecObjektPreis {
    short? Jahr { get; }
    short Modus { get; }
    short AbrMonat { get; }
    short ObjGebMonat { get; }
    string Objekt { get; }
    string Kunde { get; }
    short Preisklasse { get; }
    short Firma { get; }
    float ObjGeb { get; }
    float? Pauschalbetrag { get; }
    float Rabatt { get; }
    float? Saldo { get; }

  }
}
