/*
 * Reports progress messages to a label and signals cancellation: CheckProgress returns -1 when
 * cancellation is requested, otherwise shows the message and returns 0.
 */
using System.Threading;
using System.Windows.Forms;
using PDF.Parser.Interfaces;

namespace PDF.Parser
{
	public class ProgressHandler : IProgressHandler
	{
		private CancellationToken? token;

		private Label label;

		public ProgressHandler(CancellationToken? token, Label lbl)
		{
			this.token = token;
			label = lbl;
		}

		public int CheckProgress(string message)
		{
			int result = 0;
			if (token.HasValue && token.Value.IsCancellationRequested)
			{
				result = -1;
			}
			else
			{
				try
				{
					// Invoke blocks until the UI thread has updated the label, and any exception
					// it throws is ignored.
					label.Invoke(new MethodInvoker(delegate
					{
						label.Text = message;
					}));
				}
				catch
				{
				}
			}
			return result;
		}

		public void Finish()
		{
		}
	}
}
