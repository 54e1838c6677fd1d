/*
 * Renders each LED screen's cabinet layout as a bitmap and exports the set either as a ZIP of PNG
 * files or as a single PDF with one landscape A4 page per screen. Cabinets are copied from the
 * display model, their sender, port and connect indices are shifted from 0-based hardware values
 * to 1-based display values, and blank addresses become 0-0-0. RenderScreenPng is the one renderer
 * used by both exports. It sizes the bitmap from the cabinets' bounding box, fills and labels each
 * cabinet, draws the wiring chains per sender and port, and places an info table in the
 * lower-right corner. The predicates in the upper part expect either hardware or display indices,
 * so each one must be given the matching kind of list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using ICSharpCode.SharpZipLib.Zip;
using Nova.Control;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.UI;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 连屏图导出：每屏一张 PNG（打包为 ZIP）或每屏一页（PDF），含箱体地址、连线与底部屏幕信息。
    /// </summary>
    internal static class ScreenTopologyExportHelper
    {
        /// <summary>单张 PNG 最长边上限，防止 GDI+ 内存不足</summary>
        private const int MaxBitmapSide = 8000;

        /// <summary>最小箱体单边的目标像素（决定放大系数）</summary>
        private const int MinCellPx = 128;

        /// <summary>箱体区域四周留白（逻辑单位）</summary>
        private const int PadLogic = 8;

        /// <summary>底部说明区域预留高度</summary>
        private const int FooterH = 118;

        /// <summary>说明区域最小宽度估计（含内边距）；实际由内容量测得</summary>
        private const int FooterW = 260;

        /// <summary>位图最小整体宽度；大屏体时会随导出图自动放大</summary>
        private const int MinBitmapW = 296;

        /// <summary>位图最小整体高度；大屏体时会随导出图自动放大</summary>
        private const int MinBitmapH = 198;

        private static string Lang(string key, string fallback)
        {
            // Looks up a localized string in the form's language table and passes the fallback
            // along; callers such as FormatScreenTitle still guard against an empty result.
            return CustomTransform.GetLanguageStringDefault(key, Form_LEDScreenConfig.HsLangTable, fallback);
        }

        /// <summary>屏序号 0-based → 「屏1」等标题（多字符词时加空格）</summary>
        private static string FormatScreenTitle(int screenIndex0Based)
        {
            // Builds the visible screen title from the 0-based index, so index 0 is shown as
            // screen 1.
            string w = Lang("Screen", "屏");
            if (string.IsNullOrEmpty(w))
            {
                w = "屏";
            }

            // A localized word longer than one character gets a space before the number (for
            // example "Screen" with index 2 gives "Screen 3"), while a one-character word is
            // joined directly to the number.
            if (w.Length > 1)
            {
                return w + " " + (screenIndex0Based + 1);
            }

            return w + (screenIndex0Based + 1);
        }

        /// <summary>
        /// 拷贝屏幕内箱体列表。硬件层 Sender/Port 为 0-based，导出前转为显示用 1-based。
        /// </summary>
        public static List<ScanBoardRegionInfo> ExtractCabinets(ILEDDisplayInfo display)
        {
            // Returns a new list in every case: an empty list for a null display, otherwise Clone
            // results of every non-null cabinet, converted to 1-based display indices. The index
            // conversion writes only to these Clone results, never to the entries the display
            // holds.
            List<ScanBoardRegionInfo> list = new List<ScanBoardRegionInfo>();
            if (display == null)
            {
                return list;
            }

            // Complex displays expose their cabinets as a list, so that list is used when present.
            // Any other display falls through to the indexed path below.
            ComplexLEDDisplayInfo cx = display as ComplexLEDDisplayInfo;
            if (cx != null && cx.ScanBoardRegionInfoList != null)
            {
                for (int i = 0; i < cx.ScanBoardRegionInfoList.Count; i++)
                {
                    ScanBoardRegionInfo ri = cx.ScanBoardRegionInfoList[i];
                    if (ri != null)
                    {
                        list.Add((ScanBoardRegionInfo)ri.Clone());
                    }
                }

                ConvertHardwareIndicesToDisplay(list);
                return list;
            }

            {
                // Display types without a cabinet list are read through the display's indexer,
                // from 0 to ScannerCount - 1. Null slots are skipped, so the result can be shorter
                // than ScannerCount.
                int n = display.ScannerCount;
                for (int i = 0; i < n; i++)
                {
                    ScanBoardRegionInfo ri = display[i];
                    if (ri != null)
                    {
                        list.Add((ScanBoardRegionInfo)ri.Clone());
                    }
                }
            }

            ConvertHardwareIndicesToDisplay(list);
            return list;
        }

        /// <summary>
        /// Converts each cabinet in place from hardware numbering to display numbering. After this
        /// runs, 0 in any index means "not configured", which is what IsCabinetTopologyConfigured,
        /// ResolveFill, DrawCabinetText and DrawWires test for.
        /// </summary>
        public static void ConvertHardwareIndicesToDisplay(List<ScanBoardRegionInfo> list)
        {
            if (list == null)
            {
                return;
            }

            for (int i = 0; i < list.Count; i++)
            {
                ScanBoardRegionInfo c = list[i];
                if (c == null)
                {
                    continue;
                }

                // A 255 sender or port, a 65535 connect index, or a region the library reports as
                // default all count as blank. Such a cabinet is reset to 0-0-0 so the display
                // checks treat it as unconfigured.
                if (c.SenderIndex == 255 || c.PortIndex == 255 || c.ConnectIndex == 65535 || CustomTransform.IsDefaultScanRegion(c))
                {
                    c.SenderIndex = 0;
                    c.PortIndex = 0;
                    c.ConnectIndex = 0;
                    continue;
                }

                // 0→1，1→2（仅当已配置连接；未配置置为 0,0,0）
                c.SenderIndex = (byte)(c.SenderIndex + 1);
                // The port and connect indices shift the same way as the sender, so hardware 0/1/4
                // is shown as 1-2-5.
                c.PortIndex = (byte)(c.PortIndex + 1);
                c.ConnectIndex = (ushort)(c.ConnectIndex + 1);
            }
        }

        /// <summary>显示用 1-based：任一序号为 0 或为空白值时视为未配置</summary>
        public static bool IsCabinetTopologyConfigured(ScanBoardRegionInfo c)
        {
            // Expects display (1-based) indices, as produced by ExtractCabinets. On a raw hardware
            // list, a valid sender or port 0 would wrongly read as unconfigured.
            if (c == null)
            {
                return false;
            }

            if (c.SenderIndex == 0 || c.PortIndex == 0 || c.ConnectIndex == 0)
            {
                return false;
            }

            if (c.SenderIndex == 255 || c.PortIndex == 255 || c.ConnectIndex == 65535)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 硬件层空白/未配置判定。
        /// </summary>
        public static bool IsBlankOrUnconfiguredAddress(ScanBoardRegionInfo c)
        {
            // Works on raw hardware indices, where 0 is a valid sender or port. Only the 255/65535
            // markers or a default region mark the address as blank, and a null cabinet counts as
            // blank.
            if (c == null)
            {
                return true;
            }

            if (c.SenderIndex == 255 || c.PortIndex == 255 || c.ConnectIndex == 65535)
            {
                return true;
            }

            if (CustomTransform.IsDefaultScanRegion(c))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns true as soon as one cabinet in a display-indexed list is configured. It returns
        /// false for a null or empty list.
        /// </summary>
        public static bool HasConfiguredTopology(IList<ScanBoardRegionInfo> cabinets)
        {
            if (cabinets == null || cabinets.Count == 0)
            {
                return false;
            }

            for (int i = 0; i < cabinets.Count; i++)
            {
                if (IsCabinetTopologyConfigured(cabinets[i]))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>屏内存在未配置箱体时返回 true（标准屏：没有任何已配置箱体时返回 true）。</summary>
        public static bool HasAnyUnconfiguredCabinet(ILEDDisplayInfo display)
        {
            // Answers differently per display type. A null display, or a complex display with no
            // cabinets, reports true. A complex display reports true if even one cabinet is
            // unconfigured.
            if (display == null)
            {
                return true;
            }

            // Standard displays use a looser rule: they report unconfigured only when no cabinet
            // at all carries an address.
            if (display.Type == LEDDisplyType.StandardType)
            {
                return HasAnyUnconfiguredCabinetOnStandard(display);
            }

            List<ScanBoardRegionInfo> cabinets = ExtractCabinets(display);
            if (cabinets == null || cabinets.Count == 0)
            {
                return true;
            }

            for (int i = 0; i < cabinets.Count; i++)
            {
                if (!IsCabinetTopologyConfigured(cabinets[i]))
                {
                    return true;
                }
            }

            return false;
        }

        private static bool HasAnyUnconfiguredCabinetOnStandard(ILEDDisplayInfo display)
        {
            // Reads hardware indices directly, so no display conversion takes place and sender or
            // port 0 counts as a real address here.
            List<ScanBoardRegionInfo> cabinets = ExtractCabinetsRaw(display);
            if (cabinets.Count == 0)
            {
                return true;
            }

            bool anyConfigured = false;
            for (int i = 0; i < cabinets.Count; i++)
            {
                ScanBoardRegionInfo c = cabinets[i];
                // A null slot makes the whole standard screen count as unconfigured at once,
                // before any later configured cabinet is looked at.
                if (c == null)
                {
                    return true;
                }

                // Only the sender and port markers and the default-region test are checked here;
                // the connect index plays no part in the standard-screen decision.
                if (c.SenderIndex == 255 || c.PortIndex == 255 || CustomTransform.IsDefaultScanRegion(c))
                {
                    continue;
                }

                anyConfigured = true;
            }

            return !anyConfigured;
        }

        /// <summary>拷贝屏幕内箱体列表（保持硬件层序号，不转显示序号）。</summary>
        public static List<ScanBoardRegionInfo> ExtractCabinetsRaw(ILEDDisplayInfo display)
        {
            // Same traversal as ExtractCabinets, including Clone and null skipping, but it leaves
            // the indices in hardware numbering for the raw predicates.
            List<ScanBoardRegionInfo> list = new List<ScanBoardRegionInfo>();
            if (display == null)
            {
                return list;
            }

            ComplexLEDDisplayInfo cx = display as ComplexLEDDisplayInfo;
            if (cx != null && cx.ScanBoardRegionInfoList != null)
            {
                for (int i = 0; i < cx.ScanBoardRegionInfoList.Count; i++)
                {
                    ScanBoardRegionInfo ri = cx.ScanBoardRegionInfoList[i];
                    if (ri != null)
                    {
                        list.Add((ScanBoardRegionInfo)ri.Clone());
                    }
                }

                return list;
            }

            {
                int n = display.ScannerCount;
                for (int i = 0; i < n; i++)
                {
                    ScanBoardRegionInfo ri = display[i];
                    if (ri != null)
                    {
                        list.Add((ScanBoardRegionInfo)ri.Clone());
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// List form of the complex-screen rule: a null or empty list, or any cabinet that fails
        /// IsCabinetTopologyConfigured, yields true. It expects display indices.
        /// </summary>
        public static bool HasAnyUnconfiguredCabinet(IList<ScanBoardRegionInfo> cabinets)
        {
            if (cabinets == null || cabinets.Count == 0)
            {
                return true;
            }

            for (int i = 0; i < cabinets.Count; i++)
            {
                if (!IsCabinetTopologyConfigured(cabinets[i]))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Copies a cabinet list entry by entry through Clone, dropping nulls; the indices keep
        /// whatever numbering the source list already has.
        /// </summary>
        public static List<ScanBoardRegionInfo> CloneDisplayCabinets(IList<ScanBoardRegionInfo> source)
        {
            List<ScanBoardRegionInfo> list = new List<ScanBoardRegionInfo>();
            if (source == null)
            {
                return list;
            }

            for (int i = 0; i < source.Count; i++)
            {
                ScanBoardRegionInfo c = source[i];
                if (c != null)
                {
                    list.Add((ScanBoardRegionInfo)c.Clone());
                }
            }

            return list;
        }

        /// <summary>
        /// Gives the localized name for the two known display types; any other type value falls
        /// back to its enum name text.
        /// </summary>
        public static string GetDisplayTypeName(ILEDDisplayInfo display)
        {
            if (display == null)
            {
                return Lang("Unknown", "未知");
            }

            if (display.Type == LEDDisplyType.StandardType)
            {
                return Lang("Complex_ScreenType_Standard", "标准屏");
            }

            if (display.Type == LEDDisplyType.ComplexType)
            {
                return Lang("Complex_ScreenType_Complex", "复杂屏");
            }

            return display.Type.ToString();
        }

        /// <summary>每屏渲染一张 PNG，同名屏加序号后缀，打包为 ZIP。</summary>
        public static bool ExportToZip(IList<ScreenExportItem> screens, string zipFilePath, out string error)
        {
            error = null;
            if (screens == null || screens.Count == 0)
            {
                error = Lang("Complex_ExportNoCabinet", "没有可导出的屏体。");
                return false;
            }

            if (string.IsNullOrEmpty(zipFilePath))
            {
                error = Lang("Complex_ExportNoPath", "未指定导出路径。");
                return false;
            }

            // A GUID-suffixed folder under the system temp path keeps concurrent exports from
            // sharing files; the finally block below removes it on success and on failure alike.
            string tempDir = Path.Combine(Path.GetTempPath(), "LctTopologyExport_" + Guid.NewGuid().ToString("N"));
            try
            {
                Directory.CreateDirectory(tempDir);

                List<KeyValuePair<string, string>> pngEntries = new List<KeyValuePair<string, string>>();
                // Counts each sanitized base name case-insensitively. For names A, A, a the
                // entries become A.png, A_2.png and a_3.png, because the third name matches the
                // same counter key.
                Dictionary<string, int> screenNameUsed = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
                for (int i = 0; i < screens.Count; i++)
                {
                    ScreenExportItem it = screens[i];
                    if (it == null)
                    {
                        continue;
                    }

                    string nameBase = SanitizeFileName(string.IsNullOrEmpty(it.ScreenName) ? FormatScreenTitle(it.ScreenIndex) : it.ScreenName);
                    int nu;
                    if (screenNameUsed.TryGetValue(nameBase, out nu))
                    {
                        screenNameUsed[nameBase] = nu + 1;
                        nameBase = nameBase + "_" + (nu + 1);
                    }
                    else
                    {
                        screenNameUsed[nameBase] = 1;
                    }

                    string pngEntryName = nameBase + ".png";
                    // Temp files are named by loop position rather than by screen name, so they
                    // never collide even when the ZIP entry names were renamed.
                    string tmp = Path.Combine(tempDir, "screen_" + i + ".png");
                    using (Bitmap bmp = RenderScreenPng(it))
                    {
                        bmp.Save(tmp, ImageFormat.Png);
                    }

                    pngEntries.Add(new KeyValuePair<string, string>(pngEntryName, tmp));
                }

                // Reached when every item in the list was null.
                if (pngEntries.Count == 0)
                {
                    error = Lang("Complex_ExportNoImage", "没有生成任何连屏图。");
                    return false;
                }

                string dirPath = Path.GetDirectoryName(zipFilePath);
                if (!string.IsNullOrEmpty(dirPath) && !Directory.Exists(dirPath))
                {
                    Directory.CreateDirectory(dirPath);
                }

                // An existing file at the target path is removed first, so the ZIP is always
                // written from scratch.
                if (File.Exists(zipFilePath))
                {
                    File.Delete(zipFilePath);
                }

                // ZipConstants.DefaultCodePage is a process-wide static. It is switched to UTF-8
                // so non-ASCII screen names encode correctly, and it is restored in the finally
                // block even if writing throws.
                int oldCp = ZipConstants.DefaultCodePage;
                try
                {
                    ZipConstants.DefaultCodePage = Encoding.UTF8.CodePage;
                    using (ZipOutputStream zipStream = new ZipOutputStream(File.Create(zipFilePath)))
                    {
                        // SharpZipLib levels run from 0 (store) to 9 (best); 5 is a middle
                        // setting. Finish writes the central directory before the stream is
                        // disposed.
                        zipStream.SetLevel(5);
                        WritePngEntriesToZip(zipStream, pngEntries);
                        zipStream.Finish();
                    }
                }
                finally
                {
                    ZipConstants.DefaultCodePage = oldCp;
                }

                // Success is judged by the file existing after the ZIP stream is closed.
                return File.Exists(zipFilePath);
            }
            catch (Exception ex)
            {
                // The error text includes the exception type and full exception text, and the same
                // text is logged.
                error = ex.GetType().Name + ": " + ex.ToString();
                SystemLogCtrl.Error("ScreenTopologyExportHelper >> ExportToZip >> " + ex.ToString());
                return false;
            }
            finally
            {
                // Cleanup failures are only logged, so they never replace the export's own result
                // or error.
                try
                {
                    if (Directory.Exists(tempDir))
                    {
                        Directory.Delete(tempDir, true);
                    }
                }
                catch (Exception exCleanup)
                {
                    SystemLogCtrl.Warn("ScreenTopologyExportHelper >> ExportToZip >> DeleteTemp >> " + exCleanup.ToString());
                }
            }
        }

        private static void WritePngEntriesToZip(ZipOutputStream zipStream, List<KeyValuePair<string, string>> pngEntries)
        {
            // One 4 KB buffer is reused to copy every PNG into the archive.
            byte[] buffer = new byte[4096];
            for (int i = 0; i < pngEntries.Count; i++)
            {
                CopyFileToZipEntry(zipStream, pngEntries[i].Key, pngEntries[i].Value, buffer);
            }
        }

        private static void CopyFileToZipEntry(ZipOutputStream zipStream, string entryName, string file, byte[] buffer)
        {
            // Each entry carries the UTF-8 name flag and the current time; PutNextEntry must come
            // before the file's bytes are written into the stream.
            ZipEntry zipEntry = new ZipEntry(entryName);
            zipEntry.IsUnicodeText = true;
            zipEntry.DateTime = DateTime.Now;
            zipStream.PutNextEntry(zipEntry);

            using (FileStream fs = File.OpenRead(file))
            {
                int sourceBytes;
                while ((sourceBytes = fs.Read(buffer, 0, buffer.Length)) > 0)
                {
                    zipStream.Write(buffer, 0, sourceBytes);
                }
            }
        }

        /// <summary>
        /// 导出 PDF：每屏一页（A4 横版），图像用 JPEG 嵌入。
        /// 与 ZIP 使用同一张连屏图。
        /// </summary>
        public static bool ExportToPdf(IList<ScreenExportItem> screens, string pdfFilePath, out string error)
        {
            error = null;
            if (screens == null || screens.Count == 0)
            {
                error = Lang("Complex_ExportNoCabinet", "没有可导出的屏体。");
                return false;
            }

            if (string.IsNullOrEmpty(pdfFilePath))
            {
                error = Lang("Complex_ExportNoPath", "未指定导出路径。");
                return false;
            }

            try
            {
                // Every page is rendered and JPEG-encoded in memory before the file is opened, so
                // a rendering failure leaves no partial PDF behind.
                List<byte[]> jpegPages = new List<byte[]>();
                List<Size> pageSizes = new List<Size>();
                for (int i = 0; i < screens.Count; i++)
                {
                    ScreenExportItem it = screens[i];
                    if (it == null)
                    {
                        continue;
                    }

                    using (Bitmap bmp = RenderScreenPng(it))
                    {
                        // Quality 90 on GDI+'s 0 to 100 scale. The bitmap size is kept so the PDF
                        // image dictionary gets the exact pixel dimensions.
                        byte[] jpeg = EncodeJpeg(bmp, 90L);
                        if (jpeg == null || jpeg.Length == 0)
                        {
                            // The reported screen number is the 1-based position in the input
                            // list, null entries included.
                            error = string.Format(Lang("Complex_ExportJpegFail", "生成第 {0} 屏 JPEG 失败。"), i + 1);
                            return false;
                        }

                        jpegPages.Add(jpeg);
                        pageSizes.Add(bmp.Size);
                    }
                }

                if (jpegPages.Count == 0)
                {
                    error = Lang("Complex_ExportNoImage", "没有生成任何连屏图。");
                    return false;
                }

                string dirPath = Path.GetDirectoryName(pdfFilePath);
                if (!string.IsNullOrEmpty(dirPath) && !Directory.Exists(dirPath))
                {
                    Directory.CreateDirectory(dirPath);
                }

                if (File.Exists(pdfFilePath))
                {
                    File.Delete(pdfFilePath);
                }

                WriteSimpleImagePdf(pdfFilePath, jpegPages, pageSizes);
                return File.Exists(pdfFilePath);
            }
            catch (Exception ex)
            {
                error = ex.GetType().Name + ": " + ex.ToString();
                SystemLogCtrl.Error("ScreenTopologyExportHelper >> ExportToPdf >> " + ex.ToString());
                return false;
            }
        }

        /// <summary>以指定质量编码 JPEG；找不到 JPEG 编码器时用默认参数保存。</summary>
        private static byte[] EncodeJpeg(Bitmap bmp, long quality)
        {
            if (bmp == null)
            {
                return null;
            }

            ImageCodecInfo jpegCodec = null;
            // Searches the installed GDI+ encoders for the JPEG format GUID, because the quality
            // parameter can only be passed with an explicit codec.
            ImageCodecInfo[] codecs = ImageCodecInfo.GetImageEncoders();
            for (int i = 0; i < codecs.Length; i++)
            {
                if (codecs[i].FormatID == ImageFormat.Jpeg.Guid)
                {
                    jpegCodec = codecs[i];
                    break;
                }
            }

            using (MemoryStream ms = new MemoryStream())
            {
                if (jpegCodec == null)
                {
                    bmp.Save(ms, ImageFormat.Jpeg);
                }
                else
                {
                    using (EncoderParameters ep = new EncoderParameters(1))
                    {
                        ep.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, quality);
                        bmp.Save(ms, jpegCodec, ep);
                    }
                }

                return ms.ToArray();
            }
        }

        /// <summary>
        /// 写一个只有 JPEG 图的极简 PDF：每屏一页，页面固定为 A4 横版 842×595，图像按比例缩小（不放大）后居中绘制。
        /// </summary>
        private static void WriteSimpleImagePdf(string pdfPath, IList<byte[]> jpegPages, IList<Size> pageSizes)
        {
            // Writes a minimal PDF 1.4 by hand. Object 1 is the catalog, object 2 the page tree,
            // and each page i uses three objects: page 3+3i, content stream 4+3i and image 5+3i.
            // Byte offsets are recorded before each object for the xref table.
            using (FileStream fs = File.Create(pdfPath))
            using (BinaryWriter bw = new BinaryWriter(fs))
            {
                int n = jpegPages.Count;
                List<long> offsets = new List<long>();
                // Slot 0 is a placeholder, so offsets[k] is the byte position of object k and the
                // xref loop can index it directly.
                offsets.Add(0);

                Encoding ascii = Encoding.ASCII;
                Action<string> wAscii = delegate (string s)
                {
                    byte[] b = ascii.GetBytes(s);
                    bw.Write(b);
                };

                const float margin = 20f;
                const float A4_WIDTH_PT = 842f;
                const float A4_HEIGHT_LANDSCAPE = 595f;

                // Bytes go through an ASCII encoder, so all dictionary text must stay ASCII; only
                // the content and JPEG streams are written as raw bytes.
                wAscii("%PDF-1.4\n");

                offsets.Add(fs.Position);
                wAscii("1 0 obj\n");
                wAscii("<< /Type /Catalog /Pages 2 0 R >>\n");
                wAscii("endobj\n");

                offsets.Add(fs.Position);
                StringBuilder kidsSb = new StringBuilder();
                kidsSb.Append("[ ");
                for (int i = 0; i < n; i++)
                {
                    // With n = 2 the Kids array lists objects 3 and 6, the content streams are 4
                    // and 7, and the images are 5 and 8.
                    int pageObj = 3 + i * 3;
                    kidsSb.Append(pageObj);
                    kidsSb.Append(" 0 R ");
                }

                kidsSb.Append("]");
                wAscii("2 0 obj\n");
                wAscii("<< /Type /Pages /Kids ");
                wAscii(kidsSb.ToString());
                wAscii(" /Count ");
                wAscii(n.ToString());
                wAscii(" /MediaBox [0 0 ");
                wAscii(FormatPdfFloat(A4_WIDTH_PT));
                wAscii(" ");
                wAscii(FormatPdfFloat(A4_HEIGHT_LANDSCAPE));
                wAscii("] >>\n");
                wAscii("endobj\n");

                // The drawable area is the A4 landscape page minus a 20 pt margin on each side,
                // which is 802 by 555 points.
                float maxPageW = A4_WIDTH_PT - 2 * margin;
                float maxPageH = A4_HEIGHT_LANDSCAPE - 2 * margin;

                for (int i = 0; i < n; i++)
                {
                    int pageObj = 3 + i * 3;
                    int contentObj = pageObj + 1;
                    int imgObj = pageObj + 2;

                    int imgW = Math.Max(1, pageSizes[i].Width);
                    int imgH = Math.Max(1, pageSizes[i].Height);
                    byte[] jpeg = jpegPages[i];
                    // Fits the image inside the margins without ever enlarging it. A 1200×900
                    // image gets scale min(1, 802/1200, 555/900) ≈ 0.617, is drawn about 740×555,
                    // and is centred at x ≈ 51, y = 20.
                    float scale = (float)Math.Min(1.0, Math.Min(maxPageW / imgW, maxPageH / imgH));
                    float drawW = imgW * scale;
                    float drawH = imgH * scale;
                    float drawX = (A4_WIDTH_PT - drawW) / 2f;
                    float drawY = (A4_HEIGHT_LANDSCAPE - drawH) / 2f;

                    offsets.Add(fs.Position);
                    wAscii(pageObj.ToString());
                    wAscii(" 0 obj\n");
                    wAscii("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 ");
                    wAscii(FormatPdfFloat(A4_WIDTH_PT));
                    wAscii(" ");
                    wAscii(FormatPdfFloat(A4_HEIGHT_LANDSCAPE));
                    wAscii("] /Resources << /XObject << /Im");
                    wAscii(i.ToString());
                    wAscii(" ");
                    wAscii(imgObj.ToString());
                    wAscii(" 0 R >> >> /Contents ");
                    wAscii(contentObj.ToString());
                    wAscii(" 0 R >>\n");
                    wAscii("endobj\n");

                    // Inside a q/Q pair, cm maps the unit square of the image XObject to a
                    // drawW×drawH rectangle at (drawX, drawY), and Do paints the image resource
                    // named /Im plus the page index.
                    string content = "q\n"
                                    + FormatPdfFloat(drawW) + " 0 0 " + FormatPdfFloat(drawH) + " " + FormatPdfFloat(drawX) + " " + FormatPdfFloat(drawY) + " cm\n"
                                    + "/Im" + i + " Do\n"
                                    + "Q\n";
                    byte[] contentBytes = ascii.GetBytes(content);
                    offsets.Add(fs.Position);
                    wAscii(contentObj.ToString());
                    wAscii(" 0 obj\n");
                    // /Length must equal the stream's exact byte count. The newline written after
                    // the stream bytes is part of the endstream delimiter and is not counted.
                    wAscii("<< /Length " + contentBytes.Length + " >>\n");
                    wAscii("stream\n");
                    bw.Write(contentBytes);
                    wAscii("\nendstream\nendobj\n");

                    offsets.Add(fs.Position);
                    wAscii(imgObj.ToString());
                    wAscii(" 0 obj\n");
                    // The JPEG bytes are embedded unchanged with DCTDecode, and the width and
                    // height match the rendered bitmap. The bitmaps are 24-bit RGB, which matches
                    // /DeviceRGB with 8 bits per component.
                    wAscii("<< /Type /XObject /Subtype /Image /Width " + imgW + " /Height " + imgH + " /ColorSpace /DeviceRGB /BitsPerComponent 8 /Filter /DCTDecode /Length " + jpeg.Length + " >>\n");
                    wAscii("stream\n");
                    bw.Write(jpeg);
                    wAscii("\nendstream\nendobj\n");
                }

                // The cross-reference table starts at this byte; its position is repeated after
                // startxref so readers can find the objects.
                long xrefPos = fs.Position;
                int totalObjs = 2 + n * 3;
                wAscii("xref\n0 ");
                wAscii((totalObjs + 1).ToString());
                wAscii("\n");
                // Each xref row is exactly 20 bytes: a 10-digit offset, a 5-digit generation, the
                // type letter, and a space plus newline. The free head entry for object 0 comes
                // first, so /Size is totalObjs + 1.
                wAscii("0000000000 65535 f \n");
                for (int i = 1; i <= totalObjs; i++)
                {
                    long off = offsets[i];
                    wAscii(off.ToString("D10"));
                    wAscii(" 00000 n \n");
                }

                wAscii("trailer\n");
                wAscii("<< /Size ");
                wAscii((totalObjs + 1).ToString());
                wAscii(" /Root 1 0 R >>\n");
                wAscii("startxref\n");
                wAscii(xrefPos.ToString());
                wAscii("\n%%EOF\n");
            }
        }

        private static string FormatPdfFloat(float value)
        {
            // Uses the invariant culture so the decimal separator is always a dot whatever the
            // user's locale, and keeps at most three decimals (for example 740.1234 becomes
            // "740.123").
            return value.ToString("0.###", System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 生成单屏位图（与 ZIP/PDF 导出共用）。
        /// <para>逻辑坐标 = 存储坐标 <see cref="ScanBoardRegionInfo.X"/>、<see cref="ScanBoardRegionInfo.Y"/>，四周各留 <see cref="PadLogic"/>。</para>
        /// <para>放大系数使最小箱体单边约为 <see cref="MinCellPx"/> 像素（限制在 0.25～4 倍）；超出 GDI+ 单张上限时再缩小。</para>
        /// </summary>
        public static Bitmap RenderScreenPng(ScreenExportItem item)
        {
            // The first pass finds the cabinets' bounding box and their smallest non-zero side.
            // The box starts from the first non-null cabinet, so negative coordinates are handled
            // and the layout is shifted to the origin later.
            List<ScanBoardRegionInfo> cabinets = item != null && item.Cabinets != null ? item.Cabinets : new List<ScanBoardRegionInfo>();
            int minX = 0;
            int minY = 0;
            int maxRight = 0;
            int maxBottom = 0;
            bool anyCabinet = false;
            int minCabinetEdge = int.MaxValue;

            for (int i = 0; i < cabinets.Count; i++)
            {
                ScanBoardRegionInfo c = cabinets[i];
                if (c == null)
                {
                    continue;
                }

                if (!anyCabinet)
                {
                    minX = c.X;
                    minY = c.Y;
                    maxRight = c.X + c.Width;
                    maxBottom = c.Y + c.Height;
                    anyCabinet = true;
                }
                else
                {
                    if (c.X < minX)
                    {
                        minX = c.X;
                    }

                    if (c.Y < minY)
                    {
                        minY = c.Y;
                    }

                    if (c.X + c.Width > maxRight)
                    {
                        maxRight = c.X + c.Width;
                    }

                    if (c.Y + c.Height > maxBottom)
                    {
                        maxBottom = c.Y + c.Height;
                    }
                }

                // A cabinet with zero width or height does not count toward the smallest edge, so
                // it cannot make the scale divide by zero.
                int e = Math.Min(c.Width, c.Height);
                if (e > 0 && e < minCabinetEdge)
                {
                    minCabinetEdge = e;
                }
            }

            Size screenSize = item != null ? item.ScreenSize : Size.Empty;
            // A missing or non-positive screen size falls back to the cabinets' bounding-box size,
            // or to a 128×128 square when there are no cabinets; the size is used for the footer
            // text and, without cabinets, for the canvas.
            if (screenSize.Width <= 0 || screenSize.Height <= 0)
            {
                screenSize = anyCabinet ? new Size(Math.Max(1, maxRight - minX), Math.Max(1, maxBottom - minY)) : new Size(MinCellPx, MinCellPx);
            }

            // With no cabinets, the canvas is the screen size and its shorter side drives the
            // scale, so an empty screen still renders as a shaded board.
            if (!anyCabinet)
            {
                minX = 0;
                minY = 0;
                maxRight = screenSize.Width;
                maxBottom = screenSize.Height;
                minCabinetEdge = Math.Min(screenSize.Width, screenSize.Height);
            }

            // The smallest edge stays at int.MaxValue only when every cabinet had a zero side;
            // MinCellPx is then used, which gives a scale of 1.
            if (minCabinetEdge == int.MaxValue || minCabinetEdge <= 0)
            {
                minCabinetEdge = MinCellPx;
            }

            // 逻辑画布宽高（四周各留 PadLogic；像素 = 逻辑×loadScale）
            int logicalW = Math.Max(1, maxRight - minX) + PadLogic * 2;
            int logicalH = Math.Max(1, maxBottom - minY) + PadLogic * 2;

            // loadScale：使最小箱体单边约为 MinCellPx 像素
            float loadScale = (float)MinCellPx / minCabinetEdge;
            // Example: a smallest edge of 64 gives scale 2; an edge of 16 would give 8 and is
            // clamped to 4; an edge of 1024 gives 0.125 and is raised to 0.25.
            if (loadScale < 0.25f)
            {
                loadScale = 0.25f;
            }
            if (loadScale > 4f)
            {
                loadScale = 4f;
            }

            int screenBoardW = (int)Math.Ceiling(logicalW * loadScale);
            int screenBoardH = (int)Math.Ceiling(logicalH * loadScale);
            // 先夹到 GDI+ 单张上限，再估底部说明区
            if (screenBoardW > MaxBitmapSide || screenBoardH > MaxBitmapSide)
            {
                // Shrinks both sides by the same factor. A logical width of 4000 at scale 4 gives
                // 16000 px, so down = 0.5, the scale becomes 2 and the board becomes 8000 px wide.
                float down = Math.Min((float)MaxBitmapSide / screenBoardW, (float)MaxBitmapSide / screenBoardH);
                loadScale *= down;
                screenBoardW = Math.Max(1, (int)Math.Ceiling(logicalW * loadScale));
                screenBoardH = Math.Max(1, (int)Math.Ceiling(logicalH * loadScale));
            }

            // The footer width is measured before the bitmap exists, because a wide info table can
            // make the bitmap wider than the board.
            int footerBoxW = ProbeFooterBoxWidth(item, screenSize, cabinets != null ? cabinets.Count : 0);
            // 整张 PNG 略宽于绘制面板，避免说明表贴边或被挤出易读区
            int bmpW = Math.Max(screenBoardW + 24, Math.Max(MinBitmapW, footerBoxW + 36));
            // 12 px above the board, FooterH below it and a further margin. A 272×144 board gives
            // a bitmap at least 296 wide and 290 tall.
            int bmpH = Math.Max(screenBoardH + FooterH + 28, MinBitmapH);

            Bitmap bmp = new Bitmap(bmpW, bmpH, PixelFormat.Format24bppRgb);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.FromArgb(245, 245, 245));
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

                // The board is drawn 12 px from the top-left corner. Together with the +24 in
                // bmpW, this leaves at least 12 px on the right when the board sets the width.
                int screenOriginX = 12;
                int screenOriginY = 12;

                using (SolidBrush br = new SolidBrush(Color.FromArgb(220, 220, 220)))
                {
                    // 屏幕区域底色
                    g.FillRectangle(br, screenOriginX, screenOriginY, screenBoardW, screenBoardH);
                }

                // 按列表顺序绘制箱体
                for (int i = 0; i < cabinets.Count; i++)
                {
                    ScanBoardRegionInfo c = cabinets[i];
                    if (c == null)
                    {
                        continue;
                    }

                    // Cabinets are painted in list order, so where two overlap, the later one
                    // covers the earlier one's fill and label.
                    RectangleF r = ToPixelRect(c, minX, minY, loadScale, screenOriginX, screenOriginY);
                    using (SolidBrush fill = new SolidBrush(ResolveFill(c)))
                    {
                        g.FillRectangle(fill, r);
                    }

                    using (Pen pen = new Pen(Color.FromArgb(90, 90, 90), 1))
                    {
                        // One is subtracted because GDI+ DrawRectangle strokes one pixel beyond
                        // the given width and height, which keeps the border inside the filled
                        // rectangle.
                        g.DrawRectangle(pen, r.X, r.Y, r.Width - 1, r.Height - 1);
                    }

                    DrawCabinetText(g, c, r);
                }

                // Wires and S/E markers are drawn after all cabinets so they sit on top of the
                // fills and labels, and the footer comes last so it covers anything that runs into
                // its corner.
                DrawWires(g, cabinets, minX, minY, loadScale, screenOriginX, screenOriginY);

                DrawFooter(g, bmpW, bmpH, item, screenSize, cabinets.Count);
            }

            return bmp;
        }

        /// <summary>逻辑坐标（相对最小坐标并加 PadLogic 留白）→ 位图像素矩形</summary>
        private static RectangleF ToPixelRect(ScanBoardRegionInfo c, int minX, int minY, float scale, int ox, int oy)
        {
            // Shifts by the bounding-box minimum and adds PadLogic before scaling. At scale 2, a
            // cabinet at X = minX starts 16 px right of the board origin. Width and height never
            // drop below 1 px.
            float x = ox + (c.X - minX + PadLogic) * scale;
            float y = oy + (c.Y - minY + PadLogic) * scale;
            float w = Math.Max(1f, c.Width * scale);
            float h = Math.Max(1f, c.Height * scale);
            return new RectangleF(x, y, w, h);
        }

        private static Color ResolveFill(ScanBoardRegionInfo c)
        {
            // Display indices are expected: a 0 index or a 255 sender or port gives a white
            // cabinet, and any other cabinet takes its sender's colour from the grid's palette.
            if (c == null || c.SenderIndex == 0 || c.PortIndex == 0 || c.ConnectIndex == 0 || c.SenderIndex == 255 || c.PortIndex == 255)
            {
                return Color.White;
            }

            return DragScreenRectangleGrid.GetSenderCabinetBackColor(c.SenderIndex);
        }

        private static Color ResolveTextColor(ScanBoardRegionInfo c)
        {
            // Unconfigured cabinets get grey text; configured ones take the port's foreground
            // colour, so the text colour follows the port while the fill follows the sender.
            if (c == null || c.SenderIndex == 0 || c.PortIndex == 0 || c.ConnectIndex == 0 || c.SenderIndex == 255 || c.PortIndex == 255)
            {
                return Color.FromArgb(120, 120, 120);
            }

            return DragScreenRectangleGrid.GetPortNameForeColor(c.PortIndex);
        }

        private static void DrawCabinetText(Graphics g, ScanBoardRegionInfo c, RectangleF rect)
        {
            // Shows "?-?-?" when any display index is 0, otherwise the address as
            // sender-port-connect, followed by position and size on two more lines.
            string addr = c.SenderIndex == 0 || c.PortIndex == 0 || c.ConnectIndex == 0
                ? "?-?-?"
                : c.SenderIndex + "-" + c.PortIndex + "-" + c.ConnectIndex;
            string xy = "X:" + c.X + " Y:" + c.Y;
            string wh = "W:" + c.Width + " H:" + c.Height;
            string text = addr + "\n" + xy + "\n" + wh;

            // The size is the shorter rectangle side divided by 8, clamped to 8 to 11: a 128 px
            // cabinet gets 11, and a 64×40 one gets 8.
            float fontPx = Math.Max(8f, Math.Min(11f, Math.Min(rect.Width, rect.Height) / 8f));
            using (Font font = new Font("宋体", fontPx, FontStyle.Regular))
            using (SolidBrush textBrush = new SolidBrush(ResolveTextColor(c)))
            using (StringFormat sf = new StringFormat())
            {
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;
                RectangleF inner = RectangleF.Inflate(rect, -2, -2);
                g.DrawString(text, font, textBrush, inner, sf);
            }
        }

        /// <summary>
        /// 同一控制卡同一网口内按 ConnectIndex 升序连线（箱体中心到中心，带箭头）：
        /// 序号相邻为实线，不相邻为虚线；链首标 S，链尾标 E。
        /// </summary>
        private static void DrawWires(Graphics g, List<ScanBoardRegionInfo> cabinets, int minX, int minY, float scale, int ox, int oy)
        {
            // Only configured cabinets take part. They are grouped by sender and port, since each
            // pair forms one daisy chain.
            Dictionary<string, List<ScanBoardRegionInfo>> groups = new Dictionary<string, List<ScanBoardRegionInfo>>();
            for (int i = 0; i < cabinets.Count; i++)
            {
                ScanBoardRegionInfo c = cabinets[i];
                if (c == null || c.SenderIndex == 0 || c.PortIndex == 0 || c.ConnectIndex == 0 || c.SenderIndex == 255 || c.PortIndex == 255)
                {
                    continue;
                }

                string key = c.SenderIndex + "_" + c.PortIndex;
                List<ScanBoardRegionInfo> list;
                if (!groups.TryGetValue(key, out list))
                {
                    list = new List<ScanBoardRegionInfo>();
                    groups[key] = list;
                }

                list.Add(c);
            }

            foreach (KeyValuePair<string, List<ScanBoardRegionInfo>> pair in groups)
            {
                List<ScanBoardRegionInfo> chain = pair.Value;
                // A group with a single cabinet has nothing to connect, so it gets neither a wire
                // nor an S/E marker.
                if (chain.Count < 2)
                {
                    continue;
                }

                // Orders each chain by connect index, so wires follow the connection order rather
                // than the list order.
                chain.Sort(delegate (ScanBoardRegionInfo a, ScanBoardRegionInfo b)
                {
                    return a.ConnectIndex.CompareTo(b.ConnectIndex);
                });

                // The whole chain uses the wire colour of its port; all members share that port
                // because of the grouping.
                Color stroke = DragScreenRectangleGrid.GetPortWireColor(chain[0].PortIndex);
                using (Pen solid = new Pen(stroke, 2.5f))
                using (Pen dashed = new Pen(stroke, 2.5f))
                {
                    dashed.DashStyle = DashStyle.Dash;
                    solid.EndCap = LineCap.ArrowAnchor;
                    dashed.EndCap = LineCap.ArrowAnchor;
                    for (int k = 0; k < chain.Count - 1; k++)
                    {
                        ScanBoardRegionInfo a = chain[k];
                        ScanBoardRegionInfo b = chain[k + 1];
                        RectangleF ra = ToPixelRect(a, minX, minY, scale, ox, oy);
                        RectangleF rb = ToPixelRect(b, minX, minY, scale, ox, oy);

                        // 连线端点固定在箱体中心
                        PointF pa = new PointF(ra.X + ra.Width / 2f, ra.Y + ra.Height / 2f);
                        PointF pb = new PointF(rb.X + rb.Width / 2f, rb.Y + rb.Height / 2f);

                        // Consecutive indices such as 3 then 4 draw a solid arrow; a gap such as 3
                        // then 5 draws a dashed one, so missing links remain visible.
                        bool estimated = b.ConnectIndex == a.ConnectIndex + 1;
                        g.DrawLine(estimated ? solid : dashed, pa, pb);
                        // The start marker goes on the lowest connect index and the end marker on
                        // the highest. Each is drawn right after the wire that touches it.
                        if (k == 0)
                        {
                            DrawStartEndMarker(g, ra, isStart: true);
                        }

                        if (k == chain.Count - 2)
                        {
                            DrawStartEndMarker(g, rb, isStart: false);
                        }
                    }
                }
            }
        }

        /// <summary>起点：黄绿底品红字 S；终点：品红底黄绿字 E</summary>
        private static void DrawStartEndMarker(Graphics g, RectangleF cabinetRect, bool isStart)
        {
            float min = Math.Min(cabinetRect.Width, cabinetRect.Height);
            // The dot is 28% of the cabinet's shorter side, clamped to 12 to 22. A 128 px cabinet
            // gets 22, and a 40 px one gets 12.
            float dotSize = Math.Max(12f, Math.Min(22f, min * 0.28f));
            RectangleF dotRect = new RectangleF(
                cabinetRect.X + cabinetRect.Width / 2f - dotSize / 2f,
                cabinetRect.Y + cabinetRect.Height / 2f - dotSize / 2f,
                dotSize,
                dotSize);

            Color dotColor = isStart ? Color.GreenYellow : Color.Magenta;
            Color glyphColor = isStart ? Color.Magenta : Color.GreenYellow;

            using (SolidBrush dot = new SolidBrush(dotColor))
            {
                g.FillEllipse(dot, dotRect);
            }

            // The letter size is 55% of the dot, never below 7; a 22 px dot gets 12.1.
            float fontPx = Math.Max(7f, dotSize * 0.55f);
            using (Font f = new Font("Arial", fontPx, FontStyle.Bold))
            using (SolidBrush glyph = new SolidBrush(glyphColor))
            using (StringFormat sf = new StringFormat())
            {
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;
                g.DrawString(isStart ? "S" : "E", f, glyph, dotRect, sf);
            }
        }

        /// <summary>在绘制之前测量文本宽度以得到足够的说明区域宽度（避免导出图里文字被截断）。</summary>
        private static int ProbeFooterBoxWidth(ScreenExportItem item, Size screenSize, int cabinetCount)
        {
            // An 8×8 scratch bitmap supplies a Graphics object for measuring only. The fonts must
            // stay identical to those in DrawFooter, or the reserved width will not match the
            // drawn table.
            using (Bitmap probe = new Bitmap(8, 8))
            using (Graphics g = Graphics.FromImage(probe))
            using (Font titleFont = new Font("宋体", 9f, FontStyle.Bold))
            using (Font cellFont = new Font("宋体", 8.5f, FontStyle.Regular))
            {
                string title;
                string[,] rows;
                BuildFooterRows(item, screenSize, cabinetCount, out title, out rows);
                // MaxBoxW is unbounded here, so the result is capped only by the fixed 520 limit
                // in MeasureFooterColumns.
                return MeasureFooterColumns(new FooterMeasureArgs
                {
                    Graphics = g,
                    TitleFont = titleFont,
                    CellFont = cellFont,
                    Title = title,
                    Rows = rows,
                    MaxBoxW = int.MaxValue,
                }).BoxW;
            }
        }

        private static void BuildFooterRows(ScreenExportItem item, Size screenSize, int cabinetCount, out string title, out string[,] rows)
        {
            string screenName;
            if (item != null && !string.IsNullOrEmpty(item.ScreenName))
            {
                screenName = item.ScreenName;
            }
            else if (item != null)
            {
                screenName = FormatScreenTitle(item.ScreenIndex);
            }
            else
            {
                string w = Lang("Screen", "屏");
                screenName = (string.IsNullOrEmpty(w) ? "屏" : w) + "?";
            }

            // The type name comes from the item as given; a null name shows as an empty cell.
            string dispType = item != null ? (item.DisplayTypeName ?? "") : "";
            // The timestamp is taken again on each call, so the measured and drawn values may
            // differ by a second; the fixed format keeps their length the same.
            string time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            title = Lang("Complex_ExportPanelTitle", "屏幕信息");
            // Five label/value rows in a fixed order. DrawFooter's fixed box height of 108 fits
            // exactly this many rows at 14 px.
            rows = new string[5, 2]
            {
                {
                    Lang("Complex_ExportScreenSize", "屏幕大小"),
                    screenSize.Width + " × " + screenSize.Height
                },
                {
                    Lang("Complex_ExportScreenName", "屏名称"),
                    screenName
                },
                {
                    Lang("Complex_ExportScreenType", "屏类型"),
                    dispType
                },
                {
                    Lang("Complex_ExportCabinetCount", "箱体数"),
                    cabinetCount.ToString()
                },
                {
                    Lang("Complex_ExportTime", "导出时间"),
                    time
                },
            };
        }

        private static FooterColumnMetrics MeasureFooterColumns(FooterMeasureArgs args)
        {
            Graphics g = args.Graphics;
            Font titleFont = args.TitleFont;
            Font cellFont = args.CellFont;
            string title = args.Title;
            string[,] rows = args.Rows;
            int maxBoxW = args.MaxBoxW;
            float wLabel = 0f;
            float wVal = 0f;
            for (int r = 0; r < rows.GetLength(0); r++)
            {
                string rk = rows[r, 0] ?? "";
                string rv = rows[r, 1] ?? "";
                wLabel = Math.Max(wLabel, g.MeasureString(rk, cellFont).Width);
                wVal = Math.Max(wVal, g.MeasureString(rv, cellFont).Width);
            }

            float wTitle = g.MeasureString(title ?? "", titleFont).Width;
            const int padCell = 6;
            const int padOuter = 16;

            // Example: a widest label of 50 and a widest value of 120 give col1 = max(72, 56) = 72
            // and col2 = 126. boxW = max(260, 198 + 16) = 260, and col2 is then widened to 260 -
            // 16 - 72 = 172.
            int col1 = Math.Max(72, (int)Math.Ceiling(wLabel) + padCell);
            int col2 = Math.Max(80, (int)Math.Ceiling(wVal) + padCell);
            int innerNeed = Math.Max(col1 + col2, (int)Math.Ceiling(wTitle) + 8);
            int boxW = Math.Max(FooterW, innerNeed + padOuter);
            // The box width is limited to 520 and to the caller's maximum, but the caller's
            // maximum is never taken below 160.
            boxW = Math.Min(Math.Min(520, Math.Max(160, maxBoxW)), boxW);

            // The value column takes all the width the label column and padding leave, at least
            // 80. If that overflows a narrow box, the minimum drops to 40.
            int col2b = Math.Max(80, boxW - padOuter - col1);
            if (col1 + col2b + padOuter > boxW)
            {
                col2b = Math.Max(40, boxW - padOuter - col1);
            }

            return new FooterColumnMetrics
            {
                Col1 = col1,
                Col2 = col2b,
                BoxW = boxW,
            };
        }

        private static void DrawFooter(Graphics g, int bmpW, int bmpH, ScreenExportItem item, Size screenSize, int cabinetCount)
        {
            string title;
            string[,] rows;
            BuildFooterRows(item, screenSize, cabinetCount, out title, out rows);

            const int rowH = 14;
            const int boxH = 108;

            using (Font titleFont = new Font("宋体", 9f, FontStyle.Bold))
            using (Font cellFont = new Font("宋体", 8.5f, FontStyle.Regular))
            using (SolidBrush tb = new SolidBrush(Color.FromArgb(40, 40, 40)))
            using (SolidBrush headerBg = new SolidBrush(Color.FromArgb(230, 236, 245)))
            {
                // The limit is the bitmap width minus 24. Since the bitmap was made at least 36 px
                // wider than the probed box, this normally reproduces the probed width.
                FooterColumnMetrics mc = MeasureFooterColumns(new FooterMeasureArgs
                {
                    Graphics = g,
                    TitleFont = titleFont,
                    CellFont = cellFont,
                    Title = title,
                    Rows = rows,
                    MaxBoxW = bmpW - 24,
                });
                int col1 = mc.Col1;
                int col2 = mc.Col2;
                int boxW = mc.BoxW;

                // The box is anchored to the bottom-right corner. When the bitmap height comes
                // from the board, boxY = screenBoardH + 38, which is 26 px below the board's
                // bottom edge.
                int boxX = Math.Max(12, bmpW - boxW - 12);
                int boxY = Math.Max(12, bmpH - boxH - 10);

                using (SolidBrush panelBg = new SolidBrush(Color.FromArgb(250, 250, 252)))
                using (Pen panelBorder = new Pen(Color.FromArgb(160, 170, 185)))
                {
                    g.FillRectangle(panelBg, boxX, boxY, boxW, boxH);
                    g.DrawRectangle(panelBorder, boxX, boxY, boxW - 1, boxH - 1);
                }

                using (StringFormat sfTitle = new StringFormat())
                {
                    sfTitle.Trimming = StringTrimming.EllipsisCharacter;
                    sfTitle.FormatFlags = StringFormatFlags.NoWrap;
                    g.DrawString(
                        title,
                        titleFont,
                        tb,
                        new RectangleF(boxX + 8, boxY + 6, boxW - 16, 16),
                        sfTitle);
                }

                int tableX = boxX + 8;
                // The table starts 26 px down, below the 16 px title line. Five 14 px rows end 96
                // px into the 108 px box.
                int tableY = boxY + 26;
                using (StringFormat sfCell = new StringFormat())
                {
                    sfCell.Trimming = StringTrimming.EllipsisCharacter;
                    sfCell.FormatFlags = StringFormatFlags.NoWrap;

                    for (int r = 0; r < rows.GetLength(0); r++)
                    {
                        int ry = tableY + r * rowH;
                        // Only the first row, the screen size, gets the tinted background.
                        if (r == 0)
                        {
                            g.FillRectangle(headerBg, tableX, ry, col1 + col2, rowH);
                        }

                        // Each cell is outlined separately, and text that is too long is cut with
                        // an ellipsis on one line instead of wrapping.
                        g.DrawRectangle(Pens.Gray, tableX, ry, col1, rowH);
                        g.DrawRectangle(Pens.Gray, tableX + col1, ry, col2, rowH);
                        g.DrawString(
                            rows[r, 0],
                            cellFont,
                            tb,
                            new RectangleF(tableX + 3, ry + 1, col1 - 4, rowH - 1),
                            sfCell);
                        g.DrawString(
                            rows[r, 1],
                            cellFont,
                            tb,
                            new RectangleF(tableX + col1 + 3, ry + 1, col2 - 4, rowH - 1),
                            sfCell);
                    }
                }
            }
        }

        private static string SanitizeFileName(string name)
        {
            // An empty name still yields a usable file name.
            if (string.IsNullOrEmpty(name))
            {
                return "screen";
            }

            char[] bad = Path.GetInvalidFileNameChars();
            StringBuilder sb = new StringBuilder(name.Length);
            for (int i = 0; i < name.Length; i++)
            {
                char ch = name[i];
                bool isBad = false;
                for (int b = 0; b < bad.Length; b++)
                {
                    if (ch == bad[b])
                    {
                        isBad = true;
                        break;
                    }
                }

                // Each character that is invalid in a file name on this platform becomes an
                // underscore, so the name keeps its length.
                sb.Append(isBad ? '_' : ch);
            }

            return sb.ToString();
        }

        public class ScreenExportItem
        {
            public int ScreenIndex;                    // 0-based screen index
            public string ScreenName;
            public string DisplayTypeName;
            /// <summary>
            /// Cabinet coordinates and indices are used exactly as given; the renderer expects
            /// 1-based display indices, as ExtractCabinets produces.
            /// </summary>
            public List<ScanBoardRegionInfo> Cabinets; // 物理数值逻辑坐标
            /// <summary>
            /// A non-positive size makes RenderScreenPng fall back to the cabinets' bounding box.
            /// </summary>
            public Size ScreenSize;                    // 逻辑像素
        }

        /// <summary>
        /// Result of MeasureFooterColumns: both column widths and the overall box width, all in
        /// pixels.
        /// </summary>
        private struct FooterColumnMetrics
        {
            public int Col1;
            public int Col2;
            public int BoxW;
        }

        /// <summary>
        /// Inputs for one measuring pass. MaxBoxW caps the box width, and the fonts must match
        /// those used for drawing.
        /// </summary>
        private struct FooterMeasureArgs
        {
            public Graphics Graphics;
            public Font TitleFont;
            public Font CellFont;
            public string Title;
            public string[,] Rows;
            public int MaxBoxW;
        }
    }
}
