/*
 * Builds a correction-coefficient image file and hands it to the device over the DVI upload path.
 * WriteCoefs asks AsyncCorrectionHelper for the upload directory of the first sender's serial
 * number. From that callback it starts a task that fills a temp file through
 * SaveCoefBmpDataToFile, one 2-byte-per-pixel plane for each non-empty step. It then uploads the
 * file by FTP, works out a per-coefficient save time, and sends position, size, ports and remote
 * path to ShowDisplay. The before and after hooks do nothing, and no outcome is passed back to the
 * caller of WriteCoefs.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefCompressStrategy;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefUploadImp;
using System.Collections.Generic;
using System.Drawing;
using System;
using System.IO;
using System.Linq;
using System.Configuration;
using System.Threading.Tasks;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefUploadStrategy.FastSingleCoefUploadStrategy
{
    internal sealed class AsyncFastSingleCoefUploadStrategy : IFastSingleCoefUploadStrategy
    {
        public void ExecuteAfterWriteCoefsStrategy(BaseSingleCoefUpload baseCoefUpload, ISingleCoefUploadImp uploadTypeImp,
            ILEDDisplayInfo ledDisplay, List<ScreenPortAddrInfo> screenPortInfos)
        {
        }

        public void ExecuteAfterWriteCoefsStrategy(BaseSingleCoefUpload baseCoefUpload, ISingleCoefUploadImp uploadTypeImp,
            ScanBoardRegionInfo scanBoardRegionInfo)
        {
        }

        public void ExecuteBeforeWriteCoefsStrategy(BaseSingleCoefUpload baseCoefUpload, ISingleCoefUploadImp uploadTypeImp,
            ILEDDisplayInfo ledDisplay, List<ScreenPortAddrInfo> screenPortInfos)
        { }

        private bool SaveCoefBmpDataToFile(BaseSingleCoefUpload baseSingleCoefUpload,
    ISingleCoefUploadImp singleCoefUploadImp, ISingleCoefCompressStrategy singleCoefCompressStrategy, string path,
    Size screenArea, BaseCoef coef)
        {
            // An empty or null path writes nothing and reports false, so WriteCoefs stops before
            // uploading.
            if (string.IsNullOrEmpty(path))
            {
                return false;
            }
            if (File.Exists(path))
            {
                try
                {
                    // A failed delete is ignored, and control goes on to open the file with
                    // FileMode.Create.
                    File.Delete(path);
                }
                catch (Exception exception)
                {
                    exception.ToString();
                }
            }
            using (
                    var fs = new FileStream(path, FileMode.Create, FileAccess.Write)
                )
            {
                // Bytes per plane, two per screen pixel; for example, a 64 x 32 screen gives 4096
                // bytes.
                var len = screenArea.Height * screenArea.Width * 2;
                // Steps run from 0 up to GetCoefSize. Empty steps add no plane, so the file holds
                // the non-empty steps back to back in step order, each exactly len bytes.
                for (byte baseStep = 0; baseStep < singleCoefUploadImp.GetCoefSize(singleCoefCompressStrategy); baseStep++)
                {
                    if (singleCoefUploadImp.IsEmptyStep(singleCoefCompressStrategy, baseStep))
                    {
                        continue;
                    }
                    // fpga协议要求屏体内未知的地方强迫症的写上0XFF
                    var dataBuffer = Enumerable.Repeat((byte)0XFF, len).ToArray();
                    // Each span writes only inside its own rectangle. Where rectangles overlap,
                    // the later span in Coefs overwrites the earlier one.
                    for (int coefSpanIndex = 0; coefSpanIndex < coef.Coefs.Count; coefSpanIndex++)
                    {
                        /* 只需要保存屏幕上有校正区间的部分 */
                        Rectangle rect = coef.Coefs[coefSpanIndex].SelectedRectInScreen;
                        ushort[] rectCoefs = coef.Coefs[coefSpanIndex].SelectedRectCoefs;
                        for (int i = 0; i < rect.Height; i++)
                        {
                            for (int j = 0; j < rect.Width; j++)
                            {
                                // EmptyCoefsPoint holds rectangle-relative points, with X as the
                                // column j and Y as the row i. Those pixels keep the 0xFF fill,
                                // and the list is searched once for every pixel.
                                if (coef.Coefs[coefSpanIndex].EmptyCoefsPoint != null &&
                                    coef.Coefs[coefSpanIndex].EmptyCoefsPoint.Exists(s => s.X == j && s.Y == i))
                                {
                                    continue;
                                }

                                ushort dataContent;
                                int pixNo = 0;
                                ((FastSingleCoefUpload)baseSingleCoefUpload).GetSpecifiedStepPointColorEx(singleCoefUploadImp, singleCoefCompressStrategy, rectCoefs, new Point(j, i), new Size(rect.Width, rect.Height), out dataContent, baseStep);
                                // Row-major byte offset in the whole screen. On a screen 100 wide,
                                // with the rectangle at (10,5), j=2 and i=3, the offset is 12*2 +
                                // 8*100*2 = 1624.
                                pixNo = (rect.X + j) * 2 + (rect.Y + i) * screenArea.Width * 2;
                                // Low byte first, then high byte (little-endian).
                                dataBuffer[pixNo] = (byte)dataContent;
                                dataBuffer[pixNo + 1] = (byte)(dataContent >> 8);
                            }
                        }
                    }
                    // The full plane is written even when no span covers any of it, so uncovered
                    // planes are all 0xFF.
                    fs.Write(dataBuffer, 0, len);
                }
            }
            // Exceptions from opening or writing the stream are not caught here; they leave the
            // method instead of returning false.
            return true;

        }

        public void WriteCoefs(BaseSingleCoefUpload baseSingleCoefUpload, BaseCoef coef,
            ISingleCoefUploadImp singleCoefUploadImp, ISingleCoefCompressStrategy singleCoefCompressStrategy)
        {
            string path = string.Empty;
            string tampPath = string.Empty;
            var ledDisplay = coef.LedScreenInfo.lEDDisplayInfo;
            // The serial number comes from the equipment entry for this comm port. ServerProxy
            // must be an LCTServerMessageProxyAsyncDevice for the cast to work.
            string sn = ((LCTServerMessageProxyAsyncDevice)baseSingleCoefUpload.ServerProxy).EquipmentTable[baseSingleCoefUpload.CommPort].FirstSenderSN;
            AsyncCorrectionHelper.GetDviUploadPath(sn, result =>
            {
                // A failed path lookup ends the whole upload silently; no file is built.
                if (!result.IsSucess) return;
                // The remote and local files share one name: the device directory from the lookup
                // versus the local temp folder.
                path = Path.Combine(result.Path, "dvicoef.bmp");
                tampPath = Path.Combine(ConstValue.TEMP_FOLDER, "dvicoef.bmp");
                Task.Factory.StartNew(() =>
                {
                    var listScreenPortAddrInfo = baseSingleCoefUpload.ScreenPortInfos;
                    var area = ledDisplay.GetScreenSize();
                    var position = ledDisplay.GetScreenPosition();
                    // The port list used from here on is the out value of GetScreenPortAddrInfo.
                    // With no ports, nothing is written or uploaded.
                    ledDisplay.GetScreenPortAddrInfo(out listScreenPortAddrInfo);
                    if (listScreenPortAddrInfo == null || listScreenPortAddrInfo.Count <= 0)
                    {
                        return;
                    }

                    bool isSave = SaveCoefBmpDataToFile(baseSingleCoefUpload, singleCoefUploadImp,
                        singleCoefCompressStrategy, tampPath, area, coef);
                    if (!isSave)
                    {
                        return;
                    }

                    try
                    {
                        // Both a -1 size and an exception count as a failed upload and end the
                        // task before the device is told.
                        long size = AsyncDeviceFtp.Instance.UpLoad(tampPath, path);
                        if (size == -1)
                        {
                            return;
                        }
                    }
                    catch (Exception exception)
                    {
                        exception.ToString();
                        return;
                    }

                    int saveTime = 0;
                    var savetimeBase = ConfigurationManager.AppSettings["DVI_CorrecteScreenTimeBase"];
                    int baseTime;
                    // A missing or non-numeric setting falls back to 410.
                    if (!int.TryParse(savetimeBase, out baseTime))
                    {
                        baseTime = 410;
                    }
                    if (ledDisplay != null)
                    {
                        // Integer arithmetic. A max scan-card area of 4096 with base 410 gives
                        // 4096*410/32/32 = 1640.
                        saveTime = ledDisplay.GetScreenMaxScanCardArea() * baseTime / 32 / 32;
                    }
                    else
                    {
                        // Used only when ledDisplay is null.
                        saveTime = 23000;
                    }

                    var dviInfo = new Evtavo.Platform.DAL.Player.Access.SyveTra.Correction.DviUploadInfo();
                    dviInfo.FileName = path;
                    dviInfo.X = position.X;
                    dviInfo.Y = position.Y;
                    dviInfo.Width = area.Width;
                    dviInfo.Height = area.Height;
                    dviInfo.PortInfos = new List<Evtavo.Platform.DAL.Player.Access.SyveTra.CommonData.PortInfo>();
                    dviInfo.PerCoefSaveTime = saveTime;

                    // One PortInfo is added per screen port entry, in list order; duplicate sender
                    // and port pairs are kept.
                    foreach (ScreenPortAddrInfo info in listScreenPortAddrInfo)
                    {
                        Evtavo.Platform.DAL.Player.Access.SyveTra.CommonData.PortInfo port = new Evtavo.Platform.DAL.Player.Access.SyveTra.CommonData.PortInfo();
                        port.SenderIndex = info.SenderIndex;
                        port.PortIndex = info.PortIndex;
                        dviInfo.PortInfos.Add(port);
                    }
                    // The reply's success flag is mapped to Sucess or SetDviUploadStateToBoxFail
                    // inside the callback.
                    AsyncCorrectionHelper.ShowDisplay(sn, dviInfo, dviRes =>
                    {
                        CoefOperationResult result2 = dviRes.IsSucess
                            ? CoefOperationResult.Sucess
                            : CoefOperationResult.SetDviUploadStateToBoxFail;
                    });
                });
            });
        }

    }
}
