using System.IO;
using System.Xml.Serialization;

namespace WNClassLibrary
{
    /// <summary>
    /// An account whose parameters come from an XML file (the type CreateAccount gives) or are
    /// handed in.
    /// </summary>
    public abstract class AccountBase
    {
        protected AccountBase(string configFile, string password)
        {
            Account = CreateAccount();
            if (File.Exists(configFile))
            {
                using (var reader = new StreamReader(configFile))
                {
                    Account.Clone((AccountParams)new XmlSerializer(Account.GetType()).Deserialize(reader));
                }
            }
        }

        protected AccountBase(AccountParams accountParams)
        {
            Account = CreateAccount();
            Account.Clone(accountParams);
        }

        public AccountParams Account { get; }

        protected abstract AccountParams CreateAccount();
    }
}
