/*
 * Holds a flat record of values as plain auto-properties on top of the DiId base type, each tagged
 * with DbProperty. No member contains logic: a setter stores what it is given and a getter returns
 * it. So there is no required call order, no validation and no state shared between instances.
 * Value-type members are declared Nullable so a missing value stays null and is kept apart from a
 * real zero. Numbered families of members are separate properties rather than arrays, so each one
 * is read and written by its own name.
 */
using System;
using MeldaVex.Annotations;
using MeldaVex.DBConnection;

namespace ValreVio
{
    /// <summary>
    /// WithMembers extends the annotation from the class to its properties and constructor, so each
    /// member counts as used implicitly even where no code names it.
    /// </summary>
    [UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
    public class DiVwParteiobjektjahr : DiId
    {
        #region Properties

		
		/// <summary>
		/// Every property here carries the same argument-free DbProperty tag, so only the property
		/// name and type tell the members apart.
		/// </summary>
		[DbProperty] 
		public string Objekt { get; set; }

		
		[DbProperty] 
		public string Kunde { get; set; }

		
		/// <summary>
		/// A reader must check HasValue or supply a default, because reading .Value while the
		/// property is null throws InvalidOperationException.
		/// </summary>
		[DbProperty] 
		public Nullable<int> Bewohner { get; set; }

		
		/// <summary>
		/// Int16 holds only -32768 to 32767, so a larger number must be narrowed by whoever assigns
		/// it; nothing here checks it.
		/// </summary>
		[DbProperty] 
		public Nullable<Int16> Preisklasse { get; set; }

		
		/// <summary>
		/// Null means no timestamp is set; it is not replaced by DateTime.MinValue or any other
		/// marker.
		/// </summary>
		[DbProperty] 
		public Nullable<DateTime> Bearbeitung { get; set; }

		
		[DbProperty] 
		public string Aliquot { get; set; }

		
		[DbProperty] 
		public Nullable<Int16> Firma { get; set; }

		
		[DbProperty] 
		public Nullable<Int16> Modus { get; set; }

		
		[DbProperty] 
		public string Kehrbuch { get; set; }

		
		/// <summary>
		/// Mitarbeiter, Mitarbeiter2 and Mitarbeiter3 are independent strings; setting one does not
		/// fill, clear or shift the others.
		/// </summary>
		[DbProperty] 
		public string Mitarbeiter { get; set; }

		
		[DbProperty] 
		public string Mitarbeiter2 { get; set; }

		
		[DbProperty] 
		public string Mitarbeiter3 { get; set; }

		
		/// <summary>
		/// Single keeps roughly seven significant digits, so 1234.5678 comes back as about
		/// 1234.568.
		/// </summary>
		[DbProperty] 
		public Nullable<Single> Wegzeit { get; set; }

		
		/// <summary>
		/// Double holds amounts such as 0.1 as binary approximations, so sums of them may differ in
		/// the last digits.
		/// </summary>
		[DbProperty] 
		public Nullable<Double> Pauschalbetrag { get; set; }

		
		/// <summary>
		/// A string rather than a bool, so null, empty and any text are all possible values, and
		/// this class accepts each without interpretation.
		/// </summary>
		[DbProperty] 
		public string Abrechnen { get; set; }

		
		[DbProperty] 
		public string Suchcode { get; set; }

		
		[DbProperty] 
		public string Freitext { get; set; }

		
		[DbProperty] 
		public string Jahrestext { get; set; }

		
		[DbProperty] 
		public Nullable<int> Baujahr { get; set; }

		
		[DbProperty] 
		public Nullable<Int16> Geohoehe { get; set; }

		
		[DbProperty] 
		public string Objekttyp { get; set; }

		
		[DbProperty] 
		public Nullable<int> Besitzer { get; set; }

		
		[DbProperty] 
		public Nullable<Single> Objgeb { get; set; }

		
		[DbProperty] 
		public string Kehrkarte { get; set; }

		
		[DbProperty] 
		public string Text { get; set; }

		
		[DbProperty] 
		public Nullable<DateTime> Aufnahme { get; set; }

		
		[DbProperty] 
		public string Jahresabschluss { get; set; }

		
		[DbProperty] 
		public Nullable<int> Route { get; set; }

		
		[DbProperty] 
		public Nullable<int> Route2 { get; set; }

		
		[DbProperty] 
		public Nullable<int> Route3 { get; set; }

		
		[DbProperty] 
		public string Quittierung { get; set; }

		
		[DbProperty] 
		public Nullable<int> Gemeindenr { get; set; }

		
		[DbProperty] 
		public string Drucktermine { get; set; }

		
		[DbProperty] 
		public Nullable<DateTime> Feuerbeschau { get; set; }

		
		[DbProperty] 
		public Nullable<DateTime> Messung { get; set; }

		
		[DbProperty] 
		public string Vereinbarung { get; set; }

		
		[DbProperty] 
		public string Druckkehrtermine { get; set; }

		
		[DbProperty] 
		public string Ktmail { get; set; }

		
		[DbProperty] 
		public Nullable<int> Gwz1 { get; set; }

		
		[DbProperty] 
		public Nullable<int> Gwz2 { get; set; }

		
		[DbProperty] 
		public Nullable<int> Gwz3 { get; set; }

		
		[DbProperty] 
		public string Stringfeld { get; set; }

		
		[DbProperty] 
		public Nullable<Int16> Hk { get; set; }

		
		[DbProperty] 
		public string Aktiviert { get; set; }

		
		[DbProperty] 
		public Nullable<Int16> Jahr { get; set; }

		
		[DbProperty] 
		public string Sammelnr { get; set; }

		
		[DbProperty] 
		public string Objektart { get; set; }

		
		[DbProperty] 
		public string Internebezeichnung { get; set; }

		
		[DbProperty] 
		public string Peradresse { get; set; }

		
		[DbProperty] 
		public string Kehrkunde { get; set; }

		
		[DbProperty] 
		public Nullable<Int16> Vonzeit { get; set; }

		
		[DbProperty] 
		public Nullable<Int16> Biszeit { get; set; }

		
		[DbProperty] 
		public Nullable<Int16> Fbjahr { get; set; }

		
		[DbProperty] 
		public string Fbart { get; set; }

		
		[DbProperty] 
		public Nullable<int> Kennfarbe { get; set; }

		
		[DbProperty] 
		public Nullable<Int16> Vonmonat { get; set; }

		
		/// <summary>
		/// Abrmonat and Abrmonatmax are set independently; nothing here keeps one at or below the
		/// other.
		/// </summary>
		[DbProperty] 
		public Nullable<Int16> Abrmonat { get; set; }

		
		[DbProperty] 
		public Nullable<Int16> Abrmonatmax { get; set; }

		
		[DbProperty] 
		public Nullable<Int16> Objgebmonat { get; set; }

		
		[DbProperty] 
		public string Selektion { get; set; }

		
		/// <summary>
		/// Letztertermin1 through Letztertermin7 keep no ordering among themselves, so a higher
		/// number may hold an earlier time or null.
		/// </summary>
		[DbProperty] 
		public Nullable<DateTime> Letztertermin1 { get; set; }

		
		[DbProperty] 
		public Nullable<DateTime> Letztertermin2 { get; set; }

		
		[DbProperty] 
		public Nullable<DateTime> Letztertermin3 { get; set; }

		
		[DbProperty] 
		public Nullable<DateTime> Letztertermin4 { get; set; }

		
		[DbProperty] 
		public Nullable<DateTime> Letztertermin5 { get; set; }

		
		[DbProperty] 
		public Nullable<DateTime> Letztertermin6 { get; set; }

		
		[DbProperty] 
		public Nullable<DateTime> Letztertermin7 { get; set; }

		
		[DbProperty] 
		public string Kennung { get; set; }

		
		/// <summary>
		/// B01 through B15 use two-digit suffixes, so an ordinal text sort of their names keeps
		/// numeric order.
		/// </summary>
		[DbProperty] 
		public string B01 { get; set; }

		
		[DbProperty] 
		public string B02 { get; set; }

		
		[DbProperty] 
		public string B03 { get; set; }

		
		[DbProperty] 
		public string B04 { get; set; }

		
		[DbProperty] 
		public string B05 { get; set; }

		
		[DbProperty] 
		public string B06 { get; set; }

		
		[DbProperty] 
		public string B07 { get; set; }

		
		[DbProperty] 
		public string B08 { get; set; }

		
		[DbProperty] 
		public string B09 { get; set; }

		
		[DbProperty] 
		public string B10 { get; set; }

		
		[DbProperty] 
		public string B11 { get; set; }

		
		[DbProperty] 
		public string B12 { get; set; }

		
		[DbProperty] 
		public string B13 { get; set; }

		
		[DbProperty] 
		public string B14 { get; set; }

		
		[DbProperty] 
		public string B15 { get; set; }

		
		/// <summary>
		/// Z01 through Z15 match the B group in count and numbering but hold nullable Single
		/// values.
		/// </summary>
		[DbProperty] 
		public Nullable<Single> Z01 { get; set; }

		
		[DbProperty] 
		public Nullable<Single> Z02 { get; set; }

		
		[DbProperty] 
		public Nullable<Single> Z03 { get; set; }

		
		[DbProperty] 
		public Nullable<Single> Z04 { get; set; }

		
		[DbProperty] 
		public Nullable<Single> Z05 { get; set; }

		
		[DbProperty] 
		public Nullable<Single> Z06 { get; set; }

		
		[DbProperty] 
		public Nullable<Single> Z07 { get; set; }

		
		[DbProperty] 
		public Nullable<Single> Z08 { get; set; }

		
		[DbProperty] 
		public Nullable<Single> Z09 { get; set; }

		
		[DbProperty] 
		public Nullable<Single> Z10 { get; set; }

		
		[DbProperty] 
		public Nullable<Single> Z11 { get; set; }

		
		[DbProperty] 
		public Nullable<Single> Z12 { get; set; }

		
		[DbProperty] 
		public Nullable<Single> Z13 { get; set; }

		
		[DbProperty] 
		public Nullable<Single> Z14 { get; set; }

		
		[DbProperty] 
		public Nullable<Single> Z15 { get; set; }

		
		/// <summary>
		/// Frei1 through Frei15 mix one- and two-digit suffixes, so an ordinal text sort of the
		/// names puts Frei10 before Frei2.
		/// </summary>
		[DbProperty] 
		public string Frei1 { get; set; }

		
		[DbProperty] 
		public string Frei2 { get; set; }

		
		[DbProperty] 
		public string Frei3 { get; set; }

		
		[DbProperty] 
		public string Frei4 { get; set; }

		
		[DbProperty] 
		public string Frei5 { get; set; }

		
		[DbProperty] 
		public string Frei6 { get; set; }

		
		[DbProperty] 
		public string Frei7 { get; set; }

		
		[DbProperty] 
		public string Frei8 { get; set; }

		
		[DbProperty] 
		public string Frei9 { get; set; }

		
		[DbProperty] 
		public string Frei10 { get; set; }

		
		[DbProperty] 
		public string Frei11 { get; set; }

		
		[DbProperty] 
		public string Frei12 { get; set; }

		
		[DbProperty] 
		public string Frei13 { get; set; }

		
		[DbProperty] 
		public string Frei14 { get; set; }

		
		[DbProperty] 
		public string Frei15 { get; set; }

		
		[DbProperty] 
		public string Subdir { get; set; }

		
		[DbProperty] 
		public string Subdircreated { get; set; }

		
		[DbProperty] 
		public string Kehrplanankunde { get; set; }

		
		[DbProperty] 
		public string Terminanmerkung { get; set; }

		
		[DbProperty] 
		public string Kehrplantext { get; set; }

		
		[DbProperty] 
		public Nullable<Int16> Wunschtag { get; set; }

		
		[DbProperty] 
		public string Mitarbeiternotiz { get; set; }

		
		/// <summary>
		/// Tour1 through Tour6 are nullable Int16 and Sort1 through Sort6 below are nullable
		/// Double; this class does not tie the two groups together.
		/// </summary>
		[DbProperty] 
		public Nullable<Int16> Tour1 { get; set; }

		
		[DbProperty] 
		public Nullable<Int16> Tour2 { get; set; }

		
		[DbProperty] 
		public Nullable<Int16> Tour3 { get; set; }

		
		[DbProperty] 
		public Nullable<Int16> Tour4 { get; set; }

		
		[DbProperty] 
		public Nullable<Int16> Tour5 { get; set; }

		
		[DbProperty] 
		public Nullable<Int16> Tour6 { get; set; }

		
		[DbProperty] 
		public string Kehrgang { get; set; }

		
		[DbProperty] 
		public string Tourfolge { get; set; }

		
		[DbProperty] 
		public Nullable<Double> Sort1 { get; set; }

		
		[DbProperty] 
		public Nullable<Double> Sort2 { get; set; }

		
		[DbProperty] 
		public Nullable<Double> Sort3 { get; set; }

		
		[DbProperty] 
		public Nullable<Double> Sort4 { get; set; }

		
		[DbProperty] 
		public Nullable<Double> Sort5 { get; set; }

		
		[DbProperty] 
		public Nullable<Double> Sort6 { get; set; }

		
		[DbProperty] 
		public string Insketchchim { get; set; }

		#endregion

        #region DI

        #region Constructors

        /// <summary>
        /// Sets nothing itself, so after construction every string and Nullable property is null
        /// until assigned; the parameterless DiId constructor runs first.
        /// </summary>
        public DiVwParteiobjektjahr() { }

        #endregion //Constructors

        #endregion //DI
    }
}
