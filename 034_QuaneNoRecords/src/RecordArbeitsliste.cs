/*
 * Holds one entry of a work list and is filled from a data reader one column at a time.
 * LoadProperty writes straight to the backing fields, not through the SetPropValue or Changed
 * setters, and passes columns it does not know to the base class. AfterLoadedProperties then
 * derives Monat, reads the display settings and list type from external objects, and fixes the
 * display colour. These cached values drive ZusatzInfo, AnzeigeObjNr, AnzeigeKbNr, FarbAnzeige and
 * WirdAngezeigt, so a settings change only shows after the entry is loaded again. GetTemplateIndex
 * sorts the entry into a list template, and WirdAngezeigt uses that result to filter; the other
 * properties build display text and sort keys from the date, the wish times and the address parts.
 */
using System;
using System.Data;
using WNClassLibrary;
using static WNClassLibrary.UnitTypeDefs;
using WNInterfaces;

namespace QuaneNo.Records
{
	/// <summary>
	/// RecordArbeitsliste
	/// </summary>
	public class RecordArbeitsliste: RecordListe
	{
		#region Variables and Properties

		[FieldLength(200)]
		private string bezeichnung;

		/// <summary>
		/// VonZeit and BisZeit hold a wish time as an hhmm number: ZeitString formats 730 as
		/// "07:30".
		/// </summary>
		private short? bisZeit;

		private short? dringlichkeit;

		[FieldLength(200)]
		private string freitext;

		[FieldLength(50)]
		private string geschoss;

		private short? hk;

		/// <summary>
		/// suchcodeAnzeigen, kehrbuchNrAnzeigen and swapKbNr are set only from the settings object
		/// in AfterLoadedProperties; they stay false when that object is missing.
		/// </summary>
		private bool kehrbuchNrAnzeigen;

		private short? lfdnr;

		/// <summary>
		/// Set in AfterLoadedProperties; it is null when no "Listentyp" external object of type
		/// ListenTyp exists, and then none of the list-type checks in WirdAngezeigt match.
		/// </summary>
		private ListenTyp? listentyp;

		/// <summary>
		/// Zähler in der Partei, zu der der Termin gehört (der mit der Rechtseinheit)
		/// </summary>
		private short? parteiLfdnr;

		[FieldLength(200)]
		private string parteiTuer;

		/// <summary>
		/// Referenz-Id (z.B. Gerätegruppen-Id)
		/// </summary>
		private int? referenzId;

		private int? route;

		[FieldLength(50)]
		private string routeKurz;

		[FieldLength(200)]
		private string routenname;

		[FieldLength(50)]
		private string stiege;

		private bool suchcodeAnzeigen;

		private bool swapKbNr;

		private short? termintyp;

		[FieldLength(200)]
		private string text;

		private short? vonZeit;

		[FieldLength(50)]
		private string wgsnr;

		private short? zeit;

		/// <summary>
		/// farbe and farbeErledigt are filled only by LoadProperty and are read only when
		/// AfterLoadedProperties chooses farbAnzeige.
		/// </summary>
		private int? farbe;

		private int? farbeErledigt;

		private string suchcode;

		/// <summary>
		/// Stays null unless the Farbanzeige setting is 1, 2 or 3 when the entry is loaded.
		/// </summary>
		private int? farbAnzeige;

		/// <summary>
		/// Einmaliger eindeutiger Hash des Termins, der für Iterationen benötigt wird
		/// </summary>
		public string Hash { get { return Objekt + "_" + Parteiid.ToString(); } }

        /// <summary>
        /// Bei Terminen mit der TerminArt Partei gibt es einen Titel für die Partei, der anstelle der Kehrart 
        /// angezeigt wird
        /// </summary>
        public string ParteiTitelName { get; set; }

        /// <summary>
        /// Zähler in der Partei, zu der der Termin gehört (der mit der Rechtseinheit)
        /// </summary>
        public short? ParteiLfdNr
        {
            // Falls back to the entry's own Lfdnr when no party counter was set.
            get { return parteiLfdnr ?? Lfdnr; }
            set { parteiLfdnr = value; }
        }

