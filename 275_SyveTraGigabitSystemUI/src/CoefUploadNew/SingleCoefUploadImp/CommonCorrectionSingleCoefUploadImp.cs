/*
 * Packs common correction coefficients in one of three ways and sends the scan board commands
 * around a coefficient write. SYVOTIX groups nine 12-bit values into 16 bytes. When
 * correction-three is supported, the coefficients go through CorrectionFactorDecompression with
 * base and bit-shift pairs read from configuration. Any other case defers to the given compress
 * strategy. BeforeWriteCoefs starts an update on each board or port, can send the packed parameter
 * block, and selects the received coefficients. AfterWriteCoefs ends the load and, for a single
 * region, asks the board to save. FastWriteCoefs runs one step per coefficient byte: it draws the
 * step into a bitmap, sends SetCoefficienceFromDvi and waits for the AutoResetEvent on
 * FastSingleCoefUpload that SendCmdReadCoefficient's callback sets. It then checks the scanner
 * state and reports progress.
 */
using Nova.IO.Port;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.PollingScannerRegister;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefCompressStrategy;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadStrategy;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadStrategy.FastSingleCoefUploadStrategy;
using Nova.Lct.Framework.Common;
using Nova.Lct.Framework.Common.Config;
using Nova.Message.Common;
using Nova.Equipment.Protocol.TGProtocol;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System;

namespace SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadImp
{
    /// <summary>
    /// 常规矫正的单条矫正系数上传实现
    /// </summary>
    class CommonCorrectionSingleCoefUploadImp : ISingleCoefUploadImp
    {
        #region 加速补偿算法
        //旧校正补正算法
        int[] _data = new int[]{
            int.Parse(CorrectionConfig.GetSetting("CommonBase_c00")),int.Parse(CorrectionConfig.GetSetting("CommonBitShift_c00")),
            int.Parse(CorrectionConfig.GetSetting("CommonBase_c01")),int.Parse(CorrectionConfig.GetSetting("CommonBitShift_c01")),
            int.Parse(CorrectionConfig.GetSetting("CommonBase_c02")),int.Parse(CorrectionConfig.GetSetting("CommonBitShift_c02")),
            int.Parse(CorrectionConfig.GetSetting("CommonBase_c10")),int.Parse(CorrectionConfig.GetSetting("CommonBitShift_c10")),
            int.Parse(CorrectionConfig.GetSetting("CommonBase_c11")),int.Parse(CorrectionConfig.GetSetting("CommonBitShift_c11")),
            int.Parse(CorrectionConfig.GetSetting("CommonBase_c12")),int.Parse(CorrectionConfig.GetSetting("CommonBitShift_c12")),
            int.Parse(CorrectionConfig.GetSetting("CommonBase_c20")),int.Parse(CorrectionConfig.GetSetting("CommonBitShift_c20")),
            int.Parse(CorrectionConfig.GetSetting("CommonBase_c21")),int.Parse(CorrectionConfig.GetSetting("CommonBitShift_c21")),
            int.Parse(CorrectionConfig.GetSetting("CommonBase_c22")),int.Parse(CorrectionConfig.GetSetting("CommonBitShift_c22"))
        };
        #endregion
        /// <summary>
        /// Selects the packing path: SYVOTIX forces a fixed 16-byte coefficient size, its own byte
        /// layout and one of four base addresses.
        /// </summary>
        CustomType _customType = CustomType.NotCustom;
        /// <summary>
        /// 客户类型
        /// </summary>
        public CustomType CustomType
        {
            get
            {
                return _customType;
            }
            set
            {
                _customType = value;
            }
        }

