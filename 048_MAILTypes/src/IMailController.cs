using WNClassLibrary;

namespace MAILTypes
{
    /// <summary>
    /// What the mail engine needs of its controller.
    /// </summary>
    public interface IMailController
    {
        IConfiguration Configuration { get; }

        bool PreviewIsOpen { get; set; }

        void InvokeNotifyChange(int notificationPdfinfoChanged, object param = null);

        void InvokeNotifyChange(object sender, int notificationPdfinfoChanged, object param);
    }
}