        public string ParteiTuer
        {
            get
            {
                // Builds Stiege/Geschoss/Wgsnr and leaves out empty leading parts: "2","3","12"
                // gives "2/3/12"; an empty Stiege with "EG","12" gives "EG/12"; both empty gives
                // just "12".
                var t = string.IsNullOrEmpty(Stiege) ? Geschoss : Stiege + "/" + Geschoss;
                return !string.IsNullOrEmpty(t) ? t + "/" + Wgsnr : Wgsnr;
            }
            set { parteiTuer = value; }
        }

		public int? Poolid { get; set; }

		public bool TerminDazugeladen { get; set; }

		public int CntLeistungenGesamt { get; set; }

		public int CntLeistungenZuKehren { get; set; }

		/// <summary>
		/// Empty when there are no services at all; 3 of 5 gives "3 von 5".
		/// </summary>
		public string AnzahlLeistungenString => CntLeistungenGesamt == 0 ? "" : CntLeistungenZuKehren.ToString() + " von " + CntLeistungenGesamt.ToString();

		/// <summary>
		/// Referenz-Id (z.B. Gerätegruppen-Id)
		/// </summary>
		public int? ReferenzId { get { return referenzId; } set { referenzId = SetPropValue("ReferenzId", referenzId, value, true); } }

		/// <summary>
		/// Art des Termins
		/// </summary>
		public short? Termintyp { get { return termintyp; } set { termintyp = SetPropValue("Termintyp", termintyp, value, true); } }

		public string Bezeichnung
		{
			get { return bezeichnung; }
			set { bezeichnung = SetPropValue("Bezeichnung", bezeichnung, value, true); }
		}

		/// <summary>
		/// Liefert es den angezeigten Text des entsprechenden Termins zurück, der aus Objekt, der Stiege/Geschoss/Wgsnr und dem Titelnamen besteht
		/// </summary>
		public string TerminBezeichnung
		{
			get
			{
				// Entries without a party use the plain Bezeichnung; otherwise "Kehrung", counter
				// 3, door "2/3/12" and title "T" give "Kehrung 3: 2/3/12 T".
				if (!Parteiid.HasValue)
				{
					return Bezeichnung;
				}

				var t = Bezeichnung;
				if (ParteiLfdNr.HasValue)
				{
					t = t + " " + ParteiLfdNr;
				}

				// The ": " separator is added only when something precedes the door text, so an
				// empty Bezeichnung with no counter starts directly with the door.
				if (!string.IsNullOrEmpty(t))
				{
					t += ": ";
				}

				t = t + ParteiTuer + " " + ParteiTitelName;
				return t;
			}
		}

		public string Text
		{
			get { return text; }
			set { text = SetPropValue("Text", text, value, true); }
		}

		public string Freitext
		{
			get { return freitext; }
			set { freitext = SetPropValue("Freitext", freitext, value, true); }
		}

		/// <summary>
		/// alter Datumswert bei Änderungen
		/// </summary>
		public DateTime? Datumalt { get; set; }

		public short? Dringlichkeit
		{
			get { return dringlichkeit; }
			set { dringlichkeit = SetPropValue("Dringlichkeit", dringlichkeit, value, true); }
		}

		public short? VonZeit
		{
			get { return vonZeit; }
			set
			{
				// Unlike the SetPropValue setters, this assigns only when the value differs (by
				// MhFunctions.IsEqual) and Changed returns true; Changed is not called at all for
				// an equal value.
				if (!MhFunctions.IsEqual(vonZeit, value) && Changed("Vonzeit", value))
				{
					vonZeit = value;
				}
			}
		}

		public short? BisZeit
		{
			get { return bisZeit; }
			set { bisZeit = SetPropValue("Biszeit", bisZeit, value, true); }
		}

