using System;
using System.IO;
using DBLibrary;
using FieldDiary.Tests;
using FirebirdSql.Data.FirebirdClient;
using Xunit;
using Xunit.Abstractions;

namespace DBLibrary.Tests
{
    public class ProbeTests
    {
        ITestOutputHelper o;
        public ProbeTests(ITestOutputHelper o) { this.o = o; }
        long Count()
        {
            DBConnection.Connect();
            var c = new FbCommand("select count(*) from tbl_ErrorLog", DBConnection.Connection);
            long n = (long)c.ExecuteScalar();
            DBConnection.Disconnect();
            return n;
        }
        [Fact]
        public void Probe()
        {
            TestDb.Fresh();
            var dal = new ErrorHandlerDAL();
            Assert.Equal(1, dal.Write("Info", "n", "d", "t", DateTime.Now));
            string bk = Path.GetFullPath("x.gbk");
            File.Delete(bk);
            Backup.ScheduleBackup(bk, null);
            o.WriteLine("gbk " + new FileInfo(bk).Length);
            dal.Write("Info", "n2", "d", "t", DateTime.Now);
            Assert.Equal(2L, Count());
            try { Backup.DoRestore(bk); } catch (Exception e) { o.WriteLine("restore1 " + e); }
            o.WriteLine("after restore " + Count());
            DBConnection.Connection=null;
            if (DBConnection.Connect()) { FbConnection.ClearPool(DBConnection.Connection); DBConnection.Connection=null; }
            dal.Write("Info", "n3", "d", "t", DateTime.Now);
            o.WriteLine("after write " + Count());
            try { Backup.DoRestore(bk); } catch (Exception e) { o.WriteLine("restore2 " + e); }
            o.WriteLine("after restore2 " + Count());
            string src; o.WriteLine("copy " + Backup.CopyFile(out src) + " src " + src);
        }
    }
}
