/*
 * Maps one row of a record set onto a typed entity: a single DiVwParteiobjektjahr item, created on
 * first use, holds every column value. The public properties, the id hooks and the loader all read
 * and write that one item. Loading runs through LoadProperty, which receives a data reader, a name
 * and a column index. It converts each recognised name with the typed reader getter that matches
 * the property's nullable type, and hands any other name to the base class. Edits made through the
 * property setters go through SetPropValue and store its return value, while loading writes to the
 * item directly and skips that call.
 */
using System;
using System.Data;
using MeldaVex.DBConnection;

namespace ValreVio
{
  /// <summary>
  /// Inherits SetPropValue, CheckPrefix and the LoadProperty fallback from its base chain. The
  /// class adds no state beyond the single data item, so every property value lives in that item
  /// and nowhere else.
  /// </summary>
  public class EVwParteiobjektjahr : RecordId
  {
    /// <summary>
    /// Backing field for Ditem and null until first access. Code in this class reads through Ditem
    /// rather than this field, so the item is created on demand before it is used.
    /// </summary>
    private DiVwParteiobjektjahr ditem;
    /// <summary>
    /// Every accessor, both id hooks, GetData and LoadProperty go through this property. Whichever
    /// of them runs first creates the item, and every later call shares that same instance.
    /// </summary>
    public DiVwParteiobjektjahr Ditem
    {
      get
      {
        // The ?? assignment calls CreateDataItem only while the field is null and then caches the
        // result. The as cast yields null for any other DiBase type, so the factory must return a
        // DiVwParteiobjektjahr or this getter never returns a usable item.
        return ditem ?? (ditem = (CreateDataItem() as DiVwParteiobjektjahr));
      }
    }
    /// <summary>
    /// Factory for the item that Ditem caches. An override in a derived class must still return
    /// DiVwParteiobjektjahr or a subtype, because Ditem casts the result to that type with as.
    /// </summary>
    protected override DiBase CreateDataItem()
    {
      return new DiVwParteiobjektjahr();
    }

    /// <summary>
    /// Returns the shared item itself, since as does not copy a reference, so changes a caller
    /// makes to the returned object show up through this entity's properties. Asking for a type the
    /// item can't be converted to gives null instead of throwing.
    /// </summary>
    public override T GetData<T>()
    {
      return Ditem as T;
    }

    /// <summary>
    /// The id is kept on the data item like every column value, so whatever the base class reads as
    /// this record's id comes from Ditem.Id. Reading it creates the item if it does not exist yet.
    /// </summary>
    protected override int? IdGetter()
    {
      return Ditem.Id;
    }

    /// <summary>
    /// Writes straight to Ditem.Id without SetPropValue, unlike every column property below, so an
    /// id change never goes through that call.
    /// </summary>
    protected override void IdSetter(int? value)
    {
      Ditem.Id = value;
    }


    /// <summary>
    /// Does no work itself; the data item is built on first use of Ditem rather than here.
    /// </summary>
    public EVwParteiobjektjahr()
      : base()
    {

    }
  
    /// <summary>
    /// Every property below follows this pattern. The getter reads the item field. The setter
    /// passes a name literal, the current value and the new value to SetPropValue and stores what
    /// it returns. The literal is independent of the identifier, so renaming a property means
    /// updating that string and the matching case label in LoadProperty by hand.
    /// </summary>
    public string Objekt
    {
      get { return Ditem.Objekt; }
      // Ditem.Objekt is read as the old value before the assignment happens, so SetPropValue sees
      // the value held before this set. Its return value, which need not equal value, is what ends
      // up stored.
      set { Ditem.Objekt = SetPropValue("Objekt", Ditem.Objekt, value); }
    }
    
    /// <summary>
    /// String properties can hold null: the loader stores null for a database null, and a setter
    /// stores whatever SetPropValue returns.
    /// </summary>
    public string Kunde
    {
      get { return Ditem.Kunde; }
      set { Ditem.Kunde = SetPropValue("Kunde", Ditem.Kunde, value); }
    }
    
    /// <summary>
    /// An int? column. LoadProperty fills it with GetInt32, so the property type and the getter in
    /// its case must change together.
    /// </summary>
    public int? Bewohner
    {
      get { return Ditem.Bewohner; }
      set { Ditem.Bewohner = SetPropValue("Bewohner", Ditem.Bewohner, value); }
    }
    
    /// <summary>
    /// A short? field, filled with GetInt16, so only values from -32768 to 32767 fit. Firma and
    /// Modus below follow the same shape.
    /// </summary>
    public short? Preisklasse
    {
      get { return Ditem.Preisklasse; }
      set { Ditem.Preisklasse = SetPropValue("Preisklasse", Ditem.Preisklasse, value); }
    }
    
    /// <summary>
    /// Nullable DateTime: a database null loads as null rather than DateTime.MinValue, so callers
    /// check HasValue before using the value.
    /// </summary>
    public DateTime? Bearbeitung
    {
      get { return Ditem.Bearbeitung; }
      set { Ditem.Bearbeitung = SetPropValue("Bearbeitung", Ditem.Bearbeitung, value); }
    }
    
    public string Aliquot
    {
      get { return Ditem.Aliquot; }
      set { Ditem.Aliquot = SetPropValue("Aliquot", Ditem.Aliquot, value); }
    }
    
    public short? Firma
    {
      get { return Ditem.Firma; }
      set { Ditem.Firma = SetPropValue("Firma", Ditem.Firma, value); }
    }
    
    public short? Modus
    {
      get { return Ditem.Modus; }
      set { Ditem.Modus = SetPropValue("Modus", Ditem.Modus, value); }
    }
    
    public string Kehrbuch
    {
      get { return Ditem.Kehrbuch; }
      set { Ditem.Kehrbuch = SetPropValue("Kehrbuch", Ditem.Kehrbuch, value); }
    }
    
    public string Mitarbeiter
    {
      get { return Ditem.Mitarbeiter; }
      set { Ditem.Mitarbeiter = SetPropValue("Mitarbeiter", Ditem.Mitarbeiter, value); }
    }
    
    /// <summary>
    /// Mitarbeiter, Mitarbeiter2 and Mitarbeiter3 are independent fields. Setting one leaves the
    /// other two unchanged, and each has its own exact case label in the loader.
    /// </summary>
    public string Mitarbeiter2
    {
      get { return Ditem.Mitarbeiter2; }
      set { Ditem.Mitarbeiter2 = SetPropValue("Mitarbeiter2", Ditem.Mitarbeiter2, value); }
    }
    
    public string Mitarbeiter3
    {
      get { return Ditem.Mitarbeiter3; }
      set { Ditem.Mitarbeiter3 = SetPropValue("Mitarbeiter3", Ditem.Mitarbeiter3, value); }
    }
    
    /// <summary>
    /// Wegzeit is float? and read with GetFloat, while Pauschalbetrag just below is double? and
    /// read with GetDouble. In every case the property's type decides which reader getter is used.
    /// </summary>
    public float? Wegzeit
    {
      get { return Ditem.Wegzeit; }
      set { Ditem.Wegzeit = SetPropValue("Wegzeit", Ditem.Wegzeit, value); }
    }
    
