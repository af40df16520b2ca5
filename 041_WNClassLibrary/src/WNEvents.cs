namespace WNClassLibrary
{
    /// <summary>
    /// Notifications of the calendar sync (InvokeNotifyChange ids; the parameter is the view
    /// model).
    /// </summary>
    public enum WNEvents
    {
        WNGoogleConnect = 20003,
        ViewReload = 20004,
        WNShowTermin = 20005,
        WNShowGoogleTermin = 20007
    }

    /// <summary>
    /// Actions of the calendar sync (HandleAction ids); ExecuteSync is the controller's 20006.
    /// </summary>
    public enum WNActions
    {
        ExecuteSync = 20006
    }
}
