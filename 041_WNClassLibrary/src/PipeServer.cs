using System;
using System.IO;
using System.IO.Pipes;
using System.Threading;

namespace MeldaVex.PlattformExtensions
{
    /// <summary>
    /// A named pipe server (System.IO.Pipes; a local socket on Linux): every line a client writes
    /// is raised as PipeMessage; the pipe waits for the next client until it is disposed.
    /// </summary>
    public class PipeServer : IDisposable
    {
        public delegate void PipeMessageHandler(string message);

        private volatile bool disposed;
        private NamedPipeServerStream current;
        private Thread thread;

        public event PipeMessageHandler PipeMessage;

        public void Listen(string pipeName)
        {
            thread = new Thread(() => Serve(pipeName)) { IsBackground = true, Name = "Pipe " + pipeName };
            thread.Start();
        }

        private void Serve(string pipeName)
        {
            while (!disposed)
            {
                try
                {
                    // A Dispose between the check above and the new server would leave that server
                    // listening unseen: it took the next client's lines to a handler already gone.
                    lock (this)
                    {
                        if (disposed) return;
                        current = new NamedPipeServerStream(pipeName, PipeDirection.In, 1);
                    }
                    using (current)
                    {
                        current.WaitForConnection();
                        using (var reader = new StreamReader(current))
                        {
                            string line;
                            while ((line = reader.ReadLine()) != null)
                            {
                                if (line.Length > 0) PipeMessage?.Invoke(line);
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    if (!disposed) Thread.Sleep(200);
                }
            }
        }

        public void Dispose()
        {
            lock (this)
            {
                disposed = true;
                try { current?.Dispose(); } catch { }
            }
        }
    }
}