    /// <summary>
    /// The double? stores the amount as binary floating point, so a value such as 0.1 is not held
    /// exactly and equality comparisons on it can miss.
    /// </summary>
    public double? Pauschalbetrag
    {
      get { return Ditem.Pauschalbetrag; }
      set { Ditem.Pauschalbetrag = SetPropValue("Pauschalbetrag", Ditem.Pauschalbetrag, value); }
    }
    
    public string Abrechnen
    {
      get { return Ditem.Abrechnen; }
      set { Ditem.Abrechnen = SetPropValue("Abrechnen", Ditem.Abrechnen, value); }
    }
    
    public string Suchcode
    {
      get { return Ditem.Suchcode; }
      set { Ditem.Suchcode = SetPropValue("Suchcode", Ditem.Suchcode, value); }
    }
    
    public string Freitext
    {
      get { return Ditem.Freitext; }
      set { Ditem.Freitext = SetPropValue("Freitext", Ditem.Freitext, value); }
    }
    
    public string Jahrestext
    {
      get { return Ditem.Jahrestext; }
      set { Ditem.Jahrestext = SetPropValue("Jahrestext", Ditem.Jahrestext, value); }
    }
    
    /// <summary>
    /// Baujahr is int? and read with GetInt32, whereas Jahr and Fbjahr further down are short? and
    /// read with GetInt16.
    /// </summary>
    public int? Baujahr
    {
      get { return Ditem.Baujahr; }
      set { Ditem.Baujahr = SetPropValue("Baujahr", Ditem.Baujahr, value); }
    }
    
    public short? Geohoehe
    {
      get { return Ditem.Geohoehe; }
      set { Ditem.Geohoehe = SetPropValue("Geohoehe", Ditem.Geohoehe, value); }
    }
    
    public string Objekttyp
    {
      get { return Ditem.Objekttyp; }
      set { Ditem.Objekttyp = SetPropValue("Objekttyp", Ditem.Objekttyp, value); }
    }
    
    public int? Besitzer
    {
      get { return Ditem.Besitzer; }
      set { Ditem.Besitzer = SetPropValue("Besitzer", Ditem.Besitzer, value); }
    }
    
    /// <summary>
    /// A float? field read with GetFloat. Objgebmonat further down is a separate short? field with
    /// its own case.
    /// </summary>
    public float? Objgeb
    {
      get { return Ditem.Objgeb; }
      set { Ditem.Objgeb = SetPropValue("Objgeb", Ditem.Objgeb, value); }
    }
    
    public string Kehrkarte
    {
      get { return Ditem.Kehrkarte; }
      set { Ditem.Kehrkarte = SetPropValue("Kehrkarte", Ditem.Kehrkarte, value); }
    }
    
    /// <summary>
    /// Text has its own field, separate from Freitext, Jahrestext and Kehrplantext. The loader
    /// matches whole names, so a TEXT column never fills any of the others.
    /// </summary>
    public string Text
    {
      get { return Ditem.Text; }
      set { Ditem.Text = SetPropValue("Text", Ditem.Text, value); }
    }
    
    public DateTime? Aufnahme
    {
      get { return Ditem.Aufnahme; }
      set { Ditem.Aufnahme = SetPropValue("Aufnahme", Ditem.Aufnahme, value); }
    }
    
    public string Jahresabschluss
    {
      get { return Ditem.Jahresabschluss; }
      set { Ditem.Jahresabschluss = SetPropValue("Jahresabschluss", Ditem.Jahresabschluss, value); }
    }
    
    public int? Route
    {
      get { return Ditem.Route; }
      set { Ditem.Route = SetPropValue("Route", Ditem.Route, value); }
    }
    
    public int? Route2
    {
      get { return Ditem.Route2; }
      set { Ditem.Route2 = SetPropValue("Route2", Ditem.Route2, value); }
    }
    
    public int? Route3
    {
      get { return Ditem.Route3; }
      set { Ditem.Route3 = SetPropValue("Route3", Ditem.Route3, value); }
    }
    
    public string Quittierung
    {
      get { return Ditem.Quittierung; }
      set { Ditem.Quittierung = SetPropValue("Quittierung", Ditem.Quittierung, value); }
    }
    
    public int? Gemeindenr
    {
      get { return Ditem.Gemeindenr; }
      set { Ditem.Gemeindenr = SetPropValue("Gemeindenr", Ditem.Gemeindenr, value); }
    }
    
    public string Drucktermine
    {
      get { return Ditem.Drucktermine; }
      set { Ditem.Drucktermine = SetPropValue("Drucktermine", Ditem.Drucktermine, value); }
    }
    
    /// <summary>
    /// Feuerbeschau, Messung and Aufnahme are DateTime? like Bearbeitung, all read with GetDateTime
    /// and left null for a database null.
    /// </summary>
    public DateTime? Feuerbeschau
    {
      get { return Ditem.Feuerbeschau; }
      set { Ditem.Feuerbeschau = SetPropValue("Feuerbeschau", Ditem.Feuerbeschau, value); }
    }
    
    public DateTime? Messung
    {
      get { return Ditem.Messung; }
      set { Ditem.Messung = SetPropValue("Messung", Ditem.Messung, value); }
    }
    
    public string Vereinbarung
    {
      get { return Ditem.Vereinbarung; }
      set { Ditem.Vereinbarung = SetPropValue("Vereinbarung", Ditem.Vereinbarung, value); }
    }
    
    public string Druckkehrtermine
    {
      get { return Ditem.Druckkehrtermine; }
      set { Ditem.Druckkehrtermine = SetPropValue("Druckkehrtermine", Ditem.Druckkehrtermine, value); }
    }
    
    public string Ktmail
    {
      get { return Ditem.Ktmail; }
      set { Ditem.Ktmail = SetPropValue("Ktmail", Ditem.Ktmail, value); }
    }
    
    /// <summary>
    /// Gwz1 to Gwz3 are int? and read with GetInt32, the same as Route to Route3 above.
    /// </summary>
    public int? Gwz1
    {
      get { return Ditem.Gwz1; }
      set { Ditem.Gwz1 = SetPropValue("Gwz1", Ditem.Gwz1, value); }
    }
    
    public int? Gwz2
    {
      get { return Ditem.Gwz2; }
      set { Ditem.Gwz2 = SetPropValue("Gwz2", Ditem.Gwz2, value); }
    }
    
    public int? Gwz3
    {
      get { return Ditem.Gwz3; }
      set { Ditem.Gwz3 = SetPropValue("Gwz3", Ditem.Gwz3, value); }
    }
    
    public string Stringfeld
    {
      get { return Ditem.Stringfeld; }
      set { Ditem.Stringfeld = SetPropValue("Stringfeld", Ditem.Stringfeld, value); }
    }
    
    /// <summary>
    /// Hk is a short? field whose loader label is the two-letter HK.
    /// </summary>
    public short? Hk
    {
      get { return Ditem.Hk; }
      set { Ditem.Hk = SetPropValue("Hk", Ditem.Hk, value); }
    }
    
    public string Aktiviert
    {
      get { return Ditem.Aktiviert; }
      set { Ditem.Aktiviert = SetPropValue("Aktiviert", Ditem.Aktiviert, value); }
    }
    
