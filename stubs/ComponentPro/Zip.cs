// Stand-in for ComponentPro.Compression.Zip and EncryptionAlgorithm of the ComponentPro libraries
// (paid, not served here): creates a zip file entry by entry, with a password as AES-256, and
// extracts one, handing on to SharpZipLib.
using System;
using System.IO;
using ComponentPro.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace ComponentPro.Compression
{
    public enum EncryptionAlgorithm
    {
        /// <summary>The old zip password scheme, used when a password is set without AES.</summary>
        PkzipClassic,
        Aes256,
    }

    public class Zip : IDisposable
    {
        private readonly string archivePath;
        private ZipOutputStream output;

        /// <summary>An empty archive object; Create starts a new file.</summary>
        public Zip()
        {
        }

        /// <summary>The existing archive at archivePath, to extract.</summary>
        public Zip(string archivePath)
        {
            this.archivePath = archivePath;
        }

        public string Password { get; set; }

        public EncryptionAlgorithm EncryptionAlgorithm { get; set; }

        /// <summary>Asks what to do with a file that exists at the target.</summary>
        public event EventHandler<TransferConfirmEventArgs> TransferConfirm;

        public void Create(string fileName)
        {
            Close();
            output = new ZipOutputStream(File.Create(fileName));
        }

        /// <summary>
        /// Writes the file into the archive at once under entryName, so the source may go right
        /// after; encrypted when a password is set.
        /// </summary>
        public void AddFile(string path, string entryName)
        {
            if (output == null)
                throw new InvalidOperationException("Create must be called before AddFile.");
            var entry = new ZipEntry(ZipEntry.CleanName(entryName))
            {
                DateTime = File.GetLastWriteTime(path),
            };
            if (!string.IsNullOrEmpty(Password))
            {
                output.Password = Password;
                if (EncryptionAlgorithm == EncryptionAlgorithm.Aes256)
                    entry.AESKeySize = 256;
            }
            output.PutNextEntry(entry);
            using (var source = File.OpenRead(path))
            {
                source.CopyTo(output);
            }
            output.CloseEntry();
        }

        /// <summary>
        /// Extracts the files of the archive into targetPath. A file that exists is overwritten
        /// only when TransferConfirm answers YesAll (once for all); else it is skipped and not
        /// counted as processed.
        /// </summary>
        public FileSystemTransferStatistics ExtractAll(string targetPath, TransferOptions options)
        {
            var stats = new FileSystemTransferStatistics();
            bool overwriteAll = false;
            string root = Path.GetFullPath(targetPath);
            using (var zip = new ZipFile(archivePath))
            {
                if (!string.IsNullOrEmpty(Password))
                    zip.Password = Password;
                foreach (ZipEntry entry in zip)
                {
                    if (!entry.IsFile || (!options.Recursive && entry.Name.Contains("/")))
                        continue;
                    stats.TotalFiles++;
                    string relative = options.KeepTree
                        ? entry.Name.Replace('/', Path.DirectorySeparatorChar)
                        : Path.GetFileName(entry.Name);
                    string target = Path.GetFullPath(Path.Combine(root, relative));
                    if (!target.StartsWith(root, StringComparison.Ordinal))
                        throw new InvalidDataException("Entry leaves the target folder: " + entry.Name);
                    if (File.Exists(target) && !overwriteAll)
                    {
                        var e = new TransferConfirmEventArgs(target);
                        TransferConfirm?.Invoke(this, e);
                        if (e.NextAction != TransferConfirmNextActions.YesAll)
                            continue;
                        overwriteAll = true;
                    }
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    using (var source = zip.GetInputStream(entry))
                    using (var file = File.Create(target))
                    {
                        source.CopyTo(file);
                    }
                    File.SetLastWriteTime(target, entry.DateTime);
                    stats.FilesProcessed++;
                }
            }
            return stats;
        }

        /// <summary>Finishes a created archive.</summary>
        public void Close()
        {
            if (output == null)
                return;
            output.Finish();
            output.Dispose();
            output = null;
        }

        public void Dispose()
        {
            Close();
        }
    }
}
