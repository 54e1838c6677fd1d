using System.Collections.Generic;
using RalsaTia.Diagnostics;
using Xunit;

namespace Tests.RalsaTiaDiagnostics
{
    public class DiagnosticsMethodsTests
    {
        [Fact]
        public void ReportsEveryUnsetItem()
        {
            var items = new[]
            {
                new KeyValuePair<string, object>("AddRow", new object()),
                new KeyValuePair<string, object>("AddColumn", null),
                new KeyValuePair<string, object>("GetCell", null),
            };
            Assert.False(DiagnosticsMethods.CheckIEnumerableAnyNotNull(items, out var msg));
            Assert.Equal(new[] { "AddColumn", "GetCell" }, msg.Split(new[] { '\r', '\n' }, System.StringSplitOptions.RemoveEmptyEntries));
            Assert.True(DiagnosticsMethods.CheckIEnumerableAnyNotNull(new[] { items[0] }, out msg));
            Assert.Equal("", msg);
        }
    }
}