		public short? Zeit
		{
			get { return zeit; }
			set { zeit = SetPropValue("Zeit", zeit, value, true); }
		}

		public short? Hk
		{
			get { return hk; }
			set
			{
				// Same guarded assignment as VonZeit: no change is recorded or stored for an equal
				// value.
				if (!MhFunctions.IsEqual(hk, value) && Changed("Hk", value))
				{
					hk = value;
				}
			}
		}

		public int? Route { get { return route; } set { route = SetPropValue("Route", route, value, true); } }

		public string RouteKurz { get { return routeKurz; } set { routeKurz = SetPropValue("Routekurz", routeKurz, value, true); } }

		public string Routenname { get { return routenname; } set { routenname = SetPropValue("Routenname", routenname, value, true); } }

		public short? Lfdnr { get { return lfdnr; } set { lfdnr = SetPropValue("Lfdnr", lfdnr, value, true); } }

		public string Wgsnr { get { return wgsnr; } set { wgsnr = SetPropValue("Wgsnr", wgsnr, value, true); } }

		public string Stiege { get { return stiege; } set { stiege = SetPropValue("Stiege", stiege, value, true); } }

		public string Geschoss { get { return geschoss; } set { geschoss = SetPropValue("Geschoss", geschoss, value, true); } }
		#endregion

		public override bool LoadProperty(IDataReader reader, string propName, int index)
		{
			// Returning true marks the column as handled, so the base class does not also process
			// it; string columns map DBNull to "" and numeric columns map it to null.
			switch (propName)
			{
				case "DATUMALT":
					Datumalt = reader.IsDBNull(index) ? (DateTime?)null : reader.GetDateTime(index);
					return true;
				case "REFERENZID":
					referenzId = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
					return true;
				case "POOLID":
					Poolid = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
					return true;
				case "TERMINTYP":
					// Unlike the other columns, this one is read with no DBNull check, so the
					// TERMINTYP column is expected to always hold a value.
					termintyp = reader.GetInt16(index);
					return true;
				case "BEZEICHNUNG":
					bezeichnung = reader.IsDBNull(index) ? "" : reader.GetString(index);
					return true;
				case "TEXT":
					text = reader.IsDBNull(index) ? "" : reader.GetString(index);
					return true;
				case "FREITEXT":
					freitext = reader.IsDBNull(index) ? "" : reader.GetString(index);
					return true;
				case "DRINGLICHKEIT":
					dringlichkeit = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
					return true;
				case "VONZEIT":
					vonZeit = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
					return true;
				case "BISZEIT":
					bisZeit = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
					return true;
				case "ZEIT":
					zeit = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
					return true;
				case "HK":
					hk = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
					return true;
				case "ROUTE":
					route = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
					return true;
				case "SUCHCODE":
					suchcode = reader.IsDBNull(index) ? "" : reader.GetString(index);
					return true;
				case "ROUTEKURZ":
					routeKurz = reader.IsDBNull(index) ? "" : reader.GetString(index);
					return true;
				case "ROUTENNAME":
					routenname = reader.IsDBNull(index) ? "" : reader.GetString(index);
					return true;
				case "STIEGE":
					stiege = reader.IsDBNull(index) ? "" : reader.GetString(index);
					return true;
				case "GESCHOSS":
					geschoss = reader.IsDBNull(index) ? "" : reader.GetString(index);
					return true;
				case "WGSNR":
					wgsnr = reader.IsDBNull(index) ? "" : reader.GetString(index);
					return true;
				case "LFDNR":
					lfdnr = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
					return true;
				case "FARBE":
					farbe = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
					return true;
				case "FARBEERLEDIGT":
					farbeErledigt = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
					return true;
			}

			return base.LoadProperty(reader, propName, index);
		}

