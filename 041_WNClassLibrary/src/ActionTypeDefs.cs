namespace WNClassLibrary
{
    /// <summary>
    /// Action ids the views send to every controller: A_APPSTART opens the program's settings view
    /// (view type 1), A_SHOW_MESSAGE shows the licence message of a module.
    /// </summary>
    public enum ActionTypeDefs
    {
        A_APPSTART = 1,
        A_SHOW_MESSAGE = 500
    }
}
