/*
 * Reads the 512-byte scan board property block from address 0x02000000 of the first linked scanner
 * and hands the parsed result to the caller. The whole read runs on a pool task. It reports
 * Success with the parsed ScanBoardProperty, and Fail when no scanner is linked or the reply is
 * missing, invalid or the wrong length. Any exception in the task is reported as Exception. The
 * same raw bytes are also passed to two chip group hardware readers.
 */
using SyveTra.GigabitSystem.Assistant;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipGroupManager;
using SyveTra.LCTCommandManager.ServerProxy;
using SyveTra.Message.Client;
using Nova.Message.Common;
using System;
using System.Threading.Tasks;

namespace SyveTra.LCTCommandManager.Manager
{
    /// <summary>
    /// 读取扫描模组属性的管理类
    /// </summary>
    internal class ReadScanBPropertyManager : ManagerBase
    {

        /// <summary>
        /// 扫描板属性读取结构类
        /// </summary>
        private readonly ReadDataStruct r_SBDataReadStruct = new ReadDataStruct(0x02000000u, 512, "r_SBDataReadStruct");
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="serverProxy">服务代理者</param>
        /// <param name="managerBaseInfo">管理者相关信息</param>
        internal ReadScanBPropertyManager(ILCTServerBaseProxy serverProxy, ManagerBaseInfo managerBaseInfo)
            : base(serverProxy, managerBaseInfo)
        {

        }


        /// <summary>
        /// 读取扫描板属性
        /// </summary>
        /// <param name="completeReadSBEventHandler"></param>
        public void ReadScanBoardProperty(CompleteReadSBEventHandler completeReadSBEventHandler)
        {
            try
            {
                Task.Factory.StartNew(() =>
                {
                    try
                    {
                    // Only the first linked scanner is read. Its ScanIndex is set to 0 on the
                    // returned copy of its broadcast address.
                    ScannerAddr scannerAddr = FirstLinkedScanner();

                    if (scannerAddr != null)
                    {
                        scannerAddr.ScanIndex = 0;
                        PackageBase package = ServerProxyHelper.ReadScannerData(_serverProxy, scannerAddr, r_SBDataReadStruct);
                        // The reply must pass VerifyRequestPackageIsOk and be a read-data package.
                        // Any other reply falls through to Fail.
                        if (SyveTra.GigabitSystem.Assistant.Assistant.VerifyRequestPackageIsOk(package, false) && package is PackageRequestReadData)
                        {
                            var packageRequestRead = (PackageRequestReadData)package;
                            // Only a full 512-byte block is parsed. A shorter or longer reply is
                            // treated as failure rather than partly decoded.
                            if (packageRequestRead.Data != null && packageRequestRead.Data.Length == 512)
                            {
                                ScanBoardProperty scanBoardProperty = new ScanBoardProperty();
                                scanBoardProperty.FromArray(packageRequestRead.Data);
                                // The raw block is also passed to the chip group and decode chip
                                // group hardware readers. Both calls finish before the Success
                                // callback runs.
                                ChipGroupManagerCore.Hardware.PackageReader(packageRequestRead.Data);
                                DecodeChipGroupManagerCore.Hardware.DecodePackageReader(packageRequestRead.Data);
                                completeReadSBEventHandler(new ReadSBArgs(OrderResults.Success, scanBoardProperty));
                                return;
                            }
                        }
                    }
                    // Reached when no scanner is linked or the reply fails any of the checks
                    // above.
                    completeReadSBEventHandler(new ReadSBArgs(OrderResults.Fail));
                    }
                    catch (Exception)
                    {
                        completeReadSBEventHandler(new ReadSBArgs(OrderResults.Exception));
                    }
                });
            }
            catch (Exception)
            {
                // Exceptions raised while starting the task are reported as Exception.
                completeReadSBEventHandler(new ReadSBArgs(OrderResults.Exception));
            }
        }
    }
}
