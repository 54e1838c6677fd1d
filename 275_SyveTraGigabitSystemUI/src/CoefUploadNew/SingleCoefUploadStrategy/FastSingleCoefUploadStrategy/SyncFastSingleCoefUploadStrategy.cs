/*
 * Runs a fast coefficient write that previews coefficients on a form while the LED display is
 * blanked. ExecuteBeforeWriteCoefsStrategy shows a top-most form over the display's area, opens a
 * special package request, runs the implementation's before-hook, waits for the scanner to be
 * free, kills the screen and allocates a 24-bit CurrentBmp of the display's size. WriteCoefs then
 * hands the write to the implementation's FastWriteCoefs. SetCoefficientToBmp paints coefficients
 * into a bitmap, and RePaintWriteCoefficientFrm copies CurrentBmp onto the form.
 * ExecuteAfterWriteCoefsStrategy hides the form, restores the display, ends the package and frees
 * the form and bitmap. The package handle lives in fields, so the before and after calls must run
 * in that order on one instance, and the upload object must be a FastSingleCoefUpload.
 */
using System;
using System.Drawing;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefCompressStrategy;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadImp;
using System.Collections.Generic;
using System.Linq;
using Nova.Message.Common;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Log;

namespace SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadStrategy.FastSingleCoefUploadStrategy
{
    sealed class SyncFastSingleCoefUploadStrategy : IFastSingleCoefUploadStrategy
    {
        /// <summary>
        /// Created by ExecuteBeforeWriteCoefsStrategy and ended by ExecuteAfterWriteCoefsStrategy;
        /// it stays null until the before step runs.
        /// </summary>
        SpecialPackageRequest _spcPack = null;
        /// <summary>
        /// Receives the package ID from both the start and the end requests; it is -1 until the
        /// first start.
        /// </summary>
        int _curPackID = -1;
        /// <summary>
        /// The primary screen's size serves as a horizontal offset, so the form lands to the right
        /// of the primary monitor when an extended screen is in use; otherwise the offset is zero.
        /// </summary>
        Size GetPrimarySize(bool isUseExtend)
        {
            if (isUseExtend)
            {
                return System.Windows.Forms.Screen.PrimaryScreen.Bounds.Size;
            }
            return new Size(0, 0);
        }

        #region 框线校正开关灯并且显示校正系数交互界面模块

        #region 委托交互界面写入系数
        /// <summary>
        /// 显示校正系数和写校正系数进度统一接口
        /// </summary>
        /// <param name="writeCoefficientFrm"></param>
        /// <param name="bShow"></param>
        /// <param name="frmPosition"></param>
        /// <param name="frmSize"></param>
        private delegate void ShowCoefficientFormDele(Frm_WriteCoefficient writeCoefficientFrm, bool bShow, Point frmPosition, Size frmSize);

        /// <summary>
        /// 显示校正系数和写校正系数进度统一接口
        /// </summary>
        /// <param name="writeCoefficientFrm"></param>
        /// <param name="bShow"></param>
        /// <param name="frmPosition"></param>
        /// <param name="frmSize"></param>
        private void ShowCoefficientForm(Frm_WriteCoefficient writeCoefficientFrm, bool bShow, Point frmPosition, Size frmSize)
        {
            // A null or disposed form is silently ignored, so showing and hiding do nothing once
            // the form has been freed.
            if (writeCoefficientFrm == null || writeCoefficientFrm.Disposing || writeCoefficientFrm.IsDisposed)
            {
                return;
            }

            // A call from a non-UI thread is re-issued on the form's own thread through Invoke,
            // which blocks until that call finishes; there it takes the first branch.
            if (!writeCoefficientFrm.InvokeRequired)
            {
                if (bShow)
                {
                    // Show runs only while the form is hidden, but position, size and TopMost are
                    // reapplied on every call.
                    if (!writeCoefficientFrm.Visible)
                    {
                        writeCoefficientFrm.Show();
                    }
                    writeCoefficientFrm.Location = frmPosition;
                    writeCoefficientFrm.Size = frmSize;
                    writeCoefficientFrm.TopMost = true;
                }
                else
                {
                    writeCoefficientFrm.Hide();
                }
            }
            else
            {
                ShowCoefficientFormDele h = new ShowCoefficientFormDele(ShowCoefficientForm);
                writeCoefficientFrm.Invoke(h, new object[] { writeCoefficientFrm, bShow, frmPosition, frmSize });
            }
        }
        #endregion

