using System;
using System.Diagnostics;
using System.IO;
using FirebirdSql.Data.FirebirdClient;

namespace FieldDiary.Tests
{
    /// <summary>
    /// A fresh FiDi database for a test: made by makedb.sh from FiDi.sql in the test's folder,
    /// which becomes the current folder (DBConnection opens "FiDi" there with the embedded engine).
    /// </summary>
    public static class TestDb
    {
        public static void Fresh()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            Environment.CurrentDirectory = dir;
            // Pooled attachments keep the old file open
            DBLibrary.DBConnection.Connection = null;
            FbConnection.ClearAllPools();
            File.Delete(Path.Combine(dir, "FiDi"));
            Process p = Process.Start(new ProcessStartInfo("sh", "makedb.sh .") { UseShellExecute = false, WorkingDirectory = dir, RedirectStandardOutput = true });
            p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            if (p.ExitCode != 0)
                throw new Exception("makedb.sh failed: " + p.ExitCode);
        }
    }
}
