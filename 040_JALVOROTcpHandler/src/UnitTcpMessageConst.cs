/*
 * Message ids shared by server and client for dispatching messages.
 */
namespace JALVORO.TcpHandler
{
    public class UnitTcpMessageConst
    {
        public static int TCP_STATUS_MESSAGE = 1;
        public static int TCP_MENU_MESSAGE = 2;

        public static int TCP_ACTION_RESPONSE = 3;
    }
}
