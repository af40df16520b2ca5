using System;
using System.Collections.Generic;
using HDB.Engine.HdbInterfaces;
using WNClassLibrary;
using ValreVio;
using QuaneNo.Records.Anlage.EntityEnhanced;
using WNInterfaces;

namespace HDB.Engine.HdbClients
{
	/// <summary>
	/// Abstrakte Basisklasse für von HDBEngine abgeleitete classen.
	/// Enthält Eigenschaften und Methoden für die Kommunikation mit der sächsischen Schornsteinfegerdatenbank.
	/// </summary>
	public abstract class HdbBase : IPublisher, IDisposable
	{
		#region public Enum DebugModeType

		/// <summary>
		/// Art des HDB-Modus
		/// </summary>
		public enum DebugModeType
		{
			NoDebug,
			Debug,
			ReadOnly,
			HdbReadOnly
		}
		#endregion

		#region public enum SyncModus

		/// <summary>
		/// Modus des Datentransfers
		/// </summary>
		public enum SyncModus
		{
			/// <summary>
			/// Es werden lediglich die geänderten Kesseldaten verschickt.
			/// </summary>
			NurKessel,
			/// <summary>
			/// Es werden die geänderten Messdaten verschickt ohne Kesseldaten
			/// </summary>
			NurMessung,
			/// <summary>
			/// Es werden die Kessel- und Messdaten verschickt
			/// </summary>
			Beides,
			/// <summary>
			/// Es werden nur geänderte Daten(-Sätze) verschickt.
			/// </summary>
			Aenderungen
		}
		#endregion

		#region public Public-Abstract-Methoden

		/// <summary>
		/// Wird aufgerufen, wenn suchen nach einer Anlage fehlschlägt
		/// </summary>
		public class AnlageSearchEventArgs : EventArgs
		{
			public AnlageSearchEventArgs(string anlagenNr)
			{
				// The unit number is fixed at construction, while Kessel and Success are left for
				// the handler to fill.
				AnlageNr = anlagenNr;
			}

			public string AnlageNr { get; private set; }
			public EFeuerstaette Kessel { get; set; }
			/// <summary>
			/// Wird nur von der Booty-HDBServer-Methode gefüllt. Bei allen ANderen sollte False nicht ausgewertet werden!!!
			/// </summary>
			public bool Success { get; set; }
		}
		public delegate void AnlageSearchEventHandler(object sender, AnlageSearchEventArgs e);

		#endregion

		#region protected Member

		/// <summary>
		/// Art des HDBClient, übergeordneter Modus
		/// </summary>
		private DebugModeType debugMode;

		/// <summary>
		/// Schnittstelle zur CID
		/// </summary>
		private readonly IHdbStamm hdbStamm;

		/// <summary>
		/// Zu benachrichtigende Klasse
		/// </summary>
		private IObserver observer;

		/// <summary>
		/// im Austausch-Versand aktiviert
		/// </summary>
		private bool stopProcessing;

		/// <summary>
		/// Modus des Austausches
		/// </summary>
		private SyncModus syncMode;
		#endregion

		/// <summary>
		/// Art des HDB-Clients für Debug-Zwecke
		/// </summary>
		public DebugModeType DebugMode
		{
			// Until SetDebug is called this is NoDebug, the first enum member.
			get { return debugMode; }
		}

		public virtual void SetDebug(DebugModeType debugmode)
		{
			debugMode = debugmode;
		}

		#region internal Konstruktor, Dispose, Member

		/// <summary>
		/// Schnittstelle zur CID
		/// </summary>
		internal IHdbStamm HdbStamm
		{
			get { return hdbStamm; }
		}

		/// <summary>
		/// Konstruktor
		/// </summary>
		/// <param name="hdbstamm">Schnittstelle zur CID</param>
		internal HdbBase(IHdbStamm hdbstamm)
		{
			// The interface is stored as given, without a null check.
			hdbStamm = hdbstamm;
		}

		#region IDisposable Member

		/// <summary>
		/// Dispose(bool disposing) sicherstellen ausführt.
		/// </summary>
		protected abstract void Dispose(Boolean disposing);

