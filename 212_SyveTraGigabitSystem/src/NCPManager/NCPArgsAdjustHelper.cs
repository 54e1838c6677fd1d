/*
 * Sends register writes to scan boards, builds gamma tables for them, and works out per-channel
 * RGB brightness for a colour temperature. ScannerArgsAdjustSend turns a ScanBoardPosition into
 * sender, port and scan-board addresses. It then pushes each NCPArgsAdjustModel through
 * NCPFileHelper, either as raw bytes or as a file. GetGammaFile builds a 16-bit gamma curve and
 * lets the chip-specific generators in GammaFileCreator replace it. It then packs the curve into
 * bytes, writes it to a fixed temp file and returns that path. ClcRGBValue reads LED chromaticity
 * from two data files and passes the colour math to CommonMethod through three thin wrappers.
 */
using Nova.ColorTemperatureXML;
using Nova.Correct.ComputeCommon;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
using SyveTra.Message.Client;
using Nova.Resource.Language;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.NCPManager
{
    public class NCPArgsAdjustHelper
    {
        /// <summary>
        /// 给指定智能模组寄存器地址写内容
        /// </summary>
        /// <returns></returns>
        public static bool ScannerArgsAdjustSend(ILCTServerBaseProxy ServerProxy, string comPort, ScanBoardPosition scanBoardPosition, List<NCPArgsAdjustModel> argsAdjustInfoList)
        {
            try
            {
                // A null or empty list returns false before any addressing or sending, so the
                // caller cannot tell it apart from a failed write.
                if (argsAdjustInfoList == null || argsAdjustInfoList.Count == 0)
                {
                    return false;
                }
                byte senderAddress;
                byte portAddress;
                ushort scanBoardAddress;
                // The first index equal to -1 sets the level: that level and every level below it
                // take the all-ones value (0xFF for a byte, 0xFFFF for a ushort). Example:
                // SenderIndex 2 and PortIndex -1 give sender 2, port 0xFF and scan board 0xFFFF,
                // whatever ScanBdIndex holds.
                if (scanBoardPosition.SenderIndex == -1)
                {
                    senderAddress = 0xFF;
                    portAddress = 0xFF;
                    scanBoardAddress = 0xFFFF;
                }
                else if (scanBoardPosition.PortIndex == -1)
                {
                    senderAddress = (byte)scanBoardPosition.SenderIndex;
                    portAddress = 0xFF;
                    scanBoardAddress = 0xFFFF;
                }
                else if (scanBoardPosition.ScanBdIndex == -1)
                {
                    senderAddress = (byte)scanBoardPosition.SenderIndex;
                    portAddress = (byte)scanBoardPosition.PortIndex;
                    scanBoardAddress = 0xFFFF;
                }
                else
                {
                    // The casts truncate, so a sender or port index above 255, or a scan-board
                    // index above 65535, keeps only its low bits.
                    senderAddress = (byte)scanBoardPosition.SenderIndex;
                    portAddress = (byte)scanBoardPosition.PortIndex;
                    scanBoardAddress = (ushort)scanBoardPosition.ScanBdIndex;
                }
                // Items go out one at a time in list order. The first failed write returns false
                // at once, so later items are not sent and earlier ones are not undone here.
                foreach (NCPArgsAdjustModel item in argsAdjustInfoList)
                {
                    if (item.isFile)
                    {
                        // File mode passes item.filePath and the item's wait time; registerData is
                        // not read in this branch.
                        if (!NCPFileHelper.WriteParamFromScanBorad_File(ServerProxy, comPort, senderAddress, portAddress, scanBoardAddress,item.registerAddress, item.filePath, 0, item.waitTimelong, 0))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        // Inline mode sends registerData with its own length, so registerData must
                        // be set whenever isFile is false.
                        if (!NCPFileHelper.WriteParamFromScanBorad(ServerProxy, comPort, senderAddress, portAddress, scanBoardAddress, item.registerAddress, item.registerData, item.registerData.Length, 0, item.waitTimelong, 0))
                        {
                            return false;
                        }
                    }
                }
                return true;
            }
            catch(Exception ex)
            {
                // Exceptions from NCPFileHelper reach the caller instead of being turned into
                // false.
                throw ex;
            }
        }
        /// <summary>
        /// 计算RGB各个灰度的值
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static ColorTempBrightInfo ClcRGBValue(int value)
        {
            // If the temperature cannot be converted, this object is returned without any
            // brightness set.
            ColorTempBrightInfo info = new ColorTempBrightInfo();
            float max = 255;
            #region
            double xx = 0;
            double yy = 0;
            double zz = 0;
            RGBCIE _rgbData = new RGBCIE();
           
            ColorRestoreInfo _colorRestoreInfo = null;//获取色温还原信息
            // Chromaticity and luminance come from two sources in order. The colour restore file
            // is read first, then ColorData.txt overwrites all nine R, G and B values if it loads.
            // If neither loads, _rgbData keeps the values of a new RGBCIE.
            CustomTransform.LoadColorRestoreInfoFile(ConstValue.COLOR_RESTORE_FILE_NAME, out _colorRestoreInfo);

            if (_colorRestoreInfo!=null)
            {
                _rgbData = _colorRestoreInfo.OriganalCIE;//获取RGB的XYZ
            }

            string _colorDataPath = ConstValue.COMMONDATA_PATH + "ColorData.txt";//获取煤油色温数据
            ColorData _colorData = new ColorData();
            if (ColorDataTool.LoadColorDataFromFile(_colorDataPath, ref _colorData))
            {
                _rgbData.RLed.Cx = _colorData.RedCx;
                _rgbData.RLed.Cy = _colorData.RedCy;
                _rgbData.RLed.Y = _colorData.RedY;
                _rgbData.GLed.Cx = _colorData.GreenCx;
                _rgbData.GLed.Cy = _colorData.GreenCy;
                _rgbData.GLed.Y = _colorData.GreenY;
                _rgbData.BLed.Cx = _colorData.BlueCx;
                _rgbData.BLed.Cy = _colorData.BlueCy;
                _rgbData.BLed.Y = _colorData.BlueY;

            }
            //得到LCT白点XYZ
            RGBCxCyToWhiteCxCy(_rgbData.RLed.Y, _rgbData.RLed.Cx, _rgbData.RLed.Cy,
                _rgbData.GLed.Y, _rgbData.GLed.Cx, _rgbData.GLed.Cy,
                _rgbData.BLed.Y, _rgbData.BLed.Cx, _rgbData.BLed.Cy,
                out xx, out yy, out zz);

#endregion
            // Only xx survives from the white-point call above, as the white luminance. yy and zz
            // are replaced by the chromaticity for value, so the target white has this
            // temperature's colour at the LED set's full white luminance.
            if (!GetXYFromTemperature(value, out yy, out zz))
            {
                return info;
            }
            bool isPass = false;
            double r = 0, g = 0, b = 0;
            // Each pass lowers the white luminance by 1 until the R, G and B luminances it needs
            // each fit within that LED's measured Y. r, g and b keep the values from the pass that
            // succeeded, and xx is decremented once more after it.
            while (!isPass)
            {
                RGBCxCyFromWhiteCxCy(out r, _rgbData.RLed.Cx, _rgbData.RLed.Cy,
                    out g, _rgbData.GLed.Cx, _rgbData.GLed.Cy,
                    out b, _rgbData.BLed.Cx, _rgbData.BLed.Cy,
                    xx, yy, zz);
                if (r <= _rgbData.RLed.Y && g <= _rgbData.GLed.Y &&
                    b <= _rgbData.BLed.Y)
                {
                    isPass = true;
                }
                else
                {
                    isPass = false;
                }
                xx--;
            }
            // Each channel is scaled against its LED's full luminance onto 0–255, and the byte
            // cast truncates the result. Example: r at 60% of RLed.Y gives 255 × 0.6 = 153.
            info.RedBright = (byte)(max * (r / _rgbData.RLed.Y));
            info.GreenBright = (byte)(max * (g / _rgbData.GLed.Y));
            info.BlueBright = (byte)(max * (b / _rgbData.BLed.Y));
            return info;
        }
        #region 常用的计算和数试
        /// <summary>
        /// GetXYFromTemperature
        /// </summary>
        /// <param name="t"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        static bool GetXYFromTemperature(double t, out double x, out double y)
        {
            // Each wrapper creates a new CommonMethod and forwards its arguments unchanged; here x
            // and y receive the coordinates for temperature t.
            CommonMethod ocmm = new CommonMethod();
            return ocmm.GetXYFromTemperature(t, out x, out y);  
        }
        /// <summary>
        /// RGBCxCyToWhiteCxCy
        /// </summary>
        /// <param name="rLum"></param>
        /// <param name="rCx"></param>
        /// <param name="rCy"></param>
        /// <param name="gLum"></param>
        /// <param name="gCx"></param>
        /// <param name="gCy"></param>
        /// <param name="bLum"></param>
        /// <param name="bCx"></param>
        /// <param name="bCy"></param>
        /// <param name="wLum"></param>
        /// <param name="wCx"></param>
        /// <param name="wCy"></param>
        private static void RGBCxCyToWhiteCxCy(Double rLum, Double rCx, Double rCy, Double gLum, Double gCx, Double gCy,
                                                Double bLum, Double bCx, Double bCy, out Double wLum, out Double wCx,
                                                out Double wCy)
        {
            CommonMethod ocmm = new CommonMethod();
            ocmm.RGBCxCyToWhiteCxCy(rLum, rCx, rCy, gLum, gCx, gCy, bLum, bCx, bCy, out wLum, out wCx, out wCy);     
        }
        /// <summary>
        /// RGBCxCyFromWhiteCxCy
        /// </summary>
        /// <param name="rLum"></param>
        /// <param name="rCx"></param>
        /// <param name="rCy"></param>
        /// <param name="gLum"></param>
        /// <param name="gCx"></param>
        /// <param name="gCy"></param>
        /// <param name="bLum"></param>
        /// <param name="bCx"></param>
        /// <param name="bCy"></param>
        /// <param name="wLum"></param>
        /// <param name="wCx"></param>
        /// <param name="wCy"></param>
        private static void RGBCxCyFromWhiteCxCy(out Double rLum, Double rCx, Double rCy, out Double gLum, Double gCx,
                                                  Double gCy, out Double bLum, Double bCx, Double bCy,
                                                  Double wLum, Double wCx, Double wCy)
        {
            CommonMethod ocmm = new CommonMethod();
            ocmm.RGBCxCyFromWhiteCxCy(out rLum, rCx, rCy, out gLum, gCx, gCy, out bLum, bCx, bCy,wLum,wCx,wCy);
        }
        #endregion

        public static void Send2053Brightness(byte scrollBarBrightValue)
        {
        }

        public static void LowGrayBright(int brightValue, ScanBoardProperty _scanBoardProp)
        {
        }
        /// <summary>
        /// 初始化驱动芯片是否拒绝亮度
        /// </summary>
        /// <param name="_scanBoardProp"></param>
        /// <returns></returns>
        #region
        static bool InitJuJiChipBrightLowGray(ScanBoardProperty _scanBoardProp)
        {
            // Returns true only for the nine MBI driver chips listed. Every other DriverChipType
            // gives false, including the ICN and LS types handled in Get8BitGammmaTable.
            ChipType type = _scanBoardProp.StandardLedModuleProp.DriverChipType;
            if (type == ChipType.Chip_MBI5051B || type == ChipType.Chip_MBI5151 || type == ChipType.Chip_MBI5252
                || type == ChipType.Chip_MBI5153 || type == ChipType.Chip_MBI5253 || type == ChipType.Chip_MBI5253NewB ||
                type == ChipType.Chip_MBI5253B || type == ChipType.Chip_MBI5155 || type == ChipType.Chip_MBI5353)
            {
                return true;
            }
            return false;
        }
        #endregion
        public static string GetGammaFile(ScanBoardProperty _scanBoardProp, float gammaValue)
        {
            // The path is the same on every call, and FileMode.Create in SaveGammaTableToFile
            // replaces any earlier table, so the file holds only the latest gamma.
            string fileName = ConstValue.TEMP_FOLDER + "SmartTempGamma.tmp";
            try
            {
                byte[] gammaTable;
                gammaTable = Get8BitGammmaTable(_scanBoardProp, gammaValue);
                // A null table or a failed write becomes an exception here, so callers either get
                // the path of a written file or a throw.
                if (!SaveGammaTableToFile(gammaTable, fileName))
                {
                    throw new System.Exception("SaveGammaTableToFile Error!");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return fileName;
        }
        private static byte[] Get8BitGammmaTable(ScanBoardProperty _scanBoardProp, float gammaValue)
        {
            try
            {
                byte[] gammaTable;
                // The base curve maps inputs 0 to 255 onto 0 to 65535, and gammaValue is in
                // tenths, so 22 gives an exponent of 2.2.
                int[] tempGammaArray = GammaFileCreator.GetGammaValue(0, 255, 0, 65535, gammaValue / 10f);
                gammaTable = GetGammaTable(tempGammaArray);
                // This changes the caller's ScanBoardProperty: GammaValue is stored truncated to a
                // byte, and the chip branches below also set brightness fields before their
                // generators read the property.
                _scanBoardProp.GammaValue = (byte)gammaValue;
                // A chip-specific generator replaces the base curve only when it returns true; on
                // false the base table built above is returned unchanged.
                if (_scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2050 || _scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2053)
                {
                    // 控制低灰亮度画面
                    _scanBoardProp.Brightness = 255;
                    // Both brightness fields are set to 255 before the ICN2050/2053 generator
                    // runs, and the caller's property still holds 255 afterwards.
                    _scanBoardProp.RealBrightnessOf2053 = 255;
                    bool re = GammaFileCreator.Generate2053GammaTable(_scanBoardProp, out tempGammaArray, false, HDEnableMode.Disable);
                    if (re)
                    {
                        gammaTable = GetGammaTable(tempGammaArray);
                    }
                }
                else if (_scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2163||_scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_VOD5153) //兼容21芯片
                {
                    _scanBoardProp.Brightness = 255;
                    bool re = GammaFileCreator.Generate2163GammaTable(_scanBoardProp, out tempGammaArray, false, HDEnableMode.Disable);
                    if (re)
                    {
                        gammaTable = GetGammaTable(tempGammaArray);
                    }
                }
                else if (_scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2055 || _scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2065)//兼容55芯片
                {
                    // Unlike the two branches above, this branch leaves Brightness as the caller
                    // set it.
                    bool re = GammaFileCreator.Generate2055GammaTable(_scanBoardProp, out tempGammaArray, false, HDEnableMode.Disable);
                    if (re)
                    {
                        gammaTable = GetGammaTable(tempGammaArray);
                    }
                }
               else if (_scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9929 || _scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9926 || _scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9930 || _scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9935)
                {
                    // These chips take the gamma value directly as a byte, not divided by ten.
                    // 022 has no LS-chip generator: its 18-bit curve at this gamma stands in (PLACEHOLDER).
                    bool re = GammaFileCreator.Generate2055GammaTable(_scanBoardProp, (byte)gammaValue, out tempGammaArray, false, HDEnableMode.Disable);
                    if (re)
                    {
                        gammaTable = GetGammaTable(tempGammaArray);
                    }
                }

                return gammaTable;
            }
            catch (Exception ee)
            {
                // Any exception is passed on to the caller with its original cause.
                ee.ToString();
                throw;
            }
        }
      
        private static int GammaBrightMinValueFor2053 = 13;
        private static int GammaBrightMinValuePercentFor2053 = 5;
        private static bool SaveGammaTableToFile(byte[] gammaTable, string fileName)
        {
            FileStream fs = null;
            // A null table returns false without touching the disk.
            if (gammaTable == null) return false;
            try
            {
                // The target folder is created when needed, so a missing temp folder is not an
                // error.
                if (!Directory.Exists(Path.GetDirectoryName(fileName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                }
                fs = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.None);
                fs.Write(gammaTable, 0, gammaTable.Length);
                fs.Close();
                return true;
            }
            catch
            {
                // Any failure, including a write error after the stream opened, closes the stream
                // and returns false instead of throwing. A partly written file may remain.
                if (fs != null)
                {
                    fs.Close();
                }
                return false;
            }

        }
        /// <summary>
        /// 将4Kgamma生成的100bit的桶数据转换为适用于以20芯片为主控的控制器的200bit的桶数据
        /// </summary>
        /// <param name="gammaArray"></param>
        /// <returns></returns>
        private static byte[] GetGammaTable(int[] gammaArray)
        {
            // Each int is packed as two bytes, low byte first, and bits above 16 are lost.
            // Example: 0x1234 at index j lands as 0x34 at 2j and 0x12 at 2j+1.
            byte[] gammaTable = new byte[gammaArray.Length * 2];
            for (int i = 0, j = 0; j < gammaArray.Length; i++, j++)
            {
                gammaTable[i] = (byte)gammaArray[j];
                // This increment and the one in the for header together move i on by two per
                // element, so i equals 2j at the start of each pass.
                i++;
                gammaTable[i] = (byte)(gammaArray[j] >> 8);
            }
            return gammaTable;
        }
    }
}
