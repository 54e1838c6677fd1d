/*
 * Builds the ordered list of third-generation write packages that configure one scan board from an
 * AllScanBoardObjectSendParam, and can also record each write as an address-and-bytes entry
 * instead of sending it. MakeAllScanDBSendPackageList is the entry point: it clears the record
 * lists, then calls one Get*Package helper per parameter block in a fixed order that depends on
 * ScanBoardDataType and IsSmartMode. Each helper builds a package through
 * ThirdGenerationProtocolParserScanBoard or the raw PackageRequestWriteData constructor and passes
 * it to SendRequestWritePack. With IsRecordNoSend set, that call converts the package into a
 * ScanBoardRecordNoSendParams and appends it to the full list and to either the multi-mode or the
 * not-multi-mode list; otherwise it records nothing. The recorded lists are shared instance state,
 * so one build's results remain readable until the next recording build clears them.
 */
using Nova.DMLayer.Common;
using Nova.DMLayer.Common.ScanBoard.Parameters;
using Nova.DMLayer.Object.ScanBoard;
using Nova.SampleFrameWork.Common;
using Nova.SampleFrameWork.Log;
using Nova.SampleFrameWork.Utilities;
using Nova.SILayer.CommunicationProtocol;
using Nova.SILayer.FourthGenerationNetworkLayer;
using Nova.SILayer.InternalCommon;
using Nova.SILayer.InternalObject;
using System;
using System.Collections.Generic;
using System.IO;

namespace Nova.SILayer.HardwareWrapper.HWConfigAccessor
{
    public partial class ThirdGenerationScanBoardAccessorNew : AbstractService<ThirdGenerationScanBoardAccessorNew>
    {
        /// <summary>
        /// Completion delegate, reached only through InvokeCallBack, which skips it when null; in
        /// this part it fires only when an object-type build finds an empty point table on the last
        /// send.
        /// </summary>
        protected ThirdGenerationCompleteWriteConfigback _callBack = null;
        private const string TAG = "ThirdGenerationScanBoardAccessorNew";
        /// <summary>
        /// Port name stamped into every package built here; it starts empty and nothing in this
        /// part assigns it.
        /// </summary>
        protected string _selectPortName = string.Empty;
        /// <summary>
        /// Set back to false at the start of every build by ResetScanBdRdNoSendParamsList.
        /// </summary>
        protected bool _bWriteFailed = false;
        private Nova.SILayer.InternalCommon.ScanBoardDataType _scanBoardDataType = Nova.SILayer.InternalCommon.ScanBoardDataType.DataTypeAuto;

        /// <summary>
        /// Every recorded write in build order; each entry added through SendRequestWritePack also
        /// lands in exactly one of the two lists below, so this list is their merge.
        /// </summary>
        private List<ScanBoardRecordNoSendParams> _scanBoardRecordNoSendParamsList = new List<ScanBoardRecordNoSendParams>();

        /// <summary>
        /// Hands out the live list, not a copy, so callers see later appends; after the setter
        /// runs, new entries go to the assigned list.
        /// </summary>
        public List<ScanBoardRecordNoSendParams> ScanBoardRecordNoSendParamsList
        {
            get
            {
                return _scanBoardRecordNoSendParamsList;
            }
            set
            {
                _scanBoardRecordNoSendParamsList = value;
            }
        }
        /// <summary>
        /// Recorded writes flagged multi-mode: the point-table entry at 64 MiB, the OE, RAM,
        /// light-plank and run-line file tables, and the recalculation command.
        /// </summary>
        private List<ScanBoardRecordNoSendParams> _MutiModeScanBoardRecordNoSendParamsList = new List<ScanBoardRecordNoSendParams>();
        public List<ScanBoardRecordNoSendParams> MutiModeScanBoardRecordNoSendParamsList
        {
            get
            {
                return _MutiModeScanBoardRecordNoSendParamsList;
            }
            set
            {
                _MutiModeScanBoardRecordNoSendParamsList = value;
            }
        }

        /// <summary>
        /// Recorded writes passed with isMutiMode left false, plus the PhysicalGoups entry added
        /// directly by MakeAllScanDBSendPackageList.
        /// </summary>
        private List<ScanBoardRecordNoSendParams> _NotMutiModeScanBoardRecordNoSendParamsList = new List<ScanBoardRecordNoSendParams>();
        public List<ScanBoardRecordNoSendParams> NotMutiModeScanBoardRecordNoSendParamsList
        {
            get
            {
                return _NotMutiModeScanBoardRecordNoSendParamsList;
            }
            set
            {
                _NotMutiModeScanBoardRecordNoSendParamsList = value;
            }
        }

        /// <summary>
        /// Overwritten on each pass of SendRecaculateParams, so after a call it holds the position
        /// of the last entry processed.
        /// </summary>
        private ScanBoardPosition _scanerPosition;//记录计算亮度修正的扫描板地址，用于最后构造发送亮度计算命令

