/*
 * Contract exposing a nullable Ustproz and converting a betrag through ToBrutto.
 */
namespace QuaneNo.Records {
  public interface IBruttoNetto {
    float? Ustproz { get; }
    double ToBrutto(double betrag);
  }
}
