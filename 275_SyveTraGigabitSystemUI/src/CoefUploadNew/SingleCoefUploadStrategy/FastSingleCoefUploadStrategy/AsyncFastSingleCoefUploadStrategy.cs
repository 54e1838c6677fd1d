/*
 * Uploads single-layer coefficients as one file instead of per-board writes. The coefficients are
 * rendered into a local file of 16-bit frames, sent by FTP to a path the device reports, and the
 * device is then asked to display it. WriteCoefs drives this through two asynchronous stages, the
 * path-request callback and a background task, and returns before either finishes.
 * SaveCoefBmpDataToFile builds the file from the coefficients of every non-empty step. The
 * before-write and after-write hooks do nothing.
 */
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadImp;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefCompressStrategy;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using SyveTra.GigabitSystem.Common;
using System.Threading.Tasks;
using System.IO;
using System.Configuration;
using SyveTra.GigabitSystem.Log;


namespace SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadStrategy.FastSingleCoefUploadStrategy
{
    internal sealed class AsyncFastSingleCoefUploadStrategy : IFastSingleCoefUploadStrategy
    {
        /// <see cref="ISingleCoefUploadStrategy.ExecuteAfterWriteCoefsStrategy(BaseSingleCoefUpload, ISingleCoefUploadImp,ILEDDisplayInfo,List&lt;ScreenPortAddrInfo>)"/>
        public void ExecuteAfterWriteCoefsStrategy(BaseSingleCoefUpload baseCoefUpload, ISingleCoefUploadImp uploadTypeImp, ILEDDisplayInfo ledDisplay, List<ScreenPortAddrInfo> screenPortInfos)
        {
        }

        /// <see cref="ISingleCoefUploadStrategy.ExecuteAfterWriteCoefsStrategy(BaseSingleCoefUpload, ISingleCoefUploadImp,ScanBoardRegionInfo)"/>
        public void ExecuteAfterWriteCoefsStrategy(BaseSingleCoefUpload baseCoefUpload, ISingleCoefUploadImp uploadTypeImp, ScanBoardRegionInfo scanBoardRegionInfo)
        {
        }

        /// <see cref="ISingleCoefUploadStrategy.ExecuteBeforeWriteCoefsStrategy(BaseSingleCoefUpload, ISingleCoefUploadImp,ILEDDisplayInfo,List&lt;ScreenPortAddrInfo>,List&lt;SelectedAreaCoefs&gt;)"/>
        public void ExecuteBeforeWriteCoefsStrategy(BaseSingleCoefUpload singleCoefUpload, ISingleCoefUploadImp uploadTypeImp, ILEDDisplayInfo ledDisplay, List<ScreenPortAddrInfo> screenPortInfos,
            List<SelectedAreaCoefs> selectedAreaCoefs)
        {
        }

        /// <summary>
        /// 将系数数据保存为BMP图片的数据流里面
        /// </summary>
        bool SaveCoefBmpDataToFile(BaseSingleCoefUpload baseSingleCoefUpload, ISingleCoefUploadImp singleCoefUploadImp, ISingleCoefCompressStrategy singleCoefCompressStrategy, string path, Size screenArea, BaseCoef coef)
        {
            // A null or empty path returns false, which makes WriteCoefs abandon the upload.
            if (string.IsNullOrEmpty(path))
            {
                return false;
            }
            // A failed delete is only logged; FileMode.Create below truncates an existing file
            // anyway.
            if (File.Exists(path))
            {
                try
                {
                    File.Delete(path);
                }
                catch (Exception Io)
                {
                    SystemLogCtrl.Error(Io.Message);
                }
            }
            using (FileStream myfile = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                // One frame holds 2 bytes per screen pixel; a 1920 × 1080 screen gives 4,147,200
                // bytes per step.
                int offset = screenArea.Height * screenArea.Width * 2;
                // One frame is appended per coefficient step, in step order; steps reported empty
                // get no frame.
                for (byte i = 0; i < singleCoefUploadImp.GetCoefSize(singleCoefCompressStrategy); i++)
                {
                    if (singleCoefUploadImp.IsEmptyStep(singleCoefCompressStrategy, i))
                    {
                        continue;
                    }
                    // Each frame starts filled with 0xFF, so pixels outside every selected
                    // rectangle, and points listed as empty, stay at 0xFFFF.
                    byte[] byteArray = Enumerable.Repeat((byte)255, offset).ToArray();
                    for (int j = 0; j < coef.Coefs.Count; ++j)
                    {
                        Rectangle reSelectedRect = coef.Coefs[j].SelectedRectInScreen;
                        ushort[] selectedRectCoefs = coef.Coefs[j].SelectedRectCoefs;

                        // x and y are relative to the rectangle; the EmptyCoefsPoint test below
                        // compares against these relative coordinates.
                        for (int y = 0; y < reSelectedRect.Height; y++)
                        {
                            for (int x = 0; x < reSelectedRect.Width; x++)
                            {
                                if (coef.Coefs[j].EmptyCoefsPoint != null &&
                                    coef.Coefs[j].EmptyCoefsPoint.Exists(p => p.X == x && p.Y == y))
                                {
                                    continue;
                                }
                                // Requires the upload object to be a FastSingleCoefUpload; the
                                // value for step i is read from this rectangle's own coefficient
                                // array.
                                ushort result;
                                (baseSingleCoefUpload as FastSingleCoefUpload).GetSpecifiedStepPointColorEx(singleCoefUploadImp, singleCoefCompressStrategy, selectedRectCoefs, new Point(x, y), new Size(reSelectedRect.Width, reSelectedRect.Height), out result, i);
                                // Row-major at 2 bytes per pixel: with screen width 100, a
                                // rectangle at (10, 5) and x = 2, y = 1 give 12 × 2 + 6 × 100 × 2
                                // = 1224.
                                int position = (reSelectedRect.X + x) * 2 + (reSelectedRect.Y + y) * screenArea.Width * 2;
                                // Low byte first, then high byte, so each value is stored
                                // little-endian.
                                byteArray[position] = (byte)(result);
                                byteArray[position + 1] = (byte)(result >> 8);
                            }
                        }
                    }
                    // No header is written; the file is just the frames one after another.
                    myfile.Write(byteArray, 0, offset);
                }
            }
            // Errors from opening or writing the stream are not caught here and propagate to the
            // caller.
            return true;
        }

