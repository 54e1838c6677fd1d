/*
 * Scanner configuration for chip type 392 with library version 0. It leaves extended parameters
 * unchanged, provides no OE table, adds one extra write package, and maps the smart-mode flag to a
 * byte.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipMBI5762AScannerConfigData : ChipScannerConfigDataBase
    {
        private readonly ChipType _chipType;

        public override ChipType ChipType => _chipType;

        public override byte ChipLibVersion => 0;

        public ChipMBI5762AScannerConfigData()
        {
            _chipType = new ChipType(392, false);
        }
        /// <summary>
        /// Passes the same reference straight to the base implementation.
        /// </summary>
        public void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            base.ScanBoardPropertyConfigEx(ref scanProperty);
        }
        
        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanProperty)
        {
            return scanProperty;
        }

        /// <summary>
        /// Null signals no OE table, and the file variant below returns false for the same reason.
        /// </summary>
        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            //OE无表格的芯片都能使用这个接口来产生OE值
            return null;
        }

        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            return false;//芯片无OE表格，可不用生成
        }


        /// <summary>
        /// Builds a new one-item list on each call: a single byte 0x01 written at high address
        /// 0x0100 and low address 0x005A, with timeout 1000.
        /// </summary>
        public override List<SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            //特殊IC
            List<SendWriteDataPackages> sendWriteDataPackages = new List<SendWriteDataPackages>
            {
                new SendWriteDataPackages
                {
                    HighAddr = 0x0100,
                    LowAddr = 0x005A,
                    Timeout = 1000,
                    SendData = new byte[] {0x01}
                }
        };
            return sendWriteDataPackages;
        }

        /// <summary>
        /// Returns 1 for smart mode and 0 otherwise, and screenType is not used.
        /// </summary>
        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            return (byte)(isSmartMode ? 0x01 : 0x00);
        }
    }
}
