/*
 * Gives the CX5721 answers to the scanner configuration hooks. The chip type is built once in the
 * constructor and DriverFucntion is forced to 3. No OE table or OE file is produced and no extra
 * write packages are returned. The smart-mode byte follows only the flag, and extend parameters
 * come back unchanged.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipCX5721ScannerConfigData : ChipScannerConfigDataBase
    {
        #region Membership
        private ChipType _chipType;
        #endregion

        #region   Property
        public override ChipType ChipType { get { return _chipType; } }
        #endregion

        #region ctor
        public ChipCX5721ScannerConfigData()
        {
            _chipType = new ChipType(0x0108, false);
        }
        #endregion

        #region public Voids
        /// <summary>
        /// Whatever DriverFucntion the auto-setup defaults placed on the property is overwritten
        /// with 3.
        /// </summary>
        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            //手册描述：当灰度输出芯片为运算型芯片时，此参数设置为2-1/2scan译码模式，2-1/2扫运算模式；当灰度输出芯片为单通道显示型芯片时，此参数设置为1-1/16scan译码模式，1-1/16扫显示模式
            scanProperty.DriverFucntion = 3;
        }

        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            return null;
        }

        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            return false;
        }

        //用于扩展处理，默认返回NULL
        public override System.Collections.Generic.List<SyveTra.GigabitSystem.ChipDataClass.ChipInterface.SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            return null;
        }

        /// <summary>
        /// 在学智能模式 地址模式配置参数，哪怕前面设置了，这里你也要一定写成跟此芯片要求的要求一致 强势覆盖 此芯片CX5721（Brain Board）不强制要求覆盖 20200730
        /// </summary>
        /// <param name="isSmartMode"></param>
        /// <param name="screenType"></param>
        /// <returns></returns>
        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            // Returns 1 for smart mode and 0 otherwise; the screen drive type does not affect the
            // result.
            byte smartMode = 1;
            if (!isSmartMode)
            {
                smartMode = 0;
            }
            return smartMode;      
        }

        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanBoardProperty)
        {
            // The same object is returned with no fields changed.
            return (scanBoardProperty);
        }
        #endregion
    }
}
