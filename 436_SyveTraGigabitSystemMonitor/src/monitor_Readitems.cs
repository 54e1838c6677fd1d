/*
 * Defines the readers that poll one scan board over the service proxy, and the monitor items they
 * produce. Each reader derives from MonitorItemReaderBase and builds a synchronous read request
 * for a register address. It wraps the reply in an item, parses the payload only when the reply
 * status verifies, and raises OnReadResult. MonitorReadChainsFactory turns configured read types
 * into reader lists and can link them into a chain, so one ReadMonitor call walks the readers in
 * order. MonitorReadChainsCustomFactory connects the flash-topology reader to the smart-module
 * reader when both are present.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ProtocolEnum;
using Nova.Equipment.Protocol.TGProtocol;
using ServerProxy;
using Monitor.HWAccesser.Common;
using ScanBDReadEngine;

namespace SyveTra.GigabitSystem.Monitor
{
    #region 监控读取

    #region 读取类的基类相关

    /// <summary>
    /// Base of a singly linked chain of readers. Each node filters the address, performs its own
    /// read through ReadItem, then hands the same address to its next node.
    /// </summary>
    internal class MonitorItemReaderBase
    {
        /// <summary>
        /// Raised by NotifyReadResult with each item a reader produces; a reader may raise it more
        /// than once per address, as ScanBDVersionRead does.
        /// </summary>
        public event Action<ScanBDMonitorItemBase> OnReadResult;

        /// <summary>
        /// Optional per-address gate; with no subscriber every address passes. With several
        /// subscribers, the multicast call returns the last handler's value.
        /// </summary>
        public event Func<ScanBDReadRegionAddress, bool> OnFilter; 

        public IServiceProxy Proxy
        {
            // Looked up from the proxy manager on every access rather than cached.
            get { return ServiceProxyManager.ProxtManager.GetProxy(); }
        }

        public bool IsBroadcast { set; get; }

        /// <summary>
        /// Null marks the end of the chain. It can be set through the constructor or the write-only
        /// SetNextReader property.
        /// </summary>
        private MonitorItemReaderBase _nextReader=null;
        public MonitorItemReaderBase SetNextReader
        {
            set { _nextReader = value; }
        }

        public MonitorItemReaderBase(MonitorItemReaderBase nextread)
        {
            _nextReader = nextread;
        }

        public bool ReadMonitor(ScanBDReadRegionAddress readaddress)
        {
            // A rejected address stops here: this reader and every later reader are skipped and
            // false is returned.
            if (FilterAddress(readaddress))
            {
                bool result = ReadItem(readaddress);
                if (_nextReader != null)
                {
                    // When a next reader exists, its result replaces this reader's own, so the
                    // chain reports the outcome of its last reader; this reader's result only
                    // counts at the tail.
                    return _nextReader.ReadMonitor(readaddress);
                }
                return result;
            }
            return false;
        }

        protected virtual bool ReadItem(ScanBDReadRegionAddress readaddress)
        {
            // The base reader reads nothing and reports success.
            return true;
        }

        protected virtual bool FilterAddress(ScanBDReadRegionAddress readaddress)
        {
            if (OnFilter != null)
            {
                return OnFilter(readaddress);
            }
            return true;
        }

        protected virtual void NotifyReadResult(ScanBDMonitorItemBase readresult)
        {
            if (OnReadResult != null)
            {
                OnReadResult(readresult);
            }
        }

        /// <summary>
        /// Builds a read request aimed at the receiving card at the given sender, port and connect
        /// index; the default timeout is 1000 ms.
        /// </summary>
        protected virtual SdkReadRequestData PackageReadPackage(ScanBDReadRegionAddress readaddress,
            uint address, int length, int timeout = 1000)
        {
            return new SdkReadRequestData()
            {
                Address = address,
                COM = readaddress.COM,
                SenderIndex = readaddress.SenderIndex,
                PortIndex = readaddress.PortIndex,
                ConnextIndex = readaddress.ConnectIndex,
                Device = DeviceType.ScanDB,
                MaxWaitTime = timeout,
                ReadLength = length
            };
        }
    }
    #endregion

    #region 读取工厂类及解释工厂类相关

    internal class MonitorReadChainsFactory
    {
        /// <summary>
        /// Maps each read type to new reader instances in list order. Unknown types add nothing and
        /// some types add two readers. Both version types add a ScanBDVersionRead that reads both
        /// versions, so listing both yields two such readers.
        /// </summary>
        public static List<MonitorItemReaderBase> CreateMonitorReads(List<ScanBDReadTypes> readtypes)
        {
            List<MonitorItemReaderBase> readerlist=new List<MonitorItemReaderBase>();
            foreach (ScanBDReadTypes readtype in readtypes)
            {
                switch (readtype)
                {
                    case ScanBDReadTypes.Scanner_Monitor:
                        readerlist.Add(new ScanBDMonitorStateRead());
                        break;
                    case ScanBDReadTypes.MonitorExCard_Monitor:
                        readerlist.Add(new ScanBDMonitorExCardStateRead());
                        break;
                    case ScanBDReadTypes.MonitorExHub_Monitor:
                        // The HUB type also brings its own general monitor-state reader, placed
                        // ahead of the HUB reader.
                        readerlist.Add(new ScanBDMonitorStateRead());
                        readerlist.Add(new ScanBDMonitorHUBStateRead());
                        break;
                    case ScanBDReadTypes.SmartModuel_Monitor:
                        // Flash topology comes before the smart-module state, and
                        // SetSmartModuelMonitorConfig links the two.
                        readerlist.Add(new FlashTopologyRead());
                        readerlist.Add(new ScanBDSmartModelStateRead());
                        break;
                    case ScanBDReadTypes.ScannerBackPowerWork:
                        readerlist.Add(new PowerWorkStateRead());
                        break;
                    case ScanBDReadTypes.Scanner_MCUVersion:
                    case ScanBDReadTypes.Scanner_FPGAVersion:
                        readerlist.Add(new ScanBDVersionRead());
                        break;
                    default: break;
                }
            }
            return readerlist;
        }

        /// <summary>
        /// Links the readers into a chain in list order, subscribes the given result and filter
        /// handlers on each, and returns the head, or null for a null or empty list. Each handler
        /// is removed before being added, so calling this again with the same delegates leaves one
        /// subscription per reader rather than stacking them.
        /// </summary>
        public static MonitorItemReaderBase CrossChainOfRead(List<MonitorItemReaderBase> readlist,
            Action<ScanBDMonitorItemBase> readResult, Func<ScanBDReadRegionAddress, bool> filter)
        {
            if (readlist != null && readlist.Count > 0)
            {
                if (readlist.Count == 1)
                {
                    readlist[0].OnReadResult -= readResult;
                    readlist[0].OnFilter -= filter;
                    readlist[0].OnReadResult += readResult;
                    readlist[0].OnFilter += filter;
                }
                else
                {
                    readlist[0].OnReadResult -= readResult;
                    readlist[1].OnFilter -= filter;
                    readlist[0].OnReadResult += readResult;
                    readlist[1].OnFilter += filter;

                    int lastIndex = readlist.Count - 1;
                    for (int i = 1, count = readlist.Count; i < count; i++)
                    {
                        readlist[i - 1].OnReadResult -= readResult;
                        readlist[i - 1].OnReadResult += readResult;
                        readlist[i - 1].OnFilter -= filter;
                        readlist[i - 1].OnFilter += filter;
                        // Each reader points at the one after it; the last reader's next link is
                        // left as it was.
                        readlist[i - 1].SetNextReader = readlist[i];
                    }
                    readlist[lastIndex].OnReadResult -= readResult;
                    readlist[lastIndex].OnFilter -= filter;

                    readlist[lastIndex].OnReadResult += readResult;
                    readlist[lastIndex].OnFilter += filter;
                }
                return readlist[0];
            }
            return null;
        }
    }

    internal class MonitorReadChainsCustomFactory
    {
        /// <summary>
        /// Applies cross-reader wiring after the reader list is built; a null or empty list is left
        /// alone.
        /// </summary>
        internal static void SetMonitorSpecialConfig(List<MonitorItemReaderBase> chains)
        {
            if ((chains == null ) || (chains.Count==0))
            {
                return;
            }
            //特殊监控项的配置
            SetSmartModuelMonitorConfig(chains);
        }

        /// <summary>
        /// Finds the last FlashTopologyRead and the last ScanBDSmartModelStateRead in the list.
        /// When both exist, it subscribes the smart-module reader to the flash reader's completion
        /// event, removing first so repeated calls subscribe once.
        /// </summary>
        internal static void SetSmartModuelMonitorConfig(List<MonitorItemReaderBase> chains)
        {
            FlashTopologyRead ftproRead = null;
            ScanBDSmartModelStateRead smartMionitorRead = null;
            foreach (MonitorItemReaderBase reader in chains)
            {
                if (reader as FlashTopologyRead != null)
                {
                    ftproRead = reader as FlashTopologyRead;
                }
                else if(reader as ScanBDSmartModelStateRead != null)
                {
                    smartMionitorRead = reader as ScanBDSmartModelStateRead;
                }
            }
            if (ftproRead != null && smartMionitorRead != null)
            {
                ftproRead.OnFlashTopologyComplate -= smartMionitorRead.FlashTopology_OnFlashTopologyComplate;
                ftproRead.OnFlashTopologyComplate += smartMionitorRead.FlashTopology_OnFlashTopologyComplate;
            }
        }
    }
    #endregion

    #region ScanBDProperty读取区

    /// <summary>
    /// Monitor item holding a ScanBoardProperty parsed from a raw block. Its work status and
    /// connection flags are not set anywhere in this class.
    /// </summary>
    public class ScanBDPropertyItem : ScanBDMonitorItemBase
    {
        private ScanBoardProperty _sbProperty;
        public ScanBDPropertyItem():this(new ScanBoardProperty())
        {
            MonitorType = ScanBDReadTypes.ScanBDProperty;
        }

        /// <summary>
        /// Parse failures are swallowed, so the item is still created around its property object.
        /// </summary>
        public ScanBDPropertyItem(byte[] sbarray)
        {
            _sbProperty = new ScanBoardProperty();
            try
            {
                _sbProperty.FromArray(sbarray);
            }
            catch (Exception)
            {
                
            }          
        }
        public ScanBDPropertyItem(ScanBoardProperty sbProperty)
        {
            _sbProperty = sbProperty;
            MonitorType = ScanBDReadTypes.ScanBDProperty;
        }
        public ScanBoardProperty ScanBDProperty
        {
            get { return _sbProperty; }
        }

        public WorkStatusType WorkStatus { set; get; }
        public bool IsConnectMonitorCard { set; get; }
        public bool IsConnectSmartModel { set; get; }
        public bool IsConnectHUB { set; get; }

        /// <summary>
        /// Returns false only if FromArray throws; with a null property nothing is parsed and true
        /// is returned.
        /// </summary>
        public override bool FormArray(byte[] data)
        {
            try
            {
                if (_sbProperty != null)
                {
                    _sbProperty.FromArray(data);
                }
                return true;
            }
            catch
            {
                return false;
            }

        }
    }

    internal class ScanBDPropertyRead : MonitorItemReaderBase
    {
        public ScanBDPropertyRead(MonitorItemReaderBase nextread) : base(nextread)
        {
        }

        public ScanBDPropertyRead()
            : this(null)
        {
        }

        /// <summary>
        /// Reads a 512-byte block from address 0x2000000 with a 1000 ms timeout, building the
        /// request directly rather than through PackageReadPackage. A verified reply is parsed into
        /// the item and marked OK; anything else yields an empty item marked ACKFail. It returns
        /// true whatever the reply.
        /// </summary>
        protected override bool ReadItem(ScanBDReadRegionAddress readaddress)
        {
            ScanBDPropertyItem result = null;
            IServiceProxy proxy = ServiceProxyManager.ProxtManager.GetProxy();
            SdkReadRequestData resultData = proxy.ReadDataSynchronize(new SdkReadRequestData()
            {
                COM = readaddress.COM,
                SenderIndex = readaddress.SenderIndex,
                PortIndex = readaddress.PortIndex,
                ConnextIndex = readaddress.ConnectIndex,
                Device = DeviceType.ScanDB,
                MaxWaitTime = 1000,
                ReadLength = 512,
                Address = 0x2000000
            });
            if (resultData.Result.RequestResultVerify())
            {
                {
                    result = new ScanBDPropertyItem(resultData.ReadData);
                    result.Result = MonitorReadResult.OK;
                }
            }
            else
            {
                result = new ScanBDPropertyItem();
                result.Result = MonitorReadResult.ACKFail;
            }
            result.Address = readaddress;
            NotifyReadResult(result);
            return true;
        }
    }
    #endregion

    #region 监控数据切换信息读

    public class MonitorDataSwapInfo : ScanBDMonitorItemBase
    {
        public MonitorDataSwapInfo():base(ScanBDReadTypes.MonitorDaraSwap)
        {
            
        }
        /// <summary>
        /// The parser's return value is not checked; the item always reports true.
        /// </summary>
        public override bool FromPackage(SdkReadRequestData pack)
        {
            bool enableSwap=false;
            byte[] groupdata;
            pack.BasePackage.ParseMonitorDataSwapInfo(out enableSwap, out groupdata);
            MonitorGroupSwapEnable = enableSwap;
            MonitorGroupData = groupdata;
            return true;
        }

        public bool MonitorGroupSwapEnable { set; get; }

        public byte[] MonitorGroupData { set; get; }
    }

    internal class MonitorDataSwapInfoMonitorRead:MonitorItemReaderBase
    {
        public MonitorDataSwapInfoMonitorRead(MonitorItemReaderBase nextread) : base(nextread)
        {
        }

        public MonitorDataSwapInfoMonitorRead()
            : this(null)
        {
        }

        /// <summary>
        /// Reads 68 bytes from the swap-info address. The item records the reply status first, is
        /// parsed only on a verified reply, and is reported in every case.
        /// </summary>
        protected override bool ReadItem(ScanBDReadRegionAddress readaddress)
        {
            SdkReadRequestData readpack
                = PackageReadPackage(readaddress, AddressMapping.MonitorGroupSwapInfoAndEnAddr, 68);
            SdkReadRequestData readresult = Proxy.ReadDataSynchronize(readpack);
            MonitorDataSwapInfo readItem=new MonitorDataSwapInfo();
            readItem.SetResult(readresult.Result);
            readItem.Address = readaddress;
            if (readresult.Result.RequestResultVerify())
            {
                readItem.FromPackage(readresult);
            }
            NotifyReadResult(readItem);
            return true;
        }
    }
    #endregion

    #region 调度板监控项
    public class ScanBDMonitorState : ScanBDMonitorItemBase
    {
        /// <summary>
        /// Values taken from byte 9 of the monitor block; a byte outside these values is still cast
        /// and stored.
        /// </summary>
        public enum ScanState
        {
            Normal = 0x0,
            CableNotConected = 0x2,
            NoDviSignal = 0x3,
            RedundantMode=0x04
        }

        /// <summary>
        /// The bit-error counter occupies four bytes starting at this index of the base package
        /// data.
        /// </summary>
        private readonly int ErrorBitIndex = 5;
        public ScanBDMonitorState():base(ScanBDReadTypes.Scanner_Monitor)
        {
            // Until a package parses, the item reports Load status, invalid readings, zero bit
            // errors and None for both receiving-card fields.
            WorkStatus = WorkStatusType.Load;
            ScanBDTemperature =new ValueInfo(){IsValid = false};
            ScanBDHumidity =new ValueInfo(){IsValid = false};
            ScanBDVoltage=new ValueInfo(){IsValid = false};
            BitErrorValue = 0;
            MSRvCardStatus=MSRvCardStatusType.None;
            MSRvCardWork = MSRvCardWorkType.None;
            IsMasterCard = false;
        }
        
        public override bool FromPackage(SdkReadRequestData pack)
        {
            byte[] monitorData = pack.ReadData;
            ValueInfo tempInfoInScanCard, humidityInfoInScanCard, voltageInfoInScanCard;
            // The readings and the Normal status are applied only when the block is at least four
            // bytes long.
            if (monitorData.ParseMonitorDataByBytes(out tempInfoInScanCard, out humidityInfoInScanCard,
                                                    out voltageInfoInScanCard))
            {
                WorkStatus = WorkStatusType.Normal;
                ScanBDTemperature = tempInfoInScanCard;
                ScanBDHumidity = humidityInfoInScanCard;
                ScanBDVoltage = voltageInfoInScanCard;
                // The flag byte at index 4 is decoded only when the base package has more than
                // five bytes.
                if (pack.BasePackage != null && pack.BasePackage.Data.Length > 5)
                {
                    //调度板在线过滤
                    int inputFlag1 = pack.BasePackage.Data[4] & 0x01;   //读取输入1检测的过滤状态
                    int inputFlag2 = (pack.BasePackage.Data[4] & 0x02) >> 1;
                    int sw_SelectedStatus = (pack.BasePackage.Data[4] & 0x04) >> 2; //副接受卡的工作状态 0x0：副接收卡工作；0x1：副接收卡没有工作
                    int MCU_SwitchStatus = (pack.BasePackage.Data[4] & 0x08) >> 3; //01 MCU正常工作 00 MCU不工作
                    // The two input bits map to four states: 1 and 1 give Half, 1 and 0 give
                    // Entire, 0 and 1 give PortTwoOnly, and 0 and 0 give SwitchBackup.
                    if (inputFlag1 == 1)
                    {
                        if (inputFlag2 == 1)
                        {
                            MSRvCardStatus = MSRvCardStatusType.Half;
                        }
                        else
                        {
                            MSRvCardStatus = MSRvCardStatusType.Entire;
                        }
                    }
                    else
                    {
                        if (inputFlag2 == 1)
                        {
                            MSRvCardStatus = MSRvCardStatusType.PortTwoOnly;
                        }
                        else
                        {
                            MSRvCardStatus = MSRvCardStatusType.SwitchBackup;
                        }
                    }
                    // Bit 2 set marks this card Master and clear marks it Salve; bit 3 set makes
                    // IsMasterCard true.
                    if (sw_SelectedStatus == 1)
                    {
                        MSRvCardWork = MSRvCardWorkType.Master;
                    }
                    else
                    {
                        MSRvCardWork = MSRvCardWorkType.Salve;
                    }
                    if (MCU_SwitchStatus == 1)
                    {
                        IsMasterCard = true;
                    }
                    else
                    {
                        IsMasterCard = false;
                    }
                }
            }
            // Bytes 5 to 8 are copied and read as a uint in the machine's byte order. A short
            // array or a null base package throws here, and the exception is swallowed, leaving
            // BitErrorValue unchanged.
            try
            {
                byte[] errorData = new byte[4];
                Array.Copy(pack.BasePackage.Data, ErrorBitIndex, errorData, 0, errorData.Length);
                BitErrorValue = ParseBitError(errorData);
            }
            catch
            {
            }
            // Byte 9 of the read block gives the scan state; a null or too short block leaves
            // ScanBDErrorState as it was.
            try
            {
                byte index = monitorData[9];
                ScanBDErrorState = (ScanState) index;
            }
            catch
            {
            }
            return true;
        }

        private uint ParseBitError(byte[] data)
        {
            return BitConverter.ToUInt32(data, 0);
        }

        public WorkStatusType WorkStatus { set; get; }
        public ValueInfo ScanBDTemperature { set; get; }
        public ValueInfo ScanBDHumidity { set; get; }
        public ValueInfo ScanBDVoltage { set; get; }
        public uint BitErrorValue { set; get; }

        public ScanState ScanBDErrorState { set; get; }
        public MSRvCardStatusType MSRvCardStatus { set; get; }
        public MSRvCardWorkType MSRvCardWork { set; get; }
        public bool IsMasterCard { set; get; }
    }

    internal class ScanBDMonitorStateRead : MonitorItemReaderBase
    {
        public ScanBDMonitorStateRead(MonitorItemReaderBase nextread) : base(nextread)
        {
            
        }

        public ScanBDMonitorStateRead():this(null)
        {
            
        }

        /// <summary>
        /// Reads the whole monitor block and reports the item even on failure. Unlike the other
        /// readers in this file, it returns whether the reply verified, which becomes the chain's
        /// result when this reader is last.
        /// </summary>
        protected override bool ReadItem(ScanBDReadRegionAddress readaddress)
        {
            SdkReadRequestData readpack
                = PackageReadPackage(readaddress, (uint)AddressMapping.Scanner_AllMonitorDataAddr, AddressMapping.Scanner_AllMonitorDataOccupancy);
            SdkReadRequestData readresult = Proxy.ReadDataSynchronize(readpack);
            ScanBDMonitorState readState=new ScanBDMonitorState();
            {
                readState.SetResult(readresult.Result);
                if (readresult.Result.RequestResultVerify())
                {
                    readState.FromPackage(readresult);
                }
                readState.Address = readaddress;
            }
            NotifyReadResult(readState);
            return readresult.Result.RequestResultVerify();
        }
    }
    #endregion

    #region ScanBD Version

    public class ScanBDMCUVersion : ScanBDMonitorItemBase
    {
        public ScanBDMCUVersion() : base(ScanBDReadTypes.Scanner_MCUVersion)
        {
            
        }
        /// <summary>
        /// The parser's return value is not checked; whatever it writes to the out value is stored.
        /// </summary>
        public override bool FromPackage(SdkReadRequestData pack)
        {
            int version = 0;
            pack.BasePackage.ParseModule_McuProgramEdition(out version);
            McuVersion = version;
            return true;
        }

        public int McuVersion { set; get; }
    }
    public class ScanBDFPGAVersion : ScanBDMonitorItemBase
    {
        public ScanBDFPGAVersion()
            : base(ScanBDReadTypes.Scanner_FPGAVersion)
        {

        }
        public override bool FromPackage(SdkReadRequestData pack)
        {
            int version = 0;
            pack.BasePackage.ParseScanner_FPGAProgramEdition(out version);
            FPGAVersion = version;
            return true;
        }

        public int FPGAVersion { set; get; }
    }

    internal class ScanBDVersionRead : MonitorItemReaderBase
    {
        public ScanBDVersionRead(MonitorItemReaderBase nextread)
            : base(nextread)
        {
        }

        public ScanBDVersionRead()
            : this(null)
        {
        }


        /// <summary>
        /// Performs two reads per address, FPGA version first and then MCU version, and raises a
        /// separate item for each with its own reply status. It returns true even when both reads
        /// fail.
        /// </summary>
        protected override bool ReadItem(ScanBDReadRegionAddress readaddress)
        {
            SdkReadRequestData readpack
                = PackageReadPackage(readaddress, AddressMapping.Scanner_FPGAProgramEditionAddr, 
                AddressMapping.Scanner_FPGAProgramEditionOccupancy);
            SdkReadRequestData readresult = Proxy.ReadDataSynchronize(readpack);
            ScanBDFPGAVersion version = new ScanBDFPGAVersion();
            version.SetResult(readresult.Result);
            version.Address = readaddress;
            if (readresult.Result.RequestResultVerify())
            {
                version.FromPackage(readresult);
            }
            NotifyReadResult(version);
            readpack
                = PackageReadPackage(readaddress, AddressMapping.Module_McuProgramEditionAddr, AddressMapping.Module_McuProgramEditionOccupancy);
            readresult = Proxy.ReadDataSynchronize(readpack);
            ScanBDMCUVersion mcuversion = new ScanBDMCUVersion();
            mcuversion.SetResult(readresult.Result);
            mcuversion.Address = readaddress;
            if (readresult.Result.RequestResultVerify())
            {
                mcuversion.FromPackage(readresult);
            }
            NotifyReadResult(mcuversion);
            return true;
        }
    }

    #endregion

    #region 调度板电源工作状态读取
    public class PowerWarkState : ScanBDMonitorItemBase
    {
        public PowerWarkState()
            : base(ScanBDReadTypes.ScannerBackPowerWork)
        {
        }

        /// <summary>
        /// Keeps the raw reply bytes without interpreting them.
        /// </summary>
        public override bool FromPackage(SdkReadRequestData pack)
        {
            PowerState = pack.ReadData;
            return true;
        }

        public byte[] PowerState { get; set; }
    }

    internal class PowerWorkStateRead : MonitorItemReaderBase
    {
        public PowerWorkStateRead(MonitorItemReaderBase nextread)
            : base(nextread)
        {

        }

        public PowerWorkStateRead()
            : this(null)
        {

        }

        /// <summary>
        /// Reads 16 bytes from the power work-state address. The item is reported whether or not
        /// the reply verified, but raw bytes are stored only on a verified reply.
        /// </summary>
        protected override bool ReadItem(ScanBDReadRegionAddress readaddress)
        {
            SdkReadRequestData readpack
                = PackageReadPackage(readaddress, AddressMapping.PowerWorkStateAddr, 16);
            SdkReadRequestData readresult = Proxy.ReadDataSynchronize(readpack);
            PowerWarkState readState = new PowerWarkState();
            readState.SetResult(readresult.Result);
            readState.Address = readaddress;
            if (readresult.Result.RequestResultVerify())
            {
                readState.FromPackage(readresult);
            }
            NotifyReadResult(readState);
            return true;
        }
    }

    #endregion
    #endregion
}
