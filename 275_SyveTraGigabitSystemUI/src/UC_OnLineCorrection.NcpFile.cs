using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem.Log;
using SyveTra.Correction;
using Nova.SiteManager;
using Newtonsoft.Json;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 在线校正控件.
    /// </summary>
    public partial class UC_OnLineCorrection : UC_CorrectionUIBase
    {
        /// <summary>
        /// 校正客户端查询NCP是否有效的事件.
        /// </summary>
        /// <param name="sender">触发对象.</param>
        /// <param name="args">事件参数列表.</param>
        private void _CorrectionTransactor_GetNcpIsAvailEvent(object sender, GetNcpIsAvailEventArgs args, RecvRequestEventArgs recvRequestEventArgs)
        {
            string showInfo = this.RecvInfo + " GetNcpIsAvailEvent " + this.ChangeCommuResultToString(args.EventRes);
            this.UpdateRecv(showInfo);

            // Only IndexOut counts as failing to locate the board; any other result goes on to the
            // read.
            ScreenGetPortEnum resultIndex = CorrectionGlobal.GetScanPoint(_serverProxy, _screenOperationMode, _currentScreenIndex, _selectedPortName,
                _ledDisplayList, _phyDisplayInfoList,
                out _, out ScanBoardRegionInfo scanReadData);

            if (resultIndex == ScreenGetPortEnum.IndexOut)
            {
                args.EventRes = ReplyPackageResult.ParameterError;
                var tempTxt = Frm_CorrectionConfig.GetLanguageInfo("ScanBdInfoFailed") + "！";
                showInfo = "GetNcpIsAvailEvent：" + tempTxt;
                this.UpdateRecv(showInfo);
            }
            else
            {
                var readRes = CorrectionGlobal.IsVaildNcp(_serverProxy, _selectedPortName, scanReadData.SenderIndex,
                    scanReadData.PortIndex, scanReadData.ConnectIndex, out var isValid);
                showInfo = $"pos: {scanReadData.SenderIndex}-{scanReadData.PortIndex}-{scanReadData.ConnectIndex} readRes: {readRes} isValid: {isValid}";
                this.UpdateRecv(showInfo);
                // isAvail is set only on a successful read. Otherwise it keeps its incoming value
                // and is still sent back as text.
                if (readRes)
                {
                    args.isAvail = isValid;
                }
                else
                {
                    args.EventRes = ReplyPackageResult.ParameterError;
                }
            }

            showInfo = this.ResponseInfo + " GetNcpIsAvailEvent: " + args.EventRes.ToString();
            this.UpdateRecv(showInfo);

            this.UpdateRecv(string.Format(GetLanguageString("ReturnResultToCorrectionClient") + "{0}！",
                this._CorrectionTransactor.ReturnResultForMultiLayer(args.EventRes, args.isAvail.ToString(), recvRequestEventArgs) ? GetLanguageString("Success") : GetLanguageString("Failure")));
        }

        /// <summary>
        /// Caches a file uploaded by the client so later NCP requests can find it through
        /// CorrectionGlobal.NcpFilePath.
        /// </summary>
        private void _CorrectionTransactor_GetNcpFileEvent(object sender, OperateFileEventArgs args)
        {
            if (this.InvokeRequired)
            {
                // Re-posts the handler to the UI thread and returns at once, so the caller does
                // not wait for the copy below. The cached path is set only when the posted call
                // runs.
                BeginInvoke(new MethodInvoker(() => _CorrectionTransactor_GetNcpFileEvent(sender, args)));
                return;
            }            

            string showInfo = this.RecvInfo + " GetNcpFileEvent " + this.ChangeCommuResultToString(args.EventRes);
            this.UpdateRecv(showInfo);

            if (args.EventRes == ReplyPackageResult.Success)
            {
                showInfo = Frm_CorrectionConfig.GetLanguageInfo("FileName");
                showInfo += Path.GetFileName(args.FilePath.ToString());
                this.UpdateRecv(showInfo);

                // Only requests with group 0x01 and command 0x01 are copied, cached and
                // acknowledged; other successful requests are only logged.
                if (args.Group == 0x01 && args.Cmd == 0x01)
                {
                    string ncpCacheFolderPath = Path.Combine(ConstValue.TEMP_FOLDER, "CorrectNcp");
                    // The cache folder is deleted and rebuilt on every upload so it holds only the
                    // newest file. GetNcpFilePath relies on this when it falls back to the first
                    // file in the folder.
                    if (!Directory.Exists(ncpCacheFolderPath))
                    {
                        Directory.CreateDirectory(ncpCacheFolderPath);
                    }
                    else
                    {
                        //删除文件目录，重建
                        Directory.Delete(ncpCacheFolderPath, true);
                        Directory.CreateDirectory(ncpCacheFolderPath);
                    }

                    string ncpFilePath = Path.Combine(ncpCacheFolderPath, Path.GetFileName(args.FilePath));

                    File.Copy(args.FilePath, ncpFilePath, true);

                    CorrectionGlobal.NcpFilePath = ncpFilePath;

                    // Code 0 reports success to the client; SendNcpFileEvent uses -5 for failure.
                    _CorrectionTransactor.NotifyScanPdPropSendResult(0);
                }
            }

            showInfo = this.ResponseInfo + " GetNcpFileEvent: " + args.EventRes.ToString();
            this.UpdateRecv(showInfo);
        }

        /// <summary>
        /// 检查NCP文件的事件.
        /// </summary>
        /// <param name="sender">触发对象.</param>
        /// <param name="args">事件参数列表.</param>
        private void _CorrectionTransactor_CheckNcpFileEvent(object sender, CheckNcpFileEventArgs args, RecvRequestEventArgs recvRequestEventArgs)
        {
            string showInfo = string.Empty;
            showInfo = this.RecvInfo + " CheckNcpFileEvent " + this.ChangeCommuResultToString(args.EventRes);
            this.UpdateRecv(showInfo);

            // 获取条件
            ScreenGetPortEnum sendRes = CorrectionGlobal.GetScanPoint(_serverProxy, _screenOperationMode, _currentScreenIndex, _selectedPortName,
                _ledDisplayList, _phyDisplayInfoList,
                out _, out ScanBoardRegionInfo scanReadData);

            if (sendRes == ScreenGetPortEnum.IndexOut)
            {
                args.EventRes = ReplyPackageResult.ParameterError;
                args.isConsist = 0;

                var tempTxt = Frm_CorrectionConfig.GetLanguageInfo("ScanBdInfoFailed") + "！";
                showInfo = "CheckNcpFileEvent：" + ChangeCommuResultToString(ReplyPackageResult.ParameterError) + "(" + tempTxt + ")";
                this.UpdateRecv(showInfo);
            }
            else
            {
                List<NcpFileModel.NcpAllInfo> cabinetFileInfos = new List<NcpFileModel.NcpAllInfo>();
                // The resolved path is written back to the shared global, so later requests reuse
                // it instead of searching the cache folder again.
                CorrectionGlobal.NcpFilePath = GetNcpFilePath(CorrectionGlobal.NcpFilePath);
                bool parseRes;
                if (string.IsNullOrEmpty(CorrectionGlobal.NcpFilePath))
                {
                    SystemLogCtrl.Error("文件不存在");
                    parseRes = false;
                }
                else
                {
                    parseRes = NCPFileHelper.NcpFileParse(CorrectionGlobal.NcpFilePath, out cabinetFileInfos);
                }

                if (parseRes)
                {
                    var parseRight = CustomTransform.GetLanguageStringDefault("ParseNcpFileSuccessful", Frm_CorrectionConfig.HsLangTable,
                        "从文件解析箱体信息成功！");
                    UpdateRecv(parseRight);

                    NCPFileHelper ncPFileHelper = new NCPFileHelper(_serverProxy, _selectedPortName);
                    // The region's ConnectIndex is passed as the scan board index. If the card
                    // cannot be read, the reply is an invalid target with isConsist 0.
                    if (ncPFileHelper.GetCabinetInfo(new ScanBoardPosition() { SenderIndex = scanReadData.SenderIndex, PortIndex = scanReadData.PortIndex, ScanBdIndex = scanReadData.ConnectIndex }, out NcpFileModel.NcpAllInfo ncpInfo))
                    {
                        //比较箱体NCP
                        args.isConsist = CheckNcpConsitent(ncpInfo, cabinetFileInfos);
                        args.EventRes = ReplyPackageResult.Success;
                        showInfo = string.Format($"compareRes: {args.isConsist}");
                        UpdateRecv(showInfo);
                    }
                    else
                    {
                        args.EventRes = ReplyPackageResult.ParameterError;
                        args.isConsist = 0;

                        showInfo = Frm_CorrectionConfig.GetLanguageInfo("ReadCabinetIDFaild");
                        this.UpdateRecv(showInfo);
                    }
                }
                else
                {
                    var parseWrong = CustomTransform.GetLanguageStringDefault("ParseNcpFileFault", Frm_CorrectionConfig.HsLangTable,
                        "从文件解析箱体信息失败！");
                    UpdateRecv(parseWrong);

                    args.EventRes = ReplyPackageResult.ParameterError;
                    args.isConsist = 0;
                }
            }
            showInfo = this.ResponseInfo + " CheckNcpFileEvent: " + args.EventRes.ToString();
            UpdateRecv(showInfo);

            UpdateRecv(string.Format(GetLanguageString("ReturnResultToCorrectionClient") + "{0}！",
                _CorrectionTransactor.ReturnResultForMultiLayer(args.EventRes, args.isConsist.ToString(), recvRequestEventArgs) ? GetLanguageString("Success") : GetLanguageString("Failure")));
        }
        /// <summary>
        /// 检查箱体NCP是否以一致.
        /// </summary>
        /// <param name="ncpInfo">箱体NCP信息.</param>
        /// <param name="ncpAllInfo">NCP文件信息.</param>       
        /// <returns>返回NCP是否一致.</returns>
        private int CheckNcpConsitent(NcpFileModel.NcpAllInfo ncpInfo, List<NcpFileModel.NcpAllInfo> ncpAllInfo)
        {
            // A null or empty list counts as inconsistent (0), and the parse-failure text is
            // shown.
            if (ncpAllInfo == null || ncpAllInfo.Count == 0)
            {
                var parseWrong = Frm_CorrectionConfig.GetLanguageInfo("ParseNcpFileFault");
                // Falls back to the built-in text when the language lookup yields an empty string.
                if (parseWrong == string.Empty)
                {
                    parseWrong = "从文件解析箱体信息失败！";
                }
                UpdateRecv(parseWrong);

                return 0;
            }

            // Returns 1 at the first entry whose six fields all equal the card's. Every entry
            // checked before that is logged as JSON next to the card's data. For example, with
            // three entries where the second matches, one pair is logged and 1 is returned.
            for (int i = 0; i < ncpAllInfo.Count; i++)
            {
                if ((ncpAllInfo[i].Manufacturername == ncpInfo.Manufacturername) &&
                    (ncpAllInfo[i].Type == ncpInfo.Type) &&
                    (ncpAllInfo[i].Version == ncpInfo.Version) &&
                    (ncpAllInfo[i].Published == ncpInfo.Published) &&
                    (ncpAllInfo[i].ScanBoardName == ncpInfo.ScanBoardName) &&
                    (ncpAllInfo[i].ChipType == ncpInfo.ChipType))
                {
                    return 1;
                }
                else
                {
                    string ncpStr = JsonConvert.SerializeObject(ncpAllInfo[i]);
                    string infoStr = JsonConvert.SerializeObject(ncpInfo);
                    SyveTra.GigabitSystem.Log.SystemLogCtrl.Info("NcpFile:" + ncpStr);
                    SyveTra.GigabitSystem.Log.SystemLogCtrl.Info("ScanBdInfo:" + infoStr);
                }
            }

            return 0;
        }

        private string GetNcpFilePath(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                string p1 = Path.Combine(ConstValue.TEMP_FOLDER, "CorrectNcp");
                if (!Directory.Exists(p1))
                {
                    SystemLogCtrl.Info("文件不存在");
                    return "";
                }
                string[] files = Directory.GetFiles(p1);
                if (files == null || files.Length == 0)
                {
                    SystemLogCtrl.Info("文件不存在");
                    return "";
                }
                // GetNcpFileEvent empties this folder before each copy, so the first file found is
                // the last one cached. An empty string is returned when the folder or file is
                // missing, and callers treat that as no file.
                return files[0];
            }
            else
            {
                // A non-empty path is returned unchanged, without checking that the file still
                // exists.
                return path;
            }
        }
        
        
        /// <summary>
        /// Lists the cabinets and their modes from the cached file and returns them to the client
        /// as a JSON list.
        /// </summary>
        private void _CorrectionTransactor_GetNcpFileInfoEvent(object sender, GetNcpFileInfoEventArgs args, RecvRequestEventArgs recvRequestEventArgs)
        {
            string showInfo = string.Empty;
            showInfo = this.RecvInfo + " GetNcpFileInfoEvent " + this.ChangeCommuResultToString(args.EventRes);
            this.UpdateRecv(showInfo);

            // Stays null when there is no path or parsing fails, so the reply payload is then the
            // JSON text "null".
            List<CabineFileInfo> cabineFileInfos = null;
            CorrectionGlobal.NcpFilePath = GetNcpFilePath(CorrectionGlobal.NcpFilePath);

            if (string.IsNullOrEmpty(CorrectionGlobal.NcpFilePath))
            {
                args.EventRes = ReplyPackageResult.ParameterError;                
            }
            else
            {
                if (NCPFileHelper.NCPFileMain(CorrectionGlobal.NcpFilePath, out NcpFileModel.NcpFileModelRoot cabinetInfoAll, out Dictionary<string, NcpFileModel.BaseInfo> Base_List))
                {
                    var parseRight = CustomTransform.GetLanguageStringDefault("ParseNcpFileSuccessful", Frm_CorrectionConfig.HsLangTable, "从文件解析箱体信息成功！");
                    UpdateRecv(parseRight);
                    GetNcpCabinetInfo(cabinetInfoAll, out cabineFileInfos);
                }
                else
                {
                    args.EventRes = ReplyPackageResult.ParameterError;
                    var parseWrong = CustomTransform.GetLanguageStringDefault("ParseNcpFileFault", Frm_CorrectionConfig.HsLangTable, "从文件解析箱体信息失败！");
                    UpdateRecv(parseWrong);
                }                
            }
            showInfo = ResponseInfo + " GetNcpFileInfoEvent: " + args.EventRes.ToString();
            UpdateRecv(showInfo);
            UpdateRecv(string.Format(GetLanguageString("ReturnResultToCorrectionClient") + "{0}！", _CorrectionTransactor.ReturnResultForMultiLayer(args.EventRes, JsonConvert.SerializeObject(cabineFileInfos), recvRequestEventArgs) ? GetLanguageString("Success") : GetLanguageString("Failure")));
        }

        /// <summary>
        /// Builds one entry per cabinet, with its mode names in file order. A cabinet with no modes
        /// gets an empty Model list; a null cabinet or mode list throws.
        /// </summary>
        private void GetNcpCabinetInfo(NcpFileModel.NcpFileModelRoot cabinetInfoAll, out List<CabineFileInfo> cabineFileInfos)
        {
            cabineFileInfos = new List<CabineFileInfo>();
            List<NcpFileModel.NCPFileModel_Cabinet> cabinetInfoRC = cabinetInfoAll.cabinetFileInfoList;

            foreach (var m in cabinetInfoRC)
            {
                CabineFileInfo CFI = new CabineFileInfo();
                CFI.CabinetName = m.cabinetName;
                List<string> modes = new List<string>();
                foreach (NcpFileModel.NCPFileModel_Model _model in m.modelFileInfoList)
                {
                    modes.Add(_model.modeName);
                }
                CFI.Model = modes;
                cabineFileInfos.Add(CFI);
            }
        }
        
        /// <summary>
        /// Sends the chosen cabinet's data from the cached file to the located scan board, then
        /// notifies the client and replies with an empty payload.
        /// </summary>
        private void _CorrectionTransactor_SendNcpFileEvent(object sender, SendNcpFileEventArgs args, RecvRequestEventArgs recvRequestEventArgs)
        {
            string showInfo = string.Empty;
            showInfo = this.RecvInfo + " SendNcpFileEvent " + this.ChangeCommuResultToString(args.EventRes);
            this.UpdateRecv(showInfo);
            CorrectionGlobal.NcpFilePath = GetNcpFilePath(CorrectionGlobal.NcpFilePath);

            bool sendRustlt;
            // A request that arrived with a non-success result is refused before the card is
            // located or the file parsed. The log records the requested cabinet, mode and path.
            if (args.EventRes != ReplyPackageResult.Success || string.IsNullOrEmpty(CorrectionGlobal.NcpFilePath))
            {
                SystemLogCtrl.Error("cabinetName: " + args.CabinetName + " + modeName: " + args.Mode+ " + NCP文件存储路径："+ CorrectionGlobal.NcpFilePath);
                sendRustlt = false;
            }
            else
            {
                ScreenGetPortEnum sendRes = CorrectionGlobal.GetScanPoint(_serverProxy, _screenOperationMode, _currentScreenIndex, _selectedPortName,
                    _ledDisplayList, _phyDisplayInfoList,
                    out _, out ScanBoardRegionInfo scanReadData);

                if (sendRes == ScreenGetPortEnum.IndexOut)
                {
                    var tempTxt = Frm_CorrectionConfig.GetLanguageInfo("ScanBdInfoFailed") + "！";
                    showInfo = "SendNcpFileEven：" + ChangeCommuResultToString(ReplyPackageResult.ParameterError) + "(" + tempTxt + ")";
                    this.UpdateRecv(showInfo);

                    sendRustlt = false;
                }
                else
                {
                    var parseRes = NCPFileHelper.NCPFileMain(CorrectionGlobal.NcpFilePath, out NcpFileModel.NcpFileModelRoot cabinetInfoAll, out Dictionary<string, NcpFileModel.BaseInfo> Base_List);

                    if (parseRes)
                    {
                        var parseRight = CustomTransform.GetLanguageStringDefault("ParseNcpFileSuccessful", Frm_CorrectionConfig.HsLangTable,
                            "从文件解析箱体信息成功！");
                        UpdateRecv(parseRight);

                        // Only the cabinet name selects what is sent; args.Mode is logged but not
                        // passed on.
                        sendRustlt = SendNcp(scanReadData, cabinetInfoAll, args.CabinetName);
                        UpdateRecv($"下发NCP结果：{sendRustlt}");
                    }
                    else
                    {
                        var parseWrong = CustomTransform.GetLanguageStringDefault("ParseNcpFileFault", Frm_CorrectionConfig.HsLangTable,
                            "从文件解析箱体信息失败！");
                        UpdateRecv(parseWrong);

                        sendRustlt = false;
                    }
                }
            }

            // The client is notified with 0 on success and -5 on any failure before the reply is
            // returned.
            if (sendRustlt)
            {
                args.EventRes = ReplyPackageResult.Success;

                _CorrectionTransactor.NotifyScanPdPropSendResult(0);
            }
            else
            {
                args.EventRes = ReplyPackageResult.ParameterError;

                _CorrectionTransactor.NotifyScanPdPropSendResult(-5);
            }

            showInfo = this.ResponseInfo + " SendNcpFileEvent: " + args.EventRes.ToString();
            this.UpdateRecv(showInfo);

            UpdateRecv(string.Format(GetLanguageString("ReturnResultToCorrectionClient") + "{0}！",
                _CorrectionTransactor.ReturnResultForMultiLayer(args.EventRes, "", recvRequestEventArgs) ? GetLanguageString("Success") : GetLanguageString("Failure")));
        }

        /// <summary>
        /// 发送ncp
        /// </summary>
        /// <param name="scanBoardRegionInfo">扫描板信息</param>
        /// <param name="cabinetInfoAll">NCP文件</param>
        /// <param name="cabinetName">异形屏箱体名称</param>
        /// <returns>发送成功与否</returns>
        private bool SendNcp(ScanBoardRegionInfo scanBoardRegionInfo, NcpFileModel.NcpFileModelRoot cabinetInfoAll, string cabinetName)
        {
            bool SendAllUsableNpc;

            try
            {
                // First throws when no cabinet has this name; the comparison is ordinal and
                // case-sensitive. The catch below turns that, and any exception from the send,
                // into false.
                NcpFileModel.NCPFileModel_Cabinet currentCabinet = cabinetInfoAll.cabinetFileInfoList.First(m => m.cabinetName.Equals(cabinetName));

                List<ScanBoardPosition> scanBoardPositions ;
                scanBoardPositions = new List<ScanBoardPosition>();
                // Only the single scan board located by GetScanPoint is targeted.
                scanBoardPositions.Add(new ScanBoardPosition() { SenderIndex = scanBoardRegionInfo.SenderIndex, PortIndex = scanBoardRegionInfo.PortIndex, ScanBdIndex = scanBoardRegionInfo.ConnectIndex });                

                NcpSendHelper ncpSendHelper = new NcpSendHelper(_serverProxy, _selectedPortName, this.ParentForm, Frm_CorrectionConfig.HsLangTable);
                SendAllUsableNpc = ncpSendHelper.SendAllNCPBinFileToScanner(scanBoardPositions, currentCabinet);

            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.Message);
                SendAllUsableNpc = false;
            }

            return SendAllUsableNpc;            
        }

        /// <summary>
        /// Reports, for the located scan board, whether color management and fine gray are done.
        /// </summary>
