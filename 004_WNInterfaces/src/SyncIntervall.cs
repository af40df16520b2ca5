/*
 * Holds a task id, its interval in minutes and a settable last-sync time that starts at today's
 * midnight.
 */
using System;

namespace WNInterfaces
{
	public class SyncIntervall
	{
		public SyncIntervall(int taskId, int intervall)
		{
			TaskId = taskId;
			MinutesIntervall = intervall;
			LastSync = DateTime.Today;
		}

		public int TaskId { get; }

		public DateTime LastSync { get; set; }

		public int MinutesIntervall { get; }
	}
}
