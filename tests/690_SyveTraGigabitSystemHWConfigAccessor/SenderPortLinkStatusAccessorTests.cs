using System.Collections.Generic;
using System.Threading;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.Message.Client;
using Tests.HWConfigAccessor;
using Xunit;

namespace Tests.SenderPortLinkStatus
{
    public class SenderPortLinkStatusAccessorTests
    {
        [Fact]
        public void ASecondRead_IsAnsweredOnce_NotByTheRepliesOfTheFirst()
        {
            var card = new CardMemory("COM1", 1);
            card.Table["COM1"].EquipmentInfoList = new List<EquipmentInfo> { new EquipmentInfo { ModuleID = (ushort)NSCardType.Controller } };
            var accessor = new SenderPortLinkStatusAccessor(card);
            var hold = new ManualResetEvent(false);
            var drained = new ManualResetEvent(false);
            int firstAnswers = 0, secondAnswers = 0;

            // The card answers nothing until both reads are sent, as when 读取 is clicked again before the first answer.
            card.SendRequestReadData(new PackageRequestReadData("COM1", 0xFE, 0, 0, 0, 0, 0, 0, 0, 1000, "hold", 1, null, (s, e) => hold.WaitOne()));
            Assert.True(accessor.GetAllSenderPortStatus(list => firstAnswers++));
            Assert.True(accessor.GetAllSenderPortStatus(list => secondAnswers++));
            card.SendRequestReadData(new PackageRequestReadData("COM1", 0xFE, 0, 0, 0, 0, 0, 0, 0, 1000, "drained", 1, null, (s, e) => drained.Set()));
            hold.Set();

            Assert.True(drained.WaitOne(5000));
            Assert.Equal(0, firstAnswers);
            Assert.Equal(1, secondAnswers);
        }
    }
}
