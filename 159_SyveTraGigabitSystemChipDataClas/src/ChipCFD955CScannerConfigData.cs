/*
 * Supplies CFD955C configuration hooks for ChipScannerConfigDataBase. The configuration step
 * writes fixed driver-function and latch-delay values. The OE table and extra data-package hooks
 * return null or false, so callers receive no OE data or extra packages for this chip. Smart mode
 * maps directly to 1 or 0, and UpDataExtendParam hands back the same property object unchanged.
 */
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using System.Collections.Generic;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// CFD955C芯片配置数据模型
    /// </summary>
    public class ChipCFD955CScannerConfigData : ChipScannerConfigDataBase
    {
        private readonly ChipType _chipType;

        public override ChipType ChipType
        {
            get { return _chipType; }
        }
        /// <summary>
        /// 芯片库版本
        /// </summary>
        public override byte ChipLibVersion
        {
            get { return 0; }
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipCFD955CScannerConfigData()
        {
            // The chip type is built once per instance, with the same code 400 that
            // ChipCFD955CInfo reports.
            _chipType = new ChipType(400, false);
           
        }

        #region ChipConfigDataBase 成员

        /// <summary>
        /// 扫描板参数配置函数
        /// </summary>
        /// <param name="scanProperty">IN 用户配置扫描板参数</param>
        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            // Only these two fields are changed; every other scan-board setting keeps the caller's
            // value.
            scanProperty.DriverFucntion = 0x03;      //驱动功能选择
            scanProperty.LatDelay = 0x00;           //延时
        }

        /// <summary>
        /// 获取新配置在返回在旧信息时使用
        /// </summary>
        /// <param name="minOE">最小消隐长度</param>
        /// <returns>oen内容</returns>
        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            // Returns null whatever minOE and scanBoardProp are.
            return null;
        }

        /// <summary>
        /// 获取OE数据并生成文件
        /// </summary>
        /// <param name="oefilename">oen文件名</param>
        /// <returns>返回获取文件是否成功 成功-true 失败-false</returns>
        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            // No file is written; the call always reports failure.
            return false;
        }

        /// <summary>
        /// 获取芯片特殊IC类中数据包
        /// </summary>
        /// <returns>数据包</returns>
        public override List<SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            // Returns null, not an empty list.
            return null;
        }

        /// <summary>
        /// 依据智能模式获取扩展模式值
        /// </summary>
        /// <param name="isSmartMode">是否智能模式</param>
        /// <returns>扩展模式值</returns>
        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            // screenType does not affect the result.
            return (byte)(isSmartMode ? 1 : 0);
        }

        /// <summary>
        /// 根据需要对扩展参数进行更新
        /// </summary>
        /// <param name="scanProperty">扫描板属性</param>
        /// <returns>更新后的扫描板属性</returns>
        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanProperty)
        {
            // Returns the same object it receives, with nothing changed.
            return scanProperty;
        }

        #endregion
    }
}
