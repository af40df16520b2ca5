// Stand-in for the common part of ComponentPro.Net.Ftp and Sftp of the ComponentPro libraries
// (paid, not served here): the IRemoteFileSystem members that need no protocol (batch transfers,
// resume, progress, cancel, busy state). Ftp and Sftp supply the protocol steps.
// Connect only notes host and port; Authenticate opens the connection and logs in.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

namespace ComponentPro.IO
{
    public abstract class RemoteFileSystem : IRemoteFileSystem
    {
        private volatile bool cancelRequested;
        private int busy;
        private Operation operation;
        private Encoding encoding = Encoding.UTF8;
        private string host;
        private int port;

        public event FileSystemProgressEventHandler Progress;

        /// <summary>Encoding of remote names.</summary>
        public Encoding Encoding
        {
            get { return encoding; }
            set
            {
                encoding = value;
                OnEncodingChanged();
            }
        }

        /// <summary>Milliseconds a connect or a server answer may take.</summary>
        public int Timeout { get; set; } = 60000;

        public abstract bool IsConnected { get; }

        public bool IsBusy => busy > 0;

        protected abstract int DefaultPort { get; }

        public void Connect(string host)
        {
            Connect(host, DefaultPort);
        }

        public void Connect(string host, int port)
        {
            this.host = host;
            this.port = port;
        }

        public void Authenticate(string userName, string password)
        {
            if (host == null)
                throw new InvalidOperationException("Connect must be called before Authenticate.");
            Run(() => Open(host, port, userName, password));
        }

        public void Disconnect()
        {
            Close();
        }

        /// <summary>Stops the transfer that is running; the next call starts afresh.</summary>
        public void Cancel()
        {
            cancelRequested = true;
        }

        public void SetCurrentDirectory(string path) => Run(() => ChangeDirectory(path));

        public void CreateDirectory(string path) => Run(() => MakeDirectory(path));

        public bool DirectoryExists(string path) => Run(() => DirExists(path));

        public IEnumerable<RemoteFileInfo> ListDirectory(string path, NameSearchCondition condition)
        {
            return Run(() => List(path).Where(i => condition == null || condition.Matches(i.Name)).ToList());
        }

        /// <summary>The item, or null when there is none.</summary>
        public RemoteFileInfo GetItemInfo(string path) => Run(() => Info(path));

        public bool FileExists(string path) => Run(() => Info(path) is RemoteFileInfo i && !i.IsDirectory);

        public void DeleteFile(string path) => Run(() => Remove(path));

        public void Rename(string oldPath, string newPath) => Run(() => Move(oldPath, newPath));

        /// <summary>Sends the whole file; returns the bytes sent.</summary>
        public long UploadFile(string localPath, string remotePath)
        {
            return Transfer(new[] { new FileInfo(localPath).Length }, () => SendFile(localPath, remotePath, false));
        }

        /// <summary>Sends the stream from its position to its end; returns the bytes sent.</summary>
        public long UploadFile(Stream source, string remotePath)
        {
            long length = source.CanSeek ? source.Length - source.Position : 0;
            return Transfer(new[] { length }, () => Send(source, remotePath, false, length));
        }

        /// <summary>Sends what the remote file lacks; returns the bytes sent.</summary>
        public long ResumeUploadFile(string localPath, string remotePath)
        {
            return Transfer(new[] { new FileInfo(localPath).Length }, () => SendFile(localPath, remotePath, true));
        }

        /// <summary>Fetches the whole file; returns the bytes fetched.</summary>
        public long DownloadFile(string remotePath, string localPath)
        {
            return Transfer(new[] { RemoteLength(remotePath) }, () => FetchFile(remotePath, localPath, false));
        }

        /// <summary>Fetches what the local file lacks; returns the bytes fetched.</summary>
        public long ResumeDownloadFile(string remotePath, string localPath)
        {
            return Transfer(new[] { RemoteLength(remotePath) }, () => FetchFile(remotePath, localPath, true));
        }

        /// <summary>
        /// Sends the named files of localDir into remoteDir. A cancel ends the batch: the statistics
        /// then count the files finished before it.
        /// </summary>
        public FileSystemTransferStatistics Upload(string localDir, bool recursive, string[] names, string remoteDir,
            TransferOptions options)
        {
            // A recursive batch throws in this stub, whereas the ComponentPro library also
            // transfers subfolders.
            if (recursive)
                throw new NotSupportedException("Only plain files are transferred.");
            var locals = names.Select(n => Path.Combine(localDir, n)).ToArray();
            var sizes = locals.Select(l => new FileInfo(l).Length).ToArray();
            bool resume = options != null && options.FileOverwriteMode == FileOverwriteMode.Resume;
            return Batch(sizes, i => SendFile(locals[i], FileSystemPath.Combine(remoteDir, names[i]), resume));
        }

