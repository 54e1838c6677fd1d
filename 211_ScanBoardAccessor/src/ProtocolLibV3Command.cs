/*
 * Builds PackageRequestV3 register writes (data bytes, scan-board address, sleep and timeout
 * values) for the receiver card's scan boards. Depending on the isSaveFile flag, it either sends
 * them at once through dataAccessor or collects them in binPackAge. Single-setting methods such as
 * brightness, test frame, gamma and mode switches each wrap one or a few writes. The batch methods
 * (SendScanBord, SetMutiModeData, SendFrequencyData, SendScanBordSmartParam) set isSaveFile, clear
 * binPackAge and run a fixed order of helper steps whose SendPackage calls only append to the
 * list; they then log it through SaveCommand and deliver it as one bin image or package by
 * package, with a connection check before and after. The isSaveFile flag, binPackAge and the card
 * singleton are shared by all methods, so a batch must finish and clear isSaveFile before any
 * direct send can reach the device.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Configuration;
using Nova.SampleFrameWork.Common;
using ProtocalLibComomon;
using Nova.DMLayer.Object.ChipManager;
using System.Threading;
using ThirdGenProtocolLib;
using Nova.DMLayer.Common;
using BRARARIO.ControllerMode;
using BRARARIO.ControllerMode.Equipment;
using Nova.SILayer.InternalObject;
using Nova.SILayer.HardwareWrapper;
using Common.Params;
using Common.Public.Enums;
using ChipCommon.Interfaces;
using PDLayer.Bin;
using ControllerLib;
using Nova.DMLayer.Object;
using ScanBoardAccessor.Opration;
using Nova.DMLayer.Object.ModuleFlash;
using Commom.Helper;
using System.Diagnostics;
using Nova.SILayer.CommunicationProtocol;
using Nova.DMLayer.Object.TemperatureCalibration;
using Nova.SampleFrameWork.Utilities;
using Common.ImageQuality.CommonData;
using Nova.DMLayer.Object.DisplayParam;
using Nova.DMLayer.Object.ScanBoard;
using Nova.DMLayer.Object.ScanBoard.Mode;
using Nova.SILayer.HardwareWrapper.HWConfigAccessor;
using BRARARIO.ControllerNetworkLayer;
using TBSGamma;

namespace ScanBoardAccessor
{
    /// <summary>
    /// 扫描板通信
    /// </summary>
    public class ProtocolLibV3Command : IParamCommand
    {
        #region 静态Member

        /// <summary>
        /// Only read by SendThermal, which puts a positive value into bytes 1 and 2 of its thermal
        /// block; zero or a negative value leaves the default there. Set through SendFixVlaue.
        /// </summary>
        public float FixValue { get; set; }
        /// <summary>
        /// Taken from the SendScanBoardParameters singleton once, when this object is created.
        /// Every direct send and every final batch delivery goes through this field, so it keeps
        /// the accessor that existed at construction time.
        /// </summary>
        public IDataAccessor dataAccessor = SendScanBoardParameters.Instance.Accessor;
        /// <summary>
        /// Batch queue filled by SendPackage while isSaveFile is true. Each batch method clears it
        /// at the start and reads it at the end for logging and delivery; after an NCP-mode return
        /// it still holds the built commands.
        /// </summary>
        public List<PackageRequestV3> binPackAge = new List<PackageRequestV3>();
        /// <summary>
        /// Mode flag for SendPackage: when true, packages are appended to binPackAge and
        /// (PackageResult)255 comes back instead of a device result, so return values inside a
        /// batch carry no meaning. Every batch path sets it false before its own deliveries; a
        /// direct-send method called while it is still true is only queued.
        /// </summary>
        public bool isSaveFile = false;
        public byte[] RGBdata = new byte[4];

        /// <summary>
        /// Read from the CommonConstValue singleton on each access, so every use sees the current
        /// receiver card; most methods dereference it without a null check and need it set before
        /// they run.
        /// </summary>
        public ReceiverCard card
        {
            get
            {
                return CommonConstValue.Instance.ReceiverCardInstance;
            }
        }

        /// <summary>
        /// 是否保存command
        /// </summary>
        public bool IsSaveCMD
        {
            // Reads the SaveCommand app setting on every access. A missing key makes ToString
            // throw and a non-boolean value makes bool.Parse throw; both are caught and give
            // false, so command logging is off unless the setting parses as true.
            get
            {
                try
                {
                    return bool.Parse(ConfigurationManager.AppSettings["SaveCommand"].ToString());
                }
                catch
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// 保存文件位置
        /// </summary>
        public string CommandFile
        {
            get
            {
                // Folder for the command logs; SaveCommand creates it when missing and joins file
                // names to it with a backslash.
                return ConstPathValue.CMDFilePath;
            }
        }

        /// <summary>
        /// 导出数据长度 防止data过长
        /// </summary>
        public int CommandDataLength
        {
            get
            {
                // Read on every access; a missing or non-numeric setting falls back to 256.
                // SaveCommand compares each package's data length against it, so under the default
                // a 300-byte package is logged with an empty Data field but its length still
                // shown.
                try
                {
                    return int.Parse(ConfigurationManager.AppSettings["CommandDataLength"].ToString());
                }
                catch
                {
                    return 256;
                }
            }
        }

        #endregion


        #region 发送亮度固定数据
        /// <summary>
        /// 发送亮度固定数据
        /// </summary>
        /// <param name="data"></param>
        public void SendFixVlaue(float data)
        {
            // Only stores the value; nothing is sent until SendThermal builds its parameter block
            // during a SendScanBord batch.
            FixValue = data;
        }
        #endregion

        #region 发送Nomal亮度
        /// <summary>
        /// 发送Nomal亮度
        /// </summary>
        /// <param name="brightPercent"></param>
        /// <returns></returns>
        public PackageResult SendNomalBright(float brightPercent)
        {
            // Scales the percentage to a 12-bit value. For 50: 50 × 4095 / 100 = 2047.5, truncated
            // to 2047 (0x7FF). The first write carries the upper 8 bits (0x7F) and the second the
            // lower 4 bits moved into the upper nibble ((0x7FF << 4) & 0xff = 0xF0). For 100 the
            // bytes are 0xFF and 0xF0.
            uint bright = (uint)((brightPercent * 4095 / 100d));

            SendPackage(GetPackage(new byte[] { (byte)((bright >> 4) & 0xff) }, 0x2000001, 0, 0, 0), true, null, false, 2000);

            // The card's stored brightness is updated between the two writes; its exceptions are
            // swallowed, so a missing card path does not stop the second write.
            SetCardBrightness(brightPercent);

            // Only the result of the second write is returned; the first is discarded. When called
            // inside a batch, as SendScanBord and SetMutiModeData do, both writes are queued and
            // 255 comes back.
            return SendPackage(GetPackage(new byte[] { (byte)((bright << 4) & 0xff) }, 0x20001E6, 0, 0, 0), true, null, false, 2000);
        }

        #endregion

        #region 发送伽玛

        /// <summary>
        /// 发送伽玛
        /// </summary>
        /// <param name="gammaValue"></param>
        /// <param name="inCabinet"></param>
        /// <returns></returns>
        public PackageResult SendGamma(double gammaValue, bool inCabinet)
        {
            // Without a receiver card there is nothing to build the gamma table from, so the
            // request is rejected before any send.
            if (card == null)
            {
                return PackageResult.RequestParameterException;
            }

            // Passes a 2000 ms client timeout instead of SendGammaInfo's 30000 ms default.
            return SendGammaInfo(gammaValue, inCabinet, 2000);
        }
        #endregion

        #region 发送测试画面
        /// <summary>
        /// 测试画面
        /// </summary>
        /// <param name="testValue"></param>
        public PackageResult SendTestFrame(byte testValue)
        {
            // A one-argument call binds to this overload rather than the one below, because C#
            // prefers the candidate that needs no default parameter values. This one always
            // targets the public device.
            return SendPackage(GetPackage(new byte[] { testValue }, 0x2000101, 0, 0, 0), true, null, false, 2000);
        }

        /// <summary>
        /// 窄带化设置，会更改发送数据至设备情况
        /// </summary>
        /// <param name="testValue"></param>
        /// <param name="listEquip">需要发送的设备信息</param>
        /// <param name="isBroad">是否是广播</param>
        /// <returns></returns>
        public PackageResult SendTestFrame(byte testValue, List<AbstractEquipment> listEquip = null, bool isBroad = false)
        {
            // Same register and value as the overload above, but the target comes from listEquip
            // and isBroad, with the public-device flag forced false.
            return SendPackage(GetPackage(new byte[] { testValue }, 0x2000101, 0, 0, 0), false, listEquip, isBroad, 2000);
        }

        /// <summary>
        /// 正式呈现画面
        /// </summary>
        /// <returns></returns>
        public PackageResult SendNomalTestFrame()
        {
            // A single zero byte to the test-frame register; zero is also the value the batch
            // methods write there when they close.
            return SendPackage(GetPackage(new byte[1], 0x2000101, 0, 0, 0), true, null, false, 2000);
        }

        /// <summary>
        /// 正式呈现画面
        /// </summary>
        /// <returns></returns>
        public PackageResult SendNomalTestFrame(List<AbstractEquipment> listEquip = null, bool isBroad = false)
        {
            // A call with no arguments binds to the parameterless overload above; this one is
            // chosen only when a list or broadcast flag is passed, and then it never targets the
            // public device.
            return SendPackage(GetPackage(new byte[1], 0x2000101, 0, 0, 0), false, listEquip, isBroad, 2000);
        }

        /// <summary>
        /// 黑色画面
        /// </summary>
        /// <param name="isBlack">是不是黑画面</param>
        /// <returns></returns>
        public PackageResult SendBlackTestFrame(bool isBlack)
        {
            // Writes 0xff or 0x00 to register 0x2000100; SetKillMode writes the same two values to
            // the same register.
            if (isBlack)
            {
                return SendPackage(GetPackage(new byte[] { 0xff }, 0x2000100, 0, 0, 0), true, null, false, 2000);
            }
            else
            {
                return SendPackage(GetPackage(new byte[1], 0x2000100, 0, 0, 0), true, null, false, 2000);
            }
        }

        /// <summary>
        /// 锁定画面
        /// </summary>
        /// <param name="isLock"></param>
        /// <returns></returns>
        public PackageResult SendLockTestFrame(bool isLock)
        {
            // Same 0xff/0x00 pattern as SendBlackTestFrame, on register 0x2000102.
            if (isLock)
            {
                return SendPackage(GetPackage(new byte[] { 0xff }, 0x2000102, 0, 0, 0), true, null, false, 2000);
            }
            else
            {
                return SendPackage(GetPackage(new byte[1], 0x2000102, 0, 0, 0), true, null, false, 2000);
            }
        }
        #endregion

        #region 发送频率
        public PackageResult SendFrequency(int frequency)
        {
            // Divides by 8 and rounds with Math.Round's default to-even rule. 16000 gives 2000
            // (0x7D0), 12 gives 1.5 → 2, and 20 gives 2.5 → 2.
            int freq = (int)Math.Round(frequency / 8f, 0);
            var param = BitConverter.GetBytes(freq);
            // Only the three low bytes are sent, in BitConverter's host byte order (D0 07 00 for
            // 2000 on a little-endian host), so bits above 24 after the division are dropped.
            byte[] data = new byte[3] { param[0], param[1], param[2] };

            // The result of this write is ignored; only the data write below decides whether the
            // final step runs.
            SendPackage(GetPackage(new byte[] { 0x05 }, 0x0200010C, 0, 0, 0), true, null, false, 2000);

            PackageResult result = SendPackage(GetPackage(data, 0x0200010D, 0, 0, 0), true, null, false, 2000);

            if (result == PackageResult.OK)
            {
                // The 20 ms pause and the zero write to 0x10000C1 happen only when the data write
                // reported OK; otherwise that failure result is returned.
                System.Threading.Thread.Sleep(20);
                return SendPackage(GetPackage(new byte[1], 0x10000C1, 0, 0, 0), true, null, false, 2000);
            }

            return result;
        }

        #endregion

        #region 发送扫描板参数

        /// <summary>
        /// 发送扫描板参数
        /// </summary>
        /// <param name="isNCP"></param>
        /// <param name="isPublicD"></param>
        /// <param name="listEquip"></param>
        /// <param name="isBroad"></param>
        /// <returns></returns>

        public PackageResult SendScanBord(bool isNCP = false, bool isPublicD = true, List<AbstractEquipment> listEquip = null, bool isBroad = false)
        {
            // From here on, every SendPackage call is queued, including those inside helper
            // methods and SendNomalBright. The target arguments passed to those calls are not
            // used, because delivery at the end uses this method's own isPublicD, listEquip and
            // isBroad.
            isSaveFile = true;
            binPackAge.Clear();
            // The batch opens with 0x20 to the test-frame register and 0 to 0x10000C6, and closes
            // with 1 to 0x10000C6 and 0 to the test-frame register; new steps belong between these
            // brackets.
            SendPackage(GetPackage(new byte[] { 0x20 }, 0x2000101, 50, 0, 0), isPublicD, listEquip, isBroad, 30 * 1000);

            SendPackage(GetPackage(new byte[1], 0x10000C6, 50, 0, 0), isPublicD, listEquip, isBroad, 30 * 1000);


            // Needs a non-null card and an in-range SelectChipModelIndex. Each cast gives null
            // when the selected chip lacks that interface, and each helper below checks its chip
            // argument and skips its part on null.
            IChipCommon chip = card.ChipList[card.SelectChipModelIndex] as IChipCommon;
            var chip2 = card.ChipList[card.SelectChipModelIndex] as ICommunication2;
            var chip3 = card.ChipList[card.SelectChipModelIndex] as IChipBPExtendCommunication;

            // Both brightness registers are zeroed early in the batch; SendNomalBright near the
            // end queues the card's stored brightness for the same two registers.
            SendPackage(GetPackage(new byte[1], 0x2000001, 0, 0, 0), isPublicD, listEquip, isBroad, 30 * 1000);
            SendPackage(GetPackage(new byte[1], 0x20001E6, 0, 0, 0), isPublicD, listEquip, isBroad, 30 * 1000);

            // Two fixed bytes to 0x20004A2; SendScanBordSmartParam queues the same write at the
            // same point of its batch.
            SendPackage(GetPackage(new byte[]{ 0x00, 0x40},0x20004A2, 0, 0, 0), isPublicD, listEquip, isBroad, 30 * 1000);


            // SetMutiModeData and SendScanBordSmartParam call this same pair with different
            // boolean arguments; here all flags are false.
            var allCalcDatas = NormalSingleton<ScanBoardOperate>.Instance.GetAllScanDBSendData(card, false, false);
            NormalSingleton<ScanBoardOperate>.Instance.ScanDBSendPackageList(allCalcDatas, false, false);

            // When the list is null, Count gives null and i < null is false, so the loop is
            // skipped instead of throwing. Each record supplies its own data, address and three
            // timing values.
            for (var i = 0; i < NormalSingleton<ThirdGenerationScanBoardAccessorNew>.Instance.ScanBoardRecordNoSendParamsList?.Count; i++)
            {
                SendPackage(
                    GetPackage(NormalSingleton<ThirdGenerationScanBoardAccessorNew>.Instance.ScanBoardRecordNoSendParamsList[i].ParamsData,
                    NormalSingleton<ThirdGenerationScanBoardAccessorNew>.Instance.ScanBoardRecordNoSendParamsList[i].ScanBdAddr,
                    NormalSingleton<ThirdGenerationScanBoardAccessorNew>.Instance.ScanBoardRecordNoSendParamsList[i].DelayMillisecond,
                    NormalSingleton<ThirdGenerationScanBoardAccessorNew>.Instance.ScanBoardRecordNoSendParamsList[i].OverMillisecond,
                    NormalSingleton<ThirdGenerationScanBoardAccessorNew>.Instance.ScanBoardRecordNoSendParamsList[i].AfterOverMillisecond, 0),
                    isPublicD, listEquip, isBroad, 30 * 1000
                    );
            }

            //发数据

            if (ConstFunctionList.Instance.IsSupportHighBitDepth)
            {
                // Queues the fifteen packages built by FormateVonversion; a null table makes it
                // return null, and then this step is skipped without failing the batch.
                var gammaTable = GammaCommon.Instance.GetGammaTable();
                var packageList = FormateVonversion(gammaTable);
                if (packageList != null)
                {
                    foreach (var package in packageList)
                    {
                        // The target defaults here do not matter, since in batch mode SendPackage
                        // stores only the package.
                        SendPackage(package, true);
                    }
                }
            }

            // Helper order: NCP space blocks, then the frequency pre-step with the chip blocks,
            // the BP extension blocks, the decode blocks and the frequency post-step.
            // SetMutiModeData uses the same order, and SendFrequencyData uses the subset it needs.
            SetNcpSpace(isPublicD, listEquip, isBroad);

            SetSetp1(chip, chip2, isPublicD, listEquip, isBroad);

            SetSetpBPDataGroupExtend(chip3, isPublicD, listEquip, isBroad);

            SetDecodeParam(chip);

            SetSetp2(chip, isPublicD, listEquip, isBroad);

            //过载灰阶下发物理行数据

            NormalSingleton<ReceiverCardOperate>.Instance.GetRealPhysicalGroup(out List<byte> data, card.ConstData.CabinetConstructionInfo);

            // Queues the physical group bytes that GetRealPhysicalGroup returns through its out
            // list, with a 100 ms sleep; ToArray needs that list to be non-null.
            SendPackage(GetPackage(data.ToArray(), 0x24000000, 100, 0, 0), isPublicD, listEquip, isBroad, 30 * 1000);

            // Queued after the physical-group write; a null list skips the loop, as with the
            // record list above.
            for (var i = 0; i < NormalSingleton<ThirdGenerationScanBoardAccessorNew>.Instance.BigDataNoSendParamsList?.Count; i++)
            {
                SendPackage(
                    GetPackage(NormalSingleton<ThirdGenerationScanBoardAccessorNew>.Instance.BigDataNoSendParamsList[i].ParamsData,
                    NormalSingleton<ThirdGenerationScanBoardAccessorNew>.Instance.BigDataNoSendParamsList[i].ScanBdAddr,
                    NormalSingleton<ThirdGenerationScanBoardAccessorNew>.Instance.BigDataNoSendParamsList[i].DelayMillisecond,
                    NormalSingleton<ThirdGenerationScanBoardAccessorNew>.Instance.BigDataNoSendParamsList[i].OverMillisecond,
                    NormalSingleton<ThirdGenerationScanBoardAccessorNew>.Instance.BigDataNoSendParamsList[i].AfterOverMillisecond, 0),
                    isPublicD, listEquip, isBroad, 30 * 1000);
            }


            //热失衡
            byte flag = (card.TempCalibrationInfo.IsThermaCalEn || card.TemperatureCalibrationInfoNew?.IsSwitch == true) ? (byte)0x51 : (byte)0x50;
            // thermaSwitch starts from the card's ThermaCalEn byte and only bit 1 is changed: set
            // when low-gray correction is enabled, cleared otherwise. ThermaCalEn 0x01 becomes
            // 0x03 or stays 0x01.
            var thermaSwitch = card.TempCalibrationInfo.ThermaCalEn;
            if (card?.ConstData?.CabinetConstructionInfo?.PropertySet?.FourthCorrectParameter?.LowGrayCorrectEn == true)
            {
                thermaSwitch = (byte)(0x2 | thermaSwitch);
            }
            else
            {
                thermaSwitch = (byte)(0xfd & thermaSwitch);
            }
            // Legacy calibration block: runs only when the old TempCalibrationInfo has switching
            // enabled and non-empty Data, and sends only the first entry of the decompressed
            // dictionary.
            if (this.card.TempCalibrationInfo != null && this.card.TempCalibrationInfo.IsSwitchEnable && this.card.TempCalibrationInfo.Data != null && this.card.TempCalibrationInfo.Data.Length != 0)
            {
                TemperatureCalibrationInfo temperatureCalibrationInfo = this.card.TempCalibrationInfo;
                Dictionary<string, byte[]> dictionary = ZipUtils.DecompressionData(temperatureCalibrationInfo.Data, null, null);
                if (dictionary.Count > 0)
                {
                    SendPackage(GetPackage(new byte[] { thermaSwitch }, 33554937, 100, 0, 0), isPublicD, listEquip, isBroad, 30 * 1000);       // 发送控制信号 清0
                    SendPackage(GetPackage(new byte[] { temperatureCalibrationInfo.ThermaCalBlendPara }, 33554938, 100, 0, 0), isPublicD, listEquip, isBroad, 30 * 1000); // 写配置流程参数
                    // The same address gets 0x05 before the table and 0 after the four-byte
                    // command, so the table and that command sit between the two writes.
                    SendPackage(GetPackage(new byte[] { 0x05 }, 16777333, 100, 0, 0), isPublicD, listEquip, isBroad, 30 * 1000);
                    SendPackage(GetPackage(dictionary.ElementAt(0).Value, 738197504, 100, 0, 0), isPublicD, listEquip, isBroad, 30 * 1000);
                    SendPackage(GetPackage(new byte[]
                    {
                        5,
                        1,
                        0,
                        0
                    }, 1023410226, 0, 0, 0), isPublicD, listEquip, isBroad, 30 * 1000);
                    SendPackage(GetPackage(new byte[1], 16777333, 100, 0, 0), isPublicD, listEquip, isBroad, 30 * 1000);
                    SendPackage(GetPackage(new byte[]
                    {
                        192
                    }, 1157628416, 100, 0, 0), isPublicD, listEquip, isBroad, 30 * 1000);


                }

                // Runs in NCP mode whenever the legacy data check above passed, even if the
                // dictionary was empty. The delay grows with Width × Height, is quartered, and is
                // raised to 1000 ms when smaller.
                if (isSaveFile && isNCP)
                {
                    var delaytime = (int)(card.VarData.Width * card.VarData.Height * 16 / 65535 * 380) + (int)(card.VarData.Width * card.VarData.Height * 16 / 255 * 0.3);//试出来的
                    delaytime = delaytime / 4;  //再除4 是因为这些数据并不是均匀分布在每个间隔的时间空间

                    if (delaytime < 1000)
                    {
                        delaytime = 1000;
                    }

                    if (delaytime > 100000)
                    {
                        delaytime = 10000;
                    }

                    //仓里DelayMs如果是0，会有问题，跳钢琴线，现在设3000ms
                    SendPackage(GetPackage(new byte[]
                    {
                        0x00
                    }, 16777384, delaytime, 1000 * 3, 0), isPublicD, listEquip, isBroad, 30 * 1000);
                }

            }

            // SendThermal writes 0x20001F9 itself. The write to the same register near the end of
            // this method is queued later, so its value is the last one sent to that register.
            SendThermal(isPublicD, listEquip, isBroad);

            // The module flash layout is queued after the thermal parameters.
            SetFlashPackage(isPublicD, listEquip, isBroad);


            // The null checks guard only the fan settings; the low-gray and thermal steps around
            // them use their own null-conditional checks.
            if (card != null
               && card.ConstData != null
               && card.ConstData.CabinetConstructionInfo != null
               && card.ConstData.CabinetConstructionInfo.PropertySet != null
               && card.ConstData.CabinetConstructionInfo.PropertySet.FunctionFlagPropertySet != null
               )
            {
                // SwitchState 0, 1 and 2 map to 0x05, 0x01 and 0x08 on 0x200018F. Any other value
                // sends no switch command, but the speed and the two temperatures below are still
                // queued.
                if (card.ConstData.CabinetConstructionInfo.PropertySet.FunctionFlagPropertySet.IsXinYaSheng)
                {
                    switch (card.ConstData.CabinetConstructionInfo.PropertySet.FunctionFlagPropertySet.SwitchState)
                    {
                        case 0: //风扇控制开关状态
                            SendPackage(GetPackage(new byte[] { 0x05 }, 0x200018F, 0, 0, 0), isPublicD, listEquip, isBroad, 30 * 1000);
                            break;
                        case 1: //风扇控制开关状态
                            SendPackage(GetPackage(new byte[] { 0x01 }, 0x200018F, 0, 0, 0), isPublicD, listEquip, isBroad, 30 * 1000);
                            break;
                        case 2: //风扇控制开关状态
                            SendPackage(GetPackage(new byte[] { 0x08 }, 0x200018F, 0, 0, 0), isPublicD, listEquip, isBroad, 30 * 1000);
                            break;
                    }
                    SendPackage(GetPackage(new byte[] { card.ConstData.CabinetConstructionInfo.PropertySet.FunctionFlagPropertySet.SpeedLevel }, 0x2000105, 0, 0, 0), isPublicD, listEquip, isBroad, 30 * 1000);
                    // Start and stop temperatures are doubled before the byte cast, so a StartFan
                    // of 40 is sent as 80.
                    SendPackage(GetPackage(new byte[] { (byte)(card.ConstData.CabinetConstructionInfo.PropertySet.FunctionFlagPropertySet.StartFan * 2) }, 0x200019E, 0, 0, 0), isPublicD, listEquip, isBroad, 30 * 1000);//启动温度
                    SendPackage(GetPackage(new byte[] { (byte)(card.ConstData.CabinetConstructionInfo.PropertySet.FunctionFlagPropertySet.StopFan * 2) }, 0x200019F, 0, 0, 0), isPublicD, listEquip, isBroad, 30 * 1000);//停止温度

                }
                else
                {
                    // Two-byte form on a different register: the first byte is StopFan cast to
                    // byte, and the second is what FloatHelper.DecimalToByte returns for the same
                    // value.
                    SendPackage(GetPackage(new byte[] { (byte)this.card.ConstData.CabinetConstructionInfo.PropertySet.FunctionFlagPropertySet.StopFan, FloatHelper.DecimalToByte(this.card.ConstData.CabinetConstructionInfo.PropertySet.FunctionFlagPropertySet.StopFan) }, 0x200049F, 0, 0, 0), isPublicD, listEquip, isBroad, 30 * 1000);
                }
            }


            if (card?.ConstData?.CabinetConstructionInfo?.PropertySet?.FourthCorrectParameter?.LowGrayCorrectEn == true)
            {
                // Both branches write the same three registers. 0x200049E and 0x10000C7 get 0x05
                // when low-gray correction is on and 0 when off, while 0x1000090 always gets 0x01
                // with a 5000 ms timeout and a 500 ms after-timeout.
                SendPackage(GetPackage(new byte[] { 0x5 }, 0x200049E, 0, 0, 0), isPublicD, listEquip, isBroad, 30 * 1000);

                SendPackage(GetPackage(new byte[] { 0x05 }, 0x10000C7, 0, 2000, 100), isPublicD, listEquip, isBroad, 30 * 1000);

                SendPackage(GetPackage(new byte[] { 0x01 }, 0x1000090, 0, 5000, 500), isPublicD, listEquip, isBroad, 30 * 1000);
            }
            else
            {
                SendPackage(GetPackage(new byte[1], 0x200049E, 0, 0, 0), isPublicD, listEquip, isBroad, 30 * 1000);

                SendPackage(GetPackage(new byte[1], 0x10000C7, 0, 2000, 100), isPublicD, listEquip, isBroad, 30 * 1000);

                SendPackage(GetPackage(new byte[] { 0x01 }, 0x1000090, 0, 5000, 500), isPublicD, listEquip, isBroad, 30 * 1000);
            }

            // Merges the two thermal values computed earlier: thermaSwitch 0x03 with flag 0x51
            // gives 0x53, and 0x01 with 0x50 gives 0x51.
            SendPackage(GetPackage(new byte[]
{
                (byte)(thermaSwitch | (uint)flag)
            }, 0x20001F9, 0, 0, 0), isPublicD, listEquip, isBroad, 30 * 1000);      //发送之前的回去

            // Queues the card's stored brightness for the two registers zeroed at the start; it
            // also writes the same value back to the card.
            SendNomalBright(card.VarData.DisplayParam.BrightPercent);

            // Transition thresholds are queued only when the card's CorrectionThreshold is enabled
            // and the control config allows it; each channel value is cast to one byte.
            if (card?.ConstData?.CabinetConstructionInfo?.PropertySet?.FourthCorrectParameter?.CorrectionThreshold?.Enable==true)
            {
                if (FunctionConfigHelper.ControlParam.IsTransitionRangeEnable)
                {
                    //过载灰阶

                    var transition = this.card.ConstData.CabinetConstructionInfo.PropertySet.FourthCorrectParameter.CorrectionThreshold;

                    SendPackage(GetPackage(new byte[]
                    {
(byte)transition.TransitionR,
(byte)transition.TransitionG,
(byte)transition.TransitionB,
                    }, 0x20004C1, 0, 0, 0), isPublicD, listEquip, isBroad, 30 * 1000);
                }
            }

            // In NCP mode the 0x03 write to 0x1000011 is queued before SetImageQulitySwitch, which
            // then queues its own 0x1000011/0x10000A8 sequence.
            if (isSaveFile)
            {

                if (isNCP)
                {
                    //轻量化结束
                    SendPackage(GetPackage(new byte[] { 3 }, 0x1000011, 0, 10 * 1000, 1000), isPublicD, listEquip, isBroad, 30 * 1000);
                }
                // 必须在64bit后，否则可能会导致芯片参数互相覆盖
                SetImageQulitySwitch(isNCP);
            }

            //发送画质收尾指令
            SendPackage(GetPackage(new byte[] { 1 }, 0x10000C6, 0, 0, 0), isPublicD, listEquip, isBroad, 30 * 1000);

            SendPackage(GetPackage(new byte[1], 0x2000101, 50, 0, 0), isPublicD, listEquip, isBroad, 30 * 1000);

            // Logs the queue before delivery, so CommandThree.txt shows what was built even if
            // delivery fails.
            SaveCommand();

            // 255 is the same value SendPackage returns for queued packages; the method returns it
            // unchanged only if no delivery step replaces it.
            PackageResult result = (PackageResult)255;

            // NCP mode returns OK without delivering anything. binPackAge keeps the built
            // commands, and isSaveFile is cleared so later calls send directly.
            if (isNCP)
            {
                isSaveFile = false;
                return PackageResult.OK;
            }

            // FileNewPackage mode packs the whole queue into one bin image through BinOperate and
            // sends it with SendBinData at address 0; any other connection mode sends the queued
            // packages one at a time.
            if (Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentConnectionMode ==
                EquipmentConnectionMode.FileNewPackage)
            {
                var bytes = new BinOperate().GetBinPage(binPackAge);
                // Cleared before the bin send so that the calls after it are not queued.
                isSaveFile = false;
                // A failed bin send is returned at once, skipping UpdateState and the gamma
                // update.
                result = dataAccessor.SendBinData(GetPackage(bytes, 0x0), isPublicD, listEquip, isBroad);
                if (result != PackageResult.OK)
                {
                    return result;
                }
                // UpdateState and UpdateGamma both return OK whatever happens, so the bin send
                // result is what this path returns.
                UpdateState();

                // The default gamma value is pushed through UpdateGamma only when the card does
                // not use a custom gamma.
                if (!CommonConstValue.Instance.ReceiverCardInstance.VarData.DisplayParam.Gamma.IsCustomGamma)
                {
                    UpdateGamma(SendScanBoardParameters.Instance.GammaValue);
                }


            }
            else
            {
                // Cleared before the connection check, so an early TimeOutError return does not
                // leave the object in queuing mode.
                isSaveFile = false;

                //这里循环有500ms，做个连接检测，用户状况不好可以适当延长最大时间
                if (!IsConnected(isPublicD, listEquip, ref result))
                {
                    return PackageResult.TimeOutError;
                }

                // Stops at the first failed package and keeps its result; the connection check
                // after the loop can still replace it with TimeOutError.
                foreach (var package in binPackAge)
                {
                    result = dataAccessor.SendData(package, isPublicD, listEquip, isBroad, 30 * 1000);
                    if (result != PackageResult.OK)
                    {
                        break;
                    }
                }
                //这里循环有500ms，做个连接检测，用户状况不好可以适当延长最大时间
                if (!IsConnected(isPublicD, listEquip, ref result))
                {
                    return PackageResult.TimeOutError;
                }
            }

            return result;
        }

     
        #endregion

        #region 设置 18bit 伽玛表
        public PackageResult Set18BitGammaTable(Tuple<byte[], byte[], byte[], byte[], byte[], byte[]> gammaTable, bool isPublicDevice = true, List<AbstractEquipment> listEquipment = null, bool isBroadcast = false, int clientTimeout = 30 * 1000)
        {
            // A null tuple is rejected; null or empty items inside it are just skipped.
            if (gammaTable == null)
            {
                return PackageResult.RequestParameterException;
            }

            // Items 1 to 3 go to 0x2A000000, 0x2A000200 and 0x2A000400, and items 4 to 6 to
            // 0x2A000800, 0x2A000A00 and 0x2A000C00, in that order.
            if (gammaTable.Item1 != null && gammaTable.Item1.Length > 0)
            {
                SendPackage(GetPackage(gammaTable.Item1, 0x2A000000, 0, 0, 0), isPublicDevice, listEquipment, isBroadcast, clientTimeout);
            }
            if (gammaTable.Item2 != null && gammaTable.Item2.Length > 0)
            {
                SendPackage(GetPackage(gammaTable.Item2, 0x2A000200, 0, 0, 0), isPublicDevice, listEquipment, isBroadcast, clientTimeout);
            }
            if (gammaTable.Item3 != null && gammaTable.Item3.Length > 0)
            {
                SendPackage(GetPackage(gammaTable.Item3, 0x2A000400, 0, 0, 0), isPublicDevice, listEquipment, isBroadcast, clientTimeout);
            }
            if (gammaTable.Item4 != null && gammaTable.Item4.Length > 0)
            {
                SendPackage(GetPackage(gammaTable.Item4, 0x2A000800, 0, 0, 0), isPublicDevice, listEquipment, isBroadcast, clientTimeout);
            }
            if (gammaTable.Item5 != null && gammaTable.Item5.Length > 0)
            {
                SendPackage(GetPackage(gammaTable.Item5, 0x2A000A00, 0, 0, 0), isPublicDevice, listEquipment, isBroadcast, clientTimeout);
            }
            if (gammaTable.Item6 != null && gammaTable.Item6.Length > 0)
            {
                SendPackage(GetPackage(gammaTable.Item6, 0x2A000C00, 0, 0, 0), isPublicDevice, listEquipment, isBroadcast, clientTimeout);
            }

            // OK is returned whatever the individual sends reported; inside a batch they are only
            // queued anyway.
            return PackageResult.OK;
        }
        #endregion

        #region 阻塞流程

        /// <summary>
        /// Polls the scanner state once with a 500 ms window and reports false after also writing
        /// TimeOutError into res, so callers can return at once.
        /// </summary>
        private static bool IsConnected(bool isPublicD, List<AbstractEquipment> listEquip, ref PackageResult res)
        {
            // The public-device check always runs first. For a non-public target its result is
            // replaced by a check on the first entry of listEquip; a null list passes null
            // equipment, and an empty list throws.
            bool Isok = NormalSingleton<PollingScannerAccessor>.Instance.CheckOneScannerState(1, 500, equipment: null);

            if (!isPublicD)
            {
                Isok = NormalSingleton<PollingScannerAccessor>.Instance.CheckOneScannerState(1, 500, equipment: listEquip?[0]);
            }

            if (!Isok)
            {
                // res is written only on failure, so on success the caller's last result is kept.
                res = PackageResult.TimeOutError;
            }

            return Isok;
        }
        #endregion

        #region 收尾，保存
        /// <summary>
        /// 保存command
        /// </summary>
        /// <param name="filename"></param>
        public void SaveCommand(string filename = "")
        {
            // The whole method does nothing unless the SaveCommand setting parses as true; it
            // writes whatever binPackAge holds at the moment of the call.
            if (IsSaveCMD)
            {
                // Any I/O exception inside is caught and ignored, so logging never changes a batch
                // result.
                try
                {
                    // A blank name means CommandThree.txt; SetMutiModeData and SendFrequencyData
                    // pass their own file names.
                    if (string.IsNullOrWhiteSpace(filename))
                    {
                        filename = this.CommandFile + "\\CommandThree.txt";
                    }
                    else
                    {
                        filename = this.CommandFile + "\\" + filename;
                    }

                    if (!Directory.Exists(this.CommandFile))
                    {
                        Directory.CreateDirectory(this.CommandFile);
                    }
                    if (!File.Exists(filename))
                    {
                        using (File.Create(filename))
                        {
                        }
                    }
                    // Writes a header with the current time and the queue size, then one line per
                    // package, then an end marker; each call appends to the same file.
                    File.AppendAllText(filename, $"时间：{DateTime.Now.ToString()}，指令总数：{binPackAge.Count()}\r\n\r\n");

                    string dataStr = "";
                    foreach (var pack in binPackAge)
                    {
                        dataStr = "";
                        // Data bytes are written as space-separated two-digit hex only when the
                        // package is no longer than CommandDataLength; longer packages get an
                        // empty Data field.
                        if (pack.DataThree.Length <= CommandDataLength)
                        {
                            dataStr = string.Join(" ", pack.DataThree.Select(r => r.ToString("x2")).ToList());
                        }

                        // Address and length are upper-case hex without a prefix and the timing
                        // values are decimal, so the opening test-frame write appears as
                        // Addr:2000101, Data.length:1, SleepTime:50.
                        File.AppendAllText(filename, $"Addr:{pack.ScanboardAddr.ToString("x").ToUpper()}\tData.length:{pack.DataThree.Length.ToString("x").ToUpper()}\tSleepTime:{pack.SleepTime}\tOverTime:{pack.Timeout}\tAfterOverTime:{pack.AfterTimeout}\tData:{dataStr}\n");
                    }

                    File.AppendAllText(filename, "指令完结\r\n");
                }
                catch
                {

                }

            }

        }
        #endregion

        #region 设置多模式数据
        /// <summary>
        /// 设置多模式数据
        /// </summary>
        public PackageResult SetMutiModeData(bool isNCP = false, bool isPublicD = true, List<AbstractEquipment> listEquip = null, bool isBroad = false)
        {
            // Same batch pattern as SendScanBord, but without the high-bit gamma, physical group,
            // thermal, flash, fan and transition steps; its log goes to Mode_Three.txt.
            isSaveFile = true;
            binPackAge.Clear();

            //懒的搞从PG下发，伪装是PG
            SendPackage(GetPackage(new byte[] { 0x20 }, 0x2000101, 50, 0, 0), isPublicD, listEquip, isBroad, 30 * 1000);
            var res = SendPackage(GetPackage(new byte[1], 0x10000C6, 50, 0, 0), isPublicD, listEquip, isBroad, 30 * 1000);
            if (!this.isSaveFile && res != PackageResult.OK)
            {
                return res;
            }


            // Same cast rules as in SendScanBord; card and SelectChipModelIndex must be valid.
            var chip = card.ChipList[card.SelectChipModelIndex] as IChipCommon;
            var chip2 = card.ChipList[card.SelectChipModelIndex] as ICommunication2;
            var chip3 = card.ChipList[card.SelectChipModelIndex] as IChipBPExtendCommunication;


            // In NCP mode the brightness registers are not touched here and SendNomalBright is
            // skipped later, so brightness is neither zeroed nor sent again.
            if (!isNCP)
            {
                SendPackage(GetPackage(new byte[1], 0x2000001, 0, 0, 0), isPublicD, listEquip, isBroad, 30 * 1000);
                SendPackage(GetPackage(new byte[1], 0x20001E6, 0, 0, 0), isPublicD, listEquip, isBroad, 30 * 1000);
            }


            // isNCP is passed to GetAllScanDBSendData. The record loop below always passes 0 as
            // the after-timeout instead of each record's AfterOverMillisecond.
            var allCalcDatas = NormalSingleton<ScanBoardOperate>.Instance.GetAllScanDBSendData(card, isNCP, false);
            NormalSingleton<ScanBoardOperate>.Instance.ScanDBSendPackageList(allCalcDatas, false, true);

            for (var i = 0; i < NormalSingleton<ThirdGenerationScanBoardAccessorNew>.Instance.ScanBoardRecordNoSendParamsList?.Count; i++)
            {
                SendPackage(
                    GetPackage(NormalSingleton<ThirdGenerationScanBoardAccessorNew>.Instance.ScanBoardRecordNoSendParamsList[i].ParamsData,
                    NormalSingleton<ThirdGenerationScanBoardAccessorNew>.Instance.ScanBoardRecordNoSendParamsList[i].ScanBdAddr,
                    NormalSingleton<ThirdGenerationScanBoardAccessorNew>.Instance.ScanBoardRecordNoSendParamsList[i].DelayMillisecond,
                    NormalSingleton<ThirdGenerationScanBoardAccessorNew>.Instance.ScanBoardRecordNoSendParamsList[i].OverMillisecond,
                    0, 0),
                    isPublicD, listEquip, isBroad, 30 * 1000
                    );
            }


            //发数据
            SetNcpSpace(true);
            // The helpers get their default targets; inside a batch those are not used, and
            // delivery uses this method's arguments.
            SetSetp1(chip, chip2, true);
            SetSetpBPDataGroupExtend(chip3);
            SetDecodeParam(chip);
            SetSetp2(chip);

            // Same three registers as in SendScanBord, but 0x10000C7 gets a 100 ms sleep and
            // 0x1000090 a 2000 ms sleep, and neither has a timeout.
            if (card?.ConstData?.CabinetConstructionInfo?.PropertySet?.FourthCorrectParameter?.LowGrayCorrectEn == true)
            {
                SendPackage(GetPackage(new byte[] { 0x5 }, 0x200049E, 0, 0, 0), isPublicD, listEquip, isBroad, 30 * 1000);

                SendPackage(GetPackage(new byte[] { 0x05 }, 0x10000C7, 100, 0, 0), isPublicD, listEquip, isBroad, 30 * 1000);

                SendPackage(GetPackage(new byte[] { 0x01 }, 0x1000090, 2000, 0, 0), isPublicD, listEquip, isBroad, 30 * 1000);
            }
            else
            {
                SendPackage(GetPackage(new byte[1], 0x200049E, 0, 0, 0), isPublicD, listEquip, isBroad, 30 * 1000);

                SendPackage(GetPackage(new byte[1], 0x10000C7, 100, 0, 0), isPublicD, listEquip, isBroad, 30 * 1000);

                SendPackage(GetPackage(new byte[] { 0x01 }, 0x1000090, 2000, 0, 0), isPublicD, listEquip, isBroad, 30 * 1000);
            }

            if (!isNCP)
            {
                // Skipped in NCP mode, matching the brightness registers left untouched at the
                // start.
                SendNomalBright(card.VarData.DisplayParam.BrightPercent);
            }

            // 必须在64bit后，否则可能会导致芯片参数互相覆盖
            SetImageQulitySwitch(isNCP);


            //发送画质收尾指令
            SendPackage(GetPackage(new byte[] { 1 }, 0x10000C6, 50, 0, 0), isPublicD, listEquip, isBroad, 30 * 1000);

            // Closes the same bracket that the batch opened with 0x20 to the test-frame register.
            SendPackage(GetPackage(new byte[1], 0x2000101, 50, 0, 0), isPublicD, listEquip, isBroad, 30 * 1000);

            // Logged to Mode_Three.txt, a separate file from SendScanBord's log.
            SaveCommand("Mode_Three.txt");

            if (isNCP)
            {
                isSaveFile = false;
                return PackageResult.OK;
            }

            // Unlike SendScanBord, this path runs UpdateState whatever SendBinData returned, after
            // a fixed 2000 ms sleep, and returns that bin result.
            if (Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentConnectionMode ==
                EquipmentConnectionMode.FileNewPackage)
            {
                var bytes = new BinOperate().GetBinPage(binPackAge);
                isSaveFile = false;
                res = dataAccessor.SendBinData(GetPackage(bytes, 0x0), isPublicD, listEquip, isBroad);

                //强行延时保证100%发送成功
                System.Threading.Thread.Sleep(2000);

                UpdateState();
            }
            else
            {
                isSaveFile = false;

                //这里循环有500ms，做个连接检测，用户状况不好可以适当延长最大时间
                if (!IsConnected(isPublicD, listEquip, ref res))
                {
                    return PackageResult.TimeOutError;
                }

                foreach (var package in binPackAge)
                {
                    res = dataAccessor.SendData(package, isPublicD, listEquip, isBroad, 30 * 1000);
                    if (res != PackageResult.OK)
                    {
                        break;
                    }
                }
                //这里循环有500ms，做个连接检测，用户状况不好可以适当延长最大时间
                if (!IsConnected(isPublicD, listEquip, ref res))
                {
                    return PackageResult.TimeOutError;
                }
            }

            return res;
        }
        #endregion

        #region 频率

        /// <summary>
        /// Rebuilds only the frequency-related settings, or, for a chip without frequency support,
        /// falls back to a full SetMutiModeData batch.
        /// </summary>
        public PackageResult SendFrequencyData(bool isPublicD = true, List<AbstractEquipment> listEquip = null, bool isBroad = false)
        {
            isSaveFile = true;
            binPackAge.Clear();

            // chip must not be null, since its ChipPlugin is read right away without a check.
            var chip = card.ChipList[card.SelectChipModelIndex] as IChipCommon;
            var chip2 = card.ChipList[card.SelectChipModelIndex] as ICommunication2;
            var chip3 = card.ChipList[card.SelectChipModelIndex] as IChipBPExtendCommunication;

            // A chip with frequency support gets only the frequency pre and post steps, the chip
            // and BP extension blocks and the low-gray registers; there are no NCP space, decode
            // or brightness steps.
            if (chip.ChipPlugin.IsSupportFrequency)
            {
                SetSetp1(chip, chip2, true);
                SetSetpBPDataGroupExtend(chip3);
                SetSetp2(chip);
                if (card?.ConstData?.CabinetConstructionInfo?.PropertySet?.FourthCorrectParameter?.LowGrayCorrectEn == true)
                {
                    SendPackage(GetPackage(new byte[] { 0x5 }, 0x200049E, 0, 0, 0), isPublicD, listEquip, isBroad, 30 * 1000);

                    SendPackage(GetPackage(new byte[] { 0x05 }, 0x10000C7, 100, 0, 0), isPublicD, listEquip, isBroad, 30 * 1000);

                    SendPackage(GetPackage(new byte[] { 0x01 }, 0x1000090, 2000, 0, 0), isPublicD, listEquip, isBroad, 30 * 1000);
                }
                else
                {
                    SendPackage(GetPackage(new byte[1], 0x200049E, 0, 0, 0), isPublicD, listEquip, isBroad, 30 * 1000);

                    SendPackage(GetPackage(new byte[1], 0x10000C7, 100, 0, 0), isPublicD, listEquip, isBroad, 30 * 1000);

                    SendPackage(GetPackage(new byte[] { 0x01 }, 0x1000090, 2000, 0, 0), isPublicD, listEquip, isBroad, 30 * 1000);
                }
            }
            else
            {
                chip.InitParam(ChipCommon.Enums.TransferState.LoadFreq);
                // SetMutiModeData clears binPackAge, sends or collects its own batch and leaves
                // isSaveFile false. Its result is returned directly, so the send below is skipped.
                return SetMutiModeData(false, isPublicD, listEquip, isBroad);
            }

            // Logged to Freq_Three.txt before delivery.
            SaveCommand("Freq_Three.txt");

            var result = (PackageResult)255;
            if (Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentConnectionMode ==
                EquipmentConnectionMode.FileNewPackage)
            {
                var bytes = new BinOperate().GetBinPage(binPackAge);
                isSaveFile = false;
                result = dataAccessor.SendBinData(GetPackage(bytes, 0x0), isPublicD, listEquip, isBroad);
                // The final 0x10000C1 write is sent directly because isSaveFile was cleared above;
                // its result is not part of the return value.
                UpdateState();

                SendPackage(GetPackage(new byte[1], 0x10000C1, 0, 0, 0), true, null, false, 2000); //截屏以显示新的分频效果，否则必须等待下像素时钟调整的时间才可以显示新的分频效果，这部分时间不固定
                return result;
            }
            else
            {
                isSaveFile = false;

                //这里循环有500ms，做个连接检测，用户状况不好可以适当延长最大时间
                if (!IsConnected(isPublicD, listEquip, ref result))
                {
                    return PackageResult.TimeOutError;
                }

                foreach (var package in binPackAge)
                {
                    result = dataAccessor.SendData(package, isPublicD, listEquip, isBroad, 30 * 1000);
                    if (result != PackageResult.OK)
                    {
                        // On failure the method returns at once, skipping the second connection
                        // check and the 0x10000C1 write.
                        isSaveFile = false;
                        return result;
                    }
                }

                //这里循环有500ms，做个连接检测，用户状况不好可以适当延长最大时间
                if (!IsConnected(isPublicD, listEquip, ref result))
                {
                    return PackageResult.TimeOutError;
                }

                SendPackage(GetPackage(new byte[1], 0x10000C1, 0, 0, 0), true, null, false, 2000); //截屏以显示新的分频效果，否则必须等待下像素时钟调整的时间才可以显示新的分频效果，这部分时间不固定
            }

            // Success returns OK rather than the last package result.
            return PackageResult.OK;
        }



        /// <summary>
        /// Builds and sends the gamma table in one of three forms (high-bit-depth packages, a
        /// 14-bit-source table or a split 22-bit table), then sends the gamma value as one byte.
        /// </summary>
        private PackageResult SendGammaInfo(double gammaValue, bool inCabinet, int clientTimeout = 30000)
        {
            try
            {
                // Only in-cabinet requests are handled; inCabinet false returns AssembleException
                // without sending.
                if (inCabinet)
                {
                    // This path sends FormateVonversion's packages directly to the public device
                    // and returns (PackageResult)254 at the first failure. It does not update the
                    // card's gamma value or send the gamma byte.
                    if (ConstFunctionList.Instance.IsSupportHighBitDepth)
                    {
                        var gammaTable = GammaCommon.Instance.GetGammaTable();
                        var packageList = FormateVonversion(gammaTable);
                        if (packageList == null)
                        {
                            return PackageResult.AssembleException;
                        }
                        foreach (var package in packageList)
                        {
                            if (SendPackage(package, true, null, false, clientTimeout) != PackageResult.OK)
                            {
                                return (PackageResult)254;
                            }
                        }
                        return PackageResult.OK;
                    }
                    else
                    {
                        // Rounded to two decimals, which the gamma byte at the end depends on.
                        gammaValue = Math.Round(gammaValue, 2);

                        byte[] data;
                        // When IsXbitEN is false, a table is built with a 14-bit source depth and
                        // sent as one block to 0x5000000. The same GammaInfo object is assigned to
                        // all three channels.
                        if (ON_OFF_State.Instance.IsXbitEN == false)
                        {
                            GammaInfo gammaInfo = GammaOperate.GettGammaTable(
                            card,
                            gammaValue,
                            SourceBitDepth.C14Bit,
                            false,
                            card.VarData.DisplayParam.GammaLumRatio
                            );

                            if (card?.VarData?.DisplayParam?.Gamma != null)
                            {
                                card.VarData.DisplayParam.Gamma.RGammaInfo = gammaInfo;
                                card.VarData.DisplayParam.Gamma.GGammaInfo = gammaInfo;
                                card.VarData.DisplayParam.Gamma.BGammaInfo = gammaInfo;
                            }

                            SendPackage(GetPackage(gammaInfo.TwoToByte(2), 0x5000000, 0, 0, 0), true, null, false, clientTimeout);
                        }
                        else   //18bit数据下发
                        {
                            // The 22-bit table is built from the card's capability data and
                            // GammaLumRatio; gammaValue is only stored in the GammaInfo objects
                            // created below.
                            var gamma = GammaOperate.Get22BitGammaTable(
                                card.ConstData.CapabilityParam.IsHighValid,
                                card.ConstData.CapabilityParam.MaxGamma,
                                (int)card.ConstData.CapabilityParam.GrayDepth,
                                card.VarData.DisplayParam.GammaLumRatio);

                            if (gamma != null && gamma.Length > 0)
                            {
                                if (card?.VarData?.DisplayParam?.Gamma != null)
                                {
                                    card.VarData.DisplayParam.Gamma.RGammaInfo = new GammaInfo() { Value = (float)gammaValue, GammaTable = gamma };
                                    card.VarData.DisplayParam.Gamma.GGammaInfo = new GammaInfo() { Value = (float)gammaValue, GammaTable = gamma };
                                    card.VarData.DisplayParam.Gamma.BGammaInfo = new GammaInfo() { Value = (float)gammaValue, GammaTable = gamma };
                                }

                                // Splits each entry into its low and high 16 bits, each low byte
                                // first: 0x0012ABCD gives CD AB in data1 and 12 00 in data2.
                                byte[] data1 = new byte[gamma.Length * 2];
                                byte[] data2 = new byte[gamma.Length * 2];
                                for (int i = 0; i < gamma.Length; i++)
                                {
                                    data1[i * 2] = (byte)gamma[i];
                                    data1[i * 2 + 1] = (byte)(gamma[i] >> 8);
                                    data2[i * 2] = (byte)(gamma[i] >> 16);
                                    data2[i * 2 + 1] = (byte)(gamma[i] >> 24);
                                }
                                // R, G and B share data1 and the other three slots share data2, in
                                // the same address layout as Set18BitGammaTable.
                                var data18 = new Tuple<byte[], byte[], byte[], byte[], byte[], byte[]>(data1, data1, data1, data2, data2, data2);

                                if (data18.Item1 != null && data18.Item1.Length > 0)
                                {
                                    SendPackage(GetPackage(data18.Item1, 0x2A000000, 0, 0, 0), true, null, false, clientTimeout);
                                }
                                if (data18.Item2 != null && data18.Item2.Length > 0)
                                {
                                    SendPackage(GetPackage(data18.Item2, 0x2A000200, 0, 0, 0), true, null, false, clientTimeout);
                                }
                                if (data18.Item3 != null && data18.Item3.Length > 0)
                                {
                                    SendPackage(GetPackage(data18.Item3, 0x2A000400, 0, 0, 0), true, null, false, clientTimeout);
                                }
                                if (data18.Item4 != null && data18.Item4.Length > 0)
                                {
                                    SendPackage(GetPackage(data18.Item4, 0x2A000800, 0, 0, 0), true, null, false, clientTimeout);
                                }
                                if (data18.Item5 != null && data18.Item5.Length > 0)
                                {
                                    SendPackage(GetPackage(data18.Item5, 0x2A000A00, 0, 0, 0), true, null, false, clientTimeout);
                                }
                                if (data18.Item6 != null && data18.Item6.Length > 0)
                                {
                                    SendPackage(GetPackage(data18.Item6, 0x2A000C00, 0, 0, 0), true, null, false, clientTimeout);
                                }
                            }
                            else
                            {
                                // A null or empty 22-bit table stops here, before the card value
                                // or the gamma byte is written.
                                return PackageResult.AssembleException;
                            }
                        }

                        // Only the red channel's Value is stored, and exceptions from a missing
                        // path are swallowed.
                        SetCardGammaValue(gammaValue);
                        //发灰阶数据
                        data = new byte[1];
                        // Holds the integer part of gamma × 10, with bit 0x40 set when the
                        // remaining fraction is at least 0.05. 2.35 gives 23 (0x17), and with the
                        // flag 0x57; 2.2 gives 0x16. The integer part must stay below 64 so it
                        // does not share bit 0x40 with the flag.
                        data[0] = (byte)(gammaValue * 10);
                        if ((gammaValue * 10 - ((byte)(gammaValue * 10))) >= 0.05)
                        {
                            data[0] |= 0x40;
                        }
                        return SendPackage(GetPackage(data, 0x2000000, 0, 0, 0), true, null, false, clientTimeout);
                    }
                }

                return PackageResult.AssembleException;
            }
            catch
            {
                // Any exception while building or sending becomes ParamCalculationException.
                return PackageResult.ParamCalculationException;
            }
        }
        #endregion

        /// <summary>
        /// 18位 转换 22位
        /// </summary>
        /// <param name="gammaTable"></param>
        /// <returns></returns>
        public List<PackageRequestV3> FormateVonversion(Dictionary<GammaSource, List<Dictionary<bool, int[]>>> gammaTable)
        {
            // Turns the gamma source tables into the fifteen fixed-address packages used for high
            // bit depth, or returns null for a null table; callers treat null as nothing to send
            // or as AssembleException.
            int len = 0;
            List<byte[]> data18 = new List<byte[]>();
            List<PackageRequestV3> packages = new List<PackageRequestV3>();
            if (gammaTable == null)
            {
                return null;
            }
            foreach (KeyValuePair<GammaSource, List<Dictionary<bool, int[]>>> item in gammaTable)
            {
                len = 4;
                int[] tempValue = new int[0];
                List<Dictionary<bool, int[]>> value = item.Value;
                foreach (Dictionary<bool, int[]> dic in value)
                {
                    // Looks up the true key if the dictionary has one and the false key otherwise.
                    // GammaT needs the array that is found, since it reads its Length.
                    dic.TryGetValue(dic.ContainsKey(true), out tempValue);
                    // Each value becomes 4 bytes with a 24-bit depth, so the whole array grows to
                    // four times its entry count.
                    data18.Add(GammaT(tempValue, len, 0, 24));
                }
            }

            // At least five arrays are needed in total, counted across all sources in the
            // dictionary's enumeration order; fewer makes data[4] throw, and extra arrays are
            // ignored.
            byte[][] data = data18.ToArray();
            // Arrays 0 and 1 each go to three addresses 0x400 apart, and arrays 2 to 4 each to
            // three addresses 0x1000 apart. Each package gets a 5 ms sleep and no timeout.
            packages.Add(new PackageRequestV3() { DataThree = data[0], ScanboardAddr = 0x33500000, SleepTime = 5 });
            packages.Add(new PackageRequestV3() { DataThree = data[0], ScanboardAddr = 0x33500400, SleepTime = 5 });
            packages.Add(new PackageRequestV3() { DataThree = data[0], ScanboardAddr = 0x33500800, SleepTime = 5 });
            packages.Add(new PackageRequestV3() { DataThree = data[1], ScanboardAddr = 0x33000000, SleepTime = 5 });
            packages.Add(new PackageRequestV3() { DataThree = data[1], ScanboardAddr = 0x33000400, SleepTime = 5 });
            packages.Add(new PackageRequestV3() { DataThree = data[1], ScanboardAddr = 0x33000800, SleepTime = 5 });
            packages.Add(new PackageRequestV3() { DataThree = data[2], ScanboardAddr = 0x33600000, SleepTime = 5 });
            packages.Add(new PackageRequestV3() { DataThree = data[2], ScanboardAddr = 0x33601000, SleepTime = 5 });
            packages.Add(new PackageRequestV3() { DataThree = data[2], ScanboardAddr = 0x33602000, SleepTime = 5 });
            packages.Add(new PackageRequestV3() { DataThree = data[3], ScanboardAddr = 0x33100000, SleepTime = 5 });
            packages.Add(new PackageRequestV3() { DataThree = data[3], ScanboardAddr = 0x33101000, SleepTime = 5 });
            packages.Add(new PackageRequestV3() { DataThree = data[3], ScanboardAddr = 0x33102000, SleepTime = 5 });
            packages.Add(new PackageRequestV3() { DataThree = data[4], ScanboardAddr = 0x33200000, SleepTime = 5 });
            packages.Add(new PackageRequestV3() { DataThree = data[4], ScanboardAddr = 0x33201000, SleepTime = 5 });
            packages.Add(new PackageRequestV3() { DataThree = data[4], ScanboardAddr = 0x33202000, SleepTime = 5 });
            return packages;
        }
        /// <summary>
        /// Packs each int into len bytes, low byte first, after aligning it: bitDepth moves the
        /// value to the top of the 32-bit word, and sign 1 then shifts it down by 16 bits.
        /// </summary>
        public byte[] GammaT(int[] arr, int len, int sign = 0, int bitDepth = 0)
        {
            byte[] data = new byte[arr.Length * len];
            int i = 0;

            foreach (int data2 in arr)
            {
                int temp = data2;
                //移动指定bit
                int bitDeep = bitDepth == 0 ? 0 : 32 - bitDepth;
                temp <<= bitDeep;

                // With sign 1 the shift right is arithmetic, so a negative shifted value carries
                // its sign bits into the upper bytes.
                int bit = sign == 1 ? 16 : 0;
                temp >>= bit;
                for (int j = 0; j < len; j++)
                {
                    data[i++] = (byte)(temp);//取8bit
                    temp >>= 8;//右移
                }
            }
            return data;
        }

        /// <summary>
        /// 发送NCP空间
        /// </summary>
        private void SetNcpSpace(bool isPublicD = true, List<AbstractEquipment> listEquip = null, bool isBroad = false)
        {
            // Refreshes the card's soft data before NcpSpace is read, so the blocks below come
            // from the updated space.
            CovertOperate.UpdateCardSoft(card);
            // NcpSpace is converted again for each of the four extracts, which go to 0x6000200,
            // 0x60003FF, 0x60003CA and 0x60003CC in that order.
            var cabinetArray = CovertOperate.GetCabnietData(CovertOperate.ConvertSpacetoData(card.NcpSpace));
            var commonArray = CovertOperate.CommonData(CovertOperate.ConvertSpacetoData(card.NcpSpace));
            var utfData = CovertOperate.UTFData(CovertOperate.ConvertSpacetoData(card.NcpSpace));
            var brightData = CovertOperate.GetBrightnessInfo(CovertOperate.ConvertSpacetoData(card.NcpSpace));


            SendPackage(GetPackage(cabinetArray, 0x6000200, 0, 0, 0), isPublicD, listEquip, isBroad, 30 * 1000);
            SendPackage(GetPackage(commonArray, 0x60003FF, 0, 0, 0), isPublicD, listEquip, isBroad, 30 * 1000);
            SendPackage(GetPackage(utfData, 0x60003CA, 0, 0, 0), isPublicD, listEquip, isBroad, 30 * 1000);
            SendPackage(GetPackage(brightData, 0x60003CC, 0, 0, 0), isPublicD, listEquip, isBroad, 30 * 1000);


            byte[] data = new byte[]
            {
                0x00,0x00
            };
            // The overdrive entry is taken at the selected mode's index only when the list exists
            // and is long enough; otherwise, or when overdrive is off, two zero bytes are sent.
            if (card.MutiModeBrightnessOverDive != null && card.MutiModeBrightnessOverDive.BrightnessOverDiveList != null && card.SelectChipModelIndex < card.MutiModeBrightnessOverDive.BrightnessOverDiveList.Count)
            {
                 var overdiveInfo = card.MutiModeBrightnessOverDive.BrightnessOverDiveList[card.SelectChipModelIndex].BrightnessOverDive;
                if (overdiveInfo.IsBrightnessOverDive)
                {
                    // BrightnessCur is written as two bytes, low byte first, so 0x0123 gives 23
                    // 01.
                    data = new byte[] { (byte)(overdiveInfo.BrightnessCur & 0xff), (byte)((overdiveInfo.BrightnessCur >> 8) & 0xff) };
                }
            }
            SendPackage(GetPackage(data, 0x60003FD, 0, 0, 0), isPublicD, listEquip, isBroad, 30 * 1000); //蓝光分视频亮度超频
        }

        /// <summary>
        /// 发送FLASH模组类型
        /// </summary>
        private void SetFlashPackage(bool isPublicD = true, List<AbstractEquipment> listEquip = null, bool isBroad = false)
        {
            // A null message list means nothing is queued. ModuleFlashInfo itself must not be
            // null.
            if (card.ConstData.ModuleFlashInfo.FlashMessages == null)
            {
                return;
            }

            // Records are laid out in FlashX order, then FlashY order, whatever the order of the
            // stored list.
            var FlashMessages =
                card.ConstData.ModuleFlashInfo.FlashMessages
                .AsEnumerable()
                .OrderBy(r => r.FlashX)
                .ThenBy(r => r.FlashY)
                .ToList();


            // One 16-byte header plus one 16-byte record per message; three messages give 64
            // bytes, with records at offsets 16, 32 and 48.
            int frameCount = FlashMessages.Count * 16 + 16;
            int trueBusIndex = 0;
            byte[] data = new byte[frameCount];

            data[0] = (byte)card.ConstData.ModuleFlashInfo.TopOInfoValidL;
            data[1] = (byte)card.ConstData.ModuleFlashInfo.TopOInfoValidH;

            // Counts every message whose BusIndex is not 0xff; only the count is used, so the
            // unsorted list works as well. It is stored in header byte 2.
            foreach (FlashMessageInfo messageInfo in card.ConstData.ModuleFlashInfo.FlashMessages)
            {
                if (messageInfo.BusIndex == 0xff)
                {
                    continue;
                }
                trueBusIndex += 1;
            }

            data[2] = (byte)trueBusIndex;

            for (int i = 0; i < FlashMessages.Count; i++)
            {
                //使能
                data[(i + 1) * 16] = (byte)(FlashMessages[i].FlashExist ? 0x05 : 0x00);

                //每条总线数量
                data[(i + 1) * 16 + 3] = FlashMessages[i].NumOnThisBus;

                //每条总线模组信息
                for (int j = 0; j < FlashMessages[i].AllDataGroups.Count; j++)
                {
                    // Data groups fill bytes 4 to 15 of the record, so a message can hold at most
                    // 12 of them to stay inside its slot; record bytes 1 and 2 stay zero.
                    data[(i + 1) * 16 + 4 + j] = (byte)FlashMessages[i].AllDataGroups[j];
                }

                // Unused group bytes are padded with 0xff, so a message with 5 groups gets 7
                // padding bytes.
                for (int j = 0; j < 12 - FlashMessages[i].AllDataGroups.Count; j++)
                {
                    data[(i + 1) * 16 + 4 + FlashMessages[i].AllDataGroups.Count + j] = 0xff;
                }
            }

            // The whole layout is sent as one block to 0x3005000.
            SendPackage(GetPackage(data, 0x3005000, 0, 0, 0), isPublicD, listEquip, isBroad, 30 * 1000);
        }

        /// <summary>
        /// 发送热平衡参数
        /// </summary>
        private void SendThermal(bool isPublicD = true, List<AbstractEquipment> listEquip = null, bool isBroad = false)
        {
            // Runs only when the new calibration info exists and its calculation succeeded;
            // otherwise only 0 is written to 0x600034E.
            if (card.TemperatureCalibrationInfoNew != null && card.TemperatureCalibrationInfoNew.CalcSuccess)
            {
                var info = card.TemperatureCalibrationInfoNew;


                //关闭热平衡
                Dictionary<string, byte[]> dictionary = ZipUtils.DecompressionData(info.Data, null, null);

                // 0x05 before and 0 after the table, on the same address, bracket the first
                // decompressed entry; when the dictionary is empty, only the two bracket writes
                // are queued.
                SendPackage(GetPackage(new byte[] { 0x05 }, 0x1000075, 0, 0, 0), isPublicD, listEquip, isBroad, 30 * 1000);
                if (dictionary.Count > 0)
                {
                    SendPackage(GetPackage(dictionary.ElementAt(0).Value, 0x2C000000, 0, 0, 0), isPublicD, listEquip, isBroad, 30 * 1000);
                }
                SendPackage(GetPackage(new byte[1], 0x1000075, 0, 0, 0), isPublicD, listEquip, isBroad, 30 * 1000);

                // Fixed 80-byte thermal block. Multi-byte fields are written low byte first, and
                // positions that are not assigned stay zero.
                byte[] data = new byte[80];


                //封装协议信息
                if (info.BlendMode == 0)
                {
                    // BlendMode 0, 2 and 1 map to 0xC8, 0x8A and 0x88; any other mode leaves byte
                    // 0 as zero.
                    data[0] = 0xC8;
                }

                if (info.BlendMode == 2)
                {
                    data[0] = 0x8A;
                }

                if (info.BlendMode == 1)
                {
                    data[0] = 0x88;
                }

                // A positive FixValue is truncated to an int and split into two bytes: 300.7 gives
                // 300 (0x012C), written as 2C 01.
                if (this.FixValue > 0)
                {
                    data[1] = (byte)(((int)this.FixValue) & 0xff);
                    data[2] = (byte)((((int)this.FixValue) >> 8) & 0xff);
                }
                else
                {
                    data[1] = 0x78;
                    data[2] = 0x00;
                }

                // Width bits fill the low nibble and height bits the high nibble: 5 and 6 give
                // 0x65. Each must be below 16 to keep its own nibble.
                data[3] = (byte)(info.InStaWidthBit | (info.InStaHeightBit << 4));
                data[4] = (byte)(info.InScaleRatio & 0xff);
                data[5] = (byte)((info.InScaleRatio >> 8) & 0xff);
                data[6] = (byte)info.InMaxDiff;
                data[7] = (byte)((int)info.InHeatBalanceParaR & 0xff);
                data[8] = (byte)(((int)info.InHeatBalanceParaR >> 8) & 0xff);
                data[9] = (byte)((int)info.InHeatBalanceParaG & 0xff);
                data[10] = (byte)(((int)info.InHeatBalanceParaG >> 8) & 0xff);
                data[11] = (byte)((int)info.InHeatBalanceParaB & 0xff);
                data[12] = (byte)(((int)info.InHeatBalanceParaB >> 8) & 0xff);
                data[13] = (byte)((int)info.InTempChangeRate0 & 0xff);
                data[14] = (byte)(((int)info.InTempChangeRate0 >> 8) & 0xff);
                data[15] = (byte)((int)info.InTempChangeRate1 & 0xff);
                data[16] = (byte)(((int)info.InTempChangeRate1 >> 8) & 0xff);
                data[17] = (byte)((int)info.InTempChangeRate2 & 0xff);
                data[18] = (byte)(((int)info.InTempChangeRate2 >> 8) & 0xff);
                data[19] = (byte)((int)info.InTempChangeRate3 & 0xff);
                data[20] = (byte)(((int)info.InTempChangeRate3 >> 8) & 0xff);
                data[21] = (byte)info.InTempChangeRateBitbase;
                data[22] = (byte)((int)info.InDeltaTempPara & 0xff);
                data[23] = (byte)(((int)info.InDeltaTempPara >> 8) & 0xff);
                data[24] = (byte)((int)info.InTempChangeRatePoit & 0xff);
                data[25] = (byte)(((int)info.InTempChangeRatePoit >> 8) & 0xff);
                data[26] = (byte)info.InAplVarMin;
                data[27] = (byte)((int)info.InTempIncManualSet & 0xff);
                data[28] = (byte)(((int)info.InTempIncManualSet >> 8) & 0xff);
                data[29] = 0x08;
                data[30] = (byte)((int)info.InHeatBalanceTempBase & 0xff);
                data[31] = (byte)(((int)info.InHeatBalanceTempBase >> 8) & 0xff);
                // Bytes 32 to 42 and 57 to 61 are never written and stay zero.
                data[43] = (byte)(info.InLumLossRatioByTempR & 0xff);
                data[44] = (byte)((info.InLumLossRatioByTempR >> 8) & 0xff);
                data[45] = (byte)(info.InLumLossRatioByTempG & 0xff);
                data[46] = (byte)((info.InLumLossRatioByTempG >> 8) & 0xff);
                data[47] = (byte)(info.InLumLossRatioByTempB & 0xff);
                data[48] = (byte)((info.InLumLossRatioByTempB >> 8) & 0xff);
                data[49] = (byte)(info.InLumColorCompCoefDataR & 0xff);
                data[50] = (byte)((info.InLumColorCompCoefDataR >> 8) & 0xff);
                data[51] = (byte)(info.InLumColorCompCoefDataG & 0xff);
                data[52] = (byte)((info.InLumColorCompCoefDataG >> 8) & 0xff);
                data[53] = (byte)(info.InLumColorCompCoefDataB & 0xff);
                data[54] = (byte)((info.InLumColorCompCoefDataB >> 8) & 0xff);
                data[55] = (byte)(info.InLumLossRatio_R & 0xff);
                data[56] = (byte)((info.InLumLossRatio_R >> 8) & 0xff);
                data[70] = (byte)(info.InLumLossRatio_G & 0xff);
                data[71] = (byte)((info.InLumLossRatio_G >> 8) & 0xff);
                data[72] = (byte)(info.InLumLossRatio_B & 0xff);
                data[73] = (byte)((info.InLumLossRatio_B >> 8) & 0xff);
                //extras
                data[74] = (byte)(info.red_correct_para & 0xff);
                data[75] = (byte)((info.red_correct_para >> 8) & 0xff);
                data[76] = (byte)(info.green_correct_para & 0xff);
                data[77] = (byte)((info.green_correct_para >> 8) & 0xff);
                data[78] = (byte)(info.blue_correct_para & 0xff);
                data[79] = (byte)((info.blue_correct_para >> 8) & 0xff);

                // Bytes 62 to 67 repeat the R, G and B heat-balance parameters from bytes 7 to 12,
                // so both copies always match.
                data[62] = data[7];
                data[63] = data[8];
                data[64] = data[9];
                data[65] = data[10];
                data[66] = data[11];
                data[67] = data[12];

                data[68] = (byte)(info.InCfgFixedTbase & 0xff);
                data[69] = (byte)((info.InCfgFixedTbase >> 8) & 0xff);

                // AutoMode is sent as 1, manual as 2, before the enable write and the block.
                SendPackage(GetPackage(new byte[] { (byte)(info.AutoMode ? 1 : 2) }, 0x6000353, 0, 0, 0), isPublicD, listEquip, isBroad, 30 * 1000);
                SendPackage(GetPackage(new byte[] { 0x05 }, 0x600034E, 0, 0, 0), isPublicD, listEquip, isBroad, 30 * 1000);

                SendPackage(GetPackage(data, 0x45000200, 0, 0, 0), isPublicD, listEquip, isBroad, 30 * 1000);


                //发送DivisionLutRdData数据 2022/01/04 新加数据
                byte[] calcData = new byte[512];
                // Each LUT entry is cast to ushort and copied in host byte order into a 512-byte
                // buffer. That holds 256 entries; more would make CopyTo throw, and unused space
                // stays zero.
                for (int i = 0; i < info.InDivisionLutRdData.Length; i++)
                {
                    byte[] tempData = BitConverter.GetBytes(((ushort)info.InDivisionLutRdData[i]));
                    tempData.CopyTo(calcData, i * 2);
                }
                SendPackage(GetPackage(calcData, 0x45000000, 0, 0, 0), isPublicD, listEquip, isBroad, 30 * 1000);//2022/01/05 修改为512

                //开启
                byte flag = (byte)((info.IsSwitch || card.TempCalibrationInfo.IsThermaCalEn) ? 0x51 : 0x50);
                // The flag is 0x51 when either calibration switch is on and 0x50 otherwise, then
                // bit 1 follows LowGrayCorrectEn: 0x51 becomes 0x53 when it is on.
                // card.TempCalibrationInfo must not be null here.
                if (card?.ConstData?.CabinetConstructionInfo?.PropertySet?.FourthCorrectParameter?.LowGrayCorrectEn == true)
                {
                    flag = (byte)(0x2 | flag);
                }
                else
                {
                    flag = (byte)(0xfd & flag);
                }
                SendPackage(GetPackage(new byte[] { flag }, 0x20001F9, 100, 0, 0), isPublicD, listEquip, isBroad, 30 * 1000);
                SendPackage(GetPackage(new byte[] { info.ThermaCalBlendPara }, 0x20001FA, 100, 0, 0), isPublicD, listEquip, isBroad, 30 * 1000);
            }
            else
            {
                // Without valid new calibration data, only the zero write to 0x600034E is sent.
                SendPackage(GetPackage(new byte[1], 0x600034E, 0, 0, 0), isPublicD, listEquip, isBroad, 30 * 1000);
            }
        }



        /// <summary>
        /// 配置项
        /// </summary>
        private void SetSetp1(IChipCommon chip, ICommunication2 chip2, bool isPublicD = true, List<AbstractEquipment> listEquip = null, bool isBroad = false)
        {
            // A frequency-capable chip first gets 3 on 0x10000C1 with a 50 ms sleep; SetSetp2
            // later writes 1 and then 0 to the same register.
            if (chip != null && chip.ChipPlugin.IsSupportFrequency)
            {
                SendPackage(GetPackage(new byte[] { 3 }, 0x10000C1, 50, 0, 0), isPublicD, listEquip, isBroad, 30 * 1000);//小于需要装调参数
            }

            //重量化开始
            if (chip2 != null)
            {
                // Each chip block keeps its own register address and three timing values; a null
                // block list is skipped through the nullable Count comparison.
                var chipBlocks = chip2.GetPackages<Block>();
                for (int i = 0; i < chipBlocks?.Count; i++)
                {
                    SendPackage(GetPackage(chipBlocks[i].Data, chipBlocks[i].RegisterAddr, chipBlocks[i].SleepTime, chipBlocks[i].OverTime, chipBlocks[i].AfterOverTime, 0), isPublicD, listEquip, isBroad, 30 * 1000);
                }
            }
        }


        /// <summary>
        /// 解码配置项
        /// </summary>
        private void SetDecodeParam(IChipCommon chip, bool isPublicD = true, List<AbstractEquipment> listEquip = null, bool isBroad = false)
        {
            // Uses the code chip at the chip's SelectIndex; nothing is queued when there is no
            // code chip or it does not implement ICommunication2.
            if (chip != null && chip.CodeChipList?.Count > 0)
            {
                var chip2 = (chip.CodeChipList[chip.SelectIndex]) as ICommunication2;
                if (chip2 != null)
                {
                    var chipCodeBlocks = chip2.GetPackages<Block>();
                    for (int i = 0; i < chipCodeBlocks?.Count; i++)
                    {
                        // Unlike SetSetp1, the after-timeout is always 0 here; each block's
                        // AfterOverTime is not passed.
                        SendPackage(GetPackage(chipCodeBlocks[i].Data, chipCodeBlocks[i].RegisterAddr, chipCodeBlocks[i].SleepTime, chipCodeBlocks[i].OverTime, 0), isPublicD, listEquip, isBroad, 30 * 1000);
                    }
                }
            }
        }

        /// <summary>
        /// 频率 上护指令
        /// </summary>
        /// <param name="chip"></param>
        /// <param name="isPublicD"></param>
        /// <param name="listEquip"></param>
        /// <param name="isBroad"></param>
        private void SetSetp2(IChipCommon chip, bool isPublicD = true, List<AbstractEquipment> listEquip = null, bool isBroad = false)
        {
            // Finishes the frequency sequence that SetSetp1 opened.
            if (chip != null && chip.ChipPlugin.IsSupportFrequency)
            {
                // Only version 3 of the chip or its plugin sends the pair: 1 and then 0 to
                // 0x10000C1, with 8000 and 5000 ms timeouts; other versions send nothing.
                if (chip.VsFreqVersion == 3 || chip.ChipPlugin.VsFreqVersion == FreVerionEnum.Third)
                {
                    SendPackage(GetPackage(new byte[] { 1 }, 0x10000C1, 0, 8000, 100), isPublicD, listEquip, isBroad, 30 * 1000);
                    SendPackage(GetPackage(new byte[1], 0x10000C1, 0, 5000, 100), isPublicD, listEquip, isBroad, 30 * 1000);
                }

            }
        }
        /// <summary>
        /// 设置画质开关
        /// </summary>
        /// <param name="isNCP">由于设置画质开关，会开启charStatus，如果要进入裸亮度（这个操作后续还有操作会更改charStatus的状态），执行该函数会产生闪屏弹窗</param>
        private void SetImageQulitySwitch(bool isNCP, bool isPublicD = true, List<AbstractEquipment> listEquip = null, bool isBroad = false)
        {
            // Queues the image-quality steps configured for the current mode: the 22-bit gamma,
            // manual grayscale, the 18-bit switch and, in NCP mode, a closing sequence.
            Debug.WriteLine($"SetImageQulitySwitch isNCP={isNCP}");
            //芯片是否存在
            if (card == null || card.ChipListImageQuality == null || card.ChipListImageQuality.Count == 0)
            {
                return;
            }

            //配置信息
            var engineInfo = ImageQuiltyHelper.GetConfigByJson(card);

            // Picks the config entry whose key has a ModeName property (read by reflection) equal
            // to the name of the selected mode; card.Modes must be valid at SelectChipModelIndex.
            var item = engineInfo.
                        FirstOrDefault(
                            x => x.Key.GetType().GetProperty("ModeName")?.GetValue(x.Key).ToString() == card.Modes[card.SelectChipModelIndex]
                            );

            // FirstOrDefault on a dictionary gives a default pair with a null Value when nothing
            // matches, so nothing more is queued.
            if (item.Value == null)
            {
                return;
            }
            var imageInfo = item.Value;

            //先下发22bit gamma

            if (imageInfo?.ImageQualityConfig?.IsO22bit == true)
            {

                // Same 22-bit table and low/high 16-bit split as SendGammaInfo's 18-bit path; a
                // null table skips the gamma writes and the two commands after them.
                var gamma = GammaOperate.Get22BitGammaTable(
                card.ConstData.CapabilityParam.IsHighValid,
                card.ConstData.CapabilityParam.MaxGamma,
                (int)card.ConstData.CapabilityParam.GrayDepth,
                card.VarData.DisplayParam.GammaLumRatio);

                if (gamma != null)
                {
                    byte[] data1 = new byte[gamma.Length * 2];
                    byte[] data2 = new byte[gamma.Length * 2];
                    for (int i = 0; i < gamma.Length; i++)
                    {
                        data1[i * 2] = (byte)gamma[i];
                        data1[i * 2 + 1] = (byte)(gamma[i] >> 8);
                        data2[i * 2] = (byte)(gamma[i] >> 16);
                        data2[i * 2 + 1] = (byte)(gamma[i] >> 24);
                    }
                    var data18 = new Tuple<byte[], byte[], byte[], byte[], byte[], byte[]>(data1, data1, data1, data2, data2, data2);

                    // Set18BitGammaTable sends to the target given by isPublicD, listEquip and
                    // isBroad.
                    Set18BitGammaTable(data18, isPublicD, listEquip, isBroad);

                    // The two follow-up writes are queued only after the gamma table, and the
                    // second one waits up to 3000 ms with a 200 ms after-timeout.
                    SendPackage(GetPackage(new byte[] { 0x12 }, 33554469, 0, 0, 0), isPublicD, listEquip, isBroad, 30 * 1000);
                    SendPackage(GetPackage(new byte[] { 0x65 }, 16777383, 0, 3 * 1000, 200), isPublicD, listEquip, isBroad, 30 * 1000);
                }
            }

            //手动灰阶
            if (imageInfo?.ImageQualityConfig?.IsOGrayscale == true)
            {
                SendPackage(GetPackage(new byte[] { 0x3 }, 0x2000172, 0, 0, 0), isPublicD, listEquip, isBroad, 30 * 1000);
            }

            if (imageInfo?.ImageQualityConfig?.Is18Bit == true)
            {
                // Always targets the public device with a 2000 ms timeout, but inside a batch it
                // is queued like the rest.
                SendPackage(GetPackage(new byte[] { 0x5 }, 0x200019C, 0, 0, 0), true, null, false, 2000);//18Bit切换
            }

            // NCP mode ends with 0x05 and then 0 on 0x1000011, then 0 on 0x10000A8, each with a 10
            // s timeout; SolidParam uses the same two registers.
            if (isNCP)
            {
                //重量化开始
                SendPackage(GetPackage(new byte[] { 0x05 }, 0x1000011, 0, 10 * 1000, 1000), isPublicD, listEquip, isBroad, 30 * 1000);
                SendPackage(GetPackage(new byte[1], 0x1000011, 0, 10 * 1000, 1000), isPublicD, listEquip, isBroad, 30 * 1000);

                SendPackage(GetPackage(new byte[1], 0x10000A8, 0, 10 * 1000, 1000), isPublicD, listEquip, isBroad, 30 * 1000);
            }
        }

        /// <summary>
        /// 发送重量化结束
        /// </summary>
        /// <param name="chip"></param>
        /// <param name="isPublicD"></param>
        /// <param name="listEquip"></param>
        /// <param name="isBroad"></param>
        private void SetSetpBPDataGroupExtend(IChipBPExtendCommunication chip, bool isPublicD = true, List<AbstractEquipment> listEquip = null, bool isBroad = false)
        {
            // Runs only for a chip with the BP extension interface when the global
            // BPDataGroupExtend flag is on; the card is passed in so the chip can build its
            // blocks.
            if (chip != null && ConstFunctionList.Instance.IsBPDataGroupExtend)
            {
                var chipBlocks = chip.GetPackages<Block>(card);
                if (chipBlocks == null)
                {
                    // A null block list returns early; the nullable Count in the loop would also
                    // skip it.
                    return;
                }

                for (int i = 0; i < chipBlocks?.Count; i++)
                {
                    SendPackage(GetPackage(chipBlocks[i].Data, chipBlocks[i].RegisterAddr, chipBlocks[i].SleepTime, chipBlocks[i].OverTime, chipBlocks[i].AfterOverTime, 0), isPublicD, listEquip, isBroad, 30 * 1000);

                }
            }
        }

        /// <summary>
        /// 镜像
        /// </summary>
        /// <returns></returns>
        public PackageResult UpdateState()
        {
            // Posts state 1 to the first selected device's IP address. Any exception is swallowed,
            // including an empty selection list, so the method always returns OK.
            try
            {
                Singleton.NormalSingleton<XxControllerCabinetController>.Instance.MxPostCabinetStateOp(Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentList[0].IpAddress, 1);
            }
            catch
            {
            }

            return PackageResult.OK;
        }

        /// <summary>
        /// 更新伽码
        /// </summary>
        /// <param name="gamma"></param>
        /// <param name="gammatype"></param>
        /// <returns></returns>
        public PackageResult UpdateGamma(float gamma = 2.35f, int gammatype = 3)
        {
            // Collects the IDs of all selected devices and sends one gamma request for all of
            // them; the response in mark is not checked, so OK is always returned.
            var idList = new List<ulong>();
            Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentList.ForEach(c => idList.Add(c.Id));

            var mark = NormalSingleton<ControlBase>.Instance.SendURLData(NormalSingleton<ControlBase>.Instance.GetGamamJsonStr(idList, gamma, gammatype), NormalSingleton<ControlBase>.Instance.GetGamamUrl());

            return PackageResult.OK;
        }

        #region 存储指定参数
        /// <summary>
        /// 存亮度
        /// </summary>
        /// <param name="brightPercent"></param>
        private void SetCardBrightness(float brightPercent)
        {
            // Exceptions from a null card or DisplayParam are swallowed, so storing the value
            // never interrupts a send sequence.
            try
            {
                card.VarData.DisplayParam.BrightPercent = brightPercent;
            }
            catch
            {

            }
        }

        /// <summary>
        /// 存Gamma
        /// </summary>
        /// <param name="gammaValue"></param>
        private void SetCardGammaValue(double gammaValue)
        {
            // Only RGammaInfo.Value changes; a null path is swallowed.
            try
            {
                card.VarData.DisplayParam.Gamma.RGammaInfo.Value = (float)gammaValue;
            }
            catch
            {

            }
        }

        #endregion

        #region 发送参数
        /// <summary>
        /// 发送数据
        /// </summary>
        /// <param name="package"></param>
        /// <param name="isPublicDevice"></param>
        /// <param name="listEquipment"></param>
        /// <param name="isBroadcast"></param>
        /// <param name="clientTimeout"></param>
        /// <returns></returns>
        private PackageResult SendPackage(IPackage package, bool isPublicDevice = true, List<AbstractEquipment> listEquipment = null, bool isBroadcast = false, int clientTimeout = 30 * 1000)
        {
            // Inside a batch the package is queued and the 255 placeholder returned; the target
            // and timeout arguments are used only on a direct send.
            if (isSaveFile)
            {
                // The cast needs a PackageRequestV3; GetPackage and FormateVonversion both build
                // that type.
                binPackAge.Add((PackageRequestV3)package);
                return (PackageResult)255;
            }

            return dataAccessor.SendData(package, isPublicDevice, listEquipment, isBroadcast, clientTimeout);
        }


        /// <summary>
        /// 构造包
        /// </summary>
        /// <param name="data"></param>
        /// <param name="tag"></param>
        /// <param name="sleepTime"></param>
        /// <param name="timeout"></param>
        /// <param name="afterTimeOut"></param>
        /// <param name="scanboardindex"></param>
        /// <returns></returns>
        public PackageRequestV3 GetPackage(byte[] data, uint tag, int sleepTime = 0, int timeout = 0, int afterTimeOut = 0, int scanboardindex = 0)
        {
            // Fills all fields of a new package; the scan-board index defaults to 0 and the timing
            // values default to 0.
            return new PackageRequestV3()
            {
                DataThree = data,
                ScanboardAddr = tag,
                Timeout = timeout,
                SleepTime = sleepTime,
                ScanBoardIndex = scanboardindex,
                AfterTimeout = afterTimeOut,
            };
        }
        #endregion

        #region 发送智能调整参数（自1=>0）
        /// <summary>
        /// 发送扫描板参数
        /// </summary>
        /// <param name="isSmart"></param>
        /// <param name="isPublicD"></param>
        /// <param name="listEquip"></param>
        /// <param name="isBroad"></param>
        /// <returns></returns>

        public PackageResult SendScanBordSmartParam(bool isSmart, bool isPublicD = true, List<AbstractEquipment> listEquip = null, bool isBroad = false)
        {
            // Needs a card with at least one chip, and SelectChipModelIndex must be a valid index
            // into that list.
            if (this.card == null || this.card.ChipList == null || !(this.card.ChipList.Count > 0))
            {
                return PackageResult.RequestParameterException;
            }

            isSaveFile = true;
            binPackAge.Clear();

            // Unlike SendScanBord, no test-frame bracket is queued; 0x10000C6 still gets 0 at the
            // start and 1 at the end.
            SendPackage(GetPackage(new byte[1], 0x10000C6, 50, 0, 0), isPublicD, listEquip, isBroad, 30 * 1000);


            var chip = card.ChipList[card.SelectChipModelIndex] as IChipCommon;
            var chip2 = card.ChipList[card.SelectChipModelIndex] as ICommunication2;
            SendPackage(GetPackage(new byte[1], 0x2000001, 0, 0, 0), isPublicD, listEquip, isBroad, 30 * 1000);
            SendPackage(GetPackage(new byte[1], 0x20001E6, 0, 0, 0), isPublicD, listEquip, isBroad, 30 * 1000);
            SendPackage(GetPackage(new byte[] { 0x00, 0x40 }, 0x20004A2, 0, 0, 0), isPublicD, listEquip, isBroad, 30 * 1000);

            // isSmart reaches both scan data calls, in the positions where SendScanBord passes
            // false.
            var allCalcDatas = NormalSingleton<ScanBoardOperate>.Instance.GetAllScanDBSendData(card, false, isSmart);
            NormalSingleton<ScanBoardOperate>.Instance.ScanDBSendPackageList(allCalcDatas, isSmart, false);

            for (var i = 0; i < NormalSingleton<ThirdGenerationScanBoardAccessorNew>.Instance.ScanBoardRecordNoSendParamsList?.Count; i++)
            {
                SendPackage(
                    GetPackage(NormalSingleton<ThirdGenerationScanBoardAccessorNew>.Instance.ScanBoardRecordNoSendParamsList[i].ParamsData,
                    NormalSingleton<ThirdGenerationScanBoardAccessorNew>.Instance.ScanBoardRecordNoSendParamsList[i].ScanBdAddr,
                    NormalSingleton<ThirdGenerationScanBoardAccessorNew>.Instance.ScanBoardRecordNoSendParamsList[i].DelayMillisecond,
                    NormalSingleton<ThirdGenerationScanBoardAccessorNew>.Instance.ScanBoardRecordNoSendParamsList[i].OverMillisecond,
                    NormalSingleton<ThirdGenerationScanBoardAccessorNew>.Instance.ScanBoardRecordNoSendParamsList[i].AfterOverMillisecond, 0),
                    isPublicD, listEquip, isBroad, 30 * 1000
                    );
            }

            // Only the decode blocks are queued; there are no NCP space, chip block, BP extension
            // or frequency steps in this batch.
            SetDecodeParam(chip);

            // The low-gray registers always get their disabled values here, whatever
            // LowGrayCorrectEn says.
            SendPackage(GetPackage(new byte[1], 0x200049E, 0, 0, 0), isPublicD, listEquip, isBroad, 30 * 1000);

            SendPackage(GetPackage(new byte[1], 0x10000C7, 0, 2000, 100), isPublicD, listEquip, isBroad, 30 * 1000);

            SendPackage(GetPackage(new byte[] { 0x01 }, 0x1000090, 0, 5 * 1000, 500), isPublicD, listEquip, isBroad, 30 * 1000);

            SendNomalBright(card.VarData.DisplayParam.BrightPercent);

            //发送画质收尾指令
            SendPackage(GetPackage(new byte[] { 1 }, 0x10000C6, 0, 0, 0), isPublicD, listEquip, isBroad, 30 * 1000);

            // The log is written before the big-data packages and the load command below are
            // queued, so CommandThree.txt does not list them.
            SaveCommand();

            bool IsSendBigData = false;


            for (var i = 0; i < NormalSingleton<ThirdGenerationScanBoardAccessorNew>.Instance.BigDataNoSendParamsList?.Count; i++)
            {
                SendPackage(
                    GetPackage(NormalSingleton<ThirdGenerationScanBoardAccessorNew>.Instance.BigDataNoSendParamsList[i].ParamsData,
                    NormalSingleton<ThirdGenerationScanBoardAccessorNew>.Instance.BigDataNoSendParamsList[i].ScanBdAddr,
                    NormalSingleton<ThirdGenerationScanBoardAccessorNew>.Instance.BigDataNoSendParamsList[i].DelayMillisecond,
                    NormalSingleton<ThirdGenerationScanBoardAccessorNew>.Instance.BigDataNoSendParamsList[i].OverMillisecond,
                    NormalSingleton<ThirdGenerationScanBoardAccessorNew>.Instance.BigDataNoSendParamsList[i].AfterOverMillisecond, 0),
                    isPublicD, listEquip, isBroad, 30 * 1000);

                // Set on the first queued big-data package, so any big-data entry stops the load
                // command below from being queued.
                IsSendBigData = true;
            }

            //只有在正常工作模式时才发送“载入校正数据”
            if (!isSmart && !IsSendBigData)
            {
                // The 50 × 100 = 5000 ms sleep is attached to the load command.
                SendPackage(GetPackage(new byte[1], 0x1000012, 50 * 100, 0, 0), isPublicD, listEquip, isBroad, 30 * 1000);
            }

            var result = (PackageResult)255;

            // Same two delivery paths as SendScanBord, but UpdateState runs whatever the bin send
            // returned, and there is no gamma update.
            if (Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentConnectionMode ==
                EquipmentConnectionMode.FileNewPackage)
            {
                var bytes = new BinOperate().GetBinPage(binPackAge);
                isSaveFile = false;
                result = dataAccessor.SendBinData(GetPackage(bytes, 0x0), isPublicD, listEquip, isBroad);
                UpdateState();
            }
            else
            {
                isSaveFile = false;

                //这里循环有500ms，做个连接检测，用户状况不好可以适当延长最大时间
                if (!IsConnected(isPublicD, listEquip, ref result))
                {
                    return PackageResult.TimeOutError;
                }

                foreach (var package in binPackAge)
                {
                    result = dataAccessor.SendData(package, isPublicD, listEquip, isBroad, 30 * 1000);
                    if (result != PackageResult.OK)
                    {
                        break;
                    }
                }
                //这里循环有500ms，做个连接检测，用户状况不好可以适当延长最大时间
                if (!IsConnected(isPublicD, listEquip, ref result))
                {
                    return PackageResult.TimeOutError;
                }
            }

            return result;
        }

        /// <summary>
        /// 设置智能调整模式（共用）
        /// </summary>
        /// <param name="smartMode">智能调整（使用线查找表）或正常工作模式（分段拟合公式）</param>
        public PackageResult SetSmartMode(SmartSetMode smartMode)
        {
            // WorkMode is written as 0 and any other mode as 2, to register 0x2000104.
            return SendPackage(GetPackage(new byte[] { (byte)(smartMode == SmartSetMode.WorkMode ? 0 : 2) }, 0x2000104, 0, 0, 0), true, null, false, 2000);
        }

        /// <summary>
        /// 设置OE高低电平
        /// </summary>
        /// <param name="OEPority"></param>
        public PackageResult SetOEPority(ModuleOEPolarityType OEPority)
        {
            // HighValid is sent as 1 and any other polarity as 0.
            return SendPackage(GetPackage(new byte[] { (byte)(OEPority == ModuleOEPolarityType.HighValid ? 1 : 0) }, 0x200000E, 0, 0, 0), true, null, false, 2000);
        }

        /// <summary>
        /// 强制关屏或退出
        /// </summary>
        /// <param name="killMode">0退出关屏 0xff：强制关屏</param>
        public PackageResult SetKillMode(KillMode killMode)
        {
            // Kill sends 0xFF and any other mode 0x00, the same two values SendBlackTestFrame
            // writes to 0x2000100.
            return SendPackage(GetPackage(new byte[] { (byte)((killMode == KillMode.Kill) ? 0xFF : 0x00) }, 0x2000100, 0, 0, 0), true, null, false, 2000);
        }

        /// <summary>
        /// 设置串行RGB编码输出
        /// </summary>
        /// <param name="data"></param>
        public PackageResult SetSerialRGBCode(byte data)
        {
            // The byte is sent unchanged to 0x20000DF.
            return SendPackage(GetPackage(new byte[] { data }, 0x20000DF, 0, 0, 0), true, null, false, 2000);
        }
        /// <summary>
        /// 设置并行RGB编码输出
        /// </summary>
        /// <param name="data"></param>
        public PackageResult SetConcurrentRGBCode(byte data)
        {
            return SendPackage(GetPackage(new byte[] { data }, 0x200005C, 0, 0, 0), true, null, false, 2000);
        }

        /// <summary>
        /// 设置模组驱动数据组的使用方式
        /// </summary>
        /// <param name="dataGroup"></param>
        public PackageResult SetDataGroupInModule(byte dataGroup)
        {
            // The byte is sent unchanged; there is no range check.
            return SendPackage(GetPackage(new byte[] { dataGroup }, 0x2000010, 0, 0, 0), true, null, false, 2000);
        }

        /// <summary>
        /// 重新从spiFlash载入扫描参数
        /// </summary>
        public PackageResult ReloadScanParamFromSpiFlash()
        {
            // A single zero byte to 0x1000010 with a 2000 ms timeout.
            return SendPackage(GetPackage(new byte[1], 0x1000010, 0, 0, 0), true, null, false, 2000);
        }

        /// <summary>
        /// 设置模组驱动数据组的物理顺序
        /// </summary>
        /// <param name="dataGroupSequence"></param>
        public PackageResult SetDataGroupSequenceInModule(Byte[] dataGroupSequence)
        {
            // Null or empty input is rejected before anything is built.
            if (dataGroupSequence == null || dataGroupSequence.Length == 0)
            {
                return PackageResult.RequestParameterException;
            }
            var data = new byte[8];

            // Copies at most 8 entries into a zero-filled 8-byte buffer; extra entries are dropped
            // and missing ones stay 0.
            if (dataGroupSequence.Length > 8)
            {
                Array.Copy(dataGroupSequence, data, data.Length);
            }
            else
            {
                Array.Copy(dataGroupSequence, data, dataGroupSequence.Length);
            }

            var temp = new byte[data.Length / 2];

            for (int i = 0; i < temp.Length; i++)
            {
                // Packs each pair into one byte, even entry in the low nibble and odd entry in the
                // high nibble: {1,2,3,4,5} gives 0x21, 0x43, 0x05, 0x00. Entries must be below 16
                // to keep their own nibble.
                temp[i] = (byte)(data[i * 2] | data[i * 2 + 1] << 4);
            }

            return SendPackage(GetPackage(temp, 0x2000011, 0, 0, 0), true, null, false, 2000);
        }

        /// <summary>
        /// 设置行与数据组关系的控制
        /// </summary>
        /// <param name="rowsCtrlByDataGroup"></param>
        public PackageResult SetRowsCtrlByDataGroupInModule(Byte[] rowsCtrlByDataGroup)
        {
            if (rowsCtrlByDataGroup == null || rowsCtrlByDataGroup.Length == 0)
            {
                return PackageResult.RequestParameterException;
            }

            var data = new byte[8];

            // Same fixed 8-byte rule as above: extra entries are dropped and short input is
            // zero-padded, but without nibble packing.
            if (rowsCtrlByDataGroup.Length > 8)
            {
                Array.Copy(rowsCtrlByDataGroup, data, data.Length);
            }
            else
            {
                Array.Copy(rowsCtrlByDataGroup, data, rowsCtrlByDataGroup.Length);
            }
            return SendPackage(GetPackage(data, 0x2000047, 0, 0, 0), true, null, false, 2000);
        }

        /// <summary>
        /// 设置模组驱动数据组的起始位置
        /// </summary>
        /// <param name="startPositionOfDataGroup"></param>
        public PackageResult SetStartPositionOfDataGroupInModule(Byte[] startPositionOfDataGroup)
        {
            if (startPositionOfDataGroup == null || startPositionOfDataGroup.Length == 0)
            {
                return PackageResult.RequestParameterException;
            }

            var data = new byte[8];

            // Same 8-byte truncate-or-pad rule, sent as 8 raw bytes to 0x2000083.
            if (startPositionOfDataGroup.Length > 8)
            {
                Array.Copy(startPositionOfDataGroup, data, data.Length);
            }
            else
            {
                Array.Copy(startPositionOfDataGroup, data, startPositionOfDataGroup.Length);
            }
            return SendPackage(GetPackage(data, 0x2000083, 0, 0, 0), true, null, false, 2000);
        }

        /// <summary>
        /// 设置模组的数据方向类型
        /// </summary>
        /// <param name="dataDirectionType"></param>
        public PackageResult SeModuleDataDirectionType(ModuleDataDirectionType dataDirectionType)
        {
            // Horizontal is written as 0 and any other direction as 1.
            return SendPackage(GetPackage(new byte[] { (byte)(dataDirectionType == ModuleDataDirectionType.Horizontal ? 0x00 : 0x01) }, 0x2000009, 0, 0, 0), true, null, false, 2000);
        }

        /// <summary>
        /// 设置多模式亮度参考表
        /// </summary>
        /// <param name="data"></param>
        public PackageResult SetModulePointTable(byte[] data)
        {
            // Null or empty tables are rejected; any other length is sent unchanged.
            if (data == null || data.Length == 0)
            {
                return PackageResult.RequestParameterException;
            }

            return SendPackage(GetPackage(data, 0x3000000, 0, 0, 0), true, null, false, 2000);
        }

        /// <summary>
        /// 生成线查找表
        /// </summary>
        public PackageResult SetSmartModeGenerateLineTable()
        {
            // A single zero byte to 0x1000013 with a 2000 ms timeout.
            return SendPackage(GetPackage(new byte[1], 0x1000013, 0, 0, 0), true, null, false, 2000);
        }

        /// <summary>
        /// 发送分配上屏前的初始条件
        /// </summary>
        public PackageResult SendParamBeforeDistribute(bool isPublicD = true, List<AbstractEquipment> listEquip = null, bool isBroad = false)
        {
            // Needs a card with at least one chip; only the first chip in the list is used, not
            // the selected mode's chip.
            if (this.card == null || this.card.ChipList == null || !(this.card.ChipList.Count > 0))
            {
                return PackageResult.RequestParameterException;
            }

            if (this.card.ChipList[0] is IChipSmartSettingStepFactory)
            {
                // Steps are sent with their own addresses and timings; outside a batch each one
                // goes to the target given by this method's arguments.
                var steps = ((IChipSmartSettingStepFactory)this.card.ChipList[0]).GetPackagesEnterDistributePoint<Block>();

                if (steps != null && steps.Count > 0)
                {
                    for (var i = 0; i < steps?.Count; i++)
                    {
                        SendPackage(GetPackage(steps[i].Data, steps[i].RegisterAddr, steps[i].SleepTime, steps[i].OverTime, steps[i].AfterOverTime, 0), isPublicD, listEquip, isBroad, 30 * 1000);
                    }
                    // OK means the steps were sent; their individual results are not checked. A
                    // chip without the factory interface, or with no steps, gets
                    // RequestParameterException.
                    return PackageResult.OK;
                }
            }

            return PackageResult.RequestParameterException;
        }

        public PackageResult SolidParam(bool isPublicD = true, List<AbstractEquipment> listEquip = null, bool isBroad = false, byte[] data = null)
        {
            // With no data, a single zero byte is sent and the device timeout is 15000 ms; with
            // caller data it is 2000 ms.
            var timeOut = 0;
            if (data == null)
            {
                data = new byte[1];
                timeOut = 15000;
            }
            else
            {
                timeOut = 2000;
            }
            // Both writes go to the public device with a 15 s client timeout and 1000 ms sleep and
            // after-timeout; the target arguments of this method are not used.
            var res = SendPackage(GetPackage(data, 0x1000011, 1000, timeOut, 1000), true, null, false, 15 * 1000);
            if (res != PackageResult.OK)
            {
                return (PackageResult)254;
            }

            // The second write happens only after the first returned OK; a first failure is
            // reported as (PackageResult)254.
            return SendPackage(GetPackage(data, 0x10000A8, 1000, timeOut, 1000), true, null, false, 15 * 1000);
        }
        #endregion

        #region 发送自定义伽码
        /// <summary>
        /// 发送自定义伽玛
        /// </summary>
        /// <param name="gammaValue"></param>
        /// <returns></returns>
        public PackageResult SendCustomGamma(int[] gammaValue)
        {
            // Each entry becomes two bytes, low byte first, and bits above 16 are dropped: 1000
            // (0x03E8) gives E8 03. A null array throws.
            var data = new byte[gammaValue.Length * 2];
            for (int i = 0; i < gammaValue.Length; i++)
            {
                for (int j = 0; j < 2; j++)
                {
                    data[2 * i + j] = ((byte)(gammaValue[i] >> 8 * (j)));
                }
            }
            // Goes to 0x5000000, the same address SendGammaInfo uses for its 14-bit-source table.
            return SendPackage(GetPackage(data, 0x5000000, 0, 0, 0), true, null, false, 2000);
        }
        #endregion


        /// <summary>
        /// 发送芯片指令，寄存器偏移的方式，目前是B3自己的调色和1065计算的调色（这两种格式是相同的，这两个几乎是封死的寄存器块）
        /// 这两总接口是可以优化的
        /// </summary>
        /// <param name="data"></param>
        /// <param name="offset"></param>
        /// <returns></returns>
        public PackageResult SendChipRegisterData(byte[] data, uint offset)
        {
            // The offset is added to the 0x1B000000 base, so offset 0x40 targets 0x1B000040.
            return SendPackage(GetPackage(data, 0x1B000000 + offset, 0, 0, 0), true, null, false, 2000);
        }

        /// <summary>
        /// 坏线消除开关
        /// </summary>
        /// <returns></returns>
        public PackageResult SendFailEliminationEn(byte[] data)
        {
            // The caller's bytes go unchanged to 0x20001A9.
            return SendPackage(GetPackage(data, 0x20001A9, 0, 0, 0), true, null, false, 2000);
        }

        /// <summary>
        /// 坏线消除命令
        /// </summary>
        /// <returns></returns>
        public PackageResult SendFailEliminationCommand(byte[] data)
        {
            // The caller's bytes go unchanged to 0x100009E.
            return SendPackage(GetPackage(data, 0x100009E, 0, 0, 0), true, null, false, 2000);
        }
    }
}
