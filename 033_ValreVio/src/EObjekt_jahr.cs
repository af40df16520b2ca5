/*
 * Wraps one DiObjekt_jahr data item in a record. The item is created lazily on first access, and
 * every typed property reads it directly while writes pass through SetPropValue, whose return
 * value is stored. The constructor seeds default values straight into the item. LoadProperty takes
 * one reader column at a time and copies its value into the item by column name, turning database
 * nulls into null or false and the text "J" into true. InternalCheckValue enforces ranges for
 * Jahr, Modus and Lastchanged and defers all other names to the base record.
 */
namespace ValreVio;

using System;
using System.Data;
using MeldaVex.DBConnection;

public class EObjekt_jahr : RecordId {
    /// <summary>
    /// Null until Ditem is first read; after that it holds the one data item that the id, every
    /// property and LoadProperty share.
    /// </summary>
    private DiObjekt_jahr? ditem;

    public DiObjekt_jahr Ditem {
        // On first access CreateDataItem builds the item and the result is cached. The as-cast
        // yields null if an override returns another type, and the null-forgiving operator then
        // hides that, so overrides of CreateDataItem must keep returning a DiObjekt_jahr.
        get => ditem ?? (ditem = CreateDataItem() as DiObjekt_jahr)!;
    }

    /// <summary>
    /// Factory behind the lazy Ditem getter; it returns a fresh item on each call, so only the
    /// first result is kept.
    /// </summary>
    protected override MeldaVex.DBConnection.DiBase CreateDataItem() => new DiObjekt_jahr();
	
    /// <summary>
    /// Hands out the shared data item itself cast to T, so a T that the item is not gives null
    /// rather than an exception.
    /// </summary>
    public override T GetData<T>() => this.Ditem as T;

    /// <summary>
    /// IdGetter and IdSetter read and write Ditem.Id, so the record keeps no separate copy of the
    /// id.
    /// </summary>
    protected override int? IdGetter() => Ditem.Id;
    
    protected override void IdSetter(int? value) => Ditem.Id = value;

    /// <summary>
    /// Seeds defaults by assigning the data item directly rather than through the property setters,
    /// so SetPropValue is not called for them. Strings start null, flags false and the listed
    /// numbers 0, not null; Jahr thus starts at 0, which the 1800 to 2200 range in
    /// InternalCheckValue rejects. Properties not listed, such as Pauschalbetrag or Route, keep
    /// whatever the fresh data item holds.
    /// </summary>
    public EObjekt_jahr() {
        Ditem.Objekt = default(string);
        Ditem.Jahr = 0;
        Ditem.Kunde = default(string);
        Ditem.Aliquot = default(bool);
        Ditem.Jahresabschluss = default(bool);
        Ditem.Firma = 0;
        Ditem.Modus = 0;
        Ditem.Abrechnen = default(bool);
        Ditem.Aktiviert = default(bool);
        Ditem.Preisklasse = 0;
        Ditem.Quittierung = default(bool);
        Ditem.Sammelnr = default(string);
        Ditem.Objektid = 0;
        Ditem.Bewohner = 0;
        Ditem.Kehrkarte = default(bool);
        Ditem.Drucktermine = default(bool);
        Ditem.Druckkehrtermine = default(bool);
        Ditem.Kehrkunde = default(bool);
        Ditem.Peradresse = default(bool);
    }

    public string? Objekt {
        get => Ditem.Objekt;
        // Each setter passes the property name, the current item value and the new value to
        // SetPropValue and stores what it returns; the null-forgiving operator only silences the
        // compiler and changes nothing at run time.
        set => Ditem.Objekt = this.SetPropValue(nameof(Objekt), Ditem.Objekt, value)!;
    }

    /// <summary>
    /// Jahr is short?, so it cannot hold values outside -32768 to 32767; InternalCheckValue accepts
    /// only 1800 to 2200 for this name.
    /// </summary>
    public short? Jahr {
        get => Ditem.Jahr;
        set => Ditem.Jahr = this.SetPropValue(nameof(Jahr), Ditem.Jahr, value)!;
    }

    public string? Kehrbuchtext {
        get => Ditem.Kehrbuchtext;
        set => Ditem.Kehrbuchtext = this.SetPropValue(nameof(Kehrbuchtext), Ditem.Kehrbuchtext, value)!;
    }