        /// <summary>
        /// Returns the packages for the board at scanBd in the order they should go out; when
        /// IsRecordNoSend is set, the same order is reproduced in the record lists as a side effect
        /// of each helper call.
        /// </summary>
        public List<PackageBase> MakeAllScanDBSendPackageList(ScanBoardObjectAccessParams accessParam, AllScanBoardObjectSendParam sendData, ScanBoardPosition scanBd)
        {
            List<PackageBase> retList = new List<PackageBase>();

            // Must run first: in record mode it empties all three lists so entries from an earlier
            // build do not mix with this one.
            ResetScanBdRdNoSendParamsList(accessParam, sendData, scanBd);

            // Any type other than DataTypeObject, including auto, takes the full parameter path;
            // object type only sends the point table below.
            if (accessParam.ScanBoardDataType != Nova.SILayer.InternalCommon.ScanBoardDataType.DataTypeObject)
            {
                // This package only goes into the returned list; it does not pass through
                // SendRequestWritePack, so it adds no record entry.
                List<PackageBase> tmpretList2 = GetImageEngine22BitSendPackages(accessParam, sendData, scanBd);
                if (tmpretList2 != null && tmpretList2.Count > 0)
                    retList.AddRange(tmpretList2);
                // Returns null in smart mode; otherwise it writes the test mode, recorded with a
                // 50 ms delay.
                PackageBase tmpretList5 = GetParaFreezeDataPackage(accessParam, sendData, scanBd);
                if (tmpretList5 != null)
                    retList.Add(tmpretList5);
                PackageBase tmpretList6 = GetAutoRefreshRatePackage(accessParam, sendData, scanBd);
                if (tmpretList6 != null)
                    retList.Add(tmpretList6);
                PackageBase tmpretList7 = GetSmartSetModePackage(accessParam, sendData, scanBd);
                if (tmpretList7 != null)
                    retList.Add(tmpretList7);
                // Group data, register groups and decode-chip parameters each return null or an
                // empty list when their source is missing, so the checks below skip them.
                List<PackageBase> tmpretList1 = GetGroupScanBdDataPackage(accessParam, sendData, scanBd);
                if (tmpretList1 != null && tmpretList1.Count > 0)
                    retList.AddRange(tmpretList1);

                List<PackageBase> tmpretList = GetGroupRegGoupsPackage(accessParam, sendData, scanBd);
                if (tmpretList != null && tmpretList.Count > 0)
                    retList.AddRange(tmpretList);

                List<PackageBase> fanhui = GetDecodeChipParamPackage(accessParam, sendData, scanBd);
                if ((fanhui != null) && (fanhui.Count > 0))
                {
                    retList.AddRange(fanhui);
                }


                // Scale info is produced only in smart mode.
                PackageBase tmpretList8 = GetSetScaleInfoPackage(accessParam, sendData, scanBd);
                if (tmpretList8 != null)
                    retList.Add(tmpretList8);
                List<PackageBase> tmpretList3 = GetRamTablePackage(accessParam, sendData, scanBd);
                if (tmpretList3 != null && tmpretList3.Count > 0)
                    retList.AddRange(tmpretList3);
                PackageBase tmpretList4 = GetFlashPointTablePackage(accessParam, sendData, scanBd);
                if (tmpretList4 != null)
                    retList.Add(tmpretList4);
            }
            // Object-type builds end here apart from this point-table package, which on the last
            // send with no table fires the completion callback instead.
            if (accessParam.ScanBoardDataType == Nova.SILayer.InternalCommon.ScanBoardDataType.DataTypeObject)
            {
                PackageBase tmpretList9 = GetScanBDPointTablePackageNew(accessParam, sendData, scanBd);
                if (tmpretList9 != null)
                    retList.Add(tmpretList9);
            }

            // Second half of the full path; the point table and PhysicalGoups are recorded
            // directly here, without a package in the returned list.
            if (accessParam.ScanBoardDataType != Nova.SILayer.InternalCommon.ScanBoardDataType.DataTypeObject)
            {
                // The point table is recorded at 64 * 1024 * 1024 = 67108864 (0x04000000) and, as
                // a multi-mode write, goes to the full and multi-mode lists only.
                if (accessParam.IsRecordNoSend && sendData.ScanBoardObjectPointTable != null)
                {
                    _scanBoardRecordNoSendParamsList.Add(new ScanBoardRecordNoSendParams() { DelayMillisecond = 0, ParamsData = sendData.ScanBoardObjectPointTable, ScanBdAddr = 64 * 1024 * 1024 });
                    _MutiModeScanBoardRecordNoSendParamsList.Add(new ScanBoardRecordNoSendParams() { DelayMillisecond = 0, ParamsData = sendData.ScanBoardObjectPointTable, ScanBdAddr = 64 * 1024 * 1024 });
                }
                List<PackageBase> tmpretList10 = GetOETablePackage(accessParam, sendData, scanBd);
                if (tmpretList10 != null && tmpretList10.Count > 0)
                    retList.AddRange(tmpretList10);
                PackageBase tmpretList11 = GetGammaTablePackage(accessParam, sendData, scanBd);
                if (tmpretList11 != null)
                    retList.Add(tmpretList11);

                PackageBase tmpretList12 = GetLowGrayQueryPackage(accessParam, sendData, scanBd);
                if (tmpretList12 != null)
                    retList.Add(tmpretList12);

                List<PackageBase> tmpretList13 = GetIrCabientCfgPackage(accessParam, sendData, scanBd);
                if (tmpretList13 != null && tmpretList13.Count > 0)
                    retList.AddRange(tmpretList13);
                PackageBase tmpretList14 = GetLightPlankFlashDataPackage(accessParam, sendData, scanBd);
                if (tmpretList14 != null)
                    retList.Add(tmpretList14);

                // PhysicalGoups is recorded without a null check at 10 * 64 * 1024 * 1024 =
                // 671088640 (0x28000000), in the full and not-multi-mode lists.
                if (accessParam.IsRecordNoSend)
                {
                    _scanBoardRecordNoSendParamsList.Add(new ScanBoardRecordNoSendParams() { DelayMillisecond = 0, ParamsData = sendData.PhysicalGoups, ScanBdAddr = 10 * 64 * 1024 * 1024 });
                    _NotMutiModeScanBoardRecordNoSendParamsList.Add(new ScanBoardRecordNoSendParams() { DelayMillisecond = 0, ParamsData = sendData.PhysicalGoups, ScanBdAddr = 10 * 64 * 1024 * 1024 });
                }


                // Null unless IsSmartMode, so the run-line table generation command exists only in
                // smart mode.
                PackageBase tmpretList15 = GetCreateScanBdRunLineTablePackage(accessParam, sendData, scanBd);
                if (tmpretList15 != null)
                    retList.Add(tmpretList15);
                // GetNewFeatureSendPackages always returns an empty list, so this step adds
                // nothing to the result.
                List<PackageBase> tmpretList16 = GetNewFeatureSendPackages(new SendNewFeaturePackageParams()
                {
                    SelectCom = _selectPortName,
                    SenderAddr = (byte)scanBd.SenderIndex,
                    PortAddr = (byte)scanBd.PortIndex,
                    ScanBdAddr = (ushort)scanBd.ScanBdIndex,
                    IsBroadcast = false,
                    IsSmartMode = accessParam.IsSmartMode,
                    BeginEventHandler = BeginRequestDealing,
                    CompleteEventHandler = null,
                });
                if (tmpretList16 != null && tmpretList16.Count > 0)
                    retList.AddRange(tmpretList16);

                // Mode switch commands come after all parameter tables, ending with the work-mode
                // and half-frequency packages.
                List<PackageBase> tmpretList17 = GetReadoutCommandPackage(accessParam, sendData, scanBd);
                if (tmpretList17 != null && tmpretList17.Count > 0)
                    retList.AddRange(tmpretList17);

                //计算亮度
                if (accessParam.IsRecordNoSend)
                {
                    // The returned value is always null and unused; the effect is the
                    // recalculation entry appended to the record lists, which makes it the last
                    // recorded write.
                    var tmpPac = GetRecaculateParamsPackage(accessParam, sendData, scanBd);
                }
            }

            return retList;
        }

