/*
 * MEF-exported scan board configuration for the MBI5268 chip, one instance per chip type. It
 * stamps the driver function code onto a scan board property, delegates OE table creation and
 * saving to a new ChipMBI5268OEFile on each call, and maps the smart-mode flag to a byte. Extra
 * write packages and extended parameter updates are not supplied for this chip.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipFile;
using System.ComponentModel.Composition;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 扫描板配置数据接口，一个芯片类型对应一个该类的实例
    /// </summary>    
    [Export(typeof(ChipScannerConfigDataBase))]
    public class ChipMBI5268ScannerConfigData : ChipScannerConfigDataBase
    {
        #region automatic properties
        private ChipType _chipType;
        public override ChipType ChipType
        {
            get
            {
                return _chipType;
            }
        }
        #endregion

        #region constructors
        public ChipMBI5268ScannerConfigData()
        {
            _chipType = ChipType.Chip_MBI5268;
        }
        #endregion


        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            // 35 is the same code that ChipMBI5268Info.DriverFunction reports.
            scanProperty.DriverFucntion = 35;
        }
        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            ChipMBI5268OEFile Mbi5026File = new ChipMBI5268OEFile();
            return Mbi5026File.GetNewOETableData(scanBoardProp, minOE);
        }
        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            ChipMBI5268OEFile Mbi5026File = new ChipMBI5268OEFile();
            return Mbi5026File.SaveAsOETableFile(oefilename, ref scanBoardProp);
        }

        public override List<ChipInterface.SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            // Callers receive null rather than an empty list and must handle it.
            return null;
        }


        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            // Smart mode maps to 1 and anything else to 0; the screen drive type does not change
            // the result.
            byte smartMode = 1;

            if (!isSmartMode)
            {
                smartMode = 0;
            }
            return smartMode;
        }


        /// <summary>
        /// 更新扫描板扩展属性参数和所带芯片属性参数，这个参数一般是由别的芯片厂家提供的软件计算而来的，所以靠类外部往属性里面写值。
        /// </summary>
        /// <param name="scanBoardProperty">扫描板属性参数</param>
        /// <returns>更新完成后的参数</returns>
        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanBoardProperty)
        {
            // Returns the same instance unchanged; the chip's values are expected to be written
            // into the property from outside.
            return scanBoardProperty;
        }
    }
}
