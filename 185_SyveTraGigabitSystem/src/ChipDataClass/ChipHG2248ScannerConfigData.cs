/*
 * Supplies the scanner configuration hooks for chip type 385. It fixes the chip type at
 * construction, writes the 0x0F driver function into ScanBoardProperty and maps the smart-display
 * switch to a status byte. It returns an empty OE table, false from OE file creation, an empty
 * list of extra write packages, and the board passed to UpDataExtendParam as it came.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Description of ChipHG2248ScannerConfigData: 芯片扫描板配置文件类
    /// </summary>
    public class ChipHG2248ScannerConfigData : ChipScannerConfigDataBase
    {
        #region ChipScannerConfigDataBase 重载或实现接口

        private readonly ChipType _chipType;
        /// <summary>
        /// 获取芯片基类
        /// </summary>
        public override ChipType ChipType
        {
            get { return _chipType; }
        }
        #endregion //ChipScannerConfigDataBase 重载或实现接口

        public ChipHG2248ScannerConfigData()
        {
            // Built once, then returned by ChipType on every read; the id 385 matches
            // ChipHG2248Info.
            _chipType = new ChipType(385, false);
        }

        /// <summary>
        /// 配置扩展参数
        /// </summary>
        /// <param name="scanProperty"></param>
        /// <returns></returns>
        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            // 0x0F matches ChipHG2248Info.DriverFunction and the auto-set default.
            scanProperty.DriverFucntion = 0x0F;
        }
       
        /// <summary>
        /// 获取新OE扫描的灰度计算方式
        /// </summary>
        /// <param name="scanBoardProp"></param>
        /// <param name="minOE"></param>
        /// <returns></returns>
        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            return new byte[]{}; //返回一个空的矩阵
        }

        /// <summary>
        /// 获取OE文件，并保存到OE文件
        /// </summary>
        /// <param name="oefilename"></param>
        /// <param name="scanBoardProp">扫描板属性</param>
        /// <returns></returns>
        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            return false;
        }

        /// <summary>
        /// 发送其他写参数数据包
        /// </summary>
        /// <returns></returns>
        public override List<SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            // A new empty list is built on each call, so a caller that adds to it affects no other
            // call.
            List<SendWriteDataPackages> list = new List<SendWriteDataPackages>();
            //HG2248不需要额外发送
            return list;
        }
        /// <summary>
        /// 获取智能显示微动状态位
        /// </summary>
        /// <param name="isSmartMode">智能显示开关</param>
        /// <param name="screenType">屏体类型</param>
        /// <returns>智能显示微动状态位</returns>
        public override Byte GetSmartMode(Boolean isSmartMode, ScreenDriveType screenType)
        {
            // Smart mode on gives 0x03 and off gives 0x00; screenType does not change the result.
            byte b = 0x03;
            if (!isSmartMode)
            {
                b = 0x00;
            }
            return b;
        }

        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanProperty)
        {
            // Returns the same instance unchanged.
            return scanProperty;
        }

    }
}
