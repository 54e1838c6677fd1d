/*
 * Reads and writes voltage-detection and black-field settings on the receiving cards behind one
 * sender port, through TGDataManager.MarsDataSend. IsSupport or GetBlackFieldParameter must run
 * first, because they resolve the linked receiving-card position that every read here uses.
 * GetBlackFieldParameter also keeps a 16-byte block of the card parameter area in _originalData
 * and records where the same bytes sit in a second 8176-byte table. SetBlackFieldParameter patches
 * that block and writes it to both places. SaveCustomConfig stores those writes so
 * SetBlackFieldALL can replay them from a loaded XML file. Writes go to broadcast addresses, while
 * reads go to the linked card.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using BaseDataManager;
using BaseDataManager.DataManager;
using DistributeLoadProgram;
using global::LCT.Utils.Helpers;
using global::LCT.Utils.Models;
using HardwareFunctionManager.Mode;
using LCT.DataManager;
using TGDataManager = LCT.DataManager.TGDataManager;
using Newtonsoft.Json;
using Nova.GigabitController.Mode;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.Message.Client;

namespace Nova.GigabitController.Bll
{
    /// <summary>
    /// 原始灰度数据解析
    /// </summary>
    public class VoltageDetectionContext
    {
        /// <summary>
        /// One serializer instance is shared by SaveCustomConfig and LoadCustomConfig.
        /// _originalData, declared below, holds bytes 314 to 329 of the parameter area as last
        /// read, plus any step edits applied since.
        /// </summary>
        private readonly XmlSerializer _xmls = new XmlSerializer(typeof(BlackFieldInfo));
        //待转存数据
        private readonly byte[] _originalData = new byte[16];

        /// <summary>
        /// Set by IsSupport and GetBlackFieldParameter. Every read, and the polling in
        /// SolidBlackField, targets this position.
        /// </summary>
        private ScanBoardPositionNew _linkScanBoardPosition;
        /// <summary>
        /// The switch byte from the last GetVoltageSwitch call. It is 0 if that read failed or
        /// never ran.
        /// </summary>
        private byte _switchValue;
        /// <summary>
        /// Byte offset of the matching 16-byte record inside the 8176-byte table. It is a multiple
        /// of 16 and is only changed when a match is found.
        /// </summary>
        private uint _offsetAddrs;

        /// <summary>
        ///  底层设置参数
        /// </summary>
        public ILCTServerBaseProxy ServerProxy { get; set; }

        /// <summary>
        /// 用户选择端口名称
        /// </summary>
        public string SelectedPortName { get; set; }

        /// <summary>
        /// Returns the equipment-table keys whose ModuleID passes
        /// CustomTransform.IsSystemController. An empty list means there is no proxy or table, or
        /// no matching entry.
        /// </summary>
        public List<string> GetPortNames()
        {
            var res = new List<string>();
            if (ServerProxy == null || ServerProxy.EquipmentTable == null)
            {
                return res;
            }
            var itemKey = new string[ServerProxy.EquipmentTable.Keys.Count];
            // The lock on EquimentObject covers both the key copy and each ModuleID lookup.
            lock (ServerProxy.EquimentObject) 
            {
                ServerProxy.EquipmentTable.Keys.CopyTo(itemKey, 0);
                for (int i = 0; i < itemKey.Length; i++)
                {
                    if (CustomTransform.IsSystemController(ServerProxy.EquipmentTable[itemKey[i]].ModuleID))
                    {
                        res.Add(itemKey[i]);
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// 判断是否支持
        /// </summary>
        /// <returns></returns>
        public bool IsSupport()
        {
            // Each call builds a fresh DeviceConfigManager for the selected port. If the sender
            // link cannot be read, the call logs and answers false before any other state changes.
            var manager = new DeviceConfigManager(SelectedPortName, ServerProxy);
            //获取link
            if (!manager.ReadSenderLink())
            {
                SystemLogCtrl.Error($"VoltageDetectionContext >> IsSupport >> 获取发送卡link失败[{SelectedPortName}]");
                return false;
            }
            // The resolved position is stored in the field, so it also becomes the target of later
            // reads in this class.
            manager.GetSBPosition(out _linkScanBoardPosition);
            SystemLogCtrl.Info($"VoltageDetectionContext >> IsSupport >> 有效接收卡序号[{JsonConvert.SerializeObject(_linkScanBoardPosition)}]");

            // The device state is reset before the function flags are read. The answer then comes
            // from the shared ComPortData.Instance flags that ReadScandBoardFunction fills.
            manager.RestDeviceState();
            manager.ReadScandBoardFunction(_linkScanBoardPosition,false);

            return ComPortData.Instance.ScanBoardInfo.ScanFunctionDic[ScanFunction.BlackFieldParamets];
        }

        /// <summary>
        /// 电压检测开关设置
        /// </summary>
        /// <param name="isOpen"></param>
        /// <returns></returns>
        public bool SetVoltageSwitch(bool isOpen)
        {
            // The new byte starts from _switchValue, with bit index 4 and isOpen passed to
            // CommonHelper.SetBit. Call GetVoltageSwitch first so the other bits match the card;
            // otherwise the base byte is 0.
            byte value =  CommonHelper.SetBit(_switchValue, 4, isOpen);

            // Broadcast sender, port and card indexes address every receiving card on the selected
            // port at once.
            var scanBoardPositionnew = new ScanBoardPositionNew()
            {
                SelectedPortName = SelectedPortName,
                SenderIndex = TGDataManager.SendSystemAddress.SENDER_BROADCAST_ADDRESS,
                PortIndex = TGDataManager.SendSystemAddress.PORT_BROADCAST_ADDRESS,
                ScanBdIndex = TGDataManager.SendSystemAddress.SCANBOARD_BROADCAST_ADDRESS
            };
            // This is the same register address that GetVoltageSwitch reads back.
            return TGDataManager.MarsDataSend.SendCommandByScanner(ServerProxy, scanBoardPositionnew, 33554943, "SetVoltageSwitch", new[] { value });
        }

        /// <summary>
        /// 电压检测阈值设置
        /// </summary>
        /// <param name="voltageThreshold"></param>
        /// <returns></returns>
        public bool SetVoltageThreshold(decimal voltageThreshold)
        {
            // The threshold is stored in tenths. Convert.ToByte rounds halves to even and throws
            // OverflowException below 0 or above 25.5, for example 5.5 gives 55 and 13.0 gives
            // 130.
            var value = Convert.ToByte(voltageThreshold * 10);
            // Values from 12.8 to 25.5 are clamped to 127, the largest value that fits in 7 bits.
            if (value>127)
            {
                value = 127;
            }
            // Bit 7 is set on every write, for example 55 becomes 183 (0xB7) and a clamped 127
            // becomes 255. GetVoltageThreshold tests this bit and then masks it off.
            value |= 0x80;
            var scanBoardPositionnew = new ScanBoardPositionNew()
            {
                SelectedPortName = SelectedPortName,
                SenderIndex = TGDataManager.SendSystemAddress.SENDER_BROADCAST_ADDRESS,
                PortIndex = TGDataManager.SendSystemAddress.PORT_BROADCAST_ADDRESS,
                ScanBdIndex = TGDataManager.SendSystemAddress.SCANBOARD_BROADCAST_ADDRESS
            };
            return TGDataManager.MarsDataSend.SendCommandByScanner(ServerProxy, scanBoardPositionnew, 33554898, "SetVoltageThreshold", new[] { value });
        }

        /// <summary>
        /// 获取电压检测开关
        /// </summary>
        /// <returns></returns>
        public byte GetVoltageSwitch()
        {
            // The field is cleared before the read, so a failed read leaves SetVoltageSwitch
            // starting from 0.
            _switchValue = 0;
            var bts = TGDataManager.MarsDataSend.ReceiveCommandByScanner(ServerProxy, _linkScanBoardPosition, 33554943, "GetVoltageSwitch", 1);
            // A failed read returns 0, which callers cannot tell apart from a real all-clear
            // switch byte.
            if (bts == null || bts.Length != 1)
            {
                SystemLogCtrl.Error($"VoltageDetectionContext >> GetVoltageSwitch >> 开关回读失败[{JsonConvert.SerializeObject(_linkScanBoardPosition)}]");
                return 0;
            }
            _switchValue = bts[0];
            return _switchValue;
        }

        /// <summary>
        /// 获取电压检测阈值
        /// </summary>
        /// <returns></returns>
        public byte GetVoltageThreshold()
        {
            byte value = 0;
            var bts = TGDataManager.MarsDataSend.ReceiveCommandByScanner(ServerProxy, _linkScanBoardPosition, 33554898, "GetVoltageThreshold", 1);
            if (bts == null || bts.Length != 1)
            {
                SystemLogCtrl.Error($"VoltageDetectionContext >> GetVoltageThreshold >> 阈值回读失败[{JsonConvert.SerializeObject(_linkScanBoardPosition)}]");
                return 0;
            }
            value = bts[0];
            // If CommonHelper.IsSupport rejects bit 7, the threshold is reported as 0.
            if (!CommonHelper.IsSupport(value, 7))
            {
                SystemLogCtrl.Error($"VoltageDetectionContext >> GetVoltageThreshold >> 阈值无效[{value}]");
                value = 0;
            }
            // Only the low 7 bits are returned, still in tenths, for example 0xB7 gives 55.
            value = (byte)(value & 0x7F);
            return value;
        }

        /// <summary>
        /// 获取黑场参数
        /// </summary>
        /// <param name="blackFieldInfo"></param>
        /// <returns></returns>
        public bool GetBlackFieldParameter(out BlackFieldInfo blackFieldInfo)
        {
            // The out value is always a new object, left at its defaults when the method returns
            // false.
            blackFieldInfo = new BlackFieldInfo();
            var manager = new DeviceConfigManager(SelectedPortName, ServerProxy);
            //获取link
            if (!manager.ReadSenderLink())
            {
                SystemLogCtrl.Error($"VoltageDetectionContext >> IsSupport >> 获取发送卡link失败[{SelectedPortName}]");
                return false;
            }
            manager.GetSBPosition(out _linkScanBoardPosition);
            // The whole parameter area is read at once. Any length other than
            // Scanner_ParamAddr_length counts as a failure.
            var dataParam = TGDataManager.MarsDataSend.ReceiveCommandByScanner(ServerProxy, _linkScanBoardPosition, TGDataManager.AddressMappingScanner.Scanner_ParamAddr, "GetBlackFieldParameter", TGDataManager.AddressMappingScanner.Scanner_ParamAddr_length);
            if (dataParam == null || dataParam.Length != TGDataManager.AddressMappingScanner.Scanner_ParamAddr_length)
            {
                SystemLogCtrl.Error($"VoltageDetectionContext >> GetBlackFieldParameter >> 回读黑场调节参数失败[{JsonConvert.SerializeObject(_linkScanBoardPosition)}]");
                return false;
            }
            //保存回读黑场参数数据
            Array.Copy(dataParam, 314, _originalData, 0, 16);
            // Field layout in the parameter area, in the host byte order used by BitConverter.
            // OneValue is bytes 314 to 315 (_originalData 0 to 1). TwoValue is bytes 42 to 43,
            // outside the saved block. ThreeValue is byte 321 (_originalData 7). FourValue is
            // bytes 322 to 323 (_originalData 8 to 9). FiveValue is bytes 323 to 324
            // (_originalData 9 to 10), so it shares byte 323 with FourValue.
            var tempbytes = new byte[2];
            Array.Copy(dataParam, 314, tempbytes, 0, 2);
            blackFieldInfo.OneValue = BitConverter.ToUInt16(tempbytes, 0);
            Array.Copy(dataParam, 42, tempbytes, 0, 2);
            blackFieldInfo.TwoValue = BitConverter.ToUInt16(tempbytes, 0);
            // ThreeValue is true only when the byte is exactly 0x55; any other value reads as
            // false.
            blackFieldInfo.ThreeValue = dataParam[321] == 0x55;
            Array.Copy(dataParam, 322, tempbytes, 0, 2);
            blackFieldInfo.FourValue = BitConverter.ToUInt16(tempbytes, 0);
            Array.Copy(dataParam, 323, tempbytes, 0, 2);
            blackFieldInfo.FiveValue = BitConverter.ToUInt16(tempbytes, 0);

            // This second table is 8176 bytes, or 511 records of 16 bytes. It is searched for a
            // copy of the block just saved.
            var dataUnit = TGDataManager.MarsDataSend.ReceiveCommandByScanner(ServerProxy, _linkScanBoardPosition, 50333696, "GetTotalUnitNumPer", 8176);
            if (dataUnit == null || dataUnit.Length != 8176)
            {
                SystemLogCtrl.Error($"VoltageDetectionContext >> GetBlackFieldParameter >> 回读黑场场频参数失败[{JsonConvert.SerializeObject(_linkScanBoardPosition)}]");
                return false;
            }
            // Without a match there is no offset for the table write, so the read as a whole
            // fails.
            if (!GetOffsetAddrs(dataUnit))
            {
                SystemLogCtrl.Error($"VoltageDetectionContext >> GetBlackFieldParameter >> 未找到匹配的场频[{JsonConvert.SerializeObject(_linkScanBoardPosition)}]");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取偏移地址
        /// </summary>
        /// <param name="dataUnit"></param>
        private bool GetOffsetAddrs(byte[] dataUnit)
        {
            // The scan is linear, and the first record whose 16 bytes equal _originalData wins.
            // For example, a match at record 3 gives offset 48. Integer division ignores any
            // trailing partial record.
            var data = new byte[16];
            var itemCounts = dataUnit.Length / 16;
            var isFound = false;
            for (int index = 0; index < itemCounts; index++)
            {
                var pos = index *16;
                Array.Copy(dataUnit,pos , data, 0,16);
                isFound = _originalData.SequenceEqual(data);
                if (isFound)
                {
                    _offsetAddrs = (uint)pos;
                    break;
                }
            }
            return isFound;
        }

        /// <summary>
        /// 获取校正系数
        /// </summary>
        /// <returns></returns>
        public byte[] GetBlackFieldFine()
        {
            // Reads 3 bytes from the linked card and returns the result of ReceiveCommandByScanner
            // unchecked.
            return TGDataManager.MarsDataSend.ReceiveCommandByScanner(ServerProxy, _linkScanBoardPosition, 33554754, "GetBlackFieldFine", 3);
        }

        /// <summary>
        /// 设置黑场参数
        /// </summary>
        /// <param name="blackFieldInfo"></param>
        /// <param name="step"></param>
        /// <returns></returns>
        public bool SetBlackFieldParameter(BlackFieldInfo blackFieldInfo, BlackFieldStep step)
        {
            uint addr = 0;
            byte[] setBytes;
            var scanBoardPositionnew = new ScanBoardPositionNew()
            {
                SelectedPortName = SelectedPortName,
                SenderIndex = TGDataManager.SendSystemAddress.SENDER_BROADCAST_ADDRESS,
                PortIndex = TGDataManager.SendSystemAddress.PORT_BROADCAST_ADDRESS,
                ScanBdIndex = TGDataManager.SendSystemAddress.SCANBOARD_BROADCAST_ADDRESS
            };
            // StepTwo writes TwoValue alone to its own address and returns. Every other step edits
            // _originalData in place and falls through to the two block writes below, so edits
            // from earlier steps carry over.
            switch (step)
            {
                case BlackFieldStep.StepTwo:
                    addr = 33554474;
                    setBytes = BitConverter.GetBytes(blackFieldInfo.TwoValue);
                    return TGDataManager.MarsDataSend.SendCommandByScanner(ServerProxy, scanBoardPositionnew, addr, "SetBlackFieldTwo", setBytes);
                case BlackFieldStep.StepOne:
                    setBytes = BitConverter.GetBytes(blackFieldInfo.OneValue);
                    // These patch offsets match the read layout: OneValue goes to 0 to 1,
                    // ThreeValue to 7, FourValue to 8 to 9 and FiveValue to 9 to 10.
                    _originalData[0] = setBytes[0];
                    _originalData[1] = setBytes[1];
                    break;
                case BlackFieldStep.StepThree:
                    _originalData[7] = blackFieldInfo.ThreeValue ? (byte)0x55 : (byte)0x00;
                    break;
                case BlackFieldStep.StepFour:
                    setBytes = BitConverter.GetBytes(blackFieldInfo.FourValue);
                    _originalData[8] = setBytes[0];
                    _originalData[9] = setBytes[1];
                    break;
                case BlackFieldStep.StepFive:
                    setBytes = BitConverter.GetBytes(blackFieldInfo.FiveValue);
                    _originalData[9] = setBytes[0];
                    _originalData[10] = setBytes[1];
                    break;
            }
            // The block is first written to this address. If that write fails, the table copy is
            // not attempted.
            addr = 33554746;
            if (!TGDataManager.MarsDataSend.SendCommandByScanner(ServerProxy, scanBoardPositionnew, addr, "SetBlackFieldParameter", _originalData))
            {
                SystemLogCtrl.Error("VoltageDetectionContext >> SetBlackFieldParameter >> 下发02地址数据失败！");
                return false;
            }
            // The same 16 bytes then go to the matching table record, for example an offset of 48
            // writes to 50333744. This relies on GetBlackFieldParameter having set _offsetAddrs.
            addr = 50333696 + _offsetAddrs;
            return TGDataManager.MarsDataSend.SendCommandByScanner(ServerProxy, scanBoardPositionnew, addr, "SetTotalUnitNum", _originalData);
        }

        /// <summary>
        /// 下发黑场参数
        /// </summary>
        /// <returns></returns>
        public bool SetBlackFieldALL(BlackFieldInfo blackFieldInfo)
        {
            var scanBoardPositionnew = new ScanBoardPositionNew()
            {
                SelectedPortName = SelectedPortName,
                SenderIndex = TGDataManager.SendSystemAddress.SENDER_BROADCAST_ADDRESS,
                PortIndex = TGDataManager.SendSystemAddress.PORT_BROADCAST_ADDRESS,
                ScanBdIndex = TGDataManager.SendSystemAddress.SCANBOARD_BROADCAST_ADDRESS
            };
            // The stored writes are replayed in list order. A null SendCmdList throws.
            var infolist = blackFieldInfo.SendCmdList;
            for (int i = 0; i < infolist.Count; i++)
            {
                // The replay stops at the first failed write. Writes already sent stay applied on
                // the cards.
                if (!TGDataManager.MarsDataSend.SendCommandByScanner(ServerProxy, scanBoardPositionnew, infolist[i].Addrs, "SetBlackFieldALL", infolist[i].Data))
                {
                    SystemLogCtrl.Error($"VoltageDetectionContext >> SetBlackFieldALL >> 发送数据失败！[{infolist[i].Addrs}]");
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 黑场实地写数
        /// </summary>
        /// <returns></returns>
        public bool SolidBlackField()
        {
            var scanBoardPositionnew = new ScanBoardPositionNew()
            {
                SelectedPortName = SelectedPortName,
                SenderIndex = TGDataManager.SendSystemAddress.SENDER_BROADCAST_ADDRESS,
                PortIndex = TGDataManager.SendSystemAddress.PORT_BROADCAST_ADDRESS,
                ScanBdIndex = TGDataManager.SendSystemAddress.SCANBOARD_BROADCAST_ADDRESS
            };
            // A single zero byte is sent to the solid-flash address to start the write.
            if (!TGDataManager.MarsDataSend.SendCommandByScanner(ServerProxy, scanBoardPositionnew, TGDataManager.AddressMappingScanner.Scanner_ParameterSolidFlashAddr, "SolidBlackField", new byte[1]))
            {
                return false;
            }
            //轮询
            return CommonDataManager.HardwarePoll.CheckScannerIsFree(ServerProxy, _linkScanBoardPosition, 60000, 500, 12);
        }

        /// <summary>
        /// 保存黑场参数
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="config"></param>
        /// <returns></returns>
        public bool SaveCustomConfig(string filePath, BlackFieldInfo config)
        {
            // Records the same three writes that SetBlackFieldParameter performs. Both entries
            // hold the shared _originalData array itself, so later step edits also change this
            // in-memory config until it is saved again.
            config.SendCmdList = new List<SendCmdInfo>
            {
                new SendCmdInfo{ Addrs = 33554474,Data = BitConverter.GetBytes(config.TwoValue)},
                new SendCmdInfo{ Addrs = 33554746,Data =_originalData},
                new SendCmdInfo{ Addrs = 50333696 + _offsetAddrs,Data = _originalData}
            };

            StreamWriter sw = null;
            try
            {
                // An existing file at the path is overwritten.
                sw = new StreamWriter(filePath);
                _xmls.Serialize(sw, config);
                sw.Close();
                return true;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("VoltageDetectionContext >> SaveCustomConfig >> Exception ex：" + ex.ToString());
                return false;
            }
            finally
            {
                if (sw != null)
                {
                    sw.Close();
                    sw.Dispose();
                }
            }
        }

        /// <summary>
        /// 加载黑场参数
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="config"></param>
        /// <returns></returns>
        public bool LoadCustomConfig(string filePath, out BlackFieldInfo config)
        {
            StreamReader sr = null;
            XmlReader xr = null;
            // config stays null whenever the method returns false.
            config = null;
            try
            {
                sr = new StreamReader(filePath);
                xr = XmlReader.Create(sr);
                // A file whose root element does not match BlackFieldInfo is rejected without
                // logging or throwing.
                if (!_xmls.CanDeserialize(xr))
                {
                    return false;
                }
                config = (BlackFieldInfo)_xmls.Deserialize(xr);
                return true;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("VoltageDetectionContext >> LoadCustomConfig >> Exception ex：" + ex.ToString());
                return false;
            }
            finally
            {
                if (sr != null)
                {
                    sr.Close();
                    sr.Dispose();
                }
                if (xr!=null)
                {
                    xr.Close();
                }
            }
        }
    }
}