        /// <summary>
        /// 常规模组显示屏写入系数前需要做的准备动作
        /// </summary>
        /// <param name="baseCoefUpload"></param>
        /// <param name="screenPortInfos"></param>
        /// <returns></returns>
        public virtual bool BeforeWriteCoefs(BaseSingleCoefUpload baseCoefUpload, List<ScreenPortAddrInfo> screenPortInfos, List<SelectedAreaCoefs> selectedAreaCoefs=null)
        {
            // Holds the result of the most recent send; each failure returns false at once, so the
            // remaining boards or ports are not touched.
            bool sendResult = false;
            // With selected areas, each board is addressed by its own connect index. Otherwise
            // every board on each port is reached through the broadcast address, and
            // screenPortInfos must then be non-null.
            if (selectedAreaCoefs != null)
            {
                for (int i = 0; i < selectedAreaCoefs.Count; i++)
                {
                    //存储一条系数之前的命令
                    if (!CorrectionGlobal.SetUpdateCorrectionCoefficientCmd(baseCoefUpload.ServerProxy, baseCoefUpload.CommPort, selectedAreaCoefs[i].ScanBdInfo, 5)) //通知扫描板管理器要更改缓存的校正系数数也 
                    {
                        return false;
                    }
                    // This branch tests the CorrectionGlobal.isSupportCorrectionThree flag, while
                    // the port branch below asks IsSupportNew(CorrectionCoefCompress3).
                    if (CorrectionGlobal.isSupportCorrectionThree)
                    {
                        // The parameter block is rebuilt from _data on every iteration; it has one
                        // byte per _data entry, so 18 bytes for the nine pairs.
                        byte[] comPressData = CommonCorrectionCommpressDatas();
                        sendResult = CorrectionGlobal.CommonSendCommand(baseCoefUpload.ServerProxy, baseCoefUpload.CommPort,
                            selectedAreaCoefs[i].ScanBdInfo.SenderIndex,
                             selectedAreaCoefs[i].ScanBdInfo.PortIndex, selectedAreaCoefs[i].ScanBdInfo.ConnectIndex,
                             0x02000413, "", comPressData);
                        if (!sendResult)
                        {
                            return false;
                        }

                    }
                    
                    // The single payload byte is 1 when correction-three is supported and 4
                    // otherwise; AfterWriteCoefs sends this same command with 0.
                    sendResult = CorrectionGlobal.CommonSendCommand(baseCoefUpload.ServerProxy, baseCoefUpload.CommPort,
                        selectedAreaCoefs[i].ScanBdInfo.SenderIndex,
                         selectedAreaCoefs[i].ScanBdInfo.PortIndex, selectedAreaCoefs[i].ScanBdInfo.ConnectIndex,
                         0x010000C2, "", new byte[] { (byte)(CorrectionGlobal.isSupportCorrectionThree?1:4) }); //通知扫描板使用接收到的校正系数 
                    if (!sendResult)
                    {
                        return false;
                    }
                }
            }
            else
            {
                // Port-wide path: the update command is addressed per port rather than per board.
                for (int i = 0; i < screenPortInfos.Count; i++)
                {
                    //存储一条系数之前的命令
                    if (!CorrectionGlobal.SetUpdateCorrectionCoefficientCmd(baseCoefUpload.ServerProxy, baseCoefUpload.CommPort, screenPortInfos[i], 5)) //通知扫描板管理器要更改缓存的校正系数数也 
                    {
                        return false;
                    }

                    if (CorrectionGlobal.IsSupportNew(ScannerFunctionList.CorrectionCoefCompress3))
                    {
                        byte[] comPressData = CommonCorrectionCommpressDatas();
                        sendResult = CorrectionGlobal.CommonSendCommand(baseCoefUpload.ServerProxy, baseCoefUpload.CommPort,
                            screenPortInfos[i].SenderIndex,
                            screenPortInfos[i].PortIndex, SyveTra.GigabitSystem.Common.SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                             0x02000413, "", comPressData);
                        if (!sendResult)
                        {
                            return false;
                        }

                    }
                    // Unlike the selected-area branch, the port branch always sends payload byte
                    // 1.
                    sendResult = CorrectionGlobal.CommonSendCommand(baseCoefUpload.ServerProxy, baseCoefUpload.CommPort,
                        screenPortInfos[i].SenderIndex,
                        screenPortInfos[i].PortIndex, SyveTra.GigabitSystem.Common.SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                        0x010000C2, "", new byte[] { 1 }); //通知扫描板使用接收到的校正系数 
                    if (!sendResult)
                    {
                        return false;
                    }

                }
            }
            // Runs only after every board or port has been prepared successfully, before true is
            // returned.
            CustomTransform.Delay(100, 5);
            return true;
        }