        /// <summary>
        /// Fetches the named files of remoteDir into localDir (made if missing). A cancel ends the
        /// batch: the statistics then count the files finished before it.
        /// </summary>
        public FileSystemTransferStatistics Download(string remoteDir, bool recursive, string[] names, string localDir,
            TransferOptions options)
        {
            // A recursive batch throws in this stub, whereas the ComponentPro library also
            // transfers subfolders.
            if (recursive)
                throw new NotSupportedException("Only plain files are transferred.");
            Directory.CreateDirectory(localDir);
            var remotes = names.Select(n => FileSystemPath.Combine(remoteDir, n)).ToArray();
            var sizes = Run(() => remotes.Select(RemoteLength).ToArray());
            bool resume = options != null && options.FileOverwriteMode == FileOverwriteMode.Resume;
            return Batch(sizes, i => FetchFile(remotes[i], Path.Combine(localDir, names[i]), resume));
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
                Close();
        }

        // Protocol steps, supplied by Ftp and Sftp.
        protected abstract void Open(string host, int port, string userName, string password);
        protected abstract void Close();
        protected virtual void OnEncodingChanged()
        {
        }
        /// <summary>Called after a transfer was stopped by Cancel.</summary>
        protected virtual void OnCancelled()
        {
        }
        protected abstract void ChangeDirectory(string path);
        protected abstract void MakeDirectory(string path);
        protected abstract bool DirExists(string path);
        protected abstract IEnumerable<RemoteFileInfo> List(string path);
        protected abstract RemoteFileInfo Info(string path);
        protected abstract void Remove(string path);
        protected abstract void Move(string oldPath, string newPath);
        /// <summary>Writes source (read to its end) to the remote file, appended or as a new file.</summary>
        protected abstract void Put(Stream source, string remotePath, bool append);
        /// <summary>Writes the remote file from offset on into target.</summary>
        protected abstract void Get(string remotePath, long offset, Stream target);

        /// <summary>Wraps a stream given to Put or Get so that progress and cancel see its bytes.</summary>
        private Stream Watch(Stream stream, long offset)
        {
            operation.StartFile(offset);
            return new WatchedStream(stream, OnBytes);
        }

        private long RemoteLength(string remotePath)
        {
            var info = Info(remotePath);
            if (info == null)
                throw new FileNotFoundException("Remote file not found.", remotePath);
            return info.Length;
        }

