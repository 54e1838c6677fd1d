/*
 * Runs a fast coefficient upload in step with the UI thread: coefficients are drawn into a bitmap
 * and shown on a form placed over the LED display's area. A session is wrapped by a
 * special-package start and end request, the upload implementation's before and after hooks,
 * scanner-idle checks, and kill-screen display switched on and then off.
 * ExecuteBeforeWriteCoefsStrategy must run before ExecuteAfterWriteCoefsStrategy on the same
 * instance, because _spcPack and the bitmap it creates are used and released there. WriteCoefs
 * passes the work to the implementation's FastWriteCoefs, and SetCoefficientToBmp and
 * RePaintWriteCoefficientFrm render and present the bitmap. Every entry point casts its upload
 * object to FastSingleCoefUpload.
 */
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefCompressStrategy;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefUploadImp;
using System.Drawing.Imaging;
using System.Drawing;
using System.Windows.Forms;
using Nova.Lct.Framework.Global.UI;
using SyveTra.GigabitSystem.Common;
using Nova.Message.Common;
using Nova.Equipment.Protocol.TGProtocol;
using System.Collections.Generic;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefUploadStrategy.StableSingleCoefUploadStrategy;
using System;
using System.Linq;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefUploadStrategy.FastSingleCoefUploadStrategy
{
    /// <summary>
    /// 快速单系数同步策略类
    /// </summary>
    internal sealed class SyncFastSingleCoefUploadStrategy : IFastSingleCoefUploadStrategy
    {
        #region 变量、常量、属性

        /// <summary>
        /// Created in ExecuteBeforeWriteCoefsStrategy and passed again to the end request in
        /// ExecuteAfterWriteCoefsStrategy, so both calls must use the same strategy instance.
        /// </summary>
        private SpecialPackageRequest _spcPack = null;

        /// <summary>
        /// Stays -1 until the start request fills it through its out parameter; the end request
        /// then overwrites it.
        /// </summary>
        private int _curPackID = -1;

        #endregion

        #region 公共方法

        /// <summary>
        /// 执行写系数之前的策略
        /// </summary>
        /// <param name="singleCoefUpload"></param>
        /// <param name="uploadTypeImp"></param>
        /// <param name="ledDisplay"></param>
        /// <param name="screenPortInfos"></param>
        public void ExecuteBeforeWriteCoefsStrategy(BaseSingleCoefUpload singleCoefUpload, ISingleCoefUploadImp uploadTypeImp,
            ILEDDisplayInfo ledDisplay, List<ScreenPortAddrInfo> screenPortInfos)
        {
            // Precondition: singleCoefUpload must be a FastSingleCoefUpload; for any other type
            // the as-cast gives null and this line throws NullReferenceException. An existing form
            // is reused.
            if ((singleCoefUpload as FastSingleCoefUpload).WriteCoefficientFrm == null)
            {
                (singleCoefUpload as FastSingleCoefUpload).WriteCoefficientFrm = new Frm_WriteCoefficient();
            }

            // When an extended screen is in use the form is moved right by the primary screen's
            // width. For example, a primary width of 1920 and a display position of (0,0) put the
            // form at X 1920; without an extended screen the offset is 0.
            Size size = GetPrimarySize(singleCoefUpload.IsUseExtendScreen);
            Point point = ledDisplay.GetScreenPosition();
            point.X += size.Width;
            Size size2 = ledDisplay.GetScreenSize();
            // The form is given the display's own size, so the bitmap drawn later covers it one
            // pixel to one pixel.
            ShowCoefficientForm((singleCoefUpload as FastSingleCoefUpload).WriteCoefficientFrm, true, point, size2);

            // Kept in _spcPack so that ExecuteAfterWriteCoefsStrategy ends the same
            // special-package request it started.
            _spcPack = new SpecialPackageRequest((byte)9, (ushort)3000);
            singleCoefUpload.ServerProxy.SendStartRequestSpecialPacke(_spcPack, out _curPackID);
            // Runs the implementation's preparation, which for the bright/dark line fix type sends
            // Prepare to every port.
            uploadTypeImp.BeforeWriteCoefs(singleCoefUpload, screenPortInfos);
            // Subscribers hear about KillScreen before the scanner check and before kill mode is
            // actually switched on.
            singleCoefUpload.OnCoefUploadProcessing(this, new CoefUploadProcessingEventArgs(CoefProcessingType.KillScreen));

            // 进行检查
            CorrectionGlobal.CheckScannerIsFree(singleCoefUpload.ServerProxy, singleCoefUpload.CommPort,
                screenPortInfos.Last().SenderIndex, screenPortInfos.Last().PortIndex,
                screenPortInfos.Last().MaxConnectIndex);

            // This calls the CorrectionGlobal version; the private SetKillScreenDisplay of this
            // class is a separate method.
            CorrectionGlobal.SetKillScreenDisplay(singleCoefUpload, true);

            // 开始进行校正系数下发
            singleCoefUpload.OnCoefUploadProcessing(this, new CoefUploadProcessingEventArgs(CoefProcessingType.Uploading));
            // The previous bitmap is disposed before it is replaced so its GDI+ resources are
            // released rather than left to the finalizer.
            if ((singleCoefUpload as FastSingleCoefUpload).CurrentBmp != null)
            {
                (singleCoefUpload as FastSingleCoefUpload).CurrentBmp.Dispose();
                (singleCoefUpload as FastSingleCoefUpload).CurrentBmp = null;
            }
            (singleCoefUpload as FastSingleCoefUpload).CurrentBmp = new Bitmap(size2.Width, size2.Height, PixelFormat.Format24bppRgb);
            // Pumps pending window messages so the form appears and paints before the upload
            // continues on this thread.
            Application.DoEvents();
        }

        /// <summary>
        /// 执行写系数之后的系数
        /// </summary>
        /// <param name="singleCoefUpload"></param>
        /// <param name="uploadTypeImp"></param>
        /// <param name="ledDisplay"></param>
        /// <param name="screenPortInfos"></param>
        public void ExecuteAfterWriteCoefsStrategy(BaseSingleCoefUpload singleCoefUpload, ISingleCoefUploadImp uploadTypeImp,
            ILEDDisplayInfo ledDisplay, List<ScreenPortAddrInfo> screenPortInfos)
        {
            // A 200 ms pause before the form is hidden and the scanners are checked.
            CustomTransform.Delay(200); // 屏休息一下

            Size size = GetPrimarySize(singleCoefUpload.IsUseExtendScreen);
            Point point = ledDisplay.GetScreenPosition();
            point.X += size.Width;
            Size size2 = ledDisplay.GetScreenSize();
            // Only hides the form; position and size are passed but not used when bShow is false.
            ShowCoefficientForm((singleCoefUpload as FastSingleCoefUpload).WriteCoefficientFrm, false, point, size2);

            // 进行检查
            // 再检查一次扫描板是否已经空闲，要求状态库中的接收计数恢复到发送前的值
            CorrectionGlobal.CheckScannerIsFree(singleCoefUpload.ServerProxy, singleCoefUpload.CommPort,
                screenPortInfos.Last().SenderIndex, screenPortInfos.Last().PortIndex,
                screenPortInfos.Last().MaxConnectIndex);

            // Kill mode is switched off only after the scanner reports idle again.
            CorrectionGlobal.SetKillScreenDisplay(singleCoefUpload, false);

            CustomTransform.Delay(1000, 20); // 畅显处理完成，等待数据刷新到屏上

            // Precondition: ExecuteBeforeWriteCoefsStrategy must have run, otherwise _spcPack is
            // still null.
            singleCoefUpload.ServerProxy.SendEndRequestSpecialPacke(_spcPack, out _curPackID);

            singleCoefUpload.OnCoefUploadProcessing(this, new CoefUploadProcessingEventArgs(CoefProcessingType.ShowNormalScreen));
            // The form is disposed and the field cleared, so the next session or WriteCoefs call
            // creates a new form.
            if ((singleCoefUpload as FastSingleCoefUpload).WriteCoefficientFrm != null && !(singleCoefUpload as FastSingleCoefUpload).WriteCoefficientFrm.IsDisposed)
            {
                (singleCoefUpload as FastSingleCoefUpload).WriteCoefficientFrm.Dispose();
                (singleCoefUpload as FastSingleCoefUpload).WriteCoefficientFrm = null;
            }
            (singleCoefUpload as FastSingleCoefUpload).CurrentBmp.Dispose();
            (singleCoefUpload as FastSingleCoefUpload).CurrentBmp = null;
            // The implementation's completion hook runs last, after the form and bitmap have been
            // released.
            uploadTypeImp.AfterWriteCoefs(singleCoefUpload, screenPortInfos);
        }

        /// <summary>
        /// 写系数
        /// </summary>
        /// <param name="baseSingleCoefUpload">单系数基类</param>
        /// <param name="coef">系数</param>
        /// <param name="singleCoefUploadImp">单系数导入导出实现类</param>
        /// <param name="singleCoefCompressStrategy">单系数压缩策略</param>
        public void WriteCoefs(BaseSingleCoefUpload baseSingleCoefUpload, BaseCoef coef,
           ISingleCoefUploadImp singleCoefUploadImp, ISingleCoefCompressStrategy singleCoefCompressStrategy)
        {
            // Makes sure a form exists even if WriteCoefs is called without the before step.
            if ((baseSingleCoefUpload as FastSingleCoefUpload).WriteCoefficientFrm == null)
            {
                (baseSingleCoefUpload as FastSingleCoefUpload).WriteCoefficientFrm = new Frm_WriteCoefficient();
            }

            try
            {
                // Passes this strategy as the upload strategy, so the implementation gets back the
                // same instance and its rendering methods.
                singleCoefUploadImp.FastWriteCoefs(baseSingleCoefUpload, this, coef, singleCoefCompressStrategy);
            }

            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so the caller goes on to its
                // after-write steps.
                Nova.Lct.Framework.Common.Log.Log.LogException(ex);
            }
        }

        /// <summary>
        /// 执行写系数之后系数策略
        /// </summary>
        /// <param name="singleCoefUpload"></param>
        /// <param name="uploadTypeImp"></param>
        /// <param name="scanBoardRegionInfo">区域信息</param>
        public void ExecuteAfterWriteCoefsStrategy(BaseSingleCoefUpload singleCoefUpload, ISingleCoefUploadImp uploadTypeImp,
            ScanBoardRegionInfo scanBoardRegionInfo)
        {
        }

        /// <summary>
        /// 将当前位图重绘到写系数窗体上
        /// </summary>
        /// <param name="baseSingleCoefUpload">单系数基类</param>
        internal void RePaintWriteCoefficientFrm(BaseSingleCoefUpload baseSingleCoefUpload)
        {
            // Precondition: both WriteCoefficientFrm and CurrentBmp must be set, as after
            // ExecuteBeforeWriteCoefsStrategy; either one being null throws.
            FastSingleCoefUpload fastSingleCoefUpload = baseSingleCoefUpload as FastSingleCoefUpload;
            using (Graphics graphics = fastSingleCoefUpload.WriteCoefficientFrm.CreateGraphics())
            {
                // The whole bitmap is drawn at the form's origin with pixel units, so no scaling
                // takes place.
                graphics.DrawImage(fastSingleCoefUpload.CurrentBmp, 0f, 0f,
                    new RectangleF(0f, 0f, fastSingleCoefUpload.CurrentBmp.Width, fastSingleCoefUpload.CurrentBmp.Height), GraphicsUnit.Pixel);
            }
        }

        /// <summary>
        /// 将校正系数绘制到位图上
        /// </summary>
        /// <param name="baseSingleCoefUpload">单系数基类</param>
        /// <param name="bmp">位图</param>
        /// <param name="coef">系数</param>
        /// <param name="singleCoefUploadImp">单系数导入导出实现类</param>
        /// <param name="singleCoefCompressStrategy">单系数压缩策略</param>
        /// <param name="step">步骤</param>
        internal unsafe void SetCoefficientToBmp(BaseSingleCoefUpload baseSingleCoefUpload, ref Bitmap bmp, BaseCoef coef,
            ISingleCoefUploadImp singleCoefUploadImp, ISingleCoefCompressStrategy singleCoefCompressStrategy, byte step = 0)
        {
            // 先用背景色填充整幅位图
            BitmapData bmpData = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.WriteOnly, bmp.PixelFormat);
            // The raw pointer walks the locked buffer row by row; 24bpp stores each pixel as three
            // bytes.
            byte* bmpPtr = (byte*)bmpData.Scan0.ToPointer();
            // Every pixel is first filled with the background colour (R 23, G 23, B 55), which
            // stays wherever no area or only an empty point covers it.
            for (int row = 0; row < bmpData.Height; row++)
            {
                for (int col = 0; col < bmpData.Width; col++)
                {
                    Color backColor = Color.FromArgb(23, 23, 55);
                    // The bytes are written in B, G, R order, because that is how 24bppRgb lays
                    // them out in memory.
                    bmpPtr[0] = backColor.B;
                    bmpPtr[1] = backColor.G;
                    bmpPtr[2] = backColor.R;
                    bmpPtr += 3;
                }
                // Skips row padding. Example: width 10 takes 30 bytes, so with a stride of 32 the
                // pointer moves 2 more bytes to reach the next row.
                bmpPtr += bmpData.Stride - bmpData.Width * 3;
            }
            bmp.UnlockBits(bmpData);

            // Each area is locked on its own AreaRect, so pixel coordinates (j, i) are relative to
            // that area. An AreaRect that runs outside the bitmap makes LockBits throw.
            for (int m = 0; m < coef.Coefs.Count; m++)
            {
                Rectangle areaRect = coef.Coefs[m].AreaRect;
                List<Point> emptyCoefsPoint = coef.Coefs[m].EmptyCoefsPoint;
                bmpData = bmp.LockBits(areaRect, ImageLockMode.WriteOnly, bmp.PixelFormat);
                byte* areaPtr = (byte*)bmpData.Scan0.ToPointer();
                for (int i = 0; i < bmpData.Height; i++)
                {
                    for (int j = 0; j < bmpData.Width; j++)
                    {
                        // 空系数点不绘制
                        if (emptyCoefsPoint != null && emptyCoefsPoint.Count > 0)
                        {
                            // A linear search for every pixel, so the cost grows with area width
                            // times height times the number of empty points; a match leaves the
                            // background colour in place.
                            int emptyIndex = emptyCoefsPoint.FindIndex(temp => temp.X == j && temp.Y == i);
                            if (emptyIndex != -1)
                            {
                                areaPtr += 3;
                                continue;
                            }
                        }

                        // The colour comes from FastSingleCoefUpload using the area-local point
                        // and the area's size, for the requested step.
                        Color color;
                        (baseSingleCoefUpload as FastSingleCoefUpload).GetSpecifiedStepPointColor(singleCoefUploadImp, singleCoefCompressStrategy,
                            coef.Coefs[m].SelectedRectCoefs, new Point(j, i), new Size(bmpData.Width, bmpData.Height), out color, step);
                        areaPtr[0] = color.B;
                        areaPtr[1] = color.G;
                        areaPtr[2] = color.R;
                        areaPtr += 3;
                        // Debug logging only, for columns 320 and 44 of every row; the bitmap
                        // content is the same without it.
                        if (j == 320 || j == 44)
                        {
                            Nova.Lct.Framework.Common.Log.TestLog.LogDebug("m = " + m.ToString() + ", i = " + i.ToString() + ", j = " + j.ToString()
                                + " | 打屏颜色为：(" + color.R.ToString() + "," + color.G.ToString() + "," + color.B.ToString() + ")");
                        }
                    }
                    // The same stride padding skip as in the background fill, here applied within
                    // the area's locked rectangle.
                    areaPtr += bmpData.Stride - bmpData.Width * 3;
                }
                // Each area is unlocked before the next area's LockBits on the same bitmap.
                bmp.UnlockBits(bmpData);
            }
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// Returns without doing anything for a null form, or one that is being disposed or already
        /// disposed, so callers do not need their own checks.
        /// </summary>
        private void ShowCoefficientForm(Frm_WriteCoefficient writeCoefficientFrm, bool bShow, Point frmPosition, Size frmSize)
        {
            if (writeCoefficientFrm == null || writeCoefficientFrm.Disposing || writeCoefficientFrm.IsDisposed)
            {
                return;
            }

            // When called off the form's UI thread, the method calls itself again through Invoke
            // with the same arguments, which blocks until the UI thread has run it.
            if (!writeCoefficientFrm.InvokeRequired)
            {
                if (bShow)
                {
                    // Show is called only when the form is hidden; repeated calls just move and
                    // resize it.
                    if (!writeCoefficientFrm.Visible)
                    {
                        writeCoefficientFrm.Show();
                    }
                    writeCoefficientFrm.Location = frmPosition;
                    writeCoefficientFrm.Size = frmSize;
                    // TopMost keeps the form above other windows while coefficients are shown.
                    writeCoefficientFrm.TopMost = true;
                }
                else
                {
                    writeCoefficientFrm.Hide();
                }
            }
            else
            {
                ShowCoefficientFormDele i = new ShowCoefficientFormDele(ShowCoefficientForm);
                writeCoefficientFrm.Invoke(i, new object[] { writeCoefficientFrm, bShow, frmPosition, frmSize });
            }
        }

        /// <summary>
        /// Has the same signature as ShowCoefficientForm so that Control.Invoke can call it on the
        /// UI thread.
        /// </summary>
        private delegate void ShowCoefficientFormDele(Frm_WriteCoefficient writeCoefficientFrm, bool bShow, Point frmPosition, Size frmSize);

        /// <summary>
        /// 得到主屏的大小
        /// </summary>
        /// <param name="isUseExtend"></param>
        private Size GetPrimarySize(bool isUseExtend)
        {
            // 如果用了扩展屏
            if (isUseExtend)
            {
                // The primary screen size is used only as a horizontal offset by the callers
                // above.
                return Screen.PrimaryScreen.Bounds.Size;
            }

            // 如果没有用扩展屏，则返回0
            return new Size(0, 0);
        }

        /// <summary>
        /// 设置屏幕是否进入杀屏显示
        /// 这里用了差异性
        /// </summary>
        /// <param name="singleCoefUpload">单个系数上传</param>
        /// <param name="bKill">发送杀屏</param>
        /// <param name="screenPortInfos"></param>
        private bool SetKillScreenDisplay(BaseSingleCoefUpload singleCoefUpload, bool bKill, List<ScreenPortAddrInfo> screenPortInfos)
        {
            // 255 switches kill mode on and 0 switches it off; the same value goes to every port.
            int iChoose = bKill ? 255 : 0;
            // No completion callback is passed for any port.
            CompletePackageRequestEventHandler completeCallback = null;

            for (int i = 0; i < screenPortInfos.Count; i++)
            {
                if (i == screenPortInfos.Count - 1)
                {
                    completeCallback = null;
                }

                // One kill-mode request is broadcast to all scan boards behind each sender and
                // port pair in the list.
                var pack = TGProtocolParser.SetKillMode(
                        singleCoefUpload.CommPort,
                        screenPortInfos[i].SenderIndex,
                        screenPortInfos[i].PortIndex,
                        SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                        "SetKillMode",
                        false,
                        iChoose,
                        null,
                        completeCallback);

                pack.Reserved2 = 9;
                singleCoefUpload.ServerProxy.SendRequestWriteData(pack);
            }

            // Returns true once every request has been handed to the proxy; the outcome of each
            // send is not checked.
            return true;
        }
 
        #endregion
    }
}
