/*
 * Adjusts GALVITRA2200 scan-board properties after the shared base logic has run: it marks the
 * driver as a scan driver and copies the module scan type into the chip extend property whenever
 * that property has the GALVITRA2200 type. No OE table or extra write packages are produced, and
 * smart mode maps to 1 or 0.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipGALVITRA2200ScannerConfigData : ChipScannerConfigDataBase
    {
        /// <summary>
        /// Built once in the constructor and returned on every ChipType read.
        /// </summary>
        private readonly ChipType _chipType;

        public ChipGALVITRA2200ScannerConfigData()
        {
            _chipType = new ChipType(SyveTra.GigabitSystem.Common.ChipType.CHIP_GALVITRA2200, false);
        }

        /// <summary>
        /// 获取芯片类型
        /// </summary>
        public override ChipType ChipType
        {
            get { return _chipType; }
        }

        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            base.ScanBoardPropertyConfigEx(ref scanProperty);

            // The null check comes only after the base call; a null property skips both changes.
            if (scanProperty != null)
            {
                //GALVITRA2200芯片auto set获得的驱动类型为扫描模组
                scanProperty.DriverFucntion = (byte)DriverFunctionType.ScanDriver;
                
                if (scanProperty.ChipPropey is ChipGALVITRA2200RGBVExtendProperty)
                {
                   // 定义扫描类型              
                    (scanProperty.ChipPropey as ChipGALVITRA2200RGBVExtendProperty).ScanType =  scanProperty.StandardLedModuleProp.ScanType;
                }
            }
        }

        /// <summary>
        /// 将屏参中的扫描类型同步到LYD2200芯片扩展属性中
        /// </summary>
        /// <param name="scanProperty">传入的屏参数据</param>
        /// <returns>更新后的屏参数据</returns>
        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanProperty)
        {
            // The same object is modified and then returned; a null argument throws when
            // ChipPropey is read.
            if (scanProperty.ChipPropey is ChipGALVITRA2200RGBVExtendProperty)
            {
                //定义扫描类型  
                ChipGALVITRA2200RGBVExtendProperty temp = scanProperty.ChipPropey as ChipGALVITRA2200RGBVExtendProperty;
                temp.ScanType = scanProperty.StandardLedModuleProp.ScanType;
            }
            
            return scanProperty;
        }
    
        /// <summary>
        /// 获取OE Table数据
        /// </summary>
        /// <param name="scanBoardProp"></param>
        /// <returns></returns>
        public override byte[] GetNewOETable(Common.ScanBoardProperty scanBoardProp, int minOE)
        {
            // No OE table is built for this chip; callers receive null whatever the inputs.
            return null;
        }


        /// <summary>
        /// 创建OE Table数据文件
        /// </summary>
        /// <param name="scanBoardProp"></param>
        /// <returns></returns>
        public override bool GetOETableCreateFile(string oefilename, Common.ScanBoardProperty scanBoardProp)
        {
            // No file is written, and false is returned for every input.
            return false;
        }

        public override List<ChipInterface.SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            return null;
        }

        #region 扫描模组驱动配置

        public override byte GetSmartMode(bool isSmartMode, Common.ScreenDriveType screenType)
        {
            // screenType is not read; true maps to 1 and false to 0.
            int mode = isSmartMode ? 1 : 0;
            return (byte)mode;
        }
        #endregion
    }
}