        protected override void AfterLoadedProperties(IDataReader reader)
        {
            // Monat is taken from Datum's month unless the entry is a NurDatum type that already
            // has a nonzero Monat, which is then kept.
            if (Termintyp != (int)TerminTypDefs.NurDatum || Monat == 0)
            {
                if (Datum != null)
                {
                    Monat = (short)Datum.Value.Month;
                }
            }

            var settings = GetExternalObject("Settings") as IRecordSettings;
            if (settings != null)
            {
                suchcodeAnzeigen = settings.SuchcodeAnzeigen;
                kehrbuchNrAnzeigen = settings.KehrbuchNr;
                swapKbNr = settings.SwapKbNr;

                // 1 uses the Kennfarbe; 2 uses the done colour once Erledigtid is set, otherwise
                // the normal colour; 3 does the same as 2 but only for types above NurDatum and
                // falls back to Kennfarbe when that yields null. Any other value leaves
                // farbAnzeige as it was.
                switch (settings.Farbanzeige)
                {
                    case 1:
                        farbAnzeige = Kennfarbe;
                        break;

                    case 2:
                        farbAnzeige = Erledigtid != null ? farbeErledigt : farbe;
                        break;

                    case 3:
                        if ((Termintyp ?? 0) > (int)TerminTypDefs.NurDatum)
                        {
                            farbAnzeige = Erledigtid != null ? farbeErledigt : farbe;
                        }

                        if (farbAnzeige == null)
                        {
                            farbAnzeige = Kennfarbe;
                        }

                        break;
                }
            }

            listentyp = GetExternalObject("Listentyp") as ListenTyp?;
            // The base call runs last, after Monat, the settings flags and the colour are set.
            base.AfterLoadedProperties(reader);
        }

        /// <summary>
        /// An entry counts as selected when it has a status and that status is neither Normal nor
        /// NutzerAnlieferung.
        /// </summary>
        protected override bool GetIsSelected() => Statusid != null && Statusid != (int)StatusTypDefs.Normal && Statusid != (int)StatusTypDefs.NutzerAnlieferung;

        public override int GetTemplateIndex(int ttyp)
        {
            // The checks run in order and the first match wins. For types above NurDatum, the
            // first and third checks cover both Kehrdatum cases, so such entries never reach the
            // per-date checks below.
            if (Termintyp != null)
            {
                if ((Termintyp ?? 0) > (int)TerminTypDefs.NurDatum && Kehrdatum != null) //Termin Wunschzeit mit Kehrdatum
                {
                    return (int)EnumTemplatePointer.KehrlisteWuensche;
                }
                
                // An attempt dated yesterday, today or later selects the attempt template; for
                // example an attempt two days ago skips this branch.
                if ((Termintyp ?? 0) > (int)TerminTypDefs.NurDatum && Kehrversuchdatum != null && Kehrversuchdatum >= DateTime.Today.AddDays(-1))
                {
                    return (int)EnumTemplatePointer.KehrlisteVersuch;
                }

                if ((Termintyp ?? 0) > (int)TerminTypDefs.NurDatum && Kehrdatum == null) //Termin Wunschzeit ohne Kehrdatum
                {
                    return (int)EnumTemplatePointer.RestListe;
                }
                
                // For each date type, a missing matching Letztertermin puts the entry in the rest
                // list.
                if ((Termintyp ?? 0) == (int)TerminTypDefs.Datum && Letztertermin2 == null) //Termin Datum mit Wunschzeit
                {
                    return (int)EnumTemplatePointer.RestListe;
                }

                if ((Termintyp ?? 0) == (int)TerminTypDefs.Datum3 && Letztertermin3 == null) //Termin Datum3 mit Wunschzeit
                {
                    return (int)EnumTemplatePointer.RestListe;
                }

                if ((Termintyp ?? 0) == (int)TerminTypDefs.Datum4 && Letztertermin4 == null) //Termin Datum4 mit Wunschzeit
                {
                    return (int)EnumTemplatePointer.RestListe;
                }

                if ((Termintyp ?? 0) == (int)TerminTypDefs.Datum5 && Letztertermin5 == null) //Termin Datum5 mit Wunschzeit
                {
                    return (int)EnumTemplatePointer.RestListe;
                }

                if ((Termintyp ?? 0) == (int)TerminTypDefs.Datum6 && Letztertermin6 == null) //Termin Datum6 mit Wunschzeit
                {
                    return (int)EnumTemplatePointer.RestListe;
                }

                if ((Termintyp ?? 0) == (int)TerminTypDefs.Datum7 && Letztertermin7 == null) //Termin Datum7 mit Wunschzeit
                {
                    return (int)EnumTemplatePointer.RestListe;
                }

                // A last date within the past 21 days counts as recent: a last date 10 days ago
                // plus 21 is 11 days ahead of now, so it matches; 25 days ago does not.
                if ((Termintyp ?? 0) == (int)TerminTypDefs.Datum && Letztertermin2 != null && Letztertermin2.Value.AddDays(21) > DateTime.Now && Statusid != (int)StatusTypDefs.NutzerAnlieferung)
                {
                    return (int)EnumTemplatePointer.KehrlisteWuensche;
                }

                if ((Termintyp ?? 0) == (int)TerminTypDefs.Datum4 && Letztertermin4 != null && Letztertermin4.Value.AddDays(21) > DateTime.Now && Statusid != (int)StatusTypDefs.NutzerAnlieferung)
                {
                    return (int)EnumTemplatePointer.KehrlisteWuensche;
                }
            }

            // With no earlier match, the base class chooses, and a base Kehrliste result turns
            // into the attempt template when Kehrversuch is set.
            var indx = base.GetTemplateIndex(ttyp);

            if (indx == (int)EnumTemplatePointer.Kehrliste && Kehrversuch)
            {
                return (int)EnumTemplatePointer.KehrlisteVersuch;
            }

            return indx;
        }

