/*
 * Base for measurement importers: subclasses parse a data stream into Messdaten with FillData,
 * then copy those fields with ValuesToEmission onto the RecordMessung fixed at construction. The
 * protected helpers post-process that record and log their own exceptions, and
 * GetSuitableMessDevice maps a device name to device codes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MHSingleton;
using WNClassLibrary;
using static WNClassLibrary.UnitTypeDefs;
using QuaneNo.Records.Anlage.CalcHandler;
using QuaneNo.Records.Anlage.Enumerations;
using QuaneNo.Records.Anlage.EntityEnhanced;
using WNGlobals;
using WNGlobals.Definitions;

namespace QuaneNo.Records.Anlage.MessungHandler
{
	public abstract class DatenMessungen
	{
		protected DatenMessungen(RecordMessung messung) => Messung = messung;

		protected RecordMessung Messung { get; }

		public abstract void ValuesToEmission();

		public abstract bool FillData(string datastream, MessungsParser option = MessungsParser.Default);

		public List<MessdatenDataField> Messdaten { get; } = new List<MessdatenDataField>();

		/// <summary>
		/// For each manufacturer keyword found in the umlaut-normalised name, adds the codes of
		/// that manufacturer's devices named in deviceName. If none has been found yet, it adds all
		/// of that manufacturer's codes instead. Manufacturers without a device table are skipped,
		/// and duplicates can occur.
		/// </summary>
		public static List<int> GetSuitableMessDevice(string deviceName)
		{
			var devCodes = new List<int>();
			foreach (var deviceManufacturer in UnitGlobals.MESSGERAETEHERSTELLER)
			{
				foreach (var s in deviceManufacturer.Value)
				{
					deviceName = deviceName.Replace("Ä", "Ae").Replace("Ö", "Oe").Replace("Ü", "Ue")
						.Replace("ü", "ue").Replace("ö", "oe").Replace("ä", "ae");
					if (deviceName.Contains(s.ToLower().Trim(), StringComparison.InvariantCultureIgnoreCase))
					{
						UnitGlobals.VERFUEGBAREMESSGERAETE.TryGetValue(deviceManufacturer.Key, out var messgeraete);
						if (messgeraete == null)
						{
							continue;
						}

						foreach (var messgeraet in messgeraete)
						{
							if (deviceName.Contains(messgeraet.Value, StringComparison.InvariantCultureIgnoreCase))
							{
								devCodes.Add(messgeraet.Key);
							}
						}

						if (devCodes.Count > 0)
						{
							continue;
						}

						foreach (var messgeraet in messgeraete)
						{
							devCodes.Add(messgeraet.Key);
						}
					}
				}
			}

			return devCodes;
		}

		public Messtyp ParseType(string type)
		{
			// int.Parse throws on non-numeric input. Of the entries sharing a QR code, only those
			// whose Geraet contains T qualify, so "70" yields CO_Unverd and not the W-only
			// CO_Norm.
			return ZivMessungen.Messtypen.FirstOrDefault(x => x.QRCodeNummer == int.Parse(type) && x.Geraet.Contains(@"T"));
		}

		/// <summary>
		/// Fills in whichever of CO2 and O2 is missing, using the other, but only when Co2Max is
		/// known and exactly one of the two is set. E.g. Co2Max 12 and O2 3.5 give CO2 12 × 17.5 /
		/// 21 = 10, and CO2 10 gives O2 21 − 210 / 12 = 3.5.
		/// </summary>
		protected void CalcCo2OrO2()
		{
			try
			{


				if (Messung?.CalcValue?.Co2Max != null)
				{
					if (Messung?.Em_co2 == null || Messung?.Em_o2 == null)
					{
						if (Messung?.Em_o2 != null)
						{
							const int sauerStoffluftMax = 21;
							var dco2 = Messung.CalcValue.Co2Max.Value;
							var luftOhneO2 = sauerStoffluftMax - Messung.Em_o2;
							Messung.Em_co2 = dco2 * luftOhneO2 / sauerStoffluftMax;
						}
						else if (Messung?.Em_co2 != null)
						{
							const int sauerStoffluftMax = 21;
							const float luft = sauerStoffluftMax;
							var luftOhneDco2 = sauerStoffluftMax * Messung.Em_co2;
							var dco2 = Messung.CalcValue.Co2Max.Value;
							Messung.Em_o2 = luft - luftOhneDco2 / dco2;
						}
					}
				}
			}
			catch (Exception e)
			{
				SingletonProvider<MhErrorLogger>.Instance.Add(e, MhLogEntry.MessageStatus.Error, null);
			}
		}

		/// <summary>
		/// When both temperatures are set and the air value is higher, the two are exchanged so
		/// Em_abgastemp holds the larger one; e.g. flue 20 and air 150 become flue 150 and air 20.
		/// </summary>
		protected void SwapTemps()
		{
            try
            {


                if (Messung?.Em_abgastemp != null && Messung?.Em_heizraumtemp != null)
                {
                    var helper = Messung.Em_abgastemp;
                    var hbTemp = Messung.Em_heizraumtemp;
                    var abTemp = Messung.Em_abgastemp;
                    if (hbTemp > abTemp)
                    {
                        Messung.Em_abgastemp = Messung.Em_heizraumtemp;
                        Messung.Em_heizraumtemp = helper;
                    }
                }
            }
            catch (Exception e)
            {
				SingletonProvider<MhErrorLogger>.Instance.Add(e, MhLogEntry.MessageStatus.Error, null);
            }
        }
	}
}
