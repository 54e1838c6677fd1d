/*
 * Writes correction coefficients to the display by uploading a file instead of streaming them. The
 * before- and after-write hooks are empty, so all the work happens in WriteCoefs. It asks
 * AsyncCorrectionHelper for an upload directory tied to the first sender's serial number and, from
 * that callback, starts a background task. The task renders every non-empty coefficient step into
 * a local temp file through SaveCoefBmpDataToFile and uploads it with AsyncDeviceFtp. It then
 * sends ShowDisplay a DviUploadInfo that describes the remote file, the screen rectangle, the
 * output ports and a per-row save time.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefCompressStrategy;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefUploadImp;
using SyveTra.GigabitSystem.Log;
using Novc.Platform.DAL.Player.Access.SyveTra.CommonData;
using Novc.Platform.DAL.Player.Access.SyveTra.Correction;
using RSG;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefUploadStrategy.FastSingleCoefUploadStrategy
{
    sealed class AsyncFastSingleCoefUploadStrategy : IFastSingleCoefUploadStrategy
    {
        #region IFastSingleCoefUploadStrategy 成员

        /// <summary>
        /// Left empty: the upload and the display request are both issued from WriteCoefs.
        /// </summary>
        public void ExecuteAfterWriteCoefsStrategy(BaseSingleCoefUpload baseCoefUpload, ISingleCoefUploadImp uploadTypeImp, ILEDDisplayInfo ledDisplay, List<ScreenPortAddrInfo> screenPortInfos)
        {

        }

        public void ExecuteAfterWriteCoefsStrategy(BaseSingleCoefUpload baseCoefUpload, ISingleCoefUploadImp uploadTypeImp, ScanBoardRegionInfo scanBoardRegionInfo)
        {

        }
        #endregion

        public void ExecuteBeforeWriteCoefsStrategy(BaseSingleCoefUpload baseCoefUpload, ISingleCoefUploadImp uploadTypeImp, ILEDDisplayInfo ledDisplay, List<ScreenPortAddrInfo> screenPortInfos)
        {

        }

        /// <summary>
        /// 将系数数据写入文件中
        /// </summary>
        /// <param name="path">文件路径</param>
        /// <param name="screenArea">屏幕宽高尺寸</param>
        private bool SaveCoefBmpDataToFile(BaseSingleCoefUpload baseSingleCoefUpload, ISingleCoefUploadImp singleCoefUploadImp, ISingleCoefCompressStrategy singleCoefCompressStrategy, string path, System.Drawing.Size screenArea, BaseCoef coef)
        {

            // Returns false only for a null or empty path. Every other case reaches the final
            // return true, including when the old file could not be deleted; FileMode.Create below
            // truncates any file that survived.
            if (string.IsNullOrEmpty(path))
                return false;
            if (File.Exists(path))
            {
                try
                {
                    File.Delete(path);
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
            }

            // Each pixel takes two bytes, one 16-bit coefficient value, so the file holds raw
            // ushort frames with no image header, despite its .bmp name.
            const int sizeOfStruct = sizeof(ushort);

            using (FileStream oStream = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                // Frame size in bytes: a 4x2 screen gives 4*2*2 = 16 bytes, and one such frame is
                // appended for each non-empty step.
                int length = (screenArea.Height * screenArea.Width) * sizeOfStruct;

                for (byte step = 0; step < (singleCoefUploadImp.GetCoefSize(singleCoefCompressStrategy, 0)); step++)
                {
                    // Steps that the compress strategy reports as empty write no frame, so the
                    // file length is the frame size times the number of non-empty steps.
                    if (!singleCoefUploadImp.IsEmptyStep(singleCoefCompressStrategy, step))
                    {
                        // Each step starts from a fresh frame filled with 0xFF, so pixels outside
                        // every rectangle, and skipped empty points, read as 0xFFFF.
                        byte[] bytesData = Enumerable.Repeat((byte)255, length).ToArray();
                        for (int k = 0; k < coef.Coefs.Count; k++)
                        {
                            Rectangle coefCombo = coef.Coefs[k].SelectedRectInScreen;
                            ushort[] coefs = coef.Coefs[k].SelectedRectCoefs;
                            for (int i = 0; i < coefCombo.Height; i++)
                            {
                                for (int j = 0; j < coefCombo.Width; j++)
                                {
                                    // Empty points are given relative to the rectangle as (j, i),
                                    // not in screen coordinates, and the whole list is scanned for
                                    // each pixel.
                                    if (coef.Coefs[k].EmptyCoefsPoint != null && coef.Coefs[k].EmptyCoefsPoint.Exists((s) => { return (s.X == j && s.Y == i); }))
                                        continue;
                                    ushort colorVal;
                                    (baseSingleCoefUpload as FastSingleCoefUpload).GetSpecifiedStepPointColorEx(singleCoefUploadImp, singleCoefCompressStrategy, coefs, new Point(j, i), new Size(coefCombo.Width, coefCombo.Height), out colorVal, step);
                                    // Byte offset of screen pixel (X+j, Y+i) in row-major order,
                                    // low byte first. Example: screen width 4, rectangle at (1,1),
                                    // j=0, i=0 gives 1*2 + 1*(4*2) = 10, so bytes 10 and 11 get
                                    // the value. Where rectangles overlap, the later entry in
                                    // coef.Coefs wins.
                                    int address = ((coefCombo.X + j) * sizeOfStruct + ((coefCombo.Y + i) * (screenArea.Width * sizeOfStruct)));
                                    bytesData[address] = (byte)(colorVal);
                                    bytesData[address + 1] = (byte)(colorVal >> 8);
                                }
                            }
                        }
                        oStream.Write(bytesData, 0, length);
                    }
                }
            }
            return true;
        }

        public void WriteCoefs(BaseSingleCoefUpload baseSingleCoefUpload, BaseCoef coef, ISingleCoefUploadImp singleCoefUploadImp, ISingleCoefCompressStrategy singleCoefCompressStrategy)
        {
            string path = string.Empty;
            string tampPath = string.Empty;
            ILEDDisplayInfo ledDisplay = coef.LedScreenInfo.lEDDisplayInfo;
            // The serial number comes from the equipment entry for this upload's comm port.
            // ServerProxy must be the async-device proxy type, or the 'as' cast yields null.
            string sn = (baseSingleCoefUpload.ServerProxy as LCTServerMessageProxyAsyncDevice).EquipmentTable[baseSingleCoefUpload.CommPort].FirstSenderSN;
            AsyncCorrectionHelper.GetDviUploadPath(sn, (result) =>
            {
                // A failed path lookup ends the call without raising an error and without writing
                // a file.
                if (!result.IsSucess)
                    return;
                // Both sides use the same file name: the remote target sits under the returned
                // directory and the local copy under the temp folder.
                path = Path.Combine(result.Path, "dvicoef.bmp") ;
                tampPath = Path.Combine(ConstValue.TEMP_FOLDER, "dvicoef.bmp");
                Action taskStart = delegate ()
                {
                    // The list read from baseSingleCoefUpload is replaced by the one
                    // GetScreenPortAddrInfo returns through its out parameter.
                    List<ScreenPortAddrInfo> actulScreenPortInfos = baseSingleCoefUpload.ScreenPortInfos;
                    Size screenArea = ledDisplay.GetScreenSize();
                    Point screenPosition = ledDisplay.GetScreenPosition();
                    ledDisplay.GetScreenPortAddrInfo(out actulScreenPortInfos);

                    // With no ports the task stops before the file is written.
                    if (actulScreenPortInfos == null || actulScreenPortInfos.Count <= 0)
                        return; ;
                    if (!SaveCoefBmpDataToFile(baseSingleCoefUpload, singleCoefUploadImp, singleCoefCompressStrategy, tampPath, screenArea, coef))
                        return;
                    try
                    {
                        // An upload result of -1, or an exception from the FTP client, ends the
                        // task before any display request is sent.
                        if (AsyncDeviceFtp.Instance.UpLoad(tampPath, path) == -1)
                            return;
                    }
                    catch (Exception ex)
                    {
                        ex.ToString();
                        return;
                    }
                    int timeStep = 0;
                    int timeBase;
                    // The time base comes from the DVI_CorrecteScreenTimeBase app setting and
                    // falls back to 410 when the setting is missing or not an integer.
                    if (!int.TryParse(ConfigurationManager.AppSettings["DVI_CorrecteScreenTimeBase"],out timeBase))
                    {
                        timeBase = 410;
                    }
                    if (ledDisplay != null)
                        timeStep = ledDisplay.GetScreenMaxScanCardArea() * timeBase / 32 /32;
                    else
                        timeStep = 23000;

                    // FileName carries the remote path written by the upload, not the local temp
                    // path.
                    DviUploadInfo uploadInfo = new DviUploadInfo(); //上传的信息
                    uploadInfo.FileName = path;
                    uploadInfo.X = screenPosition.X;
                    uploadInfo.Y = screenPosition.Y;
                    uploadInfo.Width = screenArea.Width;
                    uploadInfo.Height = screenArea.Height;
                    uploadInfo.PortInfos = new List<PortInfo>();
                    uploadInfo.PerCoefSaveTime = timeStep;     //屏幕每行系数保存时间

                    // Only the sender and port indexes are copied from each port entry.
                    foreach (ScreenPortAddrInfo port in actulScreenPortInfos)
                    {
                        PortInfo currentPort = new PortInfo();
                        currentPort.SenderIndex = port.SenderIndex;
                        currentPort.PortIndex = port.PortIndex;
                        uploadInfo.PortInfos.Add(currentPort);
                    }


                    // The ShowDisplay result is checked, but nothing else happens on either
                    // outcome.
                    AsyncCorrectionHelper.ShowDisplay(sn, uploadInfo, (dviRes) =>
                    {
                        if (!dviRes.IsSucess)
                            return;
                    });

                };
                // The work runs as a thread-pool task, so WriteCoefs returns before the file is
                // written or uploaded and gives callers no completion signal or error.
                Task.Factory.StartNew(taskStart);
            });
        }
    }
}
