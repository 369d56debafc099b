using System;
using System.Diagnostics;
using System.IO;
using FirebirdSql.Data.FirebirdClient;

namespace FieldDiary.Tests
{
    /// <summary>
    /// A fresh FiDi database for a test: a copy of one made by makedb.sh from FiDi.sql, in the test's
    /// folder, which becomes the current folder (DBConnection opens "FiDi" there with the embedded engine).
    /// </summary>
    public static class TestDb
    {
        static int count;

        public static void Fresh()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            Environment.CurrentDirectory = dir;
            if (DBLibrary.DBConnection.Connection != null)
                DBLibrary.DBConnection.Disconnect();
            DBLibrary.DBConnection.Connection = null;
            FbConnection.ClearAllPools();
            string template = Path.Combine(dir, "template", "FiDi");
            string prefix = "FiDi." + Process.GetCurrentProcess().Id + ".";
            if (count == 0)
            {
                // A lock folder of this process's own: lock files that a killed run left behind can
                // carry the name (the inode) of a new database file, and the engine then waits forever.
                string locks = Path.Combine(Path.GetTempPath(), "fidi-locks-" + Process.GetCurrentProcess().Id);
                Directory.CreateDirectory(locks);
                Environment.SetEnvironmentVariable("FIREBIRD_LOCK", locks);
                // copies left by earlier test runs
                foreach (string old in Directory.GetFiles(dir, "FiDi.*"))
                    if (Path.GetFileName(old).Length > 5 && char.IsDigit(Path.GetFileName(old)[5]))
                        File.Delete(old);
                File.Delete(template);
                Process p = Process.Start(new ProcessStartInfo("sh", "makedb.sh template .") { UseShellExecute = false, WorkingDirectory = dir, RedirectStandardOutput = true });
                p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                if (p.ExitCode != 0)
                    throw new Exception("makedb.sh failed: " + p.ExitCode);
            }
            // The used file is kept under another name rather than deleted: the engine names its lock
            // files after the file's inode, and a new file must not get the inode of one it still knows.
            string db = Path.Combine(dir, "FiDi");
            if (File.Exists(db))
                File.Move(db, Path.Combine(dir, prefix + (++count)));
            else
                count++;
            File.Copy(template, db);
        }
    }
}