        /// <summary>
        /// The listenTyp argument only goes to GetTemplateIndex; the list-type checks use the
        /// listentyp field set during loading.
        /// </summary>
        public bool WirdAngezeigt(bool erledigte, bool leere, bool nichtFaellige, int listenTyp)
	    {
	        // Current lists show every entry, whatever the flags say.
	        if (listentyp == ListenTyp.Aktuell || listentyp == ListenTyp.AktuellM)
	        {
	            return true;
	        }

	        // Dated entries that were not loaded in addition are shown below NichtsAnzeigen, as on
	        // the undated path below.
	        if (Datum != null && !TerminDazugeladen)
	        {
	            // When done entries are requested, every dated, regularly loaded entry is shown.
	            if (erledigte)
	            {
	                return true;
	            }

	            // Outstanding lists also show open entries whose type is above NurDatum.
	            if ((listentyp == ListenTyp.Ausstehend || listentyp == ListenTyp.AusstehendM) && 
                    (Erledigtid == null && Termintyp > (int)TerminTypDefs.NurDatum))
	            {
	                return true;
	            }

	            return GetTemplateIndex(listenTyp) < (int)EnumTemplatePointer.NichtsAnzeigen;
	        }

	        // Each flag lifts one filter: without erledigte only templates below NichtsAnzeigen
	        // pass, without leere the empty-flat template is hidden, and without nichtFaellige the
	        // not-due template is hidden. All three conditions must hold.
	        return (erledigte || GetTemplateIndex(listenTyp) < (int)EnumTemplatePointer.NichtsAnzeigen) &&
	               (leere || GetTemplateIndex(listenTyp) != (int)EnumTemplatePointer.ObjektleereInWohnung) &&
	               (nichtFaellige || GetTemplateIndex(listenTyp) != (int)EnumTemplatePointer.KeineRestanzeigeml);
	    }

	    /// <summary>
		/// Setzt das neue Termindatum
		/// </summary>
		public override void SetDatum(DateTime neudatum)
		{
			Datum = neudatum;
		}

		/// <summary>
		/// Suchcdoe des Kehrbuchs, welches zu diesen Termin gehört
		/// </summary>
		public string Suchcode
		{
			get
			{
				return suchcode;
			}
		}

