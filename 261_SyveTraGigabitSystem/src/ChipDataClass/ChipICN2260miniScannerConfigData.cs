/*
 * Supplies scan-board configuration for this chip on top of ChipScannerConfigDataBase. It holds a
 * chip type built once in the constructor, adds a driver-function flag to the base board setup,
 * and maps a smart-mode flag to a byte. The OE table, special-packet and extended-parameter
 * members do no work for this chip; they return null, false or the input unchanged.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// ICN2260mini扫描板配置数据
    /// </summary>
    public class ChipICN2260miniScannerConfigData : ChipScannerConfigDataBase
    {
        private ChipType _chipType;
        /// <summary>
        /// 芯片类型
        /// </summary>
        public override ChipType ChipType
        {
            get
            {
                return _chipType;
            }
        }

        public override byte ChipLibVersion
        {
            // The library version is fixed at zero.
            get { return 0; }
        }

        public ChipICN2260miniScannerConfigData()
        {
            // Created once per instance and returned by every ChipType read.
            _chipType = new ChipType(313, false);
        }

        /// <summary>
        /// 初始化扫描板与芯片配置信息
        /// </summary>
        /// <param name="scanProperty">扫描板绑定信息引用值</param>
        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            // The driver function is set after the base setup, so it is the last value written
            // here, and a null property is left as it is.
            base.ScanBoardPropertyConfigEx(ref scanProperty);
            if (scanProperty != null)
            {
                scanProperty.DriverFucntion = GlobalParametersDefine.EXTERN_FUN_SWITH_MULTCYCLE;
            }
        }

        /// <summary>
        /// 对扩展属性的数据进行更新
        /// </summary>
        /// <param name="scanBoardProperty">扫描板信息</param>
        /// <returns>扫描板信息</returns>
        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanBoardProperty)
        {
            // No extended parameters are recalculated; the same object is returned.
            return scanBoardProperty;
        }

        /// <summary>
        /// 获取最新的OE表数据
        /// </summary>
        /// <param name="scanBoardProp">扫描板属性</param>
        /// <param name="minOE">最小插空间隔</param>
        /// <returns>OE表数据</returns>
        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            // Callers get null for the OE table here and false from the file-creation method.
            return null;
        }

        /// <summary>
        /// 生成OE表文件
        /// </summary>
        /// <param name="oefilename">文件名</param>
        /// <param name="scanBoardProp">扫描板绑定信息</param>
        /// <returns>是否生成成功</returns>
        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            return false;
        }

        /// <summary>
        /// 获取扫描板特殊包, 目前之后的产品需要有多个场承载不同的配置包支持否则暂无特殊包
        /// PS:现在特殊的包包括各级保险，使能和自检
        /// </summary>
        /// <returns>特殊包集合</returns>
        public override List<SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            // Returns null rather than an empty list, so callers must check before iterating.
            return null;
        }

        /// <summary>
        /// 获取本系列芯片的智能模式
        /// </summary>
        /// <param name="isSmartMode">是否是智能模式</param>
        /// <param name="screenType">屏类型</param>
        /// <returns>智能模式数值</returns>
        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            // Yields 1 for smart mode and 0 otherwise; screenType does not affect the result.
            byte smartMode = 0x01;

            if (!isSmartMode)
            {
                smartMode = 0x00;
            }

            return smartMode;
        }
    }
}
