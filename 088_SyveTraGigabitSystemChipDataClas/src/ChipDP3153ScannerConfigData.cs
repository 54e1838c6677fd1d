/*
 * Registers DP3153 configuration data for MEF composition as a ChipScannerConfigDataBase export.
 * It applies the base scan-board configuration and then sets the driver function to 3. The
 * OE-table, extra-register and extend-parameter hooks return null, false or the input unchanged,
 * so this chip adds nothing through them. GetSmartMode turns the smart-mode flag into a single
 * bit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(ChipScannerConfigDataBase))]
    public class ChipDP3153ScannerConfigData : ChipScannerConfigDataBase
    {
        private ChipType _chipType;

        public override ChipType ChipType
        {
            get { return _chipType; }
        }

        public override byte ChipLibVersion
        {
            //0：非汇凌非友达芯片 1：汇凌芯片 2：友达芯片
            get { return 0; }
        }

        #region 构造函数
        public ChipDP3153ScannerConfigData()
            : base()
        {
            _chipType = ChipType.eChipTypeDP3153;
        }
        #endregion

        #region override 接口

        #region 指定芯片特有部分信息

        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            // The base configuration runs first, so the driver-function value set after it
            // replaces whatever the base wrote; a null property is left as is.
            base.ScanBoardPropertyConfigEx(ref scanProperty);
            if (null != scanProperty)
            {
                scanProperty.DriverFucntion = 3;
            }
        }

        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            return null;
        }

        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            return false;
        }
        #endregion

        #region 指出芯片其他寄存器的配置
        public override List<SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            return null;
        }
        #endregion

        //clock operation 2 register 修改智能模式对应的数据
        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            // Returns 0x01 when smart mode is on and 0x00 when it is off; screenType is not used.
            return Convert.ToByte(isSmartMode ? 0x01 : 0x00);
        }

        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanBoardProperty)
        {
            // Returns the same instance without changing it.
            return scanBoardProperty;
        }
        #endregion
    }
}