        /// <summary>
        /// 常规模组显示屏写完系数需要做的善后动作
        /// </summary>
        /// <param name="baseCoefUpload"></param>
        /// <param name="scanBoardRegionInfo"></param>
        /// <returns></returns>
        public virtual bool AfterWriteCoefs(BaseSingleCoefUpload baseCoefUpload, ScanBoardRegionInfo scanBoardRegionInfo)
        {
            //结束加载
            if (!CorrectionGlobal.SetUpdateCorrectionCoefficientCmd(baseCoefUpload.ServerProxy, baseCoefUpload.CommPort, scanBoardRegionInfo, 0)) //通知扫描板管理器系数加载结束 
            {
                // If ending the load fails, the save-to-EEPROM command below is never sent.
                return false;
            }

            //将校正系数保存到EEPROM
            if (!CorrectionGlobal.CommonSendCommand(baseCoefUpload.ServerProxy, baseCoefUpload.CommPort, scanBoardRegionInfo.SenderIndex,
                    scanBoardRegionInfo.PortIndex, scanBoardRegionInfo.ConnectIndex,
                    0x010000C2, "", new byte[1])) //通知扫描板写入校正系数
            {
                // The payload is one zero byte, where BeforeWriteCoefs sends 1 or 4 with the same
                // command.
                return false;
            }
            return true;
        }

