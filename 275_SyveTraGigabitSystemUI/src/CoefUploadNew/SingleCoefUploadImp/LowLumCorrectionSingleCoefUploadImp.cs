/*
 * Uploads low-grey (low luminance) correction coefficients. Each point takes nine ushorts in the
 * software array, and only offsets 0, 4 and 8 are read. These are packed into four hardware slots,
 * one byte each, or two bytes each in 16-bit mode. Before writing, non-16-bit modes reload
 * coefficients from SPI flash, and 4-bit mode also sends a mode command to each area. The fast
 * path runs 32 steps. Each step draws coefficients into the shared FastSingleCoefUpload bitmap,
 * broadcasts a read-from-DVI command to every port, waits on that object's AutoResetEvent, polls
 * scanner state and reports progress.
 */
using DelayTimeOperation;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.PollingScannerRegister;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefCompressStrategy;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadStrategy;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadStrategy.FastSingleCoefUploadStrategy;
using Nova.Lct.Framework.Common;
using Nova.Message.Common;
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
    /// 低灰校正写入的具体实现
    /// </summary>
    class LowLumCorrectionSingleCoefUploadImp : ISingleCoefUploadImp
    {
        /// <summary>
        /// 用来区分客户，做特殊实现，客户不同，需要的实现可能不同
        /// </summary>
        private CustomType _customType = CustomType.NotCustom;
        public CustomType CustomType { get => _customType;
            set => _customType = value; }


        /// <summary>
        /// 获取单点修正系数占用的字节数
        /// </summary>
        public int GetCoefSize(ISingleCoefCompressStrategy compressStrategy
            , byte nowUploadIndexForCompsite = 0)
        {
            // Four slots per point. The three channels are followed by a repeat of the first.
            // GetExtraRate doubles this in 16-bit mode.
            return 4;
        }

        #region 弃用
        /// <summary>
        /// 写入修正系数之后的一系列操作，子类可以根据需求改写
        /// </summary>
        public bool AfterWriteCoefs(BaseSingleCoefUpload baseCoefUpload,ScanBoardRegionInfo scanBoardRegionInfo)
        {
            // Only 4-bit mode waits for the board and sends mode command 0x010000C2 with a single
            // zero byte. In every mode the layer flag is then set.
            if (ConstValue.CorrectionCoefsBitLength == 4)//4bit 发送修正模式
            {
                var rsp = CorrectionGlobal.CheckScannerIsFree(baseCoefUpload.ServerProxy, baseCoefUpload.CommPort, scanBoardRegionInfo.SenderIndex, scanBoardRegionInfo.PortIndex,
                    scanBoardRegionInfo.ConnectIndex, 1000 * 60, 100, 500);

                if (rsp.ReplyPackageResult != SyveTra.CorrectionProtocol.ReplyPackageResult.Success)
                {
                    return false;
                }

                //发送修正模式命令
                bool bRes = CorrectionGlobal.CommonSendCommand(baseCoefUpload.ServerProxy, baseCoefUpload.CommPort, scanBoardRegionInfo.SenderIndex, scanBoardRegionInfo.PortIndex, scanBoardRegionInfo.ConnectIndex
, 0x010000C2, "", new byte[1]);

                if (!bRes)
                {
                    return false;
                }
            }
            //写入卡的图层标志显示
            CorrectionGlobal.SetLayerFlagOpen(baseCoefUpload.ServerProxy, baseCoefUpload.CommPort
                , new ScanBoardPosition() { SenderIndex=scanBoardRegionInfo.SenderIndex,PortIndex=scanBoardRegionInfo.PortIndex, ScanBdIndex=scanBoardRegionInfo.ConnectIndex }, 0x060003C3, new byte[] { 5 });

            return true;
        }
        #endregion
        #region 写入修正系数之前的一系列操作，如修正系数之前要求灭屏等相关操作，子类可以根据需求改写
        /// <summary>
        /// 写入修正系数之前的一系列操作，如修正系数之前要求灭屏等相关操作，子类可以根据需求改写
        /// </summary>
        public bool BeforeWriteCoefs(BaseSingleCoefUpload baseCoefUpload,List<ScreenPortAddrInfo> screenPortInfos,List<SelectedAreaCoefs> selectedAreaCoefs = null)
        {
            // 16-bit mode needs no reload or mode switch.
            if (ConstValue.CorrectionCoefsBitLength == 16)
            {
                return true;
            }
            // The reload runs for every non-16-bit width, and it comes before any mode command.
            ReloadLowLumCoef(baseCoefUpload, selectedAreaCoefs);
            if (ConstValue.CorrectionCoefsBitLength == 4)//4bit 发送修正模式
            {
                // The areas are handled in order. The first busy board or failed command returns
                // false, and later areas are not touched.
                foreach (var selectedArea in selectedAreaCoefs)
                {
                    var rsp = CorrectionGlobal.CheckScannerIsFree(baseCoefUpload.ServerProxy, baseCoefUpload.CommPort,selectedArea.ScanBdInfo ,1000 * 60, 100, 500);

                    if (rsp.ReplyPackageResult != SyveTra.CorrectionProtocol.ReplyPackageResult.Success)
                    {
                        return false;
                    }

                    //发送修正模式命令
                    bool bRes = CorrectionGlobal.CommonSendCommand(baseCoefUpload.ServerProxy, baseCoefUpload.CommPort, selectedArea.ScanBdInfo.SenderIndex, selectedArea.ScanBdInfo.PortIndex, selectedArea.ScanBdInfo.ConnectIndex
, 0x010000C2, "", new byte[1] { 0x06 });
                    if (!bRes)
                    {
                        return false;
                    }
                    CustomTransform.Delay(100, 5);
                }


            }
            return true;
        }

        private void ReloadLowLumCoef(BaseSingleCoefUpload baseCoefUpload, List<SelectedAreaCoefs> selectedAreaCoefsList)
        {
            selectedAreaCoefsList.ForEach(area =>
            {
                // The reload request is sent without waiting for a reply.
                var packageRequestWriteData = TGProtocolParser.SetCoefficientReloadFromSpiFlash(baseCoefUpload.CommPort, area.ScanBdInfo.SenderIndex, area.ScanBdInfo.PortIndex, area.ScanBdInfo.ConnectIndex,
                   CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", false, 5, null, null);
                baseCoefUpload.ServerProxy.SendRequestWriteData(packageRequestWriteData);
                // The pause grows with the board area. For example, 256×128 / 256 gives 128 ms,
                // and it blocks the calling thread.
                System.Threading.Thread.Sleep(area.ScanBdInfo.Width * area.ScanBdInfo.Height / 256);
            });
        }
        #endregion

        public int GetWidthRate()
        {
            // Nine ushorts per point in the software coefficient array.
            return 9;
        }

        /// <summary>
        /// 软件的系数转换为硬件写的系数，子类可以根据修正类型具体实现它
        /// 此处的系数暂定为为软件修正系数
        /// </summary>
        public byte[] CoefTransformHandle(ISingleCoefCompressStrategy compressStrategyy, ushort[] coefArray, byte nowUploadIndexForCompsite = 0)
        {
            byte[] coefs;
            // Any false result from the conversion is not passed on, so a length that is not a
            // multiple of 9 makes this return null.
            SoftCoefsToHWCoefs(coefArray, out coefs, ConstValue.CorrectionCoefsBitLength == 16);
            return coefs;
        }
        private bool SoftCoefsToHWCoefs(ushort[] coefsUInt16, out byte[] coefs, bool is16Bit = false)
        {
            coefs = null;

            // With a bad length, coefs stays null.
            if (coefsUInt16.Length % GetWidthRate() != 0)
            {
                return false;
            }

            int groupLedCoefCount = coefsUInt16.Length / GetWidthRate();
            /* 比如65536个系数扩充系数大小为4，无需扩充为2： 每个点系数扩充总大小为：65536/9*4 = 262144（转发卡-接收卡每个口可以发262144个修正系数）
             * 比如65536个系数扩充系数大小为4，需要扩充为2（上面计算获得）：每个点系数扩充总大小为：65536/9*4*2= 524288（转发卡-接收卡单口可以发524288个修正系数） */
            coefs = new byte[groupLedCoefCount * (GetCoefSize(null) * GetExtraRate())];
            int index = 0;
            int dataIndex = 0;
            if (ConstValue.CorrectionCoefsBitLength == 4)
            {
                // 4-bit mode writes the low byte of offsets 0, 4 and 8, then copies the first byte
                // into the fourth slot.
                for (int i = 0; i < groupLedCoefCount; ++i)
                {
                    // 发送G系数给硬件系数数组
                    coefs[index] = (byte)(coefsUInt16[dataIndex] & 0xff);

                    // 发送R系数给硬件系数数组
                    coefs[index + 1] = (byte)(coefsUInt16[dataIndex + 4] & 0xff);

                    // 发送B系数给硬件系数数组
                    coefs[index + 2] = (byte)(coefsUInt16[dataIndex + 8] & 0xff);

                    coefs[index + 3] = coefs[index];

                    index += GetCoefSize(null);
                    dataIndex += GetWidthRate();
                }
            }
            else
            {
                for (int i = 0; i < groupLedCoefCount; ++i)
                {
                    // In other modes, offsets 0, 4 and 8 are split into low and high bytes. The
                    // high byte follows the low byte only when is16Bit is set.
                    byte R0 = (byte)(coefsUInt16[dataIndex]);//低八位
                    byte R1 = (byte)(coefsUInt16[dataIndex] >> 8);//高八位
                    byte G0 = (byte)(coefsUInt16[dataIndex + 4]);//低八位
                    byte G1 = (byte)(coefsUInt16[dataIndex + 4] >> 8);//高八位
                    byte B0 = (byte)(coefsUInt16[dataIndex + 8]);//低八位
                    byte B1 = (byte)(coefsUInt16[dataIndex + 8] >> 8);//高八位
                    coefs[index++] = R0;
                    if (is16Bit)
                    {
                        coefs[index++] = R1;
                    }
                    coefs[index++] = G0;
                    if (is16Bit)
                    {
                        coefs[index++] = G1;
                    }
                    coefs[index++] = B0;
                    if (is16Bit)
                    {
                        coefs[index++] = B1;
                    }
                    // The fourth slot repeats the first value. For example, with 0x1234, 0x0056
                    // and 0x0078 in 16-bit mode, the output is 34 12 56 00 78 00 34 12.
                    coefs[index++] = R0;
                    if (is16Bit)
                    {
                        coefs[index++] = R1;
                    }
                    dataIndex += GetWidthRate();
                }
            }

            return true;
        }

        /// <summary>
        /// 获取修正系数在硬件集的基地址
        /// </summary>
        public int GetCoefsBaseAddr(ISingleCoefUploadStrategy uploadStrategy, byte layerIndex = 0)
        {
            // A fixed address, whatever the strategy or layer index.
            return 0x27000000;
        }

        /// <summary>
        /// 扩充系数为2，硬件规定对应于软件算的系数扩大两倍发给硬件再用到实际显示上
        /// </summary>
        public int GetExtraRate()
        {
            // The factor of 2 matches the two bytes written per slot in 16-bit mode.
            return ConstValue.CorrectionCoefsBitLength == 16 ? 2 : 1;
        }

        /// <summary>
        /// 稳定的修正系数写入方式，有些用于获取具体的策略，有些用于获取修正系数写入字符串，子类根据需求改写
        /// 返回的是一个整形的状态值，用于策略模式的switch语句
        /// 子类需要重写
        /// </summary>
        public StableSingleCoefUploadStrategyType GetStableSingleCoefUploadStrategyType(BaseSingleCoefUpload baseCoefUpload, ILEDDisplayInfo lEDDisplay)
        {
            // The SpeedUp upload strategy is used only when the scanner function list supports
            // accelerated upload.
            return CorrectionGlobal.IsSupportNew(ScannerFunctionList.UpLoadCorrectionCofeSpeedUp)
                ? StableSingleCoefUploadStrategyType.SpeedUp
                : StableSingleCoefUploadStrategyType.Common;
        }

        public SingleCoefCompressStrategyType GetStableSingleCoefCompressStrategyType(BaseSingleCoefUpload baseCoefUpload, ILEDDisplayInfo lEDDisplay)
        {
            // The upload strategy name is mapped to the compress enum member of the same name, so
            // both enums must share the names Common and SpeedUp.
            return CommonHelper.GetEnum<SingleCoefCompressStrategyType>(GetStableSingleCoefUploadStrategyType(baseCoefUpload, lEDDisplay).ToString());
        }

        /// <summary>
        /// 极速修正系数写入方式，有些用于获取具体的策略，有些用于获取修正系数写入字符串，子类根据需求改写
        /// 返回的是一个整形的状态值，用于策略模式的switch语句
        /// 子类需要重写
        /// </summary>
        public SingleCoefCompressStrategyType GetFastSingleCoefCompressStrategyType(BaseSingleCoefUpload baseCoefUpload, ILEDDisplayInfo lEDDisplay)
        {
            return SingleCoefCompressStrategyType.Common;
        }


        /// <summary>
        /// 获取指定步数下的颜色
        /// 目前具体修正系数写入方式决定了它
        /// </summary>
        public void GetSpecifiedStepPointColor(ISingleCoefCompressStrategy singleCoefCompressStrategy, ushort[] coefficient, Point position,
            Size areaSize, out Color color, byte step = 0)
        {
            // The step argument is ignored. baseIndex is (y × width + x) × 9, so point (2,1) in a
            // width of 10 gives 108.
            int baseIndex = ((position.Y * areaSize.Width + position.X) * GetWidthRate());

            ushort red,
                green,
                blue;
            // Each channel keeps the low 6 bits shifted left by 2, giving 0–252. For example, 0x3F
            // gives 252.
            red = (ushort)(((coefficient[baseIndex] & 0x3F) << 2));
            green = (ushort)(((coefficient[baseIndex + 4] & 0x3F) << 2));
            blue = (ushort)(((coefficient[baseIndex + 8] & 0x3F) << 2));
            color = Color.FromArgb(red, green, blue);
        }

        /// <summary>
        /// 写修正系数
        /// 写入修正系数的快速方法，比如硬件使用搬移替代原来的指令，软件不再逐个发送，而是统一计算，目前具体修正系数写入方式决定了它
        /// </summary>
        /// <param name="singleCoefUploadStrategy"></param>
        /// <param name="coef"></param>
        public void FastWriteCoefs(BaseSingleCoefUpload baseSingleCoefUpload, ISingleCoefUploadStrategy singleCoefUploadStrategy,
            BaseCoef coef, ISingleCoefCompressStrategy singleCoefCompressStrategy)
        {
            var displayInfo = coef.LedScreenInfo.lEDDisplayInfo;

            // When an extended screen is used, the capture origin moves right by the primary
            // screen width. location is used only for the screenshots below.
            Size primarySize = this.GetPrimarySize(baseSingleCoefUpload.IsUseExtendScreen);
            Point location = displayInfo.GetScreenPosition();
            location.X += primarySize.Width;
            Size size = displayInfo.GetScreenSize();
            bool flag = true;
            CustomTransform.Delay(1000, 20);
            int delayTime;//查了很久相关资料，推断是通过延时的方式来解决硬件生效时间的，详情查看DVI_CorrectScreenTimeChangeBegin
            int delayTimeChangeBegin = 0;
            int delayTimeChangeBlock = 0;
#region 通过Ddr修正时间配置改变生效延时
            ///获取修正第一块延时时间
            string DVI_CorrectScreenTimeChangeBegin = ConfigurationManager.AppSettings["DVI_CorrectScreenChangeTime"];
            // Both delays are parsed from the same DVI_CorrectScreenChangeTime setting. If it is
            // missing or not a number, the defaults are 450 and 100; otherwise both take the same
            // value.
            if (!int.TryParse(DVI_CorrectScreenTimeChangeBegin, out delayTimeChangeBegin))
            {
                delayTimeChangeBegin = 450;
            }

            if (!int.TryParse(DVI_CorrectScreenTimeChangeBegin, out delayTimeChangeBlock))
            {
                delayTimeChangeBlock = 100;
            }
#endregion
            //基础计算 ---改变生效相关时间
            if (DelayTimeOperation.ConfigOperation._delayTimeList != null)
            {
                //根据ddr的大小选择配置
                delayTime = ConfigOperation.GetDelayTimeInfo(ConfigOperation._delayTimeList, "DVI_CorrecteScreenTimeBase", displayInfo.GetScreenMaxScanCardArea());
            }
            else
            {
                //原先公式计算
                string correctionSteting_DVI_TimeBase = ConfigurationManager.AppSettings["DVI_CorrecteScreenTimeBase"];
                if (!int.TryParse(correctionSteting_DVI_TimeBase, out int value2))
                {
                    value2 = 410;
                }

                // The fallback formula is area × base / 1024. For example, area 65536 with the
                // default 410 gives 26240.
                delayTime = displayInfo != null ? displayInfo.GetScreenMaxScanCardArea() * value2 / 32 / 32 : 23000;
            }



            // Screenshots are saved only when this setting is exactly "true" or "True".
            string isCorrectionSteting_DVI_SaveSettingScreenFile = ConfigurationManager.AppSettings["DVI_CorrectScreenSavePictrue"];
            CustomTransform.Delay(delayTimeChangeBlock, 10);
            AutoResetEvent locker = new AutoResetEvent(false);
            // Progress is spread evenly over the 32 steps.
            var percentDegree =  100f / 32;
            // The accessor is created once and then reused through the shared
            // FastSingleCoefUpload. This method requires that type and
            // SyncFastSingleCoefUploadStrategy.
            if ((baseSingleCoefUpload as FastSingleCoefUpload).ScannerRegisterAcc == null)
            {
                (baseSingleCoefUpload as FastSingleCoefUpload).ScannerRegisterAcc = new PollingScannerRegisterAccessor(baseSingleCoefUpload.ServerProxy);
            }
            //32步修正 每一步全屏完毕，从模式0 到模式1， 后 然后32 整个流程， 每步需要软件开启--修改内容--知道硬件生效，总时长为21秒左右，
            //此时由于有些卡生效时间无法控制在 20/32 以内 那么就有可能在一部完成后 会把下一步完成后的图像作为当前模式写入flash，且存在下一步生效后的图像
            //因为卡的生效时间不固定的，所以无法像之前DVI和ddr方式通过配置固定的修正生效时间
            for (int i = 0; i < 32; i++)
            {
                // The bitmap is passed by ref and stored back, so the strategy can replace it
                // before the form is repainted for step i.
                Bitmap currentBmp = (baseSingleCoefUpload as FastSingleCoefUpload).CurrentBmp;
                (singleCoefUploadStrategy as SyncFastSingleCoefUploadStrategy)
                    .SetCoefficientToBmp(baseSingleCoefUpload, ref currentBmp, coef, this, singleCoefCompressStrategy, (byte)i);

                (baseSingleCoefUpload as FastSingleCoefUpload).CurrentBmp = currentBmp;

                (singleCoefUploadStrategy as SyncFastSingleCoefUploadStrategy).RePaintWriteCoefficientFrm(baseSingleCoefUpload);
                // This pause gives the screen time to show the new image before the boards are
                // asked to read it.
                CustomTransform.Delay(delayTimeChangeBegin, 2);

                (baseSingleCoefUpload as FastSingleCoefUpload).AutoResetEvent.Reset();
                // The event is reset first so that a signal left from an earlier step cannot
                // satisfy this wait. Only the last port's successful reply sets it.
                SendCmdReadCoefficient(baseSingleCoefUpload, displayInfo, i);
                // If no successful reply arrives within 9000 ms, the whole upload stops at this
                // step.
                if (!(baseSingleCoefUpload as FastSingleCoefUpload).AutoResetEvent.WaitOne(9000, true))
                {
                    flag = false;
                    return;
                }

                // The locker is reset before polling starts, so only this step's callback can
                // release the wait below.
                locker.Reset();
                if (isCorrectionSteting_DVI_SaveSettingScreenFile == "true" || isCorrectionSteting_DVI_SaveSettingScreenFile == "True")
                {
                    string dviTempFolder = Application.StartupPath + "\\ImageTempFile";
                    if (!Directory.Exists(dviTempFolder))
                    {
                        Directory.CreateDirectory(dviTempFolder);
                    }
                    Image image = new Bitmap(size.Width, size.Height);
                    Graphics graphics = Graphics.FromImage(image);

                    // The screen area of the display is captured into ImageTempFile\<step>.bmp
                    // under the application folder.
                    graphics.CopyFromScreen(location, new Point(0, 0), new System.Drawing.Size(size.Width, size.Height));
                    image.Save(dviTempFolder + "\\" + i + ".bmp", ImageFormat.Bmp);
                    graphics.Dispose();
                    image.Dispose();
                }
                (baseSingleCoefUpload as FastSingleCoefUpload).ScannerRegisterAcc
                    .CheckOneScreenScannerState(baseSingleCoefUpload.CommPort, 9, 200, 50, displayInfo)
                    .Then(ren =>
                      {
                          // The callback records whether polling succeeded and then releases the
                          // waiting loop.
                          flag = ren == CheckResult.Success;
                          locker.Set();

                      });
                // If the poll result does not arrive within 25000 ms, the upload stops without
                // reporting this step.
                if (!locker.WaitOne(25000, false))
                {
                    return;
                }

                CustomTransform.Delay(500, 2);

                // A failed scanner check stops before progress is reported.
                if (!flag) return;
                baseSingleCoefUpload.OnCoefUploadPercentChanged(this, new CoefUploadPercentChangedEventArgs((int)(percentDegree * (i + 1))));
            }
        }

        /// <summary>
        /// 发送获取卡函数
        /// </summary>
        private void SendCmdReadCoefficient(BaseSingleCoefUpload baseCoefUpload, ILEDDisplayInfo ledDisplay, int step = 0)
        {
            // If the display returns no port list, nothing is sent and the caller's 9000 ms wait
            // times out.
            ledDisplay.GetScreenPortAddrInfo(out List<ScreenPortAddrInfo> cardAddrInfos);
            if (cardAddrInfos != null)
                for (int i = 0; i < cardAddrInfos.Count; i++)
                {
                    CompletePackageRequestEventHandler completeCallBack = null;
                    // Only the last port's package carries a callback. It signals only when the
                    // ack, comm and pack results are all OK, and the results of earlier packages
                    // are not checked.
                    if (i == cardAddrInfos.Count - 1)
                    {
                        completeCallBack = (object sender, CompletePackageRequestEventArgs e) =>
                        {
                            if (e.Request.AckCode == SyveTra.GigabitSystem.Common.AckResults.ok.GetHashCode() && e.Request.CommResult == Nova.IO.Port.CommResults.OK && e.Request.PackResult == PackageResults.ok)
                            {
                                (baseCoefUpload as FastSingleCoefUpload).AutoResetEvent.Set();
                            }
                        };
                    }
                    // Each package goes to the broadcast scan-board address on its sender and
                    // port, carrying the current step.
                    var package = TGProtocolParser.SetCoefficienceFromDvi(baseCoefUpload.CommPort, cardAddrInfos[i].SenderIndex, cardAddrInfos[i].PortIndex,
                       SyveTra.GigabitSystem.Common.SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetCoefficienceFromDvi", false, step, null, completeCallBack);
                    package.Reserved2 = 9;
                    baseCoefUpload.ServerProxy.SendRequestWriteData(package);

                    // A short pause separates the sends to consecutive ports.
                    CustomTransform.Delay(50, 1);
                }
        }

        private Size GetPrimarySize(bool isUseExtend)
        {
            if (isUseExtend)
            {
                // A zero size is returned when no extended screen is used, so the capture location
                // is left unshifted.
                return Screen.PrimaryScreen.Bounds.Size;
            }
            return new System.Drawing.Size(0, 0);
        }

        #region ISingleCoefUploadImp members this upload type does not support

        public bool AfterWriteCoefs(BaseSingleCoefUpload baseCoefUpload, ScanBoardRegionInfo scanBoardRegionInfo, SelectedAreaCoefs selectedAreaCoefs = null)
        {
            // selectedAreaCoefs is ignored, and the older two-argument version does the work.
            return AfterWriteCoefs(baseCoefUpload, scanBoardRegionInfo);
        }

        public bool AfterWriteCoefs(BaseSingleCoefUpload baseCoefUpload, List<ScreenPortAddrInfo> screenPortInfos, List<SelectedAreaCoefs> selectedAreaCoefs = null)
        {
            throw new NotSupportedException();
        }

        public void FastWriteCoefsEx(BaseSingleCoefUpload baseSingleCoefUpload, ISingleCoefUploadStrategy singleCoefUploadStrategy, BaseCoef coef, ISingleCoefCompressStrategy singleCoefCompressStrategy)
        {
            throw new NotSupportedException();
        }

        public void GetSpecifiedStepPointColorEx(ISingleCoefCompressStrategy singleCoefCompressStrategy, ushort[] coefficient, Point position, Size areaSize, out ushort color, byte step = 0)
        {
            throw new NotSupportedException();
        }

        public bool IsEmptyStep(ISingleCoefCompressStrategy singleCoefCompressStrategy, int step)
        {
            throw new NotSupportedException();
        }
        #endregion
    }
}
