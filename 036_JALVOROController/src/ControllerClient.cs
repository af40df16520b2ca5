/*
 * Runs the client side of the controller. Actions that the inherited PC and service handlers do
 * not take are wrapped and sent to the server over TCP, through a JalvoroMessageClient built with
 * this controller. The sync service comes from SyncServiceClient, and the controller reports
 * itself as ControllerTyp.Client.
 */
using System;
using System.Windows.Forms;
using MHSingleton;
using MHTools;
using Unclassified.Net;
using WNClassLibrary;
using WNClassLibrary.MVC;
using static WNClassLibrary.UnitTypeDefs;
using WNInterfaces;
using MeldaVex.API;
using MeldaVex.DBLoader;
using JALVORO.Engine;
using JALVORO.Engine.Helper;
using JALVORO.TcpHandler;

namespace JALVORO.Controller
{
    public class ControllerClient : ControllerServicePc
    {
        private JalvoroMessageClient messageClient;

        public ControllerClient(IDbPlattformAdapter pfAdapter, ViewGeneratorBase viewGen)
            : base(pfAdapter, viewGen)
        {
            this.messageClient = new JalvoroMessageClient(this);
        }

        public override ControllerTyp ControllerTyp
        {
            get { return ControllerTyp.Client; }
        }

        protected override SyncServiceBase CreateSyncService()
        {
            return SyncServiceClient.NewInstance(this);
        }

        protected override bool InternalHandleAction ( int actionId, object actionParam, ref HandleActionResult actionResult )
        {
            // Actions the local chain handles report true. Only actions it did not handle are sent,
            // and a forwarded action always reports true, even when sending failed.
            if (!base.InternalHandleAction(actionId, actionParam, ref actionResult))
            {
                // An action gets here whenever the base chain returns false. That also covers an
                // unknown menu item, a failed template copy and an exception the base logged, so
                // those are forwarded too.
                SendTcpMessage(actionId, actionParam);

                return true;
            }
            return true;
        }

        /// <summary>
        /// The payload is serialized twice. The parameter goes to Base64 inside a JalvoroAction,
        /// and that whole action goes to Base64 as the Data of a TCP menu message, so the receiver
        /// has to decode both layers. A failed send becomes a broadcast error message, and an
        /// exception is only logged, so the caller never learns of either.
        /// </summary>
        protected void SendTcpMessage ( int actionId, object actionParam )
        {
            try
            {
                var jalvoroAction = new JalvoroAction()
                                    {
                                        ActionId = actionId,
                                        ActionParam = actionParam.ObjectToBase64(),
                                        ActionType = JalvoroConvertActionParam.GetActionType(actionParam),
                                    };

                var message = new WcTcpMessage()
                                  {
                                      MessId = UnitTcpMessageConst.TCP_MENU_MESSAGE,
                                      Message = "MenuClick",
                                      Data = jalvoroAction.ObjectToBase64()
                                  };

                if (!this.messageClient.SendMessage(message))
                    this.SyncServiceBase.BroadcastErrorMessage("Keine Verbindung zum Server");
            }
            catch (Exception e)
            {
                SingletonProvider<MhErrorLogger>.Instance.Add(e, MhLogEntry.MessageStatus.Error);
            }
        }
    }
}
