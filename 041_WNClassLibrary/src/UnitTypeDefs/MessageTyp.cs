namespace WNClassLibrary.UnitTypeDefs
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
