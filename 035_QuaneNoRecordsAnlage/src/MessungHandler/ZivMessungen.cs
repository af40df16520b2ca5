/*
 * Reads measurement transmissions as XML and maps them onto a RecordMessung. FillData URL-decodes
 * the stream, turns every element into a MessdatenDataField with its Unit and Error attributes,
 * and reports false when a TRANSMISSIONSTATE field is pending or failed. ValuesToEmission runs
 * afterwards: it clears the record's measurement values, dispatches each error-free field by name
 * to the matching record property, converting units where needed, and then applies SwapTemps and
 * CalcCo2OrO2. The static tables list unit codes and measurement types by QR code number.
 * SelectBrennstoff translates a boiler's fuel codes into fuel names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Xml.Linq;
using MHSingleton;
using WNClassLibrary;
using static WNClassLibrary.UnitTypeDefs;
using QuaneNo.Records.Anlage.CalcHandler;
using QuaneNo.Records.Anlage.Enumerations;
using QuaneNo.Records.Anlage.EntityEnhanced;
using WNGlobals;

namespace QuaneNo.Records.Anlage.MessungHandler
{
    public abstract class ZivMessungen : DatenMessungen
    {
		/// <summary>
		/// Units are listed in code order, so each entry's position equals its QRCodeNummer. Some
		/// codes carry only display text and no unit name.
		/// </summary>
		public static readonly List<Messeinheit> MessEinheiten = new List<Messeinheit> 
        {
            new Messeinheit(0, "UNIT_NONE", ""),
            new Messeinheit(1, "UNIT_DEG_C", "°C"),
            new Messeinheit(2, "UNIT_DEG_F", "°F"),
            new Messeinheit(3, "UNIT_VOL_PERCENT", "Volumen-%"),
            new Messeinheit(4, "UNIT_PPM", "ppm"),
            new Messeinheit(5, "UNIT_MG", "mg"),
            new Messeinheit(6, "UNIT_MG_M3", "mg/m³"),
            new Messeinheit(7, "UNIT_KG_KG", "kg/kg"),
            new Messeinheit(8, "UNIT_KG_M3", "kg/m³"),
            new Messeinheit(9, "UNIT_MBAR", "mbar"),
            new Messeinheit(10, "UNIT_HPA", "hPa"),
            new Messeinheit(11, "UNIT_PA", "Pa"),
            new Messeinheit(12, "UNIT_PSI", "psi"),
            new Messeinheit(13, "UNIT_MM_H2O", "mmH20"),
            new Messeinheit(14, "UNIT_IN_WC", "Inch WC"),
            new Messeinheit(15, "UNIT_BAR", "bar"),
            new Messeinheit(16, "UNIT_M_H2O", "mH20"),
            new Messeinheit(17, "UNIT_MG_KWH", "mg/kWh"),
            new Messeinheit(18, "UNIT_PERCENT", "%"),
            new Messeinheit(19, "UNIT_L_H", "l/h"),
            new Messeinheit(20, "UNIT_M3_H", "m³/h"),
            new Messeinheit(21, "UNIT_KPA", "kPa"),
            new Messeinheit(22, "UNIT_MPS", "m/s"),
            new Messeinheit(23, "UNIT_L_S", "l/s"),
            new Messeinheit(24, "UNIT_CFM", "cfm"),
            new Messeinheit(25, "UNIT_FT_MIN", "ft/min"),
            new Messeinheit(26, "UNIT_IN_HG", "Inch Hg"),
            new Messeinheit(27, "UNIT_M3_S", "m³/s"),
            new Messeinheit(28, "UNIT_FT_S", "ft/s"),
            new Messeinheit(29, "UNIT_L_S_M2", "l/(s*m²)"),
            new Messeinheit(30, "UNIT_L_MIN", "l/min"),
            new Messeinheit(31, "UNIT_CM2", "cm²"),
            new Messeinheit(32, "UNIT_M2", "m²"),
            new Messeinheit(33, "UNIT_MG_MJ", "mg/MJ"),
            new Messeinheit(34, "UNIT_S_LITER", "sl"),
            new Messeinheit(35, "UNIT_M3", "m³"),
            new Messeinheit(36, "UNIT_SECONDS", "s"),
            new Messeinheit(37, "UNIT_G_KWH", "g/kWh"),
            new Messeinheit(38, "UNIT_G_GJ", "g/GJ"),
            new Messeinheit(39, "UNIT_LBS_MMBTU", "lbs/mmBTU"),
            new Messeinheit(40, "UNIT_KW", "kW"),
            new Messeinheit(41, "UNIT_W_M2_K", "W/(m² K)"),
            new Messeinheit(42, "UNIT_METER", "m"),
            new Messeinheit(43, "UNIT_LITER", "l"),
            new Messeinheit(44, "", "fF"),
            new Messeinheit(45, "UNIT_G", "g"),
            new Messeinheit(46, "", "kWh"),
            new Messeinheit(47, "", "W/(m³/h)"),
            new Messeinheit(48, "", "W/(m³/s)"),
            new Messeinheit(49, "", "kW/(m³/s)"),
            new Messeinheit(50, "UNIT_G_M3", "g/m³"),
            new Messeinheit(51, "", "gal/min (Imp.)"),
            new Messeinheit(52, "", "gal/min (US)"),
            new Messeinheit(53, "UNIT_LBS_LB", "lbs/lb"),
            new Messeinheit(54, "UNIT_LBS_CFT", "lbs/cft"),
            new Messeinheit(55, "", "mV"),
        };

        /// <summary>
        /// Measurement types keyed by QR code. Numbers are not unique, e.g. 70 appears for T and
        /// for W devices. ZIVName holds the field names that ValuesToEmission dispatches on, and
        /// Unit holds a unit name from MessEinheiten or null.
        /// </summary>
        public static readonly List<Messtyp> Messtypen = new List<Messtyp>
        {
	        new Messtyp(36, "WT","O2Ref","O2-Bezug", null),
            new Messtyp(50, "WT","O2","Sauerstoff", null),
            new Messtyp(52, "WT","CO2","CO2", "UNIT_PERCENT"),
            new Messtyp(59, "WT","NOx_Dil","NOx verdünnt", "UNIT_MG_M3"),
            new Messtyp(79, "WT","CO_Dil","CO verdünnt", "UNIT_PPM"),
            new Messtyp(70, "T","CO_Unverd","CO unverdünnt", "UNIT_PPM"),
            new Messtyp(70, "W","CO_Norm","CO normiert", "UNIT_PPM"),
            new Messtyp(71, "T","CO_Norm","CO normiert", "UNIT_MG_M3"),
            new Messtyp(72, "T","CO_Norm","CO normiert", "UNIT_MG_M3"),
            new Messtyp(58, "WT","NO_Norm","NO normiert", null),
            new Messtyp(116, "WT","Soot_1","Rußzahl 1", null),
            new Messtyp(117, "WT","Soot_2","Rußzahl 2", null),
            new Messtyp(118, "WT","Soot_3","Rußzahl 3", null),
            new Messtyp(119, "WT","Soot_Avg","Mittlere Rußzahl", null),
            new Messtyp(120, "WT","OilDeriv","Ölderivate", null),
            new Messtyp(40, "WT","T_Air","Verbrennungslufttemperatur", null),
            new Messtyp(41, "WT","T_Flue","Abgastemperatur", null),
            new Messtyp(42, "WT","T_Boiler","Interne Gerätetemperatur", null),
            new Messtyp(80, "WT","P_Draft","Differenzdruck","UNIT_PA"),
            new Messtyp(81, "WT","P_Draft","Differenzdruck","UNIT_HPA"),
            new Messtyp(90, "WT","Q_Flue","Abgasverlust (UH) QA", null),
            new Messtyp(92, "WT","Lambda","Luftzahl Lambda", null),
            new Messtyp(94, "WT","Efficiency","Wirkungsgrad", null),
            new Messtyp(210, "T","O2","Sauerstoff", null),
            new Messtyp(211, "T","T_Air","Verbrennungslufttemperatur", null),
            new Messtyp(212, "T","T_Flue","Abgastemperatur", null),
            new Messtyp(213, "T","Q_Flue","Abgasverlust (UH) QA", null),
        };

        protected ZivMessungen(RecordMessung messung) : base(messung) { }

        /// <summary>
        /// Turns a unit name into the numeric unit code handed to the record's Set methods: 0 for
        /// ppm, 1 for mg/m³, 2 for mg/kWh, and -1 for any other name or null.
        /// </summary>
        private int GetEinheit(string stringEinheit)
        {
            int einheit;

            if ("UNIT_PPM".Equals(stringEinheit))
                einheit = 0;
            else if ("UNIT_MG_M3".Equals(stringEinheit))
                einheit = 1;
            else if ("UNIT_MG_KWH".Equals(stringEinheit))
                einheit = 2;
            else
                einheit = -1;

            return einheit;
        }
        /// <summary>
        /// Picks a fuel name from the boiler's Brennstoffart and its upper-cased Brennstofftyp; a
        /// null boiler gives FUEL_OTHER. Brennstoffart is compared as given, so its case matters.
        /// </summary>
        public static string SelectBrennstoff(IKessel kessel)
        {
	        if (kessel == null)
		        return "FUEL_OTHER";
			// Each Brennstoffart has its own fallback for unknown types: wood for F, light oil for
			// Ö, lean coal for G, and other fuel for everything else. E.g. type "kk" under F
			// becomes FUEL_HARD_COAL after upper-casing.
			switch (kessel.Brennstoffart)
			{
				case "F":
					switch (kessel.Brennstofftyp.ToUpper())
					{
						case "PL":
							return "FUEL_PELLETS";
						case "HS":
							return "FUEL_PELLETS";
						case "KK":
							return "FUEL_HARD_COAL";
						case "SH":
							return "FUEL_WOOD";
						case "F":
						default:
							return "FUEL_WOOD";
					}

				case "Ö":
					// Every type under Ö yields FUEL_LIGHT_OIL; the named cases give the same
					// result as the default.
					switch (kessel.Brennstofftyp.ToUpper())
					{
						case "OH":
							return "FUEL_LIGHT_OIL";
						case "ÖL":
							return "FUEL_LIGHT_OIL";
						case "HL":
							return "FUEL_LIGHT_OIL";
						default:
							return "FUEL_LIGHT_OIL";
					}

				case "G":
					switch (kessel.Brennstofftyp.ToUpper())
					{
						case "FL":
							return "FUEL_LEAN_COAL";
						case "BG":
							return "FUEL_BUTANE";
						case "EG":
							return "FUEL_NAT_GAS";
						default:
							return "FUEL_LEAN_COAL";
					}

				default:
					switch (kessel.Brennstofftyp.ToUpper())
					{
						case "SO":
							return "FUEL_OTHER";
						case "EK":
							return "FUEL_BRIQUETTES";
						default:
							return "FUEL_OTHER";
					}
			}
		}

        /// <summary>
        /// Copies the parsed fields onto Messung and does nothing without a record. Fields are
        /// applied in list order, so for most names a repeated field overwrites the earlier one.
        /// Each field runs in its own try block, so one bad value is logged and skipped without
        /// stopping the rest.
        /// </summary>
        public override void ValuesToEmission()
        {
            if (Messung == null)
                return;

            Messung.ClearMesswerte();

            if (Messdaten == null)
                return;

            // Set once a CO_Dil field in mg/m³ has been applied; later CO_Dil fields are then
            // skipped, while ppm fields do not lock the value.
            var dilutiontype = false;
            // Holds the CO_Unverd value until the loop ends; it is used only if no other field has
            // set Em_co.
            float? coBezUnv = null;
            foreach (var messdaten in Messdaten)
            {
                try
                {
                    // A field counts as valid when its Error is empty or ERR_NONE; any other error
                    // code skips it.
                    if (!"ERR_NONE".Equals(messdaten.Error) && messdaten.Error.Length >= 1)
                        continue;

                    if (string.IsNullOrEmpty(messdaten.Name))
                        continue;

                    if (messdaten.Name.Equals("O2Ref"))
                    {
                        Messung.O2_bezug = messdaten.Value.ToFloatInvariantCulture();
                    }
                    else if (messdaten.Name.Equals("O2"))
                    {
                        Messung.Em_o2 = messdaten.Value.ToFloatInvariantCulture();
                        // B04 is set to O here and to C for CO2, so when both fields arrive the
                        // later one decides its value.
                        Messung.B04 = "O";
                    }
                    else if (messdaten.Name.Equals("CO2"))
                    {
                        Messung.Em_co2 = messdaten.Value.ToFloatInvariantCulture();
                        Messung.B04 = "C";
                    }
                    else if (messdaten.Name.Equals("CO_Dil"))
                    {
                        if (dilutiontype)
                        {
                            continue;
                        }
                        // E.g. a ppm field followed by one in mg/m³ applies both, and the second
                        // wins. In the reverse order the ppm field is skipped.
                        var unit = GetEinheit(messdaten.Unit);
                        if (unit == 1)
                        {
                            dilutiontype = true;
                        }
                        Messung.SetCo(messdaten.Value.ToFloatInvariantCulture(), unit);
                    }
                    else if (messdaten.Name.Equals("CO_Unverd"))
                    {
                        var unit = GetEinheit(messdaten.Unit);
                        coBezUnv = messdaten.Value.ToFloatInvariantCulture();
                        if (unit == 1)
                        {
                            // A mg/m³ reading is divided by 1.25, e.g. 250 becomes 200. The result
                            // is later passed with unit code 0, the ppm code.
                            coBezUnv =(float)(coBezUnv/1.25);
                        }
                    }
                    else if (messdaten.Name.Equals("NOx_Dil"))
                    {
                        var unit = GetEinheit(messdaten.Unit);
                        Messung.SetNox(messdaten.Value.ToFloatInvariantCulture(), unit);
                    }
                    else if (messdaten.Name.Equals("CO_Norm"))
                    {
                        var unit = GetEinheit(messdaten.Unit);
                        Messung.SetCoUnv(messdaten.Value.ToFloatInvariantCulture(), unit);
                        // Besides SetCoUnv, the value also goes to CalcValue as COBez (ppm) or
                        // COBezMg (mg/m³), but only while Em_co is still null. It therefore
                        // depends on whether an earlier field set Em_co; other unit codes store
                        // nothing there.
                        if (Messung.Em_co == null)
                        {
                            if (unit == 0)
                                Messung.CalcValue.COBez = messdaten.Value.ToFloatInvariantCulture();
                            else if (unit == 1)
                                Messung.CalcValue.COBezMg = messdaten.Value.ToFloatInvariantCulture();
                        }
                    }
                    else if (messdaten.Name.Equals("NO_Norm"))
                    {
                        var unit = GetEinheit(messdaten.Unit);
                        Messung.SetNoUnv(messdaten.Value.ToFloatInvariantCulture(), unit);
                        // NoxMg is kept in mg/m³: ppm values go through EmissionConvert.NoxToMg,
                        // mg/m³ values are taken as they are, and other units leave it unchanged.
                        if (Messung.Em_nox == null)
                        {
                            if (unit == 0)
                                Messung.CalcValue.NoxMg = EmissionConvert.NoxToMg(messdaten.Value.ToFloatInvariantCulture());
                            else if (unit == 1)
                                Messung.CalcValue.NoxMg = messdaten.Value.ToFloatInvariantCulture();
                        }
                    }
                    else if (messdaten.Name.Equals("Soot_1"))
                    {
                        // short.Parse accepts only integer text, so a value like "1.5" throws
                        // here. The catch below logs it and moves on to the next field.
                        Messung.Russ1 = short.Parse(messdaten.Value);
                    }
                    else if (messdaten.Name.Equals("Soot_2"))
                    {
                        Messung.Russ2 = short.Parse(messdaten.Value);
                    }
                    else if (messdaten.Name.Equals("Soot_3"))
                    {
                        Messung.Russ3 = short.Parse(messdaten.Value);
                    }
                    else if (messdaten.Name.Equals("Soot_Avg"))
                    {
                        Messung.Em_russzahl = short.Parse(messdaten.Value);
                    }
                    else if (messdaten.Name.Equals("OilDeriv"))
                    {
                        // The comparison is exact and case-sensitive: only true/1 and false/0 set
                        // J or N, and any other text leaves Oelfreiheit as it was.
                        if (messdaten.Value.Equals("true") || messdaten.Value.Equals("1"))
                        {
                            Messung.Oelfreiheit = "J";
                        }
                        else if (messdaten.Value.Equals("false") || messdaten.Value.Equals("0"))
                        {
                            Messung.Oelfreiheit = "N";
                        }
                    }
                    else if (messdaten.Name.Equals("T_Boiler"))
                    {
                        Messung.Em_h2otemp = messdaten.Value.ToFloatInvariantCulture();
                    }
                    else if (messdaten.Name.Equals("T_Flue"))
                    {
                        Messung.Em_abgastemp = messdaten.Value.ToFloatInvariantCulture();
                    }
                    else if (messdaten.Name.Equals("T_Air"))
                    {
                        // The combustion-air temperature goes into Em_heizraumtemp; SwapTemps
                        // later exchanges it with the flue value if it is the higher one.
                        Messung.Em_heizraumtemp = messdaten.Value.ToFloatInvariantCulture();
                    }
                    else if (messdaten.Name.Equals("P_Draft") || messdaten.Name.Equals("P_Diff"))
                    {
                        if (messdaten.Unit.Equals("UNIT_HPA"))
                        {
                            var tempdruck = messdaten.Value.ToFloatInvariantCulture();
                            Messung.Em_druck = Convert.ToSingle(tempdruck * 100);
                        }
                        else if (messdaten.Unit.Equals("UNIT_PA"))
                        {
                            var tempdruck = messdaten.Value.ToFloatInvariantCulture();
                            Messung.Em_druck = Convert.ToSingle(tempdruck);
                        }
                        else if (string.IsNullOrEmpty(messdaten.Unit))
                        {
                            var tempdruck = messdaten.Value.ToFloatInvariantCulture();
                            Messung.Em_druck = Convert.ToSingle(tempdruck);
                        }
                    }
                    else if (messdaten.Name.Equals("Q_Flue"))
                    {
                        Messung.Verlust = messdaten.Value.ToFloatInvariantCulture();
                    }
                    else if ("Efficiency".Equals(messdaten.Name))
                    {
                        // Loss is derived as 100 minus efficiency, e.g. 92.5 gives 7.5, but only
                        // if no Q_Flue value is set yet. A Q_Flue field later in the list still
                        // overwrites it.
                        if (Messung.Verlust == null)
                        {
                            Messung.Verlust = 100 - messdaten.Value.ToFloatInvariantCulture();
                        }
                    }
                }
                catch (Exception e)
                {
                    SingletonProvider<MhErrorLogger>.Instance.Add(e, MhLogEntry.MessageStatus.Error, null);
                }
            }
            // Falls back to the CO_Unverd value, as unit code 0, only when no field set Em_co;
            // coBezUnv may still be null here.
            if (Messung.Em_co == null)
            {
                Messung.SetCoUnv(coBezUnv, 0);
            }
            // Both post-steps run after every field is applied, so they see the final temperatures
            // and gas values.
            SwapTemps();
            CalcCo2OrO2();
        }

        /// <summary>
        /// Parses one transmission and appends its fields to Messdaten without clearing it, so
        /// repeated calls accumulate. Returns false only for a pending or failed transmission
        /// state.
        /// </summary>
        public override bool FillData(string datastream, MessungsParser option = MessungsParser.Default)
        {
            if (!string.IsNullOrEmpty(datastream))
            {
                var messDaten = WebUtility.UrlDecode(datastream);
                // Text before the first '<' is dropped, e.g. a decoded "data=<Root>…" is parsed
                // from "<Root>". If there is no '<' or the XML is malformed, the exception leaves
                // this method.
                var xDocument = XDocument.Parse(messDaten.Substring(messDaten.IndexOf('<')));
                if (xDocument.Root != null)
                {
                    // DescendantsAndSelf includes the root and every container element, and
                    // XElement.Value joins all nested text. Container fields therefore carry their
                    // children's text concatenated, and only leaf elements give single values.
                    var elemente = xDocument.Root.DescendantsAndSelf();
                    foreach (var element in elemente)
                    {
                        try
                        {
                            // LocalName drops any XML namespace, so names match the plain ZIVName
                            // strings. Unit and Error attributes are copied below; all other
                            // attributes are ignored.
                            var messdatenDataField = new MessdatenDataField(element.Name.LocalName, element.Value);
                            var attributes = element.Attributes();
                            foreach (var attribute in attributes)
                            {
                                if (attribute != null)
                                {
                                    if ("Unit".Equals(attribute.Name.LocalName))
                                        messdatenDataField.Unit = attribute.Value;
                                    else if ("Error".Equals(attribute.Name.LocalName))
                                        messdatenDataField.Error = attribute.Value;
                                }
                            }

                            Messdaten.Add(messdatenDataField);
                        }
                        catch (Exception e)
                        {
                            SingletonProvider<MhErrorLogger>.Instance.Add(e, MhLogEntry.MessageStatus.Error, null);
                        }
                    }
                }
            }

            // Runs even for an empty stream, checking whatever Messdaten already holds. The state
            // name is matched ignoring case and surrounding spaces.
            var state = Messdaten.FirstOrDefault(p => p.Name.ToUpper().Trim() == "TRANSMISSIONSTATE");

            // Only STATE_PENDING and STATE_ERROR fail; a missing state field or any other value
            // counts as success.
            if (state != null)
                if (state.Value.ToUpper().Trim().Equals(@"STATE_PENDING") ||
                    state.Value.ToUpper().Trim().Equals(@"STATE_ERROR"))
                    return false;

            return true;
        }
    }
}
