/*
 * Client side of the TCP link to the message server. The constructor connects to the configured
 * host and port and wires the client events. SendMessage sends only while connected. Each received
 * payload is rebuilt into a WcTcpMessage and dispatched by MessId. Status messages are forwarded
 * to the StatusEventHandler, menu messages are handed to the controller, and failed action
 * responses are shown to the user. Every handler catches exceptions and logs them, so a bad
 * message never escapes into the TCP event.
 */
using System;
using MHSingleton;
using Unclassified.Net;
using WNClassLibrary;
using WNClassLibrary.MVC;
using static WNClassLibrary.UnitTypeDefs;
using MeldaVex.DBLoader;
using static MHSingleton.MhLogEntry;

namespace JALVORO.TcpHandler
{
    public class JalvoroMessageClient : CtrlBaseModul
    {
        private StatusEventHandler sh;

        /// <summary>
        /// Looked up on first use and cached. A null lookup result is retried on the next access.
        /// </summary>
        protected StatusEventHandler Sh => sh ??= Ctrl.DataProvider.GetDataModul("StatusEventHandler") as StatusEventHandler;

        readonly WcTcpClient client;

        public JalvoroMessageClient(DbController cont) : base(cont)
        {
            try
            {
                // A missing server name falls back to the local machine.
                var serverName = cont.DevInfo.Config.DbParams.ServerName ?? "localhost";
                client = new WcTcpClient(serverName, cont.DevInfo.Config.JalvoroPort);
                client.OnReceivedMessage += Server_OnReceivedMessage;
                client.OnSendMessage += Server_OnSendMessage;
                client.OnTcpMessage += Server_OnTcpMessage;
                client.StartClient();
            }
            catch (Exception ex)
            {
                // Connection failures are only logged, so the module is still created.
                SingletonProvider<MhErrorLogger>.Instance.Add(ex, MessageStatus.Error, null);
            }
        }

        public bool SendMessage(WcTcpMessage tcpMessage)
        {
            try
            {
                // Returns false instead of sending while disconnected, so callers can tell the
                // message was not delivered.
                if (!client.IsConnected)
                    return false;

                client.SendMessage(tcpMessage);
                return true;
            }
            catch (Exception ex)
            {
                SingletonProvider<MhErrorLogger>.Instance.Add(ex, MessageStatus.Error, null);
                return false;
            }
        }

        private void Server_OnTcpMessage(object sender, AsyncTcpEventArgs e)
        {
            try
            {
                // Connection events with an exception are reported as errors, and all others as
                // service messages.
                if (e.Exception != null)
                {
                    Sh?.SendErrorMsg(this, new StatusChangedEventArgs(30, e.Message));
                }
                else
                {
                    Sh?.SendServiceMsg(this, new StatusChangedEventArgs(30, e.Message));
                }
            }
            catch (Exception ex)
            {
                SingletonProvider<MhErrorLogger>.Instance.Add(ex, MessageStatus.Error, null);
            }
        }

        private void Server_OnSendMessage(object sender, WcTcpEventArgs e)
        {
        }

        private void Server_OnReceivedMessage(object sender, WcTcpEventArgs e)
        {
            try
            {
                var tcpMessage = WcTcpMessage.CreateTcpMessage(e.Bytes);
                ProcessReceivedMessage(tcpMessage);
            }
            catch (Exception ex)
            {
                SingletonProvider<MhErrorLogger>.Instance.Add(ex, MessageStatus.Error, null);
            }
        }

        private void ProcessReceivedMessage(WcTcpMessage mess)
        {
            // MessId values come from UnitTcpMessageConst. Messages with any other id are ignored.
            if (mess.MessId == UnitTcpMessageConst.TCP_STATUS_MESSAGE)
            {
                var actionResult = mess.Data.FromBase64String<StatusChangedEventArgs>();
                Sh.SendApplicationInfoMsg(this, actionResult);
            }
            else if (mess.MessId == UnitTcpMessageConst.TCP_MENU_MESSAGE)
            {
                // The raw Base64 data is passed on undecoded.
                Ctrl.HandleAction(303, mess.Data);
            }
            else if (mess.MessId == UnitTcpMessageConst.TCP_ACTION_RESPONSE)
            {
                var actionResult = mess.Data.FromBase64String<HandleActionResult>();
                // Successful results are not shown. Only a failure's message reaches the user.
                if (!actionResult.IsSuccess)
                    Ctrl.DisplayMessage(actionResult.Message, "Fehler", MessageTyp.Information);
            }
        }
    }
}