        #region 锁定和解锁扫描板显示
        /// <summary>
        /// 设置屏显杀灭
        /// </summary>
        /// <returns></returns>
        private bool SetKillScreenDisplay(BaseSingleCoefUpload singleCoefUpload,bool bKill,List<ScreenPortAddrInfo> screenPortInfos)
        {
            // 1、修改杀灭状态
            int iValue = (bKill ? 0xFF : 0x00);
            // 2、发送杀灭命令到显示屏卡
            CompletePackageRequestEventHandler completeRequestEventHandler = null;
            for (int i = 0; i < screenPortInfos.Count; i++)
            {
                if (i == screenPortInfos.Count - 1)
                {
                    completeRequestEventHandler = null;
                }

                PackageRequestWriteData writeData = TGProtocolParser.SetKillMode(
                              singleCoefUpload.CommPort,
                              screenPortInfos[i].SenderIndex,
                              screenPortInfos[i].PortIndex,
                              SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                              CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                              "SetKillMode",
                              false,
                              iValue,
                              null,
                              completeRequestEventHandler);
                writeData.Reserved2 = 9;
                singleCoefUpload.ServerProxy.SendRequestWriteData(writeData);
            }
            return true;
        }
        #endregion

        #endregion

        /// <summary>
        /// Must run before WriteCoefs and ExecuteAfterWriteCoefsStrategy, because it creates the
        /// special package and the CurrentBmp that the after step ends and disposes.
        /// </summary>
        public void ExecuteBeforeWriteCoefsStrategy(BaseSingleCoefUpload singleCoefUpload, ISingleCoefUploadImp uploadTypeImp, ILEDDisplayInfo ledDisplay, List<ScreenPortAddrInfo> screenPortInfos, List<SelectedAreaCoefs> selectedAreaCoefs)
        {
            // The form is created lazily and kept on the upload object, so a form left from an
            // earlier run is reused.
            if ((singleCoefUpload as FastSingleCoefUpload).WriteCoefficientFrm == null)
            {
                (singleCoefUpload as FastSingleCoefUpload).WriteCoefficientFrm = new Frm_WriteCoefficient();
            }
            //是否使用拓展屏


            Size primarySize = GetPrimarySize(singleCoefUpload.IsUseExtendScreen);
            Point frmPosition = ledDisplay.GetScreenPosition();
            // Example: with an extended primary screen 1920 wide and a display at (100, 0), the
            // form is placed at (2020, 0).
            frmPosition.X += primarySize.Width;
            Size frmSize = ledDisplay.GetScreenSize();
            //拓展屏上显示系数UI
            ShowCoefficientForm((singleCoefUpload as FastSingleCoefUpload).WriteCoefficientFrm, true, frmPosition, frmSize); //显示系数UI

            // 请求写系数特殊包
            _spcPack = new SpecialPackageRequest(9, 3000);
            // Opens the special package request; the handle stays in _spcPack for the matching end
            // request in the after step.
            singleCoefUpload.ServerProxy.SendStartRequestSpecialPacke(_spcPack, out _curPackID);
            // The hook receives null for the selected areas rather than the selectedAreaCoefs
            // argument.
            uploadTypeImp.BeforeWriteCoefs(singleCoefUpload, screenPortInfos, null);
            singleCoefUpload.OnCoefUploadProcessing(this, new CoefUploadProcessingEventArgs(CoefProcessingType.KillScreen));
           // Waits on the last entry of screenPortInfos, so the list must be non-empty or Last()
           // throws InvalidOperationException.
           CorrectionGlobal.CheckScannerIsFree(singleCoefUpload.ServerProxy, singleCoefUpload.CommPort, screenPortInfos.Last().SenderIndex,
                                                                 screenPortInfos.Last().PortIndex, screenPortInfos.Last().MaxConnectIndex,
                                                                 600000, 2000, 300);
            // 杀灭屏
            CorrectionGlobal.SetKillScreenDisplay(singleCoefUpload, true);
            // The Uploading event is raised only after the screen has been killed.
            singleCoefUpload.OnCoefUploadProcessing(this, new CoefUploadProcessingEventArgs(CoefProcessingType.Uploading));
            // 创建一幅和实际显示区域大小的图
            if ((singleCoefUpload as FastSingleCoefUpload).CurrentBmp != null)
            {
                (singleCoefUpload as FastSingleCoefUpload).CurrentBmp.Dispose();
                (singleCoefUpload as FastSingleCoefUpload).CurrentBmp = null;
            }
            (singleCoefUpload as FastSingleCoefUpload).CurrentBmp = new Bitmap(frmSize.Width, frmSize.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            // Processes pending window messages so the form just shown can paint before control
            // returns to the caller.
            System.Windows.Forms.Application.DoEvents();
        }
        public void ExecuteAfterWriteCoefsStrategy(BaseSingleCoefUpload singleCoefUpload, ISingleCoefUploadImp uploadTypeImp, ILEDDisplayInfo ledDisplay, List<ScreenPortAddrInfo> screenPortInfos)
        {
            // Pauses through CustomTransform.Delay before the form is hidden and the display
            // restored.
            CustomTransform.Delay(200, 2);

            //是否使用拓展屏            
            Size primarySize = GetPrimarySize(singleCoefUpload.IsUseExtendScreen);
            Point frmPosition = ledDisplay.GetScreenPosition();
            // Recomputes the same placement as the before step, since ShowCoefficientForm takes it
            // even when hiding.
            frmPosition.X += primarySize.Width;
            Size frmSize = ledDisplay.GetScreenSize();
            ShowCoefficientForm((singleCoefUpload as FastSingleCoefUpload).WriteCoefficientFrm, false, frmPosition, frmSize); //隐藏显示系数UI
           // The screen is un-killed only after the scanner is free again, as in the before step.
           CorrectionGlobal.CheckScannerIsFree(singleCoefUpload.ServerProxy, singleCoefUpload.CommPort, screenPortInfos.Last().SenderIndex,
                                                                   screenPortInfos.Last().PortIndex, screenPortInfos.Last().MaxConnectIndex,
                                                                   600000, 2000, 300);
            // 不杀灭屏
            CorrectionGlobal.SetKillScreenDisplay(singleCoefUpload, false);
            CustomTransform.Delay(1000, 20);

            // 结束写系数特殊包
            singleCoefUpload.ServerProxy.SendEndRequestSpecialPacke(_spcPack,out _curPackID);
            // 回复正常显示
            singleCoefUpload.OnCoefUploadProcessing(this, new CoefUploadProcessingEventArgs(CoefProcessingType.ShowNormalScreen));

            // The form is disposed and cleared so the next run creates a fresh one. CurrentBmp is
            // then disposed without a null check, so the before step must have created it.
            if ((singleCoefUpload as FastSingleCoefUpload).WriteCoefficientFrm != null && !((singleCoefUpload as FastSingleCoefUpload).WriteCoefficientFrm.IsDisposed))
            {
                (singleCoefUpload as FastSingleCoefUpload).WriteCoefficientFrm.Dispose();
                (singleCoefUpload as FastSingleCoefUpload).WriteCoefficientFrm = null;
            }
            (singleCoefUpload as FastSingleCoefUpload).CurrentBmp.Dispose();
            (singleCoefUpload as FastSingleCoefUpload).CurrentBmp = null;
            // As the last step, after the display is restored, this calls the list overload of
            // AfterWriteCoefs with its default null selected areas.
            uploadTypeImp.AfterWriteCoefs(singleCoefUpload, screenPortInfos);
        }
        /// <summary>
        /// Any exception from the write is logged and then passed on to the caller.
        /// </summary>
        public void WriteCoefs(BaseSingleCoefUpload baseSingleCoefUpload, BaseCoef coef, ISingleCoefUploadImp singleCoefUploadImp, SingleCoefCompressStrategy.ISingleCoefCompressStrategy singleCoefCompressStrategy)
        {
            // Creates the form if the before step has not, so the implementation never receives an
            // upload object without one.
            if ((baseSingleCoefUpload as FastSingleCoefUpload).WriteCoefficientFrm==null)
            {
                (baseSingleCoefUpload as FastSingleCoefUpload).WriteCoefficientFrm = new Frm_WriteCoefficient();
            }
            try
            {
                // Passes this instance as the upload strategy, giving the implementation access to
                // it during the write.
                singleCoefUploadImp.FastWriteCoefs(baseSingleCoefUpload, this, coef, singleCoefCompressStrategy);
            }
            catch (Exception ex)
            {
                Log.SystemLogCtrl.Error(ex.Message);
                // The bare throw keeps the original stack trace.
                throw;
            }
        }
        /// <summary>
        /// This scan-board overload does nothing.
        /// </summary>
        public void ExecuteAfterWriteCoefsStrategy(BaseSingleCoefUpload singleCoefUpload, ISingleCoefUploadImp uploadTypeImp, ScanBoardRegionInfo scanBoardRegionInfo)
        {
            
        }
        /// <summary>
        /// Copies CurrentBmp onto the form at its top-left corner in pixel units, so both the form
        /// and CurrentBmp must exist. The Graphics object is disposed at the end of the using
        /// block.
        /// </summary>
        internal void RePaintWriteCoefficientFrm(BaseSingleCoefUpload baseSingleCoefUpload)
        {
            using (Graphics g = (baseSingleCoefUpload as FastSingleCoefUpload).WriteCoefficientFrm.CreateGraphics())
            {
                g.DrawImage((baseSingleCoefUpload as FastSingleCoefUpload).CurrentBmp, 0, 0, new RectangleF(0, 0, (baseSingleCoefUpload as FastSingleCoefUpload).CurrentBmp.Width, (baseSingleCoefUpload as FastSingleCoefUpload).CurrentBmp.Height), GraphicsUnit.Pixel);
            }
        }
        internal unsafe void SetCoefficientToBmp(BaseSingleCoefUpload baseSingleCoefUpload, ref Bitmap bmp, BaseCoef coef, ISingleCoefUploadImp singleCoefUploadImp, SingleCoefCompressStrategy.ISingleCoefCompressStrategy singleCoefCompressStrategy, byte step = 0)
        {
            // The pointer arithmetic below assumes 3 bytes per pixel, so the bitmap must be 24bpp,
            // like the one the before step creates.
            System.Drawing.Imaging.BitmapData bmpData = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), System.Drawing.Imaging.ImageLockMode.WriteOnly, bmp.PixelFormat);
            byte* ptr = (byte*)bmpData.Scan0;
            for (int y = 0; y < bmpData.Height; y++)
            {
                for (int x = 0; x < bmpData.Width; x++)
                {
                    // Every pixel first gets the background colour (23, 23, 55). 24bpp data is
                    // stored as blue, green, red, hence the byte order.
                    Color color = Color.FromArgb(23, 23, 55);
                    *ptr = color.B;
                    ptr[1] = color.G;
                    ptr[2] = color.R;

                    ptr += 3;
                }


                // Skips the padding at the end of each row: a 5-pixel row uses 15 bytes but its
                // stride is 16, so 1 byte is skipped.
                ptr += bmpData.Stride - bmpData.Width * 3;
            }
            bmp.UnlockBits(bmpData);

