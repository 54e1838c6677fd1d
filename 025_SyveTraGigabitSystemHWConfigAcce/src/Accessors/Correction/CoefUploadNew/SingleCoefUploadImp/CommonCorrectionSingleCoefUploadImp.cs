/*
 * Turns software correction coefficients into the byte layout the cards expect for ordinary
 * correction, chooses base addresses and strategy types, and runs the stepped fast upload over the
 * screen picture. FastWriteCoefs uses GetCoefSize as its step count. On each step it passes itself
 * to the sync fast upload strategy, which draws that step's slice into the shared bitmap.
 * SendCmdReadCoefficient then broadcasts a DVI read on every port, and a scanner-state poll must
 * succeed before progress is raised. BeforeWriteCoefs sends each port an update-correction command
 * with 5, and the after-write overloads send 0. The custom type field is the only state and picks
 * between the SYVOTIX path and the compress strategy.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Nova.Equipment.Protocol;
using Nova.IO.Port;
using Nova.Lct.Framework.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefCompressStrategy;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefUploadStrategy;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefUploadStrategy.FastSingleCoefUploadStrategy;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.PollingScannerRegister;
using SyveTra.GigabitSystem.UI;
using Nova.Message.Common;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefUploadImp
{
    /// <summary>
    /// 通用矫正系数上传处理实现类
    /// </summary>
    internal class CommonCorrectionSingleCoefUploadImp : ISingleCoefUploadImp
    {
        /// <summary>
        /// Coefficient upload for ordinary correction. Every custom type except SYVOTIX is handed
        /// to the compress strategy. SYVOTIX has its own 16-byte layout, fixed base addresses and
        /// step count in this class.
        /// </summary>
        private CustomType _customType;

        /// <summary>
        /// 客制化类型
        /// </summary>
        public CustomType CustomType
        {
            get => _customType;
            set => _customType = value;
        }

        /// <summary>
        /// 矫正系数上传后操作
        /// </summary>
        /// <param name="baseCoefUpload">公共矫正系数上传</param>
        /// <param name="scanBoardRegionInfo">矫正系数信息</param>
        /// <returns>操作结果</returns>
        public bool AfterWriteCoefs(BaseSingleCoefUpload baseCoefUpload, ScanBoardRegionInfo scanBoardRegionInfo)
        {
            // Update scanboard correction coefficients
            return CorrectionGlobal.SetUpdateCorrectionCoefficientCmd(baseCoefUpload.ServerProxy, baseCoefUpload.CommPort, scanBoardRegionInfo, 0);
        }

        /// <summary>
        /// 矫正系数上传前操作
        /// </summary>
        /// <param name="baseCoefUpload">公共矫正系数上传</param>
        /// <param name="screenPortInfos">端口矫正系数信息</param>
        /// <returns>操作结果</returns>
        public bool BeforeWriteCoefs(BaseSingleCoefUpload baseCoefUpload, List<ScreenPortAddrInfo> screenPortInfos, List<SelectedAreaCoefs> selectedAreaCoefs = null)
        {
            // Returns false at the first port whose command fails, so the ports after it get no
            // command; an empty list returns true.
            for (int i = 0; i < screenPortInfos.Count; i++)
            {
                // The last argument is 5 here, while both AfterWriteCoefs overloads pass 0.
                if (!CorrectionGlobal.SetUpdateCorrectionCoefficientCmd(baseCoefUpload.ServerProxy, baseCoefUpload.CommPort,
                    screenPortInfos[i], 5))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 获取一个通用矫正系数的大小
        /// </summary>
        /// <param name="compressStrategy">系数压缩策略</param>
        /// <param name="nowUploadIndexForCompsite">当前上传的整卡系数的索引</param>
        /// <returns>系数大小</returns>
        public int GetCoefSize(ISingleCoefCompressStrategy compressStrategy, byte nowUploadIndexForCompsite = 0)
        {
            // SYVOTIX always uses 16 bytes per pixel, whatever the strategy. This size also sets
            // how many frames FastWriteCoefs draws, so SYVOTIX takes 16 steps.
            if (_customType == CustomType.SYVOTIX)
            {
                return 16;
            }

            // Any custom type other than SYVOTIX takes its size from the strategy, which gets both
            // the custom type and the composite index.
            return compressStrategy.GetCoefSize(_customType, nowUploadIndexForCompsite);
        }

        /// <summary>
        /// 上传的过程中的倍率     软胶系数转换为写胶系数的倍率
        /// </summary>
        /// <returns>倍率</returns>
        public int GetWidthRate()
        {
            // One pixel spans nine source ushorts: three brightness levels of R, G and B.
            // CoefTransformHandle steps its source index by this value, so 9*N inputs give N
            // pixels.
            return 9;
        }

        /// <summary>
        /// 矫正系数转换
        /// </summary>
        /// <param name="compressStrategy">系数压缩策略</param>
        /// <param name="coefArray">系数数组</param>
        /// <param name="nowUploadIndexForCompsite">当前上传的整卡系数的索引</param>
        /// <returns>转换后的系数数组</returns>
        public byte[] CoefTransformHandle(ISingleCoefCompressStrategy compressStrategy, ushort[] coefArray, byte nowUploadIndexForCompsite = 0)
        {
            if (_customType == CustomType.SYVOTIX)
            {
                // Output length is pixels times 16. For example, 18 source values give 2 pixels
                // and 32 bytes; integer division drops trailing values that fall short of a group
                // of nine.
                byte[] coefByteArray = new byte[coefArray.Length / GetWidthRate() * GetCoefSize(compressStrategy, nowUploadIndexForCompsite)];
                int destIndex = 0;
                int srcIndex = 0;
                // Each pass writes exactly 16 bytes and moves the source on by nine, so the loop
                // ends exactly at the array's end.
                while (destIndex < coefByteArray.Length)
                {
                    //亮度为0，R
                    coefByteArray[destIndex++] = (byte)(coefArray[srcIndex] & 0xFF);
                    //亮度为0，G
                    coefByteArray[destIndex++] = (byte)(coefArray[srcIndex + 1] & 0xFF);
                    //亮度为0，B
                    coefByteArray[destIndex++] = (byte)(coefArray[srcIndex + 2] & 0xFF);
                    // Holds bits 8–11 of G in the high nibble and bits 8–11 of R in the low
                    // nibble. For example, R=0x345 and G=0x6A7 give 0x63.
                    coefByteArray[destIndex++] = (byte)(((coefArray[srcIndex + 1] & 0xF00) >> 4) | ((coefArray[srcIndex] & 0xF00) >> 8));
                    // B's bits 8–11 take the low nibble of a byte of their own, so brightness
                    // levels 0 and 1 use five bytes each.
                    coefByteArray[destIndex++] = (byte)((coefArray[srcIndex + 2] & 0xF00) >> 8);

                    //亮度为1，R
                    coefByteArray[destIndex++] = (byte)(coefArray[srcIndex + 3] & 0xFF);
                    //亮度为1，G
                    coefByteArray[destIndex++] = (byte)(coefArray[srcIndex + 4] & 0xFF);
                    //亮度为1，B
                    coefByteArray[destIndex++] = (byte)(coefArray[srcIndex + 5] & 0xFF);
                    coefByteArray[destIndex++] = (byte)(((coefArray[srcIndex + 4] & 0xF00) >> 4) | ((coefArray[srcIndex + 3] & 0xF00) >> 8));
                    coefByteArray[destIndex++] = (byte)((coefArray[srcIndex + 5] & 0xF00) >> 8);

                    //亮度为2，R
                    coefByteArray[destIndex++] = (byte)(coefArray[srcIndex + 6] & 0xFF);
                    //亮度为2，G
                    coefByteArray[destIndex++] = (byte)(coefArray[srcIndex + 7] & 0xFF);
                    //亮度为2，B
                    coefByteArray[destIndex++] = (byte)(coefArray[srcIndex + 8] & 0xFF);
                    // Level 2 gives each colour's high nibble its own byte instead of packing R
                    // and G together, so it takes six bytes and the pixel totals 5+5+6 = 16.
                    coefByteArray[destIndex++] = (byte)((coefArray[srcIndex + 6] & 0xF00) >> 8);
                    coefByteArray[destIndex++] = (byte)((coefArray[srcIndex + 7] & 0xF00) >> 8);
                    coefByteArray[destIndex++] = (byte)((coefArray[srcIndex + 8] & 0xF00) >> 8);

                    // Jumps to the next pixel's group of nine; bits above 11 of any source value
                    // are never written.
                    srcIndex += GetWidthRate();
                }

                return coefByteArray;
            }

            // All non-SYVOTIX layouts come from the compress strategy.
            return compressStrategy.CoefTransformHandle(_customType, coefArray, nowUploadIndexForCompsite);
        }

        /// <summary>
        /// 获取稳定上传模式下的系数上传策略
        /// </summary>
        /// <param name="baseCoefUpload">公共系数上传实现</param>
        /// <param name="lEDDisplay">屏幕信息</param>
        /// <returns>稳定上传模式下的系数上传策略</returns>
        public StableSingleCoefUploadStrategyType GetStableSingleCoefUploadStrategyType(BaseSingleCoefUpload baseCoefUpload, ILEDDisplayInfo lEDDisplay)
        {
            // Picks SpeedUp only when the display reports support for accelerated coefficient
            // upload; otherwise it picks Common.
            if (CorrectionGlobal.IsSupport(baseCoefUpload.ServerProxy, baseCoefUpload.CommPort, lEDDisplay, ScannerFunctionList.UpLoadCorrectionCofeSpeedUp))
            {
                return StableSingleCoefUploadStrategyType.SpeedUp;
            }

            return StableSingleCoefUploadStrategyType.Common;
        }

        /// <summary>
        /// 获取稳定模式下的系数压缩策略
        /// </summary>
        /// <param name="baseCoefUpload">公共系数上传实现类</param>
        /// <param name="lEDDisplay">屏幕信息</param>
        /// <returns>系数压缩策略</returns>
        public SingleCoefCompressStrategyType GetStableSingleCoefCompressStrategyType(BaseSingleCoefUpload baseCoefUpload,
            ILEDDisplayInfo lEDDisplay)
        {
            // Converts the upload strategy to a compress strategy by member name, so both enums
            // must share the names SpeedUp and Common.
            return CommonHelper.GetEnum<SingleCoefCompressStrategyType>(GetStableSingleCoefUploadStrategyType(baseCoefUpload, lEDDisplay).ToString());
        }

        /// <summary>
        /// 获取快速模式下的系数压缩策略
        /// </summary>
        /// <param name="baseCoefUpload">公共系数上传实现类</param>
        /// <param name="lEDDisplay">屏幕信息</param>
        /// <returns>系数压缩策略</returns>
        public SingleCoefCompressStrategyType GetFastSingleCoefCompressStrategyType(BaseSingleCoefUpload baseCoefUpload, ILEDDisplayInfo lEDDisplay)
        {
            // Fast mode uses the Common compress strategy whatever the display supports.
            return SingleCoefCompressStrategyType.Common;
        }

        /// <summary>
        /// 获取矫正系数基地址中用于保存矫正系数的地址
        /// </summary>
        /// <param name="uploadStrategy">系数上传策略</param>
        /// <param name="nowUploadIndexForCompsite">当前上传的整卡系数的索引</param>
        /// <returns>矫正系数基地址中用于保存矫正系数的地址</returns>
        public int GetCoefsBaseAddr(ISingleCoefUploadStrategy uploadStrategy, byte nowUploadIndexForCompsite = 0)
        {
            // The address depends only on the custom type; the upload strategy argument is not
            // read.
            switch (_customType)
            {
                case CustomType.NotCustom:
                    // NotCustom uses a single fixed base for every composite index.
                    return 0x07000000;
                case CustomType.SYVOTIX:
                    // 2F00 0000  2F80 0000  3100 0000  3180 0000
                    int[] coefbaseAddr = { 0x2F000000, 0x2F800000, 0x31000000, 0x31800000 };
                    // The composite index selects one of four bases, so it must be 0–3; a larger
                    // value throws IndexOutOfRangeException.
                    return coefbaseAddr[nowUploadIndexForCompsite];
                default:
                    // Custom types with no case here get -1 instead of an address.
                    return -1;
            }
        }

        /// <summary>
        /// 获取系数上传时的基地址倍率
        /// </summary>
        /// <returns>系数上传时的基地址倍率</returns>
        public int GetExtraRate()
        {
            // The base address is used as is, without a multiplier.
            return 1;
        }

        /// <summary>
        /// 矫正系数上传后操作
        /// </summary>
        /// <param name="baseCoefUpload">公共矫正系数上传</param>
        /// <param name="screenPortInfos">端口矫正系数信息</param>
        /// <param name="selectedAreaCoefs">选中区域系数</param>
        /// <returns>操作结果</returns>
        public bool AfterWriteCoefs(BaseSingleCoefUpload baseCoefUpload, List<ScreenPortAddrInfo> screenPortInfos, List<SelectedAreaCoefs> selectedAreaCoefs = null)
        {
            // Sends 0 to each port and stops at the first failure; an empty list returns true.
            for (int i = 0; i < screenPortInfos.Count; i++)
            {
                if (!CorrectionGlobal.SetUpdateCorrectionCoefficientCmd(baseCoefUpload.ServerProxy, baseCoefUpload.CommPort,
                    screenPortInfos[i], 0))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 发送指令读回系数用于判断是否到了固定时间
        /// </summary>
        /// <param name="ledDisplay">屏幕信息</param>
        private void SendCmdReadCoefficient(BaseSingleCoefUpload baseCoefUpload, ILEDDisplayInfo ledDisplay, int step = 0)
        {
            // A null port list sends nothing, so the event is never set and the 9-second wait in
            // FastWriteCoefs fails for that step.
            ledDisplay.GetScreenPortAddrInfo(out var screenPortInfos);
            if (screenPortInfos != null)
            {
                for (int i = 0; i < screenPortInfos.Count; i++)
                {
                    CompletePackageRequestEventHandler onCompletePackageRequest = null;
                    // Only the request to the last port gets a completion handler, so the shared
                    // event is signalled by the final port's reply alone; replies from earlier
                    // ports are not checked.
                    if (i == screenPortInfos.Count - 1)
                    {
                        onCompletePackageRequest = (sender, e) =>
                        {
                            // Signals the upload object's AutoResetEvent only when the ack, comm
                            // and package results are all OK; any other reply leaves it unset, so
                            // the waiting step times out.
                            if (e.Request.AckCode == AckResults.OK.GetHashCode() &&
                                e.Request.CommResult == CommResults.OK &&
                                e.Request.PackResult == PackageResults.OK)
                            {
                                ((baseCoefUpload as FastSingleCoefUpload).AutoResetEvent).Set();
                            }
                        };
                    }

                    // Broadcasts to all scan boards on this sender port and passes the current
                    // step index along.
                    var writeData = TGProtocol.TGProtocolParser.SetCoefficienceFromDvi(
                        baseCoefUpload.CommPort, screenPortInfos[i].SenderIndex, screenPortInfos[i].PortIndex,
                        SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetCoefficienceFromDvi",step: step, onCompletePackageRequest: onCompletePackageRequest);
                    // Marks the request as aimed at the sender board.
                    writeData.Reserved2 = (byte)SubClassType.ST_SENDER_BOARD;
                    baseCoefUpload.ServerProxy.SendRequestWriteData(writeData);

                    // Waits 50 ms between ports, so one pass over n ports takes at least 50·n ms.
                    CustomTransform.Delay(50, DelayType.Sleep);
                }
            }
        }

        /// <summary>
        /// 获取主屏大小
        /// </summary>
        /// <param name="isUseExtend">是否支持扩展屏</param>
        /// <returns>主屏大小</returns>
        private Size GetPrimarySize(bool isUseExtend)
        {
            // With the extended screen on, FastWriteCoefs moves the capture point right by the
            // primary monitor's width; otherwise the offset is zero.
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
        /// 快速上传系数(带判断)
        /// </summary>
        /// <param name="baseSingleCoefUpload">系数上传逻辑</param>
        /// <param name="singleCoefUploadStrategy">系数上传策略</param>
        /// <param name="coef">矫正系数</param>
        /// <param name="singleCoefCompressStrategy">系数压缩策略</param>
        public void FastWriteCoefs(BaseSingleCoefUpload baseSingleCoefUpload, ISingleCoefUploadStrategy singleCoefUploadStrategy, BaseCoef coef, ISingleCoefCompressStrategy singleCoefCompressStrategy)
        {
            ILEDDisplayInfo ledDisplay = coef.LedScreenInfo.lEDDisplayInfo;
            Size sizeOfPrimaryScreens = GetPrimarySize(baseSingleCoefUpload.IsUseExtendScreen);
            Point showPoint = ledDisplay.GetScreenPosition();
            // Converts the display position into desktop coordinates for the optional screen
            // capture.
            showPoint.X += sizeOfPrimaryScreens.Width;
            Size showSize = ledDisplay.GetScreenSize();

            bool isOk = true;
            // Holds for one second before the timing settings are read and the first frame is
            // drawn.
            CustomTransform.Delay(1000, DelayType.Accurate);

            //---------软硬件之间的时间延时------------------
            int swhTimeout = 0;
            int hhTimeAppend = 0;
            // Milliseconds to wait after each frame is drawn; falls back to 450 when the setting
            // is missing or not an integer.
            string swhTimeout_str = ConfigurationManager.AppSettings["DVI_CorrectScreenChangeTime"];
            if (!Int32.TryParse(swhTimeout_str, out swhTimeout))
            {
                swhTimeout = 450;
            }

            if (!Int32.TryParse(swhTimeout_str, out hhTimeAppend))
            {
                hhTimeAppend = 100;
            }

            //计算出上传矫正系数的时间
            int allTimeUpdata = 0;
            if (DelayTimeOperation.ConfigOperation._delayTimeList != null)
            {
                allTimeUpdata = DelayTimeOperation.ConfigOperation.GetDelayTimeInfo(DelayTimeOperation.ConfigOperation._delayTimeList, "DVI_CorrecteScreenTimeBase", ledDisplay.GetScreenMaxScanCardArea());
            }
            else
            {
                int dviTimeout = 0;
                if (!Int32.TryParse(ConfigurationManager.AppSettings["DVI_CorrecteScreenTimeBase"], out dviTimeout))
                {
                    dviTimeout = 410;
                }

                if (ledDisplay != null)
                {
                    allTimeUpdata = ledDisplay.GetScreenMaxScanCardArea() * dviTimeout / 32 / 32;
                }
            }

            // Captures are saved only when this setting is exactly "true" or "True".
            string IsSave = ConfigurationManager.AppSettings["DVI_CorrectScreenSavePictrue"];

            //延时等待实际产品稳定后，通过动态视频捕捉上传图片
            CustomTransform.Delay(hhTimeAppend, DelayType.LocalSpinWait);

            // Signalled by the asynchronous scanner-state check so the loop can wait for its
            // result.
            AutoResetEvent locker = new AutoResetEvent(false);
            //计算上传进度
            float PercentValue = 100.0f / GetCoefSize(singleCoefCompressStrategy, 0);

            // Creates the polling accessor once and stores it on the upload object, so later steps
            // and later calls reuse it.
            if ((baseSingleCoefUpload as FastSingleCoefUpload).ScannerRegisterAcc == null)
            {
                (baseSingleCoefUpload as FastSingleCoefUpload).ScannerRegisterAcc = new PollingScannerRegisterAccessor(baseSingleCoefUpload.ServerProxy );
            }

            // Runs one step per coefficient byte, for example 16 for SYVOTIX. Each step draws the
            // slice, waits, sends the read command, waits for the last port's ack and then polls
            // scanner state.
            for (int indexUploadCoef = 0; indexUploadCoef < GetCoefSize(singleCoefCompressStrategy, 0); indexUploadCoef ++)
            {
                //-------系数写入最速版本----------------
                Bitmap bitSourcePrimary = (baseSingleCoefUpload as FastSingleCoefUpload).CurrentBmp;
                (singleCoefUploadStrategy as SyncFastSingleCoefUploadStrategy).SetCoefficientToBmp(baseSingleCoefUpload, ref bitSourcePrimary,
                    coef, this, singleCoefCompressStrategy, (byte)indexUploadCoef);
                (baseSingleCoefUpload as FastSingleCoefUpload).CurrentBmp = bitSourcePrimary;
                (singleCoefUploadStrategy as SyncFastSingleCoefUploadStrategy).RePaintWriteCoefficientFrm(baseSingleCoefUpload);
                // Gives the displayed frame time to settle before the cards are told to read it.
                CustomTransform.Delay(swhTimeout, DelayType.SpinWait);

                (baseSingleCoefUpload as FastSingleCoefUpload).AutoResetEvent.Reset();
                //发送系数上传指令
                SendCmdReadCoefficient(baseSingleCoefUpload, ledDisplay, indexUploadCoef);

                // The event is reset just before sending, so only this step's reply can release
                // the wait. No valid ack within 9 s marks the upload failed and stops the loop.
                if (!(baseSingleCoefUpload as FastSingleCoefUpload).AutoResetEvent.WaitOne(9000, true))
                {
                    isOk = false;
                    break;
                }

                // Clears any leftover signal so that only this step's poll result releases the
                // wait below.
                locker.Reset();
                //-------根据配置项确定是否保存和配置图片------------------
                if (IsSave == "true" || IsSave == "True")
                {
                    // Saves captures under the application folder, one bitmap per step index;
                    // files from earlier runs are overwritten.
                    string strPicPath = Application.StartupPath + "\\ImageTempFile";
                    if (!Directory.Exists(strPicPath))
                    {
                        Directory.CreateDirectory(strPicPath);
                    }

                    using (Bitmap bitSavePrimary = new Bitmap(showSize.Width, showSize.Height))
                    using (Graphics memoryGrapPrimary = Graphics.FromImage(bitSavePrimary))
                    {
                        // Copies the display's on-screen area, offset by the primary width when
                        // the extended screen is used, into the saved bitmap.
                        memoryGrapPrimary.CopyFromScreen(showPoint, new Point(0, 0),
                            new Size(showSize.Width, showSize.Height));
                        bitSavePrimary.Save(strPicPath + "\\" + indexUploadCoef + ".bmp", ImageFormat.Bmp);
                    }
                }

                (baseSingleCoefUpload as FastSingleCoefUpload).ScannerRegisterAcc.CheckOneScreenScannerState(baseSingleCoefUpload.CommPort, (byte) SubClassType.ST_SENDER_BOARD, scanTimeOut: 200, endDelay: 50, ledDisplay).Then((ren) =>
                {
                    // Records whether the poll succeeded, then releases the waiting loop.
                    isOk = (ren == CheckResult.Successed);
                    locker.Set();
                });

                // Ends the loop when the poll gives no answer within 25 s; isOk keeps its last
                // value in that case.
                if (!locker.WaitOne(25000))
                {
                    break;
                }
                //------------播放回读和保存图片---------------------
                CustomTransform.Delay(500, DelayType.SpinWait);

                // Stops on a failed poll before progress is raised for this step.
                if (!isOk)
                {
                    break;
                }

                // Raises cumulative progress. With 16 steps each step is worth 6.25, so step 0
                // reports 6 and step 15 reports 100.
                baseSingleCoefUpload.OnCoefUploadPercentChanged(this, new CoefUploadPercentChangedEventArgs((int)(PercentValue * (indexUploadCoef + 1))));
            }
        }

        public void GetSpecifiedStepPointColor(ISingleCoefCompressStrategy singleCoefCompressStrategy, ushort[] coefficient, Point position, Size areaSize, out Color color, byte step = 0)
        {
            // The strategy works out the colour and is handed this object so it can use its sizes
            // and rates.
            singleCoefCompressStrategy.GetSpecifiedStepPointColor(this, coefficient, position, areaSize, out color , step);
        }

        public void GetSpecifiedStepPointColorEx(ISingleCoefCompressStrategy singleCoefCompressStrategy, ushort[] coefficient, Point position, Size areaSize, out ushort color, byte step = 0)
        {
            // Same hand-off as above, but the value comes back as a raw ushort.
            singleCoefCompressStrategy.GetSpecifiedStepPointColorEx(this, coefficient, position, areaSize, out color, step);
        }

        public bool IsEmptyStep(ISingleCoefCompressStrategy singleCoefCompressStrategy, int step)
        {
            // Whether a step is empty depends only on the compress strategy.
            return singleCoefCompressStrategy.IsEmptyStep(step);
        }
    }
}