		/// <summary>
		/// Liefert den Suchcode und die Kehrbuchnummer als Text zurück.
		/// <remarks>Die jeweilige Anzeige erfolgt nur, wenn der Parameter SuchcodeAnzeigen bzw. KehrbuchNrAnzeigen auf True gesetzt ist.</remarks>
		/// </summary>
		public string ZusatzInfo
		{
			get
			{
				// Both flags on gives "SC  KB"; only the book number on gives "KB" once Trim
				// removes the spaces; neither gives "".
				return ((suchcodeAnzeigen ? Suchcode : "") + "  " + (kehrbuchNrAnzeigen ? AnzeigeKbNr : "")).Trim();
			}
		}

		/// <summary>
		/// Liefer die zusammengesetztes Anzeigetext, der aus dem Text und Freitext des Termins besteht
		/// </summary>
		public string AnzeigeText
		{
			get
			{
				// Text "A" and Freitext "B" give "A\nB"; an empty Text gives the Freitext alone,
				// and the result is null when both are missing.
				var text = string.IsNullOrEmpty(Text) ? Freitext : Text + "\n" + Freitext;

				return text?.Trim();
			}
		}

		/// <summary>
		/// Liefert die Farbe der Anzeige des Termins, in Abhängigkeit des eingestellten Parameters und der Terminart
		/// </summary>
		public int? FarbAnzeige { get { return farbAnzeige; } }

		public string ZeitString
		{
			get
			{
				var sz = "";

				// An hour above zero means a fixed time; a time such as 00:30 therefore counts as
				// date-only here.
				if (Datum != null)
					if (Datum.Value.Hour > 0)
					{
						// A duration over 30 minutes shows a range in the culture's short time
						// pattern: 12.03 at 08:00 with Zeit 45 gives a range from 08:00 to 08:45;
						// a shorter or null Zeit shows one time. A trailing "!" marks a set
						// Datumalt.
						return Zeit > 30
							? (Datumalt == null
								? $"{Datum:dd.MM} ({Datum:t}-{Datum.Value.AddMinutes(Zeit.Value):t})"
								: $"{Datum:dd.MM} ({Datum:t}-{Datum.Value.AddMinutes(Zeit.Value):t})!")
							: (Datumalt == null
								? $"{Datum:dd.MM (HH:mm)}"
								: $"{Datum:dd.MM (HH:mm)}!");
					}

					else
					{
						// The date-only prefix ends in a space, or in "! " when an old date is
						// kept, so any wish-time text follows directly.
						sz = $"{Datum:dd.MM}" + (Datumalt == null ? " " : "! ");
					}

				if (vonZeit == null && bisZeit == null)
				{
					return sz;
				}

				if (vonZeit == null)
				{
					// "0000" pads the hhmm value and Insert places the colon, so bisZeit 930 gives
					// "bis 09:30"; both bounds give for example "~07:30-10:00".
					return sz + "bis " + $"{bisZeit:0000}".Insert(2, ":");
				}

				if (bisZeit == null)
				{
					return sz + "ab " + $"{vonZeit:0000}".Insert(2, ":");
				}

				return sz + "~" + $"{vonZeit:0000}".Insert(2, ":") + "-" + $"{bisZeit:0000}".Insert(2, ":");
			}

		}

		/// <summary>
		/// Null dates or times make their comparison false, so only a positive hour or wish time
		/// counts.
		/// </summary>
		public bool HatUhrzeit => (Datum?.Hour > 0) || (VonZeit > 0) || (BisZeit > 0);

