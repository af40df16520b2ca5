/*
 * A prepared mail that sends itself, optionally shown to the user first.
 */
namespace MAILEngine
{
    public interface IMailItem
    {
        bool Send(bool showBeforeSend);
    }
}