#if UC_ONLINECORRECTION_COPY // repeats members that UC_OnLineCorrection.ImageEngine.cs holds fuller
        private void _CorrectionTransactor_ImagEngiIsDoneEvent(object sender, ImagEngiIsDoneEventArgs args, RecvRequestEventArgs recvRequestEventArgs)
        {
            // This object is serialised into the reply even when the board cannot be located or
            // read, carrying the values it was created with.
            ImaEngParam imaEngParam = new ImaEngParam();

            string showInfo;
            showInfo = this.RecvInfo + " ImagEngiIsDoneEvent " + this.ChangeCommuResultToString(args.EventRes);
            this.UpdateRecv(showInfo);

            ScreenGetPortEnum sendRes = CorrectionGlobal.GetScanPoint(_serverProxy, _screenOperationMode, _currentScreenIndex, _selectedPortName,
                _ledDisplayList, _phyDisplayInfoList,
                out _, out ScanBoardRegionInfo scanReadData);

            if (sendRes == ScreenGetPortEnum.IndexOut)
            {
                var tempTxt = Frm_CorrectionConfig.GetLanguageInfo("ScanBdInfoFailed") + "！";
                args.EventRes = ReplyPackageResult.ParameterError;
                showInfo = "ImagEngiIsDoneEvent：" + tempTxt;
                this.UpdateRecv(showInfo);
            }
            else
            {
                var readRes = CorrectionGlobal.IsImagEngiDone(_serverProxy, _selectedPortName, scanReadData.SenderIndex,
                    scanReadData.PortIndex, scanReadData.ConnectIndex, out var isDoneByte);
                showInfo = $"pos: {scanReadData.SenderIndex}-{scanReadData.PortIndex}-{scanReadData.ConnectIndex} readRes: {readRes}";
                this.UpdateRecv(showInfo);
                if (readRes)
                {
                    // A successful read must return at least two bytes; each flag is true only
                    // when its byte equals 0x05.
                    imaEngParam.ColorMangement = (isDoneByte[0] == 0x05);
                    imaEngParam.FineGray = (isDoneByte[1] == 0x05);
                    showInfo = $"state: ColorMangement:{imaEngParam.ColorMangement} FineGray:{imaEngParam.FineGray}";
                    this.UpdateRecv(showInfo);
                }
                else
                {
                    args.EventRes = ReplyPackageResult.ParameterError;
                }
            }

            showInfo = this.ResponseInfo + " ImagEngiIsDoneEvent: " + args.EventRes.ToString();
            this.UpdateRecv(showInfo);

            this.UpdateRecv(string.Format(GetLanguageString("ReturnResultToCorrectionClient") + "{0}！",
                this._CorrectionTransactor.ReturnResultForMultiLayer(args.EventRes, JsonConvert.SerializeObject(imaEngParam), recvRequestEventArgs) ? GetLanguageString("Success") : GetLanguageString("Failure")));
        }

        private void _CorrectionTransactor_GetImagEngiSwitchEvent(object sender, GetImagEngiSwitchEventArgs args, RecvRequestEventArgs recvRequestEventArgs)
        {
            // Replaced by the out value of ImagEngiSwitchState once the board is located;
            // otherwise it is sent back as created.
            ImaEngSwitch imaEngSwitch = new ImaEngSwitch();

            string showInfo;
            showInfo = this.RecvInfo + " GetImagEngiSwitch " + this.ChangeCommuResultToString(args.EventRes);
            this.UpdateRecv(showInfo);

            ScreenGetPortEnum sendRes = CorrectionGlobal.GetScanPoint(_serverProxy, _screenOperationMode, _currentScreenIndex, _selectedPortName,
                _ledDisplayList, _phyDisplayInfoList,
                out _, out ScanBoardRegionInfo scanReadData);

            if (sendRes == ScreenGetPortEnum.IndexOut)
            {
                var tempTxt = Frm_CorrectionConfig.GetLanguageInfo("ScanBdInfoFailed") + "！";
                args.EventRes = ReplyPackageResult.ParameterError;
                showInfo = "GetImagEngiSwitch：" + tempTxt;
                this.UpdateRecv(showInfo);
            }
            else
            {
                var readRes = CorrectionGlobal.ImagEngiSwitchState(_serverProxy, _selectedPortName, scanReadData.SenderIndex,
                    scanReadData.PortIndex, scanReadData.ConnectIndex, out imaEngSwitch);

                showInfo = $"pos: {scanReadData.SenderIndex}-{scanReadData.PortIndex}-{scanReadData.ConnectIndex} readRes: {readRes} Xbit:{imaEngSwitch.XbitSwitch} FineGray{imaEngSwitch.FineGraySwitch}";
                this.UpdateRecv(showInfo);

                if (!readRes)
                {
                    args.EventRes = ReplyPackageResult.ParameterError;
                }
            }

            showInfo = this.ResponseInfo + " GetImagEngiSwitch: " + args.EventRes.ToString();
            this.UpdateRecv(showInfo);

            this.UpdateRecv(string.Format(GetLanguageString("ReturnResultToCorrectionClient") + "{0}！",
                this._CorrectionTransactor.ReturnResultForMultiLayer(args.EventRes, JsonConvert.SerializeObject(imaEngSwitch), recvRequestEventArgs) ? GetLanguageString("Success") : GetLanguageString("Failure")));
        }

        /// <summary>
        /// Commits coefficients of the requested type to flash for the screen part given by the
        /// current selection, and replies with an empty payload.
        /// </summary>
        private void _CorrectionTransactor_coefSolidToFlashEvent(object sender, CoefSolidToFlashEventArgs args, RecvRequestEventArgs recvRequestEventArgs)
        {
            var showInfo = string.Empty;
            showInfo = RecvInfo + "CoefSolidToFlashEvent" + ChangeCommuResultToString(args.EventRes);
            UpdateRecv(showInfo);
            // CoefModel is cast with no range check, so any number reaches ConsolidationFlash as a
            // CoefType.
            var CoefType = (CoefType)args.CoefModel;
            UpdateRecv("CoefSolidToFlashEvent:" + args.CoefModel);


            Dictionary<string, List<ScreenPortAddrInfo>> dictSendAddressInfos = null;
            if (!CorrectionGlobal.GetSendCurrentSceenPartAddrInfo(_screenOperationMode, _ledDisplayList, _phyDisplayInfoList, _currentScreenIndex, _selectedPortName, out dictSendAddressInfos))
            {
                args.EventRes = ReplyPackageResult.ParameterError;
                SystemLogCtrl.Info("_CorrectionTransactor_coefSolidToFlashEvent：获取屏体信息失败！ ");
            }
            else
            {
                bool result = ConsolidationFlash(CoefType, dictSendAddressInfos);
                if (result)
                {
                    // For cabinet brightness difference, AUTO_DG_AS_WELL is committed as a second
                    // step, and only after the first commit succeeds. A failure in either step
                    // gives an invalid-target reply.
                    if (CoefType == CoefType.CABINET_BRIGHTNESS_DIFFERENCE)
                    {
                        result = ConsolidationFlash(CoefType.AUTO_DG_AS_WELL, dictSendAddressInfos);
                        if (!result)
                        {
                             args.EventRes = ReplyPackageResult.ParameterError;
                        }
                    }
                }
                else
                {
                    args.EventRes = ReplyPackageResult.ParameterError;
                }
            }
            showInfo = ResponseInfo + "CoefSolidToFlashEvent" + ChangeCommuResultToString(args.EventRes);
            UpdateRecv(showInfo);
            // Unlike the other handlers, the outcome of the reply is not logged.
            _CorrectionTransactor.ReturnResultForMultiLayer(args.EventRes, string.Empty, recvRequestEventArgs);
        }
#endif
    }
}