    /// <summary>
    /// Jahr is short?, so four-digit values fit, since short reaches 32767. The loader reads it
    /// with GetInt16.
    /// </summary>
    public short? Jahr
    {
      get { return Ditem.Jahr; }
      set { Ditem.Jahr = SetPropValue("Jahr", Ditem.Jahr, value); }
    }
    
    public string Sammelnr
    {
      get { return Ditem.Sammelnr; }
      set { Ditem.Sammelnr = SetPropValue("Sammelnr", Ditem.Sammelnr, value); }
    }
    
    public string Objektart
    {
      get { return Ditem.Objektart; }
      set { Ditem.Objektart = SetPropValue("Objektart", Ditem.Objektart, value); }
    }
    
    public string Internebezeichnung
    {
      get { return Ditem.Internebezeichnung; }
      set { Ditem.Internebezeichnung = SetPropValue("Internebezeichnung", Ditem.Internebezeichnung, value); }
    }
    
    public string Peradresse
    {
      get { return Ditem.Peradresse; }
      set { Ditem.Peradresse = SetPropValue("Peradresse", Ditem.Peradresse, value); }
    }
    
    public string Kehrkunde
    {
      get { return Ditem.Kehrkunde; }
      set { Ditem.Kehrkunde = SetPropValue("Kehrkunde", Ditem.Kehrkunde, value); }
    }
    
    /// <summary>
    /// Vonzeit, Biszeit, Vonmonat, Abrmonat, Abrmonatmax and Objgebmonat are all short? and read
    /// with GetInt16. No range or ordering rule between them is applied in this class, so any value
    /// SetPropValue returns is stored as is.
    /// </summary>
    public short? Vonzeit
    {
      get { return Ditem.Vonzeit; }
      set { Ditem.Vonzeit = SetPropValue("Vonzeit", Ditem.Vonzeit, value); }
    }
    
    public short? Biszeit
    {
      get { return Ditem.Biszeit; }
      set { Ditem.Biszeit = SetPropValue("Biszeit", Ditem.Biszeit, value); }
    }
    
    public short? Fbjahr
    {
      get { return Ditem.Fbjahr; }
      set { Ditem.Fbjahr = SetPropValue("Fbjahr", Ditem.Fbjahr, value); }
    }
    
    public string Fbart
    {
      get { return Ditem.Fbart; }
      set { Ditem.Fbart = SetPropValue("Fbart", Ditem.Fbart, value); }
    }
    
    public int? Kennfarbe
    {
      get { return Ditem.Kennfarbe; }
      set { Ditem.Kennfarbe = SetPropValue("Kennfarbe", Ditem.Kennfarbe, value); }
    }
    
    public short? Vonmonat
    {
      get { return Ditem.Vonmonat; }
      set { Ditem.Vonmonat = SetPropValue("Vonmonat", Ditem.Vonmonat, value); }
    }
    
    public short? Abrmonat
    {
      get { return Ditem.Abrmonat; }
      set { Ditem.Abrmonat = SetPropValue("Abrmonat", Ditem.Abrmonat, value); }
    }
    
    public short? Abrmonatmax
    {
      get { return Ditem.Abrmonatmax; }
      set { Ditem.Abrmonatmax = SetPropValue("Abrmonatmax", Ditem.Abrmonatmax, value); }
    }
    
    public short? Objgebmonat
    {
      get { return Ditem.Objgebmonat; }
      set { Ditem.Objgebmonat = SetPropValue("Objgebmonat", Ditem.Objgebmonat, value); }
    }
    
    public string Selektion
    {
      get { return Ditem.Selektion; }
      set { Ditem.Selektion = SetPropValue("Selektion", Ditem.Selektion, value); }
    }
    
    /// <summary>
    /// The seven numbered DateTime? fields Letztertermin1 to Letztertermin7 each carry their own
    /// name string and loader case. Adding an eighth needs a field on the item, a property here and
    /// a case label.
    /// </summary>
    public DateTime? Letztertermin1
    {
      get { return Ditem.Letztertermin1; }
      set { Ditem.Letztertermin1 = SetPropValue("Letztertermin1", Ditem.Letztertermin1, value); }
    }
    
    public DateTime? Letztertermin2
    {
      get { return Ditem.Letztertermin2; }
      set { Ditem.Letztertermin2 = SetPropValue("Letztertermin2", Ditem.Letztertermin2, value); }
    }
    
    public DateTime? Letztertermin3
    {
      get { return Ditem.Letztertermin3; }
      set { Ditem.Letztertermin3 = SetPropValue("Letztertermin3", Ditem.Letztertermin3, value); }
    }
    
    public DateTime? Letztertermin4
    {
      get { return Ditem.Letztertermin4; }
      set { Ditem.Letztertermin4 = SetPropValue("Letztertermin4", Ditem.Letztertermin4, value); }
    }
    
    public DateTime? Letztertermin5
    {
      get { return Ditem.Letztertermin5; }
      set { Ditem.Letztertermin5 = SetPropValue("Letztertermin5", Ditem.Letztertermin5, value); }
    }
    
    public DateTime? Letztertermin6
    {
      get { return Ditem.Letztertermin6; }
      set { Ditem.Letztertermin6 = SetPropValue("Letztertermin6", Ditem.Letztertermin6, value); }
    }
    
    public DateTime? Letztertermin7
    {
      get { return Ditem.Letztertermin7; }
      set { Ditem.Letztertermin7 = SetPropValue("Letztertermin7", Ditem.Letztertermin7, value); }
    }
    
    public string Kennung
    {
      get { return Ditem.Kennung; }
      set { Ditem.Kennung = SetPropValue("Kennung", Ditem.Kennung, value); }
    }
    
    /// <summary>
    /// B01 to B15 are strings read with GetString, and Z01 to Z15 below are float? read with
    /// GetFloat. Both runs use two-digit suffixes, so their case labels keep the leading zero, as
    /// in B01 and Z01.
    /// </summary>
    public string B01
    {
      get { return Ditem.B01; }
      set { Ditem.B01 = SetPropValue("B01", Ditem.B01, value); }
    }
    
    public string B02
    {
      get { return Ditem.B02; }
      set { Ditem.B02 = SetPropValue("B02", Ditem.B02, value); }
    }
    
    public string B03
    {
      get { return Ditem.B03; }
      set { Ditem.B03 = SetPropValue("B03", Ditem.B03, value); }
    }
    
    public string B04
    {
      get { return Ditem.B04; }
      set { Ditem.B04 = SetPropValue("B04", Ditem.B04, value); }
    }
    
    public string B05
    {
      get { return Ditem.B05; }
      set { Ditem.B05 = SetPropValue("B05", Ditem.B05, value); }
    }
    
    public string B06
    {
      get { return Ditem.B06; }
      set { Ditem.B06 = SetPropValue("B06", Ditem.B06, value); }
    }
    
    public string B07
    {
      get { return Ditem.B07; }
      set { Ditem.B07 = SetPropValue("B07", Ditem.B07, value); }
    }
    
