namespace WNClassLibrary
{
    /// <summary>
    /// Base of the view models a controller creates in AddViewModel.
    /// </summary>
    public abstract class ViewModelBase : IViewModel
    {
        protected ViewModelBase(ControllerBase ctrl)
        {
            Ctrl = ctrl;
        }

        protected ControllerBase Ctrl { get; }

        /// <summary>The view model ids the views ask for by name.</summary>
        public enum ViewModelIdEnum
        {
            PdfFrmModel = 10011
        }
    }
}