        /// <summary>
        /// Clears the lists only when recording; in send mode the lists keep whatever an earlier
        /// recording build left in them.
        /// </summary>
        private void ResetScanBdRdNoSendParamsList(ScanBoardObjectAccessParams accessParam, AllScanBoardObjectSendParam sendData, ScanBoardPosition scanBd)
        {
            _bWriteFailed = false;

            if (accessParam.IsRecordNoSend)
            {
                ScanBoardRecordNoSendParamsList.Clear();

                MutiModeScanBoardRecordNoSendParamsList.Clear();
                NotMutiModeScanBoardRecordNoSendParamsList.Clear();
            }
        }

        /// <summary>
        /// Records one recalculation command addressed to sender 255, port 255, board 65535 and
        /// always returns null, so it never contributes to the returned package list.
        /// </summary>
        private PackageBase GetRecaculateParamsPackage(ScanBoardObjectAccessParams accessParam, AllScanBoardObjectSendParam sendData, ScanBoardPosition scanBd)
        {
            if (accessParam.IsRecordNoSend)
            {
                List<ScanBoardPosition> tmpScanbdList = new List<ScanBoardPosition>();

                var tmppos = new ScanBoardPosition();
                // 255 is not -1, so SendRecaculateParams takes its last branch and copies these
                // values unchanged, giving senderIndex 0xFF, portIndex 0xFF and scanBdIndex
                // 0xFFFF.
                tmppos.SenderIndex = 255;
                tmppos.PortIndex = 255;
                tmppos.ScanBdIndex = 65535;
                tmpScanbdList.Add(tmppos);

                List<PackageBase> tmpPackageList = new List<PackageBase>();
                // With a one-entry list, that entry is also the last, so its package is named
                // SetRecaculateParameter_Complete.
                var ret = SendRecaculateParams(accessParam.IsRecordNoSend, tmpScanbdList, ref tmpPackageList);
                return null;
            }
            else
                return null;
        }

        /// <summary>
        /// Takes the parameters but builds nothing and returns a new empty list.
        /// </summary>
        private static List<PackageBase> GetNewFeatureSendPackages(SendNewFeaturePackageParams sendParams)
        {
            List<PackageBase> retList = new List<PackageBase>();
            return retList;
        }

        /// <summary>
        /// Builds five packages in fixed order: kill mode, lock mode, self-test mode with parameter
        /// 0, work mode, then half-frequency mode; each is recorded in that same order.
        /// </summary>
        private List<PackageBase> GetReadoutCommandPackage(ScanBoardObjectAccessParams accessParam, AllScanBoardObjectSendParam sendData, ScanBoardPosition scanBd)
        {
            List<PackageBase> retList = new List<PackageBase>();
            PackageRequestWriteData killModelPack = ThirdGenerationProtocolParserScanBoard.SetKillMode(_selectPortName, (byte)scanBd.SenderIndex, (byte)scanBd.PortIndex, (ushort)scanBd.ScanBdIndex, 1000, "SetKillMode", false, 0, BeginRequestDealing, null);
            SendRequestWritePack(killModelPack, 0, accessParam.IsRecordNoSend);
            retList.Add(killModelPack);

            PackageRequestWriteData locakModelPack = ThirdGenerationProtocolParserScanBoard.SetLockMode(_selectPortName, (byte)scanBd.SenderIndex, (byte)scanBd.PortIndex, (ushort)scanBd.ScanBdIndex, 1000, "SetLockMode", false, 0, BeginRequestDealing, null);
            SendRequestWritePack(locakModelPack, 0, accessParam.IsRecordNoSend);
            retList.Add(locakModelPack);

            string cmdkey = "";
            // Only the work-mode package carries this key: SetSelfTestMode for intermediate sends,
            // and on the last send SmartComplete in smart mode or SetSelfTestMode_Complete
            // otherwise.
            if (!sendData.IsLastSend)
            {
                cmdkey = "SetSelfTestMode";
            }
            else
            {
                cmdkey = accessParam.IsSmartMode ? "SmartComplete" : "SetSelfTestMode_Complete";
            }
            // This self-test package always uses the fixed name SetSelfTestMode and parameter 0,
            // whatever cmdkey holds.
            PackageRequestWriteData testModeModePack = ThirdGenerationProtocolParserScanBoard.SetSelfTestMode(_selectPortName, (byte)scanBd.SenderIndex, (byte)scanBd.PortIndex, (ushort)scanBd.ScanBdIndex, 1000, "SetSelfTestMode", false, 0, BeginRequestDealing, null);
            SendRequestWritePack(testModeModePack, 0, accessParam.IsRecordNoSend);
            retList.Add(testModeModePack);

            //测试之后就是工作模式
            PackageRequestWriteData workModePac = ThirdGenerationProtocolParserScanBoard.SetSelfTestMode(_selectPortName, (byte)scanBd.SenderIndex, (byte)scanBd.PortIndex, (ushort)scanBd.ScanBdIndex, 1000, cmdkey, false, ScanBoardTestModeParameter.WorkMode, BeginRequestDealing, null);
            // Only the work-mode package carries the board position list as its user token.
            workModePac.UserToken = accessParam.ScanBdPosList;
            SendRequestWritePack(workModePac, 0, accessParam.IsRecordNoSend);
            retList.Add(workModePac);

            // The last command in the sequence, recorded as not multi-mode like the four before
            // it.
            PackageRequestWriteData sethalfFreqWOrkModePack = ThirdGenerationProtocolParserScanBoard.SetHalfFreqSetMode(_selectPortName, (byte)scanBd.SenderIndex, (byte)scanBd.PortIndex, (ushort)scanBd.ScanBdIndex, 1000, "SetHalfFreqSetMode", false, 0, BeginRequestDealing, null);
            SendRequestWritePack(sethalfFreqWOrkModePack, 0, accessParam.IsRecordNoSend);
            retList.Add(sethalfFreqWOrkModePack);
            return retList;
        }

