namespace WNClassLibrary
{
    public interface IViewBase
    {
        bool ShowDlg();

        void Show();

        void Close();
    }
}
