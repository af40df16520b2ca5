/*
 * Adds lazily loaded child lists to the plant, sweeping, completion and inspection records. Each
 * list property builds its list on the first read from a detail table of the record's own Table,
 * fills that table's query parameters from the parent's fields, calls Load and caches the result
 * in a field. A record in Insert state gets an empty list without any query. A missing detail
 * table gives an empty list that still carries the connection. RecordTerminErl's Arbeit depends on
 * Auftrag, so reading Arbeit can load Auftrag first. RecordKehrung and RecordUeberpruefung inherit
 * Auftrag and Arbeit and add their own lists.
 */
using System.Linq;

using WNClassLibrary;

using ValreVio;
using QuaneNo.Records.DataRecords;

using MeldaVex.DBConnection;

namespace QuaneNo.Records.EntityEnhanced
{
	public class RecordAnlage : RecordFang
	{
		#region Properties

		/// <summary>
		/// The base class calls this to get the data item, here a DataAnlage.
		/// </summary>
		protected override DiBase CreateDataItem()
		{
			return new DataAnlage();
		}

		private RecordList<EFeuerstaette> feuer;
		public RecordList<EFeuerstaette> Feuer
		{
			// The list is cached after the first read, so later changes to Objekt or Bezeichnung
			// do not reload it. An empty list cached while the record was in Insert state also
			// stays, because nothing here resets the field.
			get { return feuer ?? (feuer = LoadFeuerstaetten()); }
		}

		private RecordList<EEmission> messungen;
		public RecordList<EEmission> Messungen
		{
			get { return messungen ?? (messungen = LoadMessungen()); }
		}

		private RecordList<EAufgaben> aufgaben;
		public RecordList<EAufgaben> Aufgaben
		{
			get { return aufgaben ?? (aufgaben = LoadAufgaben()); }
		}

		private RecordList<EFeuerstaette> LoadFeuerstaetten()
		{
			// A record that is not yet inserted has no stored children to query, so it gets a list
			// with no connection and no table.
			if (UpdateState == UpdateStates.Insert)
				return new RecordList<EFeuerstaette>();

			TableDescription td = Table.GetDetailTable("FEUERSTAETTE");
			// The list is built before the null check, so a missing detail table still yields a
			// list bound to the connection. If the record belongs to no RecordList, the connection
			// passed is null.
			var feu = new RecordList<EFeuerstaette>(RecordList?.DbConn, td);
			if (td == null)
				return feu;

			// Parameter für Objekt und Rauchfang müssen gesetzt sein
			td.GetParameterByName("@Objekt").Value = Objekt;
			// The record's Bezeichnung serves as the Rauchfang key. These values must be set
			// before Load, which runs the query with them.
			td.GetParameterByName("@Rauchfang").Value = Bezeichnung;

			feu.Load();

			return feu;
		}
		private RecordList<EEmission> LoadMessungen()
		{
			if (UpdateState == UpdateStates.Insert)
				return new RecordList<EEmission>();

			// Measurements use the same Objekt and Rauchfang keys as the fireplaces above.
			TableDescription td = Table.GetDetailTable("MESSUNGEN");
			var messungen = new RecordList<EEmission>(RecordList?.DbConn, td);
			if (td == null)
				return messungen;

			// Parameter für Objekt und Rauchfang müssen gesetzt sein
			td.GetParameterByName("@Objekt").Value = Objekt;
			td.GetParameterByName("@Rauchfang").Value = Bezeichnung;

			messungen.Load();

			return messungen;
		}

		private RecordList<EAufgaben> LoadAufgaben()
		{
			if (UpdateState == UpdateStates.Insert)
				return new RecordList<EAufgaben>();

			TableDescription td = Table.GetDetailTable("AUFGABEN");
			var messungen = new RecordList<EAufgaben>(RecordList?.DbConn, td);
			if (td == null)
				return messungen;

			// Parameter für Objekt und Rauchfang müssen gesetzt sein
			td.GetParameterByName("@Objekt").Value = Objekt;
			td.GetParameterByName("@Rauchfang").Value = Bezeichnung;

			messungen.Load();

			return messungen;
		}
		#endregion Properties

	}

	public class RecordKehrung : RecordTerminErl
	{
		#region Properties

		protected override DiBase CreateDataItem()
		{
			return new DataKehrung();
		}

		private RecordList<EVwLeistung> leistungen;
		public RecordList<EVwLeistung> Leistungen
		{
			get { return leistungen ?? (leistungen = LoadLeistungen()); }
		}
		#endregion Properties

