namespace JALVORO.Engine
{
    /// <summary>The names the remote service's data modules are asked for by.</summary>
    public static class DataModuleNames
    {
        public const string COMMUNICATION_HANDLER = "CommunicationHandler";
        public const string DB_SCHEMA = "DBSchema";
        public const string STATUSEVENT_HANDLER = "StatusEventHandler";
        public const string STATUSENTRY_LOGGER = "StatusEntryLogger";
        public const string FRM_VERSION_HANDLER = "FrmVersionHandler";
        public const string SYNC_UPDATER = "SyncUpdater";
        public const string SYNC_BROADCASTER = "SyncBroadcaster";
        public const string SYNC_DBPREPARE = "SyncDbPrepare";
        public const string SYNC_LOGEXCHANGE = "SyncLogExchange";
        public const string SYNC_WRITELOGFILES = "SyncWriteLogFiles";
        public const string SYNC_APPLYCHANGES = "SyncApplyChanges";
        public const string SYNC_COMMUNICATOR = "SyncCommunicator";
        public const string SYNC_PDFHANLDER = "SyncPdfHandler";
        public const string SYNC_DBFILE_HANDLER = "SyncDbFileHandler";
        public const string SYNC_CLEANUP = "SyncCleanup";
        public const string TRANSFER_PDF = "DataTransferPdf";
        public const string PARSER_DATAOBJEKT = "ParserDataObjekt";
    }

    /// <summary>The kinds of appointment (TERMINERLEDIGT.TERMINTYP).</summary>
    public enum TerminTypen
    {
        Kehrung = 1
    }
}

namespace JALVORO.Engine.BusinessLogic
{
    using System;

    /// <summary>Month rules of the sweep book.</summary>
    public static class KehrbuchRegeln
    {
        /// <summary>The month (1-12) a sweep on that date is booked in.</summary>
        public static int MonatFuerDatum(this DateTime datum, string kehrtag)
        {
            return datum.Month;
        }

        /// <summary>
        /// The symbol of a month in a twelve-character month string (KEHRUNG, KEHRINFO); null
        /// where the month has none.
        /// </summary>
        public static string KzFuerMonat(this string kennzeichen, int monat)
        {
            if (string.IsNullOrEmpty(kennzeichen) || monat < 1 || monat > kennzeichen.Length)
                return null;
            var kz = kennzeichen.Substring(monat - 1, 1);
            return string.IsNullOrWhiteSpace(kz) ? null : kz;
        }
    }
}