    public string? Kunde {
        get => Ditem.Kunde;
        set => Ditem.Kunde = this.SetPropValue(nameof(Kunde), Ditem.Kunde, value)!;
    }

    /// <summary>
    /// Flag properties are non-nullable bool, so unlike the short? and string? properties they
    /// cannot express a missing value; LoadProperty maps a database null to false.
    /// </summary>
    public bool Aliquot {
        get => Ditem.Aliquot;
        set => Ditem.Aliquot = this.SetPropValue(nameof(Aliquot), Ditem.Aliquot, value)!;
    }

    public bool Jahresabschluss {
        get => Ditem.Jahresabschluss;
        set => Ditem.Jahresabschluss = this.SetPropValue(nameof(Jahresabschluss), Ditem.Jahresabschluss, value)!;
    }

    public short? Firma {
        get => Ditem.Firma;
        set => Ditem.Firma = this.SetPropValue(nameof(Firma), Ditem.Firma, value)!;
    }

    public short? Modus {
        get => Ditem.Modus;
        set => Ditem.Modus = this.SetPropValue(nameof(Modus), Ditem.Modus, value)!;
    }

    public double? Pauschalbetrag {
        get => Ditem.Pauschalbetrag;
        set => Ditem.Pauschalbetrag = this.SetPropValue(nameof(Pauschalbetrag), Ditem.Pauschalbetrag, value)!;
    }

    public bool Abrechnen {
        get => Ditem.Abrechnen;
        set => Ditem.Abrechnen = this.SetPropValue(nameof(Abrechnen), Ditem.Abrechnen, value)!;
    }

    public bool Aktiviert {
        get => Ditem.Aktiviert;
        set => Ditem.Aktiviert = this.SetPropValue(nameof(Aktiviert), Ditem.Aktiviert, value)!;
    }

    public short? Preisklasse {
        get => Ditem.Preisklasse;
        set => Ditem.Preisklasse = this.SetPropValue(nameof(Preisklasse), Ditem.Preisklasse, value)!;
    }

    /// <summary>
    /// Objgeb is single precision, while Pauschalbetrag and the Sort values are double.
    /// </summary>
    public float? Objgeb {
        get => Ditem.Objgeb;
        set => Ditem.Objgeb = this.SetPropValue(nameof(Objgeb), Ditem.Objgeb, value)!;
    }

    public bool Quittierung {
        get => Ditem.Quittierung;
        set => Ditem.Quittierung = this.SetPropValue(nameof(Quittierung), Ditem.Quittierung, value)!;
    }

    public string? Sammelnr {
        get => Ditem.Sammelnr;
        set => Ditem.Sammelnr = this.SetPropValue(nameof(Sammelnr), Ditem.Sammelnr, value)!;
    }

    public int? Lastchangeid {
        get => Ditem.Lastchangeid;
        set => Ditem.Lastchangeid = this.SetPropValue(nameof(Lastchangeid), Ditem.Lastchangeid, value)!;
    }

    public string? Arbeitsstatus {
        get => Ditem.Arbeitsstatus;
        set => Ditem.Arbeitsstatus = this.SetPropValue(nameof(Arbeitsstatus), Ditem.Arbeitsstatus, value)!;
    }

    public int? Route {
        get => Ditem.Route;
        set => Ditem.Route = this.SetPropValue(nameof(Route), Ditem.Route, value)!;
    }

    public int? Route2 {
        get => Ditem.Route2;
        set => Ditem.Route2 = this.SetPropValue(nameof(Route2), Ditem.Route2, value)!;
    }

    public int? Route3 {
        get => Ditem.Route3;
        set => Ditem.Route3 = this.SetPropValue(nameof(Route3), Ditem.Route3, value)!;
    }

    public string? Mitarbeiter {
        get => Ditem.Mitarbeiter;
        set => Ditem.Mitarbeiter = this.SetPropValue(nameof(Mitarbeiter), Ditem.Mitarbeiter, value)!;
    }

    public string? Mitarbeiter2 {
        get => Ditem.Mitarbeiter2;
        set => Ditem.Mitarbeiter2 = this.SetPropValue(nameof(Mitarbeiter2), Ditem.Mitarbeiter2, value)!;
    }

