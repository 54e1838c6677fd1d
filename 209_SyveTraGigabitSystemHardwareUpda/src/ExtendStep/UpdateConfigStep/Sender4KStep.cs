/*
 * Builds the sender-card update step for 4K products, choosing files by the port's extend type.
 * TryGetStepInfo first asks the device for that type and blocks until the answer arrives, then
 * CreateStep filters or reorders the package's file list in place and turns each remaining file
 * into a StepFileConfig. For a known type the list keeps files with ExtendNum 0 plus those for
 * that type, and type 255 keeps all files but sorts type-3 MCU files first. An unsupported type, a
 * failed query or any exception gives null.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Device;
using SyveTra.GigabitSystem.Device.Property;
using SyveTra.GigabitSystem.Log;
using SyveTra.Message.Client;
using System;
using System.Collections.Generic;
using System.Threading;

namespace SyveTra.GigabitSystem.HardwareUpdate.ExtendStep.UpdateConfigStep
{
    /// <summary>
    /// 发送发送卡数据(4K产品)
    /// </summary>
    class Sender4KStep : ConfigStepBase
    {
        /// <summary>
        /// Used only for the 4K type query, through the same proxy as the builder.
        /// </summary>
        DeviceHelper _devHelper = null;
        public Sender4KStep(ILCTServerBaseProxy proxy) : base(proxy)
        {
            _devHelper = new DeviceHelper(proxy);
        }

        public override UpdataStepInfo TryGetStepInfo(ScannerInfo deviceAddr, DataPackage dataPack)
        {
            int type = 0;
            // A failed query stops here, before the file list is touched.
            bool succ = GetExtendVersion(deviceAddr.PortName, out type);//目前只有3，5分辨率

            if(!succ)
            {
                SystemLogCtrl.Error(string.Format("stepcfg >>>> Get GetExtendVersion Error"));
                return null;
            }
            return CreateStep(deviceAddr, dataPack, type);
        }

        private UpdataStepInfo CreateStep(ScannerInfo deviceAddr, DataPackage dataPack, int exType = 0)
        {
            //指定分辨率
            //发送发送卡
            UpdataStepInfo updataStepInfo = new UpdataStepInfo();
            int fileIndex = 1;   //文件序号（用于监视升级进度）
            updataStepInfo.UpdateStep = new CommonUpdateStep();

            UpdateParam updateParam = new UpdateParam();
            updateParam.DeviceAddr = deviceAddr;
            updateParam.ServerProxy = _proxy;
            updateParam.DeviceTypes = DeviceTypes.SenderType;
            updateParam.FileConfigList = new List<StepFileConfig>();
            try
            {
                updateParam.BeforeStartCmd = dataPack.BeforeStartCmd != null ? dataPack.BeforeStartCmd.CommandConfig : null;
                updateParam.EndSendCmd = dataPack.EndSendCmd != null ? dataPack.EndSendCmd.CommandConfig : null;
                // Module ID 4355 accepts only types 3, 5 and 255; other modules also accept type 0
                // and any other value below 255.
                if (dataPack.ModuleID == 4355.ToString())
                {
                    switch (exType)
                    {
                        case 3:
                            // E.g. files with ExtendNum 0, 3 and 5 leave only 0 and 3 for type 3.
                            dataPack.FileConfigInfoList.RemoveAll(s => s.ExtendNum != 3 && s.ExtendNum != 0);
                            break;
                        case 5:
                            dataPack.FileConfigInfoList.RemoveAll(s => s.ExtendNum != 5 && s.ExtendNum != 0);
                            break;
                        case 255:
                            // This comparer moves type-3 MCU files to the front; the order among
                            // the other files is not kept.
                            dataPack.FileConfigInfoList.Sort((a, b) => 
                            {
                                int ka = (a.ExtendNum == 3 && a.IsMCUFile) ? 0 : 1;
                                int kb = (b.ExtendNum == 3 && b.IsMCUFile) ? 0 : 1;
                                return ka.CompareTo(kb);
                            });
                            break;
                        default:
                            // Returning here skips the file loop, so the caller gets no step for
                            // this module and type.
                            return null;
                    }
                }
                else
                {
                    if (exType < 255)//按照分辨率配置升级文件
                    {
                        // Type 0 is handled like type 3, keeping files with ExtendNum 0 or 3.
                        if (exType == 0 || exType == 3)//4K分辨率和本地分辨率把之间走
                        {
                            dataPack.FileConfigInfoList.RemoveAll(s => s.ExtendNum != 0 && s.ExtendNum != 3);
                        }
                        else
                        {
                            // E.g. type 5 keeps files with ExtendNum 0 or 5.
                            dataPack.FileConfigInfoList.RemoveAll(s => s.ExtendNum != 0 && s.ExtendNum != exType);
                        }
                    }
                    else if (exType == 255)//分辨率未知时把mcu文件顺序排在fpga前面
                    {
                        dataPack.FileConfigInfoList.Sort((a, b) =>
                        {
                            // E.g. a type-3 MCU file has key 0 and a type-3 non-MCU file has key
                            // 1, so only the MCU file moves forward.
                            int ka = (a.ExtendNum == 3 && a.IsMCUFile) ? 0 : 1;
                            int kb = (b.ExtendNum == 3 && b.IsMCUFile) ? 0 : 1;
                            return ka.CompareTo(kb);
                        });
                    }
                    else
                    {
                        // Any type above 255 is rejected.
                        return null;
                    }
                }

                
                // Builds from the filtered or sorted list, so indexes follow its new order.
                dataPack.FileConfigInfoList.ForEach(s =>
                {
                    StepFileConfig temp = new StepFileConfig();
                    temp.SinglePacketLength = _proxy.EquipmentTable[deviceAddr.PortName].MaxCommuPackageSize;
                    temp.CommandConfig = s.CommandConfig;
                    temp.IsSupportBroadcast = s.IsSupportBroadcast;
                    temp.IsFileAddrNoIncrease = s.IsFileAddrNoIncrease;
                    temp.CommandConfig.RemoveAll(a => a.CmdFromNoneType == HWCmdValue.CMD_FROMNONETYPE_FROMNONE_GENERAL);
                    temp.FileIndex = fileIndex;
                    temp.FilePath = HardwareFileHandle.GetTampHardwareFilePath(s.FileName);
                    updateParam.FileConfigList.Add(temp);
                    fileIndex++;
                });
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(string.Format("stepcfg >>>> Get CommonUpdateStep Error：{0}", ex.Message));
                return null;
            }
            updataStepInfo.UpdateParam = updateParam;
            return updataStepInfo;
        }

        /// <summary>
        /// 获取分辨率类型，3-3840
        /// </summary>
        /// <param name="portName"></param>
        /// <returns></returns>
        private bool GetExtendVersion(string portName , out int type)
        {
            // Stays -1 if the callback never runs, which happens when the query call itself fails.
            int tType = -1;
            var locker = new AutoResetEvent(false);
            bool res = false;
            // The callback records the type and result and releases the wait below.
            if (!this._devHelper.GetCurruntPort4KTypes(portName, new Device4KTypesCallback((object s, TypeResult i) =>
            {
                tType = i.ExistType;
                res = i.result;
                locker.Set();
            })))
            {
                res = false;
                // Signals here too; otherwise WaitOne would block for good when the query is not
                // sent.
                locker.Set();
            }
            // Waits with no timeout, so the calling thread is held until the callback fires.
            locker.WaitOne();
            type = tType;
            return res;
        }
    }
}