        private long SendFile(string localPath, string remotePath, bool resume)
        {
            using (var file = new FileStream(localPath, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                long offset = 0;
                if (resume)
                {
                    var remote = Info(remotePath);
                    if (remote != null && remote.Length <= file.Length)
                        offset = remote.Length;
                }
                file.Position = offset;
                return Send(file, remotePath, offset > 0, file.Length);
            }
        }

        private long Send(Stream source, string remotePath, bool append, long length)
        {
            if (append && source.CanSeek && source.Position >= source.Length)
                return 0;
            var watched = Watch(source, source.CanSeek ? source.Position : 0);
            operation.FileLength = length;
            Put(watched, remotePath, append);
            return operation.FileSent;
        }

        private long FetchFile(string remotePath, string localPath, bool resume)
        {
            long remoteLength = RemoteLength(remotePath);
            long offset = 0;
            if (resume && File.Exists(localPath))
            {
                long localLength = new FileInfo(localPath).Length;
                if (localLength == remoteLength)
                    return 0;
                if (localLength < remoteLength)
                    offset = localLength;
            }
            using (var file = new FileStream(localPath, offset > 0 ? FileMode.Append : FileMode.Create, FileAccess.Write))
            {
                var watched = Watch(file, offset);
                operation.FileLength = remoteLength;
                Get(remotePath, offset, watched);
                return operation.FileSent;
            }
        }

        private long Transfer(long[] sizes, Func<long> transfer)
        {
            return Run(() =>
            {
                cancelRequested = false;
                operation = new Operation(sizes.Sum());
                long sent;
                try
                {
                    sent = transfer();
                }
                catch (Exception ex) when (cancelRequested)
                {
                    OnCancelled();
                    // The protocol library wraps the stop in its own exception.
                    if (ex is OperationCanceledException)
                        throw;
                    throw new OperationCanceledException("The transfer was cancelled.", ex);
                }
                operation.FinishFile();
                Report(true);
                return sent;
            });
        }

        private FileSystemTransferStatistics Batch(long[] sizes, Func<int, long> transfer)
        {
            return Run(() =>
            {
                cancelRequested = false;
                operation = new Operation(sizes.Sum());
                var stats = new FileSystemTransferStatistics { TotalFiles = sizes.Length };
                for (int i = 0; i < sizes.Length && !cancelRequested; i++)
                {
                    try
                    {
                        transfer(i);
                    }
                    catch (Exception) when (cancelRequested)
                    {
                        OnCancelled();
                        break;
                    }
                    operation.FinishFile();
                    stats.FilesProcessed++;
                    Report(true);
                }
                return stats;
            });
        }

        private void OnBytes(int count)
        {
            if (cancelRequested)
                throw new OperationCanceledException("The transfer was cancelled.");
            operation.Add(count);
            Report(false);
        }

        private void Report(bool always)
        {
            var handler = Progress;
            var op = operation;
            if (handler == null || op == null)
                return;
            var now = DateTime.UtcNow;
            if (!always && (now - op.LastReport).TotalMilliseconds < 100)
                return;
            op.LastReport = now;
            double seconds = Math.Max((now - op.Started).TotalSeconds, 0.001);
            double bytesPerSecond = op.Sent / seconds;
            long done = op.DoneBytes + op.FileBytes;
            handler(this, new FileSystemProgressEventArgs
            {
                FilesTransferred = op.FilesDone,
                Length = op.FileLength,
                BytesTransferred = op.FileBytes,
                BytesPerSecond = bytesPerSecond,
                Percentage = op.FileLength > 0 ? Math.Min(100.0, 100.0 * op.FileBytes / op.FileLength) : 100.0,
                TotalPercentage = op.TotalSize > 0 ? Math.Min(100.0, 100.0 * done / op.TotalSize) : 100.0,
                TotalSize = op.TotalSize,
                RemainingTime = bytesPerSecond > 0
                    ? TimeSpan.FromSeconds(Math.Max(0, op.TotalSize - done) / bytesPerSecond)
                    : TimeSpan.Zero,
            });
        }

        protected void Run(Action action)
        {
            Run(() =>
            {
                action();
                return 0;
            });
        }

        protected T Run<T>(Func<T> func)
        {
            Interlocked.Increment(ref busy);
            try
            {
                return func();
            }
            finally
            {
                Interlocked.Decrement(ref busy);
            }
        }

        private sealed class Operation
        {
            public Operation(long totalSize)
            {
                TotalSize = totalSize;
                Started = DateTime.UtcNow;
            }

            public long TotalSize { get; }
            public DateTime Started { get; }
            public DateTime LastReport { get; set; }
            public int FilesDone { get; private set; }
            public long DoneBytes { get; private set; }
            public long FileLength { get; set; }
            public long FileBytes { get; private set; }
            public long FileSent { get; private set; }
            public long Sent { get; private set; }

            public void StartFile(long offset)
            {
                FileBytes = offset;
                FileSent = 0;
            }

            public void Add(int count)
            {
                FileBytes += count;
                FileSent += count;
                Sent += count;
            }

            public void FinishFile()
            {
                FilesDone++;
                DoneBytes += Math.Max(FileLength, FileBytes);
                FileBytes = 0;
                FileSent = 0;
            }
        }

        /// <summary>Passes reads and writes on and tells each count of bytes.</summary>
        private sealed class WatchedStream : Stream
        {
            private readonly Stream inner;
            private readonly Action<int> onBytes;

            public WatchedStream(Stream inner, Action<int> onBytes)
            {
                this.inner = inner;
                this.onBytes = onBytes;
            }

            public override bool CanRead => inner.CanRead;
            public override bool CanSeek => inner.CanSeek;
            public override bool CanWrite => inner.CanWrite;
            public override long Length => inner.Length;

            public override long Position
            {
                get { return inner.Position; }
                set { inner.Position = value; }
            }

            public override int Read(byte[] buffer, int offset, int count)
            {
                int n = inner.Read(buffer, offset, count);
                if (n > 0)
                    onBytes(n);
                return n;
            }

            public override void Write(byte[] buffer, int offset, int count)
            {
                inner.Write(buffer, offset, count);
                onBytes(count);
            }

            public override void Flush() => inner.Flush();
            public override long Seek(long offset, SeekOrigin origin) => inner.Seek(offset, origin);
            public override void SetLength(long value) => inner.SetLength(value);
        }
    }
}
