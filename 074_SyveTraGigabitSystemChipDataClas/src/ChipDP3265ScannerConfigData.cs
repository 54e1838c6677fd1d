/*
 * Supplies the DP3265 scan-board configuration, which the MEF Export attribute lets a composition
 * container discover as a ChipScannerConfigDataBase. Most of the work happens in
 * ScanBoardPropertyConfigEx: it runs the base configuration, records the module's driver type into
 * ChipCoreDP3265I.CurrentChipIdPro for the special IC data to read, and then sets chip-specific
 * fields. The remaining overrides return fixed values or pass their input through.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 芯片特殊扫描配置数据
    /// </summary>
    [Export(typeof(ChipScannerConfigDataBase))]
    public class ChipDP3265ScannerConfigData : ChipScannerConfigDataBase
    {
        private ChipType _chipType { get; set; }
        public override ChipType ChipType
        {
            get
            {
                return _chipType;
            }
        }

        //芯片库版本
        public override byte ChipLibVersion
        {
            get
            {
                return 0x00;
            }
        }

        public ChipDP3265ScannerConfigData() : base()
        {
            // The chip type is fixed at construction and exposed read-only through the ChipType
            // override.
            this._chipType = ChipType.Chip_DP3265;
        }

        /// <summary>
        /// 修改和新增
        /// </summary>
        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            // The base configuration runs first, so the assignments below take precedence over any
            // the base makes to the same fields.
            base.ScanBoardPropertyConfigEx(ref scanProperty);
            // The first write here also triggers ChipCoreDP3265I's static constructor, which
            // registers the group strategy that the RAM getters later query.
            ChipCoreDP3265I.CurrentChipIdPro = scanProperty.StandardLedModuleProp.DriverTypePro;
            if (scanProperty != null)
            {
                //芯片特殊功能
                scanProperty.DriverFucntion = 35;

                // Only an RGBV extended property carries the gamma mode; any other type, or a null
                // ChipPropey, leaves IsSetLowEffectGamma as it was.
                ChipDP3265RGBVExtendProperty dp3265RGBV = scanProperty.ChipPropey as ChipDP3265RGBVExtendProperty;

                if (dp3265RGBV != null)
                {
                    scanProperty.IsSetLowEffectGamma = dp3265RGBV.IsGammaDllMode;
                }
            }
        }

        /// <summary>
        /// 重写父类：短码时底行不降容oe标志为true其余标志为false时，更新OE值表
        /// </summary>
        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            return null;
        }

        /// <summary>
        /// 重写父类：OE值表名称创建文件
        /// </summary>
        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            return false;
        }

        /// <summary>
        /// 重写父类：额外的透传数据
        /// </summary>
        public override List<SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            return null;
        }

        /// <summary>
        /// 重写父类：获取特殊模式下的值
        /// </summary>
        /// <param name="isSmartMode"></param>
        /// <returns></returns>
        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            // Maps the flag to 1 or 0; screenType does not affect the result.
            byte smartModeOut = 1;
            if (isSmartMode == false)
            {
                smartModeOut = 0;
            }
            return smartModeOut;
        }

        /// <summary>
        /// 更新扩展参数
        /// </summary>
        /// <param name="scanProperty">扫描卡属性类参数</param>
        /// <returns></returns>
        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanProperty)
        {
            // Returns the same instance unchanged.
            return scanProperty;
        }
    }
}
