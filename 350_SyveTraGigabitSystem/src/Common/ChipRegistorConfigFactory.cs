/*
 * Builds a new driver-chip register configuration (a ChipRegistorConfigBase subclass) for a
 * ChipType, either from loose arguments or from a whole ScanBoardProperty. The overloads form a
 * cascade: the board overload falls back to the six-argument overload, which falls back to the
 * five-argument one, which falls back to the two-argument one, and the one-argument overload
 * enters at the six-argument level with fixed defaults. Each level handles only the chips it lists
 * and passes every other chip one level down, so a chip is built by the richest overload that
 * names it. The two-argument overload returns null for any chip that no level names. The board
 * overload has a side effect: when the board has no extended chip property, it creates a default
 * one for most chips and stores it on the board before using it.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 驱动芯片通用参数生成工厂
    /// </summary>
    public static class ChipRegistorConfigFactory
    {
        /// <summary>
        /// 获取驱动芯片默认参数
        /// </summary>
        public static ChipRegistorConfigBase GetChipRegistorConfig(ChipType chip, ScanType scanType)
        {
            // Starts as null and stays null when no branch below matches, so this overload, and
            // every overload that falls back to it, returns null for an unlisted chip. Callers
            // must check the result before using it.
            ChipRegistorConfigBase config = null;

            // MBI5036 is tested by its own if, and the if on the next branch starts a separate
            // chain. MBI5036 matches none of the later tests, so the assignment made here still
            // stands at the return.
            if (chip == ChipType.Chip_MBI5036)
            {
                config = new ChipMBI5036RegistorConfig();
            }
            // From here each branch fills config with a fresh instance. All of them use the
            // parameterless constructor except MBI5050, which takes scanType, and RT5924, which
            // takes a new extended property. Clear-ghost, part count and gains are not set here,
            // so those objects keep whatever defaults their constructors choose.
            if (chip == ChipType.Chip_MY9163)
            {
                config = new ChipMY9163RegistorConfig();
            }
            else if (chip == ChipType.Chip_DM13H)
            {
                config = new ChipDM13HRegistorConfig();
            }
            else if (chip == ChipType.Chip_MBI5042)
            {
                config = new ChipMBI5042RegistorConfig();
            }
            else if (chip == ChipType.Chip_MY9263)
            {
                config = new ChipMY9263RegistorConfig();
            }
            else if (chip == ChipType.Chip_MY9262)
            {
                config = new ChipMY9262RegistorConfig();
            }
            else if (chip == ChipType.Chip_MBI5050)
            {
                // MBI5050 is the only chip in this overload that uses scanType. For every other
                // chip the scanType argument has no effect here.
                config = new ChipMBI5050RegistorConfig(scanType);
            }
            else if (chip == ChipType.Chip_MBI5030)
            {
                config = new ChipMBI5030RegistorConfig();
            }
            else if (chip == ChipType.Chip_P2510)
            {
                config = new ChipP2510RegistorConfig();
            }
            else if (chip == ChipType.Chip_RFT3630)
            {
             // The enum value Chip_RFT3630 is paired with the class ChipRTF3630RegistorConfig. Any
             // new code that tests for this chip has to use these names exactly as written.
             config = new ChipRTF3630RegistorConfig();
            }
            else if (chip == ChipType.Chip_SUM2017)
            {
                config = new ChipSUM2017RegistorConfig();
            }
            else if (chip == ChipType.Chip_ICN2038S)
            {
                // ICN2038S, ICND2046, ICND2047, FM6126, MY9866, MY9866_Common and ICN2038S_Common
                // are built bare here, with no gains. The board overload builds the same classes
                // with an extended property and sets RedGain, GreenGain and BlueGain through
                // object initializers.
                config = new ChipICN2038SRegistorConfig();
            }
            else if (chip == ChipType.Chip_ICND2046)
            {
                // ICND2046 and ICND2047 map to classes named ChipICN2046RegistorConfig and
                // ChipICN2047RegistorConfig. The board overload handles them the same way as
                // ICN2038S.
                config = new ChipICN2046RegistorConfig();
            }
            else if (chip == ChipType.Chip_ICND2047)
            {
                config = new ChipICN2047RegistorConfig();
            }
            else if (chip == ChipType.Chip_FM6126)
            {
                config = new ChipFM6126RegistorConfig();
            }
            else if (chip == ChipType.Chip_MY9866)
            {
                config = new ChipMY9866RegistorConfig();
            }
            else if (chip == ChipType.Chip_MY9866_Common)
            {
                config = new ChipMY9866CommonRegistorConfig();
            }
            else if (chip == ChipType.Chip_ICN2038S_Common)
            {
                config = new ChipICN2038S_CommonRegistorConfig();
            }
            else if (chip == ChipType.Chip_MBI5166)
            {
                // MBI5166, MBI5266, the MBI5124 and MBI5125 variants, FM6182 and SM16017S also
                // appear in the six-argument overload. That overload returns before falling back,
                // so these parameterless versions are reached only by calling this overload
                // directly or through the five-argument one.
                config = new ChipMBI5166RegistorConfig();
            }
            else if (chip == ChipType.Chip_MBI5266)
            {
                config = new ChipMBI5266RegistorConfig();
            }
            else if (chip == ChipType.Chip_MBI5124)
            {
                config = new ChipMBI5124RegistorConfig();
            }
            else if (chip == ChipType.Chip_MBI5125)
            {
                config = new ChipMBI5125RegistorConfig();
            }
            else if (chip == ChipType.Chip_FM6182)
            {
                config = new ChipFM6182RegistorConfig();
            }
            else if (chip == ChipType.Chip_SM16017S)
            {
                config = new ChipSM16017SRegistorConfig();
            }
            else if (chip == ChipType.Chip_MBI5124A)
            {
                config = new ChipMBI5124ARegistorConfig();
            }
            else if (chip == ChipType.Chip_MBI5124New)
            {
                config = new ChipMBI5124NewRegistorConfig();
            }
            else if (chip == ChipType.Chip_MBI5125A)
            {
                config = new ChipMBI5125ARegistorConfig();
            }
            else if (chip == ChipType.Chip_SUM2030)
            {
                // SUM2030, SUM2130, MY9268 and SUM2032 are caught earlier by the five-argument and
                // six-argument overloads with a scan type and part count. This parameterless form
                // is built only when this overload is called directly.
                config = new ChipSUM2030RegistorConfig();
            }
            else if (chip == ChipType.Chip_SUM2130)
            {
                config = new ChipSUM2130RegistorConfig();
            }
            else if (chip == ChipType.Chip_SUM2018)
            {
                config = new ChipSUM2018RegistorConfig();
            }
            else if (chip == ChipType.Chip_MBI5034)
            {
                config = new ChipMBI5034RegistorConfig();
            }            
            else if (chip == ChipType.Chip_MBI5122)
            {
                config = new ChipMBI5122RegistorConfig();
            }
            else if (chip == ChipType.Chip_MBI5040)
            {
                config = new ChipMBI5040RegistorConfig();
            }
            else if (chip == ChipType.Chip_IT1505)
            {
                config = new ChipIT1505RegistorConfig();
            }
            else if (chip == ChipType.Chip_MY9268)
            {
                config = new ChipMY9268RegistorConfig();
            }
            else if (chip == ChipType.Chip_MBI5224)
            {
                config = new ChipMBI5224RegistorConfig();
            }
            else if (chip == ChipType.Chip_MBI5039)
            {
                config = new ChipMBI5039RegistorConfig();
            }
            else if (chip == ChipType.Chip_MBI5037)
            {
                config = new ChipMBI5037RegistorConfig();
            }
            else if (chip == ChipType.Chip_SUM2032)
            {
                config = new ChipSUM2032RegistorConfig();
            }
            else if (chip == ChipType.Chip_RT5924)
            {
                // RT5924 receives a freshly constructed ChipRT5924ExtendProperty that nothing else
                // keeps a reference to. In contrast, the board overload either passes the board's
                // own property or stores the new one on the board first.
                config = new ChipRT5924RegistorConfig(new ChipRT5924ExtendProperty());
            }
            else if (chip == ChipType.Chip_MY9373)
            {
                config = new ChipMY9373RegistorConfig();
            }
            else if (chip == ChipType.Chip_GW6808)
            {
                config = new ChipGW6808RegistorConfig();
            }

            // May be null. See the note at the declaration of config.
            return config;

        }

        /// <summary>
        /// 获取驱动芯片参数
        /// </summary>
        public static ChipRegistorConfigBase GetChipRegistorConfig(ChipType chip, ScanType scanType,int partNumPerRef, ChipCfgCurrentRisingTime curRisingTime, ChipCfgCurrentRange curRange)
        {
            // Adds the chips that need a scan type and part count per reference: SUM2030, SUM2130,
            // MY9268, SCL8060, MBI5051, MBI5052, MBI5053, MY9266, MY9269 and SUM2032. In this
            // overload the clear-ghost argument is always the literal true. The six-argument
            // overload lists all of these except SCL8060, so when it is the caller its own
            // isClearGhost wins and only SCL8060 gets here from it.
            if (chip == ChipType.Chip_SUM2030)
            {
                return new ChipSUM2030RegistorConfig(scanType, partNumPerRef, true);
            }
            else if (chip == ChipType.Chip_SUM2130)
            {
                return new ChipSUM2130RegistorConfig(scanType, partNumPerRef, true);
            }
            else if (chip == ChipType.Chip_MY9268)
            {
                return new ChipMY9268RegistorConfig(scanType, partNumPerRef, true);
            }
            else if (chip == ChipType.Chip_SCL8060)
            {
                // SCL8060 is the only branch in the whole cascade that reads curRisingTime and
                // curRange. It takes no part count. Because the six-argument overload has no
                // SCL8060 case, the board's CurrentRisingTime and CurrentRange reach this
                // constructor through the fallback chain.
                return new ChipSCL8060RegistorConfig(scanType, curRisingTime, curRange);

            }
            else if (chip == ChipType.Chip_MBI5051)
            {
                // MBI5051, MBI5052 and MBI5053 share one constructor shape: scan type, part count,
                // clear ghost. The board overload has no case for them, so board calls reach the
                // six-argument overload, where SubFields arrives as partNumPerRef.
                return new ChipMBI5051RegistorConfig(scanType, partNumPerRef, true);
            }
            else if (chip == ChipType.Chip_MBI5052)
            {
                return new ChipMBI5052RegistorConfig(scanType, partNumPerRef, true);
            }
            else if (chip == ChipType.Chip_MBI5053)
            {
                return new ChipMBI5053RegistorConfig(scanType, partNumPerRef, true);
            }
            else if (chip == ChipType.Chip_MY9266)
            {
                // All three colour channels get DriverCurrentSpeedType.Slow here. The board
                // overload instead passes RedSpeedType, GreenSpeedType and BlueSpeedType.
                return new ChipMY9266RegistorConfig(scanType, partNumPerRef, true, DriverCurrentSpeedType.Slow, DriverCurrentSpeedType.Slow, DriverCurrentSpeedType.Slow);

            }
            else if (chip == ChipType.Chip_MY9269)
            {
                // MY9269 gets the same three fixed Slow speeds as MY9266 above.
                return new ChipMY9269RegistorConfig(scanType, partNumPerRef, true, DriverCurrentSpeedType.Slow, DriverCurrentSpeedType.Slow, DriverCurrentSpeedType.Slow);

            }
            else if (chip == ChipType.Chip_SUM2032)
            {
                // The trailing false fills the slot where the board overload passes
                // IsOpenProtection, so on this path that flag is always off.
                return new ChipSUM2032RegistorConfig(scanType, partNumPerRef, true, false);

            }
            else
            {
                // Falls back to the two-argument overload, which drops partNumPerRef,
                // curRisingTime and curRange. For example, MBI5036 with any part count gives the
                // same object as GetChipRegistorConfig(Chip_MBI5036, scanType).
                return GetChipRegistorConfig(chip, scanType);
            }

        }

        /// <summary>
        /// 获取
        /// </summary>
        public static ChipRegistorConfigBase GetChipRegistorConfig(ChipType chip, ScanType scanType, int partNumPerRef, ChipCfgCurrentRisingTime curRisingTime, ChipCfgCurrentRange curRange, bool isClearGhost)
        {
            // Same dispatch with an explicit isClearGhost. Chips that also appear in the
            // five-argument overload are repeated here so that the caller's isClearGhost is used
            // instead of the true fixed there. Extended properties are always newly constructed
            // defaults, and literals stand in for the board-only settings: 14 for gray depth,
            // false for the star/swip-point flag, Theater or Street for the operating mode.
            if (chip == ChipType.Chip_SUM2030)
            {
                return new ChipSUM2030RegistorConfig(scanType, partNumPerRef, isClearGhost);
            }
            else if (chip == ChipType.Chip_SUM2130)
            {
                return new ChipSUM2130RegistorConfig(scanType, partNumPerRef, isClearGhost);
            }
            else if (chip == ChipType.Chip_MY9268)
            {
                return new ChipMY9268RegistorConfig(scanType, partNumPerRef, isClearGhost);
            }
            else if (chip == ChipType.Chip_MBI5043)
            {
                // MBI5043 ignores scanType, partNumPerRef and isClearGhost here. It is always
                // built in Street mode, while the board overload takes the mode from
                // OperatingMode.
                return new ChipMBI5043RegistorConfig(new Chip5043RGBVExtendPropey(), ChipOperatingMode.Street);
            }
            else if (chip == ChipType.Chip_MBI5051)
            {
                return new ChipMBI5051RegistorConfig(scanType, partNumPerRef, isClearGhost);
            }
            else if (chip == ChipType.Chip_MBI5052)
            {
                return new ChipMBI5052RegistorConfig(scanType, partNumPerRef, isClearGhost);
            }
            else if (chip == ChipType.Chip_MBI5053)
            {
                return new ChipMBI5053RegistorConfig(scanType, partNumPerRef, isClearGhost);
            }
            else if (chip == ChipType.Chip_MBI5152)
            {
                // The four Chip5152ExtendProperty arguments sit in the slots that the board
                // overload fills with RedProperty, GreenProperty, BlueProperty and VRedProperty.
                // Each channel gets its own default object rather than one shared instance.
                return new ChipMBI5152RegistorConfig(scanType, partNumPerRef, isClearGhost,
                    new Chip5152ExtendProperty(), new Chip5152ExtendProperty(),
                    new Chip5152ExtendProperty(), new Chip5152ExtendProperty());
            }
            else if (chip == ChipType.Chip_SM16158)
            {
                // The literal 4 fills the slot where the board overload passes RefNumPerVs.
                return new ChipSM16158RegistorConfig(scanType, partNumPerRef, 4, isClearGhost, new ChipSM16158ExtendProperty());
            }

            else if (chip == ChipType.Chip_TLC5929)
            {
                return new ChipTLC5929RegistorConfig(new ChipTLC5929ExtendProperty());
            }
            else if (chip == ChipType.Chip_SM16027)
            {
                return new ChipSM16027RegistorConfig(isClearGhost, new ChipSM16027ExtendProperty());
            }
            else if (chip == ChipType.Chip_MY9862)
            {
                return new ChipMY9862RegistorConfig(new ChipMY9862RGBExtendProperty());
            }
            else if (chip == ChipType.Chip_MY9862A)
            {
                return new ChipMY9862ARegistorConfig(new ChipMY9862RGBExtendProperty());
            }
            else if (chip == ChipType.Chip_SM16207S)
            {
                return new ChipSM16207SRegistorConfig(new ChipSM16207SExtendProperty(), isClearGhost);
            }
            else if ((chip == ChipType.Chip_SM16237) || (chip == ChipType.Chip_SM16237P))
            {
                // SM16237 and SM16237P share one class. The actual chip value is passed in so the
                // constructor can tell the two variants apart. The third argument is false on
                // every path in this file, the board overload included.
                return new ChipSM16237RegistorConfig(chip, scanType, false, isClearGhost, new ChipSM16237ExtendProperty());
            }
            else if ((chip == ChipType.Chip_SM16227) || (chip == ChipType.Chip_SM16227P))
            {
                return new ChipSM16227RegistorConfig(chip, scanType, false, isClearGhost, new ChipSM16227ExtendProperty());
            }
            else if (chip == ChipType.Chip_MBI5153)
            {
                // The false after scanType is the slot where the board overload passes
                // IsStarSwipPoint. MBI5252, MBI5155 and SM16159 use the same layout below.
                return new ChipMBI5153RegistorConfig(scanType, false, partNumPerRef, isClearGhost,
                    new Chip5153ExtendProperty(), new Chip5153ExtendProperty(),
                    new Chip5153ExtendProperty(),new Chip5153ExtendProperty());
            }
            else if (chip == ChipType.Chip_MBI5051B)
            {
                // MBI5051B uses a separate class with a single RGBV extended property, unlike
                // MBI5051, which has no extended property in any overload.
                return new ChipMBI5051BRegistorConifg(scanType, partNumPerRef, isClearGhost, new Chip5051BRGBVExtendPropey());
            }
            else if (chip == ChipType.Chip_MBI5353)
            {
                // The 14 is the gray-depth slot; the board overload passes GrayDepth in the same
                // position. MBI5354, MY9348, MY9748, MBI5253, MBI5253B, ICN2053, ICN2050 and
                // ICN2163 get the same default.
                return new ChipMBI5353RegistorConfig(scanType, 14, partNumPerRef, isClearGhost, new Chip5353RGBVExtendPropey());
            }
            else if (chip == ChipType.Chip_MBI5354)
            {
                return new ChipMBI5354RegistorConfig(scanType, 14, partNumPerRef, isClearGhost, new Chip5354RGBVExtendPropey());
            }
            else if (chip == ChipType.Chip_MY9348)
            {
                return new ChipMY9348RegistorConfig(scanType, 14, partNumPerRef, isClearGhost, new Chip9348RGBVExtendPropey());
            }
            else if (chip == ChipType.Chip_MY9748)
            {
                return new ChipMY9748RegistorConfig(scanType, 14, partNumPerRef, isClearGhost, new Chip9748RGBVExtendPropey());
            }
            else if (chip == ChipType.Chip_MBI5252)
            {
                return new ChipMBI5252RegistorConfig(scanType, false, partNumPerRef, isClearGhost,
                    new Chip5153ExtendProperty(), new Chip5153ExtendProperty(),
                    new Chip5153ExtendProperty(), new Chip5153ExtendProperty());
            }
            else if (chip == ChipType.Chip_MBI5253)
            {
                // MBI5253 and MBI5253B differ only in class and extended-property type. Both take
                // gray depth before part count.
                return new ChipMBI5253RegistorConfig(scanType, 14, partNumPerRef, isClearGhost, new Chip5253RGBExtendPropety());
            }
            else if (chip == ChipType.Chip_MBI5359)
            {
                // MBI5359 is given an empty new ScanBoardProperty in place of a real board.
                // Whatever it reads from that board comes from the defaults of ScanBoardProperty.
                return new ChipMBI5359RegistorConfig(new Chip5359RGBExtendProperty(), new ScanBoardProperty());
            }
            else if (chip == ChipType.Chip_MBI5253B)
            {
                return new ChipMBI5253BRegistorConfig(scanType, 14, partNumPerRef, isClearGhost, new Chip5253BRGBExtendPropety());
            }
            else if (chip == ChipType.Chip_ICN2053)
            {
                // ICN2053 and ICN2050 share Chip2053ExtendPropety. No gains are set here. The
                // board overload sets all four gains, cast to ushort.
                return new ChipICN2053RegistorConfig(scanType, 14, partNumPerRef, isClearGhost, new Chip2053ExtendPropety());
            }
            else if (chip == ChipType.Chip_ICN2050)
            {
                return new ChipICN2050RegistorConfig(scanType, 14, partNumPerRef, isClearGhost, new Chip2053ExtendPropety());
            }
            else if (chip == ChipType.Chip_MBI5155)
            {
                return new ChipMBI5155RegistorConfig(scanType, false, partNumPerRef, isClearGhost,
               new Chip5155ExtendProperty(), new Chip5155ExtendProperty(),
               new Chip5155ExtendProperty(), new Chip5155ExtendProperty());
            }
            else if (chip == ChipType.Chip_MBI5151)
            {
                // MBI5151 reuses the MBI5152 per-channel property type but takes no
                // star/swip-point flag.
                return new ChipMBI5151RegistorConfig(scanType, partNumPerRef, isClearGhost, new Chip5152ExtendProperty(), new Chip5152ExtendProperty(), new Chip5152ExtendProperty(), new Chip5152ExtendProperty());
            }
            else if (chip == ChipType.Chip_TLC5958)
            {
                return new ChipTLC5958RegistorConfig(scanType, new ChipTLC5958ExtendProperty());
            }
            else if (chip == ChipType.Chip_UCS9812)
            {
                // The enum value Chip_UCS9812 is paired with the class ChipUSC9812RegistorConfig.
                // It takes no arguments on any path.
                return new ChipUSC9812RegistorConfig();
            }
            else if (chip == ChipType.Chip_SM16188B)
            {
                return new ChipSM16188BRegistorConfig();
            }
            else if (chip == ChipType.Chip_TLC59581)
            {
                return new ChipTLC59581RegistorConfig(scanType, new ChipTLC59581ExtendProperty());
            }
            else if (chip == ChipType.Chip_MY9221)
            {
                // The 8 and 5 occupy the slots that the board overload fills with GrayDepth and
                // GCLKRate. MY9231 below uses 12 and 5 with the same property type.
                return new ChipMY9221RegistorConfig(8, 5, new ChipMY9221ExtendProperty());
            }
            else if (chip == ChipType.Chip_MY9266)
            {
                return new ChipMY9266RegistorConfig(scanType, partNumPerRef, isClearGhost,  
                    DriverCurrentSpeedType.Slow, DriverCurrentSpeedType.Slow, DriverCurrentSpeedType.Slow);
            }
            else if (chip == ChipType.Chip_MBI5042B)
            {
                // The false is the slot for IsLowAshOptimization in the board overload. MBI5045
                // below has the same slot.
                return new ChipMBI5042BRegistorConfig(isClearGhost, false); 
            }
            else if (chip == ChipType.Chip_SM16136)
            {
                // SM16136 gets four separate default channel properties. The final false is the
                // slot for IsOpenClearBlankLine. This chip takes no scan type or clear-ghost flag.
                return new ChipSM16136RegistorConfig(new ChipSM16136ExtendProperty(), new ChipSM16136ExtendProperty(), new ChipSM16136ExtendProperty(), new ChipSM16136ExtendProperty(), false);
            }
            else if (chip == ChipType.Chip_MY9269)
            {
                return new ChipMY9269RegistorConfig(scanType, partNumPerRef, isClearGhost, DriverCurrentSpeedType.Slow, DriverCurrentSpeedType.Slow, DriverCurrentSpeedType.Slow);
            }
            else if (chip == ChipType.Chip_MBI5045)
            {
                // MBI5045, MBI5041B and MBIA043 default to Theater mode, while MBI5043 above
                // defaults to Street. In the board overload all four read OperatingMode instead.
                return new ChipMBI5045RegistorConfig(isClearGhost, false, ChipOperatingMode.Theater);
            }
            else if (chip == ChipType.Chip_MBI5041B)
            {
                return new ChipMBI5041BRegistorConfig(isClearGhost, ChipOperatingMode.Theater);
            }
            else if (chip == ChipType.Chip_MBIA043)
            {
                return new ChipMBIA043RegistorConfig(isClearGhost, ChipOperatingMode.Theater);
            }
            else if (chip == ChipType.Chip_SUM2032)
            {
                return new ChipSUM2032RegistorConfig(scanType, partNumPerRef, isClearGhost, false);
            }
            else if (chip == ChipType.Chip_MBI6030)
            {
                // The 768 and 0 sit where the board overload passes ShiftUnitNum and GCLKRate.
                // MBI6023 takes only the first one, also 768. Neither chip uses scanType or
                // isClearGhost.
                return new ChipMBI6030RegistorConfig(768, 0);
            }
            else if (chip == ChipType.Chip_MBI6023)
            {
                return new ChipMBI6023RegistorConfig(768);
            }
            else if (chip == ChipType.Chip_SUM2028)
            {
                return new ChipSUM2028RegistorConfig(new Chip2028RGBVExtendPropey(), isClearGhost);
            }
            else if (chip == ChipType.Chip_MBI5124)
            {
                // From here to MBI5266, each chip takes an extended property plus clear ghost.
                // MBI5124, MBI5124A and MBI5124New share Chip5124RGBVExtendPropey. MBI5125 and
                // MBI5125A share Chip5125RGBVExtendPropey. MBI5166 and MBI5266 share
                // Chip5166RGBVExtendPropey.
                return new ChipMBI5124RegistorConfig(new Chip5124RGBVExtendPropey(), isClearGhost);
            }
            else if (chip == ChipType.Chip_MBI5125)
            {
                return new ChipMBI5125RegistorConfig(new Chip5125RGBVExtendPropey(), isClearGhost);
            }
            else if (chip == ChipType.Chip_FM6182)
            {
                return new ChipFM6182RegistorConfig(new ChipFM6182RGBVExtendPropey(), isClearGhost);
            }
            else if (chip == ChipType.Chip_SM16017S)
            {
                return new ChipSM16017SRegistorConfig(new ChipSM16017SExtendProperty(), isClearGhost);
            }
            else if (chip == ChipType.Chip_MBI5124A)
            {
                return new ChipMBI5124ARegistorConfig(new Chip5124RGBVExtendPropey(), isClearGhost);
            }
            else if (chip == ChipType.Chip_MBI5124New)
            {
                return new ChipMBI5124NewRegistorConfig(new Chip5124RGBVExtendPropey(), isClearGhost);
            }
            else if (chip == ChipType.Chip_MBI5125A)
            {
                return new ChipMBI5125ARegistorConfig(new Chip5125RGBVExtendPropey(), isClearGhost);
            }
            else if (chip == ChipType.Chip_MY9262)
            {
                // MY9262 and MBI5042 take only a flag. The false here is IsOpenClearBlankLine in
                // the board overload, and neither chip uses isClearGhost.
                return new ChipMY9262RegistorConfig(false);
            }
            else if (chip == ChipType.Chip_MBI5042)
            {
                return new ChipMBI5042RegistorConfig(false);
            }
            else if (chip == ChipType.Chip_MY9263)
            {
                // MY9263 is built without a property here, but the board overload passes a
                // Chip9263RGBVExtendPropey. The two paths therefore use different constructors.
                return new ChipMY9263RegistorConfig();
            }
            else if (chip == ChipType.Chip_MBI5166)
            {
                return new ChipMBI5166RegistorConfig(new Chip5166RGBVExtendPropey(), isClearGhost);
            }
            else if (chip == ChipType.Chip_MBI5266)
            {
                return new ChipMBI5266RegistorConfig(new Chip5166RGBVExtendPropey(), isClearGhost);
            }
            else if (chip == ChipType.Chip_MY9366)
            {
                // MY9366 takes scan type and part count but no clear-ghost flag. The SUM2033
                // family below has the same shape.
                return new ChipMY9366RegistorConfig(scanType, partNumPerRef, new ChipMY9366ExtendProperty());
            }
            else if (chip == ChipType.Chip_MBI5038)
            {
                return new ChipMBI5038RegistorConfig(new ChipMBI5038RGBExtendProperty());
            }
            else if (chip == ChipType.Chip_SM16159)
            {
                return new ChipSM16159RegistorConfig(scanType, false, partNumPerRef, isClearGhost,
                    new Chip16159RGBExtendProperty());
            }
            else if (chip == ChipType.Chip_SM16169S)
            {
                // SM16169S takes part count before the 14 for gray depth, the reverse of MBI5353.
                // This matches the board overload, which passes SubFields then GrayDepth for this
                // chip.
                return new ChipSM16169sRegistorConfig(scanType, partNumPerRef, 14, new Chip16169sRGBExtendProperty());
            }
            else if (chip == ChipType.Chip_SUM2017T)
            {
                return new ChipSUM2017TRegistorConfig(isClearGhost, new ChipSUM2017TExtendProperty());
            }
            else if (chip == ChipType.Chip_SUM2117)
            {
                return new ChipSUM2117RegistorConfig(isClearGhost, new ChipSUM2117ExtendProperty());
            }
            else if (chip == ChipType.Chip_SUM2017TD)
            {
                return new ChipSUM2017TDRegistorConfig(isClearGhost, new ChipSUM2017TDExtendProperty());
            }
            else if (chip == ChipType.Chip_SUM2033)
            {
                // SUM2033, SUM2131, SUM2035 and SUM2135 all take ChipSUM2033ExtendProperty, so one
                // property type configures four classes.
                return new ChipSUM2033RegistorConfig(scanType, partNumPerRef, new ChipSUM2033ExtendProperty());
            }
            else if (chip == ChipType.Chip_SUM2131)
            {
                return new ChipSUM2131RegistorConfig(scanType, partNumPerRef, new ChipSUM2033ExtendProperty());
            }
            else if (chip == ChipType.Chip_SUM2035)
            {
                return new ChipSUM2035RegistorConfig(scanType, partNumPerRef, new ChipSUM2033ExtendProperty());
            }
            else if (chip == ChipType.Chip_SUM2135)
            {
                return new ChipSUM2135RegistorConfig(scanType, partNumPerRef, new ChipSUM2033ExtendProperty());
            }
            else if (chip == ChipType.Chip_MY9231)
            {
                return new ChipMY9231RegistorConfig(12, 5, new ChipMY9221ExtendProperty());
            }
            else if (chip == ChipType.Chip_TLC5948A)
            {
                return new ChipTLC5948ARegistorConfig(isClearGhost, new ChipTLC5948AExtendProperty());
            }
            else if (chip == ChipType.Chip_ISA2020)
            {
                // The enum value Chip_ISA2020 maps to the class Chip2020RegistorConfig.
                return new Chip2020RegistorConfig(new Chip2020ExtendProperty());
            }
            else if (chip == ChipType.Chip_VOD5153 || chip == ChipType.Chip_ICND2163)
            {
                // VOD5153 and ICND2163 build the same class, ChipICN2163RegistorConfig. Nothing
                // passes the chip value, so the resulting objects look the same for either chip.
                return new ChipICN2163RegistorConfig(scanType, 14, partNumPerRef, isClearGhost, new Chip2163ExtendPropety());
            }
            else if (chip == ChipType.Chip_SM16359)
            {
                return new ChipSM16359RegistorConfig(scanType, false, partNumPerRef, isClearGhost, new ChipSM16359RGBVExtendProperty());
            }
            else
            {
               // Falls back to the five-argument overload, where isClearGhost is dropped. There
               // SCL8060 picks up curRisingTime and curRange, and any other chip falls on to the
               // two-argument overload or becomes null.
               return GetChipRegistorConfig(chip, scanType, partNumPerRef, curRisingTime, curRange);
            }

        }

        /// <summary>
        /// 获取驱动芯片参数
        /// </summary>
        public static ChipRegistorConfigBase GetChipRegistorConfig(ScanBoardProperty scanBdProp)
        {
            // Requires StandardLedModuleProp to be non-null, because the chip type and scan type
            // come from it. SubFields serves as the part count per reference everywhere in this
            // overload.
            var chip = scanBdProp.StandardLedModuleProp.DriverChipType;

            // If the board already carries an extended property, it is cast with as to the type
            // the chip expects and passed to the constructor. A property of another type becomes
            // null after the cast.
            if (scanBdProp.ChipPropey != null)
            {
                if (chip == ChipType.Chip_MY9266)
                {
                    // MY9266 and MY9269 never touch ChipPropey. They use the board's per-channel
                    // speed types, while the loose-argument overloads fix all three speeds to
                    // Slow.
                    return new ChipMY9266RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.SubFields, scanBdProp.IsClearGhost, scanBdProp.RedSpeedType, scanBdProp.GreenSpeedType, scanBdProp.BlueSpeedType);

                }
                else if (chip == ChipType.Chip_TLC5929)
                {
                    // The board's own property object is handed over. When ChipPropey holds some
                    // other type, the constructor receives null.
                    return new ChipTLC5929RegistorConfig(scanBdProp.ChipPropey as ChipTLC5929ExtendProperty);
                }
                else if (chip == ChipType.Chip_MY9862)
                {
                    return new ChipMY9862RegistorConfig(scanBdProp.ChipPropey as ChipMY9862RGBExtendProperty);
                }
                else if (chip == ChipType.Chip_MY9862A)
                {
                    return new ChipMY9862ARegistorConfig(scanBdProp.ChipPropey as ChipMY9862RGBExtendProperty);
                }
                else if (chip == ChipType.Chip_SM16207S)
                {
                    return new ChipSM16207SRegistorConfig(scanBdProp.ChipPropey as ChipSM16207SExtendProperty, scanBdProp.IsClearGhost);
                }
                else if ((chip == ChipType.Chip_SM16237) || (chip == ChipType.Chip_SM16237P))
                {
                    // DriverChipType is the same value as chip, so the constructor can distinguish
                    // SM16237 from SM16237P.
                    return new ChipSM16237RegistorConfig(scanBdProp.StandardLedModuleProp.DriverChipType,
                       scanBdProp.StandardLedModuleProp.ScanType, false, scanBdProp.IsClearGhost, scanBdProp.ChipPropey as
                        ChipSM16237ExtendProperty);
                }
                else if ((chip == ChipType.Chip_SM16227) || (chip == ChipType.Chip_SM16227P))
                {
                    return new ChipSM16227RegistorConfig(scanBdProp.StandardLedModuleProp.DriverChipType,
                       scanBdProp.StandardLedModuleProp.ScanType, false, scanBdProp.IsClearGhost, scanBdProp.ChipPropey as
                        ChipSM16227ExtendProperty);
                }
                else if (chip == ChipType.Chip_MY9269)
                {
                    return new ChipMY9269RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.SubFields, scanBdProp.IsClearGhost, scanBdProp.RedSpeedType, scanBdProp.GreenSpeedType, scanBdProp.BlueSpeedType);
                }
                else if (chip == ChipType.Chip_MBI5152)
                {
                    // Here chipProp is dereferenced before the constructor runs. The property must
                    // therefore be a Chip5152RGBVExtendPropey; any other type makes the as cast
                    // yield null, and reading RedProperty then throws NullReferenceException. The
                    // same rule holds for MBI5153, MBI5252, SM16136 and MBI5151 below.
                    var chipProp= scanBdProp.ChipPropey as Chip5152RGBVExtendPropey;
                    return new ChipMBI5152RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.SubFields, scanBdProp.IsClearGhost,
                        chipProp.RedProperty,
                            chipProp.GreenProperty,
                            chipProp.BlueProperty,
                            chipProp.VRedProperty);
                }
                else if (chip == ChipType.Chip_MBI5038)
                {
                    return new ChipMBI5038RegistorConfig(scanBdProp.ChipPropey as ChipMBI5038RGBExtendProperty);
                }
                else if (chip == ChipType.Chip_SM16158)
                {
                    // RefNumPerVs fills the slot that is the literal 4 in the six-argument
                    // overload.
                    return new ChipSM16158RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.SubFields, scanBdProp.RefNumPerVs, scanBdProp.IsClearGhost, scanBdProp.ChipPropey as ChipSM16158ExtendProperty);
                }
                else if (chip == ChipType.Chip_MBI5153)
                {
                    var chipProp = scanBdProp.ChipPropey as Chip5153RGBVExtendPropey;
                    // IsStarSwipPoint fills the flag slot that the loose-argument overloads set to
                    // false.
                    return new ChipMBI5153RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.IsStarSwipPoint,
                        scanBdProp.SubFields, scanBdProp.IsClearGhost,
                        chipProp.RedProperty,
                            chipProp.GreenProperty,
                            chipProp.BlueProperty,
                            chipProp.VRedProperty);
                }
                else if (chip == ChipType.Chip_MBI5253)
                {
                    var chipProp = scanBdProp.ChipPropey as Chip5253RGBExtendPropety;
                    // GrayDepth replaces the default 14, so a board whose GrayDepth is 16 yields a
                    // config built with 16.
                    return new ChipMBI5253RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType,scanBdProp.GrayDepth, scanBdProp.SubFields, scanBdProp.IsClearGhost, chipProp);
                }
                else if (chip == ChipType.Chip_MBI5253B)
                {
                    var chipProp = scanBdProp.ChipPropey as Chip5253BRGBExtendPropety;
                    return new ChipMBI5253BRegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, 
                        scanBdProp.GrayDepth, scanBdProp.SubFields, scanBdProp.IsClearGhost, chipProp);
                }
                else if (chip == ChipType.Chip_MBI5359)
                {
                    // MBI5359 gets the board object itself as its second argument, so the
                    // constructor can read any board field.
                    return new ChipMBI5359RegistorConfig(scanBdProp.ChipPropey as Chip5359RGBExtendProperty, scanBdProp);
                }
                else if (chip == ChipType.Chip_ICN2053)
                {
                    var chipProp = scanBdProp.ChipPropey as Chip2053ExtendPropety;
                    // Object-initializer assignments run after the constructor, so these gains
                    // replace any gain values the constructor set. ICN2053, ICN2050 and ICN2163
                    // cast the board gains to ushort and also set VRedGain.
                    return new ChipICN2053RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.GrayDepth, scanBdProp.SubFields, scanBdProp.IsClearGhost,chipProp)
                    {
                        RedGain = (ushort)scanBdProp.RedGain,
                        GreenGain = (ushort)scanBdProp.GreenGain,
                        BlueGain = (ushort)scanBdProp.BlueGain, 
                        VRedGain = (ushort)scanBdProp.VRedGain,
                    };
                }
                else if (chip == ChipType.Chip_ICN2050)
                {
                    var chipProp = scanBdProp.ChipPropey as Chip2053ExtendPropety;
                    return new ChipICN2050RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.GrayDepth, scanBdProp.SubFields, scanBdProp.IsClearGhost, chipProp)
                    {
                        RedGain = (ushort)scanBdProp.RedGain,
                        GreenGain = (ushort)scanBdProp.GreenGain,
                        BlueGain = (ushort)scanBdProp.BlueGain, 
                        VRedGain = (ushort)scanBdProp.VRedGain,
                    };
                }
                else if (chip == ChipType.Chip_ICND2055)
                {
                    var chipProp = scanBdProp.ChipPropey as ChipICND2055RGBVExtendProperty;
                    // ICND2055 and ICN2065 cast all four gains, including VRedGain, to byte
                    // instead of ushort.
                    return new ChipICND2055RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.GrayDepth, scanBdProp.SubFields, scanBdProp.IsClearGhost, chipProp)
                    {
                        RedGain = (byte)scanBdProp.RedGain,
                        GreenGain = (byte)scanBdProp.GreenGain,
                        BlueGain = (byte)scanBdProp.BlueGain,
                        VRedGain = (byte)scanBdProp.VRedGain,
                    };
                }
                else if (chip == ChipType.Chip_ICN2065)
                {
                    var chipProp = scanBdProp.ChipPropey as ChipICN2065RGBVExtendProperty;
                    return new ChipICN2065RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.GrayDepth, scanBdProp.SubFields, scanBdProp.IsClearGhost, chipProp)
                    {
                        RedGain = (byte)scanBdProp.RedGain,
                        GreenGain = (byte)scanBdProp.GreenGain,
                        BlueGain = (byte)scanBdProp.BlueGain,
                        VRedGain = (byte)scanBdProp.VRedGain,
                    };
                }
                else if (chip == ChipType.Chip_MBI5353)
                {
                    return new ChipMBI5353RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.GrayDepth, scanBdProp.SubFields,
                        scanBdProp.IsClearGhost, scanBdProp.ChipPropey as Chip5353RGBVExtendPropey);
                }
                else if (chip == ChipType.Chip_MBI5354)
                {
                    return new ChipMBI5354RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.GrayDepth, scanBdProp.SubFields,
                        scanBdProp.IsClearGhost, scanBdProp.ChipPropey as Chip5354RGBVExtendPropey);
                }
                else if (chip == ChipType.Chip_MY9348)
                {
                    return new ChipMY9348RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.GrayDepth, scanBdProp.SubFields,
                        scanBdProp.IsClearGhost, scanBdProp.ChipPropey as Chip9348RGBVExtendPropey);
                }
                else if (chip == ChipType.Chip_MY9748)
                {
                    return new ChipMY9748RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.GrayDepth,
                        scanBdProp.SubFields,
                        scanBdProp.IsClearGhost, scanBdProp.ChipPropey as Chip9748RGBVExtendPropey);
                }
                else if (chip == ChipType.Chip_MBI5051B)
                {
                    return new ChipMBI5051BRegistorConifg(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.SubFields, scanBdProp.IsClearGhost, scanBdProp.ChipPropey as Chip5051BRGBVExtendPropey);
                }
                else if (chip == ChipType.Chip_MBI5252)
                {
                    var chipProp = scanBdProp.ChipPropey as Chip5153RGBVExtendPropey;
                    return new ChipMBI5252RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.IsStarSwipPoint, scanBdProp.SubFields, scanBdProp.IsClearGhost,
                        chipProp.RedProperty,
                            chipProp.GreenProperty,
                            chipProp.BlueProperty,
                            chipProp.VRedProperty);
                }
                else if (chip == ChipType.Chip_MBI5155)
                {
                    Chip5155RGBVExtendPropey chipProp;
                    // MBI5155 is the only chip that accepts a property of another type. When
                    // ChipPropey is not a Chip5155RGBVExtendPropey, a new one is created and
                    // CopyTo is called on the board's property with it as the target.
                    if (scanBdProp.ChipPropey is Chip5155RGBVExtendPropey==false)
                    {
                        chipProp = new Chip5155RGBVExtendPropey();
                        // The new object stays local: it is not stored back on scanBdProp, so the
                        // board still holds its original property after this call.
                        scanBdProp.ChipPropey.CopyTo(chipProp);
                    }
                    else
                    {
                         // When the type already matches, the board's own property is used
                         // directly.
                         chipProp = scanBdProp.ChipPropey as Chip5155RGBVExtendPropey;
                    }

                    return new ChipMBI5155RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.IsStarSwipPoint, scanBdProp.SubFields, scanBdProp.IsClearGhost,
                        chipProp.RedProperty,
                            chipProp.GreenProperty,
                            chipProp.BlueProperty,
                            chipProp.VRedProperty);
                }
                else if (chip == ChipType.Chip_SM16136)
                {
                    // Same as-cast rule as MBI5152: a property of another type leaves disProp
                    // null, and reading RedProperty throws.
                    var disProp = scanBdProp.ChipPropey as ChipSM16136RGBExtendProperty;
                    return new ChipSM16136RegistorConfig(disProp.RedProperty,
                                                           disProp.GreenProperty,
                                                          disProp.BlueProperty,
                                                          disProp.VRedProperty, scanBdProp.IsOpenClearBlankLine);
                }
                else if (chip == ChipType.Chip_MBI5151)
                {
                    var chipProp = scanBdProp.ChipPropey as Chip5152RGBVExtendPropey;
                    return new ChipMBI5151RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.SubFields, scanBdProp.IsClearGhost,
                        chipProp.RedProperty,
                            chipProp.GreenProperty,
                            chipProp.BlueProperty,
                            chipProp.VRedProperty);
                }
                else if (chip == ChipType.Chip_MY9221)
                {
                    // MY9221 takes gray depth and clock rate from the board instead of the 8 and 5
                    // defaults used elsewhere.
                    return new ChipMY9221RegistorConfig(scanBdProp.GrayDepth, scanBdProp.GCLKRate, scanBdProp.ChipPropey as ChipMY9221ExtendProperty);
                }
                else if (chip == ChipType.Chip_MBI6030)
                {
                    // MBI6030 and MBI6023 ignore the extended property entirely and use
                    // ShiftUnitNum in place of 768.
                    return new ChipMBI6030RegistorConfig(scanBdProp.ShiftUnitNum, scanBdProp.GCLKRate);
                }
                else if (chip == ChipType.Chip_MBI6023)
                {
                    return new ChipMBI6023RegistorConfig(scanBdProp.ShiftUnitNum);
                }
                else if (chip == ChipType.Chip_SUM2030)
                {
                    return new ChipSUM2030RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.SubFields, scanBdProp.IsClearGhost, scanBdProp.ChipPropey as ChipSUM2030ExtendProperty);
                }
                else if (chip == ChipType.Chip_SUM2130)
                {
                    return new ChipSUM2130RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.SubFields, scanBdProp.IsClearGhost, scanBdProp.ChipPropey as ChipSUM2030ExtendProperty);
                }
                else if (chip == ChipType.Chip_TLC5958)
                {
                    return new ChipTLC5958RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.ChipPropey as ChipTLC5958ExtendProperty);
                }
                else if (chip == ChipType.Chip_GW6808)
                {
                    // GW6808 is handled only when a property exists. With a null ChipPropey it
                    // falls through to the two-argument overload, which returns a parameterless
                    // GW6808 config.
                    return new ChipGW6808RegistorConfig(scanBdProp.ChipPropey as ChipGW6808ExtendProperty);
                }
                else if (chip == ChipType.Chip_UCS9812)
                {
                    // UCS9812 and SM16188B ignore the board completely. The null chain builds the
                    // same objects.
                    return new ChipUSC9812RegistorConfig();
                }
                else if (chip == ChipType.Chip_SM16188B)
                {
                    return new ChipSM16188BRegistorConfig();
                }
                else if (chip == ChipType.Chip_TLC59581)
                {
                    return new ChipTLC59581RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.ChipPropey as ChipTLC59581ExtendProperty);
                }

                else if (chip == ChipType.Chip_SUM2017)
                {
                    // SUM2017 takes only the clear-ghost flag. No extended property is read or
                    // created for it on either chain.
                    return new ChipSUM2017RegistorConfig(scanBdProp.IsClearGhost);
                }
                else if (chip == ChipType.Chip_SUM2032)
                {
                    // IsOpenProtection fills the slot that the loose-argument overloads set to
                    // false.
                    return new ChipSUM2032RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.SubFields, scanBdProp.IsClearGhost, scanBdProp.ChipPropey as ChipSUM2032ExtendProperty
                         , scanBdProp.IsOpenProtection);
                }
                else if (chip == ChipType.Chip_MBI5043)
                {
                    // OperatingMode comes from the board here, in place of the Street default of
                    // the six-argument overload.
                    return new ChipMBI5043RegistorConfig(
                        scanBdProp.ChipPropey as Chip5043RGBVExtendPropey, scanBdProp.OperatingMode);
                }
                else if (chip == ChipType.Chip_RT5924)
                {
                    return new ChipRT5924RegistorConfig(scanBdProp.ChipPropey as ChipRT5924ExtendProperty);
                }
               
                else if (chip == ChipType.Chip_MBI5041B)
                {
                    return new ChipMBI5041BRegistorConfig(scanBdProp.IsClearGhost, scanBdProp.OperatingMode);
                }
                else if (chip == ChipType.Chip_MBIA043)
                {
                    return new ChipMBIA043RegistorConfig(scanBdProp.IsClearGhost, scanBdProp.OperatingMode);
                }
                else if (chip == ChipType.Chip_MBI5042B)
                {
                    // IsLowAshOptimization replaces the false default. MBI5045 below also takes
                    // OperatingMode.
                    return new ChipMBI5042BRegistorConfig(scanBdProp.IsClearGhost, scanBdProp.IsLowAshOptimization);
                }
                else if (chip == ChipType.Chip_MBI5045)
                {
                    return new ChipMBI5045RegistorConfig(scanBdProp.IsClearGhost, scanBdProp.IsLowAshOptimization, scanBdProp.OperatingMode);
                }
                else if (chip == ChipType.Chip_SUM2028)
                {
                    return new ChipSUM2028RegistorConfig(scanBdProp.ChipPropey as Chip2028RGBVExtendPropey, scanBdProp.IsClearGhost);
                }
                else if (chip == ChipType.Chip_MBI5124)
                {
                    return new ChipMBI5124RegistorConfig(scanBdProp.ChipPropey as Chip5124RGBVExtendPropey, scanBdProp.IsClearGhost);
                }
                else if (chip == ChipType.Chip_MBI5125)
                {
                    return new ChipMBI5125RegistorConfig(scanBdProp.ChipPropey as Chip5125RGBVExtendPropey, scanBdProp.IsClearGhost);
                }
                else if (chip == ChipType.Chip_SM16017S)
                {
                    return new ChipSM16017SRegistorConfig(scanBdProp.ChipPropey as ChipSM16017SExtendProperty, scanBdProp.IsClearGhost);
                }
                else if (chip == ChipType.Chip_MBI5124A)
                {
                    return new ChipMBI5124ARegistorConfig(scanBdProp.ChipPropey as Chip5124RGBVExtendPropey, scanBdProp.IsClearGhost);
                }
                else if (chip == ChipType.Chip_MBI5124New)
                {
                    return new ChipMBI5124NewRegistorConfig(scanBdProp.ChipPropey as Chip5124RGBVExtendPropey, scanBdProp.IsClearGhost);
                }
                else if (chip == ChipType.Chip_MBI5125A)
                {
                    return new ChipMBI5125ARegistorConfig(scanBdProp.ChipPropey as Chip5125RGBVExtendPropey, scanBdProp.IsClearGhost);
                }
                else if (chip == ChipType.Chip_FM6182)
                {
                    return new ChipFM6182RegistorConfig(scanBdProp.ChipPropey as ChipFM6182RGBVExtendPropey, scanBdProp.IsClearGhost);
                }
                else if (chip == ChipType.Chip_MY9262)
                {
                    // MY9262 and MBI5042 take only IsOpenClearBlankLine. A property present on the
                    // board is ignored for them.
                    return new ChipMY9262RegistorConfig(scanBdProp.IsOpenClearBlankLine);
                }
                else if (chip == ChipType.Chip_MBI5166)
                {
                    return new ChipMBI5166RegistorConfig(scanBdProp.ChipPropey as Chip5166RGBVExtendPropey, scanBdProp.IsClearGhost);
                }
                else if (chip == ChipType.Chip_MBI5266)
                {
                    return new ChipMBI5266RegistorConfig(scanBdProp.ChipPropey as Chip5166RGBVExtendPropey, scanBdProp.IsClearGhost);
                }
                else if (chip == ChipType.Chip_MBI5042)
                {
                    return new ChipMBI5042RegistorConfig(scanBdProp.IsOpenClearBlankLine);
                }
                else if (chip == ChipType.Chip_MY9263)
                {
                    // MY9263 takes a Chip9263RGBVExtendPropey only on the board path. The
                    // loose-argument overloads use its parameterless constructor.
                    return new ChipMY9263RegistorConfig(scanBdProp.ChipPropey as Chip9263RGBVExtendPropey);
                }
                else if (chip == ChipType.Chip_MY9366)
                {
                    return new ChipMY9366RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.SubFields, scanBdProp.ChipPropey as ChipMY9366ExtendProperty);
                }
                else if (chip == ChipType.Chip_SM16027)
                {
                    return new ChipSM16027RegistorConfig(scanBdProp.IsClearGhost, scanBdProp.ChipPropey as ChipSM16027ExtendProperty);
                }
                else if (chip == ChipType.Chip_SM16159)
                {
                    var chipProp = scanBdProp.ChipPropey as Chip16159RGBExtendProperty;

                    return new ChipSM16159RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.IsStarSwipPoint, scanBdProp.SubFields, scanBdProp.IsClearGhost, chipProp);
                }
                else if (chip == ChipType.Chip_SM16169S)
                {
                    var chipProp = scanBdProp.ChipPropey as Chip16169sRGBExtendProperty;
                    // Order is scan type, SubFields, then GrayDepth, the reverse of the
                    // gray-depth-first order used by MBI5353 and ICN2053.
                    return new ChipSM16169sRegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.SubFields, scanBdProp.GrayDepth,chipProp);
                }
                else if (chip == ChipType.Chip_SUM2017T)
                {
                    return new ChipSUM2017TRegistorConfig(scanBdProp.IsClearGhost, scanBdProp.ChipPropey as ChipSUM2017TExtendProperty);
                }
                else if (chip == ChipType.Chip_SUM2117)
                {
                    return new ChipSUM2117RegistorConfig(scanBdProp.IsClearGhost, scanBdProp.ChipPropey as ChipSUM2117ExtendProperty);
                }
                else if (chip == ChipType.Chip_SUM2017TD)
                {
                    return new ChipSUM2017TDRegistorConfig(scanBdProp.IsClearGhost, scanBdProp.ChipPropey as ChipSUM2017TDExtendProperty);
                }
                else if (chip == ChipType.Chip_ISA2020)
                {
                    return new Chip2020RegistorConfig(scanBdProp.ChipPropey as Chip2020ExtendProperty);
                }
                else if (chip == ChipType.Chip_IT1505)
                {
                    // IT1505 takes ShiftUnitNum plus its property. The loose-argument overloads
                    // reach only its parameterless constructor in the two-argument overload.
                    return new ChipIT1505RegistorConfig(scanBdProp.ShiftUnitNum, scanBdProp.ChipPropey as ChipIT1505ExtendProperty);
                }
                else if (chip == ChipType.Chip_SUM2033)
                {
                    return new ChipSUM2033RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType,scanBdProp.SubFields, scanBdProp.ChipPropey as ChipSUM2033ExtendProperty);
                }
                else if (chip == ChipType.Chip_SUM2131)
                {
                   return new ChipSUM2131RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.SubFields, scanBdProp.ChipPropey as ChipSUM2033ExtendProperty);
                }
                else if (chip == ChipType.Chip_SUM2035)
                {
                    return new ChipSUM2035RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.SubFields, scanBdProp.ChipPropey as ChipSUM2033ExtendProperty);
                }
                else if (chip == ChipType.Chip_SUM2135)
                {
                    return new ChipSUM2135RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.SubFields, scanBdProp.ChipPropey as ChipSUM2033ExtendProperty);
                }
                else if (chip == ChipType.Chip_MY9231)
                {
                    return new ChipMY9231RegistorConfig(scanBdProp.GrayDepth, scanBdProp.GCLKRate, scanBdProp.ChipPropey as ChipMY9221ExtendProperty);
                }
                else if (chip == ChipType.Chip_TLC5948A)
                {
                    return new ChipTLC5948ARegistorConfig(scanBdProp.IsClearGhost, scanBdProp.ChipPropey as ChipTLC5948AExtendProperty);
                }
                else if (chip == ChipType.Chip_ICN2038S)
                {
                    // The ICN2038S family, FM6126 and the MY9866 variants set three byte gains and
                    // no VRedGain. ICN2038S, ICND2046, ICND2047 and ICN2038S_Common all read
                    // ChipICN2038SExtendProperty.
                    return new ChipICN2038SRegistorConfig(scanBdProp.IsClearGhost, scanBdProp.ChipPropey as ChipICN2038SExtendProperty)
                    {
                        RedGain = (byte)scanBdProp.RedGain,
                        GreenGain = (byte)scanBdProp.GreenGain,
                        BlueGain = (byte)scanBdProp.BlueGain,
                    };
                }
                else if (chip == ChipType.Chip_ICND2046)
                {
                    return new ChipICN2046RegistorConfig(scanBdProp.IsClearGhost, scanBdProp.ChipPropey as ChipICN2038SExtendProperty)
                    {
                        RedGain = (byte)scanBdProp.RedGain,
                        GreenGain = (byte)scanBdProp.GreenGain,
                        BlueGain = (byte)scanBdProp.BlueGain,
                    };

                }
                else if (chip == ChipType.Chip_ICND2047)
                {
                    return new ChipICN2047RegistorConfig(scanBdProp.IsClearGhost, scanBdProp.ChipPropey as ChipICN2038SExtendProperty)
                    {
                        RedGain = (byte)scanBdProp.RedGain,
                        GreenGain = (byte)scanBdProp.GreenGain,
                        BlueGain = (byte)scanBdProp.BlueGain,
                    };
                }
                else if (chip == ChipType.Chip_FM6126)
                {
                    return new ChipFM6126RegistorConfig(scanBdProp.IsClearGhost, scanBdProp.ChipPropey as ChipFM6126ExtendProperty)
                    {
                        RedGain = (byte)scanBdProp.RedGain,
                        GreenGain = (byte)scanBdProp.GreenGain,
                        BlueGain = (byte)scanBdProp.BlueGain,
                    };
                }
                else if (chip == ChipType.Chip_MY9866)
                {
                    return new ChipMY9866RegistorConfig(scanBdProp.IsClearGhost, scanBdProp.ChipPropey as ChipMY9866ExtendProperty)
                    {
                        RedGain = (byte)scanBdProp.RedGain,
                        GreenGain = (byte)scanBdProp.GreenGain,
                        BlueGain = (byte)scanBdProp.BlueGain,
                    };
                }
                else if (chip == ChipType.Chip_MY9866_Common)
                {
                    return new ChipMY9866CommonRegistorConfig(scanBdProp.IsClearGhost, scanBdProp.ChipPropey as ChipMY9866ExtendProperty)
                    {
                        RedGain = (byte)scanBdProp.RedGain,
                        GreenGain = (byte)scanBdProp.GreenGain,
                        BlueGain = (byte)scanBdProp.BlueGain,
                    };
                }
                else if (chip == ChipType.Chip_ICN2038S_Common)
                {
                    return new ChipICN2038S_CommonRegistorConfig(scanBdProp.IsClearGhost, scanBdProp.ChipPropey as ChipICN2038SExtendProperty)
                    {
                        RedGain = (byte)scanBdProp.RedGain,
                        GreenGain = (byte)scanBdProp.GreenGain,
                        BlueGain = (byte)scanBdProp.BlueGain,
                    };
                }
                else if (chip == ChipType.Chip_MY9373)
                {
                    // MY9373 is configured with a property only here. With a null ChipPropey it
                    // falls back to the parameterless constructor in the two-argument overload,
                    // with no gains set.
                    return new ChipMY9373RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.IsStarSwipPoint, scanBdProp.SubFields,
                        scanBdProp.IsClearGhost, scanBdProp.ChipPropey as Chip9373ExtendPropety)
                    {
                        RedGain = (byte)scanBdProp.RedGain,
                        GreenGain = (byte)scanBdProp.GreenGain,
                        BlueGain = (byte)scanBdProp.BlueGain,
                    };
                }
                else if (chip == ChipType.Chip_VOD5153 || chip == ChipType.Chip_ICND2163)
                {
                    var chipProp = scanBdProp.ChipPropey as Chip2163ExtendPropety;
                    // VOD5153 and ICND2163 share this branch and class, as in the six-argument
                    // overload.
                    return new ChipICN2163RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.GrayDepth, scanBdProp.SubFields, scanBdProp.IsClearGhost, chipProp)
                    {
                        RedGain = (ushort)scanBdProp.RedGain,
                        GreenGain = (ushort)scanBdProp.GreenGain,
                        BlueGain = (ushort)scanBdProp.BlueGain,
                        VRedGain = (ushort)scanBdProp.VRedGain,
                    };
                }
                else if (chip == ChipType.Chip_SM16359)
                {
                    // SM16359 sets three byte gains and no VRedGain.
                    return new ChipSM16359RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.IsStarSwipPoint,
                        scanBdProp.SubFields, scanBdProp.IsClearGhost, scanBdProp.ChipPropey as ChipSM16359RGBVExtendProperty)
                    {
                        RedGain = (byte)scanBdProp.RedGain,
                        GreenGain = (byte)scanBdProp.GreenGain,
                        BlueGain = (byte)scanBdProp.BlueGain,
                    };
                }
                else
                {
                    // Chips without a case in this chain go down the cascade with the board's
                    // SubFields, CurrentRisingTime, CurrentRange and IsClearGhost. For example,
                    // SCL8060 reaches the five-argument overload, and MBI5036 ends at the
                    // two-argument one.
                    return GetChipRegistorConfig(chip, scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.SubFields,
                        scanBdProp.CurrentRisingTime, scanBdProp.CurrentRange, scanBdProp.IsClearGhost);
                }
            }
            else
            {
                // With no property on the board, most branches create a default property, store it
                // in ChipPropey, and then read it back. After one call, the board holds a property
                // of the right type, so the next call with an unchanged chip takes the non-null
                // chain.
                if (chip == ChipType.Chip_MY9266)
                {
                    // MY9266 creates no property, so ChipPropey stays null. MY9269, MBI6030,
                    // MBI6023, UCS9812, SM16188B, SUM2017, MBI5041B, MBIA043, MBI5042B, MBI5045,
                    // MY9262 and MBI5042 also leave it null.
                    return new ChipMY9266RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.SubFields, scanBdProp.IsClearGhost, scanBdProp.RedSpeedType, scanBdProp.GreenSpeedType, scanBdProp.BlueSpeedType);
                }
                else if (chip == ChipType.Chip_TLC5929)
                {
                    // The assignment is made first so that the board and the new config are built
                    // from the property the board now holds. Later edits by the caller then act on
                    // that same board property.
                    scanBdProp.ChipPropey = new ChipTLC5929ExtendProperty();

                    return new ChipTLC5929RegistorConfig(scanBdProp.ChipPropey as ChipTLC5929ExtendProperty);
                }
                else if (chip == ChipType.Chip_MY9862)
                {
                    scanBdProp.ChipPropey = new ChipMY9862RGBExtendProperty();
                    return new ChipMY9862RegistorConfig(scanBdProp.ChipPropey as ChipMY9862RGBExtendProperty);
                }
                else if (chip == ChipType.Chip_MY9862A)
                {
                    scanBdProp.ChipPropey =new ChipMY9862RGBExtendProperty();
                    return new ChipMY9862ARegistorConfig(scanBdProp.ChipPropey as ChipMY9862RGBExtendProperty);
                }
                else if (chip == ChipType.Chip_SM16207S)
                {
                    scanBdProp.ChipPropey = new ChipSM16207SExtendProperty();
                    return new ChipSM16207SRegistorConfig(scanBdProp.ChipPropey as ChipSM16207SExtendProperty, scanBdProp.IsClearGhost);
                }
                else if ((chip == ChipType.Chip_SM16237) || (chip == ChipType.Chip_SM16237P))
                {
                    scanBdProp.ChipPropey = new ChipSM16237ExtendProperty();
                    return new ChipSM16237RegistorConfig(scanBdProp.StandardLedModuleProp.DriverChipType, 
                       scanBdProp.StandardLedModuleProp.ScanType, false,scanBdProp.IsClearGhost, scanBdProp.ChipPropey as 
                        ChipSM16237ExtendProperty);
                }
                else if ((chip == ChipType.Chip_SM16227) || (chip == ChipType.Chip_SM16227P))
                {
                    scanBdProp.ChipPropey = new ChipSM16227ExtendProperty();
                    return new ChipSM16227RegistorConfig(scanBdProp.StandardLedModuleProp.DriverChipType,
                       scanBdProp.StandardLedModuleProp.ScanType, false, scanBdProp.IsClearGhost, scanBdProp.ChipPropey as
                        ChipSM16227ExtendProperty);
                }
                else if (chip == ChipType.Chip_MY9269)
                {
                    return new ChipMY9269RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.SubFields, scanBdProp.IsClearGhost, scanBdProp.RedSpeedType, scanBdProp.GreenSpeedType, scanBdProp.BlueSpeedType);
                }
                else if (chip == ChipType.Chip_MBI5152)
                {
                    scanBdProp.ChipPropey = new Chip5152RGBVExtendPropey();
                    // chipProp is read back from ChipPropey, so the channel properties passed
                    // below are those of the default object just assigned.
                    var chipProp = scanBdProp.ChipPropey as Chip5152RGBVExtendPropey;

                    return new ChipMBI5152RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.SubFields, scanBdProp.IsClearGhost,
                        chipProp.RedProperty,
                            chipProp.GreenProperty,
                            chipProp.BlueProperty,
                            chipProp.VRedProperty);
                }
                else if (chip == ChipType.Chip_MBI5038)
                {
                    scanBdProp.ChipPropey = new ChipMBI5038RGBExtendProperty();
                    return new ChipMBI5038RegistorConfig(scanBdProp.ChipPropey as ChipMBI5038RGBExtendProperty);
                }
                else if (chip == ChipType.Chip_SM16158)
                {
                    scanBdProp.ChipPropey = new ChipSM16158ExtendProperty();
                    // SM16158 still takes RefNumPerVs from the board on this path; only the
                    // property is defaulted.
                    return new ChipSM16158RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.SubFields, scanBdProp.RefNumPerVs, scanBdProp.IsClearGhost, scanBdProp.ChipPropey as ChipSM16158ExtendProperty);
                }
                else if (chip == ChipType.Chip_MBI5153)
                {
                    scanBdProp.ChipPropey = new Chip5153RGBVExtendPropey();
                    var chipProp = scanBdProp.ChipPropey as Chip5153RGBVExtendPropey;
                    return new ChipMBI5153RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.IsStarSwipPoint,
                        scanBdProp.SubFields, scanBdProp.IsClearGhost,
                        chipProp.RedProperty,
                            chipProp.GreenProperty,
                            chipProp.BlueProperty,
                            chipProp.VRedProperty);
                }
                else if (chip == ChipType.Chip_MBI5253)
                {
                    scanBdProp.ChipPropey = new Chip5253RGBExtendPropety();
                    var chipProp = scanBdProp.ChipPropey as Chip5253RGBExtendPropety;
                    return new ChipMBI5253RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.GrayDepth,
                        scanBdProp.SubFields, scanBdProp.IsClearGhost, chipProp);
                }
                else if (chip == ChipType.Chip_MBI5253B)
                {
                    scanBdProp.ChipPropey = new Chip5253BRGBExtendPropety();
                    var chipProp = scanBdProp.ChipPropey as Chip5253BRGBExtendPropety;
                    return new ChipMBI5253BRegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.GrayDepth,
                        scanBdProp.SubFields, scanBdProp.IsClearGhost, chipProp);
                }
                else if (chip == ChipType.Chip_MBI5359)
                {
                    scanBdProp.ChipPropey = new Chip5359RGBExtendProperty();
                    // MBI5359 receives both the new default property and the board, which now
                    // holds that property.
                    return new ChipMBI5359RegistorConfig(scanBdProp.ChipPropey as Chip5359RGBExtendProperty, scanBdProp);
                }
                else if (chip == ChipType.Chip_ICN2053)
                {
                    scanBdProp.ChipPropey = new Chip2053ExtendPropety();
                    var chipProp = scanBdProp.ChipPropey as Chip2053ExtendPropety;
                    // The gains come from the board even though the property is new, so a board's
                    // RedGain of 200 still reaches the config as 200.
                    return new ChipICN2053RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.GrayDepth, scanBdProp.SubFields, scanBdProp.IsClearGhost, chipProp)
                    {
                        RedGain = (ushort)scanBdProp.RedGain,
                        GreenGain = (ushort)scanBdProp.GreenGain,
                        BlueGain = (ushort)scanBdProp.BlueGain, 
                        VRedGain = (ushort)scanBdProp.VRedGain,
                    };
                }
                else if (chip == ChipType.Chip_ICND2055)
                {
                    // ICND2055 and ICN2065 store their property here. Once ChipPropey is set, later
                    // calls read it back through the non-null chain.
                    scanBdProp.ChipPropey = new ChipICND2055RGBVExtendProperty();
                    var chipProp = scanBdProp.ChipPropey as ChipICND2055RGBVExtendProperty;
                    return new ChipICND2055RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.GrayDepth, scanBdProp.SubFields, scanBdProp.IsClearGhost, chipProp)
                    {
                        RedGain = (byte)scanBdProp.RedGain,
                        GreenGain = (byte)scanBdProp.GreenGain,
                        BlueGain = (byte)scanBdProp.BlueGain,
                        VRedGain = (byte)scanBdProp.VRedGain,
                    };
                }
                else if (chip == ChipType.Chip_ICN2065)
                {
                    // ICN2065 stores its own property type, separate from the ICND2055 type above.
                    scanBdProp.ChipPropey = new ChipICN2065RGBVExtendProperty();
                    var chipProp = scanBdProp.ChipPropey as ChipICN2065RGBVExtendProperty;
                    return new ChipICN2065RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.GrayDepth, scanBdProp.SubFields, scanBdProp.IsClearGhost, chipProp)
                    {
                        RedGain = (byte)scanBdProp.RedGain,
                        GreenGain = (byte)scanBdProp.GreenGain,
                        BlueGain = (byte)scanBdProp.BlueGain, 
                        VRedGain = (byte)scanBdProp.VRedGain,
                    };
                }
                else if (chip == ChipType.Chip_ICN2050)
                {
                    // ICN2050 stores the same property type as ICN2053, so switching the board
                    // between these two chips keeps the stored property usable.
                    scanBdProp.ChipPropey = new Chip2053ExtendPropety();
                    var chipProp = scanBdProp.ChipPropey as Chip2053ExtendPropety;
                    return new ChipICN2050RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.GrayDepth, scanBdProp.SubFields, scanBdProp.IsClearGhost, chipProp)
                    {
                        RedGain = (ushort)scanBdProp.RedGain,
                        GreenGain = (ushort)scanBdProp.GreenGain,
                        BlueGain = (ushort)scanBdProp.BlueGain, 
                        VRedGain = (ushort)scanBdProp.VRedGain,
                    };
                }
                else if (chip == ChipType.Chip_MBI5353)
                {
                    scanBdProp.ChipPropey = new Chip5353RGBVExtendPropey();
                    return new ChipMBI5353RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.GrayDepth, scanBdProp.SubFields, 
                        scanBdProp.IsClearGhost, scanBdProp.ChipPropey as Chip5353RGBVExtendPropey);
                }
                else if (chip == ChipType.Chip_MBI5354)
                {
                    scanBdProp.ChipPropey = new Chip5354RGBVExtendPropey();
                    return new ChipMBI5354RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.GrayDepth, scanBdProp.SubFields,
                        scanBdProp.IsClearGhost, scanBdProp.ChipPropey as Chip5354RGBVExtendPropey);
                }
                else if (chip == ChipType.Chip_MY9348)
                {
                    scanBdProp.ChipPropey = new Chip9348RGBVExtendPropey();
                    return new ChipMY9348RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.GrayDepth, scanBdProp.SubFields,
                        scanBdProp.IsClearGhost, scanBdProp.ChipPropey as Chip9348RGBVExtendPropey);
                }
                else if (chip == ChipType.Chip_MY9748)
                {
                    scanBdProp.ChipPropey = new Chip9748RGBVExtendPropey();
                    return new ChipMY9748RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.GrayDepth,
                        scanBdProp.SubFields,
                        scanBdProp.IsClearGhost, scanBdProp.ChipPropey as Chip9748RGBVExtendPropey);
                }
                else if (chip == ChipType.Chip_MBI5051B)
                {
                    scanBdProp.ChipPropey = new Chip5051BRGBVExtendPropey();
                    return new ChipMBI5051BRegistorConifg(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.SubFields, scanBdProp.IsClearGhost, scanBdProp.ChipPropey as Chip5051BRGBVExtendPropey);
                }
                else if (chip == ChipType.Chip_MBI5252)
                {
                    // MBI5252 stores a Chip5153RGBVExtendPropey, the same type that MBI5153 uses.
                    scanBdProp.ChipPropey = new Chip5153RGBVExtendPropey();
                    var chipProp = scanBdProp.ChipPropey as Chip5153RGBVExtendPropey;
                    return new ChipMBI5252RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.IsStarSwipPoint, scanBdProp.SubFields, scanBdProp.IsClearGhost,
                        chipProp.RedProperty,
                            chipProp.GreenProperty,
                            chipProp.BlueProperty,
                            chipProp.VRedProperty);
                }
                else if (chip == ChipType.Chip_MBI5155)
                {
                    // The null chain builds MBI5155's own property type directly, so the CopyTo
                    // conversion used on the non-null chain is not needed here.
                    scanBdProp.ChipPropey = new Chip5155RGBVExtendPropey();
                    var chipProp = scanBdProp.ChipPropey as Chip5155RGBVExtendPropey;
                    return new ChipMBI5155RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.IsStarSwipPoint, scanBdProp.SubFields, scanBdProp.IsClearGhost,
                        chipProp.RedProperty,
                            chipProp.GreenProperty,
                            chipProp.BlueProperty,
                            chipProp.VRedProperty);
                }
                else if (chip == ChipType.Chip_SM16136)
                {
                    // The stored SM16136 property supplies the four channel properties;
                    // IsOpenClearBlankLine still comes from the board.
                    scanBdProp.ChipPropey = new ChipSM16136RGBExtendProperty();
                    var disProp = scanBdProp.ChipPropey as ChipSM16136RGBExtendProperty;
                    return new ChipSM16136RegistorConfig(disProp.RedProperty,
                        disProp.GreenProperty,
                       disProp.BlueProperty,
                       disProp.VRedProperty, scanBdProp.IsOpenClearBlankLine);
                }
                else if (chip == ChipType.Chip_MBI5151)
                {
                    scanBdProp.ChipPropey = new Chip5152RGBVExtendPropey();
                    var chipProp = scanBdProp.ChipPropey as Chip5152RGBVExtendPropey;
                    return new ChipMBI5151RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType,  scanBdProp.SubFields, scanBdProp.IsClearGhost,
                        chipProp.RedProperty,
                            chipProp.GreenProperty,
                            chipProp.BlueProperty,
                            chipProp.VRedProperty);
                }
                else if (chip == ChipType.Chip_MY9221)
                {
                    // MY9221 and MY9231 both store ChipMY9221ExtendProperty, so a board switched
                    // between them keeps a property of a matching type.
                    scanBdProp.ChipPropey = new ChipMY9221ExtendProperty();
                    return new ChipMY9221RegistorConfig(scanBdProp.GrayDepth, scanBdProp.GCLKRate, scanBdProp.ChipPropey as ChipMY9221ExtendProperty);
                }
                else if (chip == ChipType.Chip_MBI6030)
                {
                    // ChipPropey stays null, so repeated calls for MBI6030 and MBI6023 keep taking
                    // this null chain.
                    return new ChipMBI6030RegistorConfig(scanBdProp.ShiftUnitNum, scanBdProp.GCLKRate);
                }
                else if (chip == ChipType.Chip_MBI6023)
                {
                    return new ChipMBI6023RegistorConfig(scanBdProp.ShiftUnitNum);
                }
                else if (chip == ChipType.Chip_SUM2030)
                {
                    // SUM2030 and SUM2130 both store ChipSUM2030ExtendProperty.
                    scanBdProp.ChipPropey = new ChipSUM2030ExtendProperty();
                    return new ChipSUM2030RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.SubFields, scanBdProp.IsClearGhost, scanBdProp.ChipPropey as ChipSUM2030ExtendProperty);
                }
                else if (chip == ChipType.Chip_SUM2130)
                {
                    scanBdProp.ChipPropey = new ChipSUM2030ExtendProperty();
                    return new ChipSUM2130RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.SubFields, scanBdProp.IsClearGhost, scanBdProp.ChipPropey as ChipSUM2030ExtendProperty);
                }
                else if (chip == ChipType.Chip_TLC5958)
                {
                    scanBdProp.ChipPropey = new ChipTLC5958ExtendProperty();
                    return new ChipTLC5958RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.ChipPropey as ChipTLC5958ExtendProperty);
                }
                else if (chip == ChipType.Chip_UCS9812)
                {
                    return new ChipUSC9812RegistorConfig();
                }
                else if (chip == ChipType.Chip_SM16188B)
                {
                    return new ChipSM16188BRegistorConfig();
                }
                else if (chip == ChipType.Chip_TLC59581)
                {
                    scanBdProp.ChipPropey = new ChipTLC59581ExtendProperty();
                    return new ChipTLC59581RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.ChipPropey as ChipTLC59581ExtendProperty);
                }

                else if (chip == ChipType.Chip_SUM2017)
                {
                    return new ChipSUM2017RegistorConfig(scanBdProp.IsClearGhost);
                }
                else if (chip == ChipType.Chip_SUM2032)
                {
                    // SUM2032 stores its property type and still reads IsOpenProtection from the
                    // board.
                    scanBdProp.ChipPropey = new ChipSUM2032ExtendProperty();
                    return new ChipSUM2032RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.SubFields, scanBdProp.IsClearGhost, scanBdProp.ChipPropey as ChipSUM2032ExtendProperty
                        , scanBdProp.IsOpenProtection);
                }
                else if (chip == ChipType.Chip_MBI5043)
                {
                    // The stored MBI5043 property goes with the board's OperatingMode, not the
                    // Street default.
                    scanBdProp.ChipPropey = new Chip5043RGBVExtendPropey();
                    return new ChipMBI5043RegistorConfig(
                         scanBdProp.ChipPropey as Chip5043RGBVExtendPropey, scanBdProp.OperatingMode);
                }
                else if (chip == ChipType.Chip_RT5924)
                {
                    scanBdProp.ChipPropey = new ChipRT5924ExtendProperty();
                    return new ChipRT5924RegistorConfig(scanBdProp.ChipPropey as ChipRT5924ExtendProperty);
                }

                else if (chip == ChipType.Chip_MBI5041B)
                {
                    return new ChipMBI5041BRegistorConfig(scanBdProp.IsClearGhost, scanBdProp.OperatingMode);
                }
                else if (chip == ChipType.Chip_MBIA043)
                {
                    return new ChipMBIA043RegistorConfig(scanBdProp.IsClearGhost, scanBdProp.OperatingMode);
                }
                else if (chip == ChipType.Chip_MBI5042B)
                {
                    return new ChipMBI5042BRegistorConfig(scanBdProp.IsClearGhost, scanBdProp.IsLowAshOptimization);
                }
                else if (chip == ChipType.Chip_MBI5045)
                {
                    return new ChipMBI5045RegistorConfig(scanBdProp.IsClearGhost, scanBdProp.IsLowAshOptimization, scanBdProp.OperatingMode);
                }
                else if (chip == ChipType.Chip_SUM2028)
                {
                    scanBdProp.ChipPropey = new Chip2028RGBVExtendPropey();
                    return new ChipSUM2028RegistorConfig(scanBdProp.ChipPropey as Chip2028RGBVExtendPropey, scanBdProp.IsClearGhost);
                }
                else if (chip == ChipType.Chip_MBI5124)
                {
                    // Each MBI5124 variant stores a new Chip5124RGBVExtendPropey, so a later call
                    // for another variant finds a property of the same type already on the board.
                    scanBdProp.ChipPropey = new Chip5124RGBVExtendPropey();
                    return new ChipMBI5124RegistorConfig(scanBdProp.ChipPropey as Chip5124RGBVExtendPropey, scanBdProp.IsClearGhost);
                }
                else if (chip == ChipType.Chip_MBI5125)
                {
                    scanBdProp.ChipPropey = new Chip5125RGBVExtendPropey();
                    return new ChipMBI5125RegistorConfig(scanBdProp.ChipPropey as Chip5125RGBVExtendPropey, scanBdProp.IsClearGhost);
                }
                else if (chip == ChipType.Chip_SM16017S)
                {
                    scanBdProp.ChipPropey = new ChipSM16017SExtendProperty();
                    return new ChipSM16017SRegistorConfig(scanBdProp.ChipPropey as ChipSM16017SExtendProperty, scanBdProp.IsClearGhost);
                }
                else if (chip == ChipType.Chip_MBI5124A)
                {
                    scanBdProp.ChipPropey = new Chip5124RGBVExtendPropey();
                    return new ChipMBI5124ARegistorConfig(scanBdProp.ChipPropey as Chip5124RGBVExtendPropey, scanBdProp.IsClearGhost);
                }
                else if (chip == ChipType.Chip_MBI5124New)
                {
                    scanBdProp.ChipPropey = new Chip5124RGBVExtendPropey();
                    return new ChipMBI5124NewRegistorConfig(scanBdProp.ChipPropey as Chip5124RGBVExtendPropey, scanBdProp.IsClearGhost);
                }
                else if (chip == ChipType.Chip_MBI5125A)
                {
                    scanBdProp.ChipPropey = new Chip5125RGBVExtendPropey();
                    return new ChipMBI5125ARegistorConfig(scanBdProp.ChipPropey as Chip5125RGBVExtendPropey, scanBdProp.IsClearGhost);
                }
                else if (chip == ChipType.Chip_FM6182)
                {
                    scanBdProp.ChipPropey = new ChipFM6182RGBVExtendPropey();
                    return new ChipFM6182RegistorConfig(scanBdProp.ChipPropey as ChipFM6182RGBVExtendPropey, scanBdProp.IsClearGhost);
                }
                else if (chip == ChipType.Chip_MY9262)
                {
                    return new ChipMY9262RegistorConfig(scanBdProp.IsOpenClearBlankLine);
                }
                else if (chip == ChipType.Chip_MBI5166)
                {
                    // MBI5166 and MBI5266 store the same property type.
                    scanBdProp.ChipPropey = new Chip5166RGBVExtendPropey();
                    return new ChipMBI5166RegistorConfig(scanBdProp.ChipPropey as Chip5166RGBVExtendPropey, scanBdProp.IsClearGhost);
                }
                else if (chip == ChipType.Chip_MBI5266)
                {
                    scanBdProp.ChipPropey = new Chip5166RGBVExtendPropey();
                    return new ChipMBI5266RegistorConfig(scanBdProp.ChipPropey as Chip5166RGBVExtendPropey, scanBdProp.IsClearGhost);
                }
                else if (chip == ChipType.Chip_MBI5042)
                {
                    return new ChipMBI5042RegistorConfig(scanBdProp.IsOpenClearBlankLine);
                }
                else if (chip == ChipType.Chip_MY9263)
                {
                    // MY9263 gets a stored property on this path, unlike the loose-argument
                    // overloads, which build it with no property.
                    scanBdProp.ChipPropey = new Chip9263RGBVExtendPropey();
                    return new ChipMY9263RegistorConfig(scanBdProp.ChipPropey as Chip9263RGBVExtendPropey);
                }
                else if (chip == ChipType.Chip_MY9366)
                {
                    scanBdProp.ChipPropey = new ChipMY9366ExtendProperty();
                    return new ChipMY9366RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.SubFields, scanBdProp.ChipPropey as ChipMY9366ExtendProperty);
                }
                else if (chip == ChipType.Chip_SM16027)
                {
                    scanBdProp.ChipPropey = new ChipSM16027ExtendProperty();
                    return new ChipSM16027RegistorConfig(scanBdProp.IsClearGhost, scanBdProp.ChipPropey as ChipSM16027ExtendProperty);
                }
                else if (chip == ChipType.Chip_SM16159)
                {
                    // The IsStarSwipPoint and SubFields board values still apply; only the channel
                    // data comes from the new default property.
                    scanBdProp.ChipPropey = new Chip16159RGBExtendProperty();
                    var chipProp = scanBdProp.ChipPropey as Chip16159RGBExtendProperty;
                    return new ChipSM16159RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.IsStarSwipPoint, scanBdProp.SubFields, scanBdProp.IsClearGhost, chipProp);
                }
                else if (chip == ChipType.Chip_SM16169S)
                {
                    scanBdProp.ChipPropey = new Chip16169sRGBExtendProperty();
                    var chipProp = scanBdProp.ChipPropey as Chip16169sRGBExtendProperty;
                    return new ChipSM16169sRegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.SubFields, scanBdProp.GrayDepth,chipProp);
                }
                else if (chip == ChipType.Chip_SUM2017T)
                {
                    scanBdProp.ChipPropey = new ChipSUM2017TExtendProperty();
                    return new ChipSUM2017TRegistorConfig(scanBdProp.IsClearGhost, scanBdProp.ChipPropey as ChipSUM2017TExtendProperty);
                }
                else if (chip == ChipType.Chip_SUM2117)
                {
                    scanBdProp.ChipPropey = new ChipSUM2117ExtendProperty();
                    return new ChipSUM2117RegistorConfig(scanBdProp.IsClearGhost, scanBdProp.ChipPropey as ChipSUM2117ExtendProperty);
                }
                else if (chip == ChipType.Chip_SUM2017TD)
                {
                    scanBdProp.ChipPropey = new ChipSUM2017TDExtendProperty();
                    return new ChipSUM2017TDRegistorConfig(scanBdProp.IsClearGhost, scanBdProp.ChipPropey as ChipSUM2017TDExtendProperty);
                }
                else if (chip == ChipType.Chip_IT1505)
                {
                    scanBdProp.ChipPropey = new ChipIT1505ExtendProperty();
                    return new ChipIT1505RegistorConfig(scanBdProp.ShiftUnitNum, scanBdProp.ChipPropey as ChipIT1505ExtendProperty);
                }
                else if (chip == ChipType.Chip_SUM2033)
                {
                    // All four SUM2033-family chips store ChipSUM2033ExtendProperty, matching what
                    // the non-null chain casts to.
                    scanBdProp.ChipPropey = new ChipSUM2033ExtendProperty();
                    return new ChipSUM2033RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.SubFields, scanBdProp.ChipPropey as ChipSUM2033ExtendProperty);
                }
                else if (chip == ChipType.Chip_SUM2131)
                {
                    scanBdProp.ChipPropey = new ChipSUM2033ExtendProperty();
                    return new ChipSUM2131RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.SubFields, scanBdProp.ChipPropey as ChipSUM2033ExtendProperty);
                }
                else if (chip == ChipType.Chip_SUM2035)
                {
                    scanBdProp.ChipPropey = new ChipSUM2033ExtendProperty();
                    return new ChipSUM2035RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.SubFields, scanBdProp.ChipPropey as ChipSUM2033ExtendProperty);
                }
                else if (chip == ChipType.Chip_SUM2135)
                {
                    scanBdProp.ChipPropey = new ChipSUM2033ExtendProperty();
                    return new ChipSUM2135RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.SubFields, scanBdProp.ChipPropey as ChipSUM2033ExtendProperty);
                }
                else if (chip == ChipType.Chip_MY9231)
                {
                    scanBdProp.ChipPropey = new ChipMY9221ExtendProperty();
                    return new ChipMY9231RegistorConfig(scanBdProp.GrayDepth, scanBdProp.GCLKRate,scanBdProp.ChipPropey as ChipMY9221ExtendProperty);
                }
                else if (chip == ChipType.Chip_ICN2038S)
                {
                    // ICN2038S, ICND2046 and ICND2047 each store a new ChipICN2038SExtendProperty.
                    // The non-null chain also accepts that type for ICN2038S_Common, which has no
                    // case in this chain.
                    scanBdProp.ChipPropey = new ChipICN2038SExtendProperty();

                    return new ChipICN2038SRegistorConfig( scanBdProp.IsClearGhost, scanBdProp.ChipPropey as ChipICN2038SExtendProperty)
                    {
                        RedGain = (byte)scanBdProp.RedGain,
                        GreenGain = (byte)scanBdProp.GreenGain,
                        BlueGain = (byte)scanBdProp.BlueGain,
                    };
                }
                else if (chip == ChipType.Chip_ICND2046)
                {
                    scanBdProp.ChipPropey = new ChipICN2038SExtendProperty();
                    return new ChipICN2046RegistorConfig(scanBdProp.IsClearGhost, scanBdProp.ChipPropey as ChipICN2038SExtendProperty)
                    {
                        RedGain = (byte)scanBdProp.RedGain,
                        GreenGain = (byte)scanBdProp.GreenGain,
                        BlueGain = (byte)scanBdProp.BlueGain,
                    };

                }
                else if (chip == ChipType.Chip_ICND2047)
                {
                    scanBdProp.ChipPropey = new ChipICN2038SExtendProperty();
                    return new ChipICN2047RegistorConfig(scanBdProp.IsClearGhost, scanBdProp.ChipPropey as ChipICN2038SExtendProperty)
                    {
                        RedGain = (byte)scanBdProp.RedGain,
                        GreenGain = (byte)scanBdProp.GreenGain,
                        BlueGain = (byte)scanBdProp.BlueGain,
                    };
                }
                else if (chip == ChipType.Chip_FM6126)
                {
                    scanBdProp.ChipPropey = new ChipFM6126ExtendProperty();
                    return new ChipFM6126RegistorConfig(scanBdProp.IsClearGhost, scanBdProp.ChipPropey as ChipFM6126ExtendProperty)
                    {
                        RedGain = (byte)scanBdProp.RedGain,
                        GreenGain = (byte)scanBdProp.GreenGain,
                        BlueGain = (byte)scanBdProp.BlueGain,
                    };
                }
                else if (chip == ChipType.Chip_MY9866)
                {
                    // MY9866 and MY9866_Common both store ChipMY9866ExtendProperty.
                    scanBdProp.ChipPropey = new ChipMY9866ExtendProperty();
                    return new ChipMY9866RegistorConfig(scanBdProp.IsClearGhost, scanBdProp.ChipPropey as ChipMY9866ExtendProperty)
                    {
                        RedGain = (byte)scanBdProp.RedGain,
                        GreenGain = (byte)scanBdProp.GreenGain,
                        BlueGain = (byte)scanBdProp.BlueGain,
                    };
                }
                else if (chip == ChipType.Chip_MY9866_Common)
                {
                    scanBdProp.ChipPropey = new ChipMY9866ExtendProperty();
                    return new ChipMY9866CommonRegistorConfig(scanBdProp.IsClearGhost, scanBdProp.ChipPropey as ChipMY9866ExtendProperty)
                    {
                        RedGain = (byte)scanBdProp.RedGain,
                        GreenGain = (byte)scanBdProp.GreenGain,
                        BlueGain = (byte)scanBdProp.BlueGain,
                    };
                }
                else if (chip == ChipType.Chip_VOD5153 || chip == ChipType.Chip_ICND2163)
                {
                    // VOD5153 and ICND2163 store a Chip2163ExtendPropety, and the four gains are
                    // cast to ushort as in the non-null chain.
                    scanBdProp.ChipPropey = new Chip2163ExtendPropety();
                    var chipProp = scanBdProp.ChipPropey as Chip2163ExtendPropety;
                    return new ChipICN2163RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.GrayDepth, scanBdProp.SubFields, scanBdProp.IsClearGhost, chipProp)
                    {
                        RedGain = (ushort)scanBdProp.RedGain,
                        GreenGain = (ushort)scanBdProp.GreenGain,
                        BlueGain = (ushort)scanBdProp.BlueGain,
                        VRedGain = (ushort)scanBdProp.VRedGain,
                    };
                }

            }

            // Only the null chain reaches this line, because every branch of the non-null chain
            // returns. Chips with no case in the null chain land here, among them ISA2020,
            // SM16359, GW6808, MY9373 and ICN2038S_Common. The six-argument overload may
            // build extended properties for some of them but never stores them on scanBdProp, so
            // ChipPropey stays null after the call.
            return GetChipRegistorConfig(chip, scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.SubFields,
                        scanBdProp.CurrentRisingTime, scanBdProp.CurrentRange, scanBdProp.IsClearGhost);
        }

        /// <summary>
        /// 按芯片类型获取驱动芯片默认参数
        /// </summary>
        /// <param name="chipType"></param>
        /// <returns></returns>
        public static ChipRegistorConfigBase GetChipRegistorConfig(ChipType chipType)
        {
            // Enters the six-argument overload with fixed defaults: Scan_8, part count 1, R450ns
            // rise time, C3_2mA range, clear ghost on. For example, MBI5353 gives gray depth 14,
            // 8-scan and part count 1. SCL8060 passes down to the five-argument overload, where
            // the R450ns and C3_2mA defaults reach its constructor. A chip that no overload names
            // yields null.
            return GetChipRegistorConfig(chipType, ScanType.Scan_8, 1, ChipCfgCurrentRisingTime.R450ns, ChipCfgCurrentRange.C3_2mA, true);
        }
    }
}
