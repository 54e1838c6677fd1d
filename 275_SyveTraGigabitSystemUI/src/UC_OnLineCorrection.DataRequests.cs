/*
 * Answers requests that arrive from a remote side through event handlers: sending the
 * receiving-card property file, reading correction coefficients back from hardware, taking a
 * low-gray matrix, reporting the controller version and a flash delay, and showing a custom
 * bitmap. Each handler reports its outcome by setting EventRes, and sometimes Data, FilePath or
 * DelayTime, on the event args it receives, and most also post a localized status line through
 * UpdateRecv. The file and coefficient requests start an asynchronous hardware read and then block
 * on a wait handle until it is signaled or a timeout passes. They then read the outcome from
 * shared fields such as _readScanPropertyRes and _requestCoefInfo. Screen selection comes from
 * _currentScreenIndex into _ledDisplayList and _lastInfoList, and flash saves and upload results
 * go out through _serverProxy and _CorrectionTransactor.
 */
namespace SyveTra.GigabitSystem.UI
{
    using Nova.Control;
    using Nova.Equipment.Protocol.TGProtocol;
    using SyveTra.Correction;
    using SyveTra.CorrectionProtocol;
    using SyveTra.GigabitSystem.Common;
    using SyveTra.GigabitSystem.Common.Chip;
    using SyveTra.GigabitSystem.HWConfigAccessor;
    using SyveTra.GigabitSystem.LEDConfigAccessor;
    using SyveTra.GigabitSystem.Log;
    using Nova.Message.Common;
    using Nova.SiteManager;
    using Nova.Windows.Forms;
    using System;
    using System.Configuration;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Windows.Forms;
    using System.Xml;
    using System.Xml.Serialization;
    using CoefType = SyveTra.GigabitSystem.Common.CoefType;

