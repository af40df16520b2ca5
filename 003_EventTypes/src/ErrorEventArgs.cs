/*
 * Event arguments and a matching handler delegate that pass an exception to subscribers.
 */
using System;

namespace EventTypes
{
    public delegate void ErrorEventHandler(object sender, ErrorEventArgs e);

    public class ErrorEventArgs : EventArgs
    {
        public Exception Exception { get; private set; }
        public ErrorEventArgs(Exception e)
        {
            Exception = e;
        }
    }
}
