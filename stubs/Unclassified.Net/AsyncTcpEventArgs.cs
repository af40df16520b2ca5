using System;

namespace Unclassified.Net
{
    /// <summary>
    /// Carries a connection notice and, for failures, the exception behind it.
    /// </summary>
    public class AsyncTcpEventArgs : EventArgs
    {
        public AsyncTcpEventArgs(string message, Exception exception = null)
        {
            Message = message;
            Exception = exception;
        }

        public string Message { get; }

        public Exception Exception { get; }
    }
}