    public string B08
    {
      get { return Ditem.B08; }
      set { Ditem.B08 = SetPropValue("B08", Ditem.B08, value); }
    }
    
    public string B09
    {
      get { return Ditem.B09; }
      set { Ditem.B09 = SetPropValue("B09", Ditem.B09, value); }
    }
    
    public string B10
    {
      get { return Ditem.B10; }
      set { Ditem.B10 = SetPropValue("B10", Ditem.B10, value); }
    }
    
    public string B11
    {
      get { return Ditem.B11; }
      set { Ditem.B11 = SetPropValue("B11", Ditem.B11, value); }
    }
    
    public string B12
    {
      get { return Ditem.B12; }
      set { Ditem.B12 = SetPropValue("B12", Ditem.B12, value); }
    }
    
    public string B13
    {
      get { return Ditem.B13; }
      set { Ditem.B13 = SetPropValue("B13", Ditem.B13, value); }
    }
    
    public string B14
    {
      get { return Ditem.B14; }
      set { Ditem.B14 = SetPropValue("B14", Ditem.B14, value); }
    }
    
    public string B15
    {
      get { return Ditem.B15; }
      set { Ditem.B15 = SetPropValue("B15", Ditem.B15, value); }
    }
    
    /// <summary>
    /// Z fields hold single-precision values, so a stored 2.5 comes back as 2.5f. Values with more
    /// digits than float carries are rounded on load.
    /// </summary>
    public float? Z01
    {
      get { return Ditem.Z01; }
      set { Ditem.Z01 = SetPropValue("Z01", Ditem.Z01, value); }
    }
    
    public float? Z02
    {
      get { return Ditem.Z02; }
      set { Ditem.Z02 = SetPropValue("Z02", Ditem.Z02, value); }
    }
    
    public float? Z03
    {
      get { return Ditem.Z03; }
      set { Ditem.Z03 = SetPropValue("Z03", Ditem.Z03, value); }
    }
    
    public float? Z04
    {
      get { return Ditem.Z04; }
      set { Ditem.Z04 = SetPropValue("Z04", Ditem.Z04, value); }
    }
    
    public float? Z05
    {
      get { return Ditem.Z05; }
      set { Ditem.Z05 = SetPropValue("Z05", Ditem.Z05, value); }
    }
    
    public float? Z06
    {
      get { return Ditem.Z06; }
      set { Ditem.Z06 = SetPropValue("Z06", Ditem.Z06, value); }
    }
    
    public float? Z07
    {
      get { return Ditem.Z07; }
      set { Ditem.Z07 = SetPropValue("Z07", Ditem.Z07, value); }
    }
    
    public float? Z08
    {
      get { return Ditem.Z08; }
      set { Ditem.Z08 = SetPropValue("Z08", Ditem.Z08, value); }
    }
    
    public float? Z09
    {
      get { return Ditem.Z09; }
      set { Ditem.Z09 = SetPropValue("Z09", Ditem.Z09, value); }
    }
    
    public float? Z10
    {
      get { return Ditem.Z10; }
      set { Ditem.Z10 = SetPropValue("Z10", Ditem.Z10, value); }
    }
    
    public float? Z11
    {
      get { return Ditem.Z11; }
      set { Ditem.Z11 = SetPropValue("Z11", Ditem.Z11, value); }
    }
    
    public float? Z12
    {
      get { return Ditem.Z12; }
      set { Ditem.Z12 = SetPropValue("Z12", Ditem.Z12, value); }
    }
    
    public float? Z13
    {
      get { return Ditem.Z13; }
      set { Ditem.Z13 = SetPropValue("Z13", Ditem.Z13, value); }
    }
    
    public float? Z14
    {
      get { return Ditem.Z14; }
      set { Ditem.Z14 = SetPropValue("Z14", Ditem.Z14, value); }
    }
    
    public float? Z15
    {
      get { return Ditem.Z15; }
      set { Ditem.Z15 = SetPropValue("Z15", Ditem.Z15, value); }
    }
    
    /// <summary>
    /// Frei1 to Frei15 use suffixes without padding, unlike B01 and Z01, so their labels run from
    /// FREI1 to FREI15.
    /// </summary>
    public string Frei1
    {
      get { return Ditem.Frei1; }
      set { Ditem.Frei1 = SetPropValue("Frei1", Ditem.Frei1, value); }
    }
    
    public string Frei2
    {
      get { return Ditem.Frei2; }
      set { Ditem.Frei2 = SetPropValue("Frei2", Ditem.Frei2, value); }
    }
    
    public string Frei3
    {
      get { return Ditem.Frei3; }
      set { Ditem.Frei3 = SetPropValue("Frei3", Ditem.Frei3, value); }
    }
    
    public string Frei4
    {
      get { return Ditem.Frei4; }
      set { Ditem.Frei4 = SetPropValue("Frei4", Ditem.Frei4, value); }
    }
    
    public string Frei5
    {
      get { return Ditem.Frei5; }
      set { Ditem.Frei5 = SetPropValue("Frei5", Ditem.Frei5, value); }
    }
    
    public string Frei6
    {
      get { return Ditem.Frei6; }
      set { Ditem.Frei6 = SetPropValue("Frei6", Ditem.Frei6, value); }
    }
    
    public string Frei7
    {
      get { return Ditem.Frei7; }
      set { Ditem.Frei7 = SetPropValue("Frei7", Ditem.Frei7, value); }
    }
    
    public string Frei8
    {
      get { return Ditem.Frei8; }
      set { Ditem.Frei8 = SetPropValue("Frei8", Ditem.Frei8, value); }
    }
    
    public string Frei9
    {
      get { return Ditem.Frei9; }
      set { Ditem.Frei9 = SetPropValue("Frei9", Ditem.Frei9, value); }
    }
    
    public string Frei10
    {
      get { return Ditem.Frei10; }
      set { Ditem.Frei10 = SetPropValue("Frei10", Ditem.Frei10, value); }
    }
    
    public string Frei11
    {
      get { return Ditem.Frei11; }
      set { Ditem.Frei11 = SetPropValue("Frei11", Ditem.Frei11, value); }
    }
    
    public string Frei12
    {
      get { return Ditem.Frei12; }
      set { Ditem.Frei12 = SetPropValue("Frei12", Ditem.Frei12, value); }
    }
    
    public string Frei13
    {
      get { return Ditem.Frei13; }
      set { Ditem.Frei13 = SetPropValue("Frei13", Ditem.Frei13, value); }
    }
    
    public string Frei14
    {
      get { return Ditem.Frei14; }
      set { Ditem.Frei14 = SetPropValue("Frei14", Ditem.Frei14, value); }
    }
    
    public string Frei15
    {
      get { return Ditem.Frei15; }
      set { Ditem.Frei15 = SetPropValue("Frei15", Ditem.Frei15, value); }
    }
    
    /// <summary>
    /// Subdir and Subdircreated are separate string fields. Their labels SUBDIR and SUBDIRCREATED
    /// are compared whole, so one never fills the other.
    /// </summary>
    public string Subdir
    {
      get { return Ditem.Subdir; }
      set { Ditem.Subdir = SetPropValue("Subdir", Ditem.Subdir, value); }
    }
    
