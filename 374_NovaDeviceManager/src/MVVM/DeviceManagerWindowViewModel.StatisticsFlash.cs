/*
 * Builds the firmware statistics and the flash check results shown in the device manager window.
 * StartStatistic clears the FPGA and MCU detail lists and refreshes the current connection device
 * through UpdateCurrentDeviceType. It then copies program versions into the UI models and groups
 * the equipments by version and note, with one location label per card. FlashMonitorCommand walks
 * the selected UI models: it reads a topology block, sends a trigger, reads back a status block
 * and sets each model's flash status text, using one register layout for UDP/our-serial
 * connections and another for serial/Ethernet. FlashDetailCommand opens a modal window for one
 * model, and both commands are built on first access and then reused.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using Nova.DeviceManager.Model;
using System.Collections.ObjectModel;
using System.Threading;
using Singleton;
using BRARARIO.MarsProxy;
using Common.Controls;
using BRARARIO.ControllerMode;
using BRARARIO.ControllerMode.Equipment;
using FourthGenProtocolLib;
using System.Runtime.CompilerServices;
using System.Linq;
using SyveTra.GigabitSystem.ProtocolEnum;
using System.Collections.Generic;
using BRARARIO.ControllerMode.NetWork;
using Nova.DMLayer.Common;
using System.Windows;
using BRARARIO.ControllerMode.XxController;
using System;
using PollingScannerLogic = Nova.SILayer.HardwareWrapper.HWConfigAccessor.PollingScannerAccessor;
using Nova.SampleFrameWork.Log;
using ScanBoardAccessor;
using ThirdGenProtocolLib;
using System.Windows.Threading;
using Nova.SampleFrameWork.Cache;
using System.Security.Cryptography;
using ScanBoardAccessor;
using BRARARIO.ControllerNetworkLayer;
using Nova.SampleFrameWork.Utilities;
using Nova.Base.SplashToWPF;
using LangStrResource;

namespace Nova.DeviceManager.MVVM
{
    /// <summary>
    /// DeviceManagerWindow
    /// </summary>
    public partial class DeviceManagerWindowViewModel : ViewModelBase
    {
        /// <summary>
        /// 开始统计
        /// </summary>
        private void StartStatistic(List<AbstractEquipment> equipments, string version)
        {
            // The size guard comes before the clearing below. When the statistics panel is hidden
            // and 200 or more equipments arrive, the FPGA and MCU details and the version keep
            // their previous values. With the panel visible, any count goes through.
            if (!IsStatisticVisual && equipments.Count >= 200)
                return;
            // Clearing and setting the version happen before the empty check, so an empty list
            // still leaves both detail lists empty with the passed version shown.
            DeviceStatisticsVM.FPGADetail.Clear();
            DeviceStatisticsVM.MCUDetail.Clear();
            DeviceStatisticsVM.ControllerVersion = version;

            // An empty list stops here, before the lock check and before UpdateCurrentDeviceType,
            // so the current device is not refreshed in that case.
            if (equipments == null || equipments.Count == 0)
            {
                return;
            }
            // Only the first equipment decides the lock check, and equipments of other types skip
            // it.
            var card = equipments[0] as MxControllerEquipment;
            if (card != null)
            {
                // A locked controller whose lock IP is set but is not one of this machine's IPv4
                // addresses ends the statistics here, with the details already cleared. A lock
                // with an empty IP does not block.
                if (card.ControllerInfo.LockState.Locked == 1)
                {
                    if (!string.IsNullOrEmpty(card.ControllerInfo.LockState.Ip))
                    {
                        if (!NetWorkOperUtils.GetLocalIpV4List().Contains(card.ControllerInfo.LockState.Ip))
                        {
                            return;
                        }
                    }
                }
            }
            
            // The device update and selection processing run before the connection mode test
            // below, so they also happen in UDP and our-serial mode, where no statistics are
            // gathered.
            UpdateCurrentDeviceType();
            
            {
                // UDP and our-serial connections return here with empty FPGA and MCU details.
                if (NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentConnectionMode == EquipmentConnectionMode.UDPMode || NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentConnectionMode == EquipmentConnectionMode.OurSerialMode)
                    return;
                // The empty catch swallows every exception in this block. A failure partway leaves
                // the detail lists as they stood at that moment, which is empty if it happens
                // before the two publishing loops at the end.
                try
                {
                    // Overwrites the version passed in with the hardware version reported by the
                    // first controller.
                    DeviceStatisticsVM.ControllerVersion = (equipments[0] as MxControllerEquipment).ControllerInfo.ControllerInfo.HwVersion;
                    // Only the first equipment's connection mode is tested. In any other mode the
                    // detail lists stay empty.
                    if (equipments[0].ConnectionMode == EquipmentConnectionMode.SerialPortMode || equipments[0].ConnectionMode == EquipmentConnectionMode.EthernetMode)
                    {
                        bool ret = true;
                        // Reads program version info for each item of equips, the same list whose
                        // FPGA and MCU values are copied below. The loop goes on to the next item
                        // whatever a read returns.
                        foreach (var item in equips)
                        {
                            ret = SendScanBoardParameters.Instance.ParamRead.ReadProgramVerInfo(item as MxControllerEquipment);
                        }
                        // Both maps key on the text "version|note", so equipments with an equal
                        // version and an equal note land in one group, whose list holds one
                        // location label per equipment.
                        Dictionary<string, List<string>> FPGADictionary = new Dictionary<string, List<string>>();
                        Dictionary<string, List<string>> MCUDictionary = new Dictionary<string, List<string>>();
                        if (_equipmentManagerModel.EquipmentModelList != null && _equipmentManagerModel.EquipmentModelList.Count != 0)
                        {
                            // Pairs by position: model i gets the values of equips[i], and models
                            // beyond the end of equips keep their old versions and notes.
                            for (int i = 0; i < _equipmentManagerModel.EquipmentModelList.Count; i++)
                            {
                                if (i < equips.Count)
                                {
                                    _equipmentManagerModel.EquipmentModelList[i].MCUVersion = equips[i].MCUVersion;
                                    _equipmentManagerModel.EquipmentModelList[i].MCUNote = equips[i].MCUNote;
                                    _equipmentManagerModel.EquipmentModelList[i].FPGANote = equips[i].FPGANote;
                                    _equipmentManagerModel.EquipmentModelList[i].FPGAVersion = equips[i].FPGAVersion;
                                }
                            }
                        }

                        // Every equipment in the list is grouped once into the FPGA map and once
                        // into the MCU map. For example, FPGAVersion 1.2 with note A gives the key
                        // "1.2|A".
                        foreach (var equipment in equipments)
                        {
                            MxControllerEquipment c = equipment as MxControllerEquipment;
                            //FPGA
                            string key = $"{c.ProgramInfo.FPGAVersion}|{c.ProgramInfo.FPGANote}";
                            // Both branches build the same label and differ only in whether they
                            // append to an existing list or start a new one. With the new protocol
                            // and several cards, SlotId 0, OutputId 1 and Index 3 give
                            // "OUT1-P2-4". With one card the label is just "P2-4". With the old
                            // protocol over Ethernet, SenderIndex 0 adds a prefix to give
                            // "S1-P2-4".
                            if (FPGADictionary.ContainsKey(key))
                            {
                                if (NormalSingleton<SelectedEquipmentManager>.Instance.IsXserverNewProtocol)
                                {
                                    // An equipment whose output card ID is not in the controller's
                                    // card list ends the whole method, not just this equipment. No
                                    // group then reaches the detail lists, which stay cleared.
                                    if (c.ControllerInfo.ControllerInfo.CardsInfo.FirstOrDefault(r => r.Id == c.CabinetInfo.OutputCardID) == null)
                                        return;
                                    if (NormalSingleton<SelectedEquipmentManager>.Instance.IsMultiCard)
                                    {
                                        FPGADictionary[key].Add($"OUT{c.ControllerInfo.ControllerInfo.CardsInfo.FirstOrDefault(r => r.Id == c.CabinetInfo.OutputCardID)?.SlotId + 1}-P{(byte)c.OutputId + 1}-{c.Index + 1}");
                                    }
                                    else
                                    {
                                        FPGADictionary[key].Add($"P{(byte)c.OutputId + 1}-{c.Index + 1}");
                                    }
                                }
                                else
                                {
                                    // With the old protocol, only Ethernet mode puts the sender
                                    // number in front; every other mode uses the port and index
                                    // alone.
                                    if (NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentConnectionMode == EquipmentConnectionMode.EthernetMode)
                                    {
                                        FPGADictionary[key].Add($"S{c.SenderIndex + 1}-P{c.OutputId + 1}-{c.Index + 1}");
                                    }
                                    else
                                    {
                                        FPGADictionary[key].Add($"P{(byte)c.OutputId + 1}-{c.Index + 1}");
                                    }
                                }

                            }
                            else
                            {
                                if (NormalSingleton<SelectedEquipmentManager>.Instance.IsXserverNewProtocol)
                                {
                                    // Same early exit as above: a missing output card drops every
                                    // group built so far.
                                    if (c.ControllerInfo.ControllerInfo.CardsInfo.FirstOrDefault(r => r.Id == c.CabinetInfo.OutputCardID) == null)
                                        return;
                                    if (NormalSingleton<SelectedEquipmentManager>.Instance.IsMultiCard)
                                    {
                                        FPGADictionary[key] = new List<string>() { $"OUT{c.ControllerInfo.ControllerInfo.CardsInfo.FirstOrDefault(r => r.Id == c.CabinetInfo.OutputCardID)?.SlotId + 1}-P{(byte)c.OutputId + 1}-{c.Index + 1}" };
                                    }
                                    else
                                    {
                                        FPGADictionary[key] = new List<string>() { $"P{(byte)c.OutputId + 1}-{c.Index + 1}" };
                                    }
                                }
                                else
                                {
                                    if (NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentConnectionMode == EquipmentConnectionMode.EthernetMode)
                                    {
                                        FPGADictionary[key] = new List<string>() { $"S{c.SenderIndex + 1}-P{c.OutputId + 1}-{c.Index + 1}" };
                                    }
                                    else
                                    {
                                        FPGADictionary[key] = new List<string>() { $"P{(byte)c.OutputId + 1}-{c.Index + 1}" };
                                    }
                                }
                            }
                            //MCU
                            key = $"{c.ProgramInfo.MCUVersion}|{c.ProgramInfo.MCUNote}";
                            // MCU grouping mirrors the FPGA grouping above with the same labels
                            // but is keyed on MCU version and note, so one card can fall into
                            // different FPGA and MCU groups.
                            if (MCUDictionary.ContainsKey(key))
                            {
                                if (NormalSingleton<SelectedEquipmentManager>.Instance.IsXserverNewProtocol)
                                {
                                    // A missing output card here also ends the method, even though
                                    // the FPGA map already holds this card.
                                    if (c.ControllerInfo.ControllerInfo.CardsInfo.FirstOrDefault(r => r.Id == c.CabinetInfo.OutputCardID) == null)
                                        return;
                                    if (NormalSingleton<SelectedEquipmentManager>.Instance.IsMultiCard)
                                    {
                                        MCUDictionary[key].Add($"OUT{c.ControllerInfo.ControllerInfo.CardsInfo.FirstOrDefault(r => r.Id == c.CabinetInfo.OutputCardID)?.SlotId + 1}-P{(byte)c.OutputId + 1}-{c.Index + 1}");
                                    }
                                    else
                                    {
                                        MCUDictionary[key].Add($"P{(byte)c.OutputId + 1}-{c.Index + 1}");
                                    }
                                }
                                else
                                {
                                    if (NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentConnectionMode == EquipmentConnectionMode.EthernetMode)
                                    {
                                        MCUDictionary[key].Add($"S{c.SenderIndex + 1}-P{c.OutputId + 1}-{c.Index + 1}");
                                    }
                                    else
                                    {
                                        MCUDictionary[key].Add($"P{(byte)c.OutputId + 1}-{c.Index + 1}");
                                    }
                                }

                            }
                            else
                            {
                                if (NormalSingleton<SelectedEquipmentManager>.Instance.IsXserverNewProtocol)
                                {
                                    if (c.ControllerInfo.ControllerInfo.CardsInfo.FirstOrDefault(r => r.Id == c.CabinetInfo.OutputCardID) == null)
                                        return;
                                    if (NormalSingleton<SelectedEquipmentManager>.Instance.IsMultiCard)
                                    {
                                        MCUDictionary[key] = new List<string>() { $"OUT{c.ControllerInfo.ControllerInfo.CardsInfo.FirstOrDefault(r => r.Id == c.CabinetInfo.OutputCardID)?.SlotId + 1}-P{(byte)c.OutputId + 1}-{c.Index + 1}" };
                                    }
                                    else
                                    {
                                        MCUDictionary[key] = new List<string>() { $"P{(byte)c.OutputId + 1}-{c.Index + 1}" };
                                    }
                                }
                                else
                                {
                                    if (NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentConnectionMode == EquipmentConnectionMode.EthernetMode)
                                    {
                                        MCUDictionary[key] = new List<string>() { $"S{c.SenderIndex + 1}-P{c.OutputId + 1}-{c.Index + 1}" };
                                    }
                                    else
                                    {
                                        MCUDictionary[key] = new List<string>() { $"P{(byte)c.OutputId + 1}-{c.Index + 1}" };
                                    }
                                }
                                
                            }
                        }

                        // Publishing starts only after every equipment has been grouped. Each key
                        // is split at '|' back into version (part 0) and note (part 1), and Count
                        // is the number of labels in the group. For example, three cards sharing
                        // "1.2|A" give Version 1.2, Note A and Count 3.
                        foreach (var key in FPGADictionary.Keys)
                        {
                            FPGAMCUInfo collection = new FPGAMCUInfo();
                            collection.CardLocation = new ObservableCollection<string>(FPGADictionary[key]);
                            collection.Count = FPGADictionary[key].Count;
                            var keys = key.Split('|');
                            collection.Note = keys[1];
                            collection.Version = keys[0];
                            _DeviceStatisticsViewModel.FPGADetail.Add(collection);
                        }
                        // MCU groups are published the same way into the MCU detail list.
                        foreach (var key in MCUDictionary.Keys)
                        {
                            FPGAMCUInfo collection = new FPGAMCUInfo();
                            collection.CardLocation = new ObservableCollection<string>(MCUDictionary[key]);
                            collection.Count = MCUDictionary[key].Count;
                            var keys = key.Split('|');
                            collection.Note = keys[1];
                            collection.Version = keys[0];
                            _DeviceStatisticsViewModel.MCUDetail.Add(collection);
                        }
                    }
                }
                catch
                {

                }
            }

        }

        /// <summary>
        /// Records which connection device is current, then refreshes selection and command state.
        /// With no selected connection device the recording step is skipped, but ProcessSelect,
        /// ProcessSelectAll and SetCommand still run.
        /// </summary>
        public void UpdateCurrentDeviceType()
        {
            string value = "";
           
            if(_equipmentManagerModel.SelectConnectionDeviceUIModel!=null)
            {
                // Ethernet devices are identified by their Desc text, and all other modes by Info.
                if (_equipmentManagerModel.SelectConnectionDeviceUIModel.ConnectionMode == EquipmentConnectionMode.EthernetMode)
                {
                    value = _equipmentManagerModel.SelectConnectionDeviceUIModel.Desc;
                }
                else
                {
                    value = _equipmentManagerModel.SelectConnectionDeviceUIModel.Info;
                }

                // ConnectionDevice is written on every call that has a selected device, even when
                // the value has not changed.
                NormalSingleton<SelectedEquipmentManager>.Instance.ConnectionDevice = value;
                // LastSelectConnectionDevice is saved from value, which is Desc in Ethernet mode,
                // and compared with the same value here, so the remembered selection is kept
                // while the device stays the same.
                if (NormalSingleton<SelectedEquipmentManager>.Instance.LastSelectConnectionDevice != value)
                {
                    NormalSingleton<SelectedEquipmentManager>.Instance.LastSelectedEquipmentIdList = new List<string>();
                }
                // Saved after the comparison, so the next call compares against this device.
                NormalSingleton<SelectedEquipmentManager>.Instance.LastSelectConnectionDevice = value;
            }
            
            

            // These three calls run in this order on every call, whether or not a connection
            // device is selected.
            ProcessSelect();
            ProcessSelectAll();
            SendScanBoardParameters.Instance.SetCommand();
        }
        /// <summary>
        /// Runs the flash check for the selected equipments behind a wait splash. The command is
        /// built once on first access and cached in _flashMonitorCommand.
        /// </summary>
        public RelayCommand FlashMonitorCommand
        {
            get
            {

                if (_flashMonitorCommand == null)
                {
                    _flashMonitorCommand = new RelayCommand(
                        () =>
                        {
                            // With no selected equipment or no model list, the command returns
                            // before the splash opens, so nothing needs closing.
                            if (NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentList == null || NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentList.Count == 0 || _equipmentManagerModel == null || _equipmentManagerModel.EquipmentModelList == null)
                                return;

                            // The status text is set before Show, so the wait window opens with
                            // it.
                            Splasher.Status = ModeBase.GetLangStrEx("正在进行flash检测", "Device_Flashing");
                            Splasher.Show(typeof(WaitWindow), true, null);
                            try
                            {
                                // The switch uses the globally selected connection mode, not each
                                // equipment's own. Modes other than the four listed do nothing.
                                switch (NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentConnectionMode)
                                {
                                    case EquipmentConnectionMode.UDPMode:
                                    case EquipmentConnectionMode.OurSerialMode:
                                        // The loop runs over EquipmentModelList, and selection is
                                        // tested per model.
                                        for (int j = 0; j < _equipmentManagerModel.EquipmentModelList.Count; j++)
                                        {
                                            EquipmentUIModel equipmentUIModel = _equipmentManagerModel.EquipmentModelList[j];
                                            if (!equipmentUIModel.IsSelected) continue;

                                            string equipmentID = equipmentUIModel.Id;
                                            // An empty Id only marks the model as supporting
                                            // flash; the read still goes ahead for it.
                                            if (string.IsNullOrEmpty(equipmentID))
                                            {
                                                equipmentUIModel.IsSupportFlash = true;
                                            }
                                            AbstractEquipment equipment = equipmentUIModel.equipment as AbstractEquipment;
                                            // Reads 1024 topology bytes at tag 0x70. A null or
                                            // short reply skips this model and leaves its status
                                            // text unchanged, whereas the serial branch marks it
                                            // not configured.
                                            var data = SendScanBoardParameters.Instance.Accessor.ReadData(new PackageRequestV4{ TagAddr = 0x70, Offset = 0, Length = 1024 }, false, equipment)?.Data;
                                            if (data == null || data.Length != 1024)
                                            {
                                                continue;
                                            }
                                            equipmentUIModel.FlashTopoData = data;
                                            // Byte 0 must equal 5 for a configured topology; any
                                            // other value shows the not-configured text.
                                            if (data[0] != 5)
                                            {
                                                equipmentUIModel.IsSupportFlashStr = ModeBase.GetLangStrEx("未配置", "Device_FlashNotConfig");
                                                continue;
                                            }
                                            else
                                            {
                                                byte cardWidth = data[1];
                                                byte cardHeight = data[2];

                                                // Byte 1 is the card width and byte 2 the height, so
                                                // 8 and 4 give 32 cards. Both are bytes, so the
                                                // product is at most 65025.
                                                int scanBoardCount = cardWidth * cardHeight;
                                                byte cabinType = data[16];
                                                // Writes the single byte 0x01 to tag 0x72 for this
                                                // equipment only, then polls its state. A false poll
                                                // result skips the model and leaves its status text
                                                // as it was.
                                                SendScanBoardParameters.Instance.Accessor.SendData(new PackageRequestV4
                                                { TagAddr = 0x72, Offset = -1, DataFour = new byte[] { 0x01 } }
                                                    , false, new List<AbstractEquipment>() { equipment });
                                                var isReaded = Nova.SampleFrameWork.Common.NormalSingleton<PollingScannerLogic>.Instance.CheckOneScannerState(equipment, NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentConnectionMode, 15, 1000, 300);
                                                if (!isReaded)
                                                {
                                                    continue;
                                                }
                                                else
                                                {
                                                    int dataLenXServerModeLen = 7;
                                                    int dataLen = 1024;
                                                    // Reads a second 1024-byte block at tag 0x73. A
                                                    // failed read shows the fault text, and a good one
                                                    // is kept in FlashData before its header is checked.
                                                    data = SendScanBoardParameters.Instance.Accessor.ReadData(new PackageRequestV4() { TagAddr = 0x73, Offset = 0, Length = dataLen }, false, equipment)?.Data;
                                                    if (data == null || data.Length != dataLen)
                                                    {
                                                        equipmentUIModel.IsSupportFlashStr = ModeBase.GetLangStrEx("故障", "Device_FlashNoWrong");
                                                        continue;
                                                    }
                                                    equipmentUIModel.FlashData = data;
                                                    // A block whose first byte is not 5 skips the model
                                                    // without changing its status text.
                                                    if (data[0] != 5)
                                                    {
                                                        continue;
                                                    }
                                                    // A status byte of 5 counts as normal and 3 as
                                                    // flash; other values count as neither.
                                                    int normalCount = 0;
                                                    int flashCount = 0;
                                                    for (int i = 0; i < scanBoardCount && 3 + i * dataLenXServerModeLen < data.Length; i++)
                                                    {
                                                        // Each card's status byte sits at 3 + i * 7. The
                                                        // buffer is a fixed 1024 bytes, so width * height
                                                        // must stay at 146 or below. Card 146 (i = 145)
                                                        // reads offset 1018, while card 147 would read
                                                        // offset 1025, beyond the buffer, so the
                                                        // loop stops there and the equipment is faulty.
                                                        switch (data[3 + i * dataLenXServerModeLen])
                                                        {
                                                            case 5:
                                                                normalCount++;
                                                                break;
                                                            case 3:
                                                                flashCount++;
                                                                break;
                                                        }
                                                    }
                                                    // The text is normal only when every card reports 5,
                                                    // so 31 normal cards out of 32 gives fault. With a
                                                    // width or height of 0 the card count is 0, which
                                                    // equals normalCount 0 and shows normal.
                                                    if (scanBoardCount == normalCount)
                                                        equipmentUIModel.IsSupportFlashStr = ModeBase.GetLangStrEx("正常", "Device_FlashNormal");
                                                    else
                                                        equipmentUIModel.IsSupportFlashStr = ModeBase.GetLangStrEx("故障", "Device_FlashNoWrong");
                                                }

                                            }
                                        }
                                        break;
                                    case EquipmentConnectionMode.SerialPortMode:
                                    case EquipmentConnectionMode.EthernetMode:
                                        // Same walk over the selected models as above, but with V3
                                        // scan board addresses and a two-byte header of 2 then 5.
                                        for (int j = 0; j < _equipmentManagerModel.EquipmentModelList.Count; j++)
                                        {
                                            EquipmentUIModel equipmentUIModel = _equipmentManagerModel.EquipmentModelList[j];
                                            if (!equipmentUIModel.IsSelected) continue;

                                            string equipmentID = equipmentUIModel.Id;
                                            if (string.IsNullOrEmpty(equipmentID))
                                            {
                                                equipmentUIModel.IsSupportFlash = true;
                                            }
                                            AbstractEquipment equipment = equipmentUIModel.equipment as AbstractEquipment;
                                            // Reads 1024 topology bytes from 0x03002000. Here a
                                            // failed read shows the not-configured text.
                                            var data = SendScanBoardParameters.Instance.Accessor.ReadData(new PackageRequestV3
                                            { ScanboardAddr = 0x03002000, Length = 1024 }, false, equipment)?.Data;
                                            if (data == null || data.Length != 1024)
                                            {
                                                equipmentUIModel.IsSupportFlashStr = ModeBase.GetLangStrEx("未配置", "Device_FlashNotConfig");
                                                continue;
                                            }
                                            equipmentUIModel.FlashTopoData = data;
                                            // A header other than 2, 5 skips the model without
                                            // changing its status text.
                                            if (data[0] != 2|| data[1] != 5)
                                            {
                                                continue;
                                            }
                                            else
                                            {
                                                // Width and height sit one byte later than in the
                                                // tag layout, at bytes 2 and 3.
                                                byte cardWidth = data[2];
                                                byte cardHeight = data[3];

                                                int scanBoardCount = cardWidth * cardHeight;
                                                byte cabinType = data[16];
                                                // Writes 0x04 to 0x01000074 with a Timeout of 15000
                                                // and an AfterTimeout of 1000. It then reads back at
                                                // once, without the polling step used in the other
                                                // branch.
                                                SendScanBoardParameters.Instance.Accessor.SendData(new PackageRequestV3
                                                { ScanboardAddr = 0x01000074,DataThree= new byte[] { 0x04 },Timeout=15000,
                                                    AfterTimeout=1000}
                                                    , false, new List<AbstractEquipment>() { equipment });
                                                
                                                {
                                                    int dataLenSerialMode = 4;
                                                    // The read length follows the card count: 16 header
                                                    // bytes plus 4 per card, so 32 cards read 144 bytes.
                                                    data = SendScanBoardParameters.Instance.Accessor.ReadData(new PackageRequestV3
                                                    {
                                                        ScanboardAddr = 0x03003000,
                                                        Length = 16 + scanBoardCount * dataLenSerialMode
                                                    }, false, equipment)?.Data;
                                                    // The reply must match that length exactly; a
                                                    // mismatch skips the model with its status
                                                    // unchanged.
                                                    if (data == null || data.Length != 16 + scanBoardCount * dataLenSerialMode)
                                                    {
                                                        continue;
                                                    }
                                                    equipmentUIModel.FlashData = data;
                                                    if (data[0] != 2 || data[1] != 5)
                                                    {
                                                        continue;
                                                    }

                                                    int normalCount = 0;
                                                    int flashCount = 0;
                                                    // Card i's status byte is at 16 + i*4, so card 0 is
                                                    // at 16 and card 31 at 140. The exact length check
                                                    // above keeps every index inside the data, so the
                                                    // loop needs no bound test.
                                                    for (int i = 0; i < scanBoardCount; i++)
                                                    {
                                                        switch (data[16 + i * dataLenSerialMode])
                                                        {
                                                            case 5:
                                                                normalCount++;
                                                                break;
                                                            case 3:
                                                                flashCount++;
                                                                break;
                                                        }
                                                    }
                                                    // Same rule as the other branch: every card must
                                                    // report 5 for the normal text.
                                                    if (scanBoardCount == normalCount)
                                                        equipmentUIModel.IsSupportFlashStr = ModeBase.GetLangStrEx("正常", "Device_FlashNormal");
                                                    else
                                                        equipmentUIModel.IsSupportFlashStr = ModeBase.GetLangStrEx("故障", "Device_FlashNoWrong");
                                                }


                                            }
                                        }
                                        break;
                                    default:
                                        break;
                                }

                            }
                            catch (Exception ex)
                            {
                                // The try wraps the whole switch, so any exception ends the check
                                // for all remaining selected models, and only its message is
                                // logged.
                                Common.Log.LogHelper.WriteLog(new Common.Log.MsgInfo() { Content = "flash检测异常：" + ex.Message });
                            }

                            // Closing after the try/catch means the splash also closes when an
                            // exception was logged.
                            Splasher.Close();

                        }
                        );
                }

                return _flashMonitorCommand;
            }
        }

        /// <summary>
        /// 亮灯的详细信息窗口
        /// </summary>
        public RelayCommand FlashDetailCommand
        {
            get
            {

                // Built once and cached in _flashDetailCommand. The lambda reads equipmentUIModel
                // when it runs, not when it is built, so it shows whichever model is current at
                // click time.
                if (_flashDetailCommand == null)
                {
                    _flashDetailCommand = new RelayCommand(() =>
                    {
                        // With no model set, the click does nothing.
                        if (equipmentUIModel is null)
                            return;
                        FlashDetailWindow window = new FlashDetailWindow(equipmentUIModel);
                        // ShowDialog opens the window modally and blocks this handler until the
                        // window is closed.
                        window.ShowDialog();
                    });
                }

                return _flashDetailCommand;
            }
        }

    }
}
