/*
 * Configures ICND1065S scan-board data: it reports the chip type, adjusts the chip extend
 * property's ScanType, builds gamma tables and writes them to temporary files, and supplies a
 * fixed OE table. GetGammaTableCreateFile generates one gamma array through the inherited overload
 * and copies the same bytes into the red, green and blue tables before writing all three. It also
 * declares a native gamma entry point in IcnGamma.dll.
 */
using System;
using System.Collections.Generic;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.ProtocolEnum;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using System.Runtime.InteropServices;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipICND1065SScannerConfigData : ChipScannerConfigDataBase
    {
        private ChipType _chipType;
        public override ChipType ChipType
        {
            get { return _chipType; }
        }
        public ChipICND1065SScannerConfigData()
        {
            _chipType = new ChipType(ICND1065SConfigData.ChipType);
        }
        #region 设置负载别人需要GetMaxGammaValue使用的属性
        /// <summary>
        /// 设置负载别人需要GetMaxGammaValue使用的属性
        /// </summary>
        /// <param name="scanProperty"></param>
        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            // The base configuration runs first, so the DriverFucntion value set here replaces
            // whatever the base assigned.
            base.ScanBoardPropertyConfigEx(ref scanProperty);
            if (scanProperty != null)
            {
                scanProperty.DriverFucntion = 0;//目前默认都是0
            }
            // Stores the module ScanType's enum value minus one. UpDataExtendParam stores it
            // unchanged, so whichever runs last decides the value.
            if (scanProperty.ChipPropey != null && scanProperty.ChipPropey is ChipICND1065SRGBVExtendProperty)
            {
                //如果不设置就没有显示the relationship between the refresher way and the number of SubField under refer 1 combobox
                (scanProperty.ChipPropey as ChipICND1065SRGBVExtendProperty).ScanType = (ScanType)((int)scanProperty.StandardLedModuleProp.ScanType - 1);
            }
        }

        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanBoardProperty)
        {
            if (scanBoardProperty.ChipPropey != null && scanBoardProperty.ChipPropey is ChipICND1065SRGBVExtendProperty)
            {
                (scanBoardProperty.ChipPropey as ChipICND1065SRGBVExtendProperty).ScanType = scanBoardProperty.StandardLedModuleProp.ScanType;
            }
            return scanBoardProperty;
        }

        /// <summary>
        /// Cdecl native call that writes results through the int pointer; the caller must pin or
        /// allocate a buffer large enough.
        /// </summary>
        [DllImport("IcnGamma.dll", EntryPoint = "GammaV3_Variable_BitWidth_Exponent", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern unsafe int GammaV3_Variable_BitWidth_Exponent(int* GammaOutput, int nIputBitWidth, int nGroupNumber, int nWidthTotal, bool bIs18Bit, double dbExponent);

 
        #endregion

        #region IScanBoardConfigData成员

        /// <summary>
        /// A GammaValue of 254 or 255 skips generation, returns null, and writes the existing
        /// colour tables. Any other value generates a table in blue-only mode and copies the same
        /// bytes into all three colours.
        /// </summary>
        public override byte[] GetGammaTableCreateFile(
            bool isSmartMode, bool isInCalibration, string filename, ScanBoardProperty scanBoardProp)
        {
            byte[] buffer = null;
            scanBoardProp.isSupportMulticolorGamma = true;
            if (scanBoardProp.GammaValue != 255 && scanBoardProp.GammaValue != 254)
            {
                int[] gammaArray;
                if (GenerateGammaTable(scanBoardProp, HDEnableMode.EnableBlueOnly, false, out gammaArray, 0))
                {
                    buffer = GammaTableInfo.GetGammaTableValue(gammaArray);
                }
                Array.Copy(buffer, scanBoardProp.RedGammaTable, buffer.Length);
                Array.Copy(buffer, scanBoardProp.GreenGammaTable, buffer.Length);
                Array.Copy(buffer, scanBoardProp.BlueGammaTable, buffer.Length);
            }
            // Files are written in both cases, from whatever the colour tables hold at this point.
            GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
            GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
            GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);

            return buffer;
        }


        /// <summary>
        /// Ignores both arguments and returns the fixed table.
        /// </summary>
        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            return GetICND1065OETable();
        }
        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            return OEFileCreator.SaveOETableDataToFile(
            oefilename
            , GetICND1065OETableData());
        }
        /// <summary>
        /// A 1024-byte table whose first 13 even-indexed bytes step down from 208 to 16 in steps of
        /// 16; every other byte stays zero.
        /// </summary>
        private static byte[] GetICND1065OETable()
        {
            byte[] buffer = new byte[2 * 512];
            for (int i = 0; i < 13; i++)
            {
                buffer[2 * i] = ((byte)(208 - i * 16));
            }
            return buffer;
        }
        /// <summary>
        /// The same 13 values as 512 ushorts, with the rest zero.
        /// </summary>
        private static UInt16[] GetICND1065OETableData()
        {
            ushort[] buffer = new ushort[512];
            for (int i = 0; i < 13; i++)
            {
                buffer[i] = (ushort)(208 - i * 16);
            }
            return buffer;
        }
        #endregion

        #region GetOtherSendWriteDataPackages
        /// <summary>
        /// Returns null instead of an empty list, so callers must check for null.
        /// </summary>
        public override List<SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            return null;
        }
        #endregion

        /// <summary>
        /// GetSmartMode
        /// </summary>
        /// <param name="isSmartMode"></param>
        /// <param name="screenType"></param>
        /// <returns></returns>
        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            // Only isSmartMode chooses the mode; screenType has no effect.
            if (isSmartMode)
            {
                return (byte)SmartMode.DecodeMode;
            }
            else
            {
                return (byte)SmartMode.StandardMode;
            }
        }

        public override bool GenerateGammaTable(ScanBoardProperty scanBoardProp, HDEnableMode hDEnable, bool isOpen22Bit, out int[] gammaArray, object token)
        { 
            // Ignores isOpen22Bit and token, passing 65535 as the maximum with false and 0.
            return GenerateGammaTable(scanBoardProp, 65535, hDEnable, false, out gammaArray, 0);
        }
        /// <summary>
        /// 1020 for one subfield or fewer, otherwise 1024 divided by the count and truncated.
        /// </summary>
        private int GetnWidthTotalFromSubField(int subFiled)
        {
            if (subFiled <= 1)
            {
                return 1020;
            }
            return System.Convert.ToUInt16(1024 / subFiled);
        }
     
    }
}
