/*
 * Server side of the TCP link. The constructor starts listening on the configured host and port
 * and then subscribes to status changes. From then on, every status change is broadcast to all
 * connected clients. Incoming menu messages are decoded into a JalvoroAction and run through the
 * controller. Any HandleActionResult returned is sent back to the caller as an action-response
 * message. Exceptions in each handler are logged rather than rethrown.
 */
using System;
using MHSingleton;
using Unclassified.Net;
using WNClassLibrary;
using WNClassLibrary.MVC;
using MeldaVex.DBLoader;
using static MHSingleton.MhLogEntry;

namespace JALVORO.TcpHandler
{
    public class JalvoroMessageServer : CtrlBaseModul
    {
        private StatusEventHandler sh;

        /// <summary>
        /// Resolved lazily on first access and then cached.
        /// </summary>
        protected StatusEventHandler Sh => sh ??= Ctrl.DataProvider.GetDataModul("StatusEventHandler") as StatusEventHandler;

        readonly WcTcpServer server;
        public JalvoroMessageServer(DbController cont) : base(cont)
        {
            try
            {
                var serverName = cont.DevInfo.Config.DbParams.ServerName ?? "localhost";
                server = new WcTcpServer(serverName, cont.DevInfo.Config.JalvoroPort);
                server.OnReceivedMessage += Server_OnReceivedMessage;
                server.OnSendMessage += Server_OnSendMessage;
                server.OnTcpMessage += Server_OnTcpMessage;
                server.StartServer();
                // The subscription runs after the server starts, so broadcasts only begin once
                // there is a server to send through.
                Sh.StatusChanged += Sh_StatusChanged;
            }
            catch (Exception ex)
            {
                SingletonProvider<MhErrorLogger>.Instance.Add(ex, MessageStatus.Error, null);
            }
        }

        private void Sh_StatusChanged(object sender, StatusChangedEventArgs e)
        {
            try
            {
                var tcpMessage = new WcTcpMessage();
                tcpMessage.MessId = UnitTcpMessageConst.TCP_STATUS_MESSAGE;
                tcpMessage.Message = e.Message;
                // The whole event args object is serialized, and the client decodes it back into
                // StatusChangedEventArgs.
                tcpMessage.Data = e.ObjectToBase64();
                server.SendMessageToAllClients(tcpMessage);
            }
            catch (Exception ex)
            {
                SingletonProvider<MhErrorLogger>.Instance.Add(ex, MessageStatus.Error, null);
            }
        }

        private void Server_OnTcpMessage(object sender, AsyncTcpEventArgs e)
        {
            try
            {
                Sh?.SendServiceMsg(this, new StatusChangedEventArgs(30, e.Message));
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
                // Properties cannot be passed by ref, so the response is copied to a local and
                // written back afterwards. This lets processing replace it.
                var response = e.Response;
                ProcessReceivedMessage(tcpMessage, ref response);
                e.Response = response;

            }
            catch (Exception ex)
            {
                SingletonProvider<MhErrorLogger>.Instance.Add(ex, MessageStatus.Error, null);
            }
        }

        private void ProcessReceivedMessage(WcTcpMessage mess, ref WcTcpMessage response)
        {
            // Only menu messages are handled. Any other id leaves the response unchanged.
            if (mess.MessId == UnitTcpMessageConst.TCP_MENU_MESSAGE)
            {
                // An empty menu message produces no action and no response.
                if (mess.Data == null)
                    return;
                var jalvoroAction = mess.Data.FromBase64String<JalvoroAction>();
                HandleActionResult result = null;
                // The parameter is decoded according to ActionType before the call. If the action
                // sets no result, the existing response is kept.
                Ctrl.HandleAction(jalvoroAction.ActionId, JalvoroConvertActionParam.ConvertActionParam(jalvoroAction), ref result);
                if (result != null)
                    response = MakeActionResponse(result);
            }
        }

        /// <summary>
        /// Response with empty message text and the Base64-serialized result as data.
        /// </summary>
        private WcTcpMessage MakeActionResponse(HandleActionResult actionResult) => new WcTcpMessage(UnitTcpMessageConst.TCP_ACTION_RESPONSE, "", actionResult.ObjectToBase64());
    }
}
