/*
 * Keeps a VAT rate for a price-template record and converts net amounts to gross with it. The rate
 * is read from the UST_PROZ column and can be redirected by overriding the virtual accessors.
 */
using WNClassLibrary;

namespace QuaneNo.Records;

public class RecMusterPreis : ValreVio.EMuster_preis, IBruttoNetto
{
    public float? Ustproz
    {
        get
        {
            return GetUstProz();
        }

        set
        {
            SetUstProz(value);
        }
    }

    public double ToBrutto(double betrag) => (betrag * (1 + (Ustproz ?? 0) / 100f)).ToCurrency();

    protected virtual void SetUstProz(float? value)
    {
        ustproz = value;
    }

    protected virtual float? GetUstProz()
    {
        return ustproz;
    }

    public override bool LoadProperty(System.Data.IDataReader reader, string propName, int index)
    {
        if (propName == "UST_PROZ" )
        {
            // A NULL column loads as 0, not null.
            ustproz = reader.IsDBNull(index) ? 0 : reader.GetFloat(index);
        }
        else
            return base.LoadProperty(reader, propName, index);

        return true;
    }

    float? ustproz = null;
}
