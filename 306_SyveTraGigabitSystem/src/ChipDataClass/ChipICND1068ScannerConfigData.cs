/*
 * Configures ICND1068 scan boards on top of ChipScannerConfigDataBase: it adjusts board properties
 * after the base configuration, keeps the extended property's ScanType in step with the module,
 * and answers the OE-table, smart-mode and special-command queries with fixed results.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    ///<summary>
    ///1068。<br />
    ///</summary>
    public class ChipICND1068ScannerConfigData : ChipScannerConfigDataBase
    {
        /// <summary>
        /// 芯片类型
        /// </summary>
        public override ChipType ChipType
        {
            get { return ChipType.ChipICND1068; }
        }

        /// <summary>
        /// 屏参微调:适应项目。（M3：主芯片能给扫描器提供的最大像素消隐时间）
        /// </summary>
        /// <param name="scanProperty"></param>
        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            // The base runs first, so DriverFucntion 35 set afterwards replaces any value it
            // assigned; the null checks come after the base call.
            base.ScanBoardPropertyConfigEx(ref scanProperty);

            if (scanProperty != null)
            {
                scanProperty.DriverFucntion = 35;//加载消隐功能
            }

            // ScanType is copied only when the extended property is an ICND1068 RGBV one; any
            // other or missing property is left untouched.
            if (scanProperty != null && scanProperty.ChipPropey != null && scanProperty.ChipPropey is ChipICND1068RGBVExtendProperty)
            {
                ((scanProperty.ChipPropey) as ChipICND1068RGBVExtendProperty).ScanType = scanProperty.StandardLedModuleProp.ScanType;
            }
        }

        /// <summary>
        /// 更新芯片拓展参数，确保数据下发更新完整性
        /// </summary>
        /// <param name="scanBoardProperty"></param>
        /// <returns></returns>
        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanBoardProperty)
        {
            // Expects a non-null board; refreshes ScanType as the configuration method does and
            // returns the same object it was given.
            if (scanBoardProperty.ChipPropey != null && scanBoardProperty.ChipPropey is ChipICND1068RGBVExtendProperty)
            {
                ((scanBoardProperty.ChipPropey) as ChipICND1068RGBVExtendProperty).ScanType = scanBoardProperty.StandardLedModuleProp.ScanType;
            }
            return scanBoardProperty;
        }

        /// <summary>
        /// 获取芯片新OE表数据
        /// </summary>
        /// <param name="scanBoardProp">扫描板属性</param>
        /// <param name="minOE">最小消隐</param>
        /// <returns>新OE正计数数据</returns>
        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            // No OE table is produced for this chip; callers get null whatever minOE is.
            return null;
        }

        /// <summary>
        /// 生成芯片OE表数据,OE表下载方式存在
        /// </summary>
        /// <param name="oefilename"></param>
        /// <param name="scanBoardProp">扫描模组属性</param>
        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            // Writes no file and always reports false.
            return false;
        }

        /// <summary>
        /// 获取控制器类型
        /// </summary>
        /// <returns>若有芯片不支持可更改</returns>
        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            // Only isSmartMode matters: 1 when set, 0 otherwise; screenType is ignored.
            return (byte)(isSmartMode ? 1 : 0);
        }

        /// <summary>
        /// 获取几代卡特殊指令列表
        /// </summary>
        /// <returns>几代卡特殊指令列表</returns>
        public override List<ChipInterface.SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            // No extra command packages: the result is null, not an empty list.
            return null;
        }
    }
}
