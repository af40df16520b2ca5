namespace WNClassLibrary
{
    /// <summary>
    /// The type definitions shared by the programs; files import them with
    /// "using static WNClassLibrary.UnitTypeDefs".
    /// </summary>
    public static partial class UnitTypeDefs
    {
        public enum MessageTyp
        {
            Information,
            Warning,
            Error,
            Question,
            YesNoMessage
        }
    }
}
