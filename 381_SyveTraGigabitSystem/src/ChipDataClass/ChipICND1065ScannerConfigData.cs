/*
 * Configuration hooks for the ICND1065 module chip, built on ChipScannerConfigDataBase. They
 * report the chip type, adjust the scan type stored on the chip extension, build and write gamma
 * tables, and supply a fixed OE table. The gamma method writes the three temporary gamma files
 * whether or not a new table was generated, so the files hold either fresh data or the tables
 * already on the property. The OE byte table and the OE file data hold the same 13 descending
 * values in different layouts.
 */
using System;
using System.Collections.Generic;

using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Files;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 模组芯片配置类.
    /// </summary>
    public class ChipICND1065ScannerConfigData : ChipScannerConfigDataBase
    {
        private ChipType _chipType;

        public override ChipType ChipType
        {
            get { return _chipType; }
        }

        /// <summary>
        /// 模组芯片配置类构造函数.
        /// </summary>
        public ChipICND1065ScannerConfigData()
            : base()
        {
            _chipType = new ChipType(ChipTypeEnum.ICND1065);
        }

        /// <summary>
        /// 扫描板属性扩展配置.
        /// </summary>
        /// <param name="scanProperty">扫描板属性.</param>
        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            // The base configuration runs first. Then the driver function is cleared and the
            // extension's scan type is set one below the module's scan type.
            base.ScanBoardPropertyConfigEx(ref scanProperty);
            if (scanProperty != null)
            {
                scanProperty.DriverFucntion = 0;
            }

            if (scanProperty.ChipPropey != null && scanProperty.ChipPropey is ChipICND1065RGBVExtendProperty)
            {
               ((ChipICND1065RGBVExtendProperty)scanProperty.ChipPropey).ScanType = scanProperty.StandardLedModuleProp.ScanType - 1;
            }
        }

        /// <summary>
        /// 更新扫描板属性对象的扩展参数. 
        /// </summary>
        /// <param name="scanBoardProperty">扫描板属性对象.</param>
        /// <returns>扫描板属性对象.</returns>
        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanBoardProperty)
        {
            // Unlike ScanBoardPropertyConfigEx, the scan type is copied here without subtracting
            // one.
            if (scanBoardProperty.ChipPropey != null && scanBoardProperty.ChipPropey is ChipICND1065RGBVExtendProperty)
            {
                ((ChipICND1065RGBVExtendProperty)scanBoardProperty.ChipPropey).ScanType = scanBoardProperty.StandardLedModuleProp.ScanType;
            }

            return scanBoardProperty;
        }

        /// <summary>
        /// 设置灰度表到临时文件，不同的芯片实现类需重写该函数.
        /// </summary>
        /// <param name="filename">文件名.</param>
        /// <returns>灰度表数据，失败返回null.</returns>
        public override byte[] GetGammaTableCreateFile(bool isSmartMode, bool isInCalibration, string filename, ScanBoardProperty scanBoardProp)
        {
            byte[] gammaData = null;
            // Multicolour gamma support is flagged before any table is built.
            scanBoardProp.isSupportMulticolorGamma = true;

            int[] gammaValue;
            // A table is generated only for gamma types other than linear and 6-bit custom, with
            // MaxGammaValue from the capability class as its ceiling. When this is skipped or
            // generation fails, the method returns null.
            if (scanBoardProp.GammaValue != Convert.ToInt32(ChipDataClass.GammaType.GammaType_Linear)
                && scanBoardProp.GammaValue != Convert.ToInt32(ChipDataClass.GammaType.GammaType_custom_6bit)
                && GenerateTBSGammaTable(scanBoardProp, scanBoardProp.GrayDepth, 8, scanBoardProp.MaxGammaValue, ChipEffectiveType.GammaEffectiveArea, out gammaValue)
                )
            {
                gammaData = GammaTableInfo.GetGammaTableValue(gammaValue);
                // One table is copied into all three colours, so red, green and blue stay
                // identical.
                Array.Copy(gammaData, scanBoardProp.RedGammaTable, gammaData.Length);
                Array.Copy(gammaData, scanBoardProp.GreenGammaTable, gammaData.Length);
                Array.Copy(gammaData, scanBoardProp.BlueGammaTable, gammaData.Length);
            }

            // 创建临时的Gamma表文件
            GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
            GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
            GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);

            return gammaData;
        }

        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            return GetICND1065OETable();
        }

        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            return OEFileCreator.SaveOETableDataToFile(oefilename, GetICND1065OETableData());
        }
        /// <summary>
        /// ND1065 default  OETable
        /// </summary>
        /// <returns></returns>
        private static byte[] GetICND1065OETable()
        {
            // 1024 bytes in which even indices 0 to 24 get 208, 192, … down to 16, while odd bytes
            // and the rest stay zero.
            byte[] OETable = new byte[1024];
            for (int i = 0; i < 13; i++)
            {
                OETable[2 * i] = (byte)(208 - 16 * i);
            }
            return OETable;
        }

        /// <summary>
        /// ND1065 OE文件数据
        /// </summary>
        /// <returns></returns>
        private static ushort[] GetICND1065OETableData()
        {
            // The first 13 entries hold 208 down to 16 in steps of 16, one per ushort, and the
            // remaining 499 are zero.
            ushort[] OETable = new ushort[512];
            for (int i = 0; i < 13; i++)
            {
                OETable[i] = (ushort)(208 - 16 * i);
            }
            return OETable;
        }

        /// <summary>
        /// ICND1065模组芯片不支持扩展的几个寄存器，默认使用配置文件中报文发送.
        /// </summary>
        /// <returns>扩展的通讯报文.</returns>
        public override List<SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            // Null means no extra packages, so those from the configuration file are sent.
            return null;
        }

        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            // The screen drive type does not affect the result.
            if (isSmartMode)
            {
                return 1;
            }

            return 0; 
        }
    }
}
