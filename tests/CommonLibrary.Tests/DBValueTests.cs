using System;
using CommonLibrary;
using Xunit;

namespace CommonLibrary.Tests
{
    public class DBValueTests
    {
        [Fact]
        public void GuidStoredAsTextIsRead()
        {
            Guid g = Guid.Empty;
            Guid expected = Guid.NewGuid();
            Assert.True(DBValue.GetData(expected.ToString(), ref g));
            Assert.Equal(expected, g);
        }
    }
}
