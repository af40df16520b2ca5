/*
 * Describes a sync job as an integer id and an optional untyped parameter object, both fixed at
 * construction. The ST_ constants give the ids. SyncAction re-exports two of them under names and
 * adds four ids of its own. Ids run in two blocks, 1 to 23 and 50 to 63.
 */
namespace WNInterfaces
{
	public class SyncTask
	{
		public const int ST_RESET_TIMES = 1;
		public const int ST_WRITE_DEVICE_INFO = 2;
		public const int ST_CHECK_DEVICE_INFO = 3;
		public const int ST_CHECK_SERVERNAME = 4;
		public const int ST_CLEANUP = 6;
		public const int ST_UPDATES = 7;
		public const int ST_REQUEST_SETTINGS = 8;
		public const int ST_RETRY_DEADLOCKS = 9;
		public const int ST_RETRY_FOREIGN_KEY = 10;
		public const int ST_DB_RETRY = 11;
		public const int ST_REFRESH_ARBEITSSTATUS = 12;
		public const int ST_PREPARE_LOG_TO_SYNC = 13;
		public const int ST_PROCESS_SCRIPT = 14;
		public const int ST_WRITELOGFILES = 15;
		public const int ST_TRANSFER_SERVICE_FILES = 16;
		public const int ST_TRANSFER_LOG_FILES = 17;
		public const int ST_LOGEXCHANGE = 18;
		public const int ST_APPLYCHANGES = 19;
		public const int ST_ANWENDER_LAST_SYNC = 20;
		public const int ST_PREPARE_NEW_DATABASE = 21;
		public const int ST_CHECKPDF = 22;
		public const int ST_CHECK_ANDROID_PDF = 23;
		/// <summary>
		/// Start of the second id block; nothing between 23 and 50 is defined.
		/// </summary>
		public const int ST_REQUESTDATABASE = 50;
		public const int ST_RESEND_PENDING_CHANGES = 51;
		public const int ST_REQUEST_PENDING_CHANGES = 52;
		public const int ST_EXECUTESQL = 54;
		public const int ST_CANCEL_FULL_SYNC = 55;
		public const int ST_REWRITE_ARBEITSSTATUS = 56;
		public const int ST_REWRITE_VORJAHRESTERMINE = 57;
		public const int ST_SEND_DEVICE_COMMAND = 58;
		public const int ST_CHANGE_DEVICE_NAME = 59;
		public const int ST_CREATE_DEVICE = 60;
		public const int ST_CLEAR_ID_RANGE = 61;
		public const int ST_REQUEST_BEFUND = 62;
		public const int ST_CREATE_DATABASE = 63;

		/// <summary>
		/// The tasks the controllers ask for by name; the calendar and event sends of the mobile
		/// program (70-73) have no handler here.
		/// </summary>
		public static class SyncAction
		{
			public const int Cleanup = ST_CLEANUP;
			/// <summary>
			/// Maps to ST_REQUEST_PENDING_CHANGES (52), not to ST_RESEND_PENDING_CHANGES (51).
			/// </summary>
			public const int NichtGesendeteAufbereiten = ST_REQUEST_PENDING_CHANGES;
			/// <summary>
			/// Literal ids with no ST_ constant behind them, so they cannot collide with the ST_
			/// values, which stop at 63.
			/// </summary>
			public const int DbReadKalender = 70;
			public const int CreateKontaktSendung = 71;
			public const int EreignisAussenstehende = 72;
			public const int CreateEreignisSendung = 73;
		}

		/// <summary>
		/// Chains to the two-argument constructor, so TaskParams is null.
		/// </summary>
		public SyncTask(int taskId)
			: this(taskId, null)
		{
		}

		public SyncTask(int taskId, object taskParams)
		{
			TaskId = taskId;
			TaskParams = taskParams;
		}

		public int TaskId { get; }

		/// <summary>
		/// Untyped, so the reader of a task must know from TaskId which type to cast it to, and
		/// must allow for null.
		/// </summary>
		public object TaskParams { get; }
	}
}
