extern alias UI275;
using System.Drawing;
using System.Threading;
using UI275::SyveTra.GigabitSystem.UI.CoefUploadNew.CoefUploadThread;
using UI275::SyveTra.GigabitSystem.UI.Model;
using Xunit;

namespace Tests.SyveTraGigabitSystemUI275
{
    public class ThreadCoefSendByMarsForModuleMendTests
    {
        /// <summary>
        /// A module whose selection is the left half of a 4 x 2 card goes out row by row and the
        /// card takes both rows: the reply to the first row is handled without an exception and
        /// the module is counted as sent.
        /// </summary>
        [Fact]
        public void ModuleSentRowByRowIsHandledAndCountedOnce()
        {
            var proxy = new CoefWriteProxy();
            var sender = new ThreadCoefSendByMarsForModule { ServerProxy = proxy, ModuleCount = 1 };
            int sent = -1;
            sender.ProtocolEncapsulationSendDataResultChanged += (s, e) => sent = e.SuccessModuleList.Count;
            sender.Start();

            sender.EnqueueTask(new QueueCorrectionCofeOriginal("COM1", 0, 0, 0, 0x1000, new byte[2 * 2 * 2], 4, 2,
                new Rectangle(0, 0, 2, 2), 2, true, true, 0, "M1"));

            SpinWait.SpinUntil(() => Volatile.Read(ref proxy.Replies) == 2, 20000);
            sender.IDispose();
            Assert.Equal(2, proxy.Writes.Count);
            Assert.Empty(proxy.Errors);
            Assert.Empty(sender.GetFailModuleList());
            Assert.Equal(1, sent);
        }
    }
}
