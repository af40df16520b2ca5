namespace PDF.Parser.Interfaces
{
    /// <summary>The window a form template is filled into (FormFillDocument shows it).</summary>
    public interface IFormView
    {
        void Show();

        bool FormVisible();
    }
}
