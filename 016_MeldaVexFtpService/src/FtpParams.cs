/*
 * Holds the server, root directory, SSH flag and port for an FTP account, loadable from an XML
 * file. Derived values such as FtpHost, FtpHome and GetRemotePath are computed from FtpServer and
 * FtpRootDir each time they are read. The setter keeps FtpRootDir ending in "/".
 */
using System;

namespace MeldaVex.FtpService
{
    [Serializable] 
    public class FtpParams : WNClassLibrary.AccountParams
    {
        private string ftpServer;
        private string ftpRootDir;
        private bool ssh;
        private int? port;

        /// <summary>
        /// If the file does not exist, or does not deserialize to an FtpParams, every field keeps
        /// its default.
        /// </summary>
        public FtpParams(string filename)
        {
            if (System.IO.File.Exists(filename))
            {
                FtpParams ftpParams = null;

                System.Xml.Serialization.XmlSerializer deser = new System.Xml.Serialization.XmlSerializer(typeof(FtpParams));

                using (System.IO.StreamReader reader = new System.IO.StreamReader(filename))
                {
                    ftpParams = deser.Deserialize(reader) as FtpParams;
                }

                if (ftpParams != null)
                {
                    Username = ftpParams.Username;
                    Password = ftpParams.Password;
                    ftpServer = ftpParams.ftpServer;
                    // Goes through the property setter, so the copied root directory gains a
                    // trailing "/" if missing.
                    FtpRootDir = ftpParams.FtpRootDir;
                    this.Ssh = ftpParams.Ssh;
                    this.Port = ftpParams.Port;
                }
            }
        }

        public FtpParams()
        {
        }

        public string FtpServer
        {
            get { return ftpServer; }
            set { ftpServer = value; }
        }


        public string FtpRootDir
        {
            get { return ftpRootDir; }
            set { ftpRootDir = FtpAccount.EnsureDelimiter(value, "/"); }
        }

        public string FtpHost
        {
            get
            {
                if (FtpServer == null)
                    return null;

                var strings = FtpServer.Split(new string[] { "//" }, StringSplitOptions.None);

                if (strings.Length > 1)
                {
                    return strings[1];
                }
                else
                {
                    return FtpServer;
                }
            }
        }

        public string FtpHome
        {
            get
            {
                return FtpAccount.EnsureDelimiter(ftpServer, "/") + FtpAccount.EnsureDelimiter(ftpRootDir, "/");
            }
        }

        public bool Ssh { get {return ssh;  } set { ssh = value; } }
        public int? Port { get { return port;} set { port = value; } }
        public int? FtpKey { get; set; }

        /// <summary>
        /// Example: root "data/" and subDir "in" give "data/in/". A null or empty subDir returns
        /// the root alone.
        /// </summary>
        public string GetRemotePath(string subDir)
        {
            if (String.IsNullOrEmpty(subDir))
                return FtpRootDir;

            return FtpRootDir +
                    FtpAccount.EnsureDelimiter(subDir, "/");
        }

        /// <summary>
        /// The source must be an FtpParams, or the casts throw InvalidCastException.
        /// </summary>
        public override void Clone(WNClassLibrary.AccountParams source)
        {
            base.Clone(source);
            FtpServer = ((FtpParams)source).FtpServer;
            FtpRootDir = ((FtpParams)source).FtpRootDir;
            Ssh = ((FtpParams)source).Ssh;
            Port = ((FtpParams)source).Port;
        }

    }
}