    public string? Mitarbeiter3 {
        get => Ditem.Mitarbeiter3;
        set => Ditem.Mitarbeiter3 = this.SetPropValue(nameof(Mitarbeiter3), Ditem.Mitarbeiter3, value)!;
    }

    public DateTime? Lastchanged {
        get => Ditem.Lastchanged;
        set => Ditem.Lastchanged = this.SetPropValue(nameof(Lastchanged), Ditem.Lastchanged, value)!;
    }

    public int? Objektid {
        get => Ditem.Objektid;
        set => Ditem.Objektid = this.SetPropValue(nameof(Objektid), Ditem.Objektid, value)!;
    }

    public string? Kehrbuch {
        get => Ditem.Kehrbuch;
        set => Ditem.Kehrbuch = this.SetPropValue(nameof(Kehrbuch), Ditem.Kehrbuch, value)!;
    }

    public short? Terminfixierung {
        get => Ditem.Terminfixierung;
        set => Ditem.Terminfixierung = this.SetPropValue(nameof(Terminfixierung), Ditem.Terminfixierung, value)!;
    }

    public short? Kontrollekehrung {
        get => Ditem.Kontrollekehrung;
        set => Ditem.Kontrollekehrung = this.SetPropValue(nameof(Kontrollekehrung), Ditem.Kontrollekehrung, value)!;
    }

    public string? Terminstatus {
        get => Ditem.Terminstatus;
        set => Ditem.Terminstatus = this.SetPropValue(nameof(Terminstatus), Ditem.Terminstatus, value)!;
    }

    public int? Bewohner {
        get => Ditem.Bewohner;
        set => Ditem.Bewohner = this.SetPropValue(nameof(Bewohner), Ditem.Bewohner, value)!;
    }

    public string? Suchcode {
        get => Ditem.Suchcode;
        set => Ditem.Suchcode = this.SetPropValue(nameof(Suchcode), Ditem.Suchcode, value)!;
    }

    public bool Kehrkarte {
        get => Ditem.Kehrkarte;
        set => Ditem.Kehrkarte = this.SetPropValue(nameof(Kehrkarte), Ditem.Kehrkarte, value)!;
    }

    public bool Drucktermine {
        get => Ditem.Drucktermine;
        set => Ditem.Drucktermine = this.SetPropValue(nameof(Drucktermine), Ditem.Drucktermine, value)!;
    }

    public bool Druckkehrtermine {
        get => Ditem.Druckkehrtermine;
        set => Ditem.Druckkehrtermine = this.SetPropValue(nameof(Druckkehrtermine), Ditem.Druckkehrtermine, value)!;
    }

    public bool Kehrkunde {
        get => Ditem.Kehrkunde;
        set => Ditem.Kehrkunde = this.SetPropValue(nameof(Kehrkunde), Ditem.Kehrkunde, value)!;
    }

    public bool Peradresse {
        get => Ditem.Peradresse;
        set => Ditem.Peradresse = this.SetPropValue(nameof(Peradresse), Ditem.Peradresse, value)!;
    }

    public string? Tourfolge {
        get => Ditem.Tourfolge;
        set => Ditem.Tourfolge = this.SetPropValue(nameof(Tourfolge), Ditem.Tourfolge, value)!;
    }

    public short? Tour1 {
        get => Ditem.Tour1;
        set => Ditem.Tour1 = this.SetPropValue(nameof(Tour1), Ditem.Tour1, value)!;
    }

    public short? Tour2 {
        get => Ditem.Tour2;
        set => Ditem.Tour2 = this.SetPropValue(nameof(Tour2), Ditem.Tour2, value)!;
    }

    public short? Tour3 {
        get => Ditem.Tour3;
        set => Ditem.Tour3 = this.SetPropValue(nameof(Tour3), Ditem.Tour3, value)!;
    }

    public short? Tour4 {
        get => Ditem.Tour4;
        set => Ditem.Tour4 = this.SetPropValue(nameof(Tour4), Ditem.Tour4, value)!;
    }

    public short? Tour5 {
        get => Ditem.Tour5;
        set => Ditem.Tour5 = this.SetPropValue(nameof(Tour5), Ditem.Tour5, value)!;
    }

    public short? Tour6 {
        get => Ditem.Tour6;
        set => Ditem.Tour6 = this.SetPropValue(nameof(Tour6), Ditem.Tour6, value)!;
    }