            // Each selected area is then locked on its own rect, which must lie inside the bitmap;
            // x and y below are relative to that rect.
            for (int i = 0; i < coef.Coefs.Count; i++)
            {
                Rectangle rect = coef.Coefs[i].AreaRect;
                List<Point> emptyCoefsPoint = coef.Coefs[i].EmptyCoefsPoint;
                bmpData = bmp.LockBits(rect, System.Drawing.Imaging.ImageLockMode.WriteOnly, bmp.PixelFormat);
                ptr = (byte*)bmpData.Scan0;

                for (int y = 0; y < bmpData.Height; y++)
                {
                    // A pixel listed in EmptyCoefsPoint keeps the background. Any other pixel
                    // takes the colour FastSingleCoefUpload returns for this step from the area's
                    // SelectedRectCoefs, given the area-relative point and the area's size.
                    for (int x = 0; x < bmpData.Width; x++)
                    {
                        // 这个搜索比较恶心 最精确的方式。
                        if (emptyCoefsPoint != null && emptyCoefsPoint.Count > 0)
                        {
                            // The empty-point list is searched linearly for every pixel, so the
                            // cost grows with the area size times the list length. Points are
                            // matched in area-relative coordinates.
                            int index = emptyCoefsPoint.FindIndex(temp => temp.X == x && temp.Y == y);
                            if (index != -1)
                            {
                                // A skipped pixel still advances the pointer by three bytes so
                                // later pixels stay aligned.
                                ptr += 3;
                                continue;
                            }
                        }

                        ((baseSingleCoefUpload as FastSingleCoefUpload)).GetSpecifiedStepPointColor(singleCoefUploadImp, singleCoefCompressStrategy, coef.Coefs[i].SelectedRectCoefs, new Point(x, y), new Size(bmpData.Width, bmpData.Height), out Color specifiedStepPointColor, step);
                        *ptr = specifiedStepPointColor.B;
                        ptr[1] = specifiedStepPointColor.G;
                        ptr[2] = specifiedStepPointColor.R;

                        ptr += 3;
                    }
                    // The same stride correction as in the background pass.
                    ptr += bmpData.Stride - bmpData.Width * 3;

                }
                // Each area is unlocked before the next one is locked, since a bitmap cannot hold
                // two LockBits locks at once.
                bmp.UnlockBits(bmpData);
            }
        }
    }
}
