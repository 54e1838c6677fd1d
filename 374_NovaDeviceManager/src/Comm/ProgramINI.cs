/*
 * Holds the JSON model of a receiving-card firmware description, read with Newtonsoft.Json, and
 * the routine that upgrades the selected cards with that firmware. UpdateProgram first checks the
 * description's module ID against the first selected card. Outside USB and fast connections, it
 * then reads one byte from the card and refuses when that byte is 0x05 and the description is not
 * marked encrypted. The transfer runs on a worker task that the caller blocks on. Network mode
 * hands the selection to the Upgrade class, while other modes send the raw file bytes through the
 * fourth-generation scan-board accessor or the cabinet controller. Success needs both the transfer
 * result and a later state poll of one card.
 */
using Nova.DMLayer.Common;
using Nova.DMLayer.Object.ScanBoard;
using Nova.SampleFrameWork.Common;
using Nova.SampleFrameWork.Log;
using Nova.SampleFrameWork.Utilities;
using Nova.SILayer.HardwareWrapper.HWConfigAccessor;
using ProtocalLibComomon;
using ScanBoardAccessor;
using BRARARIO.ControllerMode;
using BRARARIO.ControllerMode.Equipment;
using BRARARIO.ControllerNetworkLayer;
using System;
using PollingScannerLogic = Nova.SILayer.HardwareWrapper.HWConfigAccessor.PollingScannerAccessor;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Common.Log;
using Nova.DeviceManager.Upgrade;
using ThirdGenProtocolLib;

namespace Nova.DeviceManager.Comm
{
    /// <summary>
    /// Property names are the JSON keys; UpdateProgram reads only basicInfo.ModuleID and
    /// encryption.
    /// </summary>
    public class ProgramINI
    {
        public String version { get; set; }
        public String fileType { get; set; }
        public String type { get; set; }
        public String time { get; set; }

        /// <summary>
        /// ModuleID may be written in hex or in decimal; see the match check in UpdateProgram.
        /// </summary>
        public Basicinfo basicInfo { get; set; }
        public Data data { get; set; }

        /// <summary>
        /// A missing encryption block counts as unencrypted firmware in the encryption check.
        /// </summary>
        public Encryption encryption { get; set; }

        public string[] functionSupport { get; set; }
    }

    public class Basicinfo
    {
        public String type { get; set; }
        public String ModuleID { get; set; }
    }

    public class Data
    {
        public String frameDelay { get; set; }
        public String dataVersion { get; set; }
        public string dataNote { get; set; }

    }

    public class Custom
    {
        public string Name { get; set; }
        public int ID { get; set; }
    }
    public class Encryption
    {
        /// <summary>
        /// Defaults to false, so an encryption object without this key also counts as unencrypted.
        /// </summary>
        public bool IsEncrypt { get; set; } = false;
        public Custom Custom { get; set; }

    }