        /// <summary>
        /// Returns null when LightPlankFlashData is null; otherwise it builds one topology package
        /// recorded as multi-mode.
        /// </summary>
        private PackageBase GetLightPlankFlashDataPackage(ScanBoardObjectAccessParams accessParam, AllScanBoardObjectSendParam sendData, ScanBoardPosition scanBd)
        {
            byte[] lightPlankFlashData = sendData.LightPlankFlashData;
            if (lightPlankFlashData == null)
                return null;
            PackageRequestWriteData lightPlankFlashDataPack = ThirdGenerationProtocolParserScanBoard.SetLightPlankFlashTopology(_selectPortName, (byte)scanBd.SenderIndex, (byte)scanBd.PortIndex, (ushort)scanBd.ScanBdIndex, 1000, "SetLightPlankFlashTopology", false, lightPlankFlashData, BeginRequestDealing, null);
            OutputDebugInfo("SendAllScanDBSendParams : SendLightPlankFlashData");
            SendRequestWritePack(lightPlankFlashDataPack, 0, accessParam.IsRecordNoSend, isMutiMode: true);
            return lightPlankFlashDataPack;
        }

        /// <summary>
        /// Always returns exactly one package, built with an empty name and the value 100.
        /// </summary>
        public List<PackageBase> GetImageEngine22BitSendPackages(ScanBoardObjectAccessParams accessParam, AllScanBoardObjectSendParam sendData, ScanBoardPosition scanBd)
        {
            List<PackageBase> retList = new List<PackageBase>();
            // No SendRequestWritePack call follows, so even in record mode this write is not added
            // to any record list.
            PackageRequestWriteData set22BitEnablePack = ThirdGenerationProtocolParserScanBoard.SetScannerxBitEnable(_selectPortName, (byte)scanBd.SenderIndex, (byte)scanBd.PortIndex, (ushort)scanBd.ScanBdIndex, 1000, "", false, 100, BeginRequestDealing, null);
            OutputDebugInfo("SendAllScanDBSendParams : 关闭22bit");
            retList.Add(set22BitEnablePack);

            return retList;
        }

        /// <summary>
        /// Returns an empty list, never null, when the data is missing or too long.
        /// </summary>
        private List<PackageBase> GetIrCabientCfgPackage(ScanBoardObjectAccessParams accessParam, AllScanBoardObjectSendParam sendData, ScanBoardPosition scanBd)
        {
            byte[] irCabinetData = sendData.IrCabinetData;
            List<PackageBase> retList = new List<PackageBase>();
            // The bound is inclusive: 4096 bytes are sent, 4097 or a null array produce no
            // package.
            if (irCabinetData != null && irCabinetData.Length <= 4096)
            {
                PackageRequestWriteData ieCabinetPack = ThirdGenerationProtocolParserScanBoard.SetScannerIrCabientCfg(_selectPortName, (byte)scanBd.SenderIndex, (byte)scanBd.PortIndex, (ushort)scanBd.ScanBdIndex, 1000, "SetScannerIrCabientCfg", false, irCabinetData, BeginRequestDealing, null);
                OutputDebugInfo("SendAllScanDBSendParams : SendIrCabientCfg");
                SendRequestWritePack(ieCabinetPack, 0, accessParam.IsRecordNoSend);
                retList.Add(ieCabinetPack);
            }

            return retList;
        }

        /// <summary>
        /// Smart mode only; the command carries the value 0 rather than a table.
        /// </summary>
        private PackageBase GetCreateScanBdRunLineTablePackage(ScanBoardObjectAccessParams accessParam, AllScanBoardObjectSendParam sendData, ScanBoardPosition scanBd)
        {
            if (!accessParam.IsSmartMode)
                return null;

            PackageRequestWriteData genLineTablePack = ThirdGenerationProtocolParserScanBoard.SetGenLinearScanBoardRunLineTable(_selectPortName, (byte)scanBd.SenderIndex, (byte)scanBd.PortIndex, (ushort)scanBd.ScanBdIndex, 1000, "SetGenLinearScanBoardRunLineTable", false, 0, BeginRequestDealing, null);
            OutputDebugInfo("SendAllScanDBSendParams : SetGenLinearScanBoardRunLineTable");
            SendRequestWritePack(genLineTablePack, 0, accessParam.IsRecordNoSend);
            return genLineTablePack;
        }

        /// <summary>
        /// Returns null when LowGrayQueryData is null; the package name reuses
        /// SetScanner_NewOETable.
        /// </summary>
        private PackageBase GetLowGrayQueryPackage(ScanBoardObjectAccessParams accessParam, AllScanBoardObjectSendParam sendData, ScanBoardPosition scanBd)
        {
            byte[] lowGrayQueryData = sendData.LowGrayQueryData;
            if (lowGrayQueryData != null)
            {
                PackageRequestWriteData lowGrayQueryPack = ThirdGenerationProtocolParserScanBoard.SetScanner_LowGrayCodeTable(_selectPortName, (byte)scanBd.SenderIndex, (byte)scanBd.PortIndex, (ushort)scanBd.ScanBdIndex, 1000, "SetScanner_NewOETable", false, lowGrayQueryData, BeginRequestDealing, null);
                SendRequestWritePack(lowGrayQueryPack, 0, accessParam.IsRecordNoSend);
                return lowGrayQueryPack;
            }

            return null;
        }
        /// <summary>
        /// Built every time, with sendData.Gamma as payload; the log line names the temp gamma file
        /// path.
        /// </summary>
        private PackageBase GetGammaTablePackage(ScanBoardObjectAccessParams accessParam, AllScanBoardObjectSendParam sendData, ScanBoardPosition scanBd)
        {
            PackageRequestWriteData gammaTablePack = ThirdGenerationProtocolParserScanBoard.SetRedGammaTableData(_selectPortName, (byte)scanBd.SenderIndex, (byte)scanBd.PortIndex, (ushort)scanBd.ScanBdIndex, 1000, "SetRedGammaTable", false, sendData.Gamma, BeginRequestDealing, null);
            OutputDebugInfo("设置SetRedGammaTable：" + ApplicationConstants.TEMP_GAMMA_FILE);
            SendRequestWritePack(gammaTablePack, 0, accessParam.IsRecordNoSend);
            return gammaTablePack;
        }

