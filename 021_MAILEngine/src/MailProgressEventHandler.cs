/*
 * Callback signature for mail progress events carrying counters and state.
 */
namespace MAILEngine
{
    public delegate void MailProgressEventHandler(object sender, MailProgressEventArgs e);
}