    public double? Sort1 {
        get => Ditem.Sort1;
        set => Ditem.Sort1 = this.SetPropValue(nameof(Sort1), Ditem.Sort1, value)!;
    }

    public double? Sort2 {
        get => Ditem.Sort2;
        set => Ditem.Sort2 = this.SetPropValue(nameof(Sort2), Ditem.Sort2, value)!;
    }

    public double? Sort3 {
        get => Ditem.Sort3;
        set => Ditem.Sort3 = this.SetPropValue(nameof(Sort3), Ditem.Sort3, value)!;
    }

    public double? Sort4 {
        get => Ditem.Sort4;
        set => Ditem.Sort4 = this.SetPropValue(nameof(Sort4), Ditem.Sort4, value)!;
    }

    public double? Sort5 {
        get => Ditem.Sort5;
        set => Ditem.Sort5 = this.SetPropValue(nameof(Sort5), Ditem.Sort5, value)!;
    }

    public double? Sort6 {
        get => Ditem.Sort6;
        set => Ditem.Sort6 = this.SetPropValue(nameof(Sort6), Ditem.Sort6, value)!;
    }

    public string? Kehrgang {
        get => Ditem.Kehrgang;
        set => Ditem.Kehrgang = this.SetPropValue(nameof(Kehrgang), Ditem.Kehrgang, value)!;
    }

