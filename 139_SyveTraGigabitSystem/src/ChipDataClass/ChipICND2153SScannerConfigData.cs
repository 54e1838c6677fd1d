/*
 * Supplies the configuration data for this chip. The chip type is taken from ConfigData when the
 * object is built. When a board property is created, the chip extension's scan type is set one
 * enum step below the module's, while updating copies the module's scan type unchanged. The OE
 * table is fixed: it is returned as bytes, or written as 16-bit words to the named file. No extra
 * data packages are supplied, and the smart mode flag maps to 1 or 0.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Files;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipICND2153SScannerConfigData : ChipScannerConfigDataBase
    {
        private ChipType _chipType;

        public override ChipType ChipType
        {
            get { return _chipType; }
        }

        public ChipICND2153SScannerConfigData()
        {
            // Fixed once at construction, so later changes to ConfigData.ChipType do not affect
            // this instance.
            _chipType = new ChipType(ConfigData.ChipType);
        }

        /// <summary>
        /// 创建小板扩展属性对象
        /// </summary>
        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            base.ScanBoardPropertyConfigEx(ref scanProperty);

            if (scanProperty != null)
            {
                // Driver function is cleared after the base configuration has run.
                scanProperty.DriverFucntion = 0;
            }

            // Offsets the scan type one step below the module's, unlike UpDataExtendParam, which
            // copies it without an offset.
            if (scanProperty.ChipPropey != null && scanProperty.ChipPropey is ChipICND2153SRGBVExtendProperty)
            {
                (scanProperty.ChipPropey as ChipICND2153SRGBVExtendProperty).ScanType
                    = (ScanType)((int)scanProperty.StandardLedModuleProp.ScanType - 1);
            }
        }

        /// <summary>
        /// 更新小板扩展属性对象
        /// </summary>
        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanBoardProperty)
        {
            if (scanBoardProperty.ChipPropey != null && scanBoardProperty.ChipPropey is ChipICND2153SRGBVExtendProperty)
            {
                (scanBoardProperty.ChipPropey as ChipICND2153SRGBVExtendProperty).ScanType
                       = scanBoardProperty.StandardLedModuleProp.ScanType;
            }

            return scanBoardProperty;
        }

        /// <summary>
        /// 获取OE配置表
        /// </summary>
        public override Byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            // Both arguments are ignored, so every board gets the same table.
            return GetICND1065OETable();
        }

        /// <summary>
        /// 获取OE配置表并生成配置文件
        /// </summary>
        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            // The file is written under the file name passed in.
            return OEFileCreator.SaveOETableDataToFile(oefilename, GetICND1065OETableData());
        }
        
        /// <summary>
        /// ICND1065
        /// </summary>
        /// <returns></returns>
        static private Byte[] GetICND1065OETable()
        {
            // 1024 bytes, but only the even indexes 0 to 24 are filled: 208, 192, … down to 16 at
            // index 24. All other bytes stay 0.
            Byte[] oetable = new Byte[1024];

            for (int i = 0; i < 13; i++)
            {
                oetable[2 * i] = (Byte)(208 - 16 * i);
            }

            return oetable;
        }

        /// <summary>
        /// ICND1065
        /// </summary>
        /// <returns></returns>
        static private UInt16[] GetICND1065OETableData()
        {
            // Same 13 values as the byte table, stored one per word in indexes 0 to 12; the
            // remaining 499 words stay 0.
            UInt16[] oetable = new UInt16[512];

            for (int i = 0; i < 13; i++)
            {
                oetable[i] = (UInt16)(208 - 16 * i);
            }

            return oetable;
        }

        /// <summary>
        /// 获取芯片特有的配置数据数据包，如lp23.12中的oeram，k12中的两个亮度调整数据。
        /// </summary>
        /// <returns>需要发送的数据包列表</returns>
        public override List<SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            // Returns null rather than an empty list, so callers must check for null.
            return null;
        }

        /// <summary>
        /// 获取智能模式
        /// </summary>
        /// <param name="isSmartMode"></param>
        /// <param name="screenType"></param>
        /// <returns></returns>
        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            if (isSmartMode)
            {
                return 0x01;
            }

            return 0x00;
        }
    }
}
