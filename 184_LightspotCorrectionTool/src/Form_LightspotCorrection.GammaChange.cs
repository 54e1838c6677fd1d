/*
 * Sends gamma tables, a gamma value, the HD mode and a brightness value to the scan boards of one
 * screen. When leaving correction it restores the tables saved in _lastInfoList; otherwise it
 * rebuilds a table for the screen's driver chip. SetGammaBright first reads the board's current
 * parameters and special registers, writes each table to a temporary file, then passes a flat
 * parameter array to CommonMethod.SendPortData with commonMethod_SendDataEvent as the callback.
 * That callback reads the array by fixed positions and queues the requests through _proxy. The
 * chip helpers fill the property's RedGammaTable and write it to the file they are given.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Diagnostics;
using System.Windows.Forms;

using SyveTra.Message.Client;
using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem.Common;

using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.ChipMaker;
using SyveTra.GigabitSystem.Correction;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.Files;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using Nova.Lct.Framework.Common.Log;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Message.Common;
using UI = SyveTra.GigabitSystem.UI;

namespace LightspotCorrectionTool
{
    public partial class Form_LightspotCorrection : Form, ILCTFunctionForm
    {
        #region Process Methods

        /// <summary>
        /// Returns false when the screen index is out of range, no port list comes back, the first
        /// scan board can't be found or the hardware parameters can't be read. Otherwise it returns
        /// true once the send has been handed off, which does not mean any board acknowledged it.
        /// isEnter picks restore (false, with saved tables) or rebuild mode and also sets the
        /// "_Enter"/"_Exit" suffix on every command name.
        /// </summary>
        private bool SetGammaBright(int screenIndex, byte gamma, byte bright, HDEnableMode hdEnable, bool isEnter, UI.SetGammaType setGammaType, byte customGammaData)
        {
            string screenText = UI.Frm_CorrectionConfig.GetLanguageInfo("ScreenText");
            #region temp var
            string recvFile = string.Empty;
            string isEnterString = string.Empty;
            #endregion
            Dictionary<string, List<ScreenPortAddrInfo>> portScreenListArray = null;
            // Fills portScreenListArray, a map from a string key to the port addresses of this
            // screen, which SendPortData later walks. An IndexOut result or a null map stops the
            // whole operation before any file is written.
            var screenPortResult = SyveTra.GigabitSystem.UI.CommonMethod.ScreenPortProcess(ScreenOperationMode.Normal, screenIndex, _selectedPortName, _ledDisplayList, _phyDisplayInfoList, out portScreenListArray);
            if (screenPortResult == ScreenGetPortEnum.IndexOut)
            {
                return false;
            }
            if (portScreenListArray == null)
            {
                return false;
            }
            // Enter mode uses the shared temp gamma files. Exit mode switches to separate
            // "...Exit.tmp" files in the temp folder, so the two modes never write to the same
            // paths.
            string sendFile = ConstValue.TEMP_GAMMA_FILE;
            string sendFileGreen = ConstValue.TEMP_GREEN_GAMMA_FILE;
            string sendFileBlue = ConstValue.TEMP_BLUE_GAMMA_FILE;
            string extendSendFile = ConstValue.TEMP_EXTEND_GAMMA_FILE;
            string extendSendFileGreen = ConstValue.TEMP_EXTEND_GREEN_GAMMA_FILE;
            string extendSendFileBlue = ConstValue.TEMP_EXTEND_BLUE_GAMMA_FILE;
            if (isEnter)
            {
                // Appended to each command name in the send array, e.g. "SetRedGammaTable" becomes
                // "SetRedGammaTable_Enter".
                isEnterString = "_Enter";
            }
            else
            {
                isEnterString = "_Exit";
                sendFile = ConstValue.TEMP_FOLDER + "TempGammaExit.tmp";
                sendFileGreen = ConstValue.TEMP_FOLDER + "TempGreenGammaExit.tmp";
                sendFileBlue = ConstValue.TEMP_FOLDER + "TempBlueGammaExit.tmp";
                extendSendFile = ConstValue.TEMP_FOLDER + "TempExtendGammaExit.tmp";
                extendSendFileGreen = ConstValue.TEMP_FOLDER + "TempExtendGreenGammaExit.tmp";
                extendSendFileBlue = ConstValue.TEMP_FOLDER + "TempExtendBlueGammaExit.tmp";
            }
            // Restore happens only on exit and only when a saved red table exists. The check looks
            // at LastGammaTable alone, and the other five saved tables are written as they are.
            // Entering, or exiting with no saved table, takes the rebuild branch below.
            if (!isEnter && _lastInfoList[screenIndex].LastGammaTable != null) //退出
            {
                GammaFileCreator.WriteGammaTable(sendFile, _lastInfoList[screenIndex].LastGammaTable, true);
                GammaFileCreator.WriteGammaTable(sendFileGreen, _lastInfoList[screenIndex].LastGreenGammaTable, true);
                GammaFileCreator.WriteGammaTable(sendFileBlue, _lastInfoList[screenIndex].LastBlueGammaTable, true);
                GammaFileCreator.WriteGammaTable(extendSendFile, _lastInfoList[screenIndex].LastExtendGammaTable, true);
                GammaFileCreator.WriteGammaTable(extendSendFileGreen,_lastInfoList[screenIndex].LastExtendGreenGammaTable , true);
                GammaFileCreator.WriteGammaTable(extendSendFileBlue, _lastInfoList[screenIndex].LastExtendBlueGammaTable, true);
            }
            else
            {
                byte[] bg;
                // Rebuilt tables use one table file for all three colours.
                sendFileGreen = sendFile;
                sendFileBlue = sendFile;
                extendSendFileGreen = extendSendFile;
                extendSendFileBlue = extendSendFile;
                // Starts empty and is then replaced by a clone of the hardware property, or filled
                // from the raw receive-card bytes when the hardware returned no property object.
                ScanBoardProperty scanBoardProperty = new ScanBoardProperty();
                string chkCommPort = String.Empty;
                ScanBoardRegionInfo sendPortScanBoardInfo = null;
                // The first scan board of the screen supplies the comm port and the sender, port
                // and connect indices used to read parameters back from the hardware.
                var allSendPortResult = SyveTra.GigabitSystem.UI.CommonMethod.GetFirstScanBoardInList(ScreenOperationMode.Normal, screenIndex, _selectedPortName, _ledDisplayList, _phyDisplayInfoList, out chkCommPort, out sendPortScanBoardInfo);
                if (allSendPortResult == ScreenGetPortEnum.IndexOut)
                {
                    SystemLogCtrl.Error("#LD >> UC_OnLineCorrection >> SetGammaBright >> set screenIndex IndexOut");
                    return false;
                }
                ScreenRequestParam req = new ScreenRequestParam();
                req.ScreenIndex = 0;
                req.ComPort = chkCommPort;
                req.SenderIndex = sendPortScanBoardInfo.SenderIndex;
                req.Port = sendPortScanBoardInfo.PortIndex;
                req.RecvCardIndex = sendPortScanBoardInfo.ConnectIndex;

                CorrectionEnterParam onlineParam = null;
                // Reads the board's current online correction parameters. Every later step in this
                // branch depends on them, so a failed read returns false and nothing is sent.
                bool hasGetParamFromHardware = _coefManger.GetOnlineParamFromHardware(req, out onlineParam);

                if (!hasGetParamFromHardware)
                {
                    SystemLogCtrl.Error("#LD >> UC_OnLineCorrection >> SetGammaBright >> GetOnlineParamFromHardware False");
                    return false;
                }
                if (onlineParam.ScanBdProp != null)
                {
                    // Works on a clone rather than on onlineParam.ScanBdProp itself, so the chip
                    // edits below are made on a separate object.
                    scanBoardProperty = (ScanBoardProperty)onlineParam.ScanBdProp.Clone();
                }
                else
                {
                    scanBoardProperty.FromArray(onlineParam.RecvCardParam);
                }
                //首先获取一下扫描板的特殊组的寄存器指示
                GetSpecialGroupRegister(scanBoardProperty, req);


                // For the LS99xx family, copies the PM data read from hardware into the chip's own
                // data block, creating the block if it is missing. Only the shorter length is
                // copied. For example, a 64-byte target and an 80-byte source copy 64 bytes. A
                // shorter source leaves the target's tail unchanged.
                if (onlineParam.LS99XXChipPmData != null && onlineParam.LS99XXChipPmData.Length != 0)
                {
                    if (scanBoardProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9929)
                    {
                        if (scanBoardProperty.LS9929Data == null)
                        {
                            scanBoardProperty.LS9929Data = new LS9929Data();
                        }
                        int length = Math.Min(scanBoardProperty.LS9929Data.PmData.Length, onlineParam.LS99XXChipPmData.Length);
                        Array.Copy(onlineParam.LS99XXChipPmData, scanBoardProperty.LS9929Data.PmData, length);
                    }
                    else if (scanBoardProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9935)
                    {
                        if (scanBoardProperty.LS9935Data == null)
                        {
                            scanBoardProperty.LS9935Data = new LS9935Data();
                        }
                        int length = Math.Min(scanBoardProperty.LS9935Data.PmData.Length, onlineParam.LS99XXChipPmData.Length);
                        Array.Copy(onlineParam.LS99XXChipPmData, scanBoardProperty.LS9935Data.PmData, length);
                    }
                    else if (scanBoardProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9926)//LS9926
                    {
                        if (scanBoardProperty.LS9926Data == null)
                        {
                            scanBoardProperty.LS9926Data = new LS9926Data();
                        }
                        int length = Math.Min(scanBoardProperty.LS9926Data.PmData.Length, onlineParam.LS99XXChipPmData.Length);
                        Array.Copy(onlineParam.LS99XXChipPmData, scanBoardProperty.LS9926Data.PmData, length);
                    }
                    else if (scanBoardProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9930)
                    {
                        if (scanBoardProperty.LS9930Data == null)
                        {
                            scanBoardProperty.LS9930Data = new LS9930Data();
                        }
                        int length = Math.Min(scanBoardProperty.LS9930Data.PmData.Length, onlineParam.LS99XXChipPmData.Length);
                        Array.Copy(onlineParam.LS99XXChipPmData, scanBoardProperty.LS9930Data.PmData, length);
                    }
                }

                // Picks how the table is built by driver chip type. Each helper writes its table
                // into sendFile. Their bool result isn't checked here, so SetGammaBright goes on
                // to send sendFile either way.
                if (scanBoardProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2053 || scanBoardProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2050)
                {
                    this.Change2053IPCoreGammaTo1(ref scanBoardProperty, sendFile);
                }
                else if (scanBoardProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2055 || scanBoardProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2065)
                {
                    this.Change2055GammaTo1(ref scanBoardProperty, gamma, sendFile);
                }
                else if (scanBoardProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9929 || scanBoardProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9935
                     || scanBoardProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9926 || scanBoardProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9930)
                {
                    this.Change9929GammaTo1(ref scanBoardProperty, gamma, sendFile);
                }
                else if (scanBoardProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_VOD5153 || scanBoardProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2163)
                {
                    this.Change2163GammaTo1(ref scanBoardProperty, gamma, sendFile);
                }
                else if (ChipDataMaker.GetChipScannerConfigDataBase(scanBoardProperty.StandardLedModuleProp.DriverChipType) != null)//根据驱动芯片特有数据生成
                {
                    // Chips that have a scanner config object build their table from it after
                    // GammaValue is set. The same array is then assigned to red, green and blue.
                    scanBoardProperty.GammaValue = gamma;
                    ChipScannerConfigDataBase configData = ChipDataMaker.GetChipScannerConfigDataBase(scanBoardProperty.StandardLedModuleProp.DriverChipType);
                    // A random file name is passed to the generator. The table actually sent is
                    // the one written to sendFile below.
                    bg = configData.GetGammaTableCreateFile(false, false, Path.GetRandomFileName(), scanBoardProperty);
                    if (bg != null && bg.Length > 0)
                    {
                        scanBoardProperty.RedGammaTable = bg;
                        scanBoardProperty.GreenGammaTable = bg;
                        scanBoardProperty.BlueGammaTable = bg;
                        GammaFileCreator.WriteGammaTable(sendFile, scanBoardProperty.RedGammaTable, true);
                    }
                    else
                    {
                        // An empty or null generated table falls back to a curve with exponent
                        // gamma / 10, e.g. gamma 28 gives 2.8.
                        GammaFileCreator.WriteGammaTable(sendFile, gamma / 10f, true, out bg);
                    }
                }
                else //COB系列，其他芯片的生成
                {
                    // Any other chip uses the formula curve directly, e.g. gamma 22 gives an
                    // exponent of 2.2.
                    GammaFileCreator.WriteGammaTable(sendFile, gamma / 10f, true, out bg);
                }
            }
            // The array alternates command name and value, and commonMethod_SendDataEvent reads it
            // by position. Positions are: 0/1 gamma byte, 2/3 red file, 4/5 green file, 6/7 blue
            // file, 8/9 HD mode as a string, 10/11 brightness byte, 12/13 custom info byte, and
            // 14-19 the extended red, green and blue files. Reordering entries here breaks that
            // callback.
            UI.CommonMethod.SendPortData(portScreenListArray, this.commonMethod_SendDataEvent, new object[] { "SetGammaBright_Gamma" + isEnterString, gamma, "SetRedGammaTable" + isEnterString, sendFile
                      , "SetGreenGammaTable" + isEnterString, sendFileGreen , "SetBlueGammaTable" + isEnterString, sendFileBlue , "SetHDEnable" + isEnterString, hdEnable.ToString()
                      ,"SetGammaBright_Bright" + isEnterString, bright, "SetCustomInfoData" + isEnterString, customGammaData,
                      "SetExtendRedGammaTable" + isEnterString, extendSendFile, "SetExtendGreenGammaTable" + isEnterString, extendSendFileGreen, "SetExtendBlueGammaTable" + isEnterString, extendSendFileBlue });
            return true;
        }

        /// <summary>
        /// 是否需要发送亮度和设置， 正常的情况下不需要（当前版本都不需要发送亮度，后期等产品固定100%后也不需要设置），如果有vs丢失的情况则不需要发送，发送亮度会导致视频闪屏
        /// { ChipType.Chip_SCL8080, Chip_SCL8081, Chip_XM11202G, Chip_XM10480G, Chip_TBS3268 } 的屏不发送
        /// </summary>
        /// <returns></returns>
        private bool IsUnnecessarySetGamma(int screenIndex)
        {
            // Missing info at any level of the null-conditional chain yields a null chip, and the
            // method returns false. An out-of-range screenIndex still throws from the list
            // indexer.
            var chip = _lastInfoList[screenIndex]?.ScanBdProp?.StandardLedModuleProp?.DriverChipType;
            return chip == ChipType.Chip_SCL8080 || chip == ChipType.Chip_SCL8081 || chip == ChipType.Chip_XM11202G || chip == ChipType.Chip_XM10480G || chip == ChipType.Chip_TBS3268;
        }



        /// <summary>
        /// Runs once for each port address handed over by SendPortData, using the positional array
        /// built in SetGammaBright. The values at positions 1, 11 and 13 must be boxed bytes, or
        /// the (byte) casts throw InvalidCastException.
        /// </summary>
        void commonMethod_SendDataEvent(bool isLast, string commPort, ScreenPortAddrInfo screenPort, params object[] param)
        {
            if (param == null || param.Count() < 8) return;

            CompletePackageRequestEventHandler completeReq = null;
            // The completion handler is attached only when SendPortData marks this call as the
            // last one, so CompleteRequestDealing fires for the final port's requests and not for
            // earlier ports.
            if (isLast == true)
            {
               completeReq = new CompletePackageRequestEventHandler(CompleteRequestDealing);
            }
            // The gamma value goes to the scan-board broadcast address behind this sender and
            // port, so every board on the port receives it.
            PackageRequestWriteData reqWrite = TGProtocolParser.SetGamma(commPort, screenPort.SenderIndex, screenPort.PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, param[0].ToString(), false, (byte)param[1], null, completeReq);
            _proxy.SendRequestWriteData(reqWrite);
            Log.LogDebug("设置gamma值：" + ((byte)param[1]).ToString());

            string redFile = param[3].ToString();
            // If the red table file is missing, only the gamma value request above is sent for
            // this port. The tables, custom info, HD mode and brightness are all skipped.
            if (File.Exists(redFile) == false)
            {
                Log.LogDebug("设置SetRedGammaTable：文件不存在！");
            }
            else
            {
                byte[] bg = null;
                // The red table is loaded into memory and sent as data. Green and blue are sent as
                // file paths, and in rebuild mode those point to the same file as red.
                using (FileStream stream = new FileStream(param[3].ToString(), FileMode.Open, FileAccess.Read))
                {
                    long length = new FileInfo(redFile).Length;
                    bg = new byte[length];
                    // Reads the whole file in one call, with the length taken from FileInfo and
                    // cast to int.
                    stream.Read(bg, 0, (int)length);
                }
                reqWrite = TGProtocolParser.SetRedGammaTableData(commPort, screenPort.SenderIndex, screenPort.PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, param[2].ToString(), false, bg, null, completeReq);
                Log.LogDebug("设置SetRedGammaTable：" + param[3].ToString());
                _proxy.SendRequestWriteData(reqWrite);

                PackageRequestWriteFile reqWriteFile = TGProtocolParser.SetGreenGammaTable(commPort, screenPort.SenderIndex, screenPort.PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, param[4].ToString(), false, (string)param[5], 0, null, completeReq);
                Log.LogDebug("设置SetGreenGammaTable：" + param[5].ToString());
                _proxy.SendRequestWriteFile(reqWriteFile);

                reqWriteFile = TGProtocolParser.SetBlueGammaTable(commPort, screenPort.SenderIndex, screenPort.PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, param[6].ToString(), false, (string)param[7], 0, null, completeReq);
                Log.LogDebug("设置SetBlueGammaTable：" + param[7].ToString());
                _proxy.SendRequestWriteFile(reqWriteFile);

                // 如果bit位大于5bit，则设置18bit模式下的gamma。
                if ((((byte)param[13]) & 0x1F) > 16)
                {
                    // Extended tables are sent only when the low five bits of the custom info byte
                    // exceed 16. For example, 0x31 masks to 17 and they are sent, while 0x30 masks
                    // to 16 and they are not.
                    reqWriteFile = TGProtocolParser.SetExtendRedGammaTable(commPort, screenPort.SenderIndex, screenPort.PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, param[14].ToString(), false, (string)param[15], 0, null, completeReq);
                    Log.LogDebug("设置SetBlueGammaTable：" + param[15].ToString());
                    _proxy.SendRequestWriteFile(reqWriteFile);

                    reqWriteFile = TGProtocolParser.SetExtendGreenGammaTable(commPort, screenPort.SenderIndex, screenPort.PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, param[16].ToString(), false, (string)param[17], 0, null, completeReq);
                    Log.LogDebug("设置SetBlueGammaTable：" + param[17].ToString());
                    _proxy.SendRequestWriteFile(reqWriteFile);

                    reqWriteFile = TGProtocolParser.SetExtendBlueGammaTable(commPort, screenPort.SenderIndex, screenPort.PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, param[18].ToString(), false, (string)param[19], 0, null, completeReq);
                    Log.LogDebug("设置SetBlueGammaTable：" + param[19].ToString());
                    _proxy.SendRequestWriteFile(reqWriteFile);
                    // Pauses after queuing the three extended table files and before the smaller
                    // commands that follow.
                    CustomTransform.Delay(500, 10); //等待大文件发送完毕！

                }

                //设置HD和全局亮度值
                reqWrite = TGProtocolParser.SetCustomGammaConfigInfo(commPort, screenPort.SenderIndex, screenPort.PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, param[12].ToString(), false, (byte)param[13], null, completeReq);
                // The custom info byte is sent whether or not the extended tables went out.
                _proxy.SendRequestWriteData(reqWrite);
                // The HD mode travels as its enum name and is parsed back case-insensitively. This
                // request is addressed by sender only, with no port or board address.
                reqWrite = TGProtocolParser.SetHDEnable(commPort, screenPort.SenderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, param[8].ToString(), false, (HDEnableMode)Enum.Parse(typeof(HDEnableMode), param[9].ToString(), true), null, completeReq);
                _proxy.SendRequestWriteData(reqWrite);

                // Brightness is sent last for each port.
                reqWrite = TGProtocolParser.SetGlobalBrightness(commPort, screenPort.SenderIndex, screenPort.PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, param[10].ToString(), false, (byte)param[11], null, completeReq);
                _proxy.SendRequestWriteData(reqWrite);
                Log.LogDebug("设置亮度值：" + ((byte)param[11]).ToString());
            }
        }

        /// <summary>
        /// Reads the chip's special register block from the board addressed by param and loads it
        /// into the chip property. Any exception is logged and makes the method return false. That
        /// includes a ChipPropey that doesn't implement ISpecialGroupRegistor, where the as-cast
        /// gives null and the member access throws. SetGammaBright continues whatever this returns.
        /// </summary>
        private bool GetSpecialGroupRegister(SyveTra.GigabitSystem.Common.ScanBoardProperty scanBoardProperty, ScreenRequestParam param)
        {
            bool flag = true;
            try 
            {
                int len = (scanBoardProperty.ChipPropey as ISpecialGroupRegistor).SpecialDataLen;
                if (scanBoardProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5850)
                {
                    // MBI5850 needs a length that depends on the IC count: 48 + ICNumber * 4 + 4.
                    // For example, 16 ICs give 48 + 64 + 4 = 116 bytes.
                    len = 48 + scanBoardProperty.ICNumber * 4 + 4;
                }
                //先找到当前扫描板的寄存器的类型，特殊组的寄存器才对数据进行解析用
                uint addr = (scanBoardProperty.ChipPropey as ISpecialGroupRegistor).SpecialRegisterAddr;
                byte[] bytes = CommonMarsTransportOperate.CommonReceiveCommand(_proxy, param.ComPort, DeviceTypes.Module, new ScanBoardPosition() { SenderIndex = param.SenderIndex, PortIndex = param.Port, ScanBdIndex = param.RecvCardIndex }, (int)addr, "ReadSpecialRegister", len);
                // A null read leaves the chip property unchanged.
                if (bytes != null && (scanBoardProperty.ChipPropey as ISpecialGroupRegistor) != null)
                {
                    (scanBoardProperty.ChipPropey as ISpecialGroupRegistor).FromSpecialGroupBytes(bytes);
                }
            }
            catch(Exception er)
            {
                Log.LogException(er);
                flag = false;
            }
            return flag;
        }


        /// <summary>
        /// For ICN2053/ICN2050 only, computes a refresh rate, fills 256 outputs through
        /// CalibrationGamma, packs them into 512 bytes and writes them into RedGammaTable and the
        /// temp file. Other chips return true without any change. A negative calibration result or
        /// any exception returns false and leaves the table and file as they were.
        /// </summary>
        private unsafe bool Change2053IPCoreGammaTo1(ref ScanBoardProperty scanBdProp, string tempGammaFile)
        {
            try
            {
                if (string.IsNullOrEmpty(tempGammaFile))
                {
                    tempGammaFile = ConstValue.TEMP_GAMMA_FILE;
                }
                if (scanBdProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2053 || scanBdProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2050)
                {
                    int RefreshRate = 2220;
                    int clkNum, sumVal, otherTime;
                    CommonCaculator.GetGclkInfoByPartNumPerRef(scanBdProp.StandardLedModuleProp.DriverChipType, scanBdProp.SubFields, out clkNum, out sumVal, out otherTime);
                    if (scanBdProp.StandardLedModuleProp.ScanType == SyveTra.GigabitSystem.Common.ScanType.Contral)
                    {
                        // Contral scan uses 125 / GCLKRate * 1,000,000 / sumVal. For example,
                        // GCLKRate 25 and sumVal 5000 give 5 * 1,000,000 / 5000 = 1000.
                        int iPow = Convert.ToInt32(125f / scanBdProp.GCLKRate * 1000000 / sumVal);
                        RefreshRate = iPow; //RefFreq
                    }
                    else
                    {
                        // Other scan types multiply refreshes per Vs by the sender field rate,
                        // e.g. 36 * 60 = 2160.
                        RefreshRate = (int)(scanBdProp.RefNumPerVs * UI.Frm_CorrectionConfig.SenderProp.FieldRate);
                    }

                    byte[] gammaData = new byte[512];
                    int[] gammaOutput = new int[256];

                    // The array is pinned so the pointer passed to CalibrationGamma stays valid
                    // while it writes the 256 outputs.
                    fixed (int* p = &gammaOutput[0])
                    {
                        if (CalibrationGamma(p, RefreshRate) < 0)
                        {
                            return false;
                        }
                    }

                    gammaData = this.GetGammaTableValue2053(gammaOutput);

                    // RedGammaTable must hold at least 512 bytes, or Array.Copy throws and the
                    // catch returns false.
                    Array.Copy(gammaData, 0, scanBdProp.RedGammaTable, 0, 512);
                    GammaFileCreator.WriteGammaTable(tempGammaFile, scanBdProp.RedGammaTable, true);
                }
                return true;
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                return false;
            }
        }

        /// <summary>
        /// Packs each int as two bytes, low byte first, and drops any bits above 16. For example,
        /// 0x1234 becomes 0x34, 0x12, so 256 inputs give 512 bytes. The inner i++ together with the
        /// loop's i++ advances the output index by two per value.
        /// </summary>
        public byte[] GetGammaTableValue2053(int[] gammaArray)
        {
            byte[] gammaTableData = new byte[gammaArray.Length * 2];
            for (int i = 0, j = 0; j < gammaArray.Length; i++, j++)
            {
                gammaTableData[i] = (byte)(gammaArray[j]);
                i++;
                gammaTableData[i] = (byte)(gammaArray[j] >> 8);
            }
            return gammaTableData;
        }


        /// <summary>
        /// ICND2055/ICN2065单独提取2055的Gamma表值
        /// </summary>
        /// <param name="scanBdProp"></param>
        /// <param name="gammaValue"></param>
        /// <param name="tempGammaFile"></param>
        /// <returns></returns>
        private bool Change2055GammaTo1(ref ScanBoardProperty scanBdProp, byte gammaValue, string tempGammaFile)
        {
            byte[] temp = new byte[512];
            try
            {
                if (string.IsNullOrEmpty(tempGammaFile))
                {
                    tempGammaFile = ConstValue.TEMP_GAMMA_FILE;
                }
                if (scanBdProp == null) return false;
                if (scanBdProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2055 || scanBdProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2065)
                {
                    // The 18-bit flag is cleared on the property before the 2055 table is
                    // generated.
                    scanBdProp.Enable18BitModel = false;
                    int[] gammaData;
                    // Generation uses the HD model setting from CorrectConfig. If it fails, false
                    // is returned and neither RedGammaTable nor the file is touched.
                    if (GammaFileCreator.Generate2055GammaTable(scanBdProp, gammaValue, out gammaData, false, CorrectConfig.Chip2055HDModel))
                    {
                        // The generated ints are converted to bytes. Only the first 512 are copied
                        // into RedGammaTable before the file is written.
                        temp = GammaTableInfo.GetGammaTableValue(gammaData);
                        Array.Copy(temp, 0, scanBdProp.RedGammaTable, 0, 512);
                        GammaFileCreator.WriteGammaTable(tempGammaFile, scanBdProp.RedGammaTable, true);
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch (Exception er)
            {
                Log.LogException(er);
                return false;
            }
        }

        #endregion
    }
}
