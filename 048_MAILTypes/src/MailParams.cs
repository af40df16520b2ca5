namespace MAILTypes
{
    public enum EmailTyp
    {
        Outlook,
        Mime
    }

    public static class MailParams
    {
        /// <summary>
        /// The notifications of the mail engine; SelectionChanged is the 1001 the preview reloads
        /// on.
        /// </summary>
        public enum NotifyChangeId
        {
            SelectionChanged = 1001,
            AttachmentsChanged = 1002,
            SendFinished = 1003,
            OverLimit = 1004,
            ProgressState = 1005
        }
    }

    /// <summary>
    /// Stoppen is the 10 that closes an open preview.
    /// </summary>
    public enum OtherEvents
    {
        Stoppen = 10
    }

    /// <summary>
    /// The notifications of the FTP upload; CloseReport closes (10) and PdfSelected reloads (1001)
    /// the preview.
    /// </summary>
    public enum EventSign
    {
        CloseReport = 10,
        PdfSelected = 1001,
        FtpList = 2001,
        FtpProgress = 2002,
        FtpTransfer = 2003
    }
}
