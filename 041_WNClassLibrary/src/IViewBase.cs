namespace WNClassLibrary
{
    public interface IViewBase
    {
        bool ShowDlg();

        void Show();

        void Close();

        /// <summary>Shows the view as the dialog of the request; its result goes back to the context.</summary>
        void ShowForResult(object context, int request);
    }
}