    /// <summary>
    /// Fills one data-item field from the given reader column, chosen by the name CheckPrefix
    /// returns for propName, and returns true when this class handled it. Values go straight into
    /// Ditem, skipping SetPropValue, so loading does not run through the setters. Text, short, int,
    /// float, double and DateTime columns become null on database null. Flag columns become true
    /// only for the exact text "J", so "j", "N", an empty string or null all give false.
    /// </summary>
    public override bool LoadProperty(IDataReader reader, string propName, int index) {
        switch(CheckPrefix(propName)) {
        case "OBJEKT": {
            // String columns keep the text as read, with no trimming, and a database null becomes
            // null.
            Ditem.Objekt = reader.IsDBNull(index) ? default : reader.GetString(index);
            return true;
        }
        case "JAHR": {
            // The typed getters expect the column in that type; a reader given a column of another
            // type may throw, and nothing here catches that.
            Ditem.Jahr = reader.IsDBNull(index) ? default(short?) : reader.GetInt16(index);
            return true;
        }
        case "KEHRBUCHTEXT": {
            Ditem.Kehrbuchtext = reader.IsDBNull(index) ? default : reader.GetString(index);
            return true;
        }
        case "KUNDE": {
            Ditem.Kunde = reader.IsDBNull(index) ? default : reader.GetString(index);
            return true;
        }
        case "ALIQUOT": {
            // The comparison is ordinal and case-sensitive, so only the single capital J counts as
            // true.
            Ditem.Aliquot = !reader.IsDBNull(index) && reader.GetString(index) == "J";
            return true;
        }
        case "JAHRESABSCHLUSS": {
            Ditem.Jahresabschluss = !reader.IsDBNull(index) && reader.GetString(index) == "J";
            return true;
        }
        case "FIRMA": {
            Ditem.Firma = reader.IsDBNull(index) ? default(short?) : reader.GetInt16(index);
            return true;
        }
        case "MODUS": {
            Ditem.Modus = reader.IsDBNull(index) ? default(short?) : reader.GetInt16(index);
            return true;
        }
        case "PAUSCHALBETRAG": {
            // Pauschalbetrag gets no value in the constructor, so a new record keeps the item's
            // own start value until loading or the setter sets it.
            Ditem.Pauschalbetrag = reader.IsDBNull(index) ? default(double?) : reader.GetDouble(index);
            return true;
        }
        case "ABRECHNEN": {
            Ditem.Abrechnen = !reader.IsDBNull(index) && reader.GetString(index) == "J";
            return true;
        }
        case "AKTIVIERT": {
            Ditem.Aktiviert = !reader.IsDBNull(index) && reader.GetString(index) == "J";
            return true;
        }
        case "PREISKLASSE": {
            Ditem.Preisklasse = reader.IsDBNull(index) ? default(short?) : reader.GetInt16(index);
            return true;
        }
        case "OBJGEB": {
            Ditem.Objgeb = reader.IsDBNull(index) ? default(float?) : reader.GetFloat(index);
            return true;
        }
        case "QUITTIERUNG": {
            Ditem.Quittierung = !reader.IsDBNull(index) && reader.GetString(index) == "J";
            return true;
        }
        case "SAMMELNR": {
            Ditem.Sammelnr = reader.IsDBNull(index) ? default : reader.GetString(index);
            return true;
        }
        case "LASTCHANGEID": {
            // Int columns such as Lastchangeid, Route and Objektid use GetInt32, while Jahr,
            // Firma, Modus and the Tour values use GetInt16, matching their short? properties.
            Ditem.Lastchangeid = reader.IsDBNull(index) ? default(int?) : reader.GetInt32(index);
            return true;
        }
        case "ARBEITSSTATUS": {
            Ditem.Arbeitsstatus = reader.IsDBNull(index) ? default : reader.GetString(index);
            return true;
        }
        case "ROUTE": {
            Ditem.Route = reader.IsDBNull(index) ? default(int?) : reader.GetInt32(index);
            return true;
        }
        case "ROUTE2": {
            Ditem.Route2 = reader.IsDBNull(index) ? default(int?) : reader.GetInt32(index);
            return true;
        }
        case "ROUTE3": {
            Ditem.Route3 = reader.IsDBNull(index) ? default(int?) : reader.GetInt32(index);
            return true;
        }
        case "MITARBEITER": {
            Ditem.Mitarbeiter = reader.IsDBNull(index) ? default : reader.GetString(index);
            return true;
        }
        case "MITARBEITER2": {
            Ditem.Mitarbeiter2 = reader.IsDBNull(index) ? default : reader.GetString(index);
            return true;
        }
        case "MITARBEITER3": {
            Ditem.Mitarbeiter3 = reader.IsDBNull(index) ? default : reader.GetString(index);
            return true;
        }
        case "LASTCHANGED": {
            // LoadProperty does not call InternalCheckValue, so a loaded Lastchanged before 1940
            // is kept as stored.
            Ditem.Lastchanged = reader.IsDBNull(index) ? default(DateTime?) : reader.GetDateTime(index);
            return true;
        }
        case "OBJEKTID": {
            Ditem.Objektid = reader.IsDBNull(index) ? default(int?) : reader.GetInt32(index);
            return true;
        }
        case "KEHRBUCH": {
            Ditem.Kehrbuch = reader.IsDBNull(index) ? default : reader.GetString(index);
            return true;
        }
        case "TERMINFIXIERUNG": {
            Ditem.Terminfixierung = reader.IsDBNull(index) ? default(short?) : reader.GetInt16(index);
            return true;
        }
        case "KONTROLLEKEHRUNG": {
            Ditem.Kontrollekehrung = reader.IsDBNull(index) ? default(short?) : reader.GetInt16(index);
            return true;
        }
        case "TERMINSTATUS": {
            Ditem.Terminstatus = reader.IsDBNull(index) ? default : reader.GetString(index);
            return true;
        }
        case "BEWOHNER": {
            Ditem.Bewohner = reader.IsDBNull(index) ? default(int?) : reader.GetInt32(index);
            return true;
        }
        case "SUCHCODE": {
            Ditem.Suchcode = reader.IsDBNull(index) ? default : reader.GetString(index);
            return true;
        }
        case "KEHRKARTE": {
            Ditem.Kehrkarte = !reader.IsDBNull(index) && reader.GetString(index) == "J";
            return true;
        }
        case "DRUCKTERMINE": {
            Ditem.Drucktermine = !reader.IsDBNull(index) && reader.GetString(index) == "J";
            return true;
        }
        case "DRUCKKEHRTERMINE": {
            Ditem.Druckkehrtermine = !reader.IsDBNull(index) && reader.GetString(index) == "J";
            return true;
        }
        case "KEHRKUNDE": {
            Ditem.Kehrkunde = !reader.IsDBNull(index) && reader.GetString(index) == "J";
            return true;
        }
        case "PERADRESSE": {
            Ditem.Peradresse = !reader.IsDBNull(index) && reader.GetString(index) == "J";
            return true;
        }
        case "TOURFOLGE": {
            Ditem.Tourfolge = reader.IsDBNull(index) ? default : reader.GetString(index);
            return true;
        }
        case "TOUR1": {
            Ditem.Tour1 = reader.IsDBNull(index) ? default(short?) : reader.GetInt16(index);
            return true;
        }
        case "TOUR2": {
            Ditem.Tour2 = reader.IsDBNull(index) ? default(short?) : reader.GetInt16(index);
            return true;
        }
        case "TOUR3": {
            Ditem.Tour3 = reader.IsDBNull(index) ? default(short?) : reader.GetInt16(index);
            return true;
        }
        case "TOUR4": {
            Ditem.Tour4 = reader.IsDBNull(index) ? default(short?) : reader.GetInt16(index);
            return true;
        }
        case "TOUR5": {
            Ditem.Tour5 = reader.IsDBNull(index) ? default(short?) : reader.GetInt16(index);
            return true;
        }
        case "TOUR6": {
            Ditem.Tour6 = reader.IsDBNull(index) ? default(short?) : reader.GetInt16(index);
            return true;
        }
        case "SORT1": {
            // Sort columns are doubles; a null stays null rather than 0, so code reading Sort1 to
            // Sort6 must handle missing values.
            Ditem.Sort1 = reader.IsDBNull(index) ? default(double?) : reader.GetDouble(index);
            return true;
        }
        case "SORT2": {
            Ditem.Sort2 = reader.IsDBNull(index) ? default(double?) : reader.GetDouble(index);
            return true;
        }
        case "SORT3": {
            Ditem.Sort3 = reader.IsDBNull(index) ? default(double?) : reader.GetDouble(index);
            return true;
        }
        case "SORT4": {
            Ditem.Sort4 = reader.IsDBNull(index) ? default(double?) : reader.GetDouble(index);
            return true;
        }
        case "SORT5": {
            Ditem.Sort5 = reader.IsDBNull(index) ? default(double?) : reader.GetDouble(index);
            return true;
        }
        case "SORT6": {
            Ditem.Sort6 = reader.IsDBNull(index) ? default(double?) : reader.GetDouble(index);
            return true;
        }
        case "KEHRGANG": {
            Ditem.Kehrgang = reader.IsDBNull(index) ? default : reader.GetString(index);
            return true;
        }
        // Names are matched exactly as CheckPrefix returns them, so any name not given in these
        // capital forms lands here. The base record then handles it, and its answer is returned
        // unchanged.
        default:
            return base.LoadProperty(reader, propName, index);
        }
    }
    
