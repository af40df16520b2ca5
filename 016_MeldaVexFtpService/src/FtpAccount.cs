/*
 * Wraps an FTP account's settings and turns raw directory-listing lines into FileInformation
 * entries. The Ftp getter casts the base Account to FtpParams and may switch it to SSH on every
 * read. PrepareFileList parses whatever lines ResultStrings holds at call time and stores the
 * results in fileList. GetDirFileSize then looks up sizes in that list.
 */
using System.Collections.Generic;
using System;
using MeldaVex.GZip;
using WNClassLibrary;

namespace MeldaVex.FtpService
{
    public class FtpAccount : AccountBase
    {
        /// <summary>
        /// Rebuilt from scratch by each PrepareFileList call, so FileList only reflects the last
        /// parsed listing.
        /// </summary>
        private List<FileInformation> fileList = new List<FileInformation>();

        public FtpAccount(string configFile, string password)
            : base(configFile, password)
        {
            ResultStrings = new List<string>();
        }

        public FtpAccount(AccountParams accountParams)
            : base(accountParams)
        {
            ResultStrings = new List<string>();
        }

        /// <summary>
        /// Each read can change the underlying account through ChangeToSftp. After the first switch
        /// Ssh is true, so later reads return early.
        /// </summary>
        protected FtpParams Ftp
        {
            get
            { 
                var ftpAccount = Account as FtpParams;

                ChangeToSftp(ftpAccount);

                return ftpAccount;
            }
        }

        /// <summary>
        /// Changes nothing for a null account, an account already on SSH, one special FtpKey value,
        /// or an empty host. Otherwise, a host containing either listed substring gets SSH, plus
        /// the fixed port if none is set.
        /// </summary>
        private void ChangeToSftp(FtpParams ftpAccount)
        {
            if (ftpAccount == null 
                || ftpAccount.Ssh 
                || ftpAccount.FtpKey == 721548 
                || string.IsNullOrEmpty(ftpAccount.FtpHost))
            {
                return;
            }

            if (ftpAccount.FtpHost.Contains("mobilechim") ||
                ftpAccount.FtpHost.Contains("appchim") )
            {
                {
                    ftpAccount.Ssh = true;
                    if (!ftpAccount.Port.HasValue)
                    {
                        ftpAccount.Port = 10422;
                    }
                }
            }
        }

        public List<string> ResultStrings
        {
            get;
        }

        public List<FileInformation> FileList
        {
            get { return fileList; }
        }

        protected override AccountParams CreateAccount()
        {
            return new FtpParams();
        }

        /// <summary>
        /// Returns true if at least one parsed entry is not a directory. An empty ResultStrings
        /// yields an empty list and false.
        /// </summary>
        protected bool PrepareFileList()
        {
            bool isFile = false;

            fileList.Clear();
            foreach (String line in ResultStrings)
            {
                FileInformation fi = SplitFtpFileInfo(line);
                if (!isFile)
                {
                    isFile = !fi.IsDirectory;
                }

                fileList.Add(fi);
            }

            return isFile;
        }


        /// <summary>
        /// Example: "-rw-r--r--  1 u g  1234 Mar  5 12:30 a.txt" collapses to single spaces and
        /// splits into 9 fields. Field 4 gives Size 1234, the last field gives the Filename
        /// "a.txt", and fields 5–7 plus the current year give the Date.
        /// </summary>
        protected FileInformation SplitFtpFileInfo(string line)
        {
            string parsedLine = line.Trim();
            while (parsedLine.Contains("  "))
                parsedLine = parsedLine.Trim().Replace("  ", " ");

            var fileInfo = parsedLine.Split(' ');

            FileInformation fi = new FileInformation();

            {
                try
                {
                    fi.Date = DateTime.Parse(fileInfo[6] + "." + fileInfo[5] + " " +
                        DateTime.Now.Year.ToString() + " " + fileInfo[7]);
                }
                catch (Exception)
                {
                    // Lines without fields 5–7, or with text that cannot be parsed as a date, fall
                    // back to this fixed date instead of failing.
                    fi.Date = DateTime.Parse("1.1.1900");
                }
                // Fewer than 5 fields throw. Names that contain spaces keep only their last word.
                fi.IsDirectory = fileInfo[0][0] == 'd';
                fi.Size = fi.IsDirectory ? 0 : long.Parse(fileInfo[4]);
                fi.Filename = fileInfo[fileInfo.Length - 1];
            }

            return fi;
        }


        /// <summary>
        /// Matches names case-insensitively and returns the first match. Returns -1 if no entry
        /// matches.
        /// </summary>
        public long GetDirFileSize(string filename)
        {
            foreach (var fileInfo in FileList)
            {
                if (fileInfo.Filename.ToLower().Equals(filename.ToLower()))
                {
                    return fileInfo.Size;
                }
            }

            return -1;
        }


        /// <summary>
        /// Appends the delimiter only when it is missing, e.g. ("pub", "/") gives "pub/". Null or
        /// empty input is returned unchanged.
        /// </summary>
        public static string EnsureDelimiter(string s, string delimiter)
        {
            if (String.IsNullOrEmpty(s))
                return s;

            if (s.EndsWith(delimiter))
                return s;

            return s + delimiter;
        }
    }

}
