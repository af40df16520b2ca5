/*
 * Static zip helpers built on ComponentPro's Zip class: two extract methods and two FileInfo
 * extension methods that create archives. Each method catches every exception, logs it through the
 * MhErrorLogger singleton, and returns false, so callers see failure only through the return
 * value. A non-empty password sets the archive password; when creating archives it also selects
 * AES-256.
 */
using ComponentPro.Compression;
using ComponentPro.IO;
using MHSingleton;
using System;
using System.IO;
using System.Linq;

namespace MeldaVex.FtpService
{
    public static class ZipService
    {
        /// <summary>
        /// Succeeds only if the number of files processed equals the archive's total. This differs
        /// from ExtractZipTree only in the second TransferOptions argument.
        /// </summary>
        public static bool ExtractZipFile(FileInfo fileInfo, string path, string password = "")
        {
            try
            {
                using (Zip commZip = new Zip(fileInfo.FullName))
                {
                    if (!string.IsNullOrEmpty(password))
                    {
                        commZip.Password = password;
                    }
                    var options = new ComponentPro.IO.TransferOptions(true, false);

                    // Answers every confirmation prompt with YesAll, so extraction proceeds
                    // without stopping for confirmation.
                    commZip.TransferConfirm += delegate (object o, TransferConfirmEventArgs e)
                    {
                        e.NextAction = TransferConfirmNextActions.YesAll;
                    };

                    var stats = commZip.ExtractAll(path, options);

                    return stats.FilesProcessed == stats.TotalFiles;
                }
            }
            catch (Exception ex)
            {
                SingletonProvider<MhErrorLogger>.Instance.Add(ex, MhLogEntry.MessageStatus.Error, null);
            }

            return false;
        }

        /// <summary>
        /// Same flow as ExtractZipFile. Only the second TransferOptions argument is true here.
        /// </summary>
        public static bool ExtractZipTree(FileInfo fileInfo, string path, string password = "")
        {
            try
            {
                using (Zip commZip = new Zip(fileInfo.FullName))
                {
                    if (!string.IsNullOrEmpty(password))
                    {
                        commZip.Password = password;
                    }
                    var options = new ComponentPro.IO.TransferOptions(true, true);

                    commZip.TransferConfirm += delegate (object o, TransferConfirmEventArgs e)
                    {
                        e.NextAction = TransferConfirmNextActions.YesAll;
                    };

                    var stats = commZip.ExtractAll(path, options);

                    return stats.FilesProcessed == stats.TotalFiles;
                }
            }
            catch (Exception ex)
            {
                SingletonProvider<MhErrorLogger>.Instance.Add(ex, MhLogEntry.MessageStatus.Error, null);
            }

            return false;
        }



        /// <summary>
        /// Entries are stored under FileInfo.Name, so source directories are not kept inside the
        /// archive. An empty array returns true without creating any file.
        /// </summary>
        public static bool ZipToFile(this FileInfo[] files, string fileName, bool deleteSourceFiles, string password = "")
        {
            try
            {
                if (!files.Any())
                {
                    return true;
                }
                using (Zip commZip = new Zip())
                {
                    commZip.Create(fileName);

                    if (!string.IsNullOrEmpty(password))
                    {
                        commZip.EncryptionAlgorithm = EncryptionAlgorithm.Aes256;
                        commZip.Password = password;
                    }
                    foreach (FileInfo fileInfo in files)
                    {
                        commZip.AddFile(fileInfo.FullName, fileInfo.Name);
                    }
                    commZip.Close();
                }
                if (deleteSourceFiles)
                {
                    // The source files are deleted only after Close, once the archive has been written.
                    foreach (FileInfo fileInfo in files)
                    {
                        // If a delete throws partway through, the archive is already written but
                        // the method logs the exception and returns false.
                        fileInfo.Delete();
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                SingletonProvider<MhErrorLogger>.Instance.Add(ex, MhLogEntry.MessageStatus.Error, null);
            }

            return false;
        }


        /// <summary>
        /// Stores the single file under archivFileName rather than its own name. The source file is
        /// deleted only after the archive is closed and disposed.
        /// </summary>
        public static bool ZipToFile(this FileInfo fileInfo, string zipFileName, string archivFileName, bool deleteSourceFile, string password = "")
        {
            try
            {
                using (Zip commZip = new Zip())
                {
                    commZip.Create(zipFileName);

                    if (!string.IsNullOrEmpty(password))
                    {
                        commZip.EncryptionAlgorithm = ComponentPro.Compression.EncryptionAlgorithm.Aes256;
                        commZip.Password = password;
                    }

                    commZip.AddFile(fileInfo.FullName, archivFileName);

                    commZip.Close();
                }
                if (deleteSourceFile)
                {
                    fileInfo.Delete();
                }
                return true;
            }
            catch (Exception ex)
            {
                SingletonProvider<MhErrorLogger>.Instance.Add(ex, MhLogEntry.MessageStatus.Error, null);
            }

            return false;
        }
    }
}
