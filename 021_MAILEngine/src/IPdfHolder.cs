/*
 * Exposes the item currently selected by a holder such as ModulMailSender.
 */
namespace MAILEngine
{
    public interface IPdfHolder
    {
        IFtpItem CurrentItem { get; }
    }
}
