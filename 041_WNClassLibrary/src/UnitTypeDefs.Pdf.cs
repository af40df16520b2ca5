namespace WNClassLibrary
{
    public static partial class UnitTypeDefs
    {
        /// <summary>The kind of a template: a PDF or an FRM form.</summary>
        public enum Doctype
        {
            Pdf,
            Form,
            Unknown
        }
    }
}
