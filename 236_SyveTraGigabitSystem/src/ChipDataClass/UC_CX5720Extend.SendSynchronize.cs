using System.Threading;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public partial class UC_CX5720Extend
    {
        /// <summary>
        /// 同步下发：向当前通讯口下的所有扫描板广播写寄存器数据，等待应答（最多5000毫秒）；
        /// 应答码为0且通讯、打包结果都成功时返回true（同CFD955B等页面的同步下发）
        /// </summary>
        private bool SendSynchronizeCmdToScaner(uint address, byte[] data)
        {
            if (ServerProxy == null || data == null)
            {
                return false;
            }
            bool isSuccess = false;
            AutoResetEvent auto = new AutoResetEvent(false);
            PackageRequestWriteData request = new PackageRequestWriteData(SelectedPortName,
               254, SystemAddress.SENDER_BROADCAST_ADDRESS, 1,
               SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, (ushort)(address >> 16), (ushort)address, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
               null, false, data, data.Length, null,
               (object sender, CompletePackageRequestEventArgs e) =>
               {
                   isSuccess = e.Request.AckCode == 0 && e.Request.CommResult == Nova.IO.Port.CommResults.Ok && e.Request.PackResult == PackageResults.ok;
                   auto.Set();
               });
            if (!ServerProxy.SendRequestWriteData(request))
            {
                return false;
            }
            if (!auto.WaitOne(5000))
            {
                return false;
            }
            return isSuccess;
        }
    }
}
