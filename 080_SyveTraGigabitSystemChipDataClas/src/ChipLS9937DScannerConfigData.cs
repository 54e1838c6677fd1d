/*
 * Registers the LS9937D's scanner configuration through MEF. It reports chip library version 0
 * and, when configuring a scan board, sets DriverFucntion to 0.
 */
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.Common;


namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(ChipScannerConfigDataBase))]
    internal class ChipLS9937DScannerConfigData : ChipLSScannerConfigData
    {
        #region 声明

        private readonly ChipType _chipType;

        public override ChipType ChipType
        {
            get { return _chipType; }
        }

        public override byte ChipLibVersion
        {
            get { return 0; }
        }



        #endregion

        #region 构造函数

        public ChipLS9937DScannerConfigData()
        {
            _chipType = ChipType.Ls9937D;
        }

        #endregion

        /// <summary>
        /// 设置ScanBoardProperty内存数据（扩展版）
        /// </summary>
        /// <param name="scanProperty">给定的内存数据</param>
        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            // Only this field is written; nothing else in scanProperty changes here.
            scanProperty.DriverFucntion = 0;
        }
    }
}
