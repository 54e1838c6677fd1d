/*
 * Prepares receiving-card parameters for a chosen driver chip and builds the command packages that
 * carry them to every board in a position list. Both SendParametersToAllScanBd overloads first
 * resolve chip helpers from the driver chip type and chip library version. They then adjust the
 * ScanBoardProperty in ScanPorpertyExchanged, gather every parameter block in
 * GetAllScanDBSendData, and expand them into packages one board at a time. The returning overload
 * sends the packages synchronously through ApplicationService, wrapped in a recalculate-parameters
 * start/end special packet. The callback overload hands the package list to the server proxy
 * through SendOnePackage. Fields set at the start of a send (chip helpers, the port name, the
 * record-only flag, the board list) are read by the later steps, so those steps depend on a send
 * having begun.
 */
using System;
using System.Collections.Generic;
using SyveTra.Message.Client;
using Nova.Lct.Framework.Common;
using Nova.Lct.Framework.Common.Log;
using Nova.Lct.Framework.Global;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataAccess;
using ScanBoardConfig.CirCalibration;
using SyveTra.GigabitSystem.Message.PacketGroup;
using SyveTra.ChipToolChainDIP;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.HWConfigAccessor.PD;
using SyveTra.GigabitSystem.Message.Packet;
using SyveTra.SystemConfig;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common.ConfigurationSettings;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    public partial class ScannerPropertyAccessorNew
    {
        /// <summary>
        /// Set only by the callback overload, from accessParam.ServerProxy; SendOnePackage calls
        /// through it, so that overload checks it for null before any package is built.
        /// </summary>
        protected ILCTServerBaseProxy _serverProxy;

        private ScanBoardPosition _scanerPosition;

        /// <summary>
        /// Created on first use in smart mode by DecodeParamExChanged and then reused, so its
        /// ScanCount is overwritten on every later smart-mode send.
        /// </summary>
        private DecodeParamFromScanBoard _decodeParamFromScanBoard;
        /// <summary>
        /// Assigned only by the returning SendParametersToAllScanBd overload, and read again by
        /// SendAllPackageList when it sends the per-board recalculate command; the callback
        /// overload works from a local list instead.
        /// </summary>
        private List<ScanBoardPosition> scanBdPosList;//当前支持发送的接收卡列表   
        /// <summary>
        /// Defaults to true and is exposed through IsSendGammaEx.
        /// </summary>
        protected bool _isSendGammaEx = true;//是否发送伽玛扩展参数（0xAA）
        /// <summary>
        /// Chip description looked up at the start of each send; ScanPorpertyExchanged reads its
        /// PWM, part-number and gray-enhance flags for chips the chip domain does not recognise, so
        /// it must be assigned before that call.
        /// </summary>
        private SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.ChipInfoBase _chipInfo;
        private IChipScannerConfigData _chipScannerConfig;
        /// <summary>
        /// Looked up from the module's DecType rather than from the driver chip type used for the
        /// other two helpers.
        /// </summary>
        private DecodeChipParamBase _decodeChipInfo;//解码芯片的参数

        public List<ScanBdRecordNoSendParams> ScanBdRdNoSendParamsList
        {
            get { return _scanBdRdNoSendParamsList; }
            set { _scanBdRdNoSendParamsList = value; }
        }
        public bool IsSendGammaEx
        {
            get { return _isSendGammaEx; }
            set { _isSendGammaEx = value; }
        }

        public bool IsInCalibration
        {
            get { return _isInCalibration; }
            set { _isInCalibration = value; }
        }
        /// <summary>
        /// Write-only: there is no getter, so callers can set the flag but cannot read it back.
        /// </summary>
        public bool IsTestMode
        {
            set { _isTestMode = value; }
        }
        public SoftwareSystemType SystemType
        {
            get => _systemType;
            set => _systemType = value;
        }

        public List<ILEDDisplayInfo> LedDisplay
        {
            get => _ledDisplay;
            set => _ledDisplay = value;
        }

        /// <summary>
        /// 发送参数至所有接收卡(返回发送结果)
        /// </summary>
        /// <param name="accessParam"></param>
        public ResultData SendParametersToAllScanBd(ScanDBAccessParams accessParam, ScanBoardDataType scanBoardDataType, bool isIrregularity)
        {
            // Chip data, chip scanner config and decode helpers are resolved fresh for each call
            // from the driver chip type and chip library version, replacing whatever an earlier
            // send left in the fields.
            _chipInfo = ChipMaker.ChipDataMaker.GetChipInfo(accessParam.ScanBdProperty.StandardLedModuleProp.DriverChipType, accessParam.ScanBdProperty.ConfigFileVersion.ChipLibVersion);
            var uc = ChipMaker.ChipUIMaker.GetChipExtendUserControl(accessParam.ScanBdProperty.StandardLedModuleProp.DriverChipType, accessParam.ScanBdProperty.ConfigFileVersion.ChipLibVersion);
            _chipScannerConfig = ChipMaker.ChipDataMaker.GetChipScannerConfigDataBase(accessParam.ScanBdProperty.StandardLedModuleProp.DriverChipType, accessParam.ScanBdProperty.ConfigFileVersion.ChipLibVersion);
            _decodeChipInfo = ChipMaker.ChipDataMaker.GetDecodeChipParamBase(accessParam.ScanBdProperty.StandardLedModuleProp.DecType);
            ScanBoardProperty scanBoardProperty = accessParam.ScanBdProperty;
            // ScanBoardPropertyConfigEx takes the property by ref and may hand back a different
            // instance, so the possibly replaced value is written back into accessParam two lines
            // below.
            _chipScannerConfig.ScanBoardPropertyConfigEx(ref scanBoardProperty);
            _chipScannerConfig.UpDataExtendParam(scanBoardProperty);
            accessParam.ScanBdProperty = scanBoardProperty;
            _selectPortName = accessParam.SelectPortName;
            // The caller's record-only choice is kept in _isNoSendPackage before
            // accessParam.IsRecordNoSend is forced to true, so the branch below follows the
            // caller's value while the building code sees true.
            _isNoSendPackage = accessParam.IsRecordNoSend;
            accessParam.IsRecordNoSend = true;
            // Must run after _chipInfo is set, because it reads chip flags from it, and before
            // GetAllScanDBSendData, so the parameter blocks are built from the adjusted property.
            ScanPorpertyExchanged(ref accessParam);

           

            // The parameter blocks are built once and shared by every board; only IsLastSend
            // changes from one iteration to the next.
            AllScanDBSendParam param = GetAllScanDBSendData(accessParam, scanBoardDataType, isIrregularity);
            // Stored in the field so that SendAllPackageList can later send the recalculate
            // command to these same positions.
            this.scanBdPosList = accessParam.ScanBdPosList;
            bool isGroupParams = accessParam.IsGroupParams; //是否是组参数
            bool isNoSend = _isNoSendPackage;

            // Record-only mode: packages are still built per board into a local list, the callback
            // is given Succeed, and the method returns Succeed without calling SendAllPackageList.
            if (isNoSend)
            {
                List<PackageBase> packageBaseList = new List<PackageBase>();
                // IsLastSend is true only on the final index: with 3 boards, i = 0 and 1 give
                // false and i = 2 gives true; with an empty list the loop never runs and no
                // package is built.
                for (int i = 0; i < scanBdPosList.Count; i++)
                {
                    param.IsLastSend = false;
                    if (i == scanBdPosList.Count - 1)
                    {
                        param.IsLastSend = true;
                    }
                    // When IsGroupParams is false, every board is skipped after IsLastSend is set,
                    // so no package is built and the package list stays empty.
                    if (!isGroupParams)
                    {
                        continue;
                    }
                    ScanBoardPosition pa = scanBdPosList[i];
                    // A -1 at any level is replaced by 0xFF (sender or port) or 0xFFFF (board),
                    // and every lower level is replaced the same way; for example, sender 2, port
                    // -1, board 5 becomes sender 2, port 0xFF, board 0xFFFF.
                    if (pa.SenderIndex == -1)
                    {
                        pa.SenderIndex = 0xFF;
                        pa.PortIndex = 0xFF;
                        pa.ScanBdIndex = 0xFFFF;
                    }
                    else if (pa.PortIndex == -1)
                    {
                        pa.PortIndex = 0xFF;
                        pa.ScanBdIndex = 0xFFFF;
                    }
                    else if (pa.ScanBdIndex == -1)
                    {
                        pa.ScanBdIndex = 0xFFFF;
                    }

                    // Null or empty results are skipped, so a board that yields no package adds
                    // nothing to the list.
                    List<PackageBase> packages = MakeAllScanDBSendPackageList(accessParam, param, pa, scanBoardDataType);
                    if(packages!=null&& packages.Count>0)
                        packageBaseList.AddRange(packages);

                }

                InvokeCallBack(WriteConfigRes.Succeed);
            }
            else
            {
                // Irregular cabinets go through MakeAllScanDBSendPackageListNew for each board
                // instead of collecting packages; its bool result is not checked, and this branch
                // ends with the Succeed result at the bottom of the method.
                if (isIrregularity)
                {
                    for (int i = 0; i < scanBdPosList.Count; i++)
                    {
                        param.IsLastSend = false;
                        if (i == scanBdPosList.Count - 1)
                        {
                            param.IsLastSend = true;
                        }
                        if (!isGroupParams)
                        {
                            continue;
                        }
                        ScanBoardPosition pa = scanBdPosList[i];
                        if (pa.SenderIndex == -1)
                        {
                            pa.SenderIndex = 0xFF;
                            pa.PortIndex = 0xFF;
                            pa.ScanBdIndex = 0xFFFF;
                        }
                        else if (pa.PortIndex == -1)
                        {
                            pa.PortIndex = 0xFF;
                            pa.ScanBdIndex = 0xFFFF;
                        }
                        else if (pa.ScanBdIndex == -1)
                        {
                            pa.ScanBdIndex = 0xFFFF;
                        }

                        // Same per-board index normalisation as above, but the irregular path
                        // sends per board rather than returning a package list.
                        bool isSuccess = MakeAllScanDBSendPackageListNew(accessParam, param, pa, scanBoardDataType);
                    }
                }
                else
                {
                    // Normal path: every board's packages are gathered into one list, so they are
                    // sent in board order followed by package order.
                    List<PackageBase> packageBaseList = new List<PackageBase>();
                    for (int i = 0; i < scanBdPosList.Count; i++)
                    {
                        param.IsLastSend = false;
                        if (i == scanBdPosList.Count - 1)
                        {
                            param.IsLastSend = true;
                        }
                        if (!isGroupParams)
                        {
                            continue;
                        }
                        ScanBoardPosition pa = scanBdPosList[i];
                        if (pa.SenderIndex == -1)
                        {
                            pa.SenderIndex = 0xFF;
                            pa.PortIndex = 0xFF;
                            pa.ScanBdIndex = 0xFFFF;
                        }
                        else if (pa.PortIndex == -1)
                        {
                            pa.PortIndex = 0xFF;
                            pa.ScanBdIndex = 0xFFFF;
                        }
                        else if (pa.ScanBdIndex == -1)
                        {
                            pa.ScanBdIndex = 0xFFFF;
                        }

                        List<PackageBase> packages = MakeAllScanDBSendPackageList(accessParam, param, pa, scanBoardDataType);
                        if (packages != null && packages.Count > 0)
                            packageBaseList.AddRange(packages);
                    }
                    // The caller receives SendAllPackageList's result, which reports
                    // CommunicationTimeOut at the first failing step.
                    return SendAllPackageList(packageBaseList);
                }
            }
            // Reached by both the record-only and the irregular branches, which report success
            // without inspecting any per-board send result.
            return new ResultData {ReplyPackageResult = ReplyPackageResult.Succeed};
        }

        /// <summary>
        /// 发送参数至所有接收卡(不返回发送结果)
        /// </summary>
        /// <param name="accessParam"></param>
        public void SendParametersToAllScanBd(ScanDBAccessParams accessParam, ScanBoardDataType scanBoardDataType,
            bool isIrregularity, CompleteWriteConfigCallback resultCallBack)
        {
            // The same chip helper resolution as the returning overload, but the extend user
            // control is not requested here.
            _chipInfo = ChipMaker.ChipDataMaker.GetChipInfo(accessParam.ScanBdProperty.StandardLedModuleProp.DriverChipType, accessParam.ScanBdProperty.ConfigFileVersion.ChipLibVersion);
            _chipScannerConfig = ChipMaker.ChipDataMaker.GetChipScannerConfigDataBase(accessParam.ScanBdProperty.StandardLedModuleProp.DriverChipType, accessParam.ScanBdProperty.ConfigFileVersion.ChipLibVersion);
            _decodeChipInfo = ChipMaker.ChipDataMaker.GetDecodeChipParamBase(accessParam.ScanBdProperty.StandardLedModuleProp.DecType);
            ScanBoardProperty scanBoardProperty = accessParam.ScanBdProperty;
            _chipScannerConfig.ScanBoardPropertyConfigEx(ref scanBoardProperty);
            _chipScannerConfig.UpDataExtendParam(scanBoardProperty);
            accessParam.ScanBdProperty = scanBoardProperty;
            // The callback, proxy and port name are stored in fields before validation, so
            // InvokeCallBack can report a CommunicateError through the new callback if validation
            // fails.
            _callBack = resultCallBack;
            _serverProxy = accessParam.ServerProxy;
            _selectPortName = accessParam.SelectPortName;
            _isNoSendPackage = accessParam.IsRecordNoSend;
            accessParam.IsRecordNoSend = true;

            // The check comes after the chip lookups and after IsRecordNoSend has been forced to
            // true, but before any property adjustment or package building; on failure the timing
            // log at the end is also skipped.
            if (_serverProxy == null || string.IsNullOrEmpty(_selectPortName))
            {
                InvokeCallBack(WriteConfigRes.CommunicateError);
                return;
            }

            // Runs only after the proxy and port have been confirmed, so a communication failure
            // leaves ScanBdProperty without the smart-mode and threshold changes.
            ScanPorpertyExchanged(ref accessParam);



            AllScanDBSendParam param = GetAllScanDBSendData(accessParam, scanBoardDataType, isIrregularity);
            List<ScanBoardPosition> scanBdPosList = accessParam.ScanBdPosList; //当前支持发送的接收卡列表
            bool isGroupParams = accessParam.IsGroupParams; //是否是组参数
            bool isNoSend = _isNoSendPackage;

            // Record-only mode behaves as in the returning overload: packages are built into a
            // local list and Succeed is reported through the callback.
            if (isNoSend)
            {
                List<PackageBase> packageBaseList = new List<PackageBase>();
                for (int i = 0; i < scanBdPosList.Count; i++)
                {
                    param.IsLastSend = false;
                    if (i == scanBdPosList.Count - 1)
                    {
                        param.IsLastSend = true;
                    }
                    if (!isGroupParams)
                    {
                        continue;
                    }
                    ScanBoardPosition pa = scanBdPosList[i];
                    if (pa.SenderIndex == -1)
                    {
                        pa.SenderIndex = 0xFF;
                        pa.PortIndex = 0xFF;
                        pa.ScanBdIndex = 0xFFFF;
                    }
                    else if (pa.PortIndex == -1)
                    {
                        pa.PortIndex = 0xFF;
                        pa.ScanBdIndex = 0xFFFF;
                    }
                    else if (pa.ScanBdIndex == -1)
                    {
                        pa.ScanBdIndex = 0xFFFF;
                    }

                    List<PackageBase> packages = MakeAllScanDBSendPackageList(accessParam, param, pa, scanBoardDataType);
                    if (packages != null && packages.Count > 0)
                        packageBaseList.AddRange(packages);
                }
                InvokeCallBack(WriteConfigRes.Succeed);
            }
            else
            {
                // The irregular path reports Succeed through the callback once every board has
                // been handled, whatever MakeAllScanDBSendPackageListNew returned.
                if (isIrregularity)
                {
                    for (int i = 0; i < scanBdPosList.Count; i++)
                    {
                        param.IsLastSend = false;
                        if (i == scanBdPosList.Count - 1)
                        {
                            param.IsLastSend = true;
                        }
                        if (!isGroupParams)
                        {
                            continue;
                        }
                        ScanBoardPosition pa = scanBdPosList[i];
                        if (pa.SenderIndex == -1)
                        {
                            pa.SenderIndex = 0xFF;
                            pa.PortIndex = 0xFF;
                            pa.ScanBdIndex = 0xFFFF;
                        }
                        else if (pa.PortIndex == -1)
                        {
                            pa.PortIndex = 0xFF;
                            pa.ScanBdIndex = 0xFFFF;
                        }
                        else if (pa.ScanBdIndex == -1)
                        {
                            pa.ScanBdIndex = 0xFFFF;
                        }

                        bool isSuccess = MakeAllScanDBSendPackageListNew(accessParam, param, pa, scanBoardDataType);
                    }
                    InvokeCallBack(WriteConfigRes.Succeed);
                }
                else
                {
                    // Packages from all boards are collected into one ordered list before anything
                    // is handed to the proxy.
                    List<PackageBase> packageBaseList = new List<PackageBase>();
                    for (int i = 0; i < scanBdPosList.Count; i++)
                    {
                        param.IsLastSend = false;
                        if (i == scanBdPosList.Count - 1)
                        {
                            param.IsLastSend = true;
                        }
                        if (!isGroupParams)
                        {
                            continue;
                        }
                        ScanBoardPosition pa = scanBdPosList[i];
                        if (pa.SenderIndex == -1)
                        {
                            pa.SenderIndex = 0xFF;
                            pa.PortIndex = 0xFF;
                            pa.ScanBdIndex = 0xFFFF;
                        }
                        else if (pa.PortIndex == -1)
                        {
                            pa.PortIndex = 0xFF;
                            pa.ScanBdIndex = 0xFFFF;
                        }
                        else if (pa.ScanBdIndex == -1)
                        {
                            pa.ScanBdIndex = 0xFFFF;
                        }

                        List<PackageBase> packages = MakeAllScanDBSendPackageList(accessParam, param, pa, scanBoardDataType);
                        if (packages != null && packages.Count > 0)
                            packageBaseList.AddRange(packages);
                    }
                    // Only the first package is sent directly, and no callback is raised by this
                    // method on this branch.
                    SendAllPackageList_old(packageBaseList);
                }

            }

            // Logs the time elapsed since the shared Global.datetime stamp, then resets the stamp
            // to now so that the next measurement starts from this point.
            TestLog.LogText("数据组装耗时：" + Global.DateDiff(Global.datetime, DateTime.Now));
            Global.datetime = DateTime.Now;
        }

        /// <summary>
        /// Does nothing for a null or empty list; otherwise only packageList[0] is sent.
        /// </summary>
        private void SendAllPackageList_old(List<PackageBase> packageList)
        {
            if (packageList != null && packageList.Count > 0)
            {
                // The token on the first package records index 0 and the complete list, which
                // makes the rest of the list reachable from that package.
                packageList[0].UserToken = new SendUserToken { Index = 0, SendList = packageList };
                SendOnePackage(packageList[0]);
            }
        }
        /// <summary>
        /// Sends every package synchronously, then brackets a one-byte recalculate write to each
        /// board in scanBdPosList with start and end special packets; an empty or null list skips
        /// all of this and returns Succeed.
        /// </summary>
        private ResultData SendAllPackageList(List<PackageBase> packageList)
        {
            if (packageList != null && packageList.Count > 0)
            {
                for (int i = 0; i < packageList.Count; i++)
                {
                    PackageBase pack = packageList[i];
                   
                    // Null entries are skipped without counting as a failure.
                    if (pack == null) continue;
                    DataType datatype = DataType.BrightnessCoeff;
                    bool isSucceed= false;
                    // Data packages are sent with DataType.BrightnessCoeff and their byte payload;
                    // the 32-bit address combines both halves, for example LowAddr 0x1234 with
                    // HighAddr 0x0002 gives 0x00021234.
                    if (pack is PackageRequestWriteData)
                    {
                        isSucceed = ApplicationService.Instance().CommonSendCommand(_systemType,
                            datatype,
                            pack.PortName,
                            CommonHelper.GetEnum<DeviceTypes>(pack.DeviceType.ToString()),
                            pack.DesAddr,
                            pack.PortAddr,
                            pack.ScanBoardAddr,
                            pack.LowAddr | (pack.HighAddr << 16),
                            pack.Timeout,
                            pack.Tag,
                            ((PackageRequestWrite) pack).bBroadcast,
                            ((PackageRequestWriteData) pack).Data,
                            "",
                            0,
                            pack.Reserved2);
                    }
                    else if (pack is PackageRequestWriteFile)
                    {
                        // File packages are sent with DataType.GammaCoeff, a null data buffer, and
                        // the file path and offset instead.
                        datatype = DataType.GammaCoeff;
                        isSucceed = ApplicationService.Instance().CommonSendCommand(_systemType,
                            datatype,
                            pack.PortName,
                            CommonHelper.GetEnum<DeviceTypes>(pack.DeviceType.ToString()),
                            pack.DesAddr,
                            pack.PortAddr,
                            pack.ScanBoardAddr,
                            pack.LowAddr | (pack.HighAddr << 16),
                            pack.Timeout,
                            pack.Tag,
                            ((PackageRequestWrite) pack).bBroadcast,
                            null,
                            ((PackageRequestWriteFile) pack).FileNameWithPath,
                            ((PackageRequestWriteFile) pack).Offset,
                            pack.Reserved2);
                    }
                    else if (pack is PackageRequestWriteMemData)
                    {
                        
                    }

                    // A PackageRequestWriteMemData, or any other package type, leaves isSucceed
                    // false, so it stops the loop with CommunicationTimeOut just as a failed send
                    // does.
                    if (!isSucceed)
                    {
                        return new ResultData
                        {
                            ReplyPackageResult = ReplyPackageResult.CommunicationTimeOut
                        };
                    }
                }

                // The start special packet uses a timeout two units longer than the end packet; if
                // it fails, no board receives the recalculate command.
                if (!ApplicationService.Instance().SendStartRequestSpecialPackeToMars(_systemType, SpecialPackID.RECACULATE_PARAMS_ID,
                    (ushort) (SpecialPackTimeOut.RECACULATE_PARAMS + 2), out int _))
                    return new ResultData{ReplyPackageResult = ReplyPackageResult.CommunicationTimeOut,ResultMsg="SendStartRequestSpecialPackeToMars_"+ReplyPackageResult.CommunicationTimeOut.ToString()};

                // Uses the field set by the returning overload, with the same -1 to 0xFF/0xFFFF
                // substitution applied to local copies of the indexes.
                for (int i = 0; i < scanBdPosList.Count; i++)
                {
                    ScanBoardPosition pa = scanBdPosList[i];
                    byte senderIndex = (byte) pa.SenderIndex;
                    byte portIndex = (byte) pa.PortIndex;
                    ushort scanBoardIndex = (ushort) pa.ScanBdIndex;
                    if (pa.SenderIndex == -1)
                    {
                        senderIndex = 0xFF;
                        portIndex = 0xFF;
                        scanBoardIndex = 0xFFFF;
                    }
                    else if (pa.PortIndex == -1)
                    {
                        portIndex = 0xFF;
                        scanBoardIndex = 0xFFFF;
                    }
                    else if (pa.ScanBdIndex == -1)
                    {
                        scanBoardIndex = 0xFFFF;
                    }

                    // Every board gets the same one-byte zero payload at the recalculate address,
                    // using the port name and device type of the first package; the first board
                    // that fails aborts the loop.
                    if (!ApplicationService.Instance().CommonSendCommand(_systemType,
                        DataType.BrightnessCoeff, packageList[0].PortName,
                        CommonHelper.GetEnum<DeviceTypes>(packageList[0].DeviceType.ToString()),
                        (byte) senderIndex, (byte) portIndex, (ushort) scanBoardIndex,
                        (int) Nova.Equipment.Protocol.TGProtocol.AddressMapping.RecaculateParameterAddr,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                        "SetRecaculateParameter",
                        false,
                        new byte[1],
                        "",
                        0, SpecialPackID.RECACULATE_PARAMS_ID))
                        return new ResultData{ReplyPackageResult = ReplyPackageResult.CommunicationTimeOut};
                }

                // Waits for RECACULATE_PARAMS multiplied by 1000 before the end packet is sent,
                // which makes this method block for that long after the last board write.
                CustomTransform.Delay(
                            SpecialPackTimeOut.RECACULATE_PARAMS * 1000, 30);
                
                // Success is returned only if the end special packet is also acknowledged.
                if (!ApplicationService.Instance().SendEndRequestSpecialPackeToMars(_systemType, SpecialPackID.RECACULATE_PARAMS_ID,
                    SpecialPackTimeOut.RECACULATE_PARAMS, out int _))
                    return new ResultData { ReplyPackageResult = ReplyPackageResult.CommunicationTimeOut, ResultMsg = "SendEndRequestSpecialPackeToMars_" + ReplyPackageResult.CommunicationTimeOut.ToString() };
            }

            return new ResultData {ReplyPackageResult = ReplyPackageResult.Succeed};
        }

        /// <summary>
        /// 发送SetOnePackege
        /// </summary>
        /// <param name="onePackage"></param>
        private void SendOnePackage(PackageBase onePackage)
        {
            // A null package is ignored; a package of a type not matched below is also dropped
            // without a call to the proxy.
            if (onePackage == null)
            {
                return;

            }

            // Each package type maps to its own proxy request, and _serverProxy must already be
            // set, which only the callback overload does.
            if (onePackage is PackageRequestWriteData)
            {
                _serverProxy.SendRequestWriteData(onePackage as PackageRequestWriteData);
            }
            else if (onePackage is PackageRequestWriteFile)
            {
                _serverProxy.SendRequestWriteFile(onePackage as PackageRequestWriteFile);
            }
            else if (onePackage is PackageRequestWriteMemData)
            {
                _serverProxy.SendRequestWriteMemData((onePackage as PackageRequestWriteMemData));
            }

        }

        /// <summary>
        /// 获取参数冻结数据
        /// </summary>
        /// <returns></returns>
        private bool GetParaFreezeData(bool isSmartMode, out TestMode testMode)
        {
            // testMode is always NoFreeze; the return value is simply the inverse of isSmartMode.
            testMode = TestMode.NoFreeze;
            if (isSmartMode)
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// 接收卡属性改变
        /// </summary>
        /// <param name="accessParam"></param>
        private void ScanPorpertyExchanged(ref ScanDBAccessParams accessParam)
        {
            // Every flag set below depends on IsSmartMode, so one call fully rewrites these
            // ScanBdProperty settings from that mode and the chip type.
            accessParam.ScanBdProperty.SmartSetMode = accessParam.IsSmartMode
                ? SmartSetMode.SmartSet
                : SmartSetMode.NormalSet;

            accessParam.ScanBdProperty.IsEnableOtherRefreshNumParams = accessParam.IsSmartMode ? false : true;

            ChipType driType = accessParam.ScanBdProperty.StandardLedModuleProp.DriverChipType;
            var isNewChip = ChipDomainHWCore.DataSP.IsChipDomainChipType((int)driType);
            // Chips known to the chip domain are queried by property path; any other chip falls
            // back to the _chipInfo resolved at the start of the send.
            var isPwm = isNewChip
                ? ChipDomainHWCore.DataSP.GetNotActiveChipPropertyValue<bool>((int)driType, "infos_base/IsPWMChip")
                : _chipInfo.IsPWMChip;

            // The computed threshold is applied to the four colour channels only when the
            // property's IsNoCorrectionThresholdEable is false; otherwise the stored thresholds
            // are kept.
            var noCorrectThresholdValue = CommonCaculator.CaculateNoCorrectionThresholdNew(isPwm,
                accessParam.MinOE,
                (int)accessParam.ScanBdProperty.GrayDepth,
                5,
                100f,
                16f);

            const ushort noCorrectThresholdAttenuationValue = 1883;
            if (accessParam.ScanBdProperty.IsNoCorrectionThresholdEable == false)
            {
                accessParam.ScanBdProperty.RedNoCorrectionThreshold = noCorrectThresholdValue;
                accessParam.ScanBdProperty.GreenNoCorrectionThreshold = noCorrectThresholdValue;
                accessParam.ScanBdProperty.BlueNoCorrectionThreshold = noCorrectThresholdValue;
                accessParam.ScanBdProperty.VirRedNoCorrectionThreshold = noCorrectThresholdValue;
            }
            // The attenuation values are set to 1883 on every call, regardless of the threshold
            // switch or the smart mode.
            accessParam.ScanBdProperty.RedNoCorrectionAttenuation = noCorrectThresholdAttenuationValue;
            accessParam.ScanBdProperty.GreenNoCorrectionAttenuation = noCorrectThresholdAttenuationValue;
            accessParam.ScanBdProperty.BlueNoCorrectionAttenuation = noCorrectThresholdAttenuationValue;
            accessParam.ScanBdProperty.VirRedNoCorrectionAttenuation = noCorrectThresholdAttenuationValue;


            // In normal mode, PWM chips with part numbers get GclkNumPerScan recalculated from the
            // current property; in smart mode, or for other chips, the existing value is kept.
            if (!accessParam.IsSmartMode)
            {
                if (isNewChip)
                {
                    var isPWMAndHavePartNum = ChipDomainHWCore.DataSP.GetNotActiveChipPropertyValue<bool>((int)driType, "infos_base/IsPWMAndHavePartNum");

                    if (isPWMAndHavePartNum)
                    {
                        var chipDomainCommand = ChipDomainHWCore.DataSP.GetChipDomainMLCommand("GetGclkInfoByPartNumPerRef");
                        // The chip-domain command is run on the property itself and its result
                        // cast to GclkNumPerScanCalcItem; only the count is copied back, narrowed
                        // to ushort.
                        var res = (GclkNumPerScanCalcItem)chipDomainCommand.Execute(accessParam.ScanBdProperty);
                        accessParam.ScanBdProperty.GclkNumPerScan = (ushort)res.GclkNumPerScan;
                    }

                }
                else
                {
                    // For legacy chips the value is written only when GetGclkInfoByPartNumPerRef
                    // returns true, so a failed calculation leaves the previous GclkNumPerScan in
                    // place.
                    if (_chipInfo.IsPWMAndHavePartNum)
                    {
                        if (_chipInfo.CommonCaculator.GetGclkInfoByPartNumPerRef(accessParam.ScanBdProperty, out int gclkNumPerScan, out _, out _))
                        {
                            accessParam.ScanBdProperty.GclkNumPerScan = (ushort)gclkNumPerScan;
                        }
                    }
                }
            }
            // Smart mode always clears the gray-enhance flag; otherwise it follows the chip's own
            // support flag.
            if (accessParam.IsSmartMode)
            {
                accessParam.ScanBdProperty.Mbi5042GrayEnhanced = false;
            }
            else
            {
                if (isNewChip)
                {
                    var isSupport5042GrayEnhanced = ChipDomainHWCore.DataSP.GetNotActiveChipPropertyValue<bool>((int)driType, "infos_base/IsSupport5042GrayEnhanced");
                    accessParam.ScanBdProperty.Mbi5042GrayEnhanced = isSupport5042GrayEnhanced;
                }
                else if (_chipInfo.IsSupport5042GrayEnhanced)
                {
                    accessParam.ScanBdProperty.Mbi5042GrayEnhanced = true;
                }
                else
                {
                    accessParam.ScanBdProperty.Mbi5042GrayEnhanced = false;
                }
            }

            /*05小灰/05小灰+3xx异形屏，低灰不能用RAM*/
            if (!accessParam.IsSmartMode)
            {
                // The low-gray RAM is enabled when GrayRealize is GRAY_ENHANCE, when LowGrayQuery
                // is NOT_OPEN, or when LowGrayQuery is MIN_COORDINATE; for example, a non-enhance
                // gray mode with any other open query mode turns it off, and smart mode always
                // turns it off.
                if (!(accessParam.ScanBdProperty.GrayRealize != GrayRealizeType.GRAY_ENHANCE &&
                      accessParam.ScanBdProperty.LowGrayQuery != LowGrayQueryMode.NOT_OPEN) ||
                    accessParam.ScanBdProperty.LowGrayQuery == LowGrayQueryMode.MIN_COORDINATE)
                {
                    accessParam.ScanBdProperty.IsLowGrayRamEnable = true;
                }
                else
                {
                    accessParam.ScanBdProperty.IsLowGrayRamEnable = false;
                }
            }
            else
            {
                accessParam.ScanBdProperty.IsLowGrayRamEnable = false;
            }
            /*老OE+RAM*/
            if (!accessParam.IsSmartMode)
            {
                // The new OE RAM is enabled exactly when the mode is not smart.
                accessParam.ScanBdProperty.IsNewOERamEnable = true;
            }
            else
            {
                accessParam.ScanBdProperty.IsNewOERamEnable = false;
            }
            //MBI5043C/2.5系统不发以下参数
            if (accessParam.IsSmartMode)
            {
                // This repeats the value set near the top of the method, so the final
                // IsEnableOtherRefreshNumParams is always the inverse of IsSmartMode.
                accessParam.ScanBdProperty.IsEnableOtherRefreshNumParams = false;
            }
            else
            {
                accessParam.ScanBdProperty.IsEnableOtherRefreshNumParams = true;
            }

            // Runs last, so the decode extension sees the property after all the changes above.
            DecodeParamExChanged(accessParam);
        }

        /// <summary>
        /// 改变接收卡智能调光模式
        /// </summary>
        /// <param name="accessParam"></param>
        private void ChangeScanBdSmartMode(ref ScanDBAccessParams accessParam)
        {
            // Sets only the SmartSetMode, which is also the first step of ScanPorpertyExchanged.
            accessParam.ScanBdProperty.SmartSetMode = accessParam.IsSmartMode
                ? SmartSetMode.SmartSet
                : SmartSetMode.NormalSet;
        }

        /// <summary>
        /// 模组信息改变
        /// </summary>
        /// <param name="accessParam"></param>
        private void DecodeParamExChanged(ScanDBAccessParams accessParam)
        {
            // Only smart mode passes scan-board coding to the decode extension; in normal mode
            // nothing here changes.
            if (accessParam.IsSmartMode)
            {
                if (_decodeParamFromScanBoard == null)
                {
                    _decodeParamFromScanBoard = new DecodeParamFromScanBoard();
                }
                // The module's ScanType enum is stored as its integer value in ScanCount.
                _decodeParamFromScanBoard.ScanCount = (int)accessParam.ScanBdProperty.StandardLedModuleProp.ScanType;

                // A property without a decode extension is skipped through the null-conditional
                // call.
                accessParam.ScanBdProperty.DecodeChipParamExtendProp?.UpdateCodingFromScanBoard(_decodeParamFromScanBoard);
            }

        }


        /// <summary>
        /// 获取所有接收卡要发送的参数
        /// </summary>
        /// <param name="accessParam"></param>
        /// <returns></returns>
        private AllScanDBSendParam GetAllScanDBSendData(ScanDBAccessParams accessParam,
            ScanBoardDataType scanBoardDataType, bool isIrregularity)
        {

            TestLog.LogInfo("开始准备接收卡参数");
            // Only the blocks chosen by scanBoardDataType are filled; any block not assigned keeps
            // its default value in the returned object.
            AllScanDBSendParam scanDBSendParma = new AllScanDBSendParam();
            // Internal data carries only the board point table and none of the other blocks.
            if (scanBoardDataType == ScanBoardDataType.Internal)
            {
                scanDBSendParma.ScanBDPointTable = GetScanBDPointTable(accessParam);
            }
            else
            {

                scanDBSendParma.TestMode = GetParaFreezeData(accessParam); //参数冻结数据
                scanDBSendParma.AutoRefreshRate = GetAutoRefreshRate(accessParam, _ledDisplay); //自动刷新率
                scanDBSendParma.SmartSetMode = GetSmartSetMode(accessParam); //智能设置数据
                scanDBSendParma.GroupDataList = GetGroupDataList(accessParam); //存储组数据
                scanDBSendParma.ScaleInfo = GetScaleInfo(accessParam); //积分信息，时刷新率，电流比例
                scanDBSendParma.RamTable = GetRamTable(accessParam); //RAM表
                scanDBSendParma.FlashPointTable = GetFlashPointTable(accessParam); //Flash表
                // The point table is added only for Log data; other non-internal types leave it
                // unset.
                if (scanBoardDataType == ScanBoardDataType.Log)
                {
                    scanDBSendParma.ScanBDPointTable = GetScanBDPointTable(accessParam); //发送日志的时候才返回扫描板的采样点数
                }
                scanDBSendParma.IsOEData = GetOEData(accessParam);
                scanDBSendParma.NewOEData = GetNewOEData(accessParam);
                scanDBSendParma.Gamma = GetLocalCreateGammaFileData(accessParam);
                scanDBSendParma.LowGrayQueryData = GetLowGrayQueryData(accessParam);
                scanDBSendParma.DoubleLock = GetDoubleLock(accessParam);
                // Irregular sends leave IrCabinetData null, and the sending side then builds
                // packages with MakeAllScanDBSendPackageListNew for each board.
                if (isIrregularity)
                {
                    scanDBSendParma.IrCabinetData = null;
                }
                else
                {
                    scanDBSendParma.IrCabinetData = GetIrCabinetData(accessParam);
                }

                scanDBSendParma.LightPlankFlashData = GetLightPlankFlashData(accessParam); //灯板Flash数据
                scanDBSendParma.CabinetInfo = GetCabinetByteInfo(accessParam); //扫描板一级模组信息
                scanDBSendParma.RegGoups = GetRegGoups(accessParam); //组寄存器参数
                scanDBSendParma.DecodeChipParam = GetDecodeParamList(accessParam);
                scanDBSendParma.ChipAutoAdjustRefreshData = GetAutoAdjustRefreshRateData(accessParam);
                TestLog.LogInfo("接收卡参数准备完成");
            }

            // The result is the shared object that both send overloads reuse for every board,
            // changing only its IsLastSend flag.
            return scanDBSendParma;
        }
    }
}