        /// <summary>
        /// Builds nothing unless IsOEData is set; then it always adds the OE file package and adds
        /// the raw NewOEData package only when that array is non-empty.
        /// </summary>
        private List<PackageBase> GetOETablePackage(ScanBoardObjectAccessParams accessParam, AllScanBoardObjectSendParam sendData, ScanBoardPosition scanBd)
        {
            List<PackageBase> retPackageList = new List<PackageBase>();
            if (sendData.IsOEData)
            {
                byte[] oeData = sendData.NewOEData;
                // The file package takes its content from TEMP_OE_FILE with a 10000 ms timeout,
                // not from NewOEData, so that file must already hold the table when the entry is
                // recorded.
                PackageRequestWriteFile oeFilePack = ThirdGenerationProtocolParserScanBoard.SetOETable(_selectPortName, (byte)scanBd.SenderIndex, (byte)scanBd.PortIndex, (ushort)scanBd.ScanBdIndex, 10000, "SetOETable", false, ApplicationConstants.TEMP_OE_FILE, 0, BeginRequestDealing, null);
                SendRequestWritePack(oeFilePack, 0, accessParam.IsRecordNoSend, isMutiMode: true);
                retPackageList.Add(oeFilePack);

                if (oeData != null && oeData.Length > 0)
                {
                    PackageRequestWriteData newOETablePack = ThirdGenerationProtocolParserScanBoard.SetScanner_NewOETable(_selectPortName, (byte)scanBd.SenderIndex, (byte)scanBd.PortIndex, (ushort)scanBd.ScanBdIndex, 1000, "SetScanner_NewOETable", false, oeData, BeginRequestDealing, null);
                    SendRequestWritePack(newOETablePack, 0, accessParam.IsRecordNoSend, isMutiMode: true);
                    retPackageList.Add(newOETablePack);
                }
            }
            return retPackageList;
        }

        /// <summary>
        /// Called only on the object-type path, so the data-type check inside is always true there.
        /// </summary>
        private PackageBase GetScanBDPointTablePackageNew(ScanBoardObjectAccessParams accessParam, AllScanBoardObjectSendParam sendData, ScanBoardPosition scanBd)
        {
            // A null or empty table means no package; the run-line data itself is read from
            // TEMP_SCANNER_RUNLINE_FILE, not from this array.
            if (sendData.ScanBoardObjectPointTable != null && sendData.ScanBoardObjectPointTable.Length > 0)
            {
                string scanBoardopttablePackName = "";
                // The package gets a name only on the last send and stays unnamed on earlier
                // sends.
                if (sendData.IsLastSend)
                {
                    scanBoardopttablePackName = "SetScanBoardRunLineTableNew";
                }
                PackageRequestWriteFile pointTablePack = ThirdGenerationProtocolParserScanBoard.SetScanBoardRunLineTableNew(_selectPortName, (byte)scanBd.SenderIndex, (byte)scanBd.PortIndex, (ushort)scanBd.ScanBdIndex, 10000, scanBoardopttablePackName, false, ApplicationConstants.TEMP_SCANNER_RUNLINE_FILE, 0, BeginRequestDealing, null);
                SendRequestWritePack(pointTablePack, 0, accessParam.IsRecordNoSend, isMutiMode: true);
                return pointTablePack;
            }
            else
            {
                // With no table, the last send still needs to finish, so success is reported
                // through the callback instead of through a package.
                if (sendData.IsLastSend)
                {
                    // This checks the data type passed in accessParam.
                    if (accessParam.ScanBoardDataType == Nova.SILayer.InternalCommon.ScanBoardDataType.DataTypeObject)
                    {
                        // Reports Succeed directly; nothing is written to the board on this path.
                        InvokeCallBack(ThirdGenerationWriteConfigResult.Succeed);
                    }
                    return null;
                }
                else
                {
                    return null;
                }
            }
        }
        /// <summary>
        /// FlashPointTable must not be null because its Length is read; the package itself takes
        /// its content from TempModuleRunLine.tmp under TEMP_FOLDER.
        /// </summary>
        private PackageBase GetFlashPointTablePackage(ScanBoardObjectAccessParams accessParam, AllScanBoardObjectSendParam sendData, ScanBoardPosition scanBd)
        {
            byte[] flashPointTableData = sendData.FlashPointTable;
            PackageRequestWriteFile modelRunLinePack = ThirdGenerationProtocolParserScanBoard.SetModuleRunLineTable(_selectPortName, (byte)scanBd.SenderIndex, (byte)scanBd.PortIndex, (ushort)scanBd.ScanBdIndex, 10000, "SetModuleRunLineTable", false, ApplicationConstants.TEMP_FOLDER + "TempModuleRunLine.tmp", 0, BeginRequestDealing, null);
            SendRequestWritePack(modelRunLinePack, 0, accessParam.IsRecordNoSend, isMutiMode: true);
            string info = string.Empty;
            // Builds a dash-joined debug string, for example bytes {3, 0, 12} give "3-0-12-" with
            // a trailing dash.
            for (int i = 0; i < flashPointTableData.Length; i++)
            {
                info += flashPointTableData[i].ToString() + "-";
            }
            OutputDebugInfo("走线表：" + info);
            return modelRunLinePack;
        }

