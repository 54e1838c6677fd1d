using System.Collections.Generic;
using Nova.Xml.Serialization;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Monitor;
using Xunit;

namespace Tests.Monitor032
{
    public class CompleteRefreshSenderDviEventArgsTests
    {
        [Fact]
        public void RefreshResult_KeepsOnlyPortsWithData()
        {
            var retry = new SerializableDictionary<string, List<byte>> { { "COM1", new List<byte> { 0 } }, { "COM2", new List<byte>() } };
            var status = new SerializableDictionary<string, List<WorkStatusType>> { { "COM1", new List<WorkStatusType>() }, { "COM3", new List<WorkStatusType> { default(WorkStatusType) } } };
            var args = new CompleteRefreshSenderDviEventArgs(true, retry, status, null, null, null,
                new SerializableDictionary<string, List<string>>(), new SerializableDictionary<string, List<int>>(), new SerializableDictionary<string, List<List<bool>>>());

            Assert.True(args.IsRefreshSuccess);
            Assert.Equal(new[] { "COM1" }, args.RetrySenderInfos.Keys);
            Assert.Equal(new[] { "COM3" }, args.StatusDic.Keys);
            Assert.NotSame(status["COM3"], args.StatusDic["COM3"]);
            Assert.Null(args.RefreshRateDic);
        }
    }
}