    public partial class UC_OnLineCorrection : UC_CorrectionUIBase
    {
        /// <summary>
        /// Writes the gamma table bytes as they are to fileName, creating the parent directory
        /// first, and returns false for a null table or for any exception on the way. fileName
        /// needs a directory part: with a bare name the directory string is empty, creating it
        /// throws, and the method returns false.
        /// </summary>
        private bool SaveGammaTableToFile(byte[] gammaTable, string fileName)
        {
            FileStream fStream;
            if (gammaTable == null)
            {
                return false;
            }
            fStream = null;
            try
            {
                string path = Path.GetDirectoryName(fileName);
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                // FileMode.Create replaces any existing file, and FileShare.None keeps other
                // handles from opening it while the write runs.
                fStream = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.None);
                fStream.Write(gammaTable, 0, gammaTable.Length);
                fStream.Close();
            }
            catch (Exception ex)
            {
                ex.ToString();
                // The stream is closed on the failure path as well, so a failed write does not
                // keep the file handle open.
                if (fStream != null)
                {
                    fStream.Close();
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Flash操作命令
        /// </summary>
        /// <param name="isLast"></param>
        /// <param name="commPort"></param>
        /// <param name="portInfo"></param>
        /// <param name="param">需填充FlashType，CoefType类型对象</param>
        private void SaveCoefsToFlashEvent(bool isLast, string commPort, ScreenPortAddrInfo portInfo, params object[] param)
        {
            PackageRequestWriteData WtFlashCmd;
            string infoTemp;
            string infoTemp1;
            FlashType Ft;
            CoefType Ct;
            // param needs at least two entries. param[0] is anything whose ToString names a
            // FlashType member (parsed without regard to case), and param[1] must be a boxed
            // CoefType. With fewer entries only the failure text is shown and nothing is sent. A
            // name that is not in the enum, or a second entry of another type, throws out of this
            // method.
            if (param == null || param.Count() < 2)
            {
                infoTemp = Frm_CorrectionConfig.GetLanguageInfo("SavingCofeFalshFail");
                UpdateRecv(infoTemp);
                return;
            }
            Ft = (FlashType)Enum.Parse(typeof(FlashType), param[0].ToString(), true);
            Ct = (CoefType)param[1];
            WtFlashCmd = null;
            if (Ct == CoefType.Mirco)
            {
                //保存SPI
                if (Ft == FlashType.SPIFlash)
                {
                    // isLast only changes the tag string passed with the request, to the
                    // "_Complete" form; the target, timeout and handler are the same for every
                    // call.
                    string cmdType = "SetCoefficientStore2SpiFlash";
                    if (isLast)
                        cmdType = "SetCoefficientStore2SpiFlash_Complete";
                    WtFlashCmd = TGProtocolParser.SetCoefficientStore2SpiFlash(commPort, 
                                                                        portInfo.SenderIndex, portInfo.PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, 
                                                                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, cmdType,
                                                                        false, 0, null, new CompletePackageRequestEventHandler(CompleteRequestDealing));
                }
                else if (((FlashType)Enum.Parse(typeof(FlashType), param[0].ToString(), true)) == FlashType.IIcFlash)
                {
                    string cmdType = "SetCoefficientStore2IIcFlash";
                    if (isLast)
                        cmdType = "SetCoefficientStore2IIcFlash_Complete";
                    // The IIc branch builds the same request as the SPI branch through the IIc
                    // parser call, with the same switch to a "_Complete" tag on the last call.
                    WtFlashCmd = TGProtocolParser.SetCoefficientStore2IIcFlash(commPort, 
                                                                        portInfo.SenderIndex, portInfo.PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, 
                                                                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, cmdType,
                                                                        false, 0, null, new CompletePackageRequestEventHandler(CompleteRequestDealing));
                }
            }
            else if (Ct == CoefType.common)
            {
                // Common coefficients use one save command whatever the FlashType and isLast
                // values are, and allow three times the simple-command timeout.
                WtFlashCmd = TGProtocolParser.SaveCoefficienceCommon(commPort, 
                                                              portInfo.SenderIndex, portInfo.PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                              CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT * 3, "", 0x01,
                                                              false, null, new CompletePackageRequestEventHandler(CompleteRequestDealing));
            }
            // WtFlashCmd is still null when the type is neither Mirco nor common, when a Mirco
            // save names a flash type other than SPI or IIc, or when the parser returns null. In
            // those cases the failure text is shown and nothing is sent.
            if (WtFlashCmd != null)
            {
                // The request is handed to _serverProxy with CompleteRequestDealing as its
                // completion handler, so the "SavingCofe" text is shown once the request is sent
                // and does not wait for its reply.
                _serverProxy.SendRequestWriteData(WtFlashCmd);
                infoTemp1 = Frm_CorrectionConfig.GetLanguageInfo("SavingCofe");
                UpdateRecv(infoTemp1);
            }
            else
            {
                infoTemp = Frm_CorrectionConfig.GetLanguageInfo("SavingCofeFalshFail");
                UpdateRecv(infoTemp);
            }
        }


        /// <summary>
        /// Turns an upload reply code into a NetFreamResults for _CorrectionTransactor: 0 gives
        /// NetFrame_Success, 2 or 3 give UpLoad_OutIndex, 6 gives UpLoad_RefreshFaild, and 4 or any
        /// other non-zero code gives UpLoad_Faild. For example, a reply of 5 is reported as
        /// UpLoad_Faild.
        /// </summary>
        private void OnAsySysCoefsUploadComplete(object sender, RecvReplyEventArgs args)
        {
            if (args.Reply.Res == 0)
            {
                string editBoxOutputText1 = Frm_CorrectionConfig.GetLanguageInfo("CofesUploadOK");
                string editBoxOutputText = editBoxOutputText1;
                UpdateRecv(editBoxOutputText);
                _CorrectionTransactor.UploadCoefficientsResult(NetFreamResults.NetFrame_Success);
            }
            else
            {
                string editBoxOutputText1 = Frm_CorrectionConfig.GetLanguageInfo("CofesUploadFail");
                string editBoxOutputText = editBoxOutputText1;
                UpdateRecv(editBoxOutputText);

                // This default covers every non-zero code not matched below; the explicit branch
                // for 4 sets the same value.
                NetFreamResults retRes = NetFreamResults.NetFrame_UpLoad_Faild;
                if(args.Reply.Res == 4)
                {
                    retRes = NetFreamResults.NetFrame_UpLoad_Faild;
                }
                else if(args.Reply.Res == 2 || args.Reply.Res == 3)
                {
                    retRes = NetFreamResults.NetFrame_UpLoad_OutIndex;
                }
                else if(args.Reply.Res == 6)
                {
                    retRes = NetFreamResults.NetFrame_UpLoad_RefreshFaild;
                }
                _CorrectionTransactor.UploadCoefficientsResult(retRes);
            }
        }
        /// <summary>
        /// Handles only group 1. Cmd 0 returns the receiving-card property file after its gamma
        /// values and chip format are rewritten, and Cmd 5 returns the same file with only the
        /// format step. Any other group or command leaves e.EventRes as it came in.
        /// </summary>
        private void OnGetFileRequestEvent(object sender, OperateFileEventArgs e)
        {
            SystemLogCtrl.Info("TEMP_SCANNER_PROPERTY_FILE:获取配置文件开始");
            // ChipTypeName is cleared first so that a chip name left from an earlier request
            // cannot trigger ReBuildXml for this one.
            ChipTypeName = string.Empty;
            if (e.Group == 1)
            {
                ScannerPropertyReader reader = new ScannerPropertyReader(_serverProxy, _selectedPortName);
                if (e.Cmd == 0)
                {
                    string infoTemp = string.Empty;
                    infoTemp = Frm_CorrectionConfig.GetLanguageInfo("RequestScannerConfig");
                    // When the language table has no entry, the lookup returns an empty string and
                    // the built-in text is used instead.
                    if (infoTemp == string.Empty)
                    {
                        infoTemp = "远端请求获取接收卡配置文件...";
                    }
                    UpdateRecv(infoTemp);
                    infoTemp = Frm_CorrectionConfig.GetLanguageInfo("SendScannerConfig");
                    if (infoTemp == string.Empty)
                    {
                        infoTemp = "发送接收卡配置文件...";
                    }
                    UpdateRecv(infoTemp);
                    // Starts the asynchronous read of the selected scan board. The calling thread
                    // then blocks below for up to DefaultWaitScanFileTimeOut; if the handle is not
                    // signaled in time, the reply is Timeout.
                    this.GetScannerProperty(e.AddInfo, reader);

                    if (_waitForScanFileMetux.WaitOne(DefaultWaitScanFileTimeOut, false)) //设置延时防止等待软件保存构造文件接收卡配置文件
                    {
                        // _readScanPropertyRes is read only after the handle has been signaled, so
                        // it holds the result written for this read.
                        if (_readScanPropertyRes == ReadConfigRes.Succeed)
                        {
                            // A successful read result is not enough: the file must also exist at
                            // the fixed temporary path, or the reply is ServerReadFileError.
                            if (!File.Exists(ConstValue.TEMP_SCANNER_PROPERTY_FILE))
                            {
                                e.EventRes = ReplyPackageResult.ServerReadFileError;
                                SystemLogCtrl.Info("Error: TEMP_SCANNER_PROPERTY_FILE File not Exists");
                                return;
                            }
                            // The gamma rewrite must come before ReBuildXml because it is the step
                            // that sets ChipTypeName, and ReBuildXml runs only when that name is
                            // not empty.
                            if (!ChangeMrvFileGammaInfo(ConstValue.TEMP_SCANNER_PROPERTY_FILE))
                            {
                                e.EventRes = ReplyPackageResult.DataParsingFailure;
                                SystemLogCtrl.Info("Error: change File gamma was faild");
                                return;
                            }
                            if (!string.IsNullOrEmpty(ChipTypeName) && !ReBuildXml(ConstValue.TEMP_SCANNER_PROPERTY_FILE, ChipTypeName))
                            {
                                e.EventRes = ReplyPackageResult.DataParsingFailure;
                                SystemLogCtrl.Info("Error: change File format was faild");
                                return;
                            }
                            // FilePath always points at the same temporary path, so each request
                            // rewrites and returns that one file.
                            e.EventRes = ReplyPackageResult.Success;
                            e.FilePath = ConstValue.TEMP_SCANNER_PROPERTY_FILE;
                        }
                        else
                        {
                            e.EventRes = ReplyPackageResult.Failed;
                            SystemLogCtrl.Info("Error: get TEMP_SCANNER_PROPERTY_FILE File faild");
                        }
                    }
                    else
                    {
                        e.EventRes = ReplyPackageResult.Timeout;
                        SystemLogCtrl.Info("Error: get TEMP_SCANNER_PROPERTY_FILE File timeout");
                    }
                }
                else if (e.Cmd == 5)
                {
                    string infoTemp1 = string.Empty;
                    // GetLanguageStringDefault supplies the fallback text itself, so this branch
                    // needs no empty-string check.
                    infoTemp1 = CustomTransform.GetLanguageStringDefault("RequestGammaConfig", Frm_CorrectionConfig.HsLangTable, "远端请求获取接收卡GAMMA文件..");
                    UpdateRecv(infoTemp1);
                    this.GetScannerProperty(e.AddInfo, reader);
                    if (_waitForScanFileMetux.WaitOne(DefaultWaitScanFileTimeOut, false)) //设置延时防止等待软件保存构造文件接收卡配置文件
                    {
                        if (_readScanPropertyRes == ReadConfigRes.Succeed)
                        {
                            if (!File.Exists(ConstValue.TEMP_SCANNER_PROPERTY_FILE))
                            {
                                e.EventRes = ReplyPackageResult.ServerReadFileError;
                                SystemLogCtrl.Info("Error: TEMP_SCANNER_PROPERTY_FILE File not Exists");
                                return;
                            }
                            // This command does not call ChangeMrvFileGammaInfo, so ReBuildXml
                            // runs here only if ChipTypeName was set by the time the read
                            // completed.
                            if (!string.IsNullOrEmpty(ChipTypeName) && !ReBuildXml(ConstValue.TEMP_SCANNER_PROPERTY_FILE, ChipTypeName))
                            {
                                e.EventRes = ReplyPackageResult.DataParsingFailure;
                                SystemLogCtrl.Info("Error: change File format was faild");
                                return;
                            }
                            e.EventRes = ReplyPackageResult.Success;
                            e.FilePath = ConstValue.TEMP_SCANNER_PROPERTY_FILE;
                        }
                        else
                        {
                            e.EventRes = ReplyPackageResult.Failed;
                            SystemLogCtrl.Info("Error: get TEMP_SCANNER_PROPERTY_FILE File faild");
                        }
                    }
                    else
                    {
                        e.EventRes = ReplyPackageResult.Timeout;
                        SystemLogCtrl.Info("Error: get TEMP_SCANNER_PROPERTY_FILE File timeout");
                    }
                }
            }
            SystemLogCtrl.Info("TEMP_SCANNER_PROPERTY_FILE:获取配置文件结束");
        }

        /// <summary>
        /// Works out which scan board to read and starts the read with
        /// OnCompletedReadScannerProperty as its callback. AddInfo has the form
        /// "sender-port-board", so "1-2-3" gives SenderIndex 1, PortIndex 2 and ScanBdIndex 3. With
        /// an empty AddInfo the first scan board of the current screen is used, and all three
        /// indexes stay 0 if that screen or board is missing.
        /// </summary>
        private void GetScannerProperty(string AddInfo, ScannerPropertyReader read)
        {

            ScanBoardPosition scanBdPos;
            scanBdPos = new ScanBoardPosition();
            scanBdPos.SenderIndex = 0;
            scanBdPos.PortIndex = 0;
            scanBdPos.ScanBdIndex = 0;
            // The result starts as Succeed, so the waiter sees a failure only if it is changed to
            // one before the handle is signaled.
            _readScanPropertyRes = ReadConfigRes.Succeed; //初始是成功的
            if (!string.IsNullOrEmpty(AddInfo))
            {
                try
                {
                    // A parse error is logged, and fields assigned before it keep their values
                    // while the rest stay 0: "1-x-3" reads board (1, 0, 0). Fewer than three parts
                    // throw in the same way, and parts after the third are ignored. The read is
                    // started in every case.
                    string[] tempStr = AddInfo.Split(new char[]
                    {
                        '-'
                    });
                    scanBdPos.SenderIndex = int.Parse(tempStr[0]);
                    scanBdPos.PortIndex = int.Parse(tempStr[1]);
                    scanBdPos.ScanBdIndex = int.Parse(tempStr[2]);
                }
                catch (Exception ex)
                {
                    SystemLogCtrl.Error(ex.Message);
                }
            }
            else
            {
                if (_ledDisplayList.Count > _currentScreenIndex)
                {
                    ScanBoardRegionInfo scanBoardRegionInfo;
                    _ledDisplayList[_currentScreenIndex].GetFirstScanBoardInList(out scanBoardRegionInfo);
                    if (scanBoardRegionInfo != null)
                    {
                        scanBdPos.SenderIndex = scanBoardRegionInfo.SenderIndex;
                        scanBdPos.PortIndex = scanBoardRegionInfo.PortIndex;
                        scanBdPos.ScanBdIndex = scanBoardRegionInfo.ConnectIndex;
                    }
                }
            }
            read.ReadScanBdInfo(scanBdPos, new CompletedReadScanBdProperty(OnCompletedReadScannerProperty));
        }   

        /// <summary>
        /// Reads the file as a ScanBoardProperty, sets its driver chip type from a separate
        /// DriverChipType lookup on the same file, and stores the chip name in ChipTypeName. It
        /// then takes GammaValue and RedGammaTable from the last values read for the current screen
        /// and writes the object back over the same file. It returns false, after logging, on any
        /// exception.
        /// </summary>
        private bool ChangeMrvFileGammaInfo(string fileName)
        {
            XmlWriter xmlw;
            StreamWriter sw;
            StreamReader sr;
            sw = null;
            sr = null;
            try
            {
                // The serializer is built once and cached in _xmls. It is given the extended
                // property types from ChipDataMaker so that derived property types in the file can
                // be read and written.
                if (this._xmls == null)
                {
                    this._xmls = new XmlSerializer(typeof(SyveTra.GigabitSystem.Common.ScanBoardProperty), SyveTra.GigabitSystem.ChipMaker.ChipDataMaker.GetExtendPropertyTypeArr());
                }
                sr = new System.IO.StreamReader(fileName);
                SyveTra.GigabitSystem.Common.ScanBoardProperty newScanBdProperty = (SyveTra.GigabitSystem.Common.ScanBoardProperty)this._xmls.Deserialize(sr);
                SyveTra.GigabitSystem.Common.ChipType driverChip;
                driverChip = SyveTra.GigabitSystem.Common.ChipType.Unknown;
                bool successBeforeChangeChipType = SyveTra.GigabitSystem.Common.Chip.ChipTypeCompatible.GetChipType(fileName, "DriverChipType", out driverChip);
                if (successBeforeChangeChipType)
                {
                    newScanBdProperty.StandardLedModuleProp.DriverChipType = driverChip;
                    // Modules inside an irregular cabinet get the same chip type as the standard
                    // module, so the rewritten file names one driver chip throughout.
                    if (newScanBdProperty.IrCabinetProp != null)
                        foreach (SyveTra.GigabitSystem.Common.IrRegularCabinetProperty.ModuleInIrRegularCabinet module in newScanBdProperty.IrCabinetProp.ModuleListInCabinet)
                        {
                            module.ModuleProperty.DriverChipType = driverChip;
                        }
                }

                // The name is set only for chip values that sort below Unknown in enum order.
                // Otherwise ChipTypeName stays empty and the caller skips ReBuildXml.
                if (newScanBdProperty.StandardLedModuleProp.DriverChipType < ChipType.Unknown)
                {
                    ChipTypeName = SyveTra.GigabitSystem.Common.ChipTypeHelper.ChipName(newScanBdProperty.StandardLedModuleProp.DriverChipType);
                }

                // _currentScreenIndex must be a valid index into _lastInfoList; if it is not, the
                // indexer throws and the method returns false.
                newScanBdProperty.GammaValue = _lastInfoList[_currentScreenIndex].ScanBdProp.GammaValue;
                newScanBdProperty.RedGammaTable = _lastInfoList[_currentScreenIndex].LastGammaTable;
                // The reader is closed before the StreamWriter opens the same path, because the
                // writer truncates the file. Closing again in finally is harmless, since Close and
                // Dispose on these streams may be repeated.
                sr.Close();
                sr.Dispose();
                sw = new System.IO.StreamWriter(fileName);
                xmlw = XmlWriter.Create(sw);
                this._xmls.Serialize(sw, newScanBdProperty);
                sw.Close();

                return true;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.ToString());
                return false;
            }
            finally
            {
                if (sw != null)
                {
                    sw.Close();
                    sw.Dispose();
                }
                if (sr != null)
                {
                    sr.Close();
                    sr.Dispose();
                }
            }

        }


        /// <summary>
        /// Handles only group 2, Cmd 2. AddInfo must deserialize as low-gray matrix info and Data
        /// must parse as LowGrayPackageData; if either fails the reply is Failed. Otherwise the
        /// matrix is sent to the current screen, and any other group or command leaves EventRes as
        /// it came in.
        /// </summary>
        private void OnSendDataRequestEvent(object sender, OperateDataEventArgs e)
        {
            if (e.Group == 2)
            {
                if (e.Cmd == 2)
                {
                    int beginPos;
                    bool res = CustomSerialDeserial.DeserialLowGrayMatrix(e.AddInfo, out beginPos);
                    if (!res)
                    {
                        e.EventRes = ReplyPackageResult.Failed;
                        return;
                    }
                    LowGrayPackageData lowGrayPackageData = new LowGrayPackageData();
                    res = lowGrayPackageData.FromByte(e.Data);
                    if (!res)
                    {
                        e.EventRes = ReplyPackageResult.Failed;
                        return;
                    }
                    SendLowGrayMatrix(this._currentScreenIndex, lowGrayPackageData.LowGrayMatrixInfo);
                    e.EventRes = ReplyPackageResult.Success;
                }
            }
        }

        /// <summary>
        /// Handles group 2, Cmd 0: it reads the correction coefficients for a requested rectangle
        /// of the current screen from hardware and packs them as per-pixel 3x3 matrices in absolute
        /// screen coordinates.
        /// </summary>
        private void OnGetDataRequestEvent(object sender, OperateDataEventArgs e)
        {
            int scrnIndex;
            Rectangle scrnRlt;
            if (e.Group == 2)
            {
                if (e.Cmd == 0)
                {
                    // e.Data is set to a one-byte array first and is replaced only on success, so
                    // every early return carries that array.
                    e.Data = new byte[]
                    {
                        128
                    };
                    // AddInfo supplies the requested rectangle; the screen used for the check and
                    // the read is always _currentScreenIndex.
                    bool res = CustomSerialDeserial.DeserialCoefsAddInfo(e.AddInfo, out scrnIndex, out scrnRlt);
                    if (res)
                    {
                        //屏幕区域检查
                        Point location = this._ledDisplayList[this._currentScreenIndex].GetScreenPosition();
                        Size size = this._ledDisplayList[this._currentScreenIndex].GetScreenSize();
                        Rectangle rect2 = new Rectangle(location, size);
                        // Rectangle.Contains needs the whole request inside the screen. For a
                        // screen at (0,0) of size 256x128, a request at (200,0) of width 100
                        // reaches x=300 and gets ParameterError.
                        res = rect2.Contains(scrnRlt);
                        if (!res)
                        {
                            e.EventRes = ReplyPackageResult.ParameterError;
                            return;
                        }
                        // The wait handle is reset before the read starts, so a completion that
                        // signals at once is not lost.
                        this._waitRequestCoefMetux.Reset(); 
                        this.ReadCoefsFromHW(this._ledDisplayList, this._currentScreenIndex, scrnRlt);
                        // The read has 3000 ms to signal the handle; after that the reply is
                        // Failed.
                        if (!this._waitRequestCoefMetux.WaitOne(3000, false))
                        {
                            e.EventRes = ReplyPackageResult.Failed;
                        }
                        else
                        {
                            CoefsPackageData outPackage = new CoefsPackageData();
                            int i = 0;
                            // Each _requestCoefInfo entry is one scan board, and only the first
                            // part in its ScanBoardPartInfoList is unpacked.
                            int coefCount = this._requestCoefInfo.Count;
                            while (i < coefCount)
                            {
                                ushort[] coefs;
                                res = CustomTransform.HWCoefsToSoftCoefs(this._requestCoefInfo[i].ScanBoardPartInfoList[0].Coefs, out coefs);
                                if (!res)
                                {
                                    e.EventRes = ReplyPackageResult.DataParsingFailure;
                                }
                                else
                                {
                                    int length = coefs.Length;
                                    int offsetX = this._requestCoefInfo[i].ScanBoardInfo.X;
                                    int offsetY = this._requestCoefInfo[i].ScanBoardInfo.Y;
                                    Rectangle scanBdRect = this._requestCoefInfo[i].ScanBoardPartInfoList[0].SanBoardPart;
                                    // Each pixel needs nine coefficients. A part of 64x32 pixels
                                    // needs 64*32*9 = 18432 values; any other count ends the
                                    // request with DataParsingFailure.
                                    if (length != scanBdRect.Width * scanBdRect.Height * 9)
                                    {
                                        e.EventRes = ReplyPackageResult.DataParsingFailure;
                                        return;
                                    }
                                    for (int j = 0; j < scanBdRect.Height; j++)
                                    {
                                        for (int k = 0; k < scanBdRect.Width; k++)
                                        {
                                            CoefsMatrix coefMatrix = default(CoefsMatrix);
                                            // Coefficients are stored row by row, nine per pixel.
                                            // In a part 64 wide, pixel k=2 on row j=1 starts at
                                            // (1*64+2)*9 = 594.
                                            int pos = (j * scanBdRect.Width + k) * 9;
                                            // The nine values are taken in the order Rr, Gr, Br,
                                            // Rg, Gg, Bg, Rb, Gb, Bb.
                                            coefMatrix.Rr = coefs[pos];
                                            coefMatrix.Gr = coefs[pos + 1];
                                            coefMatrix.Br = coefs[pos + 2];
                                            coefMatrix.Rg = coefs[pos + 3];
                                            coefMatrix.Gg = coefs[pos + 4];
                                            coefMatrix.Bg = coefs[pos + 5];
                                            coefMatrix.Rb = coefs[pos + 6];
                                            coefMatrix.Gb = coefs[pos + 7];
                                            coefMatrix.Bb = coefs[pos + 8];
                                            // Absolute position is the pixel index plus the part's
                                            // offset within its scan board plus the scan board's
                                            // offset on the screen.
                                            outPackage.PixelCoefsMatrixList.Add(new PixelCoefsMatrixInfo(k + scanBdRect.X + offsetX, j + scanBdRect.Y + offsetY, coefMatrix));
                                        }
                                    }
                                }
                                i++;
                            }
                            // Pixels are appended board by board, so the list is sorted with
                            // RequestCoefsSoft before it is serialized into e.Data.
                            outPackage.PixelCoefsMatrixList.Sort(new Comparison<PixelCoefsMatrixInfo>(this.RequestCoefsSoft));
                            e.Data = outPackage.ToByte();
                            e.EventRes = ReplyPackageResult.Success;
                        }
                    }
                    else
                    {
                        e.EventRes = ReplyPackageResult.Failed;
                    }
                }
            }
        }

        /// <summary>
        /// Acts only when the incoming EventRes is already Success. ModeType must be a defined
        /// UploadCoefsMode value, and it is converted by parsing its ToString text; an undefined
        /// value turns the result into DataParsingFailure. The status line always ends with the
        /// final result.
        /// </summary>
        private void OnSetUploadCoefsEvent(object sender, SetUploadCoefsModeEventArgs e)
        {
            string infoTemp = Frm_CorrectionConfig.GetLanguageInfo("SetUploadCoefsMode");
            if (e.EventRes == ReplyPackageResult.Success)
            {
                if (Enum.IsDefined(typeof(UploadCoefsMode), e.ModeType))
                {
                    UploadCoefsMode normal = (UploadCoefsMode)Enum.Parse(typeof(UploadCoefsMode), e.ModeType.ToString());
                    this.UpdateCoefsUploadMode(normal);
                    infoTemp += Frm_CorrectionConfig.GetLanguageInfo(normal.ToString());
                }
                else
                {
                    e.EventRes = ReplyPackageResult.DataParsingFailure;
                }
            }
            infoTemp = infoTemp + "--" + e.EventRes.ToString();
            UpdateRecv(infoTemp);
        }

        private void OnGetControllerVersionEvent(object sender, GetControllerVersionEventArgs e)
        {
            string lctVersion;
            string lctSoftware;
            string garyBindingApp;
            string leyer2FileName;
            // Only the version read from the product info file is returned; the other three
            // outputs are not used.
            bool flag = CustomTransform.GetProductInfo(Frm_CorrectionConfig.PRODUCT_INFOFILE, out lctVersion,out lctSoftware,out garyBindingApp,out leyer2FileName);
            if (flag)
            {
                e.EventRes = ReplyPackageResult.Success;
                e.ControllerVersion = lctVersion;
            }
            else
            {
                e.EventRes = ReplyPackageResult.Failed;
            }
            string infoTemp = Frm_CorrectionConfig.GetLanguageInfo("GetLCTVersion");
            infoTemp += ChangeCommuResultToString(e.EventRes);
            UpdateRecv(infoTemp);
        }

        /// <summary>
        /// Computes how long a caller should wait for a coefficient save to IIc flash. An e.Index
        /// beyond the screen list gives ParameterError, and the status line then shows e.DelayTime
        /// as it came in.
        /// </summary>
        private void OnGetModeDelayTimeEvent(object sender, GetFlashDelayTimeEventArgs e)
        {
            ILEDDisplayInfo ledDisplayInfo;
            Point location;
            int screenWidth;
            int screenHeight;
            int i;
            int regionWidth;
            int regionHeight;
            int pixelCount;
            int ti4FlashDelayTime;
            string backInfo;
            if (e.Index >= this._ledDisplayList.Count)
            {
                e.EventRes = ReplyPackageResult.ParameterError;
                string infoTemp = Frm_CorrectionConfig.GetLanguageInfo("DelayTime") + e.DelayTime.ToString() + Frm_CorrectionConfig.GetLanguageInfo("Millisecond");
                infoTemp += ChangeCommuResultToString(e.EventRes);
                UpdateRecv(infoTemp);
                return;
            }

            ledDisplayInfo = this._ledDisplayList[e.Index];
            location = ledDisplayInfo.GetScreenPosition();
            screenWidth = 0;
            screenHeight = 0;
            for (i = 0; i < ledDisplayInfo.ScannerCount; i++)
            {
                ScanBoardRegionInfo scanBoard = ledDisplayInfo[i];
                // Only boards whose SenderIndex is not 255 count, and the board with the largest
                // area sets the size; with equal areas the first one found is kept.
                if (scanBoard.SenderIndex != 255 && screenWidth * screenHeight < scanBoard.Width * scanBoard.Height)
                {
                    screenWidth = scanBoard.Width;
                    screenHeight = scanBoard.Height;
                }
            }
            regionWidth = screenWidth;
            regionHeight = screenHeight;
            // The 512 caps test _moduleFlashArea but replace the region size taken from the scan
            // board: a flash area 600 wide sets regionWidth to 512 even when the board is
            // narrower.
            if (this._moduleFlashArea.Width > 512)
            {
                regionWidth = 512;
            }
            if (this._moduleFlashArea.Height > 512)
            {
                regionHeight = 512;
            }
            pixelCount = regionWidth * regionHeight;
            if (DelayTimeOperation.ConfigOperation._delayTimeList != null)
            {
                // The smart-module choice uses _lastInfoList at _currentReadScreenIndex, not at
                // e.Index.
                if (_lastInfoList[_currentReadScreenIndex].ScanBdProp.IsConnectSmartModule)
                {
                    ti4FlashDelayTime = DelayTimeOperation.ConfigOperation.GetDelayTimeInfo(DelayTimeOperation.ConfigOperation._delayTimeList, "SetSmartModeCoefficientStore2IIcFlashTimeBase", pixelCount);
                }
                else
                {
                    ti4FlashDelayTime = DelayTimeOperation.ConfigOperation.GetDelayTimeInfo(DelayTimeOperation.ConfigOperation._delayTimeList, "SetCoefficientStore2IIcFlashTimeBase", pixelCount);
                }
            }
            else
            {
                string timeBase;
                if (_lastInfoList[_currentReadScreenIndex].ScanBdProp.IsConnectSmartModule)
                {
                    timeBase = ConfigurationManager.AppSettings["SetSmartModeCoefficientStore2IIcFlashTimeBase"];
                }
                else
                {
                    timeBase = ConfigurationManager.AppSettings["SetCoefficientStore2IIcFlashTimeBase"];
                }
                int base1Time;
                if (!int.TryParse(timeBase, out base1Time))
                {
                    base1Time = 1300;
                }
                // Integer division happens before the multiply. A 256x256 region gives 65536/1024
                // = 64, times 1300 = 83200 ms, and a 32x16 region gives 512/1024 = 0, which the
                // floor below raises to 4000 ms.
                ti4FlashDelayTime = regionWidth * regionHeight / 1024 * base1Time;
                if (ti4FlashDelayTime < 4000)
                {
                    ti4FlashDelayTime = 4000;
                }
            }
            // A fixed 15000 + 2000 ms is added on both paths, so 83200 ms becomes a DelayTime of
            // 100200 ms.
            e.DelayTime = ti4FlashDelayTime + 15000 + 2000;
            e.EventRes = ReplyPackageResult.Success;
            backInfo = Frm_CorrectionConfig.GetLanguageInfo("DelayTime") + e.DelayTime.ToString() + Frm_CorrectionConfig.GetLanguageInfo("Millisecond");
            backInfo += ChangeCommuResultToString(e.EventRes);
            UpdateRecv(backInfo);
        }

        /// <summary>
        /// Shows a bitmap file in a zone of the current screen and always reports the result to
        /// _CorrectionTransactor: Success, UpLoad_OutIndex for an area outside the screen, or
        /// UpLoad_DrawErrorByBitmap when the bitmap cannot be loaded.
        /// </summary>
        private void OnSetCustomBitmapEvent(object sender, SetCustomBitmapEventArgs e)
        {
            Rectangle drawArea = e.DrawArea;
            NetFreamResults res = NetFreamResults.NetFrame_Success;
            // The area check uses inclusive end coordinates: X=10 with Width=100 covers columns 10
            // to 109.
            bool flag = !CheckRequsetAreaValid(drawArea.X, drawArea.Y, drawArea.X + drawArea.Width - 1, drawArea.Y + drawArea.Height - 1,this._currentScreenIndex);
            if (flag)
            {
                e.EventRes = ReplyPackageResult.ParameterError;
                res = NetFreamResults.NetFrame_UpLoad_OutIndex;
            }
            else
            {
                ColorZoneInfo oldZone;
                // Zone 0 is fetched before the new zone is shown so that its old bitmap can be
                // disposed once it has been replaced, and not while it may still be drawn.
                bool hasOldZone = this._colorZoneFrm.GetZoneInfo(0, out oldZone);
                // The existence check only writes a log entry; GetBitmapFromFile alone decides
                // whether drawing goes ahead.
                if (File.Exists(e.BitmapFileName))
                {
                    SystemLogCtrl.Info("文件可访问");
                }
                else
                {
                    SystemLogCtrl.Info("文件不存在");
                }
                Bitmap bitMap = GetBitmapFromFile(e.BitmapFileName, true);
                if (bitMap != null)
                {
                    ColorZoneInfo zoneInfo = new ColorZoneInfo();
                    zoneInfo.IsShowZoneEdgeLine = false;
                    zoneInfo.DisplayMode = ZoneDisplayType.BitMap;
                    zoneInfo.Location = new Point(drawArea.X, drawArea.Y);
                    zoneInfo.Size = new Size(drawArea.Width, drawArea.Height);
                    zoneInfo.BrightPercent = 100;
                    zoneInfo.BackColor = Color.FromArgb(0, 0, 0);
                    zoneInfo.DrawBitMap = bitMap;
                    this.ShowScreenByScreenInfo(true, Color.Black, zoneInfo, false);
                    if (hasOldZone && oldZone.DrawBitMap != null)
                    {
                        oldZone.DrawBitMap.Dispose();
                    }
                    e.EventRes = ReplyPackageResult.Success;
                }
                else
                {
                    e.EventRes = ReplyPackageResult.DataParsingFailure;
                    res = NetFreamResults.NetFrame_UpLoad_DrawErrorByBitmap;
                }
                // The delay runs after both a drawn and a failed bitmap, before the status text
                // and the notification go out.
                CustomTransform.Delay(100, 2);
            }
            string infoTemp = Frm_CorrectionConfig.GetLanguageInfo("SetDisplayCustomBitmap");
            infoTemp += ChangeCommuResultToString(e.EventRes);
            UpdateRecv(infoTemp);
            _CorrectionTransactor.NotifyCustomBmpSetted(res);
        }
    }
}
