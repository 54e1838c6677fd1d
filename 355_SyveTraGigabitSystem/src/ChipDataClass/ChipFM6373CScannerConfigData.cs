/*
 * Provides the FM6373C scanner configuration table: a chip type built once in the constructor,
 * library version 0, and ScanType syncing into the chip's extension property. The OE-table and
 * extra-package hooks produce nothing: they return null or false. Smart mode depends only on the
 * smart-mode flag.
 */
namespace SyveTra.GigabitSystem.ChipDataClass
{
    using System.Collections.Generic;

    using SyveTra.GigabitSystem.Common;
    using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

    /// <summary>
    /// ChipFM6373C扫描屏配置表
    /// </summary>
    public class ChipFM6373CScannerConfigData : ChipScannerConfigDataBase
    {
        /// <summary>芯片型号</summary>
        private ChipType _chipType { get; set; }

        /// <summary>
        /// 芯片种类
        /// </summary>
        public override SyveTra.GigabitSystem.Common.ChipType ChipType
        {
            get
            {
                return _chipType;
            }
        }

        /// <summary>
        /// 芯片库版本
        /// </summary>
        public override byte ChipLibVersion
        {
            get
            {
                return 0x00;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipFM6373CScannerConfigData()
            : base()
        {
            // Built once here, so each ChipType read returns this same instance.
            _chipType = new ChipType(406, false);
        }

        /// <summary>
        /// 首次创建配置表时扩展参数修改
        /// </summary>
        /// <param name="scanProperty">扫描屏表属性</param>
        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            // The base runs first, so the chip-specific values below override whatever it set.
            base.ScanBoardPropertyConfigEx(ref scanProperty);

            if(scanProperty != null && scanProperty.ChipPropey is ChipFM6373CRGBVExtendProperty)
            {
                // This matches the DriverFucntion value the auto-set defaults use, and keeps the
                // extension property's ScanType equal to the module's.
                scanProperty.DriverFucntion = 0x23;
                (scanProperty.ChipPropey as ChipFM6373CRGBVExtendProperty).ScanType = scanProperty.StandardLedModuleProp.ScanType;
            }
        }

        /// <summary>
        /// 更新扩展参数特殊处理
        /// </summary>
        /// <param name="scanProperty">扫描屏表属性</param>
        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanProperty)
        {
            // No null check is made on scanProperty, so callers must pass a non-null value. The
            // same object is returned after the sync.
            if (scanProperty.ChipPropey is ChipFM6373CRGBVExtendProperty)
            {
                ChipFM6373CRGBVExtendProperty extend = (scanProperty.ChipPropey as ChipFM6373CRGBVExtendProperty);
                extend.ScanType = scanProperty.StandardLedModuleProp.ScanType;
            }

            return scanProperty;
        }

        /// <summary>
        /// 获得NewOE表(该芯片所有灰度下的扫描属性操作表)
        /// </summary>
        /// <param name="scanBoardProp">屏体参数</param>
        /// <param name="minOE"></param>
        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            // No NewOE table exists for this chip, so callers get null whatever the inputs.
            return null;
        }

        /// <summary>
        /// 根据扫描屏属性生成对应OETable数据表.OE表的大小是65536，目前给audoset使用
        /// </summary>
        /// <param name="oefilename"></param>
        /// <param name="scanBoardProp"></param>
        /// <returns></returns>
        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            // No OE file is written, and false is returned for every name and property.
            return false;
        }

        /// <summary>
        /// Returns null rather than an empty list, so callers must check for null before iterating.
        /// </summary>
        public override List<SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            return null;
        }

        /// <summary>
        /// 根据设置获取扫描模式
        /// </summary>
        /// <param name="isSmartMode">是否是智能模式</param>
        /// <param name="screenType">屏系统驱动类型</param>
        /// <returns>扫描模式</returns>
        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            // screenType is not read; only the flag chooses between 1 and 0.
            return (byte)(isSmartMode ? 1 : 0);
        }
    }
}