        public long SortierDatum
        {
            get
            {
                if (Datum == null)
                {
                    if (vonZeit != null)
                    {
                        var vonMinuten = (long)vonZeit;
                        // Entries without a date get an offset of 10^18 plus the wish time, so
                        // they sort after all dated entries. Dated entries sit below the 10^18
                        // ticks of the shifted range, and the ordering among undated entries
                        // follows vonZeit or bisZeit.
                        return vonMinuten + 1000000000000000000L;
                    }

                    if (bisZeit != null)
                    {
                        var bisMinuten = (long)bisZeit;
                        return bisMinuten + 1000000000000000000L;
                    }

                    // Undated entries with no wish time get the largest key of all and sort last.
                    return 9000000000000000000L;
                }

                if (Datum.Value.Hour > 0)
                {
                    // Subtracting 10^17 ticks (about 317 years) moves timed entries ahead of every
                    // date-only entry for any realistic date range, while they keep their order
                    // among themselves.
                    return Datum.Value.Ticks - 100000000000000000L;
                }

                // A positive wish start time is added to the date before shifting; null or zero
                // falls through to the end time and then to the bare date.
                if (vonZeit?.CompareTo(0) > 0)
                {
                    var neu = Datum.Value.Add(MhConvert.VonZeit2TimeSpan(vonZeit));
                    return neu.Ticks - 100000000000000000L;
                }

                if (bisZeit?.CompareTo(0) > 0)
                {
                    return Datum.Value.Add(MhConvert.VonZeit2TimeSpan(bisZeit)).Ticks - 100000000000000000L;
                }

                // Date-only entries with no usable wish time keep their raw ticks and sort after
                // all timed entries.
                return Datum.Value.Ticks;
            }
        }

        /// <summary>
        /// Liefert je nach Einstellung die Kehrbuchnummer oder die Objektnummer
        /// <remarks>Dies ist nur für die Anzeige bestimmt!</remarks>
        /// </summary>
        public string AnzeigeObjNr
		{
			get
			{
				// AnzeigeObjNr and AnzeigeKbNr always return opposite values; swapKbNr exchanges
				// them.
				return swapKbNr ? Kehrbuch : Objekt;
			}
		}

		/// <summary>
		/// Liefert je nach Einstellung die Kehrbuchnummer oder die Objektnummer
		/// <remarks>Dies ist nur für die Anzeige bestimmt!</remarks>
		/// </summary>
		public string AnzeigeKbNr
		{
			get
			{
				return swapKbNr ? Objekt : Kehrbuch;
			}
		}


        /// <summary>
        /// Art des Datumswert des Termins
        /// </summary>
        public enum EnumTerminart
        {
            Fixzeit = 0,
            DatumWunschzeit = 1,
            Datum = 2,
            KehrlisteWunschzeit = 3,
            Kehrliste = 4
        }

        /// <summary>
        /// Liefert die Art des Datumswertes des Termins
        /// </summary>
        public EnumTerminart Terminart
        {
            get
            {
                // The branches match ZeitString: no date gives a Kehrliste kind, an hour above
                // zero gives Fixzeit even when wish times exist, otherwise the presence of either
                // wish time decides.
                var hatZeit = vonZeit != null || bisZeit != null;

                if (Datum == null)
                {
                    return (hatZeit ? EnumTerminart.KehrlisteWunschzeit : EnumTerminart.Kehrliste);
                }

                if (Datum.Value.Hour > 0)
                {
                    return EnumTerminart.Fixzeit;
                }

                return hatZeit ? EnumTerminart.DatumWunschzeit : EnumTerminart.Datum;
            }
        }

        /// <summary>
        /// Markiert den Master-Termin
        /// </summary>
        public bool IstMasterTermin { get; set; }

        public bool IstHk
        {
            get
            {
                var haeufig = 0;
                // A null hk passes this guard, but the final comparison with a null hk is false,
                // so the result is still false.
                if (hk <= 0 || string.IsNullOrEmpty(Arbeitsstatus) || Arbeitsstatus.Length < 12)
                {
                    return false;
                }

                // Counts the months up to Monat whose status character is '2' or higher. For
                // "211200000000", Monat 4 and hk 2, the characters '2','1','1','2' give 2, so the
                // result is true.
                for (var i = 0; i < Monat; i++)
                {
                    if (Arbeitsstatus[i] >= '2')
                    {
                        haeufig++;
                    }
                }

                return (haeufig == hk);
            }
        }
	}
}
