/*
 * Turns LED image-quality packages into PreciseGrayscaleCoef objects and 256-byte color-management
 * blocks. LoadImageQualityFile picks the .nrf or .vglcx loader by extension. Each loader unzips
 * into a shared temp folder via UnZipPackageFile, reads gray coefficients from the .gray JSON
 * through UploadGrayCoef, then reads gamut points from the .nicc JSON through GetColorManageCoef,
 * which packs them with GetDataByCoord. Static flags set during a load feed the block's presence
 * bytes, so the gray step runs before the gamut step. GetColorGamutCoefficient and
 * GetColorGamutFromCoefficient write and read the same layout, and CheckImageEngineParam uses the
 * reader to rebuild a receiver card's per-mode JSON dictionary.
 */
using Commom.Helper;
using Common.ImageQuality.CommonData;
using Common.Log;
using Common.Params;
using Common.Public;
using Common.Public.Models;
using ICSharpCode.SharpZipLib.Zip;
using LangStrResource;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Nova.DMLayer.Common;
using Nova.DMLayer.Object;
using Nova.DMLayer.Object.ScanBoard;
using Nova.SampleFrameWork.Utilities;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Nova.PDLayer.Plugins.ChipCommon.Helper
{
    /// <summary>
    /// 图像引擎帮助类
    /// </summary>
    public partial class ImageQualityHelper
    {
        /// <summary>
        /// Becomes the ColorGamutName of the LED gamut built in GetColorManageCoef.
        /// </summary>
        private static readonly string _originalName = "Original";
        /// <summary>
        /// When non-empty, GetDataByCoord writes its UTF-8 bytes into bytes 48 to 63 of the packed
        /// block.
        /// </summary>
        private static readonly string _curOriginalName = "";
        /// <summary>
        /// Name given to the placeholder target gamut that GetDataByCoord creates when it is passed
        /// none.
        /// </summary>
        private static readonly string _targetName = "Target";
        /// <summary>
        /// These flags are static, so every load in the process shares them. GetDataByCoord copies
        /// them into bytes 0 to 2 of the block. _haveColorGamut is set by GetColorManageCoef and
        /// _haveGary by the loaders.
        /// </summary>
        private static bool _haveColorGamut = false;
        private static bool _haveGary = false;
        private static bool _haveMG = false;
        /// <summary>
        /// Holds the parsed IsOpen value of the last .nicc file read. The loaders copy it onto
        /// IsOpenColorGamut.
        /// </summary>
        private static bool _isOpenColorGamut = false;
        /// <summary>
        /// 加载图像引擎文件
        /// </summary>
        /// <param name="openFileName">图像引擎文件的路径 </param>
        /// <param name="grayscaleCoef">图像引擎参数</param>
        /// <returns></returns>
        public static bool LoadImageQualityFile(string openFileName, out PreciseGrayscaleCoef grayscaleCoef)
        {
            // The out value is assigned first, so callers get a non-null object even on the false
            // returns.
            grayscaleCoef = new PreciseGrayscaleCoef();
            // A null or empty path returns false with an empty coefficient object.
            if (string.IsNullOrEmpty(openFileName)) return false;
            // The extension comparison is case-sensitive. "panel.NRF" matches neither branch, and
            // the method returns false without touching the disk.
            if (Path.GetExtension(openFileName) == ".nrf")
            {
                return LoadNrfFile(openFileName, out grayscaleCoef);
            }
            else if (Path.GetExtension(openFileName) == ".vglcx")
            {
                return LoadVglcxFile(openFileName, out grayscaleCoef);
            }
            return false;
        }

        /// <summary>
        /// Reads four raw binary files at fixed paths into a coefficient set, taking their contents
        /// byte for byte with no parsing. All four must exist. If any is missing, the out value is
        /// set to null rather than an empty object, and the method returns false.
        /// </summary>
        public static bool GetDefaulePreciseGrayCoef(out PreciseGrayscaleCoef preciseGrayscale)
        {
            preciseGrayscale = new PreciseGrayscaleCoef();
            if(File.Exists(ApplicationConstants.RED_GRAYCOEF_FILENAME) && File.Exists(ApplicationConstants.GREEN_GRAYCOEF_FILENAME)
            && File.Exists(ApplicationConstants.BLUE_GRAYCOEF_FILENAME) && File.Exists(ApplicationConstants.MAGNITUDE_FILENAME))
            {
                preciseGrayscale.RGrayCoefData = ReadBinFormFile(ApplicationConstants.RED_GRAYCOEF_FILENAME);
                preciseGrayscale.GGrayCoefData = ReadBinFormFile(ApplicationConstants.GREEN_GRAYCOEF_FILENAME);
                preciseGrayscale.BGrayCoefData = ReadBinFormFile(ApplicationConstants.BLUE_GRAYCOEF_FILENAME);
                preciseGrayscale.Magnitude = ReadBinFormFile(ApplicationConstants.MAGNITUDE_FILENAME);
                return true;
            }
            else
                preciseGrayscale = null;
            return false;

        }

        /// <summary>
        /// 加载nrf文件
        /// </summary>
        /// <param name="openFileName"></param>
        /// <param name="grayscaleCoef"></param>
        /// <returns></returns>
        public static bool LoadNrfFile(string openFileName, out PreciseGrayscaleCoef grayscaleCoef)
        {
            // A fresh object means a package without a .gray file yields an empty coefficient set
            // rather than an earlier result.
            grayscaleCoef = new PreciseGrayscaleCoef();
            _haveGary = false;
            if (Path.GetExtension(openFileName) == ".nrf")
            {
                string TempFolder = ApplicationConstants.TEMP_FOLDER;
                // The shared extraction folder is wiped before each unpack, so files from an
                // earlier package cannot be picked up. Here the delete is unguarded: if the folder
                // is locked, the exception reaches the caller.
                if (Directory.Exists(TempFolder + "tmpFile"))
                    Directory.Delete(TempFolder + "tmpFile", true);
                if (UnZipPackageFile(openFileName, TempFolder + "tmpFile") == false)
                {
                    return false;
                }
                // Only the top level of the extracted folder is scanned, so files the archive
                // placed in subfolders are ignored. If several files share an extension, the last
                // one returned wins.
                string[] files = Directory.GetFiles(TempFolder + "tmpFile");
                string strgray = "";
                string strCfg = "";
                foreach (string str in files)
                {
                    if (Path.GetExtension(str) == ".gray")
                    {
                        strgray = str;
                    }
                    else if (Path.GetExtension(str) == ".nicc")
                    {
                        strCfg = str;
                    }
                }
                // An empty path has an empty extension, so this test also covers the case where no
                // .gray file was found.
                if (Path.GetExtension(strgray) == ".gray" && File.Exists(strgray))
                {
                    // On success the loaded object replaces grayscaleCoef outright. That is why
                    // the gamut fields are filled only after this step; the reverse order would
                    // lose them.
                    if (UploadGrayCoef(strgray, out var grayscale))
                    {
                        _haveGary = true;
                        grayscaleCoef = grayscale;
                        grayscaleCoef.IsHavePreciseGray = _haveGary;
                    }
                }
                else
                {
                    // Without a .gray file the cabinet tool rejects the package. Other callers
                    // continue with the gray coefficients left unset.
                    if (ConstValue.Instance.IsCabinetTool) return false;
                }
                if (Path.GetExtension(strCfg) == ".nicc" && File.Exists(strCfg))
                {
                    // Exceptions from parsing the .nicc JSON are not caught here and propagate out
                    // of LoadNrfFile.
                    if (GetColorManageCoef(strCfg, out var colorData, out var originalInfo, out var grayscale))
                    {
                        grayscaleCoef.IsHaveColorGamut = _haveColorGamut;
                        grayscaleCoef.IsOpenColorGamut = _isOpenColorGamut;
                        grayscaleCoef.ColorManageData = colorData;
                        grayscaleCoef.LEDColorGamnut = originalInfo;
                        grayscaleCoef.TargetColorGamnut = grayscale;
                    }
                }
                // True means the archive unpacked. It does not mean a .gray or .nicc file was
                // found.
                return true;
            }
            return false;
        }

        /// <summary>
        /// 加载vglcx文件
        /// </summary>
        /// <param name="openFileName"></param>
        /// <param name="grayscaleCoef"></param>
        /// <returns></returns>
        public static bool LoadVglcxFile(string openFileName, out PreciseGrayscaleCoef grayscaleCoef)
        {
            grayscaleCoef = new PreciseGrayscaleCoef();
            _haveGary = false;
            if (Path.GetExtension(openFileName) == ".vglcx")
            {
                string TempFolder = ApplicationConstants.TEMP_FOLDER;
                // Unlike the .nrf loader, a failed delete is only logged and extraction proceeds
                // into the existing folder. File.Create overwrites files of the same name, but
                // older files with other names remain and can be picked up by the scan below.
                if (Directory.Exists(TempFolder + "tmpFile"))
                {
                    try
                    {
                        Directory.Delete(TempFolder + "tmpFile", true);
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog(new MsgInfo { Content = "删除文件异常：" + ex.Message + ex.StackTrace });
                    }
                }
                if (UnZipPackageFile(openFileName, TempFolder + "tmpFile") == false)
                {
                    return false;
                }
                string[] files = Directory.GetFiles(TempFolder + "tmpFile");
                string strgray = "";
                string strCfg = "";
                string strOriginal = "";
                string strBrightCfg = "";
                // In this format, .nicc supplies the LED and target gamuts, .cfg a list of further
                // named gamuts, and .bright a block of text.
                foreach (string str in files)
                {
                    if (Path.GetExtension(str) == ".gray")
                    {
                        strgray = str;
                    }
                    else if (Path.GetExtension(str) == ".nicc")
                    {
                        strOriginal = str;
                    }
                    else if (Path.GetExtension(str) == ".cfg")
                    {
                        strCfg = str;
                    }
                    else if (Path.GetExtension(str) == ".bright")
                    {
                        strBrightCfg = str;
                    }
                }
                // Each section is wrapped so that its failure surfaces as an exception whose
                // message names the section, instead of as a false return.
                try
                {
                    if (Path.GetExtension(strgray) == ".gray" && File.Exists(strgray))
                    {
                        if (UploadGrayCoef(strgray, out var grayscale))
                        {
                            _haveGary = true;
                            grayscaleCoef = grayscale;
                            grayscaleCoef.IsHavePreciseGray = _haveGary;
                        }

                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("导入灰度错误。" + ex.Message);
                }
                try
                {
                    // The .cfg gamuts are read only inside this block, so a package with a .cfg
                    // file but no .nicc file yields no extra gamuts.
                    if (Path.GetExtension(strOriginal) == ".nicc" && File.Exists(strOriginal))
                    {
                        if (GetColorManageCoef(strOriginal, out var colorData, out var originalInfo, out var grayscale))
                        {
                            grayscaleCoef.IsHaveColorGamut = _haveColorGamut;
                            grayscaleCoef.IsOpenColorGamut = _isOpenColorGamut;
                            grayscaleCoef.ColorManageData = colorData;
                            grayscaleCoef.LEDColorGamnut = originalInfo;
                            grayscaleCoef.TargetColorGamnut = grayscale;
                            // The .nicc points are looked up by LED type as red, green, blue,
                            // white. All four must be present; a missing one throws.
                            var red = originalInfo.ColorItemList.First(c => c.ColLedType == LedType.RedLed);
                            var green = originalInfo.ColorItemList.First(c => c.ColLedType == LedType.GreenLed);
                            var blue = originalInfo.ColorItemList.First(c => c.ColLedType == LedType.BlueLed);
                            var white = originalInfo.ColorItemList.First(c => c.ColLedType == LedType.WhiteLed);
                            // The LED gamut always takes key 0 in the list, ahead of the .cfg
                            // entries, which start at 1.
                            grayscaleCoef.ColourGamut_ItemSource.Add(new KeyAndValue
                            {
                                Key = 0,
                                Value = new ColorGamut()
                                {
                                    RedPoint = new OneColorPoint() { Lum = red.LedLum, X = red.LedCx, Y = red.LedCy },
                                    GreenPoint = new OneColorPoint() { Lum = green.LedLum, X = green.LedCx, Y = green.LedCy },
                                    BluePoint = new OneColorPoint() { Lum = blue.LedLum, X = blue.LedCx, Y = blue.LedCy },
                                    WhitePoint = new OneColorPoint() { Lum = white.LedLum, X = white.LedCx, Y = white.LedCy },
                                    Name = "原始色域"
                                },
                                DispalyName = "原始色域"
                            });
                        }
                        // The .cfg file is read as plain lines rather than as XML. The layout must
                        // match exactly: one value element per line, with fixed line counts
                        // between values.
                        if (Path.GetExtension(strCfg) == ".cfg" && File.Exists(strCfg))
                        {
                            // Blank and whitespace-only lines are dropped first, so the index
                            // arithmetic below counts only lines with content.
                            List<string> allLines = File.ReadLines(strCfg).Where(line => !string.IsNullOrWhiteSpace(line)).ToList();
                            // With an XML declaration present, two lines are removed: the
                            // declaration and the line after it. Otherwise only the first line is
                            // removed.
                            if (allLines[0] == "<?xml version=\"1.0\" encoding=\"UTF-8\"?>")
                            {
                                allLines.RemoveAt(0);
                                allLines.RemoveAt(0);
                            }
                            else
                            {
                                allLines.RemoveAt(0);
                            }
                            // Removing the final line lets the loop end after the last complete
                            // block.
                            allLines.RemoveAt(allLines.Count - 1);

                            // Keys continue from 1 after the key-0 LED entry and advance only for
                            // gamuts that are actually added.
                            int key = 1;
                            int i = 0;
                            while (i < allLines.Count)
                            {
                                string name = allLines[i].Replace("\t", "");
                                // Tabs and angle brackets are stripped, so "\t<sRGB>" becomes
                                // "sRGB", and the element name serves as the gamut name.
                                string name1 = name.Replace("<", "").Replace(">", "");
                                i = i + 3;
                                // The value is cut out by deleting tabs, angle brackets, the tag
                                // name and the slash, so "\t<LedLum>350.5</LedLum>" becomes
                                // "350.5".
                                var RLum = allLines[i].Replace("\t", "").Replace("<", "").Replace(">", "").Replace("LedLum", "").Replace("/", "");
                                // The cleaned text goes through FloatHelper.ChangePointDotation
                                // before the double.Parse calls below.
                                RLum = FloatHelper.ChangePointDotation(RLum);
                                i++;
                                var Rx = allLines[i].Replace("\t", "").Replace("<", "").Replace(">", "").Replace("LedCx", "").Replace("/", "");
                                Rx = FloatHelper.ChangePointDotation(Rx);
                                i++;
                                var Ry = allLines[i].Replace("\t", "").Replace("<", "").Replace(">", "").Replace("LedCy", "").Replace("/", "");
                                Ry = FloatHelper.ChangePointDotation(Ry);
                                i = i + 4;
                                var GLum = allLines[i].Replace("\t", "").Replace("<", "").Replace(">", "").Replace("LedLum", "").Replace("/", "");
                                GLum = FloatHelper.ChangePointDotation(GLum);
                                i++;
                                var Gx = allLines[i].Replace("\t", "").Replace("<", "").Replace(">", "").Replace("LedCx", "").Replace("/", "");
                                Gx = FloatHelper.ChangePointDotation(Gx);
                                i++;
                                var Gy = allLines[i].Replace("\t", "").Replace("<", "").Replace(">", "").Replace("LedCy", "").Replace("/", "");
                                Gy = FloatHelper.ChangePointDotation(Gy);
                                i = i + 4;
                                var BLum = allLines[i].Replace("\t", "").Replace("<", "").Replace(">", "").Replace("LedLum", "").Replace("/", "");
                                BLum = FloatHelper.ChangePointDotation(BLum);
                                i++;
                                var Bx = allLines[i].Replace("\t", "").Replace("<", "").Replace(">", "").Replace("LedCx", "").Replace("/", "");
                                Bx = FloatHelper.ChangePointDotation(Bx);
                                i++;
                                var By = allLines[i].Replace("\t", "").Replace("<", "").Replace(">", "").Replace("LedCy", "").Replace("/", "");
                                By = FloatHelper.ChangePointDotation(By);
                                i = i + 4;
                                var WLum = allLines[i].Replace("\t", "").Replace("<", "").Replace(">", "").Replace("LedLum", "").Replace("/", "");
                                WLum = FloatHelper.ChangePointDotation(WLum);
                                i++;
                                var Wx = allLines[i].Replace("\t", "").Replace("<", "").Replace(">", "").Replace("LedCx", "").Replace("/", "");
                                Wx = FloatHelper.ChangePointDotation(Wx);
                                i++;
                                var Wy = allLines[i].Replace("\t", "").Replace("<", "").Replace(">", "").Replace("LedCy", "").Replace("/", "");
                                Wy = FloatHelper.ChangePointDotation(Wy);
                                i = i + 2;
                                // Blocks named like the LED gamut entry, named "original", or with
                                // an empty name are not added, so the original gamut is not listed
                                // twice. Their lines are still consumed.
                                if (!(name1 == "原始色域" || name1 == "original" || string.IsNullOrEmpty(name1)))
                                {
                                    grayscaleCoef.ColourGamut_ItemSource.Add(new KeyAndValue
                                    {
                                        Key = key++,
                                        Value = new ColorGamut()
                                        {
                                            RedPoint = new OneColorPoint() { Lum = double.Parse(RLum), X = double.Parse(Rx), Y = double.Parse(Ry) },
                                            GreenPoint = new OneColorPoint() { Lum = double.Parse(GLum), X = double.Parse(Gx), Y = double.Parse(Gy) },
                                            BluePoint = new OneColorPoint() { Lum = double.Parse(BLum), X = double.Parse(Bx), Y = double.Parse(By) },
                                            WhitePoint = new OneColorPoint() { Lum = double.Parse(WLum), X = double.Parse(Wx), Y = double.Parse(Wy) },
                                            Name = name1
                                        },
                                        DispalyName = name1
                                    });
                                }
                                i++;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("导入色域错误。" + ex.Message);
                }
                try
                {
                    // The .bright file is stored as raw text with no parsing. An empty file leaves
                    // LEDBrightInfo unchanged.
                    if (Path.GetExtension(strBrightCfg) == ".bright" && File.Exists(strBrightCfg))
                    {
                        string str = File.ReadAllText(strBrightCfg);
                        if (!string.IsNullOrEmpty(str))
                        {
                            grayscaleCoef.LEDBrightInfo = str;
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("导入亮度错误。" + ex.Message);
                }
                // As in the .nrf loader, true reports a successful unpack. Missing sections are
                // simply left unset.
                return true;
            }
            return false;
        }

        #region 加载参数
        /// <summary>
        /// 解压缩文件
        /// </summary>
        /// <param name="fileToUnZip">压缩文件</param>
        /// <param name="unZipDestination">目标文件夹</param>
        /// <returns></returns>
        public static bool UnZipPackageFile(string fileToUnZip, string unZipDestination)
        {
            // The file stream is opened before any checks, so a missing or locked archive throws
            // here rather than returning false.
            Stream fs = File.OpenRead(fileToUnZip);
            // This sets a process-wide SharpZipLib default so that entry names are decoded as
            // UTF-8. It also affects later zip use in the same process.
            ZipConstants.DefaultCodePage = Encoding.UTF8.CodePage;
            using (ZipInputStream zf = new ZipInputStream(fs))
            {
                ZipEntry theEntry;
                #region 获取需要处理的文件名称和后缀类型
                // The archive's base name serves as a fallback file name below. For
                // "D:\\pkg\\panel.vglcx", startindex points past the last backslash and endindex
                // before the last dot, giving "panel". Only backslashes count as separators here.
                int startindex = fileToUnZip.LastIndexOf("\\") + 1;
                int endindex = fileToUnZip.LastIndexOf(".") - 1;
                string newfileName = fileToUnZip.Substring(startindex, (endindex - startindex) + 1);//获取文件原始名称ZIP除外
                #endregion
                string destinationRoot = unZipDestination;
                try
                {
                    while ((theEntry = zf.GetNextEntry()) != null)
                    {
                        unZipDestination = unZipDestination + "/";
                        string fileName = System.IO.Path.GetFileName(theEntry.Name);
                        string dir = System.IO.Path.GetDirectoryName(unZipDestination + theEntry.Name) + "/";
                        // Entries whose directory resolves outside the extraction root, such as
                        // "../x.gray", are skipped instead of written.
                        if (!IsInsideFolder(destinationRoot, dir))
                        {
                            continue;
                        }
                        Directory.CreateDirectory(dir);

                        //生成解压目录

                        if (fileName != String.Empty)
                        {
                            FileStream sw = null;
                            try
                            {
                                sw = File.Create(dir + fileName);
                            }
                            catch
                            {
                                // The fallback name is the archive's base name plus the entry's
                                // extension. "x.cfg" inside pkg.vglcx becomes "pkg.cfg".
                                fileName = newfileName + Path.GetExtension(fileName);
                                sw = File.Create(dir + fileName);
                            }

                            // The entry is copied in 2048-byte chunks until Read returns 0, which
                            // marks the end of the current entry.
                            int size = 2048;//2048字节
                            byte[] data = new byte[2048];
                            try
                            {
                                while (true)
                                {
                                    size = zf.Read(data, 0, data.Length);
                                    if (size > 0)
                                    {
                                        sw.Write(data, 0, size);
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                            }
                            catch (Exception)
                            {
                                // A read or write error ends the whole extraction with false.
                                // Files already written stay on disk, and the finally block still
                                // closes the current output file.
                                return false;
                            }
                            finally
                            {
                                sw.Close();

                            }


                        }
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    // Errors outside the per-entry copy, such as a damaged entry header, are
                    // logged and reported as false.
                    LogHelper.WriteLog(new MsgInfo { Content = ex.Message });
                    return false;
                }
            }
        }
        /// <summary>
        /// Tells whether path lies in or below baseFolder by comparing full paths
        /// case-insensitively. The root gets exactly one trailing separator, so a sibling like
        /// "C:\\t\\tmpFileOld" does not count as inside "C:\\t\\tmpFile", while "C:\\t\\tmpFile/"
        /// itself does.
        /// </summary>
        private static bool IsInsideFolder(string baseFolder, string path)
        {
            string root = Path.GetFullPath(baseFolder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(path);
            return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }
        /// <summary>
        /// 加载相机数据
        /// </summary>
        /// <param name="path"></param>
        /// <param name="grayscaleCoef"></param>
        /// <returns></returns>
        private static bool UploadGrayCoef(string path, out PreciseGrayscaleCoef grayscaleCoef)
        {
            // Reads a .gray JSON file into four byte arrays. It first reads rGrayCoeffs,
            // gGrayCoeffs, bGrayCoeffs and magnitudes as array text. If any of these fails, it
            // deserializes the whole file as LEDFineGrayInfo. It returns false only on a read
            // error, a root that is not an object, or a failing fallback.
            grayscaleCoef = new PreciseGrayscaleCoef();
            try
            {

                //文件 读取
                string str = File.ReadAllText(path);
                //文件 解析为链表
                JObject os = (JObject)JsonConvert.DeserializeObject(str);
                try
                {
                    //灰度系数 
                    byte[] taRCoef = FromStringToByte(os["rGrayCoeffs"].ToString());
                    byte[] taGCoef = FromStringToByte(os["gGrayCoeffs"].ToString());
                    byte[] taBCoef = FromStringToByte(os["bGrayCoeffs"].ToString());
                    //画面数据
                    byte[] taMCoef = FromStringToByte(os["magnitudes"].ToString());


                    grayscaleCoef.RGrayCoefData = taRCoef;
                    grayscaleCoef.GGrayCoefData = taGCoef;
                    grayscaleCoef.BGrayCoefData = taBCoef;
                    grayscaleCoef.Magnitude = taMCoef;
                }
                catch
                {
                    // The fallback maps the file through the LEDFineGrayInfo model instead of the
                    // four fixed property names.
                    var nowgray = JsonHelper.FromJson<LEDFineGrayInfo>(str);
                    grayscaleCoef.RGrayCoefData = nowgray.RGrayCoeffs;
                    grayscaleCoef.GGrayCoefData = nowgray.GGrayCoeffs;
                    grayscaleCoef.BGrayCoefData = nowgray.BGrayCoeffs;
                    grayscaleCoef.Magnitude = nowgray.Magnitudes;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Parses a JSON array's text into bytes. The outer brackets are trimmed, the rest is split
        /// on commas, and each part is parsed as an int; int.Parse accepts the surrounding
        /// whitespace and line breaks. The byte cast keeps only the low 8 bits, so "[1, 2, 300]"
        /// gives {1, 2, 44}. "[]" gives an empty array, and a non-integer element throws.
        /// </summary>
        private static byte[] FromStringToByte(string val)
        {
            string[] arry;
            var nVal = val.Trim(new char[] { '[', ']' });
            arry = nVal.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            byte[] arr = new byte[arry.Length];
            for (int i = 0; i < arry.Length; i++)
            {
                arr[i] = (Byte)int.Parse(arry[i]);
            }
            return arr;
        }
        /// <summary>
        /// Returns the whole file content, copied into memory one byte at a time for fs.Length
        /// bytes. An empty file gives an empty array. A missing file throws from the FileStream
        /// constructor.
        /// </summary>
        public static byte[] ReadBinFormFile(string filePath)
        {
            FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read); //创建文件流对象
            BinaryReader br = new BinaryReader(fs);//创建二进制文件流对象，用来读入二进制文件
            MemoryStream stream = new MemoryStream();//创建内存流(在内存缓冲区里操作)
            for (int i = 0; i < fs.Length; i++)//循环读入二进制文件
            {
                byte[] buffer = new byte[] { br.ReadByte() };//创建一个采用byte类型的缓冲区
                stream.Write(buffer, 0, 1);//写入字节流
            }
            byte[] bArray = stream.ToArray();//获取流中的数据
            stream.Close();//关闭内存字节流
            br.Close();//关闭二进制文件读入流
            fs.Close();//关闭文件流
            return bArray;
        }
        /// <summary>
        /// Reads a .nicc JSON file. IsOpen sets the static open flag, and LEDColorGamnut and
        /// TargetColorGamnut become two ColorGamutExtend objects. GetDataByCoord then packs their
        /// points into a 256-byte block. The method never returns false; every parse error throws
        /// to the caller.
        /// </summary>
        private static bool GetColorManageCoef(string datastr, out byte[] colorData, out ColorGamutExtend LEDColorGamnut, out ColorGamutExtend TargetColorGamnut)
        {
            colorData = new byte[256];
            string str = File.ReadAllText(datastr); //读取文件
            JObject os = (JObject)JsonConvert.DeserializeObject(str);//文件 解析为链表
            // IsOpen is compared as lowercase text, so a JSON true and the string "True" both
            // switch it on. Any other value, including false, switches it off. A missing IsOpen
            // throws.
            string Isopen = os["IsOpen"].ToString();
            if (Isopen.ToLower() == "true")
                _isOpenColorGamut = true;
            else
                _isOpenColorGamut = false;
            LEDColorGamnut = new ColorGamutExtend();
            LEDColorGamnut.ColorGamutName = _originalName;
            LEDColorGamnut.ColorItemList = new List<ColorItem>();
            foreach (JToken x in os["LEDColorGamnut"].Children())
            {
                // Property names are lowered so that "RedPoint" and "redpoint" both match the
                // cases below.
                var name = ((JProperty)x).Name.ToLower();
                if (name == "name") continue;
                // These values are parsed for every property other than "name", before the switch.
                // An unknown property without lum, x and y therefore throws, even though the
                // switch would ignore it. Parsing uses the current culture's number format.
                double lum = double.Parse(((JProperty)x).Value["lum"].ToString());
                float cx = float.Parse(((JProperty)x).Value["x"].ToString());
                float cy = float.Parse(((JProperty)x).Value["y"].ToString());
                switch (name)
                {
                    case "redpoint":
                        LEDColorGamnut.ColorItemList.Add(new ColorItem { ColLedType = LedType.RedLed, LedCx = cx, LedCy = cy, LedLum = lum });
                        break;
                    case "greenpoint":
                        LEDColorGamnut.ColorItemList.Add(new ColorItem { ColLedType = LedType.GreenLed, LedCx = cx, LedCy = cy, LedLum = lum });
                        break;
                    case "bluepoint":
                        LEDColorGamnut.ColorItemList.Add(new ColorItem { ColLedType = LedType.BlueLed, LedCx = cx, LedCy = cy, LedLum = lum });
                        break;
                    case "whitepoint":
                        LEDColorGamnut.ColorItemList.Add(new ColorItem { ColLedType = LedType.WhiteLed, LedCx = cx, LedCy = cy, LedLum = lum });
                        break;
                    default:
                        break;
                }

            }
            // The target gamut parses values only inside matching cases, so unknown properties
            // here are ignored without error. Its name comes from the "name" property.
            TargetColorGamnut = new ColorGamutExtend();
            TargetColorGamnut.ColorItemList = new List<ColorItem>();
            foreach (JToken x in os["TargetColorGamnut"].Children())
            {
                var name = ((JProperty)x).Name.ToLower();
                switch (name)
                {
                    case "redpoint":
                        TargetColorGamnut.ColorItemList.Add(new ColorItem
                        {
                            ColLedType = LedType.RedLed,
                            LedCx = float.Parse(((JProperty)x).Value["x"].ToString()),
                            LedCy = float.Parse(((JProperty)x).Value["y"].ToString()),
                            LedLum = double.Parse(((JProperty)x).Value["lum"].ToString()),
                        });
                        break;
                    case "greenpoint":
                        TargetColorGamnut.ColorItemList.Add(new ColorItem
                        {
                            ColLedType = LedType.GreenLed,
                            LedCx = float.Parse(((JProperty)x).Value["x"].ToString()),
                            LedCy = float.Parse(((JProperty)x).Value["y"].ToString()),
                            LedLum = double.Parse(((JProperty)x).Value["lum"].ToString()),
                        });
                        break;
                    case "bluepoint":
                        TargetColorGamnut.ColorItemList.Add(new ColorItem
                        {
                            ColLedType = LedType.BlueLed,
                            LedCx = float.Parse(((JProperty)x).Value["x"].ToString()),
                            LedCy = float.Parse(((JProperty)x).Value["y"].ToString()),
                            LedLum = double.Parse(((JProperty)x).Value["lum"].ToString()),
                        });
                        break;
                    case "whitepoint":
                        TargetColorGamnut.ColorItemList.Add(new ColorItem
                        {
                            ColLedType = LedType.WhiteLed,
                            LedCx = float.Parse(((JProperty)x).Value["x"].ToString()),
                            LedCy = float.Parse(((JProperty)x).Value["y"].ToString()),
                            LedLum = double.Parse(((JProperty)x).Value["lum"].ToString()),
                        });
                        break;
                    case "name":
                        TargetColorGamnut.ColorGamutName = os["TargetColorGamnut"]["name"].ToString();
                        break;
                    default:
                        break;
                }

            }
            // Set before packing, so GetDataByCoord writes 0x5 into byte 0. The gray flag set
            // earlier by the loader lands in byte 1.
            _haveColorGamut = true;
            colorData = GetDataByCoord(LEDColorGamnut, TargetColorGamnut);
            return true;
        }
        #endregion
        /// <summary>
        /// Packs two gamuts given as ColorItem lists into a 256-byte block. Each point takes 8
        /// bytes: x (2), y (2), the integer luminance as low byte then high byte (2), and the
        /// fractional luminance (2). Original points occupy bytes 16 to 47 and target points bytes
        /// 64 to 95, in red, green, blue, white order. Items of other LED types are ignored.
        /// </summary>
        private static byte[] GetDataByCoord(ColorGamutExtend originalInfo, ColorGamutExtend targetNameInfo)
        {
            byte[] data = new byte[256];

            // Bytes 0 to 2 are presence flags, 0x5 for present and 0x0 for absent.
            // GetColorGamutFromCoefficient refuses a block whose byte 0 is not 0x5. These flags
            // are read from static fields; each package load clears the gray flag first, so it
            // reflects the package being loaded.
            data[0] = _haveColorGamut ? (byte)0x5 : (byte)0x0;
            data[1] = _haveGary ? (byte)0x5 : (byte)0x0;
            data[2] = _haveMG ? (byte)0x5 : (byte)0x0;

            // Each item writes to the slot for its LED type, so a second item of the same type
            // overwrites the first.
            originalInfo.ColorItemList.ForEach(c =>
              {
                  if (c.ColLedType == LedType.RedLed)
                  {
                      Array.Copy(ColorManageConvert.CovertDoubleToBtye(c.LedCx), 0, data, 16, 2);
                      Array.Copy(ColorManageConvert.CovertDoubleToBtye(c.LedCy), 0, data, 18, 2);
                      // Luminance is split into integer and fraction. For 523.75, 523 is 0x020B,
                      // so data[20] = 0x0B and data[21] = 0x02, and 0.75 is converted into bytes
                      // 22 and 23. Only 16 bits of the integer part are kept, so 70000 is stored
                      // as 4464.
                      int lum = (int)c.LedLum;
                      data[20] = (byte)lum;
                      data[21] = (byte)(lum >> 8);
                      Array.Copy(ColorManageConvert.CovertDoubleToBtye(c.LedLum - lum), 0, data, 22, 2);
                  }
                  else if (c.ColLedType == LedType.GreenLed)
                  {
                      Array.Copy(ColorManageConvert.CovertDoubleToBtye(c.LedCx), 0, data, 24, 2);
                      Array.Copy(ColorManageConvert.CovertDoubleToBtye(c.LedCy), 0, data, 26, 2);
                      int lum = (int)c.LedLum;
                      data[28] = (byte)lum;
                      data[29] = (byte)(lum >> 8);
                      Array.Copy(ColorManageConvert.CovertDoubleToBtye(c.LedLum - lum), 0, data, 30, 2);
                  }
                  else if (c.ColLedType == LedType.BlueLed)
                  {
                      Array.Copy(ColorManageConvert.CovertDoubleToBtye(c.LedCx), 0, data, 32, 2);
                      Array.Copy(ColorManageConvert.CovertDoubleToBtye(c.LedCy), 0, data, 34, 2);
                      int lum = (int)c.LedLum;
                      data[36] = (byte)lum;
                      data[37] = (byte)(lum >> 8);
                      Array.Copy(ColorManageConvert.CovertDoubleToBtye(c.LedLum - lum), 0, data, 38, 2);
                  }
                  else if (c.ColLedType == LedType.WhiteLed)
                  {
                      Array.Copy(ColorManageConvert.CovertDoubleToBtye(c.LedCx), 0, data, 40, 2);
                      Array.Copy(ColorManageConvert.CovertDoubleToBtye(c.LedCy), 0, data, 42, 2);
                      int lum = (int)c.LedLum;
                      data[44] = (byte)lum;
                      data[45] = (byte)(lum >> 8);
                      Array.Copy(ColorManageConvert.CovertDoubleToBtye(c.LedLum - lum), 0, data, 46, 2);
                  }
              });

            // A null target becomes an empty placeholder named after _targetName, so the code
            // below has an object to read.
            if (targetNameInfo == null)
            {
                targetNameInfo = new ColorGamutExtend();
                targetNameInfo.ColorGamutName = _targetName;
            }

            // Failures while packing target points are swallowed. Bytes not yet written stay zero,
            // and the block is still returned.
            try
            {

                targetNameInfo.ColorItemList.ForEach(c =>
                {
                    if (c.ColLedType == LedType.RedLed)
                    {
                        Array.Copy(ColorManageConvert.CovertDoubleToBtye(c.LedCx), 0, data, 64, 2);
                        Array.Copy(ColorManageConvert.CovertDoubleToBtye(c.LedCy), 0, data, 66, 2);
                        int lum = (int)c.LedLum;
                        data[68] = (byte)lum;
                        data[69] = (byte)(lum >> 8);
                        Array.Copy(ColorManageConvert.CovertDoubleToBtye(c.LedLum - lum), 0, data, 70, 2);
                    }
                    else if (c.ColLedType == LedType.GreenLed)
                    {
                        Array.Copy(ColorManageConvert.CovertDoubleToBtye(c.LedCx), 0, data, 72, 2);
                        Array.Copy(ColorManageConvert.CovertDoubleToBtye(c.LedCy), 0, data, 74, 2);
                        int lum = (int)c.LedLum;
                        data[76] = (byte)lum;
                        data[77] = (byte)(lum >> 8);
                        Array.Copy(ColorManageConvert.CovertDoubleToBtye(c.LedLum - lum), 0, data, 78, 2);
                    }
                    else if (c.ColLedType == LedType.BlueLed)
                    {
                        Array.Copy(ColorManageConvert.CovertDoubleToBtye(c.LedCx), 0, data, 80, 2);
                        Array.Copy(ColorManageConvert.CovertDoubleToBtye(c.LedCy), 0, data, 82, 2);
                        int lum = (int)c.LedLum;
                        data[84] = (byte)lum;
                        data[85] = (byte)(lum >> 8);
                        Array.Copy(ColorManageConvert.CovertDoubleToBtye(c.LedLum - lum), 0, data, 86, 2);
                    }
                    else if (c.ColLedType == LedType.WhiteLed)
                    {
                        Array.Copy(ColorManageConvert.CovertDoubleToBtye(c.LedCx), 0, data, 88, 2);
                        Array.Copy(ColorManageConvert.CovertDoubleToBtye(c.LedCy), 0, data, 90, 2);
                        int lum = (int)c.LedLum;
                        data[92] = (byte)lum;
                        data[93] = (byte)(lum >> 8);
                        Array.Copy(ColorManageConvert.CovertDoubleToBtye(c.LedLum - lum), 0, data, 94, 2);
                    }
                });
            }
            catch (Exception)
            {

            }
            // When a current original name is set, its UTF-8 bytes are padded with zeros or cut to
            // exactly 16 bytes and written at bytes 48 to 63.
            if (!string.IsNullOrEmpty(_curOriginalName))
            {
                byte[] PictureOriName = Encoding.UTF8.GetBytes(_curOriginalName);
                Array.Resize(ref PictureOriName, 16);
                Array.Copy(PictureOriName, 0, data, 48, PictureOriName.Length);
            }
            return data;
        }
        /// <summary>
        /// 获取图像引擎系数
        /// </summary>
        /// <param name="imageEngineCollectInfo"></param>
        /// <returns></returns>
        public static PreciseGrayscaleCoef GetPreciseGrayscaleCoef(ImageEngineCollectInfo imageEngineCollectInfo)
        {
            // Returns null unless fine-gray data and both the LED and target gamuts are present. A
            // partial collect record produces no coefficients at all.
            if (imageEngineCollectInfo == null || imageEngineCollectInfo.FineGrayInfo == null) return null;
            if (imageEngineCollectInfo.ColorGamutInfo == null || imageEngineCollectInfo.ColorGamutInfo.LEDColorGamnut == null || imageEngineCollectInfo.ColorGamutInfo.TargetColorGamnut == null)
                return null;
            PreciseGrayscaleCoef granycalCoef = new PreciseGrayscaleCoef();
            granycalCoef.RGrayCoefData = imageEngineCollectInfo.FineGrayInfo.RGrayCoeffs;
            granycalCoef.GGrayCoefData = imageEngineCollectInfo.FineGrayInfo.GGrayCoeffs;
            granycalCoef.BGrayCoefData = imageEngineCollectInfo.FineGrayInfo.BGrayCoeffs;
            granycalCoef.Magnitude = imageEngineCollectInfo.FineGrayInfo.Magnitudes;
            granycalCoef.IsHavePreciseGray = true;
            if (imageEngineCollectInfo.ColorGamutInfo != null && imageEngineCollectInfo.ColorGamutInfo.LEDColorGamnut != null
                 && imageEngineCollectInfo.ColorGamutInfo.TargetColorGamnut != null)
            {
                // These flags give byte 0 = 0x5, byte 1 = 0x5 and byte 2 = 0x0, so the block
                // passes the byte-0 check in GetColorGamutFromCoefficient.
                granycalCoef.ColorManageData = GetColorGamutCoefficient(imageEngineCollectInfo.ColorGamutInfo.LEDColorGamnut,
                    imageEngineCollectInfo.ColorGamutInfo.TargetColorGamnut, true, true, false);
                granycalCoef.IsHaveColorGamut = true;
                granycalCoef.IsOpenColorGamut = true;
            }
            return granycalCoef;
        }
        /// <summary>
        /// 获取色域系数
        /// </summary>
        /// <param name="originalInfo"></param>
        /// <param name="targetNameInfo"></param>
        /// <param name="haveColorGamut"></param>
        /// <param name="haveGary"></param>
        /// <param name="haveMG"></param>
        /// <returns></returns>
        public static byte[] GetColorGamutCoefficient(ColorGamut originalInfo, ColorGamut targetNameInfo, bool haveColorGamut, bool haveGary, bool haveMG)
        {
            // Uses the same 256-byte layout as GetDataByCoord, but takes ColorGamut points and
            // caller-given flags. It also writes the target name at byte 48 and a value derived
            // from the original white point at bytes 98 and 99.
            byte[] data = new byte[256];

            data[0] = haveColorGamut ? (byte)0x5 : (byte)0x0;
            data[1] = haveGary ? (byte)0x5 : (byte)0x0;
            data[2] = haveMG ? (byte)0x5 : (byte)0x0;

            // An exception while reading points, for instance from a null original gamut, is
            // logged and stops the packing at that point. Bytes written before it are kept, and
            // the method still returns the block.
            try
            {
                Array.Copy(ColorManagerDataConvert.CovertDoubleToBtye(originalInfo.RedPoint.X), 0, data, 16, 2);
                Array.Copy(ColorManagerDataConvert.CovertDoubleToBtye(originalInfo.RedPoint.Y), 0, data, 18, 2);
                int lum = (int)originalInfo.RedPoint.Lum;
                data[20] = (byte)lum;
                data[21] = (byte)(lum >> 8);
                Array.Copy(ColorManagerDataConvert.CovertDoubleToBtye(originalInfo.RedPoint.Lum - lum), 0, data, 22, 2);
                Array.Copy(ColorManagerDataConvert.CovertDoubleToBtye(originalInfo.GreenPoint.X), 0, data, 24, 2);
                Array.Copy(ColorManagerDataConvert.CovertDoubleToBtye(originalInfo.GreenPoint.Y), 0, data, 26, 2);
                lum = (int)originalInfo.GreenPoint.Lum;
                data[28] = (byte)lum;
                data[29] = (byte)(lum >> 8);
                Array.Copy(ColorManagerDataConvert.CovertDoubleToBtye(originalInfo.GreenPoint.Lum - lum), 0, data, 30, 2);
                Array.Copy(ColorManagerDataConvert.CovertDoubleToBtye(originalInfo.BluePoint.X), 0, data, 32, 2);
                Array.Copy(ColorManagerDataConvert.CovertDoubleToBtye(originalInfo.BluePoint.Y), 0, data, 34, 2);
                lum = (int)originalInfo.BluePoint.Lum;
                data[36] = (byte)lum;
                data[37] = (byte)(lum >> 8);
                Array.Copy(ColorManagerDataConvert.CovertDoubleToBtye(originalInfo.BluePoint.Lum - lum), 0, data, 38, 2);
                Array.Copy(ColorManagerDataConvert.CovertDoubleToBtye(originalInfo.WhitePoint.X), 0, data, 40, 2);
                Array.Copy(ColorManagerDataConvert.CovertDoubleToBtye(originalInfo.WhitePoint.Y), 0, data, 42, 2);
                lum = (int)originalInfo.WhitePoint.Lum;
                data[44] = (byte)lum;
                data[45] = (byte)(lum >> 8);
                Array.Copy(ColorManagerDataConvert.CovertDoubleToBtye(originalInfo.WhitePoint.Lum - lum), 0, data, 46, 2);

                // A null target is replaced with a new ColorGamut before its points are read.
                if (targetNameInfo == null)
                {
                    targetNameInfo = new ColorGamut();
                }
                Array.Copy(ColorManagerDataConvert.CovertDoubleToBtye(targetNameInfo.RedPoint.X), 0, data, 64, 2);
                Array.Copy(ColorManagerDataConvert.CovertDoubleToBtye(targetNameInfo.RedPoint.Y), 0, data, 66, 2);
                lum = (int)targetNameInfo.RedPoint.Lum;
                data[68] = (byte)lum;
                data[69] = (byte)(lum >> 8);
                Array.Copy(ColorManagerDataConvert.CovertDoubleToBtye(targetNameInfo.RedPoint.Lum - lum), 0, data, 70, 2);
                Array.Copy(ColorManagerDataConvert.CovertDoubleToBtye(targetNameInfo.GreenPoint.X), 0, data, 72, 2);
                Array.Copy(ColorManagerDataConvert.CovertDoubleToBtye(targetNameInfo.GreenPoint.Y), 0, data, 74, 2);
                lum = (int)targetNameInfo.GreenPoint.Lum;
                data[76] = (byte)lum;
                data[77] = (byte)(lum >> 8);
                Array.Copy(ColorManagerDataConvert.CovertDoubleToBtye(targetNameInfo.GreenPoint.Lum - lum), 0, data, 78, 2);
                Array.Copy(ColorManagerDataConvert.CovertDoubleToBtye(targetNameInfo.BluePoint.X), 0, data, 80, 2);
                Array.Copy(ColorManagerDataConvert.CovertDoubleToBtye(targetNameInfo.BluePoint.Y), 0, data, 82, 2);
                lum = (int)targetNameInfo.BluePoint.Lum;
                data[84] = (byte)lum;
                data[85] = (byte)(lum >> 8);
                Array.Copy(ColorManagerDataConvert.CovertDoubleToBtye(targetNameInfo.BluePoint.Lum - lum), 0, data, 86, 2);
                Array.Copy(ColorManagerDataConvert.CovertDoubleToBtye(targetNameInfo.WhitePoint.X), 0, data, 88, 2);
                Array.Copy(ColorManagerDataConvert.CovertDoubleToBtye(targetNameInfo.WhitePoint.Y), 0, data, 90, 2);
                lum = (int)targetNameInfo.WhitePoint.Lum;
                data[92] = (byte)lum;
                data[93] = (byte)(lum >> 8);
                Array.Copy(ColorManagerDataConvert.CovertDoubleToBtye(targetNameInfo.WhitePoint.Lum - lum), 0, data, 94, 2);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(new MsgInfo { Content = "下发软件空间失败." + ex.Message + ex.StackTrace, FileNamePath = PathEnum.Err });
            }
            if (targetNameInfo != null && targetNameInfo.Name != null)
            {
                string outputProfile = targetNameInfo.Name;

                // "original" maps to an empty name, which leaves bytes 48 to 63 zero, and "DCI-P3"
                // is written as "DCI-P3(D63)". The UTF-8 bytes are resized to exactly 16.
                // "DCI-P3(D63)" fills bytes 48 to 58 and leaves 59 to 63 zero. Names longer than
                // 16 bytes are cut, possibly inside a multi-byte character.
                if (outputProfile == "original") outputProfile = "";
                if (outputProfile == "DCI-P3")
                {
                    outputProfile = "DCI-P3(D63)";
                }
                byte[] PictureOriName = Encoding.UTF8.GetBytes(outputProfile);
                Array.Resize(ref PictureOriName, 16);
                Array.Copy(PictureOriName, 0, data, 48, PictureOriName.Length);
            }
            // Byte 97 is cleared here. Bytes 98 and 99 are filled only when GetTemperatureFromXY
            // returns a result whose first item is zero or more.
            data[97] = 0x00;
            if (originalInfo != null && originalInfo.WhitePoint != null)
            {
                Tuple<double, double> result = ColorManagerCoefConvert.GetTemperatureFromXY(originalInfo.WhitePoint.X, originalInfo.WhitePoint.Y);
                if (result != null && result.Item1 >= 0)
                {
                    byte[] t = new byte[2];
                    t[0] = (byte)result.Item2;
                    // The second item's low byte goes to byte 98 and bits 8 to 15 of its integer
                    // part to byte 99, so 6504 (0x1968) puts 0x19 at byte 99.
                    t[1] = (byte)(((int)result.Item2) >> 8);
                    Array.Copy(t, 0, data, 98, 2);
                }
            }
            return data;
        }
        /// <summary>
        /// 从颜色系数中获取 原始色域+目标色域
        /// </summary>
        /// <param name="data"></param>
        /// <param name="originalInfo"></param>
        /// <param name="targetNameInfo"></param>
        /// <returns></returns>
        public static bool GetColorGamutFromCoefficient(byte[] data, out ColorGamut originalInfo, out ColorGamut targetNameInfo)
        {
            // Both outputs are created with all four points allocated before any check, so callers
            // get usable objects even when the method returns false.
            originalInfo = new ColorGamut() { RedPoint = new OneColorPoint(), GreenPoint = new OneColorPoint(), BluePoint = new OneColorPoint(), WhitePoint = new OneColorPoint() };
            targetNameInfo = new ColorGamut() { RedPoint = new OneColorPoint(), GreenPoint = new OneColorPoint(), BluePoint = new OneColorPoint(), WhitePoint = new OneColorPoint() };

            // A block is accepted only if it is at least 256 bytes long and byte 0 holds the 0x5
            // presence flag. Bytes 1, 2, 48 to 63 and 97 to 99 are not read.
            if (data == null || data.Length < 256) return false;
            if (data[0] != 0x5) return false;
            try
            {
                originalInfo.RedPoint.X = ColorManageConvert.CovertToDouble(data[17], data[16]);
                originalInfo.RedPoint.Y = ColorManageConvert.CovertToDouble(data[19], data[18]);
                // Rebuilds the luminance from the writer's split. (data[21] << 8 | data[20]) gives
                // the integer part, so 0x02 and 0x0B give 523, and the value converted from bytes
                // 23 and 22 is added as the fraction. The higher-index byte is passed first.
                originalInfo.RedPoint.Lum = (data[21] << 8 | data[20]) + ColorManageConvert.CovertToDouble(data[23], data[22]);
                originalInfo.GreenPoint.X = ColorManageConvert.CovertToDouble(data[25], data[24]);
                originalInfo.GreenPoint.Y = ColorManageConvert.CovertToDouble(data[27], data[26]);
                originalInfo.GreenPoint.Lum = (data[29] << 8 | data[28]) + ColorManageConvert.CovertToDouble(data[31], data[30]);
                originalInfo.BluePoint.X = ColorManageConvert.CovertToDouble(data[33], data[32]);
                originalInfo.BluePoint.Y = ColorManageConvert.CovertToDouble(data[35], data[34]);
                originalInfo.BluePoint.Lum = (data[37] << 8 | data[36]) + ColorManageConvert.CovertToDouble(data[39], data[38]);
                originalInfo.WhitePoint.X = ColorManageConvert.CovertToDouble(data[41], data[40]);
                originalInfo.WhitePoint.Y = ColorManageConvert.CovertToDouble(data[43], data[42]);
                originalInfo.WhitePoint.Lum = (data[45] << 8 | data[44]) + ColorManageConvert.CovertToDouble(data[47], data[46]);

                // Target points are read from bytes 64 to 95 with the same 8-byte layout per
                // point.
                targetNameInfo.RedPoint.X = ColorManageConvert.CovertToDouble(data[65], data[64]);
                targetNameInfo.RedPoint.Y = ColorManageConvert.CovertToDouble(data[67], data[66]);
                targetNameInfo.RedPoint.Lum = (data[69] << 8 | data[68]) + ColorManageConvert.CovertToDouble(data[71], data[70]);
                targetNameInfo.GreenPoint.X = ColorManageConvert.CovertToDouble(data[73], data[72]);
                targetNameInfo.GreenPoint.Y = ColorManageConvert.CovertToDouble(data[75], data[74]);
                targetNameInfo.GreenPoint.Lum = (data[77] << 8 | data[76]) + ColorManageConvert.CovertToDouble(data[79], data[78]);
                targetNameInfo.BluePoint.X = ColorManageConvert.CovertToDouble(data[81], data[80]);
                targetNameInfo.BluePoint.Y = ColorManageConvert.CovertToDouble(data[83], data[82]);
                targetNameInfo.BluePoint.Lum = (data[85] << 8 | data[84]) + ColorManageConvert.CovertToDouble(data[87], data[86]);
                targetNameInfo.WhitePoint.X = ColorManageConvert.CovertToDouble(data[89], data[88]);
                targetNameInfo.WhitePoint.Y = ColorManageConvert.CovertToDouble(data[91], data[90]);
                targetNameInfo.WhitePoint.Lum = (data[93] << 8 | data[92]) + ColorManageConvert.CovertToDouble(data[95], data[94]);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// 检查图像引擎系数
        /// </summary>
        /// <param name="receiverCard"></param>
        public static void CheckImageEngineParam(ReceiverCard receiverCard)
        {
            // Rebuilds receiverCard.ChipListImageQuality from the card's per-mode calibration
            // list. A null card is ignored.
            if (receiverCard == null) return;
            try
            {
                // Holds the previous entries, parsed back from their JSON strings, so that
                // settings can be carried over to the rebuilt entries.
                Dictionary<CollectModelParent, ImageEngineCollectInfo> oldDic = new Dictionary<CollectModelParent, ImageEngineCollectInfo>();
                if (receiverCard.ChipListImageQuality != null && receiverCard.ChipListImageQuality.Count > 0)
                {

                    // The old entries are read from the shared CommonConstValue receiver card
                    // instance, not from the receiverCard argument. The argument's own list only
                    // decides whether this loop runs.
                    foreach (var item in CommonConstValue.Instance.ReceiverCardInstance.ChipListImageQuality)
                    {
                        var collModel = JsonHelper.FromJson<CollectModelParent>(item.Key.ToString());
                        var img = JsonHelper.FromJson<ImageEngineCollectInfo>(item.Value.ToString());
                        if (collModel != null && img != null)
                        {
                            oldDic.Add(collModel, img);
                        }
                        // As soon as a parsed key has IsComplete set, the method returns and
                        // leaves the card as it is.
                        if (collModel?.IsComplete != null)
                        {
                            return;
                        }
                    }

                }
                // Without calibration data, the card's existing dictionary is left unchanged.
                if (receiverCard.MutiModeCalibrationInfo != null && receiverCard.MutiModeCalibrationInfo.PreciseGrayscaleCoefsList != null && receiverCard.MutiModeCalibrationInfo.PreciseGrayscaleCoefsList.Count > 0)
                {
                    Dictionary<object, object> retDic = new Dictionary<object, object>();
                    foreach (var preciseGray in receiverCard.MutiModeCalibrationInfo.PreciseGrayscaleCoefsList)
                    {
                        if (preciseGray.PreciseGrayscaleCoefsList == null || !(preciseGray.PreciseGrayscaleCoefsList.Count > 0)) continue;
                        foreach (var item in preciseGray.PreciseGrayscaleCoefsList)
                        {
                            CollectModelParent collectModel = new CollectModelParent();
                            // Fixed-frequency items are keyed by their fixed value and all others
                            // by the top of their range, so an item with range maximum 120 gets
                            // CollectHz 120.
                            collectModel.CollectHz = item.FrequencyType == FrequencyTypeEnum.FixedFrequency ? item.FixedValue : item.RangeValueMax;
                            collectModel.ModeName = preciseGray.ModeName;


                            ImageEngineCollectInfo imgEngine = new ImageEngineCollectInfo();
                            imgEngine.FineGrayInfo = new LEDFineGrayInfo();
                            imgEngine.FineGrayInfo.RGrayCoeffs = item.RGrayCoefData;
                            imgEngine.FineGrayInfo.GGrayCoeffs = item.GGrayCoefData;
                            imgEngine.FineGrayInfo.BGrayCoeffs = item.BGrayCoefData;
                            imgEngine.FineGrayInfo.Magnitudes = item.Magnitude;
                            // The key records whether the packed color data decoded. A block that
                            // fails the size or flag check stores no gamut and sets IsComplete to
                            // false.
                            if (GetColorGamutFromCoefficient(item.ColorManageData, out var originalInfo, out var targetGamut))
                            {
                                imgEngine.ColorGamutInfo = new LEDColorGamutInfo();
                                imgEngine.ColorGamutInfo.LEDColorGamnut = originalInfo;
                                imgEngine.ColorGamutInfo.TargetColorGamnut = targetGamut;
                                collectModel.IsComplete = true;
                            }
                            else
                            {
                                collectModel.IsComplete = false;
                            }
                            if (oldDic != null && oldDic.Count > 0)
                            {
                                // Matching uses frequency and mode name only. The matched entry's
                                // ImageQualityConfig is copied to the new entry.
                                var findModel = oldDic.Keys.ToList().Find(new Predicate<CollectModelParent>(model => model.CollectHz == collectModel.CollectHz && model.ModeName == collectModel.ModeName));
                                if (findModel != null)
                                {
                                    imgEngine.ImageQualityConfig = oldDic[findModel].ImageQualityConfig;
                                }
                            }

                            // Keys and values are stored as JSON strings. Two items with the same
                            // mode, frequency and completeness produce the same key string, so Add
                            // throws and the catch below leaves the card unchanged.
                            retDic.Add(JsonHelper.ToJson(collectModel), JsonHelper.ToJson(imgEngine));
                        }

                    }
                    // The new dictionary replaces the old one only after every item converts, so a
                    // failure part way leaves the previous entries in place.
                    receiverCard.ChipListImageQuality = retDic;
                }
            }
            catch (Exception ex)
            {
                // Errors go only to the debug output, and callers are not told that the rebuild
                // failed.
                System.Diagnostics.Debug.WriteLine(ex.Message);
            }
        }
    }
}
