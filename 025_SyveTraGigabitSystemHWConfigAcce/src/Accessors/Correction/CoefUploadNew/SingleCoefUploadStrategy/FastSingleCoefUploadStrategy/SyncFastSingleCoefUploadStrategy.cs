/*
 * Shows coefficient data as pictures in a top-most window placed over the LED screen's region of
 * the desktop. ExecuteBeforeWriteCoefsStrategy creates and shows that window, opens a
 * special-package session and keeps its request and ID in _spcPack and _curPackID. It then blanks
 * the screen and allocates a fresh 24-bit CurrentBmp on the FastSingleCoefUpload. WriteCoefs hands
 * the writing to the upload implementation's FastWriteCoefs, while SetCoefficientToBmp and
 * RePaintWriteCoefficientFrm fill CurrentBmp and draw it on the window.
 * ExecuteAfterWriteCoefsStrategy hides the window, restores the screen, closes the session and
 * disposes the window and bitmap, so it expects Before to have run first.
 */
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefCompressStrategy;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefUploadImp;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.UI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefUploadStrategy.FastSingleCoefUploadStrategy
{
    sealed class SyncFastSingleCoefUploadStrategy : IFastSingleCoefUploadStrategy
    {
        #region IFastSingleCoefUploadStrategy 成员
        /// <summary>
        /// Special-package request opened in Before and reused in After to end the same session; it
        /// stays null until Before runs.
        /// </summary>
        private Nova.Message.Common.SpecialPackageRequest _spcPack = null;
        /// <summary>
        /// index to packageId
        /// </summary>
        private Int32 _curPackID = -1;
        /// <summary>
        /// Offset added to the LED screen's X position: the primary monitor's size when an extended
        /// desktop is used, otherwise zero. Example: a primary monitor 1920 wide and a screen
        /// position X=0 put the window at X=1920.
        /// </summary>
        Size GetPrimarySize(bool isUseExtend)
        {
            if (isUseExtend)
                return Screen.PrimaryScreen.Bounds.Size;
            else
                return new Size(0, 0);          
        }
        private delegate void ShowCoefficientFormDele(Frm_WriteCoefficient writeCoefficientFrm, bool bShow, Point frmPosition, Size frmSize);
        /// <summary>
        /// Does nothing for a missing or disposed form. Off the UI thread it re-enters itself
        /// through Invoke, which blocks until the UI thread has run it. On the UI thread it either
        /// shows, moves, resizes and raises the form, or hides it.
        /// </summary>
        void ShowCoefficientForm(Frm_WriteCoefficient writeCoefficientFrm, bool bShow, Point frmPosition, Size frmSize)
        {
            if (writeCoefficientFrm == null || writeCoefficientFrm.Disposing || writeCoefficientFrm.IsDisposed)
                return;
            if (!writeCoefficientFrm.InvokeRequired)
            {
                if (bShow)
                {
                    if (!writeCoefficientFrm.Visible)
                        writeCoefficientFrm.Show();
                    writeCoefficientFrm.Location = frmPosition;
                    writeCoefficientFrm.Size = frmSize;
                    writeCoefficientFrm.TopMost = true;
                }
                else
                {
                    writeCoefficientFrm.Hide();
                }
                return;
            }
            ShowCoefficientFormDele a = ShowCoefficientForm;
            writeCoefficientFrm.Invoke(a, writeCoefficientFrm, bShow, frmPosition, frmSize);
        }



        /// <summary>
        /// Sends a kill-mode command to each port's scan-board broadcast address, 0xFF to blank and
        /// 0x00 to restore, and tags each request with the step-9 driver-board send ID. Requests
        /// are queued without waiting for replies, and the method returns true regardless of their
        /// outcome.
        /// </summary>
        bool SetKillScreenDisplay(BaseSingleCoefUpload singleCoefUpload, bool bKill, List<ScreenPortAddrInfo> screenPortInfos)
        {
            int dispType = bKill ? 0xFF : 0x00;

            CompletePackageRequestEventHandler handler = null;
            for (int i = 0; i < screenPortInfos.Count; i++)
            {
                if (i == screenPortInfos.Count - 1)
                    handler = null;
                PackageRequestWriteData data = TGProtocolParser.SetKillMode(singleCoefUpload.CommPort, screenPortInfos[i].SenderIndex, screenPortInfos[i].PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetKillMode",false,dispType,null,handler);
                data.Reserved2 = (byte)MessageSendID.ID_DRIVERBOARD_STEP9;
                singleCoefUpload.ServerProxy.SendRequestWriteData(data);
            }
            return true;
        }
            
        public void ExecuteBeforeWriteCoefsStrategy(BaseSingleCoefUpload singleCoefUpload, ISingleCoefUploadImp uploadTypeImp, ILEDDisplayInfo ledDisplay, List<ScreenPortAddrInfo> screenPortInfos)
        {
            // The window is created on demand and stored on the FastSingleCoefUpload, which must
            // be the real type of singleCoefUpload for every cast in this class.
            if ((singleCoefUpload as FastSingleCoefUpload).WriteCoefficientFrm == null)
            {
                (singleCoefUpload as FastSingleCoefUpload).WriteCoefficientFrm = new Frm_WriteCoefficient();
            }

            Size primarySize = GetPrimarySize(singleCoefUpload.IsUseExtendScreen); //扩展显示下的主屏尺寸
            Point showPosition = ledDisplay.GetScreenPosition();
            showPosition.X += primarySize.Width;
            Size showSize = ledDisplay.GetScreenSize();

            ShowCoefficientForm((singleCoefUpload as FastSingleCoefUpload).WriteCoefficientFrm, true, showPosition, showSize);

            // 使204支持大数据传输
            _spcPack = new SpecialPackageRequest((byte)EnumSpecialPackageType.DriveBoardStep9, 0x0BB8);
            // Starts the special-package session. The ID returned here is overwritten by the end
            // call in After.
            singleCoefUpload.ServerProxy.SendStartRequestSpecialPacke(_spcPack, out _curPackID);


            // Implementation setup runs after the session opens and before the screen is blanked.
            uploadTypeImp.BeforeWriteCoefs(singleCoefUpload, screenPortInfos, null);
            singleCoefUpload.OnCoefUploadProcessing(this, new CoefUploadProcessingEventArgs(CoefProcessingType.KillScreen));  //让屏幕黑屏,以便能清晰看到图像上传过程

            // Waits until the scanner chain on the last port entry is idle before blanking.
            // screenPortInfos must be non-empty, or Last() throws.
            CorrectionGlobal.CheckScannerIsFree(singleCoefUpload.ServerProxy, singleCoefUpload.CommPort, screenPortInfos.Last().SenderIndex, screenPortInfos.Last().PortIndex, screenPortInfos.Last().MaxConnectIndex, 3 * 200 * 1000, 2 * 1000, 300);
            CorrectionGlobal.SetKillScreenDisplay(singleCoefUpload, true);

            singleCoefUpload.OnCoefUploadProcessing(this, new CoefUploadProcessingEventArgs(CoefProcessingType.Uploading));  //通知UI，进入系数上传过程

            // Any bitmap left from an earlier pass is disposed before a new one of the LED
            // screen's size is made. Its 24-bit format is what the 3-bytes-per-pixel walk in
            // SetCoefficientToBmp relies on.
            if ((singleCoefUpload as FastSingleCoefUpload).CurrentBmp != null)
            {
                (singleCoefUpload as FastSingleCoefUpload).CurrentBmp.Dispose();
                (singleCoefUpload as FastSingleCoefUpload).CurrentBmp = null;
            }
            (singleCoefUpload as FastSingleCoefUpload).CurrentBmp = new Bitmap(showSize.Width, showSize.Height, PixelFormat.Format24bppRgb);
            // Processes pending window messages so the form is painted before uploading continues.
            System.Windows.Forms.Application.DoEvents();
        }

        public void ExecuteAfterWriteCoefsStrategy(BaseSingleCoefUpload singleCoefUpload, ISingleCoefUploadImp uploadTypeImp, ILEDDisplayInfo ledDisplay, List<ScreenPortAddrInfo> screenPortInfos)
        {
            CustomTransform.Delay(200, 2);  //发送数据的时间消耗
            Size primarySize = GetPrimarySize(singleCoefUpload.IsUseExtendScreen); //扩展显示下的主屏尺寸
            Point showPosition = ledDisplay.GetScreenPosition();
            showPosition.X += primarySize.Width;
            Size showSize = ledDisplay.GetScreenSize();

            // The window is hidden before the scanner wait and the screen restore, so the last
            // coefficient image is gone from the desktop when normal display resumes.
            ShowCoefficientForm((singleCoefUpload as FastSingleCoefUpload).WriteCoefficientFrm, false, showPosition, showSize);
            CorrectionGlobal.CheckScannerIsFree(singleCoefUpload.ServerProxy, singleCoefUpload.CommPort, screenPortInfos.Last().SenderIndex, screenPortInfos.Last().PortIndex, screenPortInfos.Last().MaxConnectIndex, 3 * 200 * 1000, 2 * 1000, 300);
            CorrectionGlobal.SetKillScreenDisplay(singleCoefUpload, false);

            CustomTransform.Delay(10 * 100, 20);
            // Closes the session opened in Before, using the same request object.
            singleCoefUpload.ServerProxy.SendEndRequestSpecialPacke(_spcPack,out _curPackID);

            singleCoefUpload.OnCoefUploadProcessing(this, new CoefUploadProcessingEventArgs(CoefProcessingType.ShowNormalScreen)); //显示屏幕为正常
            // CurrentBmp is disposed further down without a null check, so this method needs
            // Before to have created it.
            if ((singleCoefUpload as FastSingleCoefUpload).WriteCoefficientFrm != null && !(singleCoefUpload as FastSingleCoefUpload).WriteCoefficientFrm.IsDisposed)
            {
                (singleCoefUpload as FastSingleCoefUpload).WriteCoefficientFrm.Dispose();
                (singleCoefUpload as FastSingleCoefUpload).WriteCoefficientFrm = null;
            }
            (singleCoefUpload as FastSingleCoefUpload).CurrentBmp.Dispose();
            (singleCoefUpload as FastSingleCoefUpload).CurrentBmp = null;
            // Implementation cleanup runs last, after the window and bitmap are released.
            uploadTypeImp.AfterWriteCoefs(singleCoefUpload, screenPortInfos, null);
        }
        public void WriteCoefs(BaseSingleCoefUpload baseSingleCoefUpload, BaseCoef coef, ISingleCoefUploadImp singleCoefUploadImp, ISingleCoefCompressStrategy singleCoefCompressStrategy)
        {
            if ((baseSingleCoefUpload as FastSingleCoefUpload).WriteCoefficientFrm == null)
            {
                (baseSingleCoefUpload as FastSingleCoefUpload).WriteCoefficientFrm = new Frm_WriteCoefficient();
            }
            // Exceptions from FastWriteCoefs are logged and rethrown.
            try
            {
                // Passes this strategy instance along with the coefficient data; the
                // implementation does the actual writing.
                singleCoefUploadImp.FastWriteCoefs(baseSingleCoefUpload, this, coef, singleCoefCompressStrategy);

            }
            catch (Exception ex)
            {
                SyveTra.GigabitSystem.Log.SystemLogCtrl.Error(ex.ToString());
                throw;
            }

        }
        /// <summary>
        /// No per-region work is done after writing in this strategy.
        /// </summary>
        public void ExecuteAfterWriteCoefsStrategy(BaseSingleCoefUpload singleCoefUpload, ISingleCoefUploadImp uploadTypeImp, ScanBoardRegionInfo scanBoardRegionInfo)
        {
        }

        #endregion
        #region 实际写系数操作

        /// <summary>
        /// Fills bmp in two passes. First every pixel of the whole bitmap is set to the background
        /// colour R23 G23 B55. Then each coefficient's AreaRect is locked on its own, and each of
        /// its pixels gets the colour GetSpecifiedStepPointColor returns for this step. Points
        /// listed in EmptyCoefsPoint keep the background, and x, y are relative to AreaRect.
        /// </summary>
        internal unsafe void SetCoefficientToBmp(BaseSingleCoefUpload baseSingleCoefUpload, ref Bitmap bmp, BaseCoef coef, ISingleCoefUploadImp singleCoefUploadImp, ISingleCoefCompressStrategy singleCoefCompressStrategy, byte step = 0)
        {
            BitmapData data = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.WriteOnly, bmp.PixelFormat);
            byte* rgbPt = (byte*)data.Scan0;
            for (int y = 0; y < data.Height; y++)
            {
                for (int x = 0; x < data.Width; x++)
                {
                    // 24-bit pixels are stored in memory as blue, green, red.
                    Color tColor = Color.FromArgb(23, 23, 55);
                    *rgbPt = tColor.B;
                    *(rgbPt + 1) = tColor.G;
                    *(rgbPt + 2) = tColor.R;
                    rgbPt += 3;
                }
                // Skips the row padding: a 10-pixel row uses 30 bytes, so with a 32-byte stride
                // the pointer moves 2 more.
                rgbPt += data.Stride - (data.Width * 3);
            }
            bmp.UnlockBits(data);

            for (int coefIndex = 0; coefIndex < coef.Coefs.Count; coefIndex++)
            {
                Rectangle areaRect = coef.Coefs[coefIndex].AreaRect;
                List<Point> emptyCoefsPointArray = coef.Coefs[coefIndex].EmptyCoefsPoint;
                data = bmp.LockBits(areaRect, ImageLockMode.WriteOnly, bmp.PixelFormat);
                rgbPt = (byte*)data.Scan0;
                for (int y = 0; y < data.Height; y++)
                {
                    for (int x = 0; x < data.Width; x++)
                    {
                        // Empty points are matched in rectangle-relative coordinates and only
                        // advance the pointer.
                        if (emptyCoefsPointArray != null && emptyCoefsPointArray.Count > 0 && emptyCoefsPointArray.FindIndex((temp) =>
                        {
                            return (temp.X == x && temp.Y == y);
                        }) != -1)
                        {
                            rgbPt += 3;
                            continue;
                        }
                        // The colour is taken from the selected-rect coefficients for this step,
                        // indexed by the rectangle-relative point and the locked region's size.
                        Color curPointColor;
                        (baseSingleCoefUpload as FastSingleCoefUpload).GetSpecifiedStepPointColor(singleCoefUploadImp, singleCoefCompressStrategy, coef.Coefs[coefIndex].SelectedRectCoefs, new Point(x, y), new Size(data.Width, data.Height), out curPointColor, step);

                        {
                            *rgbPt = curPointColor.B;
                            *(rgbPt + 1) = curPointColor.G;
                            *(rgbPt + 2) = curPointColor.R;
                            rgbPt += 3;
                        }
                    }
                    rgbPt += data.Stride - (data.Width * 3);
                }
                bmp.UnlockBits(data);
            }
        }
        /// <summary>
        /// 不能直接调用更新ui函数
        /// </summary>
        internal void RePaintWriteCoefficientFrm(BaseSingleCoefUpload baseSingleCoefUpload)
        {
            // Draws the whole CurrentBmp at the form's top-left through a temporary Graphics. Both
            // WriteCoefficientFrm and CurrentBmp must exist, which holds only between Before and
            // After.
            using (Graphics g = (baseSingleCoefUpload as FastSingleCoefUpload).WriteCoefficientFrm.CreateGraphics())
            {
                g.DrawImage((baseSingleCoefUpload as FastSingleCoefUpload).CurrentBmp, 0, 0, new RectangleF(0, 0, (baseSingleCoefUpload as FastSingleCoefUpload).CurrentBmp.Width, (baseSingleCoefUpload as FastSingleCoefUpload).CurrentBmp.Height), GraphicsUnit.Pixel);
            }
        }
        #endregion

    }
}