        /// <summary>
        /// Returns null when RamTable is null; otherwise it needs at least four entries, and
        /// indexes 0 to 3 map to RAM A to D.
        /// </summary>
        private List<PackageBase> GetRamTablePackage(ScanBoardObjectAccessParams accessParam, AllScanBoardObjectSendParam sendData, ScanBoardPosition scanBd)
        {
            List<byte[]> lstRamTable = sendData.RamTable;
            if (lstRamTable == null)
                return null;
            // A list with fewer than four arrays throws ArgumentOutOfRangeException partway
            // through, after earlier RAM entries may already be recorded.
            byte[] gammaA = lstRamTable[0];
            PackageRequestWriteData ramAPack = ThirdGenerationProtocolParserScanBoard.SetScanner_MutiChipRamA(_selectPortName, (byte)scanBd.SenderIndex, (byte)scanBd.PortIndex, (ushort)scanBd.ScanBdIndex, 1000, "SetScanner_MutiChipRamA", false, gammaA, BeginRequestDealing, null);
            SendRequestWritePack(ramAPack, 0, accessParam.IsRecordNoSend, isMutiMode: true);

            byte[] gammaB = lstRamTable[1];
            PackageRequestWriteData ramBPack = ThirdGenerationProtocolParserScanBoard.SetScanner_MutiChipRamB(_selectPortName, (byte)scanBd.SenderIndex, (byte)scanBd.PortIndex, (ushort)scanBd.ScanBdIndex, 1000, "SetScanner_MutiChipRamB", false, gammaB, BeginRequestDealing, null);
            SendRequestWritePack(ramBPack, 0, accessParam.IsRecordNoSend, isMutiMode: true);

            byte[] gammaC = lstRamTable[2];
            PackageRequestWriteData ramCPack = ThirdGenerationProtocolParserScanBoard.SetScanner_MutiChipRamC(_selectPortName, (byte)scanBd.SenderIndex, (byte)scanBd.PortIndex, (ushort)scanBd.ScanBdIndex, 1000, "SetScanner_MutiChipRamC", false, gammaC, BeginRequestDealing, null);
            SendRequestWritePack(ramCPack, 0, accessParam.IsRecordNoSend, isMutiMode: true);

            byte[] gammaD = lstRamTable[3];
            PackageRequestWriteData ramDPack = ThirdGenerationProtocolParserScanBoard.SetScanner_MutiChipRamD(_selectPortName, (byte)scanBd.SenderIndex, (byte)scanBd.PortIndex, (ushort)scanBd.ScanBdIndex, 1000, "SetScanner_MutiChipRamD", false, gammaD, BeginRequestDealing, null);
            SendRequestWritePack(ramDPack, 0, accessParam.IsRecordNoSend, isMutiMode: true);
            return new List<PackageBase>() { ramAPack, ramBPack, ramCPack, ramDPack };
        }

        /// <summary>
        /// Smart mode only; sends sendData.ScaleInfo as a single integer value.
        /// </summary>
        private PackageBase GetSetScaleInfoPackage(ScanBoardObjectAccessParams accessParam, AllScanBoardObjectSendParam sendData, ScanBoardPosition scanBd)
        {
            if (!accessParam.IsSmartMode)
                return null;

            int scaleInfo = sendData.ScaleInfo;
            PackageRequestWriteData info = ThirdGenerationProtocolParserScanBoard.SetScaleInfo(_selectPortName, (byte)scanBd.SenderIndex, (byte)scanBd.PortIndex, (ushort)scanBd.ScanBdIndex, 1000, "SetScanner_MutiChipRamA", false, scaleInfo, BeginRequestDealing, null);
            SendRequestWritePack(info, 0, accessParam.IsRecordNoSend);
            return info;
        }

        /// <summary>
        /// One raw write per GroupData, addressed by its AddrHigh and AddrLow, in list order; a
        /// null or empty list gives an empty list.
        /// </summary>
        private List<PackageBase> GetGroupScanBdDataPackage(ScanBoardObjectAccessParams accessParam, AllScanBoardObjectSendParam sendData, ScanBoardPosition scanBd)
        {
            List<PackageBase> packageBaseList = new List<PackageBase>();
            List<GroupData> lstGroupData = sendData.GroupDataList;
            if (lstGroupData != null && lstGroupData.Count > 0)
            {
                for (int i = 0; i < lstGroupData.Count; i++)
                {
                    GroupData gpData = lstGroupData[i];
                    // Built with the raw constructor and no begin handler, unlike the parser-built
                    // packages; the length passed is the full Data length.
                    PackageRequestWriteData infoGrp = new PackageRequestWriteData(_selectPortName, 0xFE, (byte)scanBd.SenderIndex, 1, (byte)scanBd.PortIndex, (ushort)scanBd.ScanBdIndex, gpData.AddrHigh, gpData.AddrLow, 0, 1000, "SendScannerParams", false, gpData.Data, gpData.Data.Length, null, null);
                    OutputDebugInfo("设置SendScannerParams");
                    SendRequestWritePack(infoGrp, 0, accessParam.IsRecordNoSend);
                    packageBaseList.Add(infoGrp);
                }
            }

            return packageBaseList;
        }

        /// <summary>
        /// Returns null, not an empty list, when sendData or RegGoups is null or empty; otherwise
        /// it wraps one package.
        /// </summary>
        private List<PackageBase> GetGroupRegGoupsPackage(ScanBoardObjectAccessParams accessParam, AllScanBoardObjectSendParam sendData, ScanBoardPosition scanBd)
        {
            if (sendData == null || sendData.RegGoups == null || sendData.RegGoups.Length == 0)
            {

                return null;
            }

            PackageRequestWriteData infoGrp = ThirdGenerationProtocolParserScanBoard.Set5359RegAddress(_selectPortName, (byte)scanBd.SenderIndex, (byte)scanBd.PortIndex, (ushort)scanBd.ScanBdIndex, 1000, "SetRegGoupsPackage", false, sendData.RegGoups, BeginRequestDealing, null);
            SendRequestWritePack(infoGrp, 0, accessParam.IsRecordNoSend);
            return new List<PackageBase>() { infoGrp };
        }


