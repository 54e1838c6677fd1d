/*
 * Packs correction coefficients for upload and runs the steps around the upload. For the SYVOTIX
 * custom type the class packs every 9 coefficients into 16 bytes and picks one of four base
 * addresses by layer index; for any other type it leaves size and packing to the compress
 * strategy. BeforeWriteCoefs and AfterWriteCoefs send the update-coefficient command to each
 * screen port, with argument 5 before the write and 0 after it. FastWriteCoefs runs one step per
 * unit of GetCoefSize. In each step it paints that step's bitmap and sends SetCoefficienceFromDvi
 * on every port, then waits for an OK acknowledgement, captures the screen area and polls the
 * scanner state before it raises progress.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefCompressStrategy;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefUploadStrategy.FastSingleCoefUploadStrategy;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.PollingScannerRegister;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefUploadStrategy;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using Nova.Lct.Framework.Common;
using Nova.Message.Common;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.IO.Port;
using System.Drawing;
using DelayTimeOperation;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefUploadImp
{
    /// <summary>
    /// 实现校正系数上传接口的实现
    /// </summary>
    class CommonCorrectionSingleCoefUploadImp : ISingleCoefUploadImp
    {
        /// <summary>
        /// Only SYVOTIX changes the packing, coefficient size and base address; any other value is
        /// handed to the compress strategy, and GetCoefsBaseAddr returns -1 for it.
        /// </summary>
        private CustomType _customType = CustomType.NotCustom;
        public CustomType CustomType { get { return _customType; } set { _customType = value; } }
        public bool AfterWriteCoefs(BaseSingleCoefUpload baseCoefUpload, ScanBoardRegionInfo scanBoardRegionInfo)
        {
            // Sends the update command with argument 0 for a single scan board region and returns
            // that command's success flag.
            return CorrectionGlobal.SetUpdateCorrectionCoefficientCmd(baseCoefUpload.ServerProxy, baseCoefUpload.CommPort, scanBoardRegionInfo, 0);
        }

        public bool BeforeWriteCoefs(BaseSingleCoefUpload baseCoefUpload, List<ScreenPortAddrInfo> screenPortInfos, List<SelectedAreaCoefs> selectedAreaCoefs = null)
        {
            // Stops at the first port whose command fails and returns false, so later ports get no
            // command; an empty port list returns true.
            for (int i = 0; i < screenPortInfos.Count; i++)
            {
                if (!CorrectionGlobal.SetUpdateCorrectionCoefficientCmd(baseCoefUpload.ServerProxy, baseCoefUpload.CommPort, screenPortInfos[i], 5))
                {
                    return false;
                }
            }
            return true;
        }

        public int GetCoefSize(SingleCoefCompressStrategy.ISingleCoefCompressStrategy compressStrategy, byte nowUploadIndexForCompsite = 0)
        {
            // SYVOTIX uses a fixed 16 output bytes per group of GetWidthRate() = 9 input
            // coefficients and ignores the compress strategy.
            if (_customType == CustomType.SYVOTIX)
            {
                return 16;
            }
            return compressStrategy.GetCoefSize(_customType, nowUploadIndexForCompsite);
        }

        /// <summary>
        /// Number of input coefficients in one group; CoefTransformHandle walks coefArray in steps
        /// of this size.
        /// </summary>
        public int GetWidthRate()
        {
            return 9;
        }
        /// <summary>
        /// For SYVOTIX, each group of 9 coefficients becomes 16 bytes and only the low 12 bits of
        /// each coefficient are kept. Any other custom type is passed to the compress strategy.
        /// </summary>
        public byte[] CoefTransformHandle(SingleCoefCompressStrategy.ISingleCoefCompressStrategy compressStrategy, ushort[] coefArray, byte nowUploadIndexForCompsite = 0)
        {
            if (_customType == CustomType.SYVOTIX)
            {
                // Output holds 16 bytes for each whole group of 9, and coefficients after the last
                // full group are dropped; for example, 20 coefficients give 2 groups and 32 bytes.
                byte[] output = new byte[(coefArray.Length / GetWidthRate()) * GetCoefSize(compressStrategy, nowUploadIndexForCompsite)];
                for (int currArr = 0, currCoef = 0; currArr < output.Length; currCoef += GetWidthRate())
                {
                    // Each group is handled as three triples. The first two triples each write
                    // three low bytes and then two bytes of high nibbles. The last triple writes
                    // three low bytes and then three high-nibble bytes, so 5 + 5 + 6 = 16.
                    output[currArr++] = (byte)(coefArray[currCoef] & 0xFF);
                    output[currArr++] = (byte)(coefArray[currCoef + 1] & 0xFF);
                    output[currArr++] = (byte)(coefArray[currCoef + 2] & 0xFF);
                    // This byte holds bits 8–11 of coefficient 1 in its high nibble and bits 8–11
                    // of coefficient 0 in its low nibble. For example, 0x123 and 0x456 give 0x23
                    // and 0x56 above, then 0x41 here.
                    output[currArr++] = (byte)(((coefArray[currCoef + 1] & 0xF00) >> 4) | ((coefArray[currCoef] & 0xF00) >> 8));
                    // Coefficient 2's bits 8–11 sit alone in the low nibble of this byte.
                    output[currArr++] = (byte)((coefArray[currCoef + 2] & 0xF00) >> 8);
                    output[currArr++] = (byte)(coefArray[currCoef + 3] & 0xFF);
                    output[currArr++] = (byte)(coefArray[currCoef + 4] & 0xFF);
                    output[currArr++] = (byte)(coefArray[currCoef + 5] & 0xFF);
                    output[currArr++] = (byte)(((coefArray[currCoef + 4] & 0xF00) >> 4) | ((coefArray[currCoef + 3] & 0xF00) >> 8));
                    output[currArr++] = (byte)((coefArray[currCoef + 5] & 0xF00) >> 8);
                    output[currArr++] = (byte)(coefArray[currCoef + 6] & 0xFF);
                    output[currArr++] = (byte)(coefArray[currCoef + 7] & 0xFF);
                    output[currArr++] = (byte)(coefArray[currCoef + 8] & 0xFF);
                    // In the third triple each high nibble gets a byte of its own instead of
                    // sharing one.
                    output[currArr++] = (byte)((coefArray[currCoef + 6] & 0xF00) >> 8);
                    output[currArr++] = (byte)((coefArray[currCoef + 7] & 0xF00) >> 8);
                    output[currArr++] = (byte)((coefArray[currCoef + 8] & 0xF00) >> 8);
                }
                return output;
            }
            return compressStrategy.CoefTransformHandle(_customType, coefArray, nowUploadIndexForCompsite);
        }

        public StableSingleCoefUploadStrategyType GetStableSingleCoefUploadStrategyType(BaseSingleCoefUpload baseCoefUpload, ILEDDisplayInfo lEDDisplay)
        {
            // Chooses Common2 only when the scanner reports UpLoadCorrectionCofeSpeedUp for this
            // display; otherwise it chooses Common.
            return CorrectionGlobal.IsSupport(baseCoefUpload.ServerProxy, baseCoefUpload.CommPort, lEDDisplay, ScannerFunctionList.UpLoadCorrectionCofeSpeedUp)
                               ? StableSingleCoefUploadStrategyType.Common2 : StableSingleCoefUploadStrategyType.Common;
        }

        public SingleCoefCompressStrategyType GetStableSingleCoefCompressStrategyType(BaseSingleCoefUpload baseCoefUpload, ILEDDisplayInfo lEDDisplay)
        {
            // Converts the upload strategy type to the compress strategy type by name, so both
            // enums must keep members named Common and Common2.
            return CommonHelper.GetEnum<SingleCoefCompressStrategyType>(GetStableSingleCoefUploadStrategyType(baseCoefUpload, lEDDisplay).ToString());
        }

        public SingleCoefCompressStrategyType GetFastSingleCoefCompressStrategyType(BaseSingleCoefUpload baseCoefUpload, ILEDDisplayInfo lEDDisplay)
        {
            // The fast path uses Common compression whatever the display reports.
            return SingleCoefCompressStrategyType.Common;
        }

        public int GetCoefsBaseAddr(SingleCoefUploadStrategy.ISingleCoefUploadStrategy uploadStrategy, byte nowUploadIndexForCompsite = 0)
        {
            // For SYVOTIX this table is indexed by nowUploadIndexForCompsite, so the index must be
            // 0 to 3; a larger index throws IndexOutOfRangeException.
            int[] syvotixBaseAddr = new int[]{
                0x2F000000,
                0x2F800000,
                0x31000000,
                0x31800000,
            };
            switch (_customType)
            {
                case CustomType.NotCustom:
                    return 0x7000000;
                case CustomType.SYVOTIX:
                    return syvotixBaseAddr[nowUploadIndexForCompsite];
                default:
                    return -1;
            }
        }

        public int GetExtraRate()
        {
            return 1;
        }

        /// <summary>
        /// Same loop as BeforeWriteCoefs but with argument 0; it stops and returns false at the
        /// first port that fails.
        /// </summary>
        public bool AfterWriteCoefs(BaseSingleCoefUpload baseCoefUpload, List<ScreenPortAddrInfo> screenPortInfos, List<SelectedAreaCoefs> selectedAreaCoefs = null)
        {
            for (int i = 0; i < screenPortInfos.Count; i++)
            {
                if (!CorrectionGlobal.SetUpdateCorrectionCoefficientCmd(baseCoefUpload.ServerProxy, baseCoefUpload.CommPort, screenPortInfos[i], 0))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Sends SetCoefficienceFromDvi for the given step to the broadcast address of every port
        /// of the display. Only the last port's request gets a completion handler. That handler
        /// sets the FastSingleCoefUpload's AutoResetEvent only when the ack, communication and
        /// package results are all OK, so FastWriteCoefs' wait passes only on a clean reply to the
        /// last request. If the display gives no port list, nothing is sent and that wait times
        /// out.
        /// </summary>
        private void SendCmdReadCoefficient(BaseSingleCoefUpload baseSingleCoefUpload, ILEDDisplayInfo ledDisplay, int step = 0)
        {
            List<ScreenPortAddrInfo> screenPortAddrInfoList = null;
            ledDisplay.GetScreenPortAddrInfo(out screenPortAddrInfoList);
            if (screenPortAddrInfoList != null)
            {
                for (int i = 0; i < screenPortAddrInfoList.Count; i++)
                {
                    CompletePackageRequestEventHandler completedMethod = null;
                    if (i == screenPortAddrInfoList.Count - 1)
                    {
                        completedMethod = delegate (Object sender, CompletePackageRequestEventArgs e)
                        {
                            if (e.Request.AckCode == (int)AckResults.OK
                                && e.Request.CommResult == CommResults.OK
                                && e.Request.PackResult == PackageResults.ok)
                            {
                                (baseSingleCoefUpload as FastSingleCoefUpload).AutoResetEvent.Set();
                            }
                        };
                    }
                    PackageRequestWriteData packageWrite = TGProtocolParser.SetCoefficienceFromDvi(baseSingleCoefUpload.CommPort,
                                                                                              screenPortAddrInfoList[i].SenderIndex,
                                                                                              screenPortAddrInfoList[i].PortIndex,
                                                                                              SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                                              CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                              "SetCoefficienceFromDvi",
                                                                                              false,
                                                                                              step,
                                                                                              null,
                                                                                              completedMethod);
                    packageWrite.Reserved2 = 9;
                    baseSingleCoefUpload.ServerProxy.SendRequestWriteData(packageWrite);
                    // Pauses after every port, so with 4 ports the loop spends at least four
                    // delays before FastWriteCoefs starts waiting.
                    CustomTransform.Delay(50, 1);
                }
            }
        }

        /// <summary>
        /// With the extended screen this returns the primary monitor size, so FastWriteCoefs can
        /// shift the capture point right by that width; otherwise the zero size leaves the point as
        /// it is.
        /// </summary>
        private Size GetPrimarySize(bool isUseExtend)
        {
            if (isUseExtend)
            {
                return Screen.PrimaryScreen.Bounds.Size;
            }
            else
            {
                return new Size(0, 0);
            }
        }

        /// <summary>
        /// Requires baseSingleCoefUpload to be a FastSingleCoefUpload and singleCoefUploadStrategy
        /// to be a SyncFastSingleCoefUploadStrategy. The as-casts give null for other types, and
        /// the first member access then throws.
        /// </summary>
        public void FastWriteCoefs(BaseSingleCoefUpload baseSingleCoefUpload,
                                   SingleCoefUploadStrategy.ISingleCoefUploadStrategy singleCoefUploadStrategy,
                                   BaseCoef coef,
                                   SingleCoefCompressStrategy.ISingleCoefCompressStrategy singleCoefCompressStrategy)
        {
            ILEDDisplayInfo ledDisplay = coef.LedScreenInfo.lEDDisplayInfo;
            Size primarySize = GetPrimarySize(baseSingleCoefUpload.IsUseExtendScreen);
            Point cordPoint = ledDisplay.GetScreenPosition();
            // For example, a primary monitor 1920 wide and an LED screen X of 0 give a capture X
            // of 1920 when the extended screen is used.
            cordPoint.X += primarySize.Width;
            Size cordSize = ledDisplay.GetScreenSize();
            bool isSuccess = true;
            CustomTransform.Delay(1000, 20);
            //读并设置长，短延时时间
            int setPatternDisplayTime;
            int saveBmpTime;
            string strSetPatternDisplayTime = System.Configuration.ConfigurationManager.AppSettings["DVI_CorrectScreenChangeTime"];
            string strSaveBmpTime = System.Configuration.ConfigurationManager.AppSettings["DVI_CorrectScreenChangeTime"];
            // Both values come from the DVI_CorrectScreenChangeTime setting. A missing or
            // non-integer value falls back to 450 for the wait after painting and to 100 for the
            // delay before the loop.
            if (!int.TryParse(strSetPatternDisplayTime, out setPatternDisplayTime)) { setPatternDisplayTime = 450; }
            if (!int.TryParse(strSaveBmpTime, out saveBmpTime)) { saveBmpTime = 100; }

            //求上传时长，可以根据总长度，和单位块长度的比例更改公式
            int CorrectScreenDelayTimeBase;
            if (ConfigOperation._delayTimeList != null)
            {
                CorrectScreenDelayTimeBase = ConfigOperation.GetDelayTimeInfo(ConfigOperation._delayTimeList, "DVI_CorrecteScreenTimeBase", ledDisplay.GetScreenMaxScanCardArea());
            }
            else
            {
                string strDelayTime = System.Configuration.ConfigurationManager.AppSettings["DVI_CorrecteScreenTimeBase"];
                int delayTime;
                if (!int.TryParse(strDelayTime, out delayTime)) { delayTime = 410; }
                if (ledDisplay != null)
                {
                    CorrectScreenDelayTimeBase = ledDisplay.GetScreenMaxScanCardArea() * delayTime / 32 / 32;
                }
                else
                {
                    CorrectScreenDelayTimeBase = 23000;
                }
            }
            //检屏时是否保存图片
            string isSavePictrue = System.Configuration.ConfigurationManager.AppSettings["DVI_CorrectScreenSavePictrue"];

            CustomTransform.Delay(saveBmpTime, 10);
            // locker is shared with the scanner-state callback below, and each step resets it
            // before the check starts.
            AutoResetEvent locker = new System.Threading.AutoResetEvent(false);
            // Progress added per step. For example, 16 steps give 6.25, so step index 3 reports
            // (int)(6.25*4) = 25 and the last step reports 100.
            float percentIncre = 100f / this.GetCoefSize(singleCoefCompressStrategy, 0);
            // Creates the polling accessor only once and keeps it on the upload object, so later
            // steps and later calls reuse it.
            if ((baseSingleCoefUpload as FastSingleCoefUpload).ScannerRegisterAcc == null)
            {
                (baseSingleCoefUpload as FastSingleCoefUpload).ScannerRegisterAcc = new PollingScannerRegisterAccessor(baseSingleCoefUpload.ServerProxy);
            }
            // The same step index goes to the bitmap painter, to the read command and to the
            // capture file name.
            for (int currentCoefStep = 0; currentCoefStep < this.GetCoefSize(singleCoefCompressStrategy, 0); currentCoefStep++)
            {
                //取得最新的发送图片
                Bitmap output = (baseSingleCoefUpload as FastSingleCoefUpload).CurrentBmp;
                (singleCoefUploadStrategy as SyncFastSingleCoefUploadStrategy).SetCoefficientToBmp(baseSingleCoefUpload, ref output, coef, this, singleCoefCompressStrategy, (byte)currentCoefStep);
                //快速校正中缓存最新的发送图片
                (baseSingleCoefUpload as FastSingleCoefUpload).CurrentBmp = output;
                (singleCoefUploadStrategy as SyncFastSingleCoefUploadStrategy).RePaintWriteCoefficientFrm(baseSingleCoefUpload);
                // Lets the repainted pattern show before the read command goes out. The event is
                // reset after this delay and before sending, so a set left from an earlier step
                // cannot satisfy the wait below.
                CustomTransform.Delay(setPatternDisplayTime, 2);
                (baseSingleCoefUpload as FastSingleCoefUpload).AutoResetEvent.Reset();
                SendCmdReadCoefficient(baseSingleCoefUpload, ledDisplay, currentCoefStep);
                // Waits up to 9000 for the last port's OK completion; on timeout the method
                // returns and raises no further progress.
                if (!(baseSingleCoefUpload as FastSingleCoefUpload).AutoResetEvent.WaitOne(9000, true))
                {
                    isSuccess = false;
                    return;
                }
                locker.Reset();
                // After each acknowledged step, the LED screen area is captured into ImageTempFile
                // under the application folder as <step>.bmp; the folder is created on first use.
                string filePath = Application.StartupPath + "\\ImageTempFile";
                if (!Directory.Exists(filePath))
                {
                    Directory.CreateDirectory(filePath);
                }
                using (Image screenCapture = new Bitmap(cordSize.Width, cordSize.Height))
                using (Graphics imgGraphics = Graphics.FromImage(screenCapture))
                {
                imgGraphics.CopyFromScreen(cordPoint, new Point(0, 0),
                    new Size(cordSize.Width, cordSize.Height));
                screenCapture.Save(filePath + "\\" + currentCoefStep.ToString() + ".bmp", System.Drawing.Imaging.ImageFormat.Bmp);
                }
                (baseSingleCoefUpload as FastSingleCoefUpload).ScannerRegisterAcc.CheckOneScreenScannerState(baseSingleCoefUpload.CommPort, 9, 200, 50, ledDisplay).Then(new Action<CheckResult>(
                    (ren) =>
                    {
                        // Runs when the polling check completes; isSuccess is a captured local, so
                        // the test after the wait below sees this result.
                        isSuccess = ren == CheckResult.表示合格;
                        locker.Set();
                    }));
                // If no result arrives within 25000, the loop ends and no further progress is
                // raised.
                if (!locker.WaitOne(25000, false) /*如果25秒还等不到亮度校正系数完成消息，就认为该旧版本的接收卡不支持此功能*/)
                {
                    return;
                }
                CustomTransform.Delay(500, 2);
                // A failed check stops the upload at this step, so progress is raised only for
                // steps that passed both waits and the check.
                if (!isSuccess)
                {
                    return;
                }
                baseSingleCoefUpload.OnCoefUploadPercentChanged(this, new CoefUploadPercentChangedEventArgs((int)(percentIncre * (currentCoefStep + 1))));
            }
        }

        public void GetSpecifiedStepPointColor(SingleCoefCompressStrategy.ISingleCoefCompressStrategy singleCoefCompressStrategy, ushort[] coefficient, Point position, Size areaSize, out Color color, byte step = 0)
        {
            singleCoefCompressStrategy.GetSpecifiedStepPointColor(this, coefficient, position, areaSize, out color, step);
        }

        public void FastWriteCoefsEx(BaseSingleCoefUpload baseSingleCoefUpload, SingleCoefUploadStrategy.ISingleCoefUploadStrategy singleCoefUploadStrategy, BaseCoef coef, SingleCoefCompressStrategy.ISingleCoefCompressStrategy singleCoefCompressStrategy)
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
            singleCoefCompressStrategy.GetSpecifiedStepPointColorEx(this, coefficient, position, areaSize, out color, step);
        }

        public bool IsEmptyStep(SingleCoefCompressStrategy.ISingleCoefCompressStrategy singleCoefCompressStrategy, int step)
        {
            return singleCoefCompressStrategy.IsEmptyStep(step);
        }
    }
}
