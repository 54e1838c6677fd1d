/*
 * Sends data to controller equipment and reads data back through singleton services; only the
 * XXController connection mode makes a call, and the two parallel modes fall through without one.
 * The write paths base64-encode a byte payload and pass the first equipment's IP address, plus the
 * ids of all targeted equipment, to the XCenter service; the package-based writes then call
 * WaitTime. The read paths fill port and scan-board indices from the equipment, build a request,
 * send it through the self-test tool controller and base64-decode the reply. Shared state lives in
 * SelectedEquipmentManager: its connection mode, selected list and IsBroadcast flag, which each
 * package-based read sets to false. Exceptions are logged and become false or null, except in the
 * address-based reads, which have no try block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Common.Log;
using Nova.DMLayer.Common;
using Nova.DMLayer.Common.Data;
using Nova.SampleFrameWork.Common;
using BRARARIO.ControllerMode;
using BRARARIO.ControllerMode.Equipment;
using BRARARIO.ControllerMode.XxController;
using BRARARIO.ControllerNetworkLayer;
using BRARARIO.ControllerNetworkLayer.XCenter;

namespace Nova.SILayer.HardwareWrapper.HWConfigAccessor
{
    using Singleton;

    /// <summary>
    /// 硬件访问服务
    /// </summary>
    public class DataAccessor : AbstractService<DataAccessor>
    {

        /// <summary>
        /// 下发数据
        /// </summary>

        public bool SendData(PackageRequest package)
        {
            // Stays false for ParallelScreen, ParallelController and unknown modes, so only the
            // XXController send can make it true.
            bool result = false;
            try
            {
                // The mode comes from the shared selection, not from the package.
                var equipmentConnectionMode = NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentConnectionMode;
                switch (equipmentConnectionMode)
                {
                    case EquipmentConnectionMode.ParallelScreen:
                        break;
                    case EquipmentConnectionMode.ParallelController:
                        break;
                    case EquipmentConnectionMode.XXController:
                        var ids = new List<ulong>();
                        // Every selected id goes into one request, but only the first item's IP
                        // address is the target. For example, three selected devices give three
                        // ids and one address.
                        NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentList.ForEach(r => ids.Add(r.Id));
                        // The package's DataThree bytes travel as base64 text. An empty selected
                        // list makes the [0] index throw here, and the catch turns that into
                        // false.
                        result = NormalSingleton<XCenterService>.Instance.MxPutBinAsyncXCenter(
                            NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentList?[0].IpAddress, ids,
                            Convert.ToBase64String(package.DataThree), true);
                        break;
                    default:
                        break;
                }
                // Runs for every mode, even when nothing was sent. The method's return value
                // reflects only the send call, not the outcome of this wait.
                WaitTime(package, NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentList[0]);
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog(new MsgInfo
                {
                    Caption = @"DataAccessor.SendData",
                    Content = @"下发参数异常" + ex.Message + "\n" + ex.StackTrace
                });
                // Any exception, including one thrown inside WaitTime, gives false.
                return false;
            }
            return result;
        }
        /// <summary>
        /// 下发数据
        /// </summary>

        public bool SendData(PackageRequest package,List<AbstractEquipment> listEquipment, bool isBroadcast=false)
        {
            var result = false;

            // This guard makes the [0] indexing at the send and at the wait safe from empty input.
            if(listEquipment == null || listEquipment.Count==0)
            {
                return false;
            }
            try
            {
                // The mode still comes from the shared selection, even though the target list is
                // passed in.
                var equipmentConnectionMode = NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentConnectionMode;
                switch (equipmentConnectionMode)
                {
                    case EquipmentConnectionMode.ParallelScreen:
                        break;
                    case EquipmentConnectionMode.ParallelController:
                        break;
                    case EquipmentConnectionMode.XXController:
                        var ids = new List<ulong>();
                        // The ids come from the passed list, not from the selected list.
                        listEquipment.ForEach(r => ids.Add(r.Id));
                        result = NormalSingleton<XCenterService>.Instance.MxPutBinAsyncXCenter(listEquipment?[0].IpAddress, ids,
                            Convert.ToBase64String(package.DataThree), true);
                        break;
                    default:
                        break;
                }
                // The wait uses the first item of listEquipment.
                WaitTime(package, listEquipment[0]);
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog(new MsgInfo
                {
                    Caption = @"DataAccessor.SendData2",
                    Content = @"下发参数异常" + ex.Message + "\n" + ex.StackTrace
                });

                // An exception gives false, the same result the early return gives for a null or
                // empty list.
                result = false;
            }
            return result;
        }

        /// <summary>
        /// 下发二进制数据
        /// </summary>
        /// <returns></returns>
        public bool SendBinData(byte[] data,EquipmentConnectionMode equipment ,bool isBoardCast = false)
        {
            // Starts as false, so ParallelScreen, ParallelController and unknown modes return false
            // without sending anything.
            bool result = false;
            // The check is needed because the XXController branch indexes [0] of the selected
            // list.
            if (NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentList == null ||
                NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentList.Count == 0)
            {
                return false;
            }
            try
            {
                // Unlike SendData, the mode is taken from the parameter rather than from the
                // shared selection. No WaitTime follows this send.
                var equipmentConnectionMode = equipment;
                switch (equipmentConnectionMode)
                {
                    case EquipmentConnectionMode.ParallelScreen:
                        break;
                    case EquipmentConnectionMode.ParallelController:
                        break;
                    case EquipmentConnectionMode.XXController:
                        var ids = new List<ulong>();
                        NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentList.ForEach(r => ids.Add(r.Id));
                        result = NormalSingleton<XCenterService>.Instance.MxPutBinAsyncXCenter(NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentList[0].IpAddress, ids,
                            Convert.ToBase64String(data), true);
                        break;
                    default:
                        break;
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog(new MsgInfo
                {
                    Caption = @"DataAccessor.SendBinData",
                    Content = @"下发参数异常" + ex.Message + "\n" + ex.StackTrace
                });

                result = false;
            }
            return result;
        }
        /// <summary>
        /// 读取数据
        /// </summary>
        public byte[] ReadData(PackageRequest package)
        {
            // Resets the shared flag before every read, so it is false after this call whatever it
            // was before.
            NormalSingleton<SelectedEquipmentManager>.Instance.IsBroadcast = false;
            byte[] result = null;
            try
            {
                var equipmentConnectionMode = NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentConnectionMode;
                switch (equipmentConnectionMode)
                {
                    case EquipmentConnectionMode.ParallelScreen:
                        break;
                    case EquipmentConnectionMode.ParallelController:
                        break;
                    case EquipmentConnectionMode.XXController:
                        // The first selected equipment is the read target.
                        var eq = NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentList[0];
                        // A value of -1 means the index is taken from the equipment; any other
                        // value set by the caller is kept. For example, PortIndex -1 with OutputId
                        // 2 becomes 2. The package is changed in place, so a reused package keeps
                        // the filled values.
                        if (package.PortIndex == -1)
                        {
                            package.PortIndex = (int)eq.OutputId;
                        }

                        if (package.ScanBoardIndex == -1)
                        {
                            package.ScanBoardIndex = (int)eq.Index;
                        }
                        var data = MXDataHelpher.GetData(package);
                        // The cast throws for equipment that is not an MxControllerEquipment, and
                        // the catch turns that into null. A null CabinetInfo gives SubCardId 0.
                        data.SubCardId = ((MxControllerEquipment)eq).CabinetInfo?.OutputCardID ?? 0;
                        // The controller replies with base64 text, which is decoded into the
                        // returned bytes.
                        result = Convert.FromBase64String(NormalSingleton<XxControllerSelfTestToolController>.Instance.GetV1(eq.IpAddress, data));
                        break;
                    default:
                        // An unknown mode is logged and returns null. The parallel modes return
                        // null without any log entry.
                        throw new System.Exception("错误的国产控制器模式");
                }
                // Pauses for SleepTime milliseconds after the read, in every mode that did not
                // throw.
                if (package.SleepTime > 0)
                {
                    Thread.Sleep(package.SleepTime);
                }
            }
            catch (System.Exception ex)
            {
              
                LogHelper.WriteLog(@"DataAccessor.ReadData", ex,PathEnum:PathEnum.异常);
                return null;
            }
            return result;
        }
        /// <summary>
        /// 读取数据
        /// </summary>
        public byte[] ReadData(PackageRequest package, AbstractEquipment equipment)
        {
            // Like the single-argument overload, this clears the shared broadcast flag before
            // reading.
            NormalSingleton<SelectedEquipmentManager>.Instance.IsBroadcast = false;
            byte[] result = null;
            try
            {
                var equipmentConnectionMode = NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentConnectionMode;
                switch (equipmentConnectionMode)
                {
                    case EquipmentConnectionMode.ParallelScreen:
                        break;
                    case EquipmentConnectionMode.ParallelController:
                        break;
                    // Overwrites both indices from the equipment every time, with no -1 check.
                    // SubCardId is left as GetData built it.
                    case EquipmentConnectionMode.XXController:
                        package.PortIndex = (int)equipment.OutputId;
                       
                        package.ScanBoardIndex = (int)equipment.Index;
                        // The address comes from the given equipment, but the mode is still taken
                        // from the shared selection.
                        result = Convert.FromBase64String(NormalSingleton<XxControllerSelfTestToolController>.Instance.GetV1(equipment.IpAddress, MXDataHelpher.GetData(package)));
                        break;
                    default:
                        throw new System.Exception("错误的国产控制器模式");
                }
                if (package.SleepTime > 0)
                {
                    Thread.Sleep(package.SleepTime);
                }
            }
            catch (System.Exception ex)
            {

                LogHelper.WriteLog(@"DataAccessor.ReadData", ex, PathEnum: PathEnum.异常);
                return null;
            }
            return result;
        }

        /// <summary>
        /// 读取数据
        /// </summary>
        /// <remarks>
        /// 和ReadData区别：不受广播状态的影响
        /// </remarks>
        public byte[] ReadData2(PackageRequest package, AbstractEquipment equipment)
        {
            NormalSingleton<SelectedEquipmentManager>.Instance.IsBroadcast = false;
            byte[] result = null;
            try
            {
                // The mode comes from the equipment itself. An unknown mode hits default and
                // returns null without throwing or logging.
                switch (equipment.ConnectionMode)
                {
                    case EquipmentConnectionMode.ParallelScreen:
                        break;
                    case EquipmentConnectionMode.ParallelController:
                        break;
                    case EquipmentConnectionMode.XXController:
                        package.PortIndex = (int)equipment.OutputId;
                        
                        package.ScanBoardIndex = (int)equipment.Index;
                        // Unlike ReadData, this passes 150000 as a third argument to GetV1.
                        result = Convert.FromBase64String(NormalSingleton<XxControllerSelfTestToolController>.Instance.GetV1(equipment.IpAddress, MXDataHelpher.GetData(package), 150000));
                        break;
                    default:
                        break;
                }
                if (package.SleepTime > 0)
                {
                    Thread.Sleep(package.SleepTime);
                }
            }
            catch (System.Exception ex)
            {
                // The exception is logged as message and stack text rather than as the exception
                // object.
                LogHelper.WriteLog(@"ReadData2：", ex.Message + ex.StackTrace);
                return null;
            }
            return result;
        }


        /// <summary>
        /// 读取扫描板的数据
        /// </summary>
        /// <param name="address">地址</param>
        /// <param name="length">长度</param>
        /// <returns>返回的值</returns>
        public byte[] ReadData(int address, int length)
        {
            byte[] result = null;


            // The address is cast to uint, so negative values format as two's complement; -1 gives
            // "ffffffff". Odd-length hex is padded with a leading zero, so 0x1A3 gives "1a3" and
            // then "01a3".
            string value = Convert.ToString((uint)address, 16);


            if (value.Length % 2 != 0)
            {
                value = '0' + value;
            }

            // The cast to ushort wraps lengths above 65535; 70000 becomes 4464, which is "1170".
            // The request below still receives the original int length.
            string length2 = Convert.ToString((ushort)length, 16);

            if (length2.Length % 2 != 0)
            {
                length2 = '0' + length2;
            }

            // No try block here, so an empty selected list throws to the caller.
            AbstractEquipment eq = NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentList[0];
            // The arguments are, in order: port from OutputId, scan board from Index, the address
            // as uint, the length, and two zeros.
            SelfTestReadRequestV1 reqv1 = new SelfTestReadRequestV1((int)eq.OutputId, (int)eq.Index,
                (uint)address, length, 0, 0);

            var v1 = NormalSingleton<XxControllerSelfTestToolController>.Instance.GetV1(eq.IpAddress, reqv1);

            // A null reply leaves the result null instead of being decoded.
            if (v1 != null)
            {
                result = Convert.FromBase64String(v1);
            }

            return result;
        }

        /// <summary>
        /// 读取扫描板的数据
        /// </summary>
        /// <param name="address">地址</param>
        /// <param name="length">长度</param>
        /// <returns>返回的值</returns>
        public byte[] ReadData(int address, int length, AbstractEquipment equipment)
        {
            byte[] result = null;


            // Formats the hex address the same way as the overload that reads from the selected
            // equipment.
            string value = Convert.ToString((uint)address, 16);


            if (value.Length % 2 != 0)
            {
                value = '0' + value;
            }

            string length2 = Convert.ToString((ushort)length, 16);

            if (length2.Length % 2 != 0)
            {
                length2 = '0' + length2;
            }

            // The equipment is used directly, so a null argument throws a NullReferenceException
            // to the caller.
            AbstractEquipment eq = equipment;
            SelfTestReadRequestV1 reqv1 = new SelfTestReadRequestV1((int)eq.OutputId, (int)eq.Index,
                (uint)address, length, 0, 0);

            // Any exception from the controller call or the base64 decode reaches the caller,
            // because nothing catches it.
            var v1 = NormalSingleton<XxControllerSelfTestToolController>.Instance.GetV1(eq.IpAddress, reqv1);

            if (v1 != null)
            {
                result = Convert.FromBase64String(v1);
            }

            return result;
        }


        #region 私有方法

        /// <summary>
        /// 判断扫描板是否进入响应的工作状态，如果超时则退出
        /// </summary>
        /// <param name="package"></param>
        /// <param name="equipment"></param>
        private static bool WaitTime(PackageRequest package, AbstractEquipment equipment)
        {
            // A Timeout of 0 or less skips the scanner check. Otherwise Timeout is turned into a
            // count as Timeout / 100 + 1, so 250 gives 3 and 1000 gives 11; 100 and 100 are passed
            // as the next two arguments.
            if (package.Timeout > 0)
            {
                if (!Nova.SampleFrameWork.Common.NormalSingleton<PollingScannerAccessor>.Instance.CheckOneScannerState(package.Timeout / 100 + 1, 100, 100, equipment))
                {
                    // A failed check returns before the AfterTimeout sleep, so that pause is
                    // skipped.
                    return false;
                }
            }

            // This sleep, in milliseconds, also runs when no scanner check was made.
            if (package.AfterTimeout > 0)
            {
                Thread.Sleep(package.AfterTimeout);
            }

            // True means the check passed or was skipped.
            return true;
        }
        #endregion 私有方法
    }
}
