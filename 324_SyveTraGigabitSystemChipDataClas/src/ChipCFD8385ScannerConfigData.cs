/*
 * Configuration hooks for C8385 scan-board files. They report the CFD_8385 chip type with library
 * version 0, set four-bit address decoding and a latch delay of 0, map the smart-mode flag to a
 * byte, and return no OE table, no OE file and no extra send packages. UpDataExtendParam asks the
 * chip's own extend property to sync its gray-link registers with the board, but only when the
 * board holds that property type.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 恒流、高辉、PWM芯片C8385扫描板配置文件操作类
    /// </summary>
    public class ChipCFD8385ScannerConfigData : ChipScannerConfigDataBase
    {
        /// <summary>
        /// 芯片类型
        /// </summary>
        private readonly ChipType _chipType;

        /// <summary>
        /// 芯片类型
        /// </summary>
        public override ChipType ChipType { get { return _chipType; } }

        /// <summary>
        /// 额外增加的内部芯片版本，专门用来判断bin文件与数据库匹配问题
        /// </summary>
        public override byte ChipLibVersion { get { return 0; } }
        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipCFD8385ScannerConfigData()
        {
            // The chip type is built once and the same instance is returned on every read.
            _chipType = new ChipType((int)GammaEnum.CFD_8385, false);
        }

        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            //数据库中可以配置的值
            scanProperty.DriverFucntion = (byte)DriverFunctionMode.四位地址译码;
            // LatDelay is always forced to 0, whatever is stored in the database.
            scanProperty.LatDelay = 0;

        }
        

        /// <summary>
        /// 返回一个新的OE表，这个方法已经弃用，使用GetOETableCreateFile方法，指定OE表文件的名称，从OE表文件中读取OE参数
        /// </summary>
        /// <param name="scanBoardProp"></param>
        /// <param name="minOE"></param>
        /// <returns></returns>
        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            return null;
        }

        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            return false;
        }

        /// <summary>
        /// 获取其它发送发送包集合列表（在子场数据包前，子场数据包后，整屏数据后面发送的数据包）
        /// </summary>
        /// <returns>数据包集合</returns>
        public override List<SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            return null;
        }
        /// <summary>
        /// 从数据获取智能模式
        /// </summary>
        /// <param name="isSmartMode"></param>
        /// <param name="screenType"></param>
        /// <returns></returns>
        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            // The screen drive type does not affect the result; only the flag decides between 1
            // and 0.
            return isSmartMode ? (byte)1 : (byte)0;

        }
        /// <summary>
        /// 更新其它系列扫描板属性
        /// </summary>
        /// <param name="scanBoardProperty">扫描板属性</param>
        /// <returns>扫描板属性</returns>
        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanBoardProperty)
        {
            // Boards that are null or hold a different property type are returned unchanged;
            // otherwise the same board object is returned after the sync.
            if (scanBoardProperty !=null&&scanBoardProperty.ChipPropey is ChipCFD8385RGBVExtendProperty)
            {
                var tprorety =
                    (ChipCFD8385RGBVExtendProperty) scanBoardProperty.ChipPropey;
                tprorety.SyncGrayLinkRegisters(scanBoardProperty);
            }
            return scanBoardProperty;
        }
    }
}
