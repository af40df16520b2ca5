/*
 * Handles task 15, writing the XML log files a device exchanges during sync. A PC that is not the
 * server writes files for its own user. The server writes them for every other active client and
 * flags an error if any write fails. Mobile devices use the mobile writer instead.
 */
using System.Linq;
using WNClassLibrary;
using WNInterfaces;
using MeldaVex.DBLoader;
using JALVORO.Engine.SyncWorker;

namespace JALVORO.Engine.SyncHandler
{
	public class SyncWriteLogFiles : SyncBase
	{
		#region private fields

		private readonly WorkerWriteLogFilesPc logFileWriter;
		#endregion

		#region public constructor

		public SyncWriteLogFiles(ControllerBase cont)
			: base(cont) =>
			this.logFileWriter = new WorkerWriteLogFilesPc(this.Controller);

		public override void Stop()
		{
			base.Stop();
			// The PC log writer has its own Stop, so it is stopped together with the handler.
			this.logFileWriter.Stop();
		}

		/// <summary>
		/// InternalExecute
		/// </summary>
		/// <param name="taskExecuter"></param>
		/// <param name="syncTask"></param>
		/// <returns></returns>
		protected override bool InternalExecute(SyncTaskExecuter taskExecuter, SyncTask syncTask)
		{
			if (syncTask.TaskId != 15)
			{
				return false;
			}

			if (DevInfo.Config.IsPc)
			{
				if (!DevInfo.IsServer)
				{
					this.logFileWriter.WriteLogFiles(DevInfo.DbLoader.DieserAnwender);
				}
				else
				{
					var generateExceptionGeraet = false;
					// The server's own user is excluded by reference, and a stop request ends the
					// loop before the next client.
					foreach (var anwender in DevInfo.DbLoader.Anwender.Where(p => p.IsActivClient && !ReferenceEquals(p, DevInfo.DbLoader.DieserAnwender)))
					{
						if (this.Stopped)
						{
							break;
						}

						this.Sh.SendProgressMsg(this, new StatusChangedEventArgs { ClientName = anwender.Name, Message = "XML-Datei erstellen ...", WorkFlowKey = syncTask.TaskId.ToString() });
						if (this.logFileWriter.WriteLogFiles(anwender))
						{
							this.Sh.SendProgressMsg(this, new StatusChangedEventArgs { ClientName = anwender.Name, Message = "XML-Datei erstellt", WorkFlowKey = syncTask.TaskId.ToString() });
						}
						else
						{
							// Nur beim Server berücksichtigen
							if (DevInfo.IsServer)
							{
								generateExceptionGeraet = true;
							}
						}
					}

					if (generateExceptionGeraet)
					{
						// Error is set when generateExceptionGeraet is true after the loop.
						this.SyncState.Error = true;
					}
				}
			}
			else
			{
				var wm = new WorkerWriteLogFilesMobile(this.Controller);
				// A new mobile writer is created on each run of the task.
				wm.WriteMobileLogFiles(false);
			}

			return true;
		}
		#endregion
	}
}