    public string Subdircreated
    {
      get { return Ditem.Subdircreated; }
      set { Ditem.Subdircreated = SetPropValue("Subdircreated", Ditem.Subdircreated, value); }
    }
    
    public string Kehrplanankunde
    {
      get { return Ditem.Kehrplanankunde; }
      set { Ditem.Kehrplanankunde = SetPropValue("Kehrplanankunde", Ditem.Kehrplanankunde, value); }
    }
    
    public string Terminanmerkung
    {
      get { return Ditem.Terminanmerkung; }
      set { Ditem.Terminanmerkung = SetPropValue("Terminanmerkung", Ditem.Terminanmerkung, value); }
    }
    
    public string Kehrplantext
    {
      get { return Ditem.Kehrplantext; }
      set { Ditem.Kehrplantext = SetPropValue("Kehrplantext", Ditem.Kehrplantext, value); }
    }
    
    /// <summary>
    /// Wunschtag is a short? field read with GetInt16.
    /// </summary>
    public short? Wunschtag
    {
      get { return Ditem.Wunschtag; }
      set { Ditem.Wunschtag = SetPropValue("Wunschtag", Ditem.Wunschtag, value); }
    }
    
    public string Mitarbeiternotiz
    {
      get { return Ditem.Mitarbeiternotiz; }
      set { Ditem.Mitarbeiternotiz = SetPropValue("Mitarbeiternotiz", Ditem.Mitarbeiternotiz, value); }
    }
    
    /// <summary>
    /// Tour1 to Tour6 are short? and read with GetInt16, while Sort1 to Sort6 below are double? and
    /// read with GetDouble.
    /// </summary>
    public short? Tour1
    {
      get { return Ditem.Tour1; }
      set { Ditem.Tour1 = SetPropValue("Tour1", Ditem.Tour1, value); }
    }
    
    public short? Tour2
    {
      get { return Ditem.Tour2; }
      set { Ditem.Tour2 = SetPropValue("Tour2", Ditem.Tour2, value); }
    }
    
    public short? Tour3
    {
      get { return Ditem.Tour3; }
      set { Ditem.Tour3 = SetPropValue("Tour3", Ditem.Tour3, value); }
    }
    
    public short? Tour4
    {
      get { return Ditem.Tour4; }
      set { Ditem.Tour4 = SetPropValue("Tour4", Ditem.Tour4, value); }
    }
    
    public short? Tour5
    {
      get { return Ditem.Tour5; }
      set { Ditem.Tour5 = SetPropValue("Tour5", Ditem.Tour5, value); }
    }
    
    public short? Tour6
    {
      get { return Ditem.Tour6; }
      set { Ditem.Tour6 = SetPropValue("Tour6", Ditem.Tour6, value); }
    }
    
    public string Kehrgang
    {
      get { return Ditem.Kehrgang; }
      set { Ditem.Kehrgang = SetPropValue("Kehrgang", Ditem.Kehrgang, value); }
    }
    
    public string Tourfolge
    {
      get { return Ditem.Tourfolge; }
      set { Ditem.Tourfolge = SetPropValue("Tourfolge", Ditem.Tourfolge, value); }
    }
    
    public double? Sort1
    {
      get { return Ditem.Sort1; }
      set { Ditem.Sort1 = SetPropValue("Sort1", Ditem.Sort1, value); }
    }
    
    public double? Sort2
    {
      get { return Ditem.Sort2; }
      set { Ditem.Sort2 = SetPropValue("Sort2", Ditem.Sort2, value); }
    }
    
    public double? Sort3
    {
      get { return Ditem.Sort3; }
      set { Ditem.Sort3 = SetPropValue("Sort3", Ditem.Sort3, value); }
    }
    
    public double? Sort4
    {
      get { return Ditem.Sort4; }
      set { Ditem.Sort4 = SetPropValue("Sort4", Ditem.Sort4, value); }
    }
    
    public double? Sort5
    {
      get { return Ditem.Sort5; }
      set { Ditem.Sort5 = SetPropValue("Sort5", Ditem.Sort5, value); }
    }
    
    public double? Sort6
    {
      get { return Ditem.Sort6; }
      set { Ditem.Sort6 = SetPropValue("Sort6", Ditem.Sort6, value); }
    }
    
    /// <summary>
    /// The last property. Like the others, its loader case is the upper-case form of its name,
    /// INSKETCHCHIM.
    /// </summary>
    public string Insketchchim
    {
      get { return Ditem.Insketchchim; }
      set { Ditem.Insketchchim = SetPropValue("Insketchchim", Ditem.Insketchchim, value); }
    }
    

