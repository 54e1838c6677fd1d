/*
 * Provides the MBI5253NewB chip's scanner configuration hooks and is exported through MEF as a
 * ChipScannerConfigDataBase. ScanBoardPropertyConfigEx fixes the driver function and mirrors the
 * RGBV extension's gamma flag. Both OE table methods hand the property to a new
 * ChipMBI5253NewSYVOTIXFile on each call, and the remaining overrides return constants or pass
 * their input through.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipFile;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(ChipScannerConfigDataBase))]
    public class ChipMBI5253NewBScannerConfigData:ChipScannerConfigDataBase
    {
        ChipType _chipType { get; set; }
        public override ChipType ChipType 
        {
            get
            {
                return _chipType;
            }
        }
        public ChipMBI5253NewBScannerConfigData():base()
        {
            // Sets the private backing property that the ChipType override returns.
            _chipType = ChipType.Chip_MBI5253NewB;
        }

        #region  厂家写入扫描板属性配置

        /// <summary>
        /// 扫描板默认参数控制寄存器属性配置
        /// </summary>
        /// <param name="scanProperty">扫描板参数</param>
        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            // A null property is left alone. Otherwise DriverFucntion becomes 3 and, only for the
            // RGBV extension type, IsSetLowEffectGamma copies IsGammaDllMode.
            if (scanProperty != null)
            {
                scanProperty.DriverFucntion = 3;

                if (scanProperty.ChipPropey is ChipMBI5253NewBRGBVExtendProperty)
                {
                    ChipMBI5253NewBRGBVExtendProperty chipExtendParam = scanProperty.ChipPropey as ChipMBI5253NewBRGBVExtendProperty;
                    scanProperty.IsSetLowEffectGamma = chipExtendParam.IsGammaDllMode;//是否低灰Gamma调节
                }
            }
        }

        #endregion
        #region OE表 随扫描板参数发生变化而重新计算OE表

        /// <summary>
        /// 获取OE表数据
        /// </summary>
        /// <param name="scanBoardProp"></param>
        /// <param name="minOE"></param>
        /// <returns></returns>
        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            ChipMBI5253NewSYVOTIXFile oeFileObj = new ChipMBI5253NewSYVOTIXFile();
            return oeFileObj.GetNewOETableData(scanBoardProp, minOE); ;
        }

        /// <summary>
        /// 生成OE表文件
        /// </summary>
        /// <param name="oefilename"></param>
        /// <param name="scanBoardProp"></param>
        /// <returns></returns>
        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            // ChipMBI5253NewSYVOTIXFile's SaveAsOETableFile returns false without using the file
            // name, so this method returns false.
            ChipMBI5253NewSYVOTIXFile oeFileObj = new ChipMBI5253NewSYVOTIXFile();
            return oeFileObj.SaveAsOETableFile(oefilename, ref scanBoardProp);
        }

        #endregion

        /// <summary>
        /// 写入除接收卡和扫描板参数配置
        /// </summary>
        /// <returns></returns>
        public override List<SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            // Returns null rather than an empty list.
            return null;
        }

        /// <summary>
        /// 获取智能设置使用工作模式
        /// </summary>
        /// <param name="screenType"></param>
        /// <returns></returns>
        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            // Smart mode gives 1 and anything else gives 0; screenType has no effect on the
            // result.
            byte? workMode = 1;

            if (isSmartMode == false)
            {
                workMode = 0;
            }

            return System.Convert.ToByte(workMode);
        }

        /// <summary>
        /// 上位机自动计算扫描板参数默认值
        /// </summary>
        /// <param name="scanProperty"></param>
        /// <returns></returns>
        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanProperty)
        {
            // Returns the same instance unchanged.
            return scanProperty;
        }
    }
}
