/*
 * Connects a named pipe to the controller: each message the PipeServer raises is passed to
 * HandleAction as action 710, with the message text as the parameter. Listening starts in the
 * constructor, and Dispose unhooks the handler and disposes the server.
 */
using System;
using WNClassLibrary;
using MeldaVex.PlattformExtensions;

namespace PDF.Controller
{
    public class PipeHandler : IDataModul, IDisposable
    {
        public delegate void NewMessageDelegate(string NewMessage);

        private readonly ControllerBase controller;

        private PipeServer pipeServer;

        public PipeHandler(ControllerBase cont, string pipeName)
        {
            controller = cont;

            pipeServer = new PipeServer();
            pipeServer.PipeMessage += PipesMessageHandler;

            pipeServer.Listen(pipeName);
        }

        private void PipesMessageHandler(string message)
        {
            try
            {
                // Any exception thrown while handling the action is swallowed, so it never
                // propagates back into the pipe server's event.
                controller.HandleAction(710, message);
            }
            catch
            {
            }
        }

        #region Disposable Pattern

        public void Dispose()
        {
            // https://docs.microsoft.com/de-de/dotnet/standard/design-guidelines/dispose-pattern
            Dispose(true);
            GC.SuppressFinalize(this);
        }


        ~PipeHandler()
        {
            Dispose(false);
        }

        protected virtual void Dispose(bool disposing)
        {
            // The finalizer path returns here without touching pipeServer, so only an explicit
            // Dispose call unhooks and releases it.
            if (!disposing)
                return;

            pipeServer.PipeMessage -= PipesMessageHandler;
            pipeServer.Dispose();

            pipeServer = null;
        }
        #endregion
    }
}