    /// <summary>
    /// Fills one item field from the reader column at index and returns true when the name has a
    /// case here. Otherwise the same reader, name and index go to the base class, and its result is
    /// returned. Values are written straight to Ditem without SetPropValue, so loading skips the
    /// setter path. For example, a name that resolves to KUNDE with a non-null text column stores
    /// that text in Ditem.Kunde and returns true.
    /// </summary>
    public override bool LoadProperty(IDataReader reader, string propName, int index)
    {
      // A C# switch on a string uses ordinal, case-sensitive equality. Only an exact upper-case
      // result such as OBJEKT selects a case, and anything else goes to the default branch.
      switch(CheckPrefix(propName))
      {
      case ("OBJEKT"):
        // Every case has this shape. IsDBNull is tested first because the typed getters are not
        // meant for database nulls. The null arm is cast to the field's type so that both arms of
        // the conditional share a type.
        Ditem.Objekt = (reader.IsDBNull(index)) ? (string)null : reader.GetString(index);
        return true;
      case ("KUNDE"):
        Ditem.Kunde = (reader.IsDBNull(index)) ? (string)null : reader.GetString(index);
        return true;
      case ("BEWOHNER"):
        // int? columns use GetInt32 with (int?)null as the other arm: a stored 3 becomes 3, and a
        // database null becomes null.
        Ditem.Bewohner = (reader.IsDBNull(index)) ? (int?)null : reader.GetInt32(index);
        return true;
      case ("PREISKLASSE"):
        // short? columns use GetInt16 with the same null handling.
        Ditem.Preisklasse = (reader.IsDBNull(index)) ? (short?)null : reader.GetInt16(index);
        return true;
      case ("BEARBEITUNG"):
        // DateTime? columns use GetDateTime, so a null column leaves Bearbeitung null rather than
        // holding a default date.
        Ditem.Bearbeitung = (reader.IsDBNull(index)) ? (DateTime?)null : reader.GetDateTime(index);
        return true;
      case ("ALIQUOT"):
        Ditem.Aliquot = (reader.IsDBNull(index)) ? (string)null : reader.GetString(index);
        return true;
      case ("FIRMA"):
        Ditem.Firma = (reader.IsDBNull(index)) ? (short?)null : reader.GetInt16(index);
        return true;
      case ("MODUS"):
        Ditem.Modus = (reader.IsDBNull(index)) ? (short?)null : reader.GetInt16(index);
        return true;
      case ("KEHRBUCH"):
        Ditem.Kehrbuch = (reader.IsDBNull(index)) ? (string)null : reader.GetString(index);
        return true;
      case ("MITARBEITER"):
        Ditem.Mitarbeiter = (reader.IsDBNull(index)) ? (string)null : reader.GetString(index);
        return true;
      // Labels are matched whole, so MITARBEITER selects only the case above and MITARBEITER2 only
      // this one. The order of the cases does not change which one runs.
      case ("MITARBEITER2"):
        Ditem.Mitarbeiter2 = (reader.IsDBNull(index)) ? (string)null : reader.GetString(index);
        return true;
      case ("MITARBEITER3"):
        Ditem.Mitarbeiter3 = (reader.IsDBNull(index)) ? (string)null : reader.GetString(index);
        return true;
      case ("WEGZEIT"):
        // float? columns use GetFloat.
        Ditem.Wegzeit = (reader.IsDBNull(index)) ? (float?)null : reader.GetFloat(index);
        return true;
      case ("PAUSCHALBETRAG"):
        // double? columns use GetDouble. This is one of the double-typed cases, together with
        // SORT1 to SORT6.
        Ditem.Pauschalbetrag = (reader.IsDBNull(index)) ? (double?)null : reader.GetDouble(index);
        return true;
      case ("ABRECHNEN"):
        Ditem.Abrechnen = (reader.IsDBNull(index)) ? (string)null : reader.GetString(index);
        return true;
      case ("SUCHCODE"):
        Ditem.Suchcode = (reader.IsDBNull(index)) ? (string)null : reader.GetString(index);
        return true;
      case ("FREITEXT"):
        Ditem.Freitext = (reader.IsDBNull(index)) ? (string)null : reader.GetString(index);
        return true;
      case ("JAHRESTEXT"):
        Ditem.Jahrestext = (reader.IsDBNull(index)) ? (string)null : reader.GetString(index);
        return true;
      case ("BAUJAHR"):
        Ditem.Baujahr = (reader.IsDBNull(index)) ? (int?)null : reader.GetInt32(index);
        return true;
      case ("GEOHOEHE"):
        Ditem.Geohoehe = (reader.IsDBNull(index)) ? (short?)null : reader.GetInt16(index);
        return true;
      // OBJEKTTYP is matched whole, so it never reaches the OBJEKT case, and OBJEKTART further
      // down has its own case as well.
      case ("OBJEKTTYP"):
        Ditem.Objekttyp = (reader.IsDBNull(index)) ? (string)null : reader.GetString(index);
        return true;
      case ("BESITZER"):
        Ditem.Besitzer = (reader.IsDBNull(index)) ? (int?)null : reader.GetInt32(index);
        return true;
      case ("OBJGEB"):
        Ditem.Objgeb = (reader.IsDBNull(index)) ? (float?)null : reader.GetFloat(index);
        return true;
      case ("KEHRKARTE"):
        Ditem.Kehrkarte = (reader.IsDBNull(index)) ? (string)null : reader.GetString(index);
        return true;
      case ("TEXT"):
        // Only a name that is exactly TEXT lands here; FREITEXT, JAHRESTEXT and KEHRPLANTEXT each
        // have their own case.
        Ditem.Text = (reader.IsDBNull(index)) ? (string)null : reader.GetString(index);
        return true;
      case ("AUFNAHME"):
        Ditem.Aufnahme = (reader.IsDBNull(index)) ? (DateTime?)null : reader.GetDateTime(index);
        return true;
      case ("JAHRESABSCHLUSS"):
        Ditem.Jahresabschluss = (reader.IsDBNull(index)) ? (string)null : reader.GetString(index);
        return true;
      case ("ROUTE"):
        Ditem.Route = (reader.IsDBNull(index)) ? (int?)null : reader.GetInt32(index);
        return true;
      case ("ROUTE2"):
        Ditem.Route2 = (reader.IsDBNull(index)) ? (int?)null : reader.GetInt32(index);
        return true;
      case ("ROUTE3"):
        Ditem.Route3 = (reader.IsDBNull(index)) ? (int?)null : reader.GetInt32(index);
        return true;
      case ("QUITTIERUNG"):
        Ditem.Quittierung = (reader.IsDBNull(index)) ? (string)null : reader.GetString(index);
        return true;
      case ("GEMEINDENR"):
        Ditem.Gemeindenr = (reader.IsDBNull(index)) ? (int?)null : reader.GetInt32(index);
        return true;
      case ("DRUCKTERMINE"):
        Ditem.Drucktermine = (reader.IsDBNull(index)) ? (string)null : reader.GetString(index);
        return true;
      case ("FEUERBESCHAU"):
        Ditem.Feuerbeschau = (reader.IsDBNull(index)) ? (DateTime?)null : reader.GetDateTime(index);
        return true;
      case ("MESSUNG"):
        Ditem.Messung = (reader.IsDBNull(index)) ? (DateTime?)null : reader.GetDateTime(index);
        return true;
      case ("VEREINBARUNG"):
        Ditem.Vereinbarung = (reader.IsDBNull(index)) ? (string)null : reader.GetString(index);
        return true;
      case ("DRUCKKEHRTERMINE"):
        Ditem.Druckkehrtermine = (reader.IsDBNull(index)) ? (string)null : reader.GetString(index);
        return true;
      case ("KTMAIL"):
        Ditem.Ktmail = (reader.IsDBNull(index)) ? (string)null : reader.GetString(index);
        return true;
      case ("GWZ1"):
        Ditem.Gwz1 = (reader.IsDBNull(index)) ? (int?)null : reader.GetInt32(index);
        return true;
      case ("GWZ2"):
        Ditem.Gwz2 = (reader.IsDBNull(index)) ? (int?)null : reader.GetInt32(index);
        return true;
      case ("GWZ3"):
        Ditem.Gwz3 = (reader.IsDBNull(index)) ? (int?)null : reader.GetInt32(index);
        return true;
      case ("STRINGFELD"):
        Ditem.Stringfeld = (reader.IsDBNull(index)) ? (string)null : reader.GetString(index);
        return true;
      case ("HK"):
        Ditem.Hk = (reader.IsDBNull(index)) ? (short?)null : reader.GetInt16(index);
        return true;
      case ("AKTIVIERT"):
        Ditem.Aktiviert = (reader.IsDBNull(index)) ? (string)null : reader.GetString(index);
        return true;
      case ("JAHR"):
        // JAHR does not catch BAUJAHR or FBJAHR, which have separate cases above and below; each
        // fills its own field.
        Ditem.Jahr = (reader.IsDBNull(index)) ? (short?)null : reader.GetInt16(index);
        return true;
      case ("SAMMELNR"):
        Ditem.Sammelnr = (reader.IsDBNull(index)) ? (string)null : reader.GetString(index);
        return true;
      case ("OBJEKTART"):
        Ditem.Objektart = (reader.IsDBNull(index)) ? (string)null : reader.GetString(index);
        return true;
      case ("INTERNEBEZEICHNUNG"):
        Ditem.Internebezeichnung = (reader.IsDBNull(index)) ? (string)null : reader.GetString(index);
        return true;
      case ("PERADRESSE"):
        Ditem.Peradresse = (reader.IsDBNull(index)) ? (string)null : reader.GetString(index);
        return true;
      case ("KEHRKUNDE"):
        Ditem.Kehrkunde = (reader.IsDBNull(index)) ? (string)null : reader.GetString(index);
        return true;
      case ("VONZEIT"):
        Ditem.Vonzeit = (reader.IsDBNull(index)) ? (short?)null : reader.GetInt16(index);
        return true;
      case ("BISZEIT"):
        Ditem.Biszeit = (reader.IsDBNull(index)) ? (short?)null : reader.GetInt16(index);
        return true;
      case ("FBJAHR"):
        Ditem.Fbjahr = (reader.IsDBNull(index)) ? (short?)null : reader.GetInt16(index);
        return true;
      case ("FBART"):
        Ditem.Fbart = (reader.IsDBNull(index)) ? (string)null : reader.GetString(index);
        return true;
      case ("KENNFARBE"):
        Ditem.Kennfarbe = (reader.IsDBNull(index)) ? (int?)null : reader.GetInt32(index);
        return true;
      case ("VONMONAT"):
        Ditem.Vonmonat = (reader.IsDBNull(index)) ? (short?)null : reader.GetInt16(index);
        return true;
      case ("ABRMONAT"):
        Ditem.Abrmonat = (reader.IsDBNull(index)) ? (short?)null : reader.GetInt16(index);
        return true;
      case ("ABRMONATMAX"):
        Ditem.Abrmonatmax = (reader.IsDBNull(index)) ? (short?)null : reader.GetInt16(index);
        return true;
      case ("OBJGEBMONAT"):
        Ditem.Objgebmonat = (reader.IsDBNull(index)) ? (short?)null : reader.GetInt16(index);
        return true;
      case ("SELEKTION"):
        Ditem.Selektion = (reader.IsDBNull(index)) ? (string)null : reader.GetString(index);
        return true;
      case ("LETZTERTERMIN1"):
        // The seven LETZTERTERMIN cases differ only in digit and target field. A name
        // LETZTERTERMIN8 finds no case and falls to the base class.
        Ditem.Letztertermin1 = (reader.IsDBNull(index)) ? (DateTime?)null : reader.GetDateTime(index);
        return true;
      case ("LETZTERTERMIN2"):
        Ditem.Letztertermin2 = (reader.IsDBNull(index)) ? (DateTime?)null : reader.GetDateTime(index);
        return true;
      case ("LETZTERTERMIN3"):
        Ditem.Letztertermin3 = (reader.IsDBNull(index)) ? (DateTime?)null : reader.GetDateTime(index);
        return true;
      case ("LETZTERTERMIN4"):
        Ditem.Letztertermin4 = (reader.IsDBNull(index)) ? (DateTime?)null : reader.GetDateTime(index);
        return true;
      case ("LETZTERTERMIN5"):
        Ditem.Letztertermin5 = (reader.IsDBNull(index)) ? (DateTime?)null : reader.GetDateTime(index);
        return true;
      case ("LETZTERTERMIN6"):
        Ditem.Letztertermin6 = (reader.IsDBNull(index)) ? (DateTime?)null : reader.GetDateTime(index);
        return true;
      case ("LETZTERTERMIN7"):
        Ditem.Letztertermin7 = (reader.IsDBNull(index)) ? (DateTime?)null : reader.GetDateTime(index);
        return true;
      case ("KENNUNG"):
        Ditem.Kennung = (reader.IsDBNull(index)) ? (string)null : reader.GetString(index);
        return true;
      case ("B01"):
        // The labels keep the zero-padded suffix, so a name that resolves to B1 matches no case
        // here and goes to the base class.
        Ditem.B01 = (reader.IsDBNull(index)) ? (string)null : reader.GetString(index);
        return true;
      case ("B02"):
        Ditem.B02 = (reader.IsDBNull(index)) ? (string)null : reader.GetString(index);
        return true;
      case ("B03"):
        Ditem.B03 = (reader.IsDBNull(index)) ? (string)null : reader.GetString(index);
        return true;
      case ("B04"):
        Ditem.B04 = (reader.IsDBNull(index)) ? (string)null : reader.GetString(index);
        return true;
      case ("B05"):
        Ditem.B05 = (reader.IsDBNull(index)) ? (string)null : reader.GetString(index);
        return true;
      case ("B06"):
        Ditem.B06 = (reader.IsDBNull(index)) ? (string)null : reader.GetString(index);
        return true;
      case ("B07"):
        Ditem.B07 = (reader.IsDBNull(index)) ? (string)null : reader.GetString(index);
        return true;
      case ("B08"):
        Ditem.B08 = (reader.IsDBNull(index)) ? (string)null : reader.GetString(index);
        return true;
      case ("B09"):
        Ditem.B09 = (reader.IsDBNull(index)) ? (string)null : reader.GetString(index);
        return true;
      case ("B10"):
        Ditem.B10 = (reader.IsDBNull(index)) ? (string)null : reader.GetString(index);
        return true;
      case ("B11"):
        Ditem.B11 = (reader.IsDBNull(index)) ? (string)null : reader.GetString(index);
        return true;
      case ("B12"):
        Ditem.B12 = (reader.IsDBNull(index)) ? (string)null : reader.GetString(index);
        return true;
      case ("B13"):
        Ditem.B13 = (reader.IsDBNull(index)) ? (string)null : reader.GetString(index);
        return true;
      case ("B14"):
        Ditem.B14 = (reader.IsDBNull(index)) ? (string)null : reader.GetString(index);
        return true;
      case ("B15"):
        Ditem.B15 = (reader.IsDBNull(index)) ? (string)null : reader.GetString(index);
        return true;
      case ("Z01"):
        // The Z cases fill float? fields with GetFloat, so a column value of 2.5 is stored as 2.5f
        // in Z01.
        Ditem.Z01 = (reader.IsDBNull(index)) ? (float?)null : reader.GetFloat(index);
        return true;
      case ("Z02"):
        Ditem.Z02 = (reader.IsDBNull(index)) ? (float?)null : reader.GetFloat(index);
        return true;
      case ("Z03"):
        Ditem.Z03 = (reader.IsDBNull(index)) ? (float?)null : reader.GetFloat(index);
        return true;
      case ("Z04"):
        Ditem.Z04 = (reader.IsDBNull(index)) ? (float?)null : reader.GetFloat(index);
        return true;
      case ("Z05"):
        Ditem.Z05 = (reader.IsDBNull(index)) ? (float?)null : reader.GetFloat(index);
        return true;
      case ("Z06"):
        Ditem.Z06 = (reader.IsDBNull(index)) ? (float?)null : reader.GetFloat(index);
        return true;
      case ("Z07"):
        Ditem.Z07 = (reader.IsDBNull(index)) ? (float?)null : reader.GetFloat(index);
        return true;
      case ("Z08"):
        Ditem.Z08 = (reader.IsDBNull(index)) ? (float?)null : reader.GetFloat(index);
        return true;
      case ("Z09"):
        Ditem.Z09 = (reader.IsDBNull(index)) ? (float?)null : reader.GetFloat(index);
        return true;
      case ("Z10"):
        Ditem.Z10 = (reader.IsDBNull(index)) ? (float?)null : reader.GetFloat(index);
        return true;
      case ("Z11"):
        Ditem.Z11 = (reader.IsDBNull(index)) ? (float?)null : reader.GetFloat(index);
        return true;
      case ("Z12"):
        Ditem.Z12 = (reader.IsDBNull(index)) ? (float?)null : reader.GetFloat(index);
        return true;
      case ("Z13"):
        Ditem.Z13 = (reader.IsDBNull(index)) ? (float?)null : reader.GetFloat(index);
        return true;
      case ("Z14"):
        Ditem.Z14 = (reader.IsDBNull(index)) ? (float?)null : reader.GetFloat(index);
        return true;
      case ("Z15"):
        Ditem.Z15 = (reader.IsDBNull(index)) ? (float?)null : reader.GetFloat(index);
        return true;
      case ("FREI1"):
        // The Frei labels are not padded: FREI1 matches here, but FREI01 would fall to the default
        // branch. FREI1 and FREI10 stay distinct because whole strings are compared.
        Ditem.Frei1 = (reader.IsDBNull(index)) ? (string)null : reader.GetString(index);
        return true;
      case ("FREI2"):
        Ditem.Frei2 = (reader.IsDBNull(index)) ? (string)null : reader.GetString(index);
        return true;
      case ("FREI3"):
        Ditem.Frei3 = (reader.IsDBNull(index)) ? (string)null : reader.GetString(index);
        return true;
      case ("FREI4"):
        Ditem.Frei4 = (reader.IsDBNull(index)) ? (string)null : reader.GetString(index);
        return true;
      case ("FREI5"):
        Ditem.Frei5 = (reader.IsDBNull(index)) ? (string)null : reader.GetString(index);
        return true;
      case ("FREI6"):
        Ditem.Frei6 = (reader.IsDBNull(index)) ? (string)null : reader.GetString(index);
        return true;
      case ("FREI7"):
        Ditem.Frei7 = (reader.IsDBNull(index)) ? (string)null : reader.GetString(index);
        return true;
      case ("FREI8"):
        Ditem.Frei8 = (reader.IsDBNull(index)) ? (string)null : reader.GetString(index);
        return true;
      case ("FREI9"):
        Ditem.Frei9 = (reader.IsDBNull(index)) ? (string)null : reader.GetString(index);
        return true;
      case ("FREI10"):
        Ditem.Frei10 = (reader.IsDBNull(index)) ? (string)null : reader.GetString(index);
        return true;
      case ("FREI11"):
        Ditem.Frei11 = (reader.IsDBNull(index)) ? (string)null : reader.GetString(index);
        return true;
      case ("FREI12"):
        Ditem.Frei12 = (reader.IsDBNull(index)) ? (string)null : reader.GetString(index);
        return true;
      case ("FREI13"):
        Ditem.Frei13 = (reader.IsDBNull(index)) ? (string)null : reader.GetString(index);
        return true;
      case ("FREI14"):
        Ditem.Frei14 = (reader.IsDBNull(index)) ? (string)null : reader.GetString(index);
        return true;
      case ("FREI15"):
        Ditem.Frei15 = (reader.IsDBNull(index)) ? (string)null : reader.GetString(index);
        return true;
      case ("SUBDIR"):
        Ditem.Subdir = (reader.IsDBNull(index)) ? (string)null : reader.GetString(index);
        return true;
      // SUBDIRCREATED has its own case and is never confused with SUBDIR just above.
      case ("SUBDIRCREATED"):
        Ditem.Subdircreated = (reader.IsDBNull(index)) ? (string)null : reader.GetString(index);
        return true;
      case ("KEHRPLANANKUNDE"):
        Ditem.Kehrplanankunde = (reader.IsDBNull(index)) ? (string)null : reader.GetString(index);
        return true;
      case ("TERMINANMERKUNG"):
        Ditem.Terminanmerkung = (reader.IsDBNull(index)) ? (string)null : reader.GetString(index);
        return true;
      case ("KEHRPLANTEXT"):
        Ditem.Kehrplantext = (reader.IsDBNull(index)) ? (string)null : reader.GetString(index);
        return true;
      case ("WUNSCHTAG"):
        Ditem.Wunschtag = (reader.IsDBNull(index)) ? (short?)null : reader.GetInt16(index);
        return true;
      case ("MITARBEITERNOTIZ"):
        Ditem.Mitarbeiternotiz = (reader.IsDBNull(index)) ? (string)null : reader.GetString(index);
        return true;
      case ("TOUR1"):
        // The TOUR cases fill short? fields with GetInt16, one per numbered field.
        Ditem.Tour1 = (reader.IsDBNull(index)) ? (short?)null : reader.GetInt16(index);
        return true;
      case ("TOUR2"):
        Ditem.Tour2 = (reader.IsDBNull(index)) ? (short?)null : reader.GetInt16(index);
        return true;
      case ("TOUR3"):
        Ditem.Tour3 = (reader.IsDBNull(index)) ? (short?)null : reader.GetInt16(index);
        return true;
      case ("TOUR4"):
        Ditem.Tour4 = (reader.IsDBNull(index)) ? (short?)null : reader.GetInt16(index);
        return true;
      case ("TOUR5"):
        Ditem.Tour5 = (reader.IsDBNull(index)) ? (short?)null : reader.GetInt16(index);
        return true;
      case ("TOUR6"):
        Ditem.Tour6 = (reader.IsDBNull(index)) ? (short?)null : reader.GetInt16(index);
        return true;
      case ("KEHRGANG"):
        Ditem.Kehrgang = (reader.IsDBNull(index)) ? (string)null : reader.GetString(index);
        return true;
      case ("TOURFOLGE"):
        Ditem.Tourfolge = (reader.IsDBNull(index)) ? (string)null : reader.GetString(index);
        return true;
      case ("SORT1"):
        // The SORT cases fill double? fields with GetDouble, so a stored 1.25 is kept as 1.25 in
        // Sort1.
        Ditem.Sort1 = (reader.IsDBNull(index)) ? (double?)null : reader.GetDouble(index);
        return true;
      case ("SORT2"):
        Ditem.Sort2 = (reader.IsDBNull(index)) ? (double?)null : reader.GetDouble(index);
        return true;
      case ("SORT3"):
        Ditem.Sort3 = (reader.IsDBNull(index)) ? (double?)null : reader.GetDouble(index);
        return true;
      case ("SORT4"):
        Ditem.Sort4 = (reader.IsDBNull(index)) ? (double?)null : reader.GetDouble(index);
        return true;
      case ("SORT5"):
        Ditem.Sort5 = (reader.IsDBNull(index)) ? (double?)null : reader.GetDouble(index);
        return true;
      case ("SORT6"):
        Ditem.Sort6 = (reader.IsDBNull(index)) ? (double?)null : reader.GetDouble(index);
        return true;
      case ("INSKETCHCHIM"):
        Ditem.Insketchchim = (reader.IsDBNull(index)) ? (string)null : reader.GetString(index);
        return true;
      // Any name without a case here reaches this branch, including an id column, since no id
      // label is listed. The result for such a name, true or false, is whatever base.LoadProperty
      // returns for the same reader and index.
      default:
        return base.LoadProperty(reader, propName, index);
      }
    }
  }
}
