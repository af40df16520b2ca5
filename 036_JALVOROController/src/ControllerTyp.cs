/*
 * Tells server and client controllers apart; ControllerService defaults to Server.
 */
namespace JALVORO.Controller
{
    public enum ControllerTyp
    {
        Server = 0,
        Client = 1,
    }
}
