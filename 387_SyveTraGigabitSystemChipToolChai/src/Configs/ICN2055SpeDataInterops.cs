/*
 * Registers, for chip id 107 version V1.0, a set of named chip properties, each paired with a
 * setter that writes a value into register fields and a getter that reads it back and converts it.
 * The chip-level setters write through "RGB" and their getters read through "R". The per-channel
 * properties inside the loop use the same channel name for both directions. Most pairs apply an
 * offset, scale, inversion, clamp or split, so the stored register value differs from the property
 * value; each getter undoes the setter's conversion.
 */
using System;
using RalsaTia.Shell;
using SyveTra.ChipToolChainDIP;
using SyveTra.GigabitSystem.Common;

// ReSharper disable InconsistentNaming
namespace SyveTra.GigabitSystem.ChipToolChainML.Configs
{
    public static class ICN2055SpeDataInterops
    {
        public static void Apply(ChipPropertiesInteropConfigs context)
        {
            context.AddRegisterConverters((c) =>
            {
                c.ChipId = 107;
                c.ChipVersion = "V1.0";
                // 扫描模式
                c.AddInteropFunc("params_extendproperty/ScanType",
                    (acc, val) => acc.SetRegisterValue("RGB", 02, 00, 05, val - 1),
                    (acc) => Convert.ToByte(acc.GetRegisterValue("R", 02, 00, 05) + 1));

                // 每秒扫描场数
                c.AddInteropFunc("params_extendproperty/Refresh", (acc, val) =>
                {
                    // Stored one lower than the property value: Refresh 60 writes 59 and reads
                    // back as 60. ScanType above uses the same minus-one mapping.
                    acc.SetRegisterValue("RGB", 03, 00, 06, val - 1);
                },
                (acc) =>
                {
                    byte RefreshNum = Convert.ToByte(acc.GetRegisterValue("R", 03, 00, 06) + 1);
                    return RefreshNum;
                });

                // 多路
                c.AddInteropFunc("params_extendproperty/SubFields", (acc, val) =>
                {
                    // SubFields becomes a divisor of 256, and 1 is stored as 255. For example, 4
                    // writes 64, and a stored 64 reads back as 256/64 = 4. GclkNum writes the same
                    // 07 and 08 fields, so setting either property changes what the other reads.
                    acc.SetRegisterValue("RGB", 07, 00, 07, val == 1 ? 255 : 256 / val);
                    acc.SetRegisterValue("RGB", 08, 00, 07, val == 1 ? 255 : 256 / val);
                }, (acc) =>
                {
                    byte SubFields = Convert.ToByte(acc.GetRegisterValue("R", 07, 00, 07) == 255 ? 1 : 256 / acc.GetRegisterValue("R", 07, 00, 07));
                    return SubFields;
                });

                // GCLK数量
                c.AddInteropFunc("params_extendproperty/GclkNum", (acc, val) =>
                {
                    // GclkNum is stored in quarters: 256 writes 64 and reads back as 64 × 4 = 256.
                    // Because SubFields shares these fields, SubFields 4 reads back as GclkNum
                    // 256.
                    acc.SetRegisterValue("RGB", 07, 00, 07, val / 4);
                    acc.SetRegisterValue("RGB", 08, 00, 07, val / 4);
                }, (acc) =>
                {
                    ushort GclkNum = (ushort)(acc.GetRegisterValue("R", 07, 00, 07) * 4);
                    return GclkNum;
                });

                // 工作模式配置
                c.AddInteropFunc("params_extendproperty/EnergySavingMode", (acc,val) =>
                {
                    // The same value goes to both bits, and the getter reports 1 only when both
                    // bits read 1, otherwise 0.
                    acc.SetRegisterValue("RGB", 19, 02, 02, val);
                    acc.SetRegisterValue("RGB", 19, 04, 04, val);
                }, (acc) =>
                {
                    byte BB2 = Convert.ToByte(acc.GetRegisterValue("R", 19, 02, 02));
                    byte B8B4 = Convert.ToByte(acc.GetRegisterValue("R", 19, 04, 04));
                    ushort IndexOne = BB2 == 1 && B8B4 == 1 ? (ushort)1 : (ushort)0;
                    return IndexOne;
                });

                c.AddInteropFunc("params_extendproperty/GclkFreqP", (acc, val) => acc.SetRegisterValue("RGB", 05, 00, 04, val), (acc) =>
                {
                    // A raw value of 0 or 1 reads back as 1, so this getter never returns 0.
                    ushort gclkFreqP = Convert.ToUInt16(acc.GetRegisterValue("R", 05, 00, 04) > 1 ? acc.GetRegisterValue("R", 05, 00, 04) : 1);
                    return gclkFreqP;
                });

                c.AddInteropFunc("params_extendproperty/GclkFreqM", (acc, val) => acc.SetRegisterValue("RGB", 04, 00, 04, val), (acc) =>
                {
                    // Applies the same floor of 1 as GclkFreqP.
                    ushort gclkFreqM = Convert.ToUInt16(acc.GetRegisterValue("R", 04, 00, 04) > 1 ? acc.GetRegisterValue("R", 04, 00, 04) : 1);
                    return gclkFreqM;
                });

                // Values above 3 are clamped to 3 before storing, and a stored 3 reads back as 4.
                // So writing 3, 4 or 5 all read back as 4, while 0 to 2 read back unchanged.
                c.AddInteropFunc("params_extendproperty/GclkFreqN", (acc, val) => acc.SetRegisterValue("RGB", 06, 00, 01, val > 3 ? 3 : val), (acc) =>
                {
                    ushort gclkFreqN = (ushort)(acc.GetRegisterValue("R", 06, 00, 01) != 3 ? acc.GetRegisterValue("R", 06, 00, 01) : 4);
                    return gclkFreqN;
                });

                // Each property below is registered once per entry in Define.RGBStrArr, and its
                // setter and getter use only that entry's channel name.
                foreach (var itemStr in Define.RGBStrArr)
                {

                    // The scale is inverted: level 0 stores 31 and level 31 stores 0, and the
                    // getter subtracts from 31 again.
                    c.AddInteropFunc($"params_extendproperty/ShadowEliminationLevel{itemStr}",
                        (acc, val) => acc.SetRegisterValue($"{itemStr}", 30, 00, 04, (31 - val)),
                        (acc) =>
                        {
                            byte ShadowEliminationLevel = (byte)(31 - Convert.ToByte(acc.GetRegisterValue($"{itemStr}", 30, 00, 04)));
                            return ShadowEliminationLevel;
                        });

                    c.AddInteropFunc($"params_extendproperty/FineTuningTheFirstSweepDarkCompensationDown{itemStr}",
                       (acc, val) =>
                       {
                           // The value is split across two fields: bits 3–4 go to the field at 24
                           // and bits 0–2 to the field at 25. For 13 (0b01101) that stores 1 and
                           // 5, and the getter rebuilds (1 << 3) + 5 = 13.
                           acc.SetRegisterValue($"{itemStr}", 24, 04, 05, ((val & 0b0000_0001_1000) >> 3));
                           acc.SetRegisterValue($"{itemStr}", 25, 05, 07, (val & 0b0000_0000_0111));
                       },
                       (acc) =>
                       {
                           ushort lowGrayFirstLineDarkCompsentionLevelNeg = (ushort)((Convert.ToByte(acc.GetRegisterValue($"{itemStr}", 24, 04, 05)) << 3) + (Convert.ToByte(acc.GetRegisterValue($"{itemStr}", 25, 05, 07))));
                           return lowGrayFirstLineDarkCompsentionLevelNeg;
                       });

                    // 慢速开通
                    c.AddInteropFunc($"params_extendproperty/SlowlyOpening{itemStr}",
                        (acc, val) => acc.SetRegisterValue($"{itemStr}", 29, 04, 07, val << 2),
                        (acc) =>
                        {
                            // The value is stored shifted left by two and shifted right on read,
                            // so 3 stores 12 and reads back as 3.
                            byte SlowlyOpeningConvert = (byte)(Convert.ToByte(acc.GetRegisterValue($"{itemStr}", 29, 04, 07)) >> 2);
                            return SlowlyOpeningConvert;
                        });

                    // 细调第一行残影补偿开关
                    c.AddInteropFunc($"params_extendproperty/FineTuningTheFirstSweepDarkCompensationEnable{itemStr}",
                        (acc,val) => acc.SetRegisterValue($"{itemStr}", 47, 00, 00, val),
                        (acc) =>
                        {
                            byte FineTuningTheFirstSweepDarkCompensationEnable = Convert.ToByte(acc.GetRegisterValue($"{itemStr}", 47, 00, 00));
                            return FineTuningTheFirstSweepDarkCompensationEnable;
                        });

                    // 恒流源里面的增益
                    c.AddInteropFunc($"params_extendproperty/ChipGain{itemStr}",
                        (acc, val) => { acc.SetRegisterValue($"{itemStr}", 28, 00, 07, CurrentGainMethods.CurrentGainToRegValue(val)); },
                        (acc) =>
                        {
                            // Gain conversion in both directions is left to CurrentGainMethods.
                            ushort ChipGain = CurrentGainMethods.RegValueToCurrentGain(Convert.ToInt32(acc.GetRegisterValue($"{itemStr}", 28, 00, 07)));
                            return ChipGain;
                        });

                }


            });
        }
    }
}
