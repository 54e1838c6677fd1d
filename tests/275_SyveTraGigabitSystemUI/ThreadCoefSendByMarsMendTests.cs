extern alias UI275;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using Nova.IO.Port;
using Nova.Message.Common;
using SyveTra.Message.Client;
using Tests.LCTCommandManager;
using UI275::SyveTra.GigabitSystem.UI;
using UI275::SyveTra.GigabitSystem.UI.CoefUploadNew.CoefUploadThread;
using UI275::SyveTra.GigabitSystem.UI.Model;
using Xunit;

namespace Tests.SyveTraGigabitSystemUI275
{
    public class ThreadCoefSendByMarsMendTests
    {
        /// <summary>
        /// A 4 x 2 card with only its left half selected goes out row by row; the card rejects the
        /// first row and takes the second. The card must stay among the failed ones.
        /// </summary>
        [Fact]
        public void PartialCardWithAFailedEarlierRowIsNotReportedAsSent()
        {
            var proxy = new CoefWriteProxy { AckFor = pack => pack.Tag.EndsWith("-0") ? (byte)1 : (byte)0 };
            var sender = new ThreadCoefSendByMars { ServerProxy = proxy };
            ProtocolEncapsulationSendDataResultChangedEventArgs result = null;
            var done = new ManualResetEvent(false);
            sender.ProtocolEncapsulationSendDataResultChanged += (s, e) => { result = e; done.Set(); };
            sender.Start();

            var card = new QueueCorrectionCofeOriginal("COM1", 0, 0, 0, 0x1000, new byte[2 * 2 * 2], 4, 2,
                new Rectangle(0, 0, 2, 2), 2, true, true);
            sender.EnqueueTask(card);

            Assert.True(done.WaitOne(20000));
            sender.Dispose();
            Assert.Equal(2, proxy.Writes.Count);
            Assert.True(result.ResultData);
            Assert.Empty(result.SuccessData);
            Assert.Single(result.FailData);
        }
    }

    /// <summary>Answers every write from another thread with the ack code AckFor gives; an exception
    /// thrown by the reply handler is kept in Errors.</summary>
    internal class CoefWriteProxy : AckProxy
    {
        public Func<PackageRequestWriteData, byte> AckFor = pack => 0;
        public List<Exception> Errors = new List<Exception>();
        public int Replies;

        public override bool SendRequestWriteData(PackageRequestWriteData pack)
        {
            lock (Writes) { Writes.Add(pack); }
            byte ack = AckFor(pack);
            new Thread(() =>
            {
                pack.AckCode = ack;
                pack.PackResult = PackageResults.ok;
                pack.CommResult = CommResults.Ok;
                try { pack.OnCompletePackageRequest(this, new CompletePackageRequestEventArgs(pack)); }
                catch (Exception ex) { lock (Errors) { Errors.Add(ex); } }
                Interlocked.Increment(ref Replies);
            }).Start();
            return true;
        }
    }
}
