/*
 * Gives each test class its own Firebird database. It walks up from the test binary's folder to
 * the folder that holds db/create.sh and creates a temp folder with a unique name. It then runs
 * db/start.sh and db/create.sh with the new .fdb path, and opens a DbConnectionModulFirebird as
 * SYSDBA. The password comes from the server's password file. Dispose clears the client connection
 * pools and then deletes the folder, and it ignores any failure.
 */
using System;
using System.Diagnostics;
using System.IO;
using MeldaVex.DBLoader;

namespace Tests
{
    /// <summary>
    /// A fresh Firebird database made by db/create.sh from db/ in a temp folder (the server is
    /// started by test.sh through db/start.sh).
    /// </summary>
    public class DbFixture : IDisposable
    {
        public DbFixture()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (root != null && !File.Exists(Path.Combine(root, "db", "create.sh")))
                root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
            // The "N" format writes the GUID as 32 hex digits with no hyphens. This gives a folder
            // name that does not clash with other fixtures running at the same time.
            Folder = Path.Combine(Path.GetTempPath(), "dbtest_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            string fdb = Path.Combine(Folder, "test.fdb");
            // Both script paths are put in quotes so that folders with spaces still work. The
            // server is started before create.sh tries to connect to it.
            Run("bash", "\"" + Path.Combine(root, "db", "start.sh") + "\"");
            Run("bash", "\"" + Path.Combine(root, "db", "create.sh") + "\" \"" + fdb + "\"");
            Params = new DbParams { DbFile = fdb, Username = "SYSDBA", Password = ReadPassword() };
            DbConn = new DbConnectionModulFirebird(Params);
        }

        public string Folder { get; }

        public DbParams Params { get; }

        public DbConnectionModulFirebird DbConn { get; }

        private static string ReadPassword()
        {
            // Expects a line like ISC_PASSWORD="secret" and strips the key and the surrounding
            // quotes. If no line matches, it returns null, and the connection is then opened
            // without a password.
            foreach (var line in File.ReadAllLines("/etc/firebird/3.0/SYSDBA.password"))
                if (line.StartsWith("ISC_PASSWORD="))
                    return line.Substring("ISC_PASSWORD=".Length).Trim('"');
            return null;
        }

        private static void Run(string file, string args)
        {
            // Standard error is read to the end before WaitForExit. This way a script that writes
            // a lot of errors cannot block on a full pipe. A non-zero exit code throws with that
            // text.
            var p = Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardError = true });
            string err = p.StandardError.ReadToEnd();
            p.WaitForExit();
            if (p.ExitCode != 0)
                throw new InvalidOperationException(file + " " + args + ": " + err);
        }

        public void Dispose()
        {
            try
            {
                // Pooled connections to the test database are released first, so they no longer
                // hold it when the folder is deleted. Any error is swallowed, so a cleanup failure
                // cannot fail a test.
                FirebirdSql.Data.FirebirdClient.FbConnection.ClearAllPools();
                Directory.Delete(Folder, true);
            }
            catch (Exception)
            {
            }
        }
    }
}