        /// <summary>
        /// Like the group-data builder: one raw write per entry, addressed by its high and low
        /// address, and null when the list is missing or empty.
        /// </summary>
        private List<PackageBase> GetDecodeChipParamPackage(ScanBoardObjectAccessParams accessParam, AllScanBoardObjectSendParam sendData, ScanBoardPosition scanBd)
        {

            if (sendData == null || sendData.DecodeChipParam == null || sendData.DecodeChipParam.Count == 0)
            {

                return null;
            }
            List<PackageBase> retpackage = new List<PackageBase>();
            for (int i = 0; i < sendData.DecodeChipParam.Count; i++)
            {
                PackageRequestWriteData scandecodedata =
                    new PackageRequestWriteData(_selectPortName, 0xFE, (byte)scanBd.SenderIndex, 1, (byte)scanBd.PortIndex, (ushort)scanBd.ScanBdIndex, sendData.DecodeChipParam[i].Address.HightAddress, sendData.DecodeChipParam[i].Address.LowAddress, 0, 1000, "SendScannerDecodeParams", false, sendData.DecodeChipParam[i].ScanParamDataBytes, sendData.DecodeChipParam[i].ScanParamDataBytes.Length, null, null);
                SendRequestWritePack(scandecodedata, 0, accessParam.IsRecordNoSend);
                retpackage.Add(scandecodedata);
            }
            return retpackage;
        }

        /// <summary>
        /// Always produces a package, even when SmartSetMode is 0.
        /// </summary>
        private PackageBase GetSmartSetModePackage(ScanBoardObjectAccessParams accessParam, AllScanBoardObjectSendParam sendData, ScanBoardPosition scanBd)
        {
            byte theSmartSetMode = sendData.SmartSetMode;
            PackageRequestWriteData packInfo = ThirdGenerationProtocolParserScanBoard.SetSmartSetMode(_selectPortName, (byte)scanBd.SenderIndex, (byte)scanBd.PortIndex, (ushort)scanBd.ScanBdIndex, 1000, "SetSmartSetMode", false, theSmartSetMode, BeginRequestDealing, null);
            OutputDebugInfo("设置SetSmartSetMode（当前工作模式）：" + theSmartSetMode.ToString());
            SendRequestWritePack(packInfo, 0, accessParam.IsRecordNoSend);
            return packInfo;
        }

        /// <summary>
        /// The null-conditional lets a null sendData give null instead of throwing; an empty array
        /// also gives null.
        /// </summary>
        private PackageBase GetAutoRefreshRatePackage(ScanBoardObjectAccessParams accessParam, AllScanBoardObjectSendParam sendData, ScanBoardPosition scanBd)
        {
            byte[] temParaFreezeData = sendData?.AutoRefreshRate;
            if (temParaFreezeData == null || temParaFreezeData.Length == 0)
            {
                return null;
            }

            PackageRequestWriteData paraPack = ThirdGenerationProtocolParserScanBoard.SetScanner_AutoRefreshRate(_selectPortName, (byte)scanBd.SenderIndex, (byte)scanBd.PortIndex, (ushort)scanBd.ScanBdIndex, 1000, "SetScanner_AutoRefreshRate", false, temParaFreezeData, BeginRequestDealing, null);
            SendRequestWritePack(paraPack, 0, accessParam.IsRecordNoSend);
            return paraPack;
        }


        /// <summary>
        /// Skipped in smart mode; otherwise it writes TestMode through the self-test command.
        /// </summary>
        private PackageBase GetParaFreezeDataPackage(ScanBoardObjectAccessParams accessParam, AllScanBoardObjectSendParam sendData, ScanBoardPosition scanBd)
        {
            if (accessParam.IsSmartMode)
                return null;

            ScanBoardTestModeParameter theMode = sendData.TestMode;

            var infoPara = ThirdGenerationProtocolParserScanBoard.SetSelfTestMode(_selectPortName, (byte)scanBd.SenderIndex, (byte)scanBd.PortIndex, (ushort)scanBd.ScanBdIndex, 1000, "SetSelfTestMode", false, theMode, BeginRequestDealing, null);
            // The only helper here that records a nonzero delay, 50 ms, apart from the
            // recalculation command.
            SendRequestWritePack(infoPara, 50, accessParam.IsRecordNoSend);
            OutputDebugInfo("****锁定参数表：:");
            return infoPara;
        }

