/*
 * Supplies the AXS6018 auto-set helpers that choose defaults: the scan counts accepted, the
 * default blank time, a new chip extension property, and the step that copies the native library's
 * default configuration and bit order into a scan board property. GetSDKDefConf needs ChipPropey
 * to already hold a ChipAXS6018RGBVExtendProperty, because it casts it and writes to it. It also
 * needs DclkUnitCycle and ScanType to be set first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    partial class ChipAXS6018AutoSetProperty
    {
        private List<ScanType> GetSupportScanType()
        {
            List<int> list = new List<int>();
            // Only the values 1 to 128 that ScanType defines are kept, so a scan count with no
            // enum member is unsupported.
            for (int i = 1; i <= 128; i++)
            {
                list.Add(i);
            }
            List<ScanType> scanTypeList = new List<ScanType>();
            foreach (var value in list)
            {
                //判断定义中，该值对应的枚举中是否存在【用于判断全彩模式】
                if (Enum.IsDefined(typeof(ScanType), value))
                {
                    scanTypeList.Add((ScanType)Enum.Parse(typeof(ScanType), value.ToString()));
                }
            }
            return scanTypeList;
        }

        private int GetDefaultBlinkTime(DecodeType decodeType, ScanType scanType, byte repeatTimes)
        {
            int defaultBT = 25;
            if (CustomTransform.IsSerialDecode(decodeType))
            {
                defaultBT = CustomTransform.GetSerialDecodeDefalutBlankTime(scanType, repeatTimes);
                // For serial decoding the computed blank time is raised to at least 25, so a
                // computed 18 becomes 25.
                defaultBT = Math.Max(defaultBT, 25);//改为25
            }
            return defaultBT;
        }

        private ChipBaseExtendPropey GetChipExtendProperty()
        {
            ChipAXS6018RGBVExtendProperty property = new ChipAXS6018RGBVExtendProperty();
            property.SetChipRegisterDefaultValue();//将默认值抽离出去
            return property;
        }

        /// <summary>
        /// 配置占空比与FPGA原理相同
        /// </summary>
        /// <param name="scanBdProp"></param>
        private void GetSDKDefConf(ScanBoardProperty scanBdProp)
        {
            var result = AxsChip6018Conf.GetDefConf(scanBdProp.DclkUnitCycle, (int)scanBdProp.StandardLedModuleProp.ScanType);

            var extendProperty = scanBdProp.ChipPropey as ChipAXS6018RGBVExtendProperty;
            //结果赋值
            scanBdProp.GrayDepth = (byte)result.BitsCount;
            extendProperty.MultilevelCurrent = result.EnMultiI == 1 ? true : false;
            extendProperty.HighGrayGain = (byte)result.SuperI;
            extendProperty.AdditionalField = (byte)result.ExtFrames;

            if (result.BitsWeight != null)
            {
                ushort[] bitsWeight = new ushort[result.BitsWeight.Length];
                for (int i = 0; i < result.BitsWeight.Length; i++)
                {
                    bitsWeight[i] = (ushort)result.BitsWeight[i];
                }
                extendProperty.WeightValueConfig = bitsWeight;
            }

            // GrayDepth now holds the library's BitsCount, and GetBitsOrder replaces any value
            // outside 12 to 13 with 13.
            var bitOrder = AxsChip6018Conf.GetBitsOrder((int)scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.GrayDepth);
            scanBdProp.SubFields = bitOrder.FrameCount;
            // Entries below FrameCount all get the same bit count and the rest are zeroed;
            // FrameCount 2 with 6 bits gives 6, 6, 0, 0 and so on.
            for (int i = 0; i < scanBdProp.SubFieldPart.Length; i++)
            {
                if (i < bitOrder.FrameCount)
                {
                    scanBdProp.SubFieldPart[i] = (byte)bitOrder.BitsNumOneFrame;
                }
                else
                {
                    scanBdProp.SubFieldPart[i] = 0;
                }
            }
        }
    }
}
