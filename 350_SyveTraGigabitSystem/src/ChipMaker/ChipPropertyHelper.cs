/*
 * Wraps one ScanBoardProperty and exposes its chip-specific ChipPropey through capability
 * interfaces, returning null when ChipPropey does not implement the one asked for. The ChipType
 * constructor and the static helpers build a new property through GetScanBoardProperty, which
 * delegates to ChipDataMaker.GetNewScanBoardProperty. The static helpers cast the whole
 * ScanBoardProperty object, whereas the instance methods cast its ChipPropey.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Common.Chip;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipMaker
{
    public class ChipPropertyHelper
    {
        /// <summary>
        /// Created up front so the ScanBoardProperty constructor has a target to copy into. The
        /// ChipType constructor replaces it outright.
        /// </summary>
        private ScanBoardProperty _scanBoardProperty = new ScanBoardProperty();

        public ChipPropertyHelper(ChipType chipType)
        {
            _scanBoardProperty = GetScanBoardProperty(chipType);
        }

        /// <summary>
        /// Copies only when both StandardLedModuleProp and ChipPropey are set; otherwise the helper
        /// keeps its default-constructed ScanBoardProperty. Passing null throws a
        /// NullReferenceException on the first member access.
        /// </summary>
        public ChipPropertyHelper(ScanBoardProperty scanBoardProperty)
        {
            if (scanBoardProperty.StandardLedModuleProp != null && scanBoardProperty.ChipPropey != null)
            {
                scanBoardProperty.CopyTo(_scanBoardProperty);
            }
        }

        #region 根据芯片类型获取对应的芯片属性接口

        /// <summary>
        /// 根据芯片类型获取芯片属性接口
        /// </summary>
        /// <param name="chipType"></param>
        /// <returns></returns>
        public static IChipInfo GetChipInfoFromChipType(ChipType chipType)
        {
            // The as cast is applied to the returned ScanBoardProperty, not to its ChipPropey, so
            // the result is non-null only if ScanBoardProperty itself implements IChipInfo.
            return GetScanBoardProperty(chipType) as IChipInfo;
        }

        /// <summary>
        /// 根据芯片类型获取芯片属性接口
        /// </summary>
        /// <returns></returns>
        public IChipInfo GetChipInfoFromChipType()
        {
            // Works on the property this helper was built with, so it needs no chip type argument.
            if (_scanBoardProperty.ChipPropey is IChipInfo)
            {
                return _scanBoardProperty.ChipPropey as IChipInfo;
            }
            return null;
        }

        #endregion

        #region 根据芯片类型获取对应的坏点侦测

        /// <summary>
        /// 根据芯片类型获取对应的芯片属性接口
        /// </summary>
        /// <returns></returns>
        public static ISupportPointDetect GetPointDetectChipFromChipType(ChipType chipType)
        {
            // Like the IChipInfo helper, this tests the ScanBoardProperty object itself for
            // ISupportPointDetect.
            return GetScanBoardProperty(chipType) as ISupportPointDetect;
        }

        /// <summary>
        /// 根据芯片类型获取对应的芯片属性接口
        /// </summary>
        /// <returns></returns>
        public ISupportPointDetect GetPointDetectChipFromChipType()
        {
            if (_scanBoardProperty.ChipPropey is ISupportPointDetect)
            {
                return _scanBoardProperty.ChipPropey as ISupportPointDetect;
            }
            return null;
        }
        #endregion

        #region 根据芯片类型获取对应的芯片属性接口

        /// <summary>
        /// 根据芯片类型获取芯片属性接口
        /// </summary>
        /// <param name="chipType"></param>
        /// <returns></returns>
        public static ICurrentGainChip GetCurrentGainChipFromChipType(ChipType chipType)
        {
            // Tests the ScanBoardProperty object itself for ICurrentGainChip, not its ChipPropey.
            return GetScanBoardProperty(chipType) as ICurrentGainChip;
        }

        /// <summary>
        /// 根据芯片类型获取芯片属性接口
        /// </summary>
        /// <returns></returns>
        public ICurrentGainChip GetCurrentGainChipFromChipType()
        {
            if (_scanBoardProperty.ChipPropey is ICurrentGainChip)
            {
                return _scanBoardProperty.ChipPropey as ICurrentGainChip;
            }
            return null;
        }

        #endregion

        #region 生成新的扫描配置属性

        /// <summary>
        /// 根据芯片类型生成新的扫描配置属性
        /// </summary>
        /// <param name="chipType"></param>
        /// <returns></returns>
        public static ScanBoardProperty GetScanBoardProperty(ChipType chipType)
        {
            // Each call returns a new ScanBoardProperty, so changes made to one result do not
            // reach another.
            return ChipDataMaker.GetNewScanBoardProperty(chipType);
        }

        #endregion

        #region 扩展属性相关
        /// <summary>
        /// 芯片的第一组扩展寄存器相关
        /// </summary>
        /// <returns></returns>
        public IFirstGroupRegistor GetFirstGroupRegistor()
        {
            // Yields null for chips whose extend property lacks this register group, so callers
            // must check before use.
            if (_scanBoardProperty.ChipPropey is IFirstGroupRegistor)
            {
                return _scanBoardProperty.ChipPropey as IFirstGroupRegistor;
            }
            return null;
        }

        /// <summary>
        /// 芯片的第二组扩展寄存器相关
        /// </summary>
        /// <returns></returns>
        public ISecondGroupRegistor GetSecondGroupRegistor()
        {
            if (_scanBoardProperty.ChipPropey is ISecondGroupRegistor)
            {
                return _scanBoardProperty.ChipPropey as ISecondGroupRegistor;
            }
            return null;
        }

        /// <summary>
        /// 芯片的第三组扩展寄存器相关
        /// </summary>
        /// <returns></returns>
        public IThirdGroupRegistor GetThirdGroupRegistor()
        {
            if (_scanBoardProperty.ChipPropey is IThirdGroupRegistor)
            {
                return _scanBoardProperty.ChipPropey as IThirdGroupRegistor;
            }
            return null;
        }
        #endregion
    }
}
