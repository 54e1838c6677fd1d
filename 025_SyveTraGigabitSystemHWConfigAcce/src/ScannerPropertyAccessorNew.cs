/*
 * Builds scan board parameter packages and writes them to the hardware, in three modes: record
 * only, sent board by board through MakeAllScanDBSendPackageListNew, or assembled into one list
 * and sent. Each public SendParametersToAllScanBd call first picks chip library objects from
 * ChipDataMaker by driver chip type, library version and decoder type. It then lets the chip
 * scanner config adjust the scan board property, builds the shared AllScanDBSendParam and loops
 * over the board positions. The direct path writes every data or file package through
 * ApplicationService, then sends parameter recalculation commands for each board between a start
 * and an end special package. File packages aimed at two table addresses can instead go through an
 * accelerated sequence of single-byte register writes wrapped around the file transfer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipMaker;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.ThreadNew;
using SyveTra.GigabitSystem.HWConfigAccessor.PD;
using SyveTra.GigabitSystem.Log;
using SyveTra.Message.Client;
using Nova.Lct.Framework.Common;
using Nova.Lct.Framework.Global;
using Nova.Message.Common;
using Newtonsoft.Json;
using Lct = Nova.Lct;
using TGDataManager = LCT.DataManager.TGDataManager;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 扫描板特性属性访问器
    /// </summary>
    public partial class ScannerPropertyAccessorNew : HWConfigAccessorBase
    {
        #region   三轴驱动芯片
        /// <summary>
        /// Passed as the first argument to every ApplicationService command in this file, so it
        /// must be set before any send path runs.
        /// </summary>
        private SoftwareSystemType _systemType;

        /// <summary>
        /// 当前的软件系统类型SoftwareSystemType
        /// </summary>
        public SoftwareSystemType SystemType
        {
            get { return _systemType; }
            set { _systemType = value; }
        }
        #endregion

        #region 相关的任务属性

        /// <summary>
        ///  写配置参数的回调函数
        /// </summary>
        protected CompleteWriteConfigCallback _callBack;


        /// <summary>
        ///  服务代理
        /// </summary>
        protected ILCTServerBaseProxy _serverProxyOfNew;

        /// <summary>
        /// 是否写失败标志
        /// </summary>
        protected bool _bWriteFailed;

        private const int CHIPID_MBS7264 = 382;

        /// <summary>
        /// 因为触发V分量的特殊性，需要在这个点数范围内增加0.1ms的延时，确保能正确提取到T码，
        /// 保证显示效果较好（修复系统严重bug）
        ///  MODULERUNLINETABLEMAXPOINTS为512，因为PL晶振是38.4M，1个时钟周期是26.041us，所以V分量
        ///  触发周期最小为512*26.041us=13333.333us=13.333ms,低灰时消隐时间为13.333ms*0.3=4.0ms
        ///  T码的高电平时间一定小于 4.0ms，所以特此定义MODULERUNLINETABLEMAXPOINTS=512，
        ///  增加0.1ms=100us的延时，能保证正确显示。
        /// </summary>
        private const int MODULERUNLINETABLEMAXPOINTS = 512;

        // 是否为LCT屏体调试连线
        private bool _isTestMode;

        /// <summary>
        /// 是否为LCT屏体调试连线
        /// </summary>
        public bool IsTestMode
        {
            // Write-only: callers can set the flag, but no getter is exposed.
            set { _isTestMode = value; }
        }

        //当前写配置的扫描板的管理关系（最后一个参数是预执行参数）
        private ScanBoardPosition _scanerPosition;   //当前发送参数的扫描板位置信息


        #endregion

        #region 临时的参数属性
        //轮训写扫描板需要的参数
        private PollingScannerParam _pollingScannerRegisterAccessor;

        //从扫描板配置文件中获取的的参数属性
        private DecodeParamFromScanBoard _decodeParamFromScanBoard;

        //组织好的扫描板链接关系列表
        List<ScanBoardPosition> scanBdPosList;
        #endregion

        #region 芯片库变量

        /// <summary>
        /// These four chip library objects are replaced at the start of each public
        /// SendParametersToAllScanBd call, and the later steps of the same call read them.
        /// </summary>
        private ChipInfoBase _chipInfo;
        private IChipScannerConfigData _chipScannerConfig;
        private DecodeChipParamBase _decodeChipInfo;
        private ChipSpecialICDataBase _chipSpecialICData;

        /// <summary>
        /// Set only by the overload that returns ResultData. SendAllPackageList reads it to decide
        /// whether each board first gets a frequency recalculation command and a free-state check
        /// before its parameter recalculation command.
        /// </summary>
        private bool _isCabinetToolChip;

        #endregion

        #region 存储所有显示屏的列表
        private List<ILEDDisplayInfo> _ledDisplay = new List<ILEDDisplayInfo>();

        public List<ILEDDisplayInfo> LedDisplay
        {
            get { return _ledDisplay; }
            set { _ledDisplay = value; }
        }
        #endregion

        /// <summary>
        /// 选择的端口名
        /// </summary>
        protected string _selectPortName = string.Empty;

        #region 新机制发送相关
        public ThreadSend threadSend;

        /// <summary>
        /// A field initializer cannot reference instance members, so GetNewFeatureSendPackages must
        /// be a static method for this delegate to be built here.
        /// </summary>
        public NewFeaturePackageSendHandle NewFeaturePackageSend = new NewFeaturePackageSendHandle(GetNewFeatureSendPackages);

        /// <summary>
        /// 是否发送亮度增强表参数 2021-09-27
        /// </summary>
        protected bool _isSendGammaEx = false;

        public bool IsSendGammaEx
        {
            get { return _isSendGammaEx; }
            set { _isSendGammaEx = value; }
        }
        // 是否处于生产线LCT调屏状态 2022-07-07
        private bool _isInCalibration;
        /// <summary>
        /// 是否为生产线LCT调屏状态
        /// </summary>
        public bool IsInCalibration
        {
            get { return _isInCalibration; }
            set { _isInCalibration = value; }
        }

        // 是否只记录参数数据包，不发送
        private bool _isNoSendPackage;

        //记录参数数据用的包List
        private List<ScanBdRecordNoSendParams> _scanBdRdNoSendParamsList = new List<ScanBdRecordNoSendParams>();

        public List<ScanBdRecordNoSendParams> ScanBdRdNoSendParamsList
        {
            get { return _scanBdRdNoSendParamsList; }
            set { _scanBdRdNoSendParamsList = value; }
        }

        //记录全部参数的数据用的PackageBase对象
        private List<PackageBase> _sendAllPackageList = new List<PackageBase>();
        #endregion
        #region 构造函数和相关属性


        /// <summary>
        ///  构造函数
        /// </summary>
        /// <param name="serverProxy">服务代理</param>
        /// <param name="selectedPortName">当前选择的端口名</param>
        public ScannerPropertyAccessorNew(ILCTServerBaseProxy serverProxy, string selectedPortName)
            : base(serverProxy, selectedPortName)
        {
        }

        #endregion

        #region  新机制发送
        /// <summary>
        /// 发送所有扫描库的参数并只记录，不发送
        /// </summary>
        /// <param name="accessParam">扫描板访问参数</param>
        /// <param name="scanBoardDataType">扫描板数据类型</param>
        public ResultData SendParametersToAllScanBd(ScanDBAccessParams accessParam, ScanBoardDataType scanBoardDataType,bool isIrregularity)
        {
            // Only this overload refreshes the cabinet flag; the callback overload leaves whatever
            // value an earlier call stored.
            _isCabinetToolChip = accessParam.ScanBdProperty.StandardLedModuleProp.DriverChipType.IsCabinetToolChip;
            // The chip library version comes from the config file. Chip info and scanner config
            // are looked up by driver chip type plus this version, the decode object by decoder
            // type, and the special IC data by chip type alone.
            byte version = accessParam.ScanBdProperty.ConfigFileVersion.ChipLibVersion;
            _chipInfo = ChipDataMaker.GetChipInfo(accessParam.ScanBdProperty.StandardLedModuleProp.DriverChipType, version);
            _chipScannerConfig = ChipDataMaker.GetChipScannerConfigDataBase(accessParam.ScanBdProperty.StandardLedModuleProp.DriverChipType, version);
            _decodeChipInfo = ChipDataMaker.GetDecodeChipParamBase(accessParam.ScanBdProperty.StandardLedModuleProp.DecType);
            _chipSpecialICData = ChipDataMaker.GetChipSpecialICDataBase(accessParam.ScanBdProperty.StandardLedModuleProp.DriverChipType);

            ScanBoardProperty scanBdProperty = accessParam.ScanBdProperty;
            _chipScannerConfig.ScanBoardPropertyConfigEx(ref scanBdProperty);
            _chipScannerConfig.UpDataExtendParam(scanBdProperty);
            accessParam.ScanBdProperty = scanBdProperty;

            _selectPortName = accessParam.SelectPortName;
            // The caller's record-only choice is kept in _isNoSendPackage to pick the branch
            // below. accessParam is then forced to record mode, so every later builder that
            // receives accessParam sees IsRecordNoSend as true.
            _isNoSendPackage = accessParam.IsRecordNoSend;
            accessParam.IsRecordNoSend = true;

            // The property exchange runs before GetAllScanDBSendData, so the send data are built
            // from the adjusted parameters.
            ScanPorpertyExchanged(ref accessParam);
            AllScanDBSendParam allScanDBSendParam = GetAllScanDBSendData(accessParam, scanBoardDataType,
            isIrregularity);
            // Stored in the field because SendAllPackageList reads it again after this method
            // hands over the package list.
            scanBdPosList = accessParam.ScanBdPosList;
            bool IsGroupParams = accessParam.IsGroupParams;   //是否分组发送标志

            // Mode choice: record-only has priority over isIrregularity; the final else is the
            // direct send path.
            if (_isNoSendPackage)
            {
                List<PackageBase> scanBDSendPackageBaseList = new List<PackageBase>();

                for (int j = 0; j < scanBdPosList.Count; j++)
                {
                    // Only the last position marks the shared send parameter as last. With three
                    // boards, j = 0 and 1 give false and j = 2 gives true.
                    allScanDBSendParam.IsLastSend = false;

                    if (j == (scanBdPosList.Count - 1))
                    {
                        allScanDBSendParam.IsLastSend = true;
                    }

                    // Positions are processed only when group sending is on; with it off, no
                    // position produces packages in any branch.
                    if (IsGroupParams == true)
                    {
                        ScanBoardPosition scanBdPos = scanBdPosList[j];

                        // A -1 at one addressing level also overwrites every level below it, even
                        // levels that hold their own index. For example, sender 2, port -1, board
                        // 5 becomes sender 2, port 255, board 65535. 255 and 65535 are the byte
                        // and ushort maximums, which match the casts used when the recalculation
                        // commands are sent.
                        if (scanBdPos.SenderIndex == -1)
                        {
                            scanBdPos.SenderIndex = 255;
                            scanBdPos.PortIndex = 255;
                            scanBdPos.ScanBdIndex = 65535;
                        }
                        else if (scanBdPos.PortIndex == -1)
                        {
                            scanBdPos.PortIndex = 255;
                            scanBdPos.ScanBdIndex = 65535;
                        }
                        else if (scanBdPos.ScanBdIndex == -1)
                        {
                            scanBdPos.ScanBdIndex = 65535;
                        }

                        // Packages for this position are built with the shared send parameter,
                        // whose IsLastSend was set above.
                        List<PackageBase> packageBaseList =
                            MakeAllScanDBSendPackageList(accessParam, allScanDBSendParam
                                , scanBdPos, scanBoardDataType);

                        if (packageBaseList != null && packageBaseList.Count > 0)
                        {
                            scanBDSendPackageBaseList.AddRange(packageBaseList);
                        }
                    }
                }
                // In record-only mode nothing is written to hardware here; success goes to the
                // callback, and the method then returns Successful at the end.
                InvokeCallBack(WriteConfigRes.Succeed);
            }
            else if (isIrregularity)
            {
                // Board-by-board path: the result of MakeAllScanDBSendPackageListNew is not
                // collected, and control then reaches the Successful return at the end.
                for (int j = 0; j < scanBdPosList.Count; j++)
                {
                    allScanDBSendParam.IsLastSend = false;

                    if (j == (scanBdPosList.Count - 1))
                    {
                        allScanDBSendParam.IsLastSend = true;
                    }

                    if (IsGroupParams == true)
                    {
                        ScanBoardPosition scanBdPos = scanBdPosList[j];

                        if (scanBdPos.SenderIndex == -1)
                        {
                            scanBdPos.SenderIndex = 255;
                            scanBdPos.PortIndex = 255;
                            scanBdPos.ScanBdIndex = 65535;
                        }
                        else if (scanBdPos.PortIndex == -1)
                        {
                            scanBdPos.PortIndex = 255;
                            scanBdPos.ScanBdIndex = 65535;
                        }
                        else if (scanBdPos.ScanBdIndex == -1)
                        {
                            scanBdPos.ScanBdIndex = 65535;
                        }

                        MakeAllScanDBSendPackageListNew(accessParam, allScanDBSendParam
                                , scanBdPos, scanBoardDataType);
                    }
                }
            }
            else
            {
                List<PackageBase> scanBDSendPackageBaseList = new List<PackageBase>();

                // Direct path: packages for all positions are collected into one list and sent in
                // a single pass.
                for (int j = 0; j < scanBdPosList.Count; j++)
                {
                    allScanDBSendParam.IsLastSend = false;

                    if (j == (scanBdPosList.Count - 1))
                    {
                        allScanDBSendParam.IsLastSend = true;
                    }

                    if (IsGroupParams == true)
                    {
                        ScanBoardPosition scanBdPos = scanBdPosList[j];

                        if (scanBdPos.SenderIndex == -1)
                        {
                            scanBdPos.SenderIndex = 255;
                            scanBdPos.PortIndex = 255;
                            scanBdPos.ScanBdIndex = 65535;
                        }
                        else if (scanBdPos.PortIndex == -1)
                        {
                            scanBdPos.PortIndex = 255;
                            scanBdPos.ScanBdIndex = 65535;
                        }
                        else if (scanBdPos.ScanBdIndex == -1)
                        {
                            scanBdPos.ScanBdIndex = 65535;
                        }

                        List<PackageBase> packageBaseList =
                            MakeAllScanDBSendPackageList(accessParam, allScanDBSendParam
                                , scanBdPos, scanBoardDataType);

                        if (packageBaseList != null && packageBaseList.Count > 0)
                        {
                            scanBDSendPackageBaseList.AddRange(packageBaseList);
                        }
                    }
                }

               // Returns whatever SendAllPackageList reports. If no packages were collected (for
               // example, group sending off), that method logs an error and returns result code
               // -1.
               return SendAllPackageList(scanBDSendPackageBaseList);
            }
            return new ResultData() { ReplyPackageResult = ReplyPackageResult.Successful };
        }

        /// <summary>
        /// 发送所有参数给扫描板
        /// </summary>
        /// <param name="accessParam">扫描板访问参数</param>
        /// <param name="scanBoardDataType">扫描板数据类型</param>
        /// <param name="resultCallBack">结果回调函数</param>
        public void SendParametersToAllScanBd(ScanDBAccessParams accessParam, ScanBoardDataType scanBoardDataType,bool isIrregularity
            , CompleteWriteConfigCallback resultCallBack)
        {
            // Same preparation as the other overload, except that the cabinet flag is not
            // refreshed.
            byte version = accessParam.ScanBdProperty.ConfigFileVersion.ChipLibVersion;
            _chipInfo = ChipDataMaker.GetChipInfo(accessParam.ScanBdProperty.StandardLedModuleProp.DriverChipType, version);
            _chipScannerConfig = ChipDataMaker.GetChipScannerConfigDataBase(accessParam.ScanBdProperty.StandardLedModuleProp.DriverChipType, version);
            _decodeChipInfo = ChipDataMaker.GetDecodeChipParamBase(accessParam.ScanBdProperty.StandardLedModuleProp.DecType);
            _chipSpecialICData = ChipDataMaker.GetChipSpecialICDataBase(accessParam.ScanBdProperty.StandardLedModuleProp.DriverChipType);

            ScanBoardProperty scanBdProperty = accessParam.ScanBdProperty;
            _chipScannerConfig.ScanBoardPropertyConfigEx(ref scanBdProperty);
            _chipScannerConfig.UpDataExtendParam(scanBdProperty);

            accessParam.ScanBdProperty = scanBdProperty;

            // The callback is stored before validation, so the CommunicateError report below is
            // made after it is in place.
            _callBack = resultCallBack;
            _serverProxyOfNew = accessParam.ServerProxy;
            _selectPortName = accessParam.SelectPortName;
            _isNoSendPackage = accessParam.IsRecordNoSend;
            accessParam.IsRecordNoSend = true;

            // This check runs after chip lookup and property conversion, so those steps have
            // already changed accessParam when CommunicateError is reported.
            if (_serverProxyOfNew == null || string.IsNullOrEmpty(_selectPortName))
            {
                InvokeCallBack(WriteConfigRes.CommunicateError);
                return;
            }

            ScanPorpertyExchanged(ref accessParam);

            AllScanDBSendParam allScanDBSendParam = GetAllScanDBSendData(accessParam, scanBoardDataType,
                                                                         isIrregularity);
            
            // This local hides the field of the same name, so this overload does not update the
            // list that SendAllPackageList reads.
            List<ScanBoardPosition> scanBdPosList = accessParam.ScanBdPosList;
            bool IsGroupParams = accessParam.IsGroupParams;   //是否分组发送标志

            if (_isNoSendPackage)
            {
                List<PackageBase> scanBDSendPackageBaseList = new List<PackageBase>();

                for (int j = 0; j < scanBdPosList.Count; j++)
                {
                    allScanDBSendParam.IsLastSend = false;

                    if (j == (scanBdPosList.Count - 1))
                    {
                        allScanDBSendParam.IsLastSend = true;
                    }

                    if (IsGroupParams == true)
                    {
                        ScanBoardPosition scanBdPos = scanBdPosList[j];

                        if (scanBdPos.SenderIndex == -1)
                        {
                            scanBdPos.SenderIndex = 255;
                            scanBdPos.PortIndex = 255;
                            scanBdPos.ScanBdIndex = 65535;
                        }
                        else if (scanBdPos.PortIndex == -1)
                        {
                            scanBdPos.PortIndex = 255;
                            scanBdPos.ScanBdIndex = 65535;
                        }
                        else if (scanBdPos.ScanBdIndex == -1)
                        {
                            scanBdPos.ScanBdIndex = 65535;
                        }

                        List<PackageBase> packageBaseList =
                            MakeAllScanDBSendPackageList(accessParam, allScanDBSendParam
                                , scanBdPos, scanBoardDataType);

                        if (packageBaseList != null && packageBaseList.Count > 0)
                        {
                            scanBDSendPackageBaseList.AddRange(packageBaseList);
                        }
                    }
                }
                // Record-only mode reports Succeed as soon as the packages are built; none of them
                // are sent.
                InvokeCallBack(WriteConfigRes.Succeed);
            }
            else if (isIrregularity)
            {
                for (int j = 0; j < scanBdPosList.Count; j++)
                {
                    allScanDBSendParam.IsLastSend = false;

                    if (j == (scanBdPosList.Count - 1))
                    {
                        allScanDBSendParam.IsLastSend = true;
                    }

                    if (IsGroupParams == true)
                    {
                        ScanBoardPosition scanBdPos = scanBdPosList[j];

                        if (scanBdPos.SenderIndex == -1)
                        {
                            scanBdPos.SenderIndex = 255;
                            scanBdPos.PortIndex = 255;
                            scanBdPos.ScanBdIndex = 65535;
                        }
                        else if (scanBdPos.PortIndex == -1)
                        {
                            scanBdPos.PortIndex = 255;
                            scanBdPos.ScanBdIndex = 65535;
                        }
                        else if (scanBdPos.ScanBdIndex == -1)
                        {
                            scanBdPos.ScanBdIndex = 65535;
                        }

                        MakeAllScanDBSendPackageListNew(accessParam, allScanDBSendParam
                                , scanBdPos, scanBoardDataType);
                    }
                }
                // The board-by-board path reports Succeed once every position has been handed to
                // MakeAllScanDBSendPackageListNew.
                InvokeCallBack(WriteConfigRes.Succeed);
            }
            else
            {
                List<PackageBase> scanBDSendPackageBaseList = new List<PackageBase>();

                for (int j = 0; j < scanBdPosList.Count; j++)
                {
                    allScanDBSendParam.IsLastSend = false;

                    if (j == (scanBdPosList.Count - 1))
                    {
                        allScanDBSendParam.IsLastSend = true;
                    }

                    if (IsGroupParams == true)
                    {
                        ScanBoardPosition scanBdPos = scanBdPosList[j];

                        if (scanBdPos.SenderIndex == -1)
                        {
                            scanBdPos.SenderIndex = 255;
                            scanBdPos.PortIndex = 255;
                            scanBdPos.ScanBdIndex = 65535;
                        }
                        else if (scanBdPos.PortIndex == -1)
                        {
                            scanBdPos.PortIndex = 255;
                            scanBdPos.ScanBdIndex = 65535;
                        }
                        else if (scanBdPos.ScanBdIndex == -1)
                        {
                            scanBdPos.ScanBdIndex = 65535;
                        }

                        List<PackageBase> packageBaseList =
                            MakeAllScanDBSendPackageList(accessParam, allScanDBSendParam
                                , scanBdPos, scanBoardDataType);

                        if (packageBaseList != null && packageBaseList.Count > 0)
                        {
                            scanBDSendPackageBaseList.AddRange(packageBaseList);
                        }
                    }
                }

                // The direct path reports no result here; the package list is passed to the
                // chained sender instead.
                SendAllPackageList_old(scanBDSendPackageBaseList);
            }
            // Logs the time since the global timestamp, then resets the timestamp so the next
            // measurement starts from this point.
            SystemLogCtrl.Info("数据组装耗时：" + Lct.Framework.Global.Global.DateDiff(Lct.Framework.Global.Global.datetime, DateTime.Now));
            Lct.Framework.Global.Global.datetime = DateTime.Now;
        }

        /*发送包List*/
        private void SendAllPackageList_old(List<PackageBase> packageList)
        {
            // A null or empty list sends nothing and triggers no callback from this method.
            if (packageList != null && packageList.Count > 0)
            {
                // Only the first package is handed to SendOnePackage. Its token carries the whole
                // list and a starting index of 0.
                PackageBase pb = packageList[0];
                SendUserToken suToken = new SendUserToken();
                suToken.Index = 0;
                suToken.SendList = packageList;
                pb.UserToken = suToken;

                SendOnePackage(pb);
            }
        }


        /// <summary>
        /// Writes each package in order and stops at the first failure. It then sends a start
        /// special package, a recalculation command for every board position and an end special
        /// package. Every failure returns result code -1.
        /// </summary>
        private ResultData SendAllPackageList(List<PackageBase> packageList)
        {
            // An empty or null list counts as failure, so a call with no built packages never
            // reaches the recalculation phase.
            if (packageList == null || packageList.Count <= 0)
            {
                SystemLogCtrl.Error("发送接收卡参数获取的数据包为空");
                return new ResultData() { ReplyPackageResult = (ReplyPackageResult)(-1) };
            }
            bool bRet = false;
            for (int i = 0; i < packageList.Count; i++)
            {
               
                #region 发送数据包
                var item = packageList[i];
                if (item != null)
                {
                    var dataType = DataType.None; //发送数据的区域
                    // The broadcast flag is read through PackageRequestWrite, which both the data
                    // and file package types used below are handled as.
                    bool isBroadcast = (item as PackageRequestWrite).bBroadcast;

                    // bRet is reset for each package. A non-null package that is neither a data
                    // nor a file package therefore leaves it false and ends the send with failure.
                    bRet = false;
                    // Data packages carry their bytes directly, are sent with DataType.None and no
                    // file path, and are followed by a per-package delay.
                    if (item is PackageRequestWriteData)
                    {
                        //发送数据包
                        bRet = ApplicationService.Instance().CommonSendCommand(_systemType
                            , dataType
                            , item.PortName
                            , Lct.Framework.Common.CommonHelper.GetEnum<Common.DeviceTypes>(item.DeviceType.ToString())
                            , item.DesAddr, item.PortAddr
                            , item.ScanBoardAddr
                            , item.LowAddr | (item.HighAddr << 16)
                            , item.Timeout
                            , item.Tag
                            , isBroadcast
                            , (item as PackageRequestWriteData).Data
                            , "", 0, item.Reserved2);

                        // Only data packages get this delay here; file packages go straight to the
                        // next item.
                        SendDalay(item);
                    }
                    else if (item is PackageRequestWriteFile)
                    {
                        //发送文件包
                        PackageRequestWriteFile writeFilePkg = item as PackageRequestWriteFile;
                        dataType = DataType.Parameter;

                        // The 32-bit register address is the low half ORed with the high half
                        // shifted 16 bits. For example, LowAddr 0x0100 and HighAddr 0x0020 give
                        // 0x00200100.
                        uint fullAddr = (uint)(item.LowAddr | (item.HighAddr << 16));
                        bRet = WriteFilePkg(item, dataType, isBroadcast, writeFilePkg, fullAddr);
                    }

                    // The logged address uses the same low/high combination, so it matches the
                    // register that was written.
                    if (!bRet)
                    {
                        SystemLogCtrl.Error(string.Format("发送接收卡参数失败，寄存器地址为:{0}", item.LowAddr | (item.HighAddr << 16)));
                        return new ResultData() { ReplyPackageResult = (ReplyPackageResult)(-1) };
                    }
                }
                #endregion
            }

            int errFlag = 0;
            // The start request uses the recalculation timeout plus 2, while the end request below
            // uses the plain timeout.
            bRet = ApplicationService.Instance().SendStartRequestSpecialPackeToMars(_systemType, SpecialPackID.RECACULATE_PARAMS_ID, (ushort)(SpecialPackTimeOut.RECACULATE_PARAMS + 2), out errFlag);
            if (!bRet)
            {
                SystemLogCtrl.Error("给Mars发送特殊包开始指令回包失败");
                return new ResultData() { ReplyPackageResult = (ReplyPackageResult)(-1), ResultMsg = "SendStartRequestSpecialPackeToMars_" + ((ReplyPackageResult)(-1)).ToString() };
            }
            // Uses the position list stored by the calling overload and repeats its -1 to maximum
            // mapping on local copies, so the list entries are not changed here.
            for (int j = 0; j < scanBdPosList.Count; j++)   //针对所有的扫描板发送重算指令
            {
                ScanBoardPosition scanBdPos = scanBdPosList[j];          //获得当前扫描板的端口对应连接的扫描板的束号、接收卡序号、级联序列

                byte senderIndex = (byte)scanBdPos.SenderIndex;
                byte portIndex = (byte)scanBdPos.PortIndex;
                ushort scanBoardIndex = (ushort)scanBdPos.ScanBdIndex;

                if (scanBdPos.SenderIndex == -1)
                {
                    senderIndex = 255;
                    portIndex = 255;
                    scanBoardIndex = 65535;
                }
                else if (scanBdPos.PortIndex == -1)
                {
                    portIndex = 255;
                    scanBoardIndex = 65535;
                }
                else if (scanBdPos.ScanBdIndex == -1)
                {
                    scanBoardIndex = 65535;
                }

                // Cabinet tool chips first get a frequency recalculation command, then a wait for
                // the board to be free, before the parameter recalculation command.
                if (_isCabinetToolChip)
                {
                    bRet = ApplicationService.Instance().CommonSendCommand(_systemType, DataType.None, packageList[0].PortName, Lct.Framework.Common.CommonHelper.GetEnum<Common.DeviceTypes>(packageList[0].DeviceType.ToString()),
                                      senderIndex, portIndex, scanBoardIndex, (int)AddressMapping.RecaculateFreParameterAddr,
                                      CommandTimeOut.SENDER_COMMONCOMMAND_TIMEOUT, "SetRecaculateFreParameter",
                                      false, new byte[1] { 0 });
                    if (bRet == false)
                    {
                        SystemLogCtrl.Error(string.Format("发送接收卡场频重算指令失败，指令地址为:{0}", (int)AddressMapping.RecaculateFreParameterAddr));
                        return new ResultData() { ReplyPackageResult = (ReplyPackageResult)(-1) };
                    }
                    // A sender index of 0xFF checks the whole port. A port index of 0xFF uses the
                    // sender's link from GetSenderLink as the port. Otherwise the explicit sender
                    // and port are checked.
                    if (senderIndex == 0xFF)
                    {
                        ApplicationService.Instance().CheckOneComScannerIsFree(_systemType, packageList[0].PortName);
                    }
                    else
                    {
                        if (portIndex == 0xFF)
                        {
                            int senderLink = GetSenderLink(senderIndex);
                            // A board index of 0xFFFF is passed as 0 to the free check, because
                            // 0xFFFF means "all boards" here and not a real board number.
                            ApplicationService.Instance().CheckScannerIsFree(_systemType, packageList[0].PortName, senderIndex, (byte)senderLink, (ushort)(scanBoardIndex == 0xFFFF ? 0 : scanBoardIndex));
                        }
                        else
                        {
                            ApplicationService.Instance().CheckScannerIsFree(_systemType, packageList[0].PortName, senderIndex, portIndex, (ushort)(scanBoardIndex == 0xFFFF ? 0 : scanBoardIndex));
                        }
                    }
                }
                // Every position gets this command, tagged with the recalculation special package
                // ID so it belongs to the start/end pair around it. Every command uses the port
                // and device type of the first package in the list.
                bRet = ApplicationService.Instance().CommonSendCommand(_systemType, DataType.None, packageList[0].PortName, Lct.Framework.Common.CommonHelper.GetEnum<Common.DeviceTypes>(packageList[0].DeviceType.ToString()), 
                                                  senderIndex, portIndex, scanBoardIndex, (int)AddressMapping.RecaculateParameterAddr,
                                                  CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetRecaculateParameter",
                                                  false, new byte[1] { 0 }, "", 0, SpecialPackID.RECACULATE_PARAMS_ID);
                if (bRet == false)
                {
                    SystemLogCtrl.Error(string.Format("发送接收卡参数重算指令失败，指令地址为:{0}", (int)AddressMapping.RecaculateParameterAddr));
                    return new ResultData() { ReplyPackageResult = (ReplyPackageResult)(-1) };
                }
            }
            // Waits for the recalculation timeout scaled by 1000 before closing the special
            // package, giving the boards time to recalculate.
            SyveTra.GigabitSystem.Common.CustomTransform.Delay(SpecialPackTimeOut.RECACULATE_PARAMS * 1000, 30);
            bRet = ApplicationService.Instance().SendEndRequestSpecialPackeToMars(_systemType, SpecialPackID.RECACULATE_PARAMS_ID, SpecialPackTimeOut.RECACULATE_PARAMS, out errFlag);
            if (!bRet)
            {
                SystemLogCtrl.Error("给Mars发送特殊包结束指令回包失败");
                return new ResultData() { ReplyPackageResult = (ReplyPackageResult)(-1), ResultMsg = "SendEndRequestSpecialPackeToMars_" + ((ReplyPackageResult)(-1)).ToString() };
            }
            // Success is reported only after all packages, every recalculation command and both
            // special packages have succeeded.
            return new ResultData() { ReplyPackageResult = ReplyPackageResult.Successful };
        }


        /// <summary>
        /// 写二进制文件数据包
        /// </summary>
        /// <param name="onePackage"></param>
        /// <param name="dataType"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="writeFilePkg"></param>
        /// <param name="fullAddr"></param>
        /// <returns></returns>
        private bool WriteFilePkg(PackageBase onePackage, DataType dataType, bool bBroadcast, PackageRequestWriteFile writeFilePkg, uint fullAddr)
        {
            // Chooses between the accelerated run-line upload and a plain file write. Only the
            // run-line table address and the three-byte physical table address, with the global
            // accelerate setting on, take the accelerated path.
            bool success = true;
            if (global::LCT.Global.Global.CommonGlobal.IsScanboardAccelerateSend)
            {
                if (fullAddr == AddressMapping.ScanBoardRunLineTableAddr || fullAddr == TGDataManager.AddressMappingScanner.Sender_ThreeBytePhysicalTableData)
                {
                    // The run-line table uses the one-byte V scan line upload type; the three-byte
                    // physical table address switches to the 7rgb physical decode type.
                    TGDataManager.UploadDataType uploadDataType = TGDataManager.UploadDataType.Sender_OneBytePhysicalData_VScanLine;
                    if (fullAddr == TGDataManager.AddressMappingScanner.Sender_ThreeBytePhysicalTableData)
                    {
                        uploadDataType = TGDataManager.UploadDataType.Sender_PhysicalDecode_7rgb;
                    }

                    // 给发送卡发送：灰度表和物理表都要发送的指令
                    if (!SendSenderRegisterByteForRunLine(writeFilePkg, 0x1, "SendToSenderSpeedCmd"))
                    {
                        success = false;
                    }

                    // Each step runs even if an earlier one failed, so the sender's enable byte is
                    // always set back to 0 after it was set to 1. Any failure makes the whole
                    // write report false.
                    if (!SendAcceleratedScanBoardRunLineTable(writeFilePkg, uploadDataType))
                    {
                        success = false;
                    }

                    if (!SendSenderRegisterByteForRunLine(writeFilePkg, 0x0, "SendToSenderSpeedCmd"))
                    {
                        success = false;
                    }

                    // The accelerated path returns here, so the plain file write below is skipped
                    // for these addresses.
                    return success;
                }
            }
            // A plain file write sends no data buffer; the hardware receives the contents of
            // FileNameWithPath starting at Offset, at the combined register address.
            success = ApplicationService.Instance().CommonSendCommand(_systemType
                , dataType
                , onePackage.PortName
                , Nova.Lct.Framework.Common.CommonHelper.GetEnum<Common.DeviceTypes>(onePackage.DeviceType.ToString())
                , onePackage.DesAddr, onePackage.PortAddr
                , onePackage.ScanBoardAddr
                , (int)(fullAddr)   //这个地方存在类型不一致的问题
                , onePackage.Timeout
                , onePackage.Tag
                , bBroadcast
                , null
                , writeFilePkg.FileNameWithPath, writeFilePkg.Offset, onePackage.Reserved2);
            return success;
        }

        // LCT 发送单独重算场表文件到扫描板，提高LCT与FPGA交互效率
        private bool SendAcceleratedScanBoardRunLineTable(PackageRequestWriteFile pkg, TGDataManager.UploadDataType uploadDataType)
        {
            // Runs a fixed register sequence around the file transfer: enable, clear the upload
            // type, set the upload type, prepare to receive, send the file, mark receiving
            // complete, clear the enable. Later steps still run after a failure, and the result is
            // false if any step failed.
            bool success = true;
            //Nova.Equipment.Protocol.TGProtocol.AddressMapping.Scanner_FpgaAccelerateEnableRunLine = 0x200007, 两个字节：LCT发送上行量控制使能，高字节固定为0xAB,低字节为1时，FPGA复位
            if (!SendScannerRegisterByteForRunLine(pkg, 2101255, 0x2, "SetFpgaAccelerateEnable_RunLine"))
            {
                success = false;
            }
            //Nova.Equipment.Protocol.TGProtocol.AddressMapping.Scanner_UploadTypeLogical = 0x200020, 上行量类型，高字节固定为0xAF，低7位分别为“物理灰度”、 “重算场表”、 “接收卡图像” 、 “发送卡图像”为“重算场表”分别用不同位进行类型区分
            //先清除上一次保存的类型
            if (!SendScannerRegisterByteForRunLine(pkg, 2101259, 0x0, "ClearUploadType_RunLine"))
            {
                success = false;
            }
            // The upload type byte is the enum value of uploadDataType, written after the clear so
            // no earlier type remains set.
            if (!SendScannerRegisterByteForRunLine(pkg, 2101259, (byte)uploadDataType, "SetUploadTypeFourByteLogical_RunLine"))
            {
                success = false;
            }
            //Scanner_AccelerateReceiveRunLine = 0x20004c, LCT准备好接收场表上行量使能，高字节固定为0xFD,低字节为0x00 表示LCT未准备好接收，为0x01时表示LCT准备好接收场表，EPGA收到的场表分量，会直接通过服务器返回；为0x02，表示LCT录制数据，不发送；为0x03表示，预留.
            if (!SendScannerRegisterByteForRunLine(pkg, 2101324, 0x1, "PrepareReceiveAcceleratedRunLine"))
            {
                success = false;
            }
            // Short pause between the prepare-to-receive write and the file transfer.
            SyveTra.GigabitSystem.Common.CustomTransform.Delay(50, 1);
            // The file goes to a fixed address instead of the package's own LowAddr and HighAddr,
            // but uses the package's port, device, routing, timeout, tag, broadcast flag, file
            // path and offset.
            if (!ApplicationService.Instance().CommonSendCommand(_systemType
                    , DataType.Parameter
                    , pkg.PortName
                    , Nova.Lct.Framework.Common.CommonHelper.GetEnum<Common.DeviceTypes>(pkg.DeviceType.ToString())
                    , pkg.DesAddr, pkg.PortAddr
                    , pkg.ScanBoardAddr
                    , 0x320FFF00  // Nova.Equipment.Protocol.TGProtocol.AddressMapping.ScanBoardRunLineTableAddr = 0x3FFF00,
                    , pkg.Timeout
                    , pkg.Tag
                    , pkg.bBroadcast
                    , null
                    , pkg.FileNameWithPath, pkg.Offset, pkg.Reserved2))
            {
                success = false;
            }
            //Nova.Equipment.Protocol.TGProtocol.AddressMapping.Scanner_AccelerateReceiveRunLine = 0x20004c, LCT完成接收场表上行量使能，高字节固定为0xFD,低字节为0x00 表示LCT处于正常空闲状态；为0x05时表示已将物理场表全部接收完成。
            if (!SendScannerRegisterByteForRunLine(pkg, 2101324, 0x0, "CompleteReceiveAcceleratedRunLine"))
            {
                success = false;
            }
            //Nova.Equipment.Protocol.TGProtocol.AddressMapping.Scanner_FpgaAccelerateEnableRunLine = 0x200007, 两个字节：LCT发送上行量控制使能，高字节固定为0xAB,低字节为2时，FPGA正常工作
            if (!SendScannerRegisterByteForRunLine(pkg, 2101255, 0x0, "ClearFpgaAccelerateEnable_RunLine"))
            {
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Writes one byte to a scanner register using the package's device type and routing, with
        /// the short command timeout and no file.
        /// </summary>
        private bool SendScannerRegisterByteForRunLine(PackageRequestWriteFile pkg, uint regAddr, byte value, string tag)
        {
            return ApplicationService.Instance().CommonSendCommand(_systemType
                    , DataType.None
                    , pkg.PortName
                    , Lct.Framework.Common.CommonHelper.GetEnum<Common.DeviceTypes>(pkg.DeviceType.ToString()) 
                    , pkg.DesAddr, pkg.PortAddr
                    , pkg.ScanBoardAddr
                    , (int)regAddr
                    , CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT
                    , tag
                    , pkg.bBroadcast
                    , new byte[1] { value }
                    , "", 0, pkg.Reserved2);
        }

        /// <summary>
        /// Like the scanner helper, but the device type is forced to SENDER and the register
        /// address is fixed; only the byte value and the tag vary between calls.
        /// </summary>
        private bool SendSenderRegisterByteForRunLine(PackageRequestWriteFile pkg, byte value, string tag)
        {
            return ApplicationService.Instance().CommonSendCommand(_systemType
                    , DataType.None
                    , pkg.PortName
                    , Common.DeviceTypes.SENDER
                    , pkg.DesAddr, pkg.PortAddr
                    , pkg.ScanBoardAddr
                    , 0x20001E9
                    , CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT
                    , tag
                    , pkg.bBroadcast
                    , new byte[1] { value }
                    , "", 0, pkg.Reserved2);
        }

        #endregion
    }
}
