/*
 * Supplies the scanner configuration hooks for the CX5721 class, exported through MEF as a
 * ChipScannerConfigDataBase, while reporting Chip_TBS5367 as its chip type. Every override gives a
 * fixed result: the extra conversion stamps driver function 3, OE table file creation is declined,
 * smart mode becomes a single 0 or 1 byte, and the extended-parameter step hands its input back
 * unchanged.
 */
using System;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(ChipScannerConfigDataBase))]
    public class ChipCX5721ScannerConfigData : ChipScannerConfigDataBase
    {
        #region 变量
        private readonly ChipType _chipType;
        #endregion

        #region 构造析构内存管理
        #pragma warning disable 1591
        public ChipCX5721ScannerConfigData()
        {
            _chipType = ChipType.Chip_TBS5367;
        }
#pragma warning restore 1591
        #endregion
        #region 属性
#pragma warning disable 1591
        public override SyveTra.GigabitSystem.Common.ChipType ChipType
        {
            get
            {
                return _chipType;
            }
        }
#pragma warning restore 1591
        #endregion
        #region 函数
        /// <summary>
        /// 不同芯片配置表特有转换接口
        /// </summary>
        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            // Writes the same driver function value 3 that ChipTBS5367Info.DriverFunction and the
            // TBS5367 auto-set defaults use; no other field of the property is touched.
            scanProperty.DriverFucntion = 3;
        }


        /// <summary>
        /// 创建oe 文件
        /// </summary>
        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            // Returns false without creating any file, whatever name or property is passed.
            return false;
        }

        /// <summary>
        /// 获取6136 smart mode从一个字节转为两个字节后的，第一个smart mode的值
        /// </summary>
        public override Byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            // The screen drive type is ignored; true gives 1 and false gives 0.
            Byte smartMode = 1;
            if(!isSmartMode)
                smartMode = 0;
            return smartMode;
        }

        /// <summary>
        /// 功能：对参数进行特殊处理，以符合芯片设计
        /// </summary>
        /// <param name="scanProperty">扫描参数</param>
        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanProperty)
        {
            return scanProperty;
        }
        #endregion
     }
}
