/*
 * Chip-library configuration for ChipType 291: it sets scan boards to driver function 7 and
 * returns extension parameters unchanged. It supplies no OE table, no OE file and no extra write
 * packages, and maps the smart-mode flag to 1 or 0.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;


namespace SyveTra.GigabitSystem.ChipDataClass
{
    //=================================================================================================
    /// <summary>
    /// 扫描板配置
    /// </summary>
    public class ChipICN2260ScannerConfigData : ChipScannerConfigDataBase
    {


        private ChipType _chipType;
        //芯片库的类型，芯片库开发者的自定义值。
        public override SyveTra.GigabitSystem.Common.ChipType ChipType
        {
            get { return this._chipType; }
        }
        /// <summary>
        /// 芯片驱动逻辑兼容性请求库版本信息
        /// </summary>
        public override byte ChipLibVersion
        {
            get { return 0; }
        }
        public ChipICN2260ScannerConfigData()
        {
            // ChipType always reports this fixed value.
            this._chipType = new ChipType(291,false);     

        }

        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            // The base configuration runs even when scanProperty is null; only the driver-function
            // write is guarded.
            base.ScanBoardPropertyConfigEx(ref scanProperty);
            if (scanProperty != null)
            {
                scanProperty.DriverFucntion = 7;
              
            }
        }
        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanBoardProperty)
        {


            // Returns the same instance it was given, unmodified.
            return scanBoardProperty;
        }
        /// <summary>
        /// 获取一个新的OE表,用户可以指定需要创建的OE表格参数和对应的OE值。
        /// </summary>
        /// <param name="scanBoardProp">扫描板属性</param>
        /// <param name="minOE">OE值</param>
        /// <returns>OE表数组</returns>
        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {

            // Callers receive null for the OE table, not an empty array.
            return null;
        }

        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            return false;
        }
        public override List<SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            return null;
        }

        /// <summary>
        /// screenType has no effect: smart mode gives 1, otherwise 0.
        /// </summary>
        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            byte mode = 1;
            if (!isSmartMode)
            {
                mode = 0;
            }
            return mode;
        }

    }
}