        /// <summary>
        /// Records one recalculation command per position and always returns true; -1 in an index
        /// turns that level and every level below it into a broadcast value.
        /// </summary>
        private bool SendRecaculateParams(bool isRecordNoSend, List<ScanBoardPosition> scanBdPositionList, ref List<PackageBase> sendPackageList)
        {
            string recalculateParameterString = "";

            // Replaces a null list, but nothing is added to sendPackageList in this method.
            if (sendPackageList == null)
            {
                sendPackageList = new List<PackageBase>();
            }

            // Example: position (2, -1, x) takes the port branch and gives sender 2, port 0xFF,
            // board 0xFFFF; (-1, ...) gives all 0xFF and 0xFFFF regardless of the other fields.
            for (int idx = 0; idx < scanBdPositionList.Count; idx++)
            {
                ScanBoardPosition item = scanBdPositionList[idx];

                byte senderIndex = 0;
                byte portIndex = 0;
                ushort scanBdIndex = 0;

                if (item.SenderIndex == -1)
                {
                    senderIndex = 0xff;
                    portIndex = 0xff;
                    scanBdIndex = 0xffff;

                    _scanerPosition.SenderIndex = 0xff;
                    _scanerPosition.PortIndex = 0xff;
                    _scanerPosition.ScanBdIndex = 0xffff;
                }
                else if (item.PortIndex == -1)
                {
                    // Sender is kept; the port and board levels become the 0xFF and 0xFFFF
                    // broadcast values.
                    senderIndex = (byte)item.SenderIndex;
                    portIndex = 0xff;
                    scanBdIndex = 0xffff;

                    _scanerPosition.SenderIndex = (byte)item.SenderIndex;
                    _scanerPosition.PortIndex = 0xff;
                    _scanerPosition.ScanBdIndex = 0xffff;
                }
                else if (item.ScanBdIndex == -1)
                {
                    // Sender and port are kept; only the board index becomes 0xFFFF in the
                    // package.
                    senderIndex = (byte)item.SenderIndex;
                    portIndex = (byte)item.PortIndex;
                    scanBdIndex = 0xffff;

                    _scanerPosition.SenderIndex = (byte)item.SenderIndex;
                    _scanerPosition.PortIndex = (byte)item.PortIndex;
                    _scanerPosition.ScanBdIndex = 00;
                }
                else
                {
                    senderIndex = (byte)item.SenderIndex;
                    portIndex = (byte)item.PortIndex;
                    scanBdIndex = (ushort)item.ScanBdIndex;

                    _scanerPosition.SenderIndex = (byte)item.SenderIndex;
                    _scanerPosition.PortIndex = (byte)item.PortIndex;
                    _scanerPosition.ScanBdIndex = (ushort)item.ScanBdIndex;
                }

                // Only the last position's command carries the _Complete name, so a caller waiting
                // on that name sees it once per batch.
                if (idx == scanBdPositionList.Count - 1)
                {
                    recalculateParameterString = "SetRecaculateParameter_Complete";
                }
                else
                {
                    recalculateParameterString = "SetRecaculateParameter";
                }

                // No begin or complete handler is attached to this package.
                PackageRequestWriteData recaculateParamsPackage = ThirdGenerationProtocolParserScanBoard.SetRecaculateParameter(_selectPortName,
                    senderIndex, portIndex, scanBdIndex, 1000, recalculateParameterString, false, 0, null, null);


                //亮度计算5秒超时
                recaculateParamsPackage.Reserved2 = (byte)RequestLevel.RecalculateParams;

                // Recorded with a 5000 ms delay, a 20000 ms over-time and the multi-mode flag.
                SendRequestWritePack(recaculateParamsPackage, 5000, isRecordNoSend, 20000, isMutiMode: true);
            }

            // True even for an empty position list, when nothing is recorded.
            return true;
        }

        /// <summary>
        /// Does not send anything: outside record mode it returns true and leaves the lists alone.
        /// </summary>
        private bool SendRequestWritePack(PackageRequestWrite writePack, int delayMillisecond, bool isRecordNoSend, int overMillisecond = 0, bool isMutiMode = false)
        {
            // When conversion fails, the entry is skipped and false is returned, but every caller
            // here ignores the result.
            if (isRecordNoSend)
            {
                ScanBoardRecordNoSendParams para;
                var ret = GetRecordNoSendParamsFromDataPack(writePack, delayMillisecond, overMillisecond, out para);

                if (ret)
                {
                    _scanBoardRecordNoSendParamsList.Add(para);
                    // Each entry goes to exactly one of the two mode lists in addition to the full
                    // list.
                    if (isMutiMode)
                    {
                        _MutiModeScanBoardRecordNoSendParamsList.Add(para);
                    }
                    else
                    {
                        _NotMutiModeScanBoardRecordNoSendParamsList.Add(para);
                    }
                }
                return ret;
            }
            else
                return true;
        }

        /// <summary>
        /// Converts a write package into a record entry: data packages are copied, file packages
        /// are read from disk, and any other type returns true with ParamsData left unset.
        /// </summary>
        private bool GetRecordNoSendParamsFromDataPack(PackageRequestWrite writePack, int delayMillisecond, int overMillisecond, out ScanBoardRecordNoSendParams para)
        {
            para = new ScanBoardRecordNoSendParams();
            para.DelayMillisecond = delayMillisecond;
            // The high address forms the upper 16 bits, for example HighAddr 0x0200 and LowAddr
            // 0x0010 give 0x02000010.
            para.ScanBdAddr = (uint)((writePack.HighAddr) << 16) + writePack.LowAddr;
            para.OverMillisecond = overMillisecond;

            // Data packages always succeed.
            if (writePack is PackageRequestWriteData)
            {
                var requestDataWritePack = writePack as PackageRequestWriteData;
                para.ParamsData = new byte[requestDataWritePack.DataLength];
                // The buffer always has DataLength bytes: Data of 5 bytes with DataLength 8 leaves
                // the last 3 bytes zero, and extra Data beyond DataLength is dropped.
                if (requestDataWritePack.Data.Length < requestDataWritePack.DataLength)
                {
                    Array.Copy(requestDataWritePack.Data, para.ParamsData, requestDataWritePack.Data.Length);
                }
                else
                {
                    Array.Copy(requestDataWritePack.Data, para.ParamsData, requestDataWritePack.DataLength);
                }

                return true;
            }
            else if (writePack is PackageRequestWriteFile)
            {
                var requestFileWirtePack = writePack as PackageRequestWriteFile;
                try
                {
                    // Short pause before the file is opened.
                    ThreadUtils.Delay(50, 1);
                    // Opens the file with ReadWrite sharing so it can be read while another handle
                    // still holds it open for writing.
                    using (System.IO.FileStream fs = new System.IO.FileStream(requestFileWirtePack.FileNameWithPath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite))
                    {
                        // Sized from the file length at open time, so the entry holds the whole
                        // file.
                        byte[] buf = new byte[fs.Length];
                        fs.Read(buf, 0, buf.Length);
                        para.ParamsData = buf;
                    }

                    return true;
                }
                catch (Exception e)
                {
                    e.ToString();
                    return false;
                }
            }
            else
                return true;
        }

        #region 测试代码块
        /// <summary>
        /// Writes to DefaultLogger under the fixed category ScannerPropertyAccessorNew.
        /// </summary>
        public void OutputDebugInfo(string info)
        {
            DefaultLogger.Instance.Log("ScannerPropertyAccessorNew", info);
        }
        #endregion

        /// <summary>
        /// Begin handler attached to every parser-built package here; it does nothing.
        /// </summary>
        private void BeginRequestDealing(object sender, BeginPackageRequestEventArgs e)
        {
        }
        /// <summary>
        /// Calls the completion delegate only when one is set.
        /// </summary>
        private void InvokeCallBack(ThirdGenerationWriteConfigResult res)
        {
            if (_callBack != null)
            {
                _callBack(res);
            }
        }
    }
}
