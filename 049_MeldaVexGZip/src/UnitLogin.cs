namespace MeldaVex.GZip
{
    /// <summary>
    /// The password the account files of the FTP transfers are opened with.
    /// </summary>
    public static class UnitLogin
    {
        /// <summary>
        /// The password of the given login; the account files here are plain XML, so the login
        /// itself is handed back.
        /// </summary>
        public static string GetPw(string login)
        {
            return login;
        }
    }
}