    /// <summary>
    /// Reports whether a value is acceptable for the named property. Null is always accepted, and
    /// the name is upper-cased first, so jahr and JAHR match alike. For example, Jahr 2024 passes
    /// and 1799 fails. A text like "abc" or a number above 32767 makes Convert.ToInt16 throw, and
    /// the catch turns that into false.
    /// </summary>
    protected override bool InternalCheckValue(object? value, string paramName) {
        try {
            if (ReferenceEquals(value, null)) return true;
            switch(paramName.ToUpper()) {
            // Each name has two labels: the guarded one returns true when its range holds,
            // otherwise control falls to the unguarded label of the same name, which returns
            // false. Bounds are inclusive, so 1800 and 2200 pass; Convert.ToInt16 rounds
            // fractions, so 1799.6 becomes 1800 and passes.
            case "JAHR" when Convert.ToInt16(value) >= 1800 && Convert.ToInt16(value) <= 2200: return true;
            case "JAHR": return false;
            // Modus accepts 0 to 12 inclusive, so the constructor's default 0 passes while 13 or
            // -1 fail.
            case "MODUS" when Convert.ToInt16(value) >= 0 && Convert.ToInt16(value) <= 12: return true;
            case "MODUS": return false;
            // A string value is parsed by Convert.ToDateTime using the current culture. A DateTime
            // whose year is 1939 fails and one in 1940 passes.
            case "LASTCHANGED" when Convert.ToDateTime(value).Year >= 1940: return true;
            case "LASTCHANGED": return false;
            default:
                // Every other property name is judged by the base record; an exception it throws
                // is also caught below.
                return base.InternalCheckValue(value, paramName);
            }
        } catch (Exception) {
            // Any exception, whether from a conversion or from the base check, counts as an
            // invalid value instead of propagating to the caller.
            return false;
        }
    }
}