        /// <summary>
        /// Starts the upload and returns at once; the work continues in the GetDviUploadPath
        /// callback and then in a background task, and its outcome is not passed back to the
        /// caller.
        /// </summary>
        public void WriteCoefs(BaseSingleCoefUpload baseSingleCoefUpload, BaseCoef coef, ISingleCoefUploadImp singleCoefUploadImp, ISingleCoefCompressStrategy singleCoefCompressStrategy)
        {
            var ledDisplay = coef.LedScreenInfo.lEDDisplayInfo;
            // The device serial number is the first sender's, taken from the equipment entry for
            // this comm port; the proxy must be an LCTServerMessageProxyAsyncDevice for the cast
            // to succeed.
            var sn = ((LCTServerMessageProxyAsyncDevice)baseSingleCoefUpload.ServerProxy).EquipmentTable[baseSingleCoefUpload.CommPort].FirstSenderSN;
            AsyncCorrectionHelper.GetDviUploadPath(sn, result =>
             {
                 // Without an upload path from the device, nothing is built or sent.
                 if (!result.IsSucess)
                 {
                     return;
                 }

                 // The remote target and the local temporary file both use the name dvicoef.bmp.
                 var path = Path.Combine(result.Path, "dvicoef.bmp");
                 var tampPath = Path.Combine(ConstValue.TEMP_FOLDER, "dvicoef.bmp");
                 System.Threading.Tasks.Task.Factory.StartNew(() =>
                 {
                     List<ScreenPortAddrInfo> screenPortInfos = baseSingleCoefUpload.ScreenPortInfos;
                     Size screenArea = ledDisplay.GetScreenSize();
                     Point point= ledDisplay.GetScreenPosition();
                     // The port list taken from the upload object is replaced by the display's own
                     // port list.
                     ledDisplay.GetScreenPortAddrInfo(out screenPortInfos);

                     // No ports means the task stops before the file is built.
                     if (screenPortInfos == null || screenPortInfos.Count == 0)
                     {
                         return;
                     }

                     if (!this.SaveCoefBmpDataToFile(baseSingleCoefUpload,singleCoefUploadImp, singleCoefCompressStrategy,tampPath, screenArea, coef))
                     {
                         return;
                     }
                     try
                     {
                         // A return of -1 is treated as failure and ends the task silently; an
                         // exception is logged and also ends it.
                         var ftpResult = AsyncDeviceFtp.Instance.UpLoad(tampPath, path);
                         if (ftpResult == -1)
                         {
                             return;
                         }
                     }
                     catch (Exception ex)
                     {
                         SystemLogCtrl.Error(ex.Message);
                         return;
                     }
                     int costTime = 0;
                     // A missing or non-numeric DVI_CorrecteScreenTimeBase setting falls back to
                     // 410.
                     string TimeBase = ConfigurationManager.AppSettings["DVI_CorrecteScreenTimeBase"];
                     int timeBase;
                     if (!int.TryParse(TimeBase,out timeBase))
                     {
                         timeBase =410;
                     }
                     if (ledDisplay!=null)
                     {
                         // Scales the base by the largest scan-card area in 32 × 32 units: area
                         // 32768 with base 410 gives 32768 × 410 / 32 / 32 = 13120, using integer
                         // division.
                         costTime = ledDisplay.GetScreenMaxScanCardArea() * timeBase / 32 / 32;
                     }
                     else
                     {
                         // Fallback save time used when there is no display object.
                         costTime = 23000;
                     }
                     var dviInfo = new Novc.Platform.DAL.Player.Access.SyveTra.Correction.DviUploadInfo();
                     dviInfo.FileName = path;
                     dviInfo.X = point.X;
                     dviInfo.Y = point.Y;
                     dviInfo.Width = screenArea.Width;
                     dviInfo.Height = screenArea.Height;
                     dviInfo.PortInfos = new List<Novc.Platform.DAL.Player.Access.SyveTra.CommonData.PortInfo>();
                     dviInfo.PerCoefSaveTime = costTime;
                     List<Novc.Platform.DAL.Player.Access.SyveTra.CommonData.PortInfo> portInfos = new List<Novc.Platform.DAL.Player.Access.SyveTra.CommonData.PortInfo>();
                     // One entry per screen port, in list order, carrying only the sender and port
                     // indexes.
                     foreach (var info in screenPortInfos)
                     {
                         var portInfo = new Novc.Platform.DAL.Player.Access.SyveTra.CommonData.PortInfo();
                         portInfo.SenderIndex = info.SenderIndex;
                         portInfo.PortIndex = info.PortIndex;
                         dviInfo.PortInfos.Add(portInfo);
                     }
                     // Asks the device to show the uploaded file at the screen's position and
                     // size, passing the per-coefficient save time.
                     AsyncCorrectionHelper.ShowDisplay(sn, dviInfo, dviRes =>
                     {
                         // A successful reply maps to Succeed and anything else to Unknown.
                         CoefOperationResult res = dviRes.IsSucess ? CoefOperationResult.Succeed : CoefOperationResult.Unknown;
                     });
                 });
             });
        }
    }
}
