/*
 * Configures FM6565E scan boards: ScanBoardPropertyConfigEx runs the base configuration and then,
 * for boards whose chip property is a ChipFM6565ERGBVExtendProperty, sets driver function 35 and
 * copies the module scan type onto the chip property; UpDataExtendParam repeats only the scan-type
 * copy. OE table generation, OE file export and extra send packages return null or false here.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 芯片FM6565E的扫描卡的配置计算数据类
    /// </summary>
    public class ChipFM6565EScannerConfigData : ChipScannerConfigDataBase
    {
        private ChipType _chipType { get; set; }
        public override ChipType ChipType { get { return _chipType; } }
        public override byte ChipLibVersion { get { return 0; } }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipFM6565EScannerConfigData()
        {
            _chipType = new ChipType(405, false);
        }

        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            // The base step runs first, so the two FM6565E values below are the last ones this
            // method writes.
            base.ScanBoardPropertyConfigEx(ref scanProperty);

            if (scanProperty != null && scanProperty.ChipPropey is ChipFM6565ERGBVExtendProperty)
            {          
                // Matches ChipFM6565EInfo.DriverFunction.
                scanProperty.DriverFucntion = 35;
                (scanProperty.ChipPropey as ChipFM6565ERGBVExtendProperty).ScanType = scanProperty.StandardLedModuleProp.ScanType;
            }
        }
        /// <summary>
        /// 根据标准模组属性更新芯片扩展属性的扫描方式
        /// </summary>
        /// <param name="scanProperty"></param>
        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanProperty)
        {
            // The board is changed in place and the same object returned; other chip property
            // types pass through unchanged.
            if (scanProperty.ChipPropey is ChipFM6565ERGBVExtendProperty)
            {
                ChipFM6565ERGBVExtendProperty rgbv = scanProperty.ChipPropey as ChipFM6565ERGBVExtendProperty;
                rgbv.ScanType = scanProperty.StandardLedModuleProp.ScanType;
            }
            return scanProperty;           
        }
        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, Int32 minOE)
        {
            // No OE table is built for this chip, whatever minOE is.
            return null;
        }

        //导出OE文件
        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            return false;
        }

        public override System.Collections.Generic.List<SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            return null;
        }

      
        /// <summary>
        /// Only the mode flag decides the result: true gives 1 and false 0, and screenType is not
        /// consulted.
        /// </summary>
        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            //屏上显示模式
            byte smartEnable = (byte)(isSmartMode ? 1 : 0);
            return smartEnable;
        }
    }
}
