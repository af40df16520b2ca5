// Stand-in for ComponentPro.Net.Sftp of the ComponentPro libraries (paid, not served here): an
// SFTP client, handing on to SSH.NET (password login). The transfer logic is in
// ComponentPro.IO.RemoteFileSystem.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ComponentPro.IO;
using Renci.SshNet;
using Renci.SshNet.Common;
using Renci.SshNet.Sftp;

namespace ComponentPro.Net
{
    public class Sftp : RemoteFileSystem
    {
        private SftpClient client;

        public override bool IsConnected => client != null && client.IsConnected;

        protected override int DefaultPort => 22;

        protected override void Open(string host, int port, string userName, string password)
        {
            Close();
            var info = new ConnectionInfo(host, port, userName, new PasswordAuthenticationMethod(userName, password))
            {
                Timeout = TimeSpan.FromMilliseconds(Timeout),
                Encoding = Encoding,
            };
            client = new SftpClient(info)
            {
                OperationTimeout = TimeSpan.FromMilliseconds(Timeout),
            };
            client.Connect();
        }

        protected override void Close()
        {
            if (client == null)
                return;
            try
            {
                if (client.IsConnected)
                    client.Disconnect();
            }
            finally
            {
                client.Dispose();
                client = null;
            }
        }

        protected override void ChangeDirectory(string path) => Client.ChangeDirectory(Full(path));

        protected override void MakeDirectory(string path) => Client.CreateDirectory(Full(path));

        protected override bool DirExists(string path)
        {
            var item = Find(path);
            return item != null && item.IsDirectory;
        }

        protected override IEnumerable<RemoteFileInfo> List(string path)
        {
            return Client.ListDirectory(Full(path))
                .Where(f => f.Name != "." && f.Name != ".." && !f.IsSymbolicLink)
                .Select(ToInfo)
                .ToList();
        }

        protected override RemoteFileInfo Info(string path)
        {
            var item = Find(path);
            return item == null ? null : ToInfo(item);
        }

        protected override void Remove(string path) => Client.DeleteFile(Full(path));

        protected override void Move(string oldPath, string newPath) => Client.RenameFile(Full(oldPath), Full(newPath));

        protected override void Put(Stream source, string remotePath, bool append)
        {
            using (var remote = Client.Open(Full(remotePath), append ? FileMode.Append : FileMode.Create, FileAccess.Write))
            {
                source.CopyTo(remote);
            }
        }

        protected override void Get(string remotePath, long offset, Stream target)
        {
            using (var remote = Client.OpenRead(Full(remotePath)))
            {
                remote.Seek(offset, SeekOrigin.Begin);
                remote.CopyTo(target);
            }
        }

        private SftpClient Client
        {
            get
            {
                if (client == null || !client.IsConnected)
                    throw new InvalidOperationException("Not connected.");
                return client;
            }
        }

        /// <summary>
        /// SSH.NET resolves a relative path below a folder only when the file exists, so every
        /// path is made absolute from the working directory first.
        /// </summary>
        private string Full(string path)
        {
            if (string.IsNullOrEmpty(path))
                return Client.WorkingDirectory;
            path = path.Replace('\\', '/');
            return path.StartsWith("/") ? path : Client.WorkingDirectory.TrimEnd('/') + "/" + path;
        }

        private ISftpFile Find(string path)
        {
            try
            {
                return Client.Get(Full(path));
            }
            catch (SftpPathNotFoundException)
            {
                return null;
            }
        }

        private static RemoteFileInfo ToInfo(ISftpFile file)
        {
            return new RemoteFileInfo
            {
                Name = file.Name,
                LastWriteTime = file.LastWriteTime,
                Length = file.IsDirectory ? 0 : file.Length,
                IsDirectory = file.IsDirectory,
            };
        }
    }
}