		private RecordList<EVwLeistung> LoadLeistungen()
		{
			if (UpdateState == UpdateStates.Insert)
				return new RecordList<EVwLeistung>();

			// Services are keyed by Objekt and Jahr rather than by a single record id.
			TableDescription td = Table.GetDetailTable("LEISTUNGEN");
			var leist = new RecordList<EVwLeistung>(RecordList?.DbConn, td);
			if (td == null)
				return leist;

			// Parameter für Objekt und Jahr müssen gesetzt sein
			td.GetParameterByName("@Objekt").Value = Objekt;
			td.GetParameterByName("@Jahr").Value = Jahr;

			leist.Load();

			return leist;
		}
	}
	public class RecordTerminErl : ETerminerledigt
	{
		#region Properties

		protected override DiBase CreateDataItem()
		{
			return new DataTerminErledigt();
		}

		private RecordList<EAuftrag> auftrag;
		public RecordList<EAuftrag> Auftrag
		{
			get { return auftrag ?? (auftrag = LoadAuftrag()); }
		}

		private RecordList<EAuftrag> LoadAuftrag()
		{
			if (UpdateState == UpdateStates.Insert)
				return new RecordList<EAuftrag>();

			TableDescription td = Table.GetDetailTable("AUFTRAG");
			var auftrags = new RecordList<EAuftrag>(RecordList?.DbConn, td);
			if (td == null)
				return auftrags;

			// Parameter für Objekt und Erledigtid müssen gesetzt sein
			td.GetParameterByName("@Objekt").Value = Objekt;
			// Orders are those linked to this completion record through its own Id.
			td.GetParameterByName("@Erledigtid").Value = Id;

			auftrags.Load();

			return auftrags;
		}

		private RecordList<EArbeit> arbeit;
		public RecordList<EArbeit> Arbeit
		{
			get { return arbeit ?? (arbeit = LoadArbeit()); }
		}

		private RecordList<EArbeit> LoadArbeit()
		{
			if (UpdateState == UpdateStates.Insert)
				return new RecordList<EArbeit>();

			TableDescription td = Table.GetDetailTable("ARBEIT");
			var arbeit = new RecordList<EArbeit>(RecordList?.DbConn, td);
			// Reading Auftrag here triggers its lazy load. With no order there is no Auftragid to
			// filter on, so no query runs.
			if (td == null || !Auftrag.Any())
				return arbeit;

			// Only the first order is used. For example, if Auftrag holds orders with ids 7 and 9,
			// only the work rows of order 7 are loaded.
			td.GetParameterByName("@Auftragid").Value = Auftrag[0].Id;

			arbeit.Load();
			return arbeit;
		}
		#endregion Properties

	}

	public class RecordUeberpruefung : RecordTerminErl
	{
		#region **** Properties

		protected override DiBase CreateDataItem()
		{
			return new DataUeberpruefung();
		}

		private RecordList<EMangel> maengel;
		public RecordList<EMangel> Maengel
		{
			get { return maengel ?? (maengel = LoadMaengel()); }
		}

		private RecordList<EAufgaben> aufgaben;
		public RecordList<EAufgaben> Aufgaben
		{
			get { return aufgaben ?? (aufgaben = LoadAufgaben()); }
		}

		private RecordList<EAufgaben> LoadAufgaben()
		{
			if (UpdateState == UpdateStates.Insert)
				return new RecordList<EAufgaben>();

			TableDescription td = Table.GetDetailTable("AUFGABEN");
			if (td != null)
				td.SqlCondition = "WHERE A.Id=@Id";
			var aufg = new RecordList<EAufgaben>(RecordList?.DbConn, td);
			if (td == null)
				return aufg;

			td.GetParameterByName("@Id").Value = Aufgabenid;

			aufg.Load();

			return aufg;
		}

		private RecordList<EMangel> LoadMaengel()
		{
			if (UpdateState == UpdateStates.Insert)
				return new RecordList<EMangel>();

			TableDescription td = Table.GetDetailTable("MANGEL");
			var maengel = new RecordList<EMangel>(RecordList?.DbConn, td);
			if (td == null)
				return maengel;

			// Defects are selected only by this completion record's Id.
			td.GetParameterByName("@Erledigtid").Value = Id;

			maengel.Load();

			return maengel;
		}
		#endregion Properties
	}

	public class RecAdressbuch : EAdressbuch
	{
	}
}