    /// <summary>
    /// Targets and connection mode come from SelectedEquipmentManager.Instance, so the selection
    /// must be filled before UpdateProgram is called.
    /// </summary>
    public class UpdateScannerProgram
    {
        /// <summary>
        /// 升级发送卡固件
        /// </summary>
        /// <param name="file"></param>
        /// <param name="isPublic">是否是公共升级</param>
        /// <returns></returns>
        public bool UpdateProgram(Program file, bool isPublic = true)
        {
            try
            {
                // The first selected card is the reference for the model and encryption checks; an
                // empty selection throws, and the outer catch returns false.
                var debug = SelectedEquipmentManager.Instance.SelectedEquipmentList[0];

                #region 固件和接收卡型号匹配检测

                ProgramINI fileini = null;
                try
                {
                    var data = System.IO.File.ReadAllText(file.ProgramIniFilePath);
                    fileini = Newtonsoft.Json.JsonConvert.DeserializeObject<ProgramINI>(data);

                    // ModuleID is parsed as hex first and, only if that does not match, as
                    // decimal, so "10" matches ModelId 16 or 10. After a hex mismatch, a value
                    // such as "1A" fails the decimal parse and throws, which is handled the same
                    // as a mismatch.
                    if (Convert.ToInt32(fileini.basicInfo.ModuleID, 16) != debug.ModelId && Convert.ToInt32(fileini.basicInfo.ModuleID) != debug.ModelId)
                    {
                        LogHelper.WriteLog(new MsgInfo() { Content = "固件程序包错误,接收卡和固件不匹配" });
                        return false;
                    }
                }
                catch (Exception exp)
                {
                    // A missing or unreadable description file, bad JSON or a null basicInfo all
                    // end here and stop the upgrade.
                    LogHelper.WriteLog(new MsgInfo() { Content = "Error:\n " + exp.Message + "\nStackTrace: \n" + exp.StackTrace });
                    return false;
                }

                #endregion

                #region 检测待升级固件程序是否加密

                // Only non-USB, non-fast connections are probed; USB and fast connections skip the
                // encryption check entirely.
                if (SelectedEquipmentManager.Instance.SelectedEquipmentConnectionMode != EquipmentConnectionMode.UsbMode
                    && SelectedEquipmentManager.Instance.SelectedEquipmentConnectionMode != EquipmentConnectionMode.FastMode)
                {
                    PackageReadResult result = ScanBoardAccessor.SendScanBoardParameters.Instance.Accessor.ReadData(new PackageRequestV3()
                    {
                        ScanboardAddr = 0x03000780,
                        Length = 0x01,
                    }, false, debug, 30000);

                    //加密硬件升级非加密固件会死机
                    if (PackageResult.Success == result.State && 0x05 == result.Data[0] &&
                        (fileini == null || fileini.encryption == null || !fileini.encryption.IsEncrypt))
                    {
                        LogHelper.WriteLog(new MsgInfo() { Content = "接收卡目前是加密固件,加密的接收卡禁止升级为非加密固件" });
                        return false;
                    }
                }

                #endregion

                #region 执行升级程序

                // ret starts true and flag false; the task overwrites both, and they are read only
                // after WaitAll returns.
                var ret = true;
                AbstractEquipment tmpEquip = null;

                //升级程序 
                FileInfo tmpFileInfo = new FileInfo(file.ProgramFilePath);

                var isPortMode = SelectedEquipmentManager.Instance.IsPortMode;

                var equipments = SelectedEquipmentManager.Instance.SelectedEquipmentList;

                var flag = false;
                //同一个LAN口的卡升级
                Task.WaitAll(Task.Run(() =>
                    {
                        // Network mode hands framing to Upgrade.UpdgradeProgram, and every other
                        // mode falls to the raw byte transfer below. Exceptions thrown in here
                        // surface from WaitAll and reach the outer handler.
                        if (SelectedEquipmentManager.Instance.SelectedEquipmentConnectionMode ==
                            EquipmentConnectionMode.NetworkMode)
                        {
                            // A public upgrade always sends to the whole selection; otherwise port
                            // mode narrows it to the first card alone.
                            if (isPublic)
                            {
                                tmpEquip = SelectedEquipmentManager.Instance.SelectedEquipmentList[0];
                                ret = new Upgrade.Upgrade().UpdgradeProgram(file,
                                    SelectedEquipmentManager.Instance.SelectedEquipmentList, isPublic: isPublic,
                                    isBoardcast: SelectedEquipmentManager.Instance.IsBroadcast);
                            }
                            else
                            {
                                ret = new Upgrade.Upgrade().UpdgradeProgram(file,
                                    isPortMode
                                        ? new List<AbstractEquipment>() { equipments[0] }
                                        : equipments, isPublic: isPublic,
                                    isBoardcast: SelectedEquipmentManager.Instance.IsBroadcast);
                                tmpEquip = equipments[0];
                            }

                        // Even when ret is true, the method fails unless this state check on
                        // tmpEquip succeeds.
                        flag = NormalSingleton<PollingScannerLogic>.Instance.CheckOneScannerState(20, 500, 100, tmpEquip);
                        }
                        else
                        {
                            // The whole program file is loaded into memory, sized from the
                            // FileInfo taken before the task.
                            using (FileStream stream = new FileStream(file.ProgramFilePath, FileMode.Open))
                            {
                                Byte[] data = new Byte[tmpFileInfo.Length];
                                stream.Read(data, 0, data.Length);
                                List<UInt64> idList = new List<ulong>();

                                // Both branches fill idList with the Id of each card in a
                                // selected-equipment list and take that list's first card as
                                // tmpEquip, the card polled afterwards.
                                if (isPortMode)
                                {
                                    equipments.ForEach(r => idList.Add(r.Id));
                                    tmpEquip = equipments[0];
                                }
                                else
                                {
                                    SelectedEquipmentManager.Instance.SelectedEquipmentList.ForEach(r => idList.Add(r.Id));
                                    tmpEquip = SelectedEquipmentManager.Instance.SelectedEquipmentList[0];
                                }

                                // A broadcast over USB or fast connection passes UInt16.MaxValue
                                // in place of a card Id; the cabinet-controller path sends to the
                                // first card's IP with the full id list in either case.
                                if (SelectedEquipmentManager.Instance.IsBroadcast)
                                {
                                    if (SelectedEquipmentManager.Instance.SelectedEquipmentConnectionMode ==
                                        EquipmentConnectionMode.UsbMode
                                        || SelectedEquipmentManager.Instance.SelectedEquipmentConnectionMode ==
                                        EquipmentConnectionMode.FastMode)
                                    {
                                        ret = NormalSingleton<FourthGenerationScanBoardAccessor>.Instance
                                            .FirmwareUpgrade(data, UInt16.MaxValue);
                                    }
                                    else
                                    {
                                        ret = XxControllerCabinetController.Instance.PutReceiverCardUpdate(equipments[0].IpAddress, idList,
                                            SelectedEquipmentManager.Instance.SelectedEquipmentList[0].ModelId, data);
                                    }
                                }
                                else
                                {
                                    if (SelectedEquipmentManager.Instance.SelectedEquipmentConnectionMode ==
                                        EquipmentConnectionMode.UsbMode
                                        || SelectedEquipmentManager.Instance.SelectedEquipmentConnectionMode ==
                                        EquipmentConnectionMode.FastMode)
                                    {
                                        // The first card's Id is cast to UInt16, so only its low
                                        // 16 bits reach FirmwareUpgrade; for example, 0x10005
                                        // becomes 5.
                                        ret = NormalSingleton<FourthGenerationScanBoardAccessor>.Instance
                                            .FirmwareUpgrade(data, (UInt16)equipments[0].Id);
                                    }
                                    else
                                    {
                                        ret = XxControllerCabinetController.Instance.PutReceiverCardUpdate(equipments[0].IpAddress, idList,
                                            equipments[0].ModelId, data);
                                    }
                                }

                                stream.Close();

                                flag = NormalSingleton<PollingScannerLogic>.Instance.CheckOneScannerState(10, 500, 100, tmpEquip);
                            }
                        }
                    })
                );

                // The transfer result and the post-upgrade state check must both pass.
                return ret && flag;

                #endregion
            }
            catch (Exception exp)
            {
                // Any other exception, including those raised inside the task, is logged as an
                // error and reported as a failed upgrade.
                LogHelper.WriteLog(new MsgInfo() { Caption = "UpdateScannerProgram", Content = "程序升级过程异常，异常信息为:" + exp.Message, ErrLevel = ErrLevel.Error });
                return false;
            }
        }


    }

    /// <summary>
    /// 升级文件类型
    /// </summary>
    public enum UpLoadFileType
    {
        /// <summary>
        /// Rcfgx 参数文件
        /// </summary>
        Rcfgx,
        /// <summary>
        /// Vglcx 色校文件
        /// </summary>
        Vglcx,
        /// <summary>
        /// 未知文件类型
        /// </summary>
        Unknow = 255
    }
}
