/*
 * Reads a calibration package (a .nrf or .vglcx zip archive) into a QualityscaleCoef holding
 * per-channel gray coefficient bytes and an optional 256-byte colour-gamut block. LoadImageFile
 * picks a loader by extension. Each loader deletes and reuses the same tmpFile folder under
 * TEMP_FOLDER, unzips into it, and scans the extracted files by extension. It then hands the .gray
 * JSON to UploadGrayCoef, which uses FromStringToByte, and the .nicc JSON to GetColorManageCoef,
 * which builds two ColorGamutExtend lists and packs them with GetDataByCoord. A .gray entry is
 * required; the .nicc entry is optional.
 */
using Nova.DMLayer.Common;
using Nova.DMLayer.Object;
using Nova.SampleFrameWork.Utilities;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Common.Mode
{
    /// <summary>
    /// Only static members and no instance state; every call works on its own out object, apart
    /// from the shared temp folder.
    /// </summary>
    public class QuaLityOperate
    {
        /// <summary>
        /// The extension comparison is exact and case-sensitive. For example, "a.NRF" is not
        /// ".nrf", so it is sent to LoadVglcxFile, which then returns false because its own check
        /// wants exactly ".vglcx".
        /// </summary>
        public static bool LoadImageFile(string openFileName, out QualityscaleCoef grayscaleCoef)
        {
            if (Path.GetExtension(openFileName) == ".nrf")
            {
                return LoadNrfFile(openFileName, out grayscaleCoef);
            }
            else
            {
                return LoadVglcxFile(openFileName, out grayscaleCoef);
            }
        }

        /// <summary>
        /// 获取nrf文件中的灰阶系数数据和色域校正数据
        /// </summary>
        /// <param name="openFileName"></param>
        public static bool LoadNrfFile(string openFileName, out QualityscaleCoef grayscaleCoef)
        {
            // Assigned first so every false return still hands back a non-null object with all
            // flags false and all arrays null.
            grayscaleCoef = new QualityscaleCoef();

            // The method is public and can be called directly, so it repeats the extension check
            // rather than relying on LoadImageFile.
            if (Path.GetExtension(openFileName) == ".nrf")
            {
                string tempPath = ApplicationConstants.TEMP_FOLDER;

                // The previous extraction is removed first so that Directory.GetFiles below lists
                // only this archive's entries.
                if (Directory.Exists(tempPath + @"tmpFile"))
                {
                    Directory.Delete(tempPath + @"tmpFile", true);
                }

                // If unzipping fails, the load ends with false and the empty default coefficients.
                if (!ZipUtils.UnZip(openFileName, tempPath + @"tmpFile"))
                {
                    return false;
                }
                // GetFiles without a search option lists only the top level, so entries inside
                // subfolders of the archive are never seen.
                string[] fileFolder = Directory.GetFiles(tempPath + @"tmpFile");

                // An empty string means "not found": Path.GetExtension("") is empty, so the
                // extension checks below fail for it.
                string strColorPath = "";
                string strGrayPath = "";

                // 提取一个参数条目里文件路径
                foreach (string itemPath in fileFolder)
                {
                    // If the archive holds several files with the same extension, the last one in
                    // enumeration order wins.
                    if (Path.GetExtension(itemPath) == ".gray")
                    {
                        strGrayPath = itemPath;
                    }
                    else if (Path.GetExtension(itemPath) == ".nicc")
                    {
                        strColorPath = itemPath;
                    }
                }

                // A missing .gray entry makes the whole load false. A .gray entry that fails to
                // parse still lets the load continue with the default object and IsHavePreciseGray
                // left false.
                if (Path.GetExtension(strGrayPath) == ".gray" && File.Exists(strGrayPath))
                {
                    QualityscaleCoef tempGray;
                    // On success the parsed object replaces the default wholesale, so the flags
                    // are set on it afterwards.
                    if (UploadGrayCoef(strGrayPath, out tempGray))
                    {
                        grayscaleCoef = tempGray;
                        grayscaleCoef.IsHavePreciseGray = true;
                    }
                }
                else
                {
                    return false;
                }

                if (Path.GetExtension(strColorPath) == ".nicc" && File.Exists(strColorPath))
                {
                    // This step is not in a try block: malformed JSON, a missing "IsOpen" key or a
                    // bad number inside GetColorManageCoef throws out of this method to the
                    // caller.
                    JObject colorContent = (JObject)JsonConvert.DeserializeObject(File.ReadAllText(strColorPath));
                    // The value is compared as lower-case text, so a JSON boolean true (ToString
                    // gives "True") and the string "true" both open the gamut. Anything else
                    // closes it.
                    string strIsOpen = colorContent["IsOpen"].ToString();
                   
                    byte[] tempColorData;
                    // GetColorManageCoef either returns true or throws, so whenever it returns,
                    // this branch runs.
                    if (GetColorManageCoef(colorContent, out tempColorData))
                    {
                        bool colorGamutOpen = strIsOpen.ToLower() == "true";
                       
                        grayscaleCoef.IsHaveColorGamut = true;
                        grayscaleCoef.IsOpenColorGamut = colorGamutOpen;
                        grayscaleCoef.ColorManageData = tempColorData;

                        // Without precise gray data, the second marker byte that GetDataByCoord
                        // sets to 5 is cleared. A block starting 5,5 then starts 5,0. The length
                        // check keeps index 1 in range.
                        if (grayscaleCoef.IsHavePreciseGray == false && grayscaleCoef.ColorManageData != null && grayscaleCoef.ColorManageData.Length > 2)
                        {
                            grayscaleCoef.ColorManageData[1] = 0;
                        }
                    }
                }
                // Returns true whenever a .gray file was found, even if its parse failed or no
                // .nicc entry existed.
                return true;

            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 获取vglcx文件中的灰阶系数数据和色域校正数据
        /// </summary>
        /// <param name="openFileName"></param>
        public static bool LoadVglcxFile(string openFileName, out QualityscaleCoef grayscaleCoef)
        {
            // Same flow as LoadNrfFile, but .bin entries are also collected, and the marker byte
            // is never cleared.
            grayscaleCoef = new QualityscaleCoef();

            if (Path.GetExtension(openFileName) == ".vglcx")
            {
                string tempPath = ApplicationConstants.TEMP_FOLDER;

                // This shares the same tmpFile folder as the .nrf loader, so each load wipes
                // whatever the other extracted.
                if (Directory.Exists(tempPath + @"tmpFile"))
                {
                    Directory.Delete(tempPath + @"tmpFile", true);
                }

                if (!ZipUtils.UnZip(openFileName, tempPath + @"tmpFile"))
                {
                    return false;
                }
                string[] fileFolder = Directory.GetFiles(tempPath + @"tmpFile");

                string strGrayPath = "";
                string strMurasePath = "";
                string strColorPath = "";

                // 提取一个参数条目里文件路径
                foreach (string itemPath in fileFolder)
                {
                    if (Path.GetExtension(itemPath) == ".gray")
                    {
                        strGrayPath = itemPath;
                    }
                    else if (Path.GetExtension(itemPath) == ".nicc")
                    {
                        strColorPath = itemPath;
                    }
                    else if (Path.GetExtension(itemPath) == ".bin")
                    {
                        strMurasePath = itemPath;
                    }
                }

                // As in the .nrf loader, only a missing .gray entry turns the result false.
                if (Path.GetExtension(strGrayPath) == ".gray" && File.Exists(strGrayPath))
                {
                    QualityscaleCoef tempGray;

                    if (UploadGrayCoef(strGrayPath, out tempGray))
                    {
                        grayscaleCoef = tempGray;
                        grayscaleCoef.IsHavePreciseGray = true;
                    }
                }
                else
                {
                    return false;
                }

                // Here ColorManageData keeps both marker bytes whatever IsHavePreciseGray is.
                if (Path.GetExtension(strColorPath) == ".nicc" && File.Exists(strColorPath))
                {
                    JObject colorContent = (JObject)JsonConvert.DeserializeObject(File.ReadAllText(strColorPath));
                    string strIsOpen = colorContent["IsOpen"].ToString();

                    byte[] tempColorData;
                    if (GetColorManageCoef(colorContent, out tempColorData))
                    {
                        bool colorGamutOpen = strIsOpen.ToLower() == "true";

                        grayscaleCoef.IsHaveColorGamut = true;

                        grayscaleCoef.IsOpenColorGamut = colorGamutOpen;
                        grayscaleCoef.ColorManageData = tempColorData;
                        
                    }
                }
                // True means a .gray entry existed; the flags tell which data actually loaded.
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 上传灰阶系数
        /// </summary>
        /// <param name="path"></param>
        private static bool UploadGrayCoef(string path, out QualityscaleCoef grayscaleCoef)
        {
            // The fresh object is what the caller gets on failure, because the fields are assigned
            // only after all four arrays have parsed.
            grayscaleCoef = new QualityscaleCoef();

            // Any exception ends in false: unreadable file, bad JSON, a missing key (a null index
            // result makes ToString throw), or a non-integer element.
            try
            {
                string content = File.ReadAllText(path);
                JObject jsonContent = (JObject)JsonConvert.DeserializeObject(content);

                // JToken.ToString on an array gives bracketed, indented text such as "[\n  12,\n
                // 34\n]". FromStringToByte accepts this because int.Parse ignores surrounding
                // whitespace.
                byte[] rGrayData = FromStringToByte(jsonContent["rGrayCoeffs"].ToString());
                byte[] gGrayData = FromStringToByte(jsonContent["gGrayCoeffs"].ToString());
                byte[] bGrayData = FromStringToByte(jsonContent["bGrayCoeffs"].ToString());
                byte[] magnitudes = FromStringToByte(jsonContent["magnitudes"].ToString());

                grayscaleCoef.RGrayCoefData = rGrayData;
                grayscaleCoef.GGrayCoefData = gGrayData;
                grayscaleCoef.BGrayCoefData = bGrayData;
                grayscaleCoef.Magnitude = magnitudes;

				return true;
            }
            catch
            {
				return false;
            }
        }

        /// <summary>
        /// 格式的特殊性（目前这个类型的转换只针对两位数）
        /// </summary>
        /// <param name="val"></param>
        private static byte[] FromStringToByte(string val)
        {
            // Only the outer brackets are stripped, and only when they are the first and last
            // characters. "[]" yields an empty array.
            string strVal = val.Trim(new char[] { '[', ']' });
            // RemoveEmptyEntries drops pieces that are empty between commas. Pieces made only of
            // whitespace remain and make int.Parse throw.
            string[] splitArray = strVal.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            byte[] retValue = new byte[splitArray.Length];
            for (int i = 0; i < splitArray.Length; i++)
            {
                // The cast is unchecked, so values wrap modulo 256: "300" becomes 44 and "-1"
                // becomes 255. "1.5" throws FormatException.
                retValue[i] = (byte)int.Parse(splitArray[i]);
            }
            return retValue;
        }

        /// <summary>
        /// 获取色域校正系数
        /// </summary>
        /// <param name="data"></param>
        /// <param name="colorData"></param>
        private static bool GetColorManageCoef(JObject data,out byte[] colorData)
        {
            // The 256 zeros are only a placeholder; the array is replaced by the result of
            // GetDataByCoord.
            colorData = new byte[256];

            ColorGamutExtend orginalInfo = new ColorGamutExtend();
            orginalInfo.ColorGamutName = "Original";
            orginalInfo.ColorItemList = new List<ColorItem>();
            // Each child is cast to JProperty, so LEDColorGamnut must be a JSON object. Names are
            // lower-cased, so "RedPoint" matches "redpoint". Names outside the four points are
            // ignored.
            foreach (var item in data["LEDColorGamnut"].Children())
            {
                // x, y and lum are parsed before the switch, so every property under
                // LEDColorGamnut, even an ignored one, must carry all three. The parsing uses the
                // current culture's number format.
                double colorDataLum = double.Parse(((JProperty)item).Value["lum"].ToString());
                float colorDataX = float.Parse(((JProperty)item).Value["x"].ToString());
                float colorDataY = float.Parse(((JProperty)item).Value["y"].ToString());
                string colorName = ((JProperty)item).Name.ToLower();
                switch (colorName)
                {
                    case "redpoint":
                        orginalInfo.ColorItemList.Add(
                            new ColorItem { ColLedType = LedType.Red, LedCx = colorDataX, LedCy = colorDataY, LedLum = colorDataLum }
                            );
                        break;
                    case "greenpoint":
                        orginalInfo.ColorItemList.Add(
                            new ColorItem { ColLedType = LedType.Green, LedCx = colorDataX, LedCy = colorDataY, LedLum = colorDataLum }
                            );
                        break;
                    case "bluepoint":
                        orginalInfo.ColorItemList.Add(
                             new ColorItem { ColLedType = LedType.Blue, LedCx = colorDataX, LedCy = colorDataY, LedLum = colorDataLum }
                            );
                        break;
                    case "whitepoint":
                        orginalInfo.ColorItemList.Add(
                             new ColorItem { ColLedType = LedType.White, LedCx = colorDataX, LedCy = colorDataY, LedLum = colorDataLum }
                            );
                        break;
                }

            }

            // Unlike the loop above, the numbers are parsed inside each case. That lets the "name"
            // entry exist without x, y or lum. ColorGamutName stays null if there is no "name".
            ColorGamutExtend orginalTargetInfo = new ColorGamutExtend();
            orginalTargetInfo.ColorItemList = new List<ColorItem>();
            foreach (var item in data["TargetColorGamnut"].Children())
            {
                string colorName = ((JProperty)item).Name.ToLower();
                switch (colorName)
                {
                    case "redpoint":
                        orginalTargetInfo.ColorItemList.Add(
                            new ColorItem { ColLedType = LedType.Red, LedCx = float.Parse(((JProperty)item).Value["x"].ToString()), LedCy = float.Parse(((JProperty)item).Value["y"].ToString()), LedLum = double.Parse(((JProperty)item).Value["lum"].ToString()) }
                            );
                        break;
                    case "greenpoint":
                        orginalTargetInfo.ColorItemList.Add(
                            new ColorItem { ColLedType = LedType.Green, LedCx = float.Parse(((JProperty)item).Value["x"].ToString()), LedCy = float.Parse(((JProperty)item).Value["y"].ToString()), LedLum = double.Parse(((JProperty)item).Value["lum"].ToString()) }
                            );
                        break;
                    case "bluepoint":
                        orginalTargetInfo.ColorItemList.Add(
                             new ColorItem { ColLedType = LedType.Blue, LedCx = float.Parse(((JProperty)item).Value["x"].ToString()), LedCy = float.Parse(((JProperty)item).Value["y"].ToString()), LedLum = double.Parse(((JProperty)item).Value["lum"].ToString()) }
                            );
                        break;
                    case "whitepoint":
                        orginalTargetInfo.ColorItemList.Add(
                                new ColorItem { ColLedType = LedType.White, LedCx = float.Parse(((JProperty)item).Value["x"].ToString()), LedCy = float.Parse(((JProperty)item).Value["y"].ToString()), LedLum = double.Parse(((JProperty)item).Value["lum"].ToString()) }
                            );
                        break;
                    // This reads the same "name" property again through the parent object rather
                    // than through item.
                    case "name":
                        orginalTargetInfo.ColorGamutName = data["TargetColorGamnut"]["name"].ToString();
                        break;
                }

            }


            // The target object is never null here, and its ColorItemList always exists, even if
            // empty.
            colorData = GetDataByCoord(orginalInfo, orginalTargetInfo);

            // Parse errors never reach this line as false; they propagate as exceptions.
            return true;
        }

        /// <summary>
        /// 根据色坐标转为数值
        /// </summary>
        /// <param name="originalInfo"></param>
        /// <param name="targetNameInfo"></param>
        private static Byte[] GetDataByCoord(ColorGamutExtend originalInfo, ColorGamutExtend targetNameInfo)
        {
            // Layout: bytes 0–1 are markers. Bytes 16–47 hold the original R, G, B and W points
            // and bytes 64–95 the target points, 8 bytes per point. Bytes 48–63 hold the target
            // name, and all other bytes stay zero.
            byte[] data = new byte[256];

            //标记
            data[0] = 5;
            data[1] = 5;

            // Within a point, x and y each take the first 2 bytes that CovertDoubleToBtye returns.
            // They are followed by the integer luminance (low byte first) and 2 bytes for the
            // fractional part. A colour that is absent leaves its 8 bytes zero, and a duplicate
            // colour overwrites the earlier one.
            originalInfo.ColorItemList.ForEach(c =>
            {
                if (c.ColLedType == LedType.Red)
                {
                    Array.Copy(ColorManageConvert.CovertDoubleToBtye(c.LedCx), 0, data, 16, 2);
                    Array.Copy(ColorManageConvert.CovertDoubleToBtye(c.LedCy), 0, data, 18, 2);

                    // Worked example: LedLum 300.75 gives tmpLum 300, so byte 20 = 44 and byte 21
                    // = 1, and 0.75 goes to the converter. The cast truncates toward zero, and
                    // integer parts above 65535 lose their high bits.
                    int tmpLum = (int)c.LedLum;
                    data[20] = (byte)tmpLum;
                    data[21] = (byte)(tmpLum >> 8);
                    Array.Copy(ColorManageConvert.CovertDoubleToBtye((c.LedLum) - tmpLum), 0, data, 22, 2);
                }
                else if (c.ColLedType == LedType.Green)
                {
                    Array.Copy(ColorManageConvert.CovertDoubleToBtye(c.LedCx), 0, data, 24, 2);
                    Array.Copy(ColorManageConvert.CovertDoubleToBtye(c.LedCy), 0, data, 26, 2);
                    int tmpLum = (int)c.LedLum;
                    data[28] = (byte)tmpLum;
                    data[29] = (byte)(tmpLum >> 8);
                    Array.Copy(ColorManageConvert.CovertDoubleToBtye((c.LedLum) - tmpLum), 0, data, 30, 2);
                }
                else if (c.ColLedType == LedType.Blue)
                {
                    Array.Copy(ColorManageConvert.CovertDoubleToBtye(c.LedCx), 0, data, 32, 2);
                    Array.Copy(ColorManageConvert.CovertDoubleToBtye(c.LedCy), 0, data, 34, 2);
                    int tmpLum = (int)c.LedLum;
                    data[36] = (byte)tmpLum;
                    data[37] = (byte)(tmpLum >> 8);
                    Array.Copy(ColorManageConvert.CovertDoubleToBtye((c.LedLum) - tmpLum), 0, data, 38, 2);
                }
                else if (c.ColLedType == LedType.White)
                {
                    Array.Copy(ColorManageConvert.CovertDoubleToBtye(c.LedCx), 0, data, 40, 2);
                    Array.Copy(ColorManageConvert.CovertDoubleToBtye(c.LedCy), 0, data, 42, 2);
                    int tmpLum = (int)c.LedLum;
                    data[44] = (byte)tmpLum;
                    data[45] = (byte)(tmpLum >> 8);
                    Array.Copy(ColorManageConvert.CovertDoubleToBtye((c.LedLum) - tmpLum), 0, data, 46, 2);
                }

            });

            // A null target gets a named placeholder with a null ColorItemList. Its ForEach then
            // throws inside the try block, is swallowed, and only the name "Target" is written.
            if (targetNameInfo == null)
            {
                targetNameInfo = new ColorGamutExtend();
                targetNameInfo.ColorGamutName = "Target";
            }
            // Any exception in the target loop is swallowed. Points written before it stay, and
            // later ones remain zero.
            try
            {
                targetNameInfo.ColorItemList.ForEach(c =>
                {
                    if (c.ColLedType == LedType.Red)
                    {
                        Array.Copy(ColorManageConvert.CovertDoubleToBtye(c.LedCx), 0, data, 64, 2);
                        Array.Copy(ColorManageConvert.CovertDoubleToBtye(c.LedCy), 0, data, 66, 2);

                        int tmpLum = (int)c.LedLum;
                        data[68] = (byte)tmpLum;
                        data[69] = (byte)(tmpLum >> 8);
                        Array.Copy(ColorManageConvert.CovertDoubleToBtye((c.LedLum) - tmpLum), 0, data, 70, 2);
                    }
                    else if (c.ColLedType == LedType.Green)
                    {
                        Array.Copy(ColorManageConvert.CovertDoubleToBtye(c.LedCx), 0, data, 72, 2);
                        Array.Copy(ColorManageConvert.CovertDoubleToBtye(c.LedCy), 0, data, 74, 2);
                        int tmpLum = (int)c.LedLum;
                        data[76] = (byte)tmpLum;
                        data[77] = (byte)(tmpLum >> 8);
                        Array.Copy(ColorManageConvert.CovertDoubleToBtye((c.LedLum) - tmpLum), 0, data, 78, 2);
                    }
                    else if (c.ColLedType == LedType.Blue)
                    {
                        Array.Copy(ColorManageConvert.CovertDoubleToBtye(c.LedCx), 0, data, 80, 2);
                        Array.Copy(ColorManageConvert.CovertDoubleToBtye(c.LedCy), 0, data, 82, 2);
                        int tmpLum = (int)c.LedLum;
                        data[84] = (byte)tmpLum;
                        data[85] = (byte)(tmpLum >> 8);
                        Array.Copy(ColorManageConvert.CovertDoubleToBtye((c.LedLum) - tmpLum), 0, data, 86, 2);
                    }
                    else if (c.ColLedType == LedType.White)
                    {
                        Array.Copy(ColorManageConvert.CovertDoubleToBtye(c.LedCx), 0, data, 88, 2);
                        Array.Copy(ColorManageConvert.CovertDoubleToBtye(c.LedCy), 0, data, 90, 2);
                        int tmpLum = (int)c.LedLum;
                        data[92] = (byte)tmpLum;
                        data[93] = (byte)(tmpLum >> 8);
                        Array.Copy(ColorManageConvert.CovertDoubleToBtye((c.LedLum) - tmpLum), 0, data, 94, 2);
                    }

                });
            }
            catch (Exception)
            {
            }
            // A null or empty name leaves bytes 48–63 zero.
            if (!string.IsNullOrEmpty(targetNameInfo.ColorGamutName))
            {
                byte[] name = Encoding.UTF8.GetBytes(targetNameInfo.ColorGamutName);
                // The UTF-8 bytes are forced to exactly 16: "sRGB" becomes 4 bytes plus 12 zeros,
                // and longer names are cut at byte 16, which can split a multi-byte character.
                Array.Resize(ref name, 16);
                Array.Copy(name, 0, data, 48, name.Length);
            }

            return data;
        }
    }
}
