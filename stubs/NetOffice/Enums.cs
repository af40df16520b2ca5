// Stand-in for NetOffice.OutlookApi.Enums of NetOffice (Outlook is a host program, not here): the
// values 021 MailHandlerOutlook passes.
namespace NetOffice.OutlookApi.Enums
{
    public enum OlItemType
    {
        olMailItem,
    }

    public enum OlBodyFormat
    {
        olFormatPlain,
        olFormatHTML,
    }

    public enum OlAttachmentType
    {
        olByValue,
    }
}
