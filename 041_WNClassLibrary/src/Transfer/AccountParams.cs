using System;

namespace WNClassLibrary
{
    /// <summary>
    /// The login of an account; subclasses add the server settings.
    /// </summary>
    [Serializable]
    public class AccountParams
    {
        public string Username { get; set; }
        public string Password { get; set; }

        public virtual void Clone(AccountParams source)
        {
            Username = source.Username;
            Password = source.Password;
        }
    }
}