        /// <summary>
        /// 常规模组显示屏写完系数需要做的善后动作
        /// </summary>
        /// <param name="baseCoefUpload"></param>
        /// <param name="screenPortInfos"></param>
        /// <returns></returns>
        public virtual bool AfterWriteCoefs(BaseSingleCoefUpload baseCoefUpload, List<ScreenPortAddrInfo> screenPortInfos, List<SelectedAreaCoefs> selectedAreaCoefs=null)
        {
            // Only ends loading on each port. No save command is sent, selectedAreaCoefs is
            // ignored, and the loop stops at the first failure.
            for (int i = 0; i < screenPortInfos.Count; i++)
            {
                //结束加载
                if (!CorrectionGlobal.SetUpdateCorrectionCoefficientCmd(baseCoefUpload.ServerProxy, baseCoefUpload.CommPort, screenPortInfos[i], 0)) //通知扫描板管理器系数加载结束 
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Packs each (base, shift) pair from _data into two bytes: the low 8 bits of the base,
        /// then base bits 8–11 in the low nibble and the low two bits of the shift in bits 4–5.
        /// Example: base 0x1A3 and shift 2 give 0xA3 and 0x21. Higher base bits and shift values
        /// above 3 are dropped.
        /// </summary>
        public virtual byte[] CommonCorrectionCommpressDatas()
        {
            byte[] _array = new byte[_data.Length];
            // Steps by two over the pairs, so _data must have an even length, which the 18
            // configured entries give.
            for (int i = 0; i < _data.Length; i += 2)
            {
                _array[i] = (byte)(_data[i] & 0xff);
                _array[i + 1] = (byte)(((_data[i + 0] & 0xf00) >> 8) | ((_data[i + 1] & 3) << 4));
            }
            return _array;
        }

        /// <summary>
        /// 获得系数大小
        /// </summary>
        /// <param name="compressStrategy"></param>
        /// <param name="nowUploadIndexForCompsite"></param>
        /// <returns></returns>
        public virtual int GetCoefSize(ISingleCoefCompressStrategy compressStrategy, byte nowUploadIndexForCompsite = 0)
        {
            // Each SYVOTIX pixel packs nine 12-bit values into 16 bytes.
            if (_customType == CustomType.SYVOTIX)
            {
                return 16;
            }
            // For every other custom type the size is decided by the compress strategy for this
            // composite index.
            return compressStrategy.GetCoefSize(_customType, nowUploadIndexForCompsite);
        }

        /// <summary>
        /// Nine ushort coefficients per pixel; the SYVOTIX packing walks the input in steps of this
        /// size.
        /// </summary>
        public virtual int GetWidthRate()
        {
            return 9;
        }

        /// <summary>
        /// 将系数经过各种映射算法转换成方便发送到屏体的矫正系数
        /// </summary>
        /// <param name="compressStrategy"></param>
        /// <param name="coefArray"></param>
        /// <returns>传出的系数矩阵，由相应客户的发送系数方法直接发送出去</returns>
        public virtual byte[] CoefTransformHandle(ISingleCoefCompressStrategy compressStrategy, ushort[] coefArray, byte nowUploadIndexForCompsite = 0)
        {
            // The SYVOTIX check comes first, so the correction-three branch never applies to
            // SYVOTIX.
            if (_customType == CustomType.SYVOTIX)
            {
                // One 16-byte group per nine input values. Example: 18 ushorts give 2 pixels and
                // 32 bytes; any leftover values beyond a multiple of nine are not packed.
                byte[] temp = new byte[(coefArray.Length / GetWidthRate()) * GetCoefSize(compressStrategy, nowUploadIndexForCompsite)];
                // i advances 16 times inside the body and j moves nine values per pixel, so the
                // loop ends exactly when temp is full.
                for (int i = 0, j = 0; i < temp.Length; j = j + GetWidthRate())
                {
                    // Layout per pixel: low bytes of v0–v2, then v1's high nibble over v0's high
                    // nibble, then v2's high nibble; the same for v3–v5; then low bytes of v6–v8
                    // and their high nibbles one per byte. Example: 0x123, 0x456, 0x789 give 0x23,
                    // 0x56, 0x89, 0x41, 0x07. Bits above 12 are lost.
                    temp[i++] = (byte)(coefArray[j + 0] & 0xff);
                    temp[i++] = (byte)(coefArray[j + 1] & 0xff);
                    temp[i++] = (byte)(coefArray[j + 2] & 0xff);
                    temp[i++] = (byte)(((coefArray[j + 1] & 0xf00) >> 4) | ((coefArray[j + 0] & 0xf00) >> 8));
                    temp[i++] = (byte)((coefArray[j + 2] & 0xf00) >> 8);
                    temp[i++] = (byte)(coefArray[j + 3] & 0xff);
                    temp[i++] = (byte)(coefArray[j + 4] & 0xff);
                    temp[i++] = (byte)(coefArray[j + 5] & 0xff);
                    temp[i++] = (byte)(((coefArray[j + 4] & 0xf00) >> 4) | ((coefArray[j + 3] & 0xf00) >> 8));
                    temp[i++] = (byte)((coefArray[j + 5] & 0xf00) >> 8);
                    temp[i++] = (byte)(coefArray[j + 6] & 0xff);
                    temp[i++] = (byte)(coefArray[j + 7] & 0xff);
                    temp[i++] = (byte)(coefArray[j + 8] & 0xff);
                    temp[i++] = (byte)((coefArray[j + 6] & 0xf00) >> 8);
                    temp[i++] = (byte)((coefArray[j + 7] & 0xf00) >> 8);
                    temp[i++] = (byte)((coefArray[j + 8] & 0xf00) >> 8);
                }
                return temp;
            }
            else if (CorrectionGlobal.isSupportCorrectionThree)//加速3 
            {
                // Correction-three path: the size of the output is decided by
                // CorrectionDataCompressCommon, not by GetCoefSize.
                CorrectionAlgorithm.CorrectionFactorDecompression compress = new CorrectionAlgorithm.CorrectionFactorDecompression();
                int[] parm1 = new int[_data.Length / 2];
                int[] parm2 = new int[_data.Length / 2];
                int index1 = 0;
                int index2 = 0;
                byte[] outdata;
                for (int i = 0; i < _data.Length; i++)
                {
                   
                    // Even indices of _data are bases and odd indices are bit shifts, giving two
                    // parallel arrays of nine entries each.
                    if (i % 2 == 0)
                        parm1[index1++] = _data[i];
                    else
                        parm2[index2++] = _data[i];
                }
               
                compress.CorrectionDataCompressCommon(coefArray, out outdata, parm1, parm2);
                return outdata;
            }
            else
            {
                // Any other case leaves the packing to the strategy, which is given the custom
                // type and composite index.
                return compressStrategy.CoefTransformHandle(_customType, coefArray, nowUploadIndexForCompsite);
            }
        }

        #region 下面的一些接口都是在上传系数位置不一致时生效，所以对于常规模组显示屏来说可以不管
        public virtual StableSingleCoefUploadStrategyType GetStableSingleCoefUploadStrategyType(BaseSingleCoefUpload baseCoefUpload, ILEDDisplayInfo lEDDisplay)
        {
            // SpeedUp only when the scanner reports UpLoadCorrectionCofeSpeedUp support.
            return CorrectionGlobal.IsSupportNew(ScannerFunctionList.UpLoadCorrectionCofeSpeedUp) ? StableSingleCoefUploadStrategyType.SpeedUp : StableSingleCoefUploadStrategyType.Common;
        }

        public virtual SingleCoefCompressStrategyType GetStableSingleCoefCompressStrategyType(BaseSingleCoefUpload baseCoefUpload,ILEDDisplayInfo lEDDisplay)
        {
            // Converts by enum name, so the compress enum needs members named like the upload
            // strategy types.
            return CommonHelper.GetEnum<SingleCoefCompressStrategyType>(GetStableSingleCoefUploadStrategyType(baseCoefUpload, lEDDisplay).ToString());
        }

        public virtual SingleCoefCompressStrategyType GetFastSingleCoefCompressStrategyType(BaseSingleCoefUpload baseCoefUpload, ILEDDisplayInfo lEDDisplay)
        {
            // The fast path always uses Common compression, whatever the scanner supports.
            return SingleCoefCompressStrategyType.Common;
        }

        public virtual int GetCoefsBaseAddr(ISingleCoefUploadStrategy uploadStrategy, byte nowUploadIndexForCompsite = 0)
        {
            // NotCustom picks its address from correction-three support. SYVOTIX picks one of four
            // addresses by composite index, and an index above 3 throws IndexOutOfRangeException.
            // Any other custom type gets -1.
            switch (_customType)
            {
                case CustomType.NotCustom:
                    return CorrectionGlobal.isSupportCorrectionThree ? 0x2B000000 : 0x07000000;
                case CustomType.SYVOTIX:
                    int[] baseAddrs = new int[] { 0x2F000000, 0x2F800000, 0x31000000, 0x31800000 };
                    return baseAddrs[nowUploadIndexForCompsite];
            }
            return -1;
        }

        public virtual int GetExtraRate()
        {
            return 1;
        }

        /// <summary>
        /// Sends SetCoefficienceFromDvi for this step to every board on each port through the
        /// broadcast address. baseCoefUpload must be a FastSingleCoefUpload, since the callback
        /// casts it to reach the AutoResetEvent.
        /// </summary>
        public virtual void SendCmdReadCoefficient(BaseSingleCoefUpload baseCoefUpload, ILEDDisplayInfo ledDisplay, int step = 0)
        {
            List<ScreenPortAddrInfo> screenPortAddrInfos;
            ledDisplay.GetScreenPortAddrInfo(out screenPortAddrInfos);
            // A null port list sends nothing, so the event is never set and a waiting
            // FastWriteCoefs runs into its timeout.
            if (screenPortAddrInfos != null)
            {
                for (int i = 0; i < screenPortAddrInfos.Count; i++)
                {
                    CompletePackageRequestEventHandler handler = null;
                    // Only the last port's request gets a callback. The event therefore signals
                    // success of the last request only, and earlier ports are not confirmed.
                    if (i == screenPortAddrInfos.Count - 1)//添加回调函数，用于判断界面读取校正系数结束的标识
                    {
                        handler = (sender, e) =>
                        {
                            if (e.Request.AckCode == AckResults.OK.GetHashCode()
                                && e.Request.CommResult == CommResults.OK
                                && e.Request.PackResult == PackageResults.ok)
                            {
                                (baseCoefUpload as FastSingleCoefUpload).AutoResetEvent.Set();
                            }
                        };
                        
                    }

                    PackageRequestWriteData request = TGProtocolParser.SetCoefficienceFromDvi(baseCoefUpload.CommPort, screenPortAddrInfos[i].SenderIndex,
                        screenPortAddrInfos[i].PortIndex,
                        SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetCoefficienceFromDvi", false, step, null, handler);
                    request.Reserved2 = 9;//模组显示屏CmdId = 9;否则就走100接口
                    baseCoefUpload.ServerProxy.SendRequestWriteData(request);
                    // Paces the requests between ports.
                    CustomTransform.Delay(50, 1);
                }
            }
        }

        /// <summary>
        /// 判断是否使用扩展屏功能，如果使用，取主屏分辨率大小
        /// </summary>
        /// <param name="isUseExtend"></param>
        /// <returns></returns>
        private Size GetPrimarySize(bool isUseExtend)
        {
            // With an extended screen the LED screen's desktop position is offset by the primary
            // screen's size; otherwise the offset is zero.
            if (isUseExtend)
            {
                return Screen.PrimaryScreen.Bounds.Size;
            }
            else
            {
                return new Size(0, 0);
            }
        }
        #region 跳转自动校正专用
        /// <summary>
        /// 快速系数写入，针对这种情况，屏体要发送屏体编号，对应的相应走位，是否正确等
        /// </summary>
        /// <param name="baseSingleCoefUpload"></param>
        /// <param name="singleCoefUploadStrategy"></param>
        /// <param name="coef"></param>
        /// <param name="singleCoefCompressStrategy"></param>
        public virtual void FastWriteCoefs(BaseSingleCoefUpload baseSingleCoefUpload, ISingleCoefUploadStrategy singleCoefUploadStrategy,
            BaseCoef coef, ISingleCoefCompressStrategy singleCoefCompressStrategy)
        {
            ILEDDisplayInfo _lEDDisplay = coef.LedScreenInfo.lEDDisplayInfo;
            Size _primarySize = GetPrimarySize(baseSingleCoefUpload.IsUseExtendScreen);

            Point _position = _lEDDisplay.GetScreenPosition();//显示屏在桌面的位置
            // The X offset is the primary width, or 0 when the extended screen is not used.
            _position.X = _position.X + _primarySize.Width;
            Size _screenSize = _lEDDisplay.GetScreenSize();//显示屏分辨率

            bool result = true;
            // Waits before any configuration is read or any step is drawn.
            CustomTransform.Delay(1000, 20);
            int changeTime;//屏改变时间=底层屏延时+快速发送底数时间
            int writeWaitTimeOut = 0;//屏发送寄存器的等待时间
            int dviCorrectScreenChangeTime = 0;
            string correctScreenChangeTimeBase = ConfigurationManager.AppSettings["DVI_CorrectScreenChangeTime"];
            // Defaults to 450 ms when the setting is missing or not a number.
            if (!int.TryParse(correctScreenChangeTimeBase, out dviCorrectScreenChangeTime))
            {
                dviCorrectScreenChangeTime = 450;
            }
            // Reads the same DVI_CorrectScreenChangeTime setting as the line above, so when it is
            // set, the write wait equals the screen change time; only when parsing fails does it
            // fall back to 100 ms.
            if (!int.TryParse(correctScreenChangeTimeBase, out writeWaitTimeOut))
            {
                writeWaitTimeOut = 100;
            }

            //刷屏延时时间=Max(该LED屏最大扫描卡面积,DVI段阀值)* DVI底数 / DVI段阀值长度差
            if (DelayTimeOperation.ConfigOperation._delayTimeList != null)
            {
                // With a delay table loaded, the time is looked up by the screen's largest scan
                // card area.
                changeTime = DelayTimeOperation.ConfigOperation.GetDelayTimeInfo
                    (DelayTimeOperation.ConfigOperation._delayTimeList, "DVI_CorrecteScreenTimeBase", _lEDDisplay.GetScreenMaxScanCardArea());
            }
            else
            {
                string correctScreenBase = ConfigurationManager.AppSettings["DVI_CorrecteScreenTimeBase"];
                int dviCorrecteScreenTimeBase = 0;
                if (!int.TryParse(correctScreenBase, out dviCorrecteScreenTimeBase))//将"DVI_CorrecteScreenTimeBase"的数转到dviCorrecteScreenTimeBase
                {
                    dviCorrecteScreenTimeBase = 410;//如果没有找到，那么赋默认值.

                }
                if (_lEDDisplay != null)
                {
                    // Integer maths from left to right: an area of 65536 with base 410 gives 65536
                    // × 410 / 32 / 32 = 26240.
                    changeTime = _lEDDisplay.GetScreenMaxScanCardArea() * dviCorrecteScreenTimeBase / 32 / 32;
                }
                else
                {
                    changeTime = 23000;
                }
            }

            // Screenshots are saved only when this setting is exactly "true" or "True".
            string correctScreenSavePictrue = ConfigurationManager.AppSettings["DVI_CorrectScreenSavePictrue"];

            CustomTransform.Delay(writeWaitTimeOut, 10);
            // Signalled by the continuation of the scanner-state check, so the loop can wait for
            // that asynchronous result.
            AutoResetEvent locker = new AutoResetEvent(false);

            //通知首个显示屏UI界面系数写入开始，主要是向用户界面发送进度显示
            float increment = 100f / this.GetCoefSize(singleCoefCompressStrategy, 0);

            // The accessor is created once and kept on the FastSingleCoefUpload for later calls.
            if ((baseSingleCoefUpload as FastSingleCoefUpload).ScannerRegisterAcc == null)
            {
                (baseSingleCoefUpload as FastSingleCoefUpload).ScannerRegisterAcc = new PollingScannerRegisterAccessor(baseSingleCoefUpload.ServerProxy);
            }
            // One step per coefficient byte; for SYVOTIX that is 16 steps at 6.25 percent each, so
            // after index 2 the reported value is (int)18.75 = 18.
            for (int index = 0; index < GetCoefSize(singleCoefCompressStrategy, 0); index++)
            {
                

                //将系数按步长写入图片
                Bitmap _bmp = (baseSingleCoefUpload as FastSingleCoefUpload).CurrentBmp;
                (singleCoefUploadStrategy as SyncFastSingleCoefUploadStrategy).SetCoefficientToBmp(baseSingleCoefUpload, ref _bmp, coef, this, singleCoefCompressStrategy, (byte)index);
                (baseSingleCoefUpload as FastSingleCoefUpload).CurrentBmp = _bmp;
                //更新显示界面
                (singleCoefUploadStrategy as SyncFastSingleCoefUploadStrategy).RePaintWriteCoefficientFrm(baseSingleCoefUpload);
                // Gives the screen time to show the redrawn bitmap before the boards are asked to
                // read it.
                CustomTransform.Delay(dviCorrectScreenChangeTime, 2);

                (baseSingleCoefUpload as FastSingleCoefUpload).AutoResetEvent.Reset();
                // The event was reset just before this call, so a signal left over from an earlier
                // step cannot be taken as this step's completion.
                SendCmdReadCoefficient(baseSingleCoefUpload, _lEDDisplay, index);
                // If the last port's request has not succeeded within 9 seconds, the upload stops
                // without reporting further progress.
                if (!(baseSingleCoefUpload as FastSingleCoefUpload).AutoResetEvent.WaitOne(9000, true))
                {
                    result = false;
                    return;
                }
                // Cleared so that only the scanner check for this step can release the wait below.
                locker.Reset();
                //保存图片用于分析
                if (correctScreenSavePictrue == "true" || correctScreenSavePictrue == "True")
                {
                    // Each step is saved as its index plus ".bmp" under the start-up folder,
                    // replacing any file with the same name.
                    string imageTempFile = System.Windows.Forms.Application.StartupPath + "\\ImageTempFile";
                    if (!Directory.Exists(imageTempFile))
                    {
                        Directory.CreateDirectory(imageTempFile);
                    }
                    // The Bitmap and Graphics here are disposed after each saved step.
                    using (Image ig = new Bitmap(_screenSize.Width, _screenSize.Height))
                    using (Graphics og = Graphics.FromImage(ig))
                    {
                        // Captures the LED screen's area of the desktop at its offset position, at
                        // the screen's resolution.
                        og.CopyFromScreen(_position, new Point(0, 0), new Size(_screenSize.Width, _screenSize.Height));
                        ig.Save(imageTempFile + "\\" + index.ToString() + ".bmp", ImageFormat.Bmp);
                    }
                }


                (baseSingleCoefUpload as FastSingleCoefUpload).ScannerRegisterAcc.CheckOneScreenScannerState(baseSingleCoefUpload.CommPort, 9, 200, 50, _lEDDisplay).Then((r) =>
                {
                    // result reflects only whether the scanner state check returned Success.
                    result = r == CheckResult.Success;
                    locker.Set();
                });
                // Stops the upload if the state check does not finish within 25 seconds.
                if (!locker.WaitOne(25000, false))
                {
                    return;
                }
                CustomTransform.Delay(500, 2);
                // A failed scanner check ends the upload before progress for this step is
                // reported.
                if (!result)
                {
                    return;
                }
                // Progress is cumulative, based on the number of completed steps.
                baseSingleCoefUpload.OnCoefUploadPercentChanged(this, new CoefUploadPercentChangedEventArgs((int)(increment * (index + 1))));
            }
        }

        public virtual void GetSpecifiedStepPointColor(ISingleCoefCompressStrategy singleCoefCompressStrategy, ushort[] coefficient, Point position, Size areaSize, out Color color, byte step = 0)
        {
            // Passes this instance so the strategy can use its custom type and sizes.
            singleCoefCompressStrategy.GetSpecifiedStepPointColor(this, coefficient, position, areaSize, out color, step);
        }

        public virtual void GetSpecifiedStepPointColorEx(ISingleCoefCompressStrategy singleCoefCompressStrategy, ushort[] coefficient, Point position, Size areaSize, out ushort color, byte step = 0)
        {
            singleCoefCompressStrategy.GetSpecifiedStepPointColorEx(this, coefficient, position, areaSize, out color, step);
        }

        /// <summary>
        /// 指定步长的像素是否是空步长的
        /// </summary>
        /// <param name="singleCoefCompressStrategy"></param>
        /// <param name="step"></param>
        /// <returns></returns>
        public virtual bool IsEmptyStep(ISingleCoefCompressStrategy singleCoefCompressStrategy, int step)
        {
            // Decided entirely by the compress strategy.
            return singleCoefCompressStrategy.IsEmptyStep(step);
        }
        #endregion
        #endregion

        public virtual bool AfterWriteCoefs(BaseSingleCoefUpload baseCoefUpload, ScanBoardRegionInfo scanBoardRegionInfo, SelectedAreaCoefs selectedAreaCoefs = null)
        {
            // selectedAreaCoefs is ignored; the single-region save sequence runs.
            return AfterWriteCoefs(baseCoefUpload, scanBoardRegionInfo);
        }

        public virtual void FastWriteCoefsEx(BaseSingleCoefUpload baseSingleCoefUpload, ISingleCoefUploadStrategy singleCoefUploadStrategy, BaseCoef coef, ISingleCoefCompressStrategy singleCoefCompressStrategy)
        {
            // Always throws, so the extended fast write is not available for common correction.
            throw new NotSupportedException();
        }
    }
}
