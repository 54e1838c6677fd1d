/*
 * Handles low-luminance coefficients, which keep only three of every nine input coefficients per
 * pixel: positions 0, 4 and 8 serve as R, G and B. It writes these as four-value records at a
 * fixed base address and ignores the compress strategy. Before a write it asks each selected scan
 * board area to reload from SPI flash, and after a write it sends no command for a region. The
 * fast path paints one bitmap, sends SetCoefficienceFromDviCommon on each port, waits a fixed time
 * and reports 100 percent. Record width follows ConstValue.CorrectionCoefsBitLength: 16 doubles
 * each value to two bytes, while 6 scales each value into the top six bits.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefCompressStrategy;
using SyveTra.GigabitSystem.UI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using Nova.Message.Common;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefUploadStrategy;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefUploadStrategy.FastSingleCoefUploadStrategy;
using Nova.Lct.Framework.Common;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefUploadImp
{
    /// <summary>
    /// 实现亮度校正系数上传接口的实现
    /// </summary>
    class LowLumCorrectionSingleCoefUploadImp : ISingleCoefUploadImp
    {
        private CustomType _customType = CustomType.NotCustom;
        public CustomType CustomType { get { return _customType; } set { _customType = value; } }
        /// <summary>
        /// Four values per pixel (R, G, B and R again) before GetExtraRate is applied; the strategy
        /// argument is ignored, which is why this class passes null to it.
        /// </summary>
        public int GetCoefSize(SingleCoefCompressStrategy.ISingleCoefCompressStrategy compressStrategy, byte nowUploadIndexForCompsite = 0)
        {
            return 4;
        }

        public bool AfterWriteCoefs(BaseSingleCoefUpload baseCoefUpload, ScanBoardRegionInfo scanBoardRegionInfo)
        {
            return true;
        }

        public bool BeforeWriteCoefs(BaseSingleCoefUpload baseCoefUpload, List<ScreenPortAddrInfo> screenPortInfos, List<SelectedAreaCoefs> selectedAreaCoefs = null)
        {
            // The reload runs only when selectedAreaCoefs is given, because ReloadLowLumCoef calls
            // ForEach on it.
            if (selectedAreaCoefs != null)
            {
                ReloadLowLumCoef(baseCoefUpload, selectedAreaCoefs);
            }
            return true;
        }

        /// <summary>
        /// Sends the reload request for each area one after another and sleeps width*height/256
        /// milliseconds after each one; for example, a 256x128 area waits 128 ms.
        /// </summary>
        private void ReloadLowLumCoef(BaseSingleCoefUpload baseCoefUpload, List<SelectedAreaCoefs> selectedAreaCoefsList)
        {
            selectedAreaCoefsList.ForEach((area) =>
            {
                PackageRequestWriteData pack = TGProtocolParser.SetCoefficientReloadFromSpiFlash(baseCoefUpload.CommPort,
                                                                                                 area.ScanBdInfo.SenderIndex,
                                                                                                 area.ScanBdInfo.PortIndex,
                                                                                                 area.ScanBdInfo.ConnectIndex,
                                                                                                 CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                                 "",
                                                                                                 false,
                                                                                                 5,
                                                                                                 null,
                                                                                                 null);
                baseCoefUpload.ServerProxy.SendRequestWriteData(pack);
                Thread.Sleep(area.ScanBdInfo.Width * area.ScanBdInfo.Height / 256);
            });
        }

        public int GetWidthRate()
        {
            return 9;
        }

        /// <summary>
        /// Always returns the bytes from SoftCoefsToHWCoefs; when the input length is not a
        /// multiple of 9 that method fails and null is returned.
        /// </summary>
        public byte[] CoefTransformHandle(SingleCoefCompressStrategy.ISingleCoefCompressStrategy compressStrategyy, ushort[] coefArray, byte nowUploadIndexForCompsite = 0)
        {
            byte[] output;
            SoftCoefsToHWCoefs(coefArray, out output, ConstValue.CorrectionCoefsBitLength == 16);
            return output;
        }

        /// <summary>
        /// The output size is rows * 4 * GetExtraRate. is16Bit must agree with GetExtraRate, since
        /// both follow CorrectionCoefsBitLength == 16, or the writes and the array size disagree.
        /// </summary>
        private bool SoftCoefsToHWCoefs(UInt16[] coefsUInt16, out byte[] coefs, bool is16Bit = false)
        {
            coefs = null;
            if ((coefsUInt16.Length % GetWidthRate()) != 0)
            {
                return false;
            }
            // For example, 18 coefficients give 2 rows, so 8 bytes at 6 or 8 bits and 16 bytes at
            // 16 bits.
            int row = coefsUInt16.Length / GetWidthRate();   //行数
            coefs = new byte[row * GetCoefSize(null) * GetExtraRate()];

            int currCoefsUInt16Index = 0;      //当前读入点
            int currCoefsIndex = 0;                //当前写入点

            // 6-bit mode keeps the low 6 bits and shifts them to the top of the byte, so 0x3F
            // becomes 0xFC and 0x01 becomes 0x04; is16Bit is not read in this branch.
            if (ConstValue.CorrectionCoefsBitLength == 6)
            {
                for (int j = 0; j < row; j++)
                {
                    coefs[currCoefsIndex] = (byte)((coefsUInt16[currCoefsUInt16Index + 0] & 0x3F) << 2);//R
                    coefs[currCoefsIndex + 1] = (byte)((coefsUInt16[currCoefsUInt16Index + 4] & 0x3F) << 2);  //G
                    coefs[currCoefsIndex + 2] = (byte)((coefsUInt16[currCoefsUInt16Index + 8] & 0x3F) << 2);  //B
                    coefs[currCoefsIndex + 3] = coefs[currCoefsIndex + 0];  //rgain
                    currCoefsIndex += GetCoefSize(null);
                    currCoefsUInt16Index += GetWidthRate();
                }
            }
            else
            {
                // Any other bit length writes the low byte of each value, followed by its high
                // byte when is16Bit is set. For example, R = 0x1234 writes 0x34 then 0x12 in
                // 16-bit mode, and only 0x34 otherwise.
                for (int j = 0; j < row; j++)
                {
                    byte R_low = (byte)(coefsUInt16[currCoefsUInt16Index]);
                    byte R_high = (byte)((coefsUInt16[currCoefsUInt16Index]) >> 8);
                    byte G_low = (byte)(coefsUInt16[currCoefsUInt16Index + 4]);
                    byte G_high = (byte)((coefsUInt16[currCoefsUInt16Index + 4]) >> 8);
                    byte B_low = (byte)(coefsUInt16[currCoefsUInt16Index + 8]);
                    byte B_high = (byte)((coefsUInt16[currCoefsUInt16Index + 8]) >> 8);
                    coefs[currCoefsIndex++] = R_low;    //R
                    if (is16Bit) { coefs[currCoefsIndex++] = R_high; }
                    coefs[currCoefsIndex++] = G_low;    //G
                    if (is16Bit) { coefs[currCoefsIndex++] = G_high; }
                    coefs[currCoefsIndex++] = B_low;       //B
                    if (is16Bit) { coefs[currCoefsIndex++] = B_high; }
                    coefs[currCoefsIndex++] = R_low;       //rgain
                    if (is16Bit) { coefs[currCoefsIndex++] = R_high; }
                    // Only the read index moves on here; the post-increments above already moved
                    // the write index.
                    currCoefsUInt16Index += GetWidthRate();
                }
            }
            return true;
        }

        /// <summary>
        /// Same address for every layer index and strategy.
        /// </summary>
        public int GetCoefsBaseAddr(SingleCoefUploadStrategy.ISingleCoefUploadStrategy uploadStrategy, byte layerIndex = 0)
        {
            return 0x27000000;
        }

        public int GetExtraRate()
        {
            // Two bytes per value only for 16-bit coefficients; SoftCoefsToHWCoefs uses this in
            // its output size.
            return (ConstValue.CorrectionCoefsBitLength == 16) ? 2 : 1;
        }

        public StableSingleCoefUploadStrategyType GetStableSingleCoefUploadStrategyType(BaseSingleCoefUpload baseCoefUpload, ILEDDisplayInfo lEDDisplay)
        {
            // Always Common, so both compress type getters resolve to the compress type named
            // Common.
            return StableSingleCoefUploadStrategyType.Common;
        }

        public SingleCoefCompressStrategyType GetStableSingleCoefCompressStrategyType(BaseSingleCoefUpload baseCoefUpload, ILEDDisplayInfo lEDDisplay)
        {
            return CommonHelper.GetEnum<SingleCoefCompressStrategyType>(GetStableSingleCoefUploadStrategyType(baseCoefUpload, lEDDisplay).ToString());
        }

        public SingleCoefCompressStrategyType GetFastSingleCoefCompressStrategyType(BaseSingleCoefUpload baseCoefUpload, ILEDDisplayInfo lEDDisplay)
        {
            return GetStableSingleCoefCompressStrategyType(baseCoefUpload, lEDDisplay);
        }

        public bool AfterWriteCoefs(BaseSingleCoefUpload baseCoefUpload, List<ScreenPortAddrInfo> screenPortInfos, List<SelectedAreaCoefs> selectedAreaCoefs = null)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Unlike the common implementation, this sends no step and attaches no completion handler,
        /// so the caller cannot wait on a reply. It also sends to every port with no pause between
        /// them.
        /// </summary>
        private void SendCmdReadCoefficient(BaseSingleCoefUpload baseSingleCoefUpload, ILEDDisplayInfo ledDisplay)
        {
            List<ScreenPortAddrInfo> screenPortAddrInfoList = null;
            ledDisplay.GetScreenPortAddrInfo(out screenPortAddrInfoList);
            if (screenPortAddrInfoList != null)
            {
                for (int i = 0; i < screenPortAddrInfoList.Count; i++)
                {
                    PackageRequestWriteData packageWrite = TGProtocolParser.SetCoefficienceFromDviCommon(baseSingleCoefUpload.CommPort,
                                                                                                         screenPortAddrInfoList[i].SenderIndex,
                                                                                                         screenPortAddrInfoList[i].PortIndex,
                                                                                                         SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                                                         CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                                         "SetCoefficienceFromDviCommon",
                                                                                                         false,
                                                                                                         null,
                                                                                                         null);
                    packageWrite.Reserved2 = 9;
                    baseSingleCoefUpload.ServerProxy.SendRequestWriteData(packageWrite);
                }
            }
        }

        public void GetSpecifiedStepPointColor(SingleCoefCompressStrategy.ISingleCoefCompressStrategy singleCoefCompressStrategy, ushort[] coefficient, Point position, Size areaSize, out Color color, byte step = 0)
        {
            // Finds the pixel's first coefficient: position (2,1) in an area 10 wide gives
            // (1*10+2)*9 = 108, and R, G and B come from indices 108, 112 and 116.
            int coefPoint = (position.Y * areaSize.Width + position.X) * GetWidthRate();
            int coefStep = 0;
            ushort tempCoefUShort;
            tempCoefUShort = coefficient[coefPoint + coefStep];
            // Uses the same 6-bit scaling as SoftCoefsToHWCoefs whatever CorrectionCoefsBitLength
            // is, and step is not read.
            byte rR = (byte)((tempCoefUShort & 0x3F) << 2);
            coefStep = 4;
            tempCoefUShort = coefficient[coefPoint + coefStep];
            byte rG = (byte)((tempCoefUShort & 0x3F) << 2);
            coefStep = 8;
            tempCoefUShort = coefficient[coefPoint + coefStep];
            byte rB = (byte)((tempCoefUShort & 0x3F) << 2);
            color = Color.FromArgb(rR, rG, rB);
        }

        /// <summary>
        /// Paints only step 0, sends the read command, then waits a fixed 10000 before reporting
        /// 100 percent. No reply is checked, so the report does not show that the cards took the
        /// data. Like the common implementation, it requires FastSingleCoefUpload and
        /// SyncFastSingleCoefUploadStrategy instances.
        /// </summary>
        public void FastWriteCoefs(BaseSingleCoefUpload baseSingleCoefUpload,
                                   SingleCoefUploadStrategy.ISingleCoefUploadStrategy singleCoefUploadStrategy,
                                   BaseCoef coef,
                                   SingleCoefCompressStrategy.ISingleCoefCompressStrategy singleCoefCompressStrategy)
        {
            ILEDDisplayInfo ledDisplay = coef.LedScreenInfo.lEDDisplayInfo;
            CustomTransform.Delay(1000, 20);
            Bitmap output = (baseSingleCoefUpload as FastSingleCoefUpload).CurrentBmp;
            (singleCoefUploadStrategy as SyncFastSingleCoefUploadStrategy).SetCoefficientToBmp(baseSingleCoefUpload, ref output, coef, this, singleCoefCompressStrategy, 0);
            //快速校正中缓存最新的发送图片
            (baseSingleCoefUpload as FastSingleCoefUpload).CurrentBmp = output;
            (singleCoefUploadStrategy as SyncFastSingleCoefUploadStrategy).RePaintWriteCoefficientFrm(baseSingleCoefUpload);
            CustomTransform.Delay(450, 10);
            SendCmdReadCoefficient(baseSingleCoefUpload, ledDisplay);
            CustomTransform.Delay(10000, 10);
            baseSingleCoefUpload.OnCoefUploadPercentChanged(this, new CoefUploadPercentChangedEventArgs(100));
        }

        public void FastWriteCoefsEx(BaseSingleCoefUpload baseSingleCoefUpload, SingleCoefUploadStrategy.ISingleCoefUploadStrategy singleCoefUploadStrategy, BaseCoef coef, SingleCoefCompressStrategy.ISingleCoefCompressStrategy singleCoefCompressStrategy)
        {
            throw new NotSupportedException();
        }

        public void GetSpecifiedStepPointColorEx(SingleCoefCompressStrategy.ISingleCoefCompressStrategy singleCoefCompressStrategy, ushort[] coefficient, Point position, Size areaSize, out Color color, byte step = 0)
        {
            throw new NotSupportedException();
        }

        public void GetSpecifiedStepPointColorEx(SingleCoefCompressStrategy.ISingleCoefCompressStrategy singleCoefCompressStrategy,
                                                 ushort[] coefficient,
                                                 Point position,
                                                 Size areaSize,
                                                 out ushort color,
                                                 byte step = 0)
        {
            throw new NotSupportedException();
        }

        public bool IsEmptyStep(SingleCoefCompressStrategy.ISingleCoefCompressStrategy singleCoefCompressStrategy, int step)
        {
            throw new NotSupportedException();
        }
    }
}