		/// <summary>
		/// Dispose() calls Dispose(true)
		/// </summary>
		public void Dispose()      // implements IDisposable
		{
			Dispose(true);
			// Without this the finalizer would run Dispose(false) again on an object that was
			// already disposed.
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Destruktor
		/// </summary>
		~HdbBase()
		{
			// When called from the finalizer, implementations must not touch other managed
			// objects, since those may already be finalized.
			Dispose(false);
		}
		#endregion

		#endregion

		#region public Eigenschaften, Steuerung

		/// <summary>
		/// gibt das Ergebnis des letzten Syncvorgangs wider.
		/// </summary>
		public HdbSyncResult HdySyncResult
		{
			get { return hdbSycState.Ok; }
		}

		/// <summary>
		/// Zustand nach einem Syncvorgang
		/// </summary>
		private readonly HdbSyncState hdbSycState = new HdbSyncState();
		/// <summary>
		/// Zustand nach einem Syncvorgang
		/// </summary>
		protected HdbSyncState HdbSyncState
		{
			get { return hdbSycState; }
		}

		/// <summary>
		/// Registrieren eines Observers
		/// </summary>
		/// <param name="obsrv">Observer</param>
		public void RegisterObserver(IObserver obsrv)
		{
			// Only one observer is held; registering another replaces the previous one without
			// notice.
			observer = obsrv;
		}
		/// <summary>
		/// Entfernt einen Observer
		/// </summary>
		/// <param name="obsrv">Observer</param>
		public void RemoveObserver(IObserver obsrv)
		{
			// The comparison is by reference, so removing an observer that is not the current one
			// does nothing.
			if (observer == obsrv)
			{
				observer = null;
			}
		}
		/// <summary>
		/// Gibt den Zustand zurück
		/// </summary>
		/// <returns>Zustands-Objekt</returns>
		public Object GetState()
		{
			// This returns the shared state object itself. Every later NotifyStateChange changes
			// what the caller holds.
			return hdbSycState;
		}

		/// <summary>
		/// Zustand ändern mit Entity Kessel
		/// </summary>
		/// <param name="ebene">neue Ebene</param>
		/// <param name="messId">neuer MeldungsID</param>
		/// <param name="message">neue Meldung</param>
		/// <param name="hdbMessage">neue HDBMeldung</param>
		/// <param name="kessel">neuer Kesselsatz</param>
		/// <param name="response">SOAP Antwort</param>
		protected void NotifyStateChange(int ebene, int messId, string message, string hdbMessage, RecordKessel kessel, IAnlageSpeichernResponse response)
		{
			// HdbDetails is not assigned here and keeps whatever an earlier call left in it.
			HdbSyncState.SyncEbene = ebene;
			HdbSyncState.MessId = messId;
			HdbSyncState.Message = message;
			HdbSyncState.HdbMessage = hdbMessage;
			HdbSyncState.Kessel = kessel;
			HdbSyncState.Messung = null;
			HdbSyncState.Response = response;
			
			if (observer != null)
				observer.NotifyStateChange(this);
		}

		/// <summary>
		/// Zustand ändern (ohne Entity - nur Meldung sammeln)
		/// </summary>
		/// <param name="ebene">neue Ebene</param>
		/// <param name="messId">neuer MeldungsID</param>
		/// <param name="message">neue Meldung</param>
		/// <param name="hdbMessage">neue HDBMeldung</param>
		/// <param name="hdbDetails">Details zur HDB-Meldung</param>
		protected void NotifyStateChange(int ebene, int messId, string message, string hdbMessage, string hdbDetails)
		{
			HdbSyncState.SyncEbene = ebene;
			HdbSyncState.MessId = messId;
			HdbSyncState.Message = message;
			HdbSyncState.HdbMessage = hdbMessage;
			HdbSyncState.HdbDetails = hdbDetails;
			// This overload does not touch Response, so the value from an earlier call stays in
			// the state.
			HdbSyncState.Kessel = null;
			HdbSyncState.Messung = null;
			
			if (observer != null)
				observer.NotifyStateChange(this);
		}

		/// <summary>
		/// Zustand ändern 
		/// </summary>
		/// <param name="ebene">neue Ebene</param>
		/// <param name="messId">neuer MeldungsID</param>
		/// <param name="message">neue Meldung</param>
		/// <param name="hdbMessage">neue HDBMeldung</param>
		/// <param name="hdbDetails">erweiterte Meldung</param>
		/// <param name="kessel">neuer Kesselsatz</param>
		protected void NotifyStateChange(int ebene, int messId, string message, string hdbMessage, string hdbDetails, RecordKessel kessel)
		{
			hdbSycState.SyncEbene = ebene;
			hdbSycState.MessId = messId;
			hdbSycState.Message = message;
			hdbSycState.HdbMessage = hdbMessage;
			hdbSycState.HdbDetails = hdbDetails;
			hdbSycState.Kessel = kessel;
			hdbSycState.Messung = null;
			
			if (observer != null)
				observer.NotifyStateChange(this);
		}

		/// <summary>
		/// Zustand ändern (Meldung mit Code, Text, Beschreibung und Kesselsatz)
		/// </summary>
		protected void NotifyStateChange(int ebene, int code, string txt, string description = null, RecordKessel data = null)
		{
			NotifyStateChange(ebene, code, txt, description, null, data);
		}

		/// <summary>
		/// Zustand ändern
		/// </summary>
		/// <param name="ebene">neue Ebene</param>
		/// <param name="messId">neuer MeldungsID</param>
		/// <param name="message">neue Meldung</param>
		/// <param name="hdbMessage">neue HDBMeldung</param>
		/// <param name="hdbDetails">erweiterte Meldung</param>
		/// <param name="messung">neuer Messsatz</param>
		protected void NotifyStateChange(int ebene, int messId, string message, string hdbMessage, string hdbDetails, RecordMessung messung)
		{
			hdbSycState.SyncEbene = ebene;
			hdbSycState.MessId = messId;
			hdbSycState.Message = message;
			hdbSycState.HdbMessage = hdbMessage;
			hdbSycState.HdbDetails = hdbDetails;
			// The unit record is taken from the measurement's owner. If that owner is not a
			// RecordKessel, Kessel becomes null. A null messung throws here, after the first five
			// fields have already been overwritten.
			hdbSycState.Kessel = messung.OwnerRecord as RecordKessel;
			hdbSycState.Messung = messung;
			// The observer is called only after every field is assigned, so reading GetState from
			// the callback sees one consistent snapshot.
			if (observer != null)
				observer.NotifyStateChange(this);
		}


		/// <summary>
		/// Event wird getellt wenn bei einem Datentausch die Suche nach einer Anlage fehlgeschlug.
		/// </summary>
		public event AnlageSearchEventHandler SearchAnlage;

		/// <summary>
		/// Event auslösen wenn bei einem Datentausch die Suche nach einer Anlage fehlgeschlug.
		/// </summary>	
		protected virtual void OnSearchAnlage(AnlageSearchEventArgs e)
		{
			// With no subscriber the event is skipped, so a failed unit search is then handled
			// only by the caller's own code.
			if (SearchAnlage != null)
				SearchAnlage(this, e);
		}

		/// <summary>
		/// im Massenversand, finish process aktivieren
		/// </summary>
		public bool StopProcessing
		{
			get { return stopProcessing; }
		}

		/// <summary>
		/// Syncronisationsmodus 
		/// </summary>
		protected SyncModus SyncMode
		{
			get { return syncMode; }
		}

		/// <summary>
		/// Verarbeitung beenden
		/// </summary>
		protected void FinishProcessing()
		{
			// Nothing in this class ever resets the flag, so once it is set it stays true for the
			// life of the instance.
			stopProcessing = true;
		}

		#endregion
		
		#region Abstrakte Methoden
		/// <summary>
		/// Webservice-Verbindung (HttpWebRequest(Booty), WsHttpBinding(BOKT), GET(redRock)) aufbauen
		/// </summary>
		public virtual bool ConnectToWebService(Zugangsdaten zugangsdaten, SyncModus syncMode)
		{
			// Overrides must call this base method, or SyncMode stays at its default value
			// NurKessel, the first enum member.
			this.syncMode = syncMode;

			return true;
		}
	    /// <summary>
        /// Lokale Anlagendaten via Methode WuWahAnlageAnfrage anfordern (bisher nur für RedRock per GET umgesetzt)
        /// </summary>
        public virtual IAnlageType GetAnlage(string anlagennummer, string kehrgebiet)
        {
            // Null means the client does not support fetching a single unit.
            return null;
        }
        /// <summary>
        /// Übertragen der Lokalen Schlepp.-Anlage oder Messung über Import Data ()
        /// </summary>
        public virtual bool WriteToBeldadex(HdbChanges change)
		{
			// False means this client has no import path.
			return false;
		}

		/// <summary>
		/// Über die HDBEngine werden die Anlagendaten aus der CID beschafft.
		/// </summary>
		public abstract bool GetAnlageDatenblatt(HdbChanges change);

		/// <summary>
		/// Die Geänderten Daten anhand des Startdatums werden aufgelistet und zurückgegeben.
		/// </summary>
		public abstract List<HdbChanges> GetChanges(DateTime? abDatum, decimal blockNr);

		/// <summary>
		/// Synchroniert die Kessel- und Messedaten.
		/// Die Methode muss von einem HDB-Client(Klasse) implementiert werden.
		/// </summary>
		public abstract bool SyncKessel(RecordKessel d);

		/// <summary>
		/// Schließt den Syncvorgang ab.
		/// </summary>
		public abstract void FinishSync();

		#endregion
	}
}
