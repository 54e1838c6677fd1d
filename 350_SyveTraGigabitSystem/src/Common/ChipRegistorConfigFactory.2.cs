/*
 * Builds a new chip register configuration object, as a ChipRegistorConfigBase, for a driver chip
 * type. The five static overloads form a fallback chain: the ScanBoardProperty overload delegates
 * to the isClearGhost overload, that one to the rise-time and range overload, and that one to the
 * scan-type overload, which returns null for a chip no branch matches. Each overload handles the
 * chips it lists, so a chip listed in several levels is built by the first level that matches. The
 * ScanBoardProperty overload reads every setting from the board and, when its ChipPropey is null,
 * stores a new default extend property on the board before passing that same instance to the
 * constructor. The chipType-only overload supplies fixed defaults and enters the chain at the
 * isClearGhost level.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ProtocolEnum;
using SyveTra.ChipToolChainDIP.ChipRegistorConfig;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// Static and without fields, so the class keeps no state between calls. Every call builds new
    /// config objects and new default extend properties. The ScanBoardProperty overload is the one
    /// member that writes outside its own locals, by assigning the board's ChipPropey.
    /// </summary>
    public static class ChipRegistorConfigFactory
    {
        /// <summary>
        /// Last level of the fallback chain, reached directly or through the other overloads. Most
        /// branches call a parameterless constructor. The result is null for any chip that neither
        /// this method nor an earlier level lists, so every caller of any overload must handle a
        /// null return.
        /// </summary>
        static public ChipRegistorConfigBase GetChipRegistorConfig(ProtocolEnum.ChipType chip, ScanType scanType)
        {
            // Stays null when no branch below matches, and that null is what the method returns.
            ChipRegistorConfigBase chipRegistorconfig = null;
            // This test stands apart from the else-if chain below, so for MBI5036 the chain still
            // runs all of its comparisons afterwards. None of them matches MBI5036, so the object
            // built here survives. A branch added to the chain that also matched MBI5036 would
            // replace it.
            if (chip == ChipType.Chip_MBI5036)
            {
                chipRegistorconfig = new ChipMBI5036RegistorConfig();
            }
            #region mark
            // Each condition in the chain compares chip with a different enum member, so at most
            // one branch assigns.
            if (chip == ChipType.Chip_MY9163)
            {
                chipRegistorconfig = new ChipMY9163RegistorConfig();
            }
            else if (chip == ChipType.Chip_DM13H)
            {
                chipRegistorconfig = new ChipDM13HRegistorConfig();
            }
            else if (chip == ChipType.Chip_MBI5042)
            {
                chipRegistorconfig = new ChipMBI5042RegistorConfig();
            }
            else if (chip == ChipType.Chip_MY9263)
            {
                chipRegistorconfig = new ChipMY9263RegistorConfig();
            }
            else if (chip == ChipType.Chip_MY9262)
            {
                chipRegistorconfig = new ChipMY9262RegistorConfig();
            }
            else if (chip == ChipType.Chip_MBI5050)
            {
                // MBI5050 is the one branch in this overload that passes scanType on. Every other
                // chip here ignores it.
                chipRegistorconfig = new ChipMBI5050RegistorConfig(scanType);
            }
            else if (chip == ChipType.Chip_MBI5030)
            {
                chipRegistorconfig = new ChipMBI5030RegistorConfig();
            }
            else if (chip == ChipType.Chip_P2510)
            {
                chipRegistorconfig = new ChipP2510RegistorConfig();
            }
            else if (chip == ChipType.Chip_RFT3630)
            {
                chipRegistorconfig = new ChipRTF3630RegistorConfig();
            }
            else if (chip == ChipType.Chip_SUM2017)
            {
                chipRegistorconfig = new ChipSUM2017RegistorConfig();
            }

            else if (chip == ChipType.Chip_ICN2038S)
            {
                chipRegistorconfig = new ChipICN2038SRegistorConfig();
            }
            else if (chip == ChipType.Chip_ICND2046)
            {
                chipRegistorconfig = new ChipICN2046RegistorConfig();
            }
            else if (chip == ChipType.Chip_ICND2047)
            {
                chipRegistorconfig = new ChipICN2047RegistorConfig();
            }
            else if (chip == ChipType.Chip_FM6126)
            {
                chipRegistorconfig = new ChipFM6126RegistorConfig();
            }
            else if (chip == ChipType.Chip_MY9866)
            {
                chipRegistorconfig = new ChipMY9866RegistorConfig();
            }
            else if (chip == ChipType.Chip_MY9866_Common)
            {
                chipRegistorconfig = new ChipMY9866CommonRegistorConfig();
            }
            else if (chip == ChipType.Chip_ICN2038S_Common)
            {
                chipRegistorconfig = new ChipICN2038S_CommonRegistorConfig();
            }
            else if (chip == ChipType.Chip_MBI5166)
            {
                // MBI5166 and MBI5266 are also handled by the isClearGhost overload with an extend
                // property. That overload is checked first when the chain starts higher up, so
                // this parameterless form runs only when this overload is called directly.
                chipRegistorconfig = new ChipMBI5166RegistorConfig();
            }
            else if (chip == ChipType.Chip_MBI5266)
            {
                chipRegistorconfig = new ChipMBI5266RegistorConfig();
            }
            else if (chip == ChipType.Chip_MBI5124)
            {
                // MBI5124, MBI5125, FM6182, SM16017S, MBI5124A, MBI5124New and MBI5125A are all
                // matched earlier by the isClearGhost overload. Reaching these parameterless
                // constructors therefore needs a direct call to this overload.
                chipRegistorconfig = new ChipMBI5124RegistorConfig();
            }
            else if (chip == ChipType.Chip_MBI5125)
            {
                chipRegistorconfig = new ChipMBI5125RegistorConfig();
            }
            else if (chip == ChipType.Chip_FM6182)
            {
                chipRegistorconfig = new ChipFM6182RegistorConfig();
            }
            else if (chip == ChipType.Chip_SM16017S)
            {
                chipRegistorconfig = new ChipSM16017SRegistorConfig();
            }
            else if (chip == ChipType.Chip_MBI5124A)
            {
                chipRegistorconfig = new ChipMBI5124ARegistorConfig();
            }
            else if (chip == ChipType.Chip_MBI5124New)
            {
                chipRegistorconfig = new ChipMBI5124NewRegistorConfig();
            }
            else if (chip == ChipType.Chip_MBI5125A)
            {
                chipRegistorconfig = new ChipMBI5125ARegistorConfig();
            }
            else if (chip == ChipType.Chip_SUM2030)
            {
                // SUM2030 and SUM2130 are built with scan type and part count by both higher
                // overloads, so these parameterless calls run only on a direct call here.
                chipRegistorconfig = new ChipSUM2030RegistorConfig();
            }

            else if (chip == ChipType.Chip_SUM2130)
            {
                chipRegistorconfig = new ChipSUM2130RegistorConfig();
            }
            else if (chip == ChipType.Chip_SUM2018)
            {
                chipRegistorconfig = new ChipSUM2018RegistorConfig();
            }
            else if (chip == ChipType.Chip_MBI5034)
            {
                chipRegistorconfig = new ChipMBI5034RegistorConfig();
            }
            else if (chip == ChipType.Chip_MBI5122)
            {
                chipRegistorconfig = new ChipMBI5122RegistorConfig();
            }
            else if (chip == ChipType.Chip_MBI5040)
            {
                chipRegistorconfig = new ChipMBI5040RegistorConfig();
            }
            else if (chip == ChipType.Chip_IT1505)
            {
                // IT1505 is not listed in the isClearGhost or rise-time overloads, so a call from
                // those levels ends here with the parameterless constructor. The board overload
                // instead passes ShiftUnitNum and an extend property.
                chipRegistorconfig = new ChipIT1505RegistorConfig();
            }
            else if (chip == ChipType.Chip_MY9268)
            {
                // MY9268 is matched first by the higher overloads, which pass scan type, part
                // count and the ghost flag.
                chipRegistorconfig = new ChipMY9268RegistorConfig();
            }
            else if (chip == ChipType.Chip_MBI5224)
            {
                chipRegistorconfig = new ChipMBI5224RegistorConfig();
            }
            else if (chip == ChipType.Chip_MBI5039)
            {
                chipRegistorconfig = new ChipMBI5039RegistorConfig();
            }
            else if (chip == ChipType.Chip_MBI5037)
            {
                chipRegistorconfig = new ChipMBI5037RegistorConfig();
            }
            else if (chip == ChipType.Chip_SUM2032)
            {
                // SUM2032 is likewise built by both higher overloads before this branch can be
                // reached through the chain.
                chipRegistorconfig = new ChipSUM2032RegistorConfig();
            }
            else if (chip == ChipType.Chip_RT5924)
            {
                // RT5924 receives a new default extend property that nothing else references. The
                // board overload's null path also creates one, but it stores it on the board.
                chipRegistorconfig = new ChipRT5924RegistorConfig(new ChipRT5924ExtendProperty());
            }
            else if (chip == ChipType.Chip_MY9373)
            {
                // MY9373 is handled with gains and board settings only on the board overload's
                // non-null ChipPropey path. With a null ChipPropey the call falls through every
                // level to this parameterless constructor, and no gains are assigned.
                chipRegistorconfig = new ChipMY9373RegistorConfig();
            }
            else if (chip == ChipType.Chip_GW6808)
            {
                // GW6808 gets an extend property only when the board already carries one. The null
                // path of the board overload has no GW6808 branch, so it falls through the chain
                // to this parameterless constructor, and ChipPropey stays null on the board.
                chipRegistorconfig = new ChipGW6808RegistorConfig();
            }
            #endregion
            // Either the single object a branch built or null for an unlisted chip.
            return chipRegistorconfig;
        }

        /// <summary>
        /// Middle level of the chain, for chips whose constructors take scan type and part count.
        /// The ghost flag is hardcoded true in every branch. The isClearGhost overload already
        /// handles all of these chips except SCL8060. So when the chain starts higher up, only the
        /// SCL8060 branch can run here, and the other branches serve direct callers.
        /// </summary>
        static public ChipRegistorConfigBase GetChipRegistorConfig(ChipType chip, ScanType scanType, int partNumPerRef,
            ChipCfgCurrentRisingTime curRisingTime, ChipCfgCurrentRange curRange)
        {
            if (chip == ChipType.Chip_SUM2030)
            {
                // The literal true fills the slot that the isClearGhost overload fills from its
                // parameter, so direct callers here always get the ghost flag set.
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
                // SCL8060 is the one chip that consumes curRisingTime and curRange. From the
                // chipType-only overload it receives SCAN_1_8, ChipCfgCurrentRisingTime._50 and
                // ChipCfgCurrentRange.FirstLevel. From the board overload it receives the board's
                // ScanType, CurrentRisingTime and CurrentRange.
                return new ChipSCL8060RegistorConfig(scanType, curRisingTime, curRange);
            }
            else if (chip == ChipType.Chip_MBI5051)
            {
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
                // The three DriverCurrentSpeed1 values fill the slots that the board overload
                // fills from RedSpeedType, GreenSpeedType and BlueSpeedType.
                return new ChipMY9266RegistorConfig(scanType, partNumPerRef, true, 
                    DriverCurrentSpeedType.DriverCurrentSpeed1, DriverCurrentSpeedType.DriverCurrentSpeed1,
                    DriverCurrentSpeedType.DriverCurrentSpeed1);
            }
            else if (chip == ChipType.Chip_MY9269)
            {
                return new ChipMY9269RegistorConfig(scanType, partNumPerRef, true,
                    DriverCurrentSpeedType.DriverCurrentSpeed1, DriverCurrentSpeedType.DriverCurrentSpeed1,
                    DriverCurrentSpeedType.DriverCurrentSpeed1);
            }
            else if (chip == ChipType.Chip_SUM2032)
            {
                // This four-argument SUM2032 constructor differs from the five-argument one the
                // board overload uses with an extend property and IsOpenProtection.
                return new ChipSUM2032RegistorConfig(scanType, partNumPerRef, true, false);
            }
            else
            {
                // The unmatched chip moves down a level with only chip and scanType.
                // partNumPerRef, curRisingTime and curRange are dropped, and the result may be
                // null.
                return GetChipRegistorConfig(chip, scanType);
            }
        }

        /// <summary>
        /// Main table of the chain. The chipType-only overload enters here, and so do both
        /// fallbacks of the board overload. Where the board overload reads a board setting, this
        /// method passes the caller's isClearGhost and partNumPerRef plus fixed literals and new
        /// default extend properties. Those defaults are referenced only by the returned config.
        /// Unlisted chips go to the rise-time overload with isClearGhost dropped.
        /// </summary>
        static public ChipRegistorConfigBase GetChipRegistorConfig(ChipType chip, ScanType scanType,
            int partNumPerRef, ChipCfgCurrentRisingTime curRisingTime, ChipCfgCurrentRange curRange, bool isClearGhost)
        {
            // These branches repeat the rise-time overload's SUM2030, SUM2130, MY9268 and
            // MBI5051–5053 cases but forward isClearGhost. They shadow the hardcoded true there
            // whenever the chain starts at this level or above.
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
                // This branch ignores scanType, partNumPerRef and isClearGhost. The board overload
                // passes the board's OperatingMode in the mode slot.
                return new ChipMBI5043RegistorConfig(new Chip5043RGBVExtendPropey(), ChipOperatingMode.MainMode);//操作模式ChipOperatingMode.MainMode,以便发送Chip5043RGBVExtendPropey里的属性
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
                // Four separate default instances are passed, one per slot, so no two slots share
                // an object. The board overload fills these slots from the RedProperty,
                // GreenProperty, BlueProperty and VRedProperty of its Chip5152RGBVExtendPropey.
                return new ChipMBI5152RegistorConfig(scanType, partNumPerRef, isClearGhost, 
                    new Chip5152ExtendProperty(), new Chip5152ExtendProperty(), new Chip5152ExtendProperty(),
                    new Chip5152ExtendProperty());
            }
            else if (chip == ChipType.Chip_SM16158)
            {
                // The literal 4 sits where the board overload passes RefNumPerVs, and
                // partNumPerRef sits where it passes SubFields.
                return new ChipSM16158RegistorConfig(scanType, partNumPerRef, 4,
                    isClearGhost, new ChipSM16158ExtendProperty());
            }
            else if (chip == ChipType.Chip_TLC5929)
            {
                // TLC5929 ignores scanType, partNumPerRef and isClearGhost and takes just a new
                // default extend property.
                return new ChipTLC5929RegistorConfig(new ChipTLC5929ExtendProperty());
            }
            else if (chip == ChipType.Chip_SM16027)
            {
                // SM16027 forwards the ghost flag and ignores scan type and part count.
                return new ChipSM16027RegistorConfig(isClearGhost,new ChipSM16027ExtendProperty());
            }
            else if (chip == ChipType.Chip_MY9862)
            {
                return new ChipMY9862RegistorConfig(new ChipMY9862RGBExtendProperty());
            }
            else if (chip == ChipType.Chip_MY9862A)
            {
                // MY9862A shares the extend-property type of MY9862, but each call still gets its
                // own new instance.
                return new ChipMY9862ARegistorConfig(new ChipMY9862RGBExtendProperty());
            }
            else if (chip == ChipType.Chip_SM16207S)
            {
                return new ChipSM16207SRegistorConfig(new ChipSM16207SExtendProperty(), isClearGhost);
            }
            else if (chip == ChipType.Chip_SM16237 || chip == ChipType.Chip_SM16237P)
            {
                // The chip value itself is passed, so one config class serves both SM16237 and
                // SM16237P. The literal false sits where the board overload also passes false.
                return new ChipSM16237RegistorConfig(chip, scanType, false, isClearGhost, new ChipSM16237ExtendProperty());
            }
            else if (chip == ChipType.Chip_SM16227 || chip == ChipType.Chip_SM16227P)
            {
                return new ChipSM16227RegistorConfig(chip, scanType, false, isClearGhost, new ChipSM16227ExtendProperty());
            }
            else if (chip == ChipType.Chip_MBI5153)
            {
                // The false fills the slot the board overload fills from IsStarSwipPoint. The
                // argument order here (scanType, flag, partNumPerRef, isClearGhost) differs from
                // MBI5152 (scanType, partNumPerRef, isClearGhost), so the flag's position matters
                // when new branches are copied.
                return new ChipMBI5153RegistorConfig(scanType, false, partNumPerRef, isClearGhost,
                   new Chip5153ExtendProperty(), new Chip5153ExtendProperty(), new Chip5153ExtendProperty(), new Chip5153ExtendProperty());
            }
            else if (chip == ChipType.Chip_MBI5051B)
            {
                // The board overload passes SubFields in the partNumPerRef slot of this MBI5051B
                // constructor.
                return new ChipMBI5051BRegistorConifg(scanType, partNumPerRef, isClearGhost, new Chip5051BRGBVExtendPropey());
            }
            else if (chip == ChipType.Chip_MBI5353)
            {
                // The fixed 14 fills the slot where the board overload passes GrayDepth. MBI5354,
                // MY9348, MY9748, MBI5253, MBI5253B, ICN2053, ICN2050 and the ICN2163 branch
                // follow the same pattern. So a board's gray depth is used only when the board
                // overload takes its own branch.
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
                // MBI5252 reuses the MBI5153 extend-property type and argument order, including
                // the false star-swip slot.
                return new ChipMBI5252RegistorConfig(scanType, false, partNumPerRef, isClearGhost,
                   new Chip5153ExtendProperty(), new Chip5153ExtendProperty(), new Chip5153ExtendProperty(), new Chip5153ExtendProperty());
            }
            else if (chip == ChipType.Chip_MBI5253)
            {
                return new ChipMBI5253RegistorConfig(scanType,14, partNumPerRef, isClearGhost, new Chip5253RGBExtendPropety());
            }
            else if (chip == ChipType.Chip_MBI5359)
            {
                // A new default ScanBoardProperty is passed, not any caller's board. The board
                // overload passes the caller's own ScanBoardProperty here.
                return new ChipMBI5359RegistorConfig(new Chip5359RGBExtendProperty(), new ScanBoardProperty());
            }
            else if (chip == ChipType.Chip_MBI5253B)
            {
                return new ChipMBI5253BRegistorConfig(scanType, 14, partNumPerRef, isClearGhost, new Chip5253BRGBExtendPropety());
            }
            else if (chip == ChipType.Chip_ICN2053)
            {
                // No gains are set at this level. ICN2053 keeps whatever its constructor gives,
                // and the board overload is the only place that copies RedGain, GreenGain,
                // BlueGain and VRedGain into the config.
                return new ChipICN2053RegistorConfig(scanType, 14,partNumPerRef,isClearGhost,new Chip2053ExtendPropety());
            }
            else if (chip == ChipType.Chip_ICN2050)
            {
                // ICN2050 takes the ICN2053 extend-property type.
                return new ChipICN2050RegistorConfig(scanType, 14, partNumPerRef, isClearGhost, new Chip2053ExtendPropety());
            }
            else if (chip == ChipType.Chip_MBI5155)
            {
                // MBI5155 has the MBI5153 layout: a false star-swip slot and four separate default
                // per-colour properties.
                return new ChipMBI5155RegistorConfig(scanType, false, partNumPerRef, isClearGhost,
                new Chip5155ExtendProperty(), new Chip5155ExtendProperty(), new Chip5155ExtendProperty(), new Chip5155ExtendProperty());
            }
            else if (chip == ChipType.Chip_MBI5151)
            {
                // MBI5151 reuses Chip5152ExtendProperty and the MBI5152 argument order, without a
                // star-swip slot.
                return new ChipMBI5151RegistorConfig(scanType, partNumPerRef, isClearGhost,
                   new Chip5152ExtendProperty(), new Chip5152ExtendProperty(), new Chip5152ExtendProperty(), new Chip5152ExtendProperty());
            }
            else if (chip == ChipType.Chip_TLC5958)
            {
                // TLC5958 uses scanType and a default extend property and ignores part count and
                // the ghost flag. TLC59581 below is built the same way.
                return new ChipTLC5958RegistorConfig(scanType, new ChipTLC5958ExtendProperty());
            }
            else if (chip == ChipType.Chip_UCS9812)
            {
                // UCS9812 and SM16188B below ignore every argument. The board overload also builds
                // them with no arguments.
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
                // The literals 8 and 5 sit where the board overload passes GrayDepth and GCLKRate.
                // MY9231 further down uses 12 and 5 with the same MY9221 extend-property type.
                return new ChipMY9221RegistorConfig(8, 5, new ChipMY9221ExtendProperty());
            }
            else if (chip == ChipType.Chip_MY9266)
            {
                return new ChipMY9266RegistorConfig(scanType, partNumPerRef, isClearGhost, 
                    DriverCurrentSpeedType.DriverCurrentSpeed1, DriverCurrentSpeedType.DriverCurrentSpeed1,
                    DriverCurrentSpeedType.DriverCurrentSpeed1);
            }
            else if (chip == ChipType.Chip_MBI5042B)
            {
                // The false sits where the board overload passes IsLowAshOptimization.
                return new ChipMBI5042BRegistorConfig(isClearGhost,false);
            }
            else if (chip == ChipType.Chip_SM16136)
            {
                // Four separate SM16136 defaults fill the per-colour slots. The trailing false
                // sits where the board overload passes IsOpenClearBlankLine, and isClearGhost is
                // not used.
                return new ChipSM16136RegistorConfig(new ChipSM16136ExtendProperty(),
                   new ChipSM16136ExtendProperty(), new ChipSM16136ExtendProperty(), new ChipSM16136ExtendProperty(), false);
            }
            else if (chip == ChipType.Chip_MY9269)
            {
                return new ChipMY9269RegistorConfig(scanType, partNumPerRef, isClearGhost,
                    DriverCurrentSpeedType.DriverCurrentSpeed1, DriverCurrentSpeedType.DriverCurrentSpeed1,
                    DriverCurrentSpeedType.DriverCurrentSpeed1);
            }            
            else if (chip == ChipType.Chip_MBI5045)
            {
                // The false and ChipOperatingMode.Default fill the slots the board overload fills
                // from IsLowAshOptimization and OperatingMode. MBI5041B and MBIA043 below use
                // Default the same way.
                return new ChipMBI5045RegistorConfig(isClearGhost,false,ChipOperatingMode.Default);
            }
            else if (chip == ChipType.Chip_MBI5041B)
            {
                return new ChipMBI5041BRegistorConfig(isClearGhost, ChipOperatingMode.Default);
            }
            else if (chip == ChipType.Chip_MBIA043)
            {
                return new ChipMBIA043RegistorConfig(isClearGhost, ChipOperatingMode.Default);
            }
            else if (chip == ChipType.Chip_SUM2032)
            {
                // This SUM2032 branch shadows the rise-time overload's version and forwards
                // isClearGhost instead of true.
                return new ChipSUM2032RegistorConfig(scanType,partNumPerRef,isClearGhost,false);
            }
            else if (chip == ChipType.Chip_MBI6030)
            {
                // The literals 768 and 0 fill the slots where the board overload passes
                // ShiftUnitNum and GCLKRate. MBI6023 below takes 768 in the ShiftUnitNum slot.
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
                // These MBI5124 and MBI5125 family branches shadow the scan-type overload's
                // parameterless constructors. MBI5124, MBI5124A and MBI5124New share one
                // extend-property type, and MBI5125 and MBI5125A share another.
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
                // The false fills the slot the board overload fills from IsOpenClearBlankLine, and
                // isClearGhost is ignored. MBI5042 below works the same way.
                return new ChipMY9262RegistorConfig(false);
            }
            else if (chip == ChipType.Chip_MBI5042)
            {
                return new ChipMBI5042RegistorConfig(false);
            }
            else if (chip == ChipType.Chip_MY9263)
            {
                // This is the same parameterless call as in the scan-type overload. The board
                // overload instead passes a Chip9263RGBVExtendPropey.
                return new ChipMY9263RegistorConfig();
            }
            else if (chip == ChipType.Chip_MBI5166)
            {
                // MBI5166 and MBI5266 share the Chip5166RGBVExtendPropey type.
                return new ChipMBI5166RegistorConfig(new Chip5166RGBVExtendPropey(), isClearGhost);
            }
            else if (chip == ChipType.Chip_MBI5266)
            {
                return new ChipMBI5266RegistorConfig(new Chip5166RGBVExtendPropey(), isClearGhost);
            }
            else if (chip == ChipType.Chip_MY9366)
            {
                // MY9366 takes scan type and part count but no ghost flag.
                return new ChipMY9366RegistorConfig(scanType, partNumPerRef, new ChipMY9366ExtendProperty());
            }
            else if (chip == ChipType.Chip_MBI5038)
            {
                return new ChipMBI5038RegistorConfig(new ChipMBI5038RGBExtendProperty());
            }
            else if (chip == ChipType.Chip_SM16159)
            {
                // The false sits where the board overload passes IsStarSwipPoint.
                return new ChipSM16159RegistorConfig(scanType, false, partNumPerRef, isClearGhost,new Chip16159RGBExtendProperty());
            }
            else if (chip == ChipType.Chip_SM16169S)
            {
                // The 14 here is the third argument, matching where the board overload passes
                // GrayDepth for SM16169S.
                return new ChipSM16169sRegistorConfig(scanType, partNumPerRef, 14, new Chip16169sRGBExtendProperty());
            }
            else if (chip == ChipType.Chip_SUM2017T)
            {
                // SUM2017T, SUM2117 and SUM2017TD each take the ghost flag and a default extend
                // property of their own type.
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
                // SUM2033, SUM2131, SUM2035 and SUM2135 all use ChipSUM2033ExtendProperty and
                // ignore isClearGhost.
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
                // TLC5948A and ISA2020 are also reached from the board overload's null path, which
                // has no branch for them. They get a default extend property here that is not
                // stored on the board.
                return new ChipTLC5948ARegistorConfig(isClearGhost, new ChipTLC5948AExtendProperty());
            }
            else if (chip == ChipType.Chip_ISA2020)
            {
                return new Chip2020RegistorConfig(new Chip2020ExtendProperty());
            }
            else if (ProtocolEnum.ChipType.Chip_VOD5153 == chip || ProtocolEnum.ChipType.Chip_ICND2163 == chip)
            {
                // VOD5153 and ICND2163 share one config class and extend-property type.
                return new ChipICN2163RegistorConfig(scanType, 14, partNumPerRef, isClearGhost, new Chip2163ExtendPropety());
            }
            else if (chip == ProtocolEnum.ChipType.Chip_SM16359)
            {
                // SM16359 reached from the board overload's null path lands here. It gets false in
                // the star-swip slot, and its gains are not assigned.
                return new ChipSM16359RegistorConfig(scanType,false, partNumPerRef,isClearGhost,new ChipSM16359RGBVExtendProperty());
            }
            else
            {
                // isClearGhost is dropped here. One level down, only SCL8060 is not already
                // handled, so any other unlisted chip passes through to the scan-type overload and
                // may come back null.
                return GetChipRegistorConfig(chip, scanType,partNumPerRef,curRisingTime, curRange);
            }
        }

        /// <summary>
        /// Builds the config from a board's stored settings, with SubFields standing in for
        /// partNumPerRef. scanBdProp and its StandardLedModuleProp must be non-null, or the first
        /// read throws NullReferenceException. The two branches differ in where the extend property
        /// comes from: an existing ChipPropey, or a new default that this method writes onto the
        /// board.
        /// </summary>
        static public ChipRegistorConfigBase GetChipRegistorConfig(ScanBoardProperty scanBdProp)
        {
            // Every branch below compares this one value, and the SM16237 and SM16227 branches
            // pass it back into their constructors as DriverChipType.
            ChipType chip = scanBdProp.StandardLedModuleProp.DriverChipType;
            // Non-null path. The extend property already on the board is downcast with 'as'. When
            // ChipPropey is of another type, 'as' gives null, and that null is passed on to the
            // constructor.
            if (scanBdProp.ChipPropey != null)
            {
                if (chip == ChipType.Chip_MY9266)
                {
                    // MY9266 and MY9269 read the three per-colour speed types and never touch
                    // ChipPropey, so both paths build them identically.
                    return new ChipMY9266RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.SubFields, scanBdProp.IsClearGhost,
                        scanBdProp.RedSpeedType, scanBdProp.GreenSpeedType, scanBdProp.BlueSpeedType);
                }
                else if (chip == ChipType.Chip_TLC5929)
                {
                    // If ChipPropey is not a ChipTLC5929ExtendProperty, extendPropery is null and
                    // the constructor receives null.
                    ChipTLC5929ExtendProperty extendPropery = scanBdProp.ChipPropey as ChipTLC5929ExtendProperty;
                    return new ChipTLC5929RegistorConfig(extendPropery);

                }
                else if (chip == ChipType.Chip_MY9862)
                {
                    ChipMY9862RGBExtendProperty extendPropery = scanBdProp.ChipPropey as ChipMY9862RGBExtendProperty;
                    return new ChipMY9862RegistorConfig(extendPropery);
                }
                else if (chip == ChipType.Chip_MY9862A)
                {
                    ChipMY9862RGBExtendProperty extendPropery = scanBdProp.ChipPropey as ChipMY9862RGBExtendProperty;
                    return new ChipMY9862ARegistorConfig(extendPropery);
                }
                else if (chip == ChipType.Chip_SM16207S)
                {
                    ChipSM16207SExtendProperty extendPropery = scanBdProp.ChipPropey as ChipSM16207SExtendProperty;
                    return new ChipSM16207SRegistorConfig(extendPropery,scanBdProp.IsClearGhost);
                }
                else if (chip == ChipType.Chip_SM16237 || chip == ChipType.Chip_SM16237P)
                {
                    ChipSM16237ExtendProperty extendPropery = scanBdProp.ChipPropey as ChipSM16237ExtendProperty;
                    // DriverChipType here equals chip, so the constructor learns whether it is the
                    // SM16237 or SM16237P variant.
                    return new ChipSM16237RegistorConfig(scanBdProp.StandardLedModuleProp.DriverChipType,
                        scanBdProp.StandardLedModuleProp.ScanType, false, scanBdProp.IsClearGhost, extendPropery);
                }
                else if (chip == ChipType.Chip_SM16227 || chip == ChipType.Chip_SM16227P)
                {
                    ChipSM16227ExtendProperty extendPropery = scanBdProp.ChipPropey as ChipSM16227ExtendProperty;
                    return new ChipSM16227RegistorConfig(scanBdProp.StandardLedModuleProp.DriverChipType,
                        scanBdProp.StandardLedModuleProp.ScanType, false, scanBdProp.IsClearGhost, extendPropery);
                }
                else if (chip == ChipType.Chip_MY9269)
                {
                    return new ChipMY9269RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.SubFields, scanBdProp.IsClearGhost,
                        scanBdProp.RedSpeedType, scanBdProp.GreenSpeedType, scanBdProp.BlueSpeedType);
                }
                else if (chip == ChipType.Chip_MBI5152)
                {
                    // ChipPropey must be a Chip5152RGBVExtendPropey here. The four sub-properties
                    // are read at once, so any other type leaves chip5152 null and the reads throw
                    // NullReferenceException before the constructor runs. The MBI5153, MBI5252,
                    // SM16136 and MBI5151 branches have the same requirement.
                    Chip5152RGBVExtendPropey chip5152 = scanBdProp.ChipPropey as Chip5152RGBVExtendPropey;
                    return new ChipMBI5152RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.SubFields, scanBdProp.IsClearGhost,
                        chip5152.RedProperty, chip5152.GreenProperty, chip5152.BlueProperty, chip5152.VRedProperty);
                }
                else if (chip == ChipType.Chip_MBI5038)
                {
                    return new ChipMBI5038RegistorConfig(scanBdProp.ChipPropey as ChipMBI5038RGBExtendProperty);
                }
                else if (chip == ChipType.Chip_SM16158)
                {
                    // Within this method RefNumPerVs is read for SM16158 alone.
                    return new ChipSM16158RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.SubFields, scanBdProp.RefNumPerVs,
                        scanBdProp.IsClearGhost, scanBdProp.ChipPropey as ChipSM16158ExtendProperty);
                }
                else if (ProtocolEnum.ChipType.Chip_MBI5153 == chip)
                {
                    // IsStarSwipPoint fills the slot that the isClearGhost overload leaves false.
                    Chip5153RGBVExtendPropey chip5152 = scanBdProp.ChipPropey as Chip5153RGBVExtendPropey;
                    return new ChipMBI5153RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.IsStarSwipPoint, scanBdProp.SubFields, scanBdProp.IsClearGhost,
                        chip5152.RedProperty, chip5152.GreenProperty, chip5152.BlueProperty, chip5152.VRedProperty);
                }
                else if (ProtocolEnum.ChipType.Chip_MBI5253 == chip)
                {
                    Chip5253RGBExtendPropety chip5152 = scanBdProp.ChipPropey as Chip5253RGBExtendPropety;
                    // GrayDepth replaces the fixed 14 used by the isClearGhost overload.
                    return new ChipMBI5253RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.GrayDepth, scanBdProp.SubFields, scanBdProp.IsClearGhost,
                        chip5152);
                }
                else if (ProtocolEnum.ChipType.Chip_MBI5253B == chip)
                {
                    Chip5253BRGBExtendPropety chip5253B = scanBdProp.ChipPropey as Chip5253BRGBExtendPropety;
                    return new ChipMBI5253BRegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.GrayDepth, scanBdProp.SubFields, scanBdProp.IsClearGhost,
                        chip5253B);
                }               
                else if (ProtocolEnum.ChipType.Chip_MBI5359 == chip)
                {
                    Chip5359RGBExtendProperty chip5152 = scanBdProp.ChipPropey as Chip5359RGBExtendProperty;
                    // scanpro is another reference to the same board object, not a copy, so the
                    // config receives the caller's ScanBoardProperty.
                    ScanBoardProperty scanpro =  scanBdProp;
                    return new ChipMBI5359RegistorConfig(chip5152,scanpro);
                }
                else if (ProtocolEnum.ChipType.Chip_ICN2053 == chip)
                {
                    Chip2053ExtendPropety chip5152 = scanBdProp.ChipPropey as Chip2053ExtendPropety;
                    // The board's gains are copied in after construction and overwrite any gains
                    // the constructor set.
                    ChipICN2053RegistorConfig Icn2053 = new ChipICN2053RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.GrayDepth, scanBdProp.SubFields, scanBdProp.IsClearGhost,
                        chip5152);
                    // The explicit cast narrows each gain. For an integer source in the default
                    // unchecked context the high bits are discarded, so a RedGain of 70000 becomes
                    // 4464.
                    Icn2053.RedGain = (UInt16)scanBdProp.RedGain;
                    Icn2053.GreenGain = (UInt16)scanBdProp.GreenGain;
                    Icn2053.BlueGain = (UInt16)scanBdProp.BlueGain;
                    Icn2053.VRedGain = (UInt16)scanBdProp.VRedGain;
                    return Icn2053;
                }
                else if (ProtocolEnum.ChipType.Chip_ICN2050 == chip)
                {
                    Chip2053ExtendPropety chip5152 = scanBdProp.ChipPropey as Chip2053ExtendPropety;
                    ChipICN2050RegistorConfig Icn2050 = new ChipICN2050RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.GrayDepth, scanBdProp.SubFields, scanBdProp.IsClearGhost,
                        chip5152);
                    Icn2050.RedGain = (UInt16)scanBdProp.RedGain;
                    Icn2050.GreenGain = (UInt16)scanBdProp.GreenGain;
                    Icn2050.BlueGain = (UInt16)scanBdProp.BlueGain;
                    Icn2050.VRedGain = (UInt16)scanBdProp.VRedGain;
                    return Icn2050;
                }
                else if (ProtocolEnum.ChipType.Chip_MBI5353 == chip)
                {
                    // A ChipPropey of another type reaches the MBI5353 constructor as null. The
                    // MBI5354, MY9348, MY9748 and MBI5051B branches below behave the same way.
                    return new ChipMBI5353RegistorConfig(
                        scanBdProp.StandardLedModuleProp.ScanType,
                        scanBdProp.GrayDepth,
                        scanBdProp.SubFields,
                        scanBdProp.IsClearGhost,
                        scanBdProp.ChipPropey as Chip5353RGBVExtendPropey);
                }
                else if (ProtocolEnum.ChipType.Chip_MBI5354== chip)
                {
                    return new ChipMBI5354RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType,
                        scanBdProp.GrayDepth,
                        scanBdProp.SubFields,
                        scanBdProp.IsClearGhost,
                        scanBdProp.ChipPropey as Chip5354RGBVExtendPropey);
                }
                
                else if (ProtocolEnum.ChipType.Chip_MY9348==chip)
                {
                    return new ChipMY9348RegistorConfig(
                        scanBdProp.StandardLedModuleProp.ScanType,
                        scanBdProp.GrayDepth,
                        scanBdProp.SubFields,
                        scanBdProp.IsClearGhost,
                        scanBdProp.ChipPropey as Chip9348RGBVExtendPropey);
                }
                
                else if (ProtocolEnum.ChipType.Chip_MY9748==chip)
                {
                    return new ChipMY9748RegistorConfig(
                        scanBdProp.StandardLedModuleProp.ScanType,
                        scanBdProp.GrayDepth,
                        scanBdProp.SubFields,
                        scanBdProp.IsClearGhost,
                        scanBdProp.ChipPropey as Chip9748RGBVExtendPropey);
                }
                else if (ProtocolEnum.ChipType.Chip_MBI5051B == chip)
                {
                    return new ChipMBI5051BRegistorConifg(
                        scanBdProp.StandardLedModuleProp.ScanType,
                        scanBdProp.SubFields,
                        scanBdProp.IsClearGhost,
                        scanBdProp.ChipPropey as Chip5051BRGBVExtendPropey);
                }
                else if (ProtocolEnum.ChipType.Chip_MBI5252 == chip)
                {
                    // MBI5252 reads the same Chip5153RGBVExtendPropey type as MBI5153.
                    Chip5153RGBVExtendPropey chip5152 = scanBdProp.ChipPropey as Chip5153RGBVExtendPropey;
                    return new ChipMBI5252RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.IsStarSwipPoint, scanBdProp.SubFields, scanBdProp.IsClearGhost,
                        chip5152.RedProperty, chip5152.GreenProperty, chip5152.BlueProperty, chip5152.VRedProperty);
                }
                else if (ProtocolEnum.ChipType.Chip_MBI5155 == chip)
                {

                    // Unlike the other branches, MBI5155 accepts a ChipPropey of another type by
                    // converting it rather than letting it become null.
                    Chip5155RGBVExtendPropey chip5152;
                    if (scanBdProp.ChipPropey is Chip5155RGBVExtendPropey)
                    {
                        chip5152 = (Chip5155RGBVExtendPropey)scanBdProp.ChipPropey;
                    }
                    else
                    {
                        chip5152 = new Chip5155RGBVExtendPropey();
                        // CopyTo fills a new default Chip5155RGBVExtendPropey from the board's
                        // property. The copy is not assigned back to ChipPropey, so the board
                        // keeps its original object and each later call repeats the copy.
                        scanBdProp.ChipPropey.CopyTo(chip5152);
                    }
                    return new ChipMBI5155RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.IsStarSwipPoint, scanBdProp.SubFields, scanBdProp.IsClearGhost,
                        chip5152.RedProperty, chip5152.GreenProperty, chip5152.BlueProperty, chip5152.VRedProperty);
                }
                else if (chip == ChipType.Chip_SM16136)
                {
                    ChipSM16136RGBExtendProperty chip5152 = scanBdProp.ChipPropey as ChipSM16136RGBExtendProperty;
                    // SM16136 uses IsOpenClearBlankLine and does not take the ghost flag.
                    return new ChipSM16136RegistorConfig(chip5152.RedProperty, chip5152.GreenProperty, chip5152.BlueProperty, chip5152.VRedProperty,scanBdProp.IsOpenClearBlankLine);

                }
                else if (ProtocolEnum.ChipType.Chip_MBI5151 == chip)
                {
                    Chip5152RGBVExtendPropey chip5151 = scanBdProp.ChipPropey as Chip5152RGBVExtendPropey;
                    return new ChipMBI5151RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.SubFields, scanBdProp.IsClearGhost,
                         chip5151.RedProperty, chip5151.GreenProperty, chip5151.BlueProperty, chip5151.VRedProperty);
                }
                else if (chip == ChipType.Chip_MY9221)
                {
                    // GCLKRate is read by MY9221, MY9231 and MBI6030 alone.
                    return new ChipMY9221RegistorConfig(scanBdProp.GrayDepth, scanBdProp.GCLKRate, scanBdProp.ChipPropey as ChipMY9221ExtendProperty);
                }
                else if (chip == ChipType.Chip_MBI6030)
                {
                    // MBI6030 and MBI6023 ignore ChipPropey even when it is set and read
                    // ShiftUnitNum instead.
                    return new ChipMBI6030RegistorConfig(scanBdProp.ShiftUnitNum, scanBdProp.GCLKRate);
                }
                else if (chip == ChipType.Chip_MBI6023)
                {
                    return new ChipMBI6023RegistorConfig(scanBdProp.ShiftUnitNum);
                }
                else if (chip == ChipType.Chip_SUM2030)
                {
                    // SUM2030 and SUM2130 share ChipSUM2030ExtendProperty.
                    return new ChipSUM2030RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.SubFields, scanBdProp.IsClearGhost,
                         scanBdProp.ChipPropey as ChipSUM2030ExtendProperty);
                }
                else if (chip == ChipType.Chip_SUM2130)
                {
                    return new ChipSUM2130RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.SubFields, scanBdProp.IsClearGhost,
                         scanBdProp.ChipPropey as ChipSUM2030ExtendProperty);
                }
                else if (chip == ChipType.Chip_TLC5958)
                {
                    return new ChipTLC5958RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.ChipPropey as ChipTLC5958ExtendProperty);
                }
                else if (chip == ChipType.Chip_GW6808)
                {
                    // GW6808 has a branch on this path alone. With a null ChipPropey it falls back
                    // to the parameterless constructor of the scan-type overload.
                    return new ChipGW6808RegistorConfig(scanBdProp.ChipPropey as ChipGW6808ExtendProperty);
                }
                else if (chip == ChipType.Chip_UCS9812)
                {
                    // UCS9812 and SM16188B use no board setting at all.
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
                    // SUM2017 takes the ghost flag alone on both paths and never uses ChipPropey.
                    return new ChipSUM2017RegistorConfig(scanBdProp.IsClearGhost);
                }
                else if (chip == ChipType.Chip_SUM2032)
                {
                    // IsOpenProtection is read for SUM2032 alone.
                    return new ChipSUM2032RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.SubFields, scanBdProp.IsClearGhost,
                        scanBdProp.ChipPropey as ChipSUM2032ExtendProperty,scanBdProp.IsOpenProtection);
                }
                else if (chip == ChipType.Chip_MBI5043)
                {
                    // The board's OperatingMode replaces the MainMode that the isClearGhost
                    // overload passes for MBI5043.
                    return new ChipMBI5043RegistorConfig(scanBdProp.ChipPropey as Chip5043RGBVExtendPropey,scanBdProp.OperatingMode);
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
                    // IsLowAshOptimization is read for MBI5042B and MBI5045.
                    return new ChipMBI5042BRegistorConfig(scanBdProp.IsClearGhost, scanBdProp.IsLowAshOptimization);
                }
                else if (chip == ChipType.Chip_MBI5045)
                {
                    return new ChipMBI5045RegistorConfig(scanBdProp.IsClearGhost, scanBdProp.IsLowAshOptimization,scanBdProp.OperatingMode);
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
                    return new ChipSM16017SRegistorConfig(scanBdProp.ChipPropey as ChipSM16017SExtendProperty,scanBdProp.IsClearGhost);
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
                    // MY9262 and MBI5042 take IsOpenClearBlankLine and nothing else.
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
                    // From a board, MY9263 gets its extend property, whereas both lower overloads
                    // use the parameterless constructor.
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
                    Chip16159RGBExtendProperty chip16159 = scanBdProp.ChipPropey as Chip16159RGBExtendProperty;
                    return new ChipSM16159RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.IsStarSwipPoint, scanBdProp.SubFields,
                           scanBdProp.IsClearGhost, chip16159);
                }
                else if (chip == ChipType.Chip_SM16169S)
                {
                    Chip16169sRGBExtendProperty chip16169s = scanBdProp.ChipPropey as Chip16169sRGBExtendProperty;
                    return new ChipSM16169sRegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.SubFields, scanBdProp.GrayDepth,
                           chip16169s);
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
                    // IT1505 has no branch in the two middle overloads, so this branch and the
                    // null-path one are the only places it gets ShiftUnitNum and an extend
                    // property.
                    return new ChipIT1505RegistorConfig(scanBdProp.ShiftUnitNum, scanBdProp.ChipPropey as ChipIT1505ExtendProperty);
                }
                else if (chip == ChipType.Chip_SUM2033)
                {
                    return new ChipSUM2033RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.SubFields,
                         scanBdProp.ChipPropey as ChipSUM2033ExtendProperty);
                }
                else if (chip == ChipType.Chip_SUM2131)
                {
                    return new ChipSUM2131RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.SubFields,
                         scanBdProp.ChipPropey as ChipSUM2033ExtendProperty);
                }
                else if (chip == ChipType.Chip_SUM2035)
                {
                    return new ChipSUM2035RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.SubFields,
                         scanBdProp.ChipPropey as ChipSUM2033ExtendProperty);
                }
                else if (chip == ChipType.Chip_SUM2135)
                {
                    return new ChipSUM2135RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.SubFields,
                         scanBdProp.ChipPropey as ChipSUM2033ExtendProperty);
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
                    // The ICN2038S family takes three byte gains and no VRed gain. In the default
                    // unchecked context a RedGain of 300 becomes 44.
                    ChipICN2038SRegistorConfig Icn2038s = new ChipICN2038SRegistorConfig(scanBdProp.IsClearGhost, scanBdProp.ChipPropey as ChipICN2038SExtendProperty);
                    Icn2038s.RedGain = (byte)scanBdProp.RedGain;
                    Icn2038s.GreenGain = (byte)scanBdProp.GreenGain;
                    Icn2038s.BlueGain = (byte)scanBdProp.BlueGain;
                    return Icn2038s;
                }
                else if (chip == ChipType.Chip_ICND2046)
                {
                    // ICND2046, ICND2047 and ICN2038S_Common all read a
                    // ChipICN2038SExtendProperty.
                    ChipICN2046RegistorConfig Icn2046 = new ChipICN2046RegistorConfig(scanBdProp.IsClearGhost, scanBdProp.ChipPropey as ChipICN2038SExtendProperty);
                    Icn2046.RedGain = (byte)scanBdProp.RedGain;
                    Icn2046.GreenGain = (byte)scanBdProp.GreenGain;
                    Icn2046.BlueGain = (byte)scanBdProp.BlueGain;
                    return Icn2046;
                }
                else if (chip == ChipType.Chip_ICND2047)
                {
                    ChipICN2047RegistorConfig Icn2047 = new ChipICN2047RegistorConfig(scanBdProp.IsClearGhost, scanBdProp.ChipPropey as ChipICN2038SExtendProperty);
                    Icn2047.RedGain = (byte)scanBdProp.RedGain;
                    Icn2047.GreenGain = (byte)scanBdProp.GreenGain;
                    Icn2047.BlueGain = (byte)scanBdProp.BlueGain;
                    return Icn2047;
                }
                else if (chip == ChipType.Chip_FM6126)
                {
                    ChipFM6126RegistorConfig Fm6126 = new ChipFM6126RegistorConfig(scanBdProp.IsClearGhost, scanBdProp.ChipPropey as ChipFM6126ExtendProperty);
                    Fm6126.RedGain = (byte)scanBdProp.RedGain;
                    Fm6126.GreenGain = (byte)scanBdProp.GreenGain;
                    Fm6126.BlueGain = (byte)scanBdProp.BlueGain;
                    return Fm6126;
                }
                else if (chip == ChipType.Chip_MY9866)
                {
                    ChipMY9866RegistorConfig My9866 = new ChipMY9866RegistorConfig(scanBdProp.IsClearGhost, scanBdProp.ChipPropey as ChipMY9866ExtendProperty);
                    My9866.RedGain = (byte)scanBdProp.RedGain;
                    My9866.GreenGain = (byte)scanBdProp.GreenGain;
                    My9866.BlueGain = (byte)scanBdProp.BlueGain;
                    return My9866;
                }
                else if (chip == ChipType.Chip_MY9866_Common)
                {
                    // MY9866_Common shares the MY9866 extend-property type and byte gains.
                    ChipMY9866CommonRegistorConfig My9866 = new ChipMY9866CommonRegistorConfig(scanBdProp.IsClearGhost, scanBdProp.ChipPropey as ChipMY9866ExtendProperty);
                    My9866.RedGain = (byte)scanBdProp.RedGain;
                    My9866.GreenGain = (byte)scanBdProp.GreenGain;
                    My9866.BlueGain = (byte)scanBdProp.BlueGain;
                    return My9866;
                }
                else if (chip == ChipType.Chip_ICN2038S_Common)
                {
                    ChipICN2038S_CommonRegistorConfig Icn2038s = new ChipICN2038S_CommonRegistorConfig(scanBdProp.IsClearGhost, scanBdProp.ChipPropey as ChipICN2038SExtendProperty);
                    Icn2038s.RedGain = (byte)scanBdProp.RedGain;
                    Icn2038s.GreenGain = (byte)scanBdProp.GreenGain;
                    Icn2038s.BlueGain = (byte)scanBdProp.BlueGain;
                    return Icn2038s;
                }
                else if (chip == ChipType.Chip_MY9373)
                {
                    // MY9373 gets its board settings and gains on this path alone. On the null
                    // path it reaches the parameterless constructor of the scan-type overload.
                    ChipMY9373RegistorConfig MY9373 = new ChipMY9373RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType,scanBdProp.IsStarSwipPoint,scanBdProp.SubFields,scanBdProp.IsClearGhost,scanBdProp.ChipPropey as Chip9373ExtendPropety);
                    MY9373.RedGain = (byte)scanBdProp.RedGain;
                    MY9373.GreenGain = (byte)scanBdProp.GreenGain;
                    MY9373.BlueGain = (byte)scanBdProp.BlueGain;
                    return MY9373;
                }
                else if (ProtocolEnum.ChipType.Chip_VOD5153 == chip || ProtocolEnum.ChipType.Chip_ICND2163 == chip)
                {
                    // VOD5153 and ICND2163 share one class. Their four gains, VRed included, are
                    // cast to UInt16.
                    Chip2163ExtendPropety chip2163 = scanBdProp.ChipPropey as Chip2163ExtendPropety;
                    ChipICN2163RegistorConfig Icn2163 = new ChipICN2163RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.GrayDepth, scanBdProp.SubFields, scanBdProp.IsClearGhost, chip2163);
                    Icn2163.RedGain = (UInt16)scanBdProp.RedGain;
                    Icn2163.GreenGain = (UInt16)scanBdProp.GreenGain;
                    Icn2163.BlueGain = (UInt16)scanBdProp.BlueGain;
                    Icn2163.VRedGain = (UInt16)scanBdProp.VRedGain;
                    return Icn2163;
                }
                else if (ProtocolEnum.ChipType.Chip_SM16359 == chip)
                {
                    // SM16359 takes three byte gains and no VRed gain. It has no null-path branch,
                    // so a board without ChipPropey gets the isClearGhost overload's version
                    // without gains.
                    ChipSM16359RegistorConfig Sm16359 = new ChipSM16359RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.IsStarSwipPoint, scanBdProp.SubFields,
                        scanBdProp.IsClearGhost, scanBdProp.ChipPropey as ChipSM16359RGBVExtendProperty);
                    Sm16359.RedGain = (byte)scanBdProp.RedGain;
                    Sm16359.GreenGain = (byte)scanBdProp.GreenGain;
                    Sm16359.BlueGain = (byte)scanBdProp.BlueGain;
                    return Sm16359;
                }
                else if (ProtocolEnum.ChipType.Chip_ICND2055 == chip)
                {
                    // A ChipPropey of another type reaches the ICND2055 constructor as null. The
                    // gains are then overwritten as in the other gain branches.
                    ChipICND2055RGBVExtendProperty chip2055 = scanBdProp.ChipPropey as ChipICND2055RGBVExtendProperty;
                    ChipICND2055RegistorConfig Icnd2055 = new ChipICND2055RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.GrayDepth, scanBdProp.SubFields, scanBdProp.IsClearGhost,
                        chip2055);
                    Icnd2055.RedGain = (byte)scanBdProp.RedGain;
                    Icnd2055.GreenGain = (byte)scanBdProp.GreenGain;
                    Icnd2055.BlueGain = (byte)scanBdProp.BlueGain;
                    Icnd2055.VRedGain = (byte)scanBdProp.VRedGain;
                    return Icnd2055;
                }
                else if (ProtocolEnum.ChipType.Chip_ICN2065 == chip)
                {
                    ChipICN2065RGBVExtendProperty chip2065 = scanBdProp.ChipPropey as ChipICN2065RGBVExtendProperty;
                    ChipICN2065RegistorConfig Icn2065 = new ChipICN2065RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.GrayDepth, scanBdProp.SubFields, scanBdProp.IsClearGhost,
                        chip2065);
                    Icn2065.RedGain = (byte)scanBdProp.RedGain;
                    Icn2065.GreenGain = (byte)scanBdProp.GreenGain;
                    Icn2065.BlueGain = (byte)scanBdProp.BlueGain;
                    Icn2065.VRedGain = (byte)scanBdProp.VRedGain;
                    return Icn2065;
                }
                else
                {
                    // RefNumPerVs, GrayDepth, GCLKRate and the per-colour gains are not forwarded.
                    // Chips handled by the fallback overloads get those overloads' defaults.
                    // ICND2055 and ICN2065 are handled above on both the null and non-null paths.
                    return GetChipRegistorConfig(chip, scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.SubFields, scanBdProp.CurrentRisingTime,
                                   scanBdProp.CurrentRange, scanBdProp.IsClearGhost);
                }
            }
            else
            {
                // Null path. Most branches assign a new default extend property to ChipPropey
                // first and pass that same instance on. Later calls with this board then take the
                // non-null path, and the board and the config reference one object. Branches that
                // assign nothing leave ChipPropey null.
                if (chip == ChipType.Chip_MY9266)
                {
                    return new ChipMY9266RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.SubFields, scanBdProp.IsClearGhost,
                        scanBdProp.RedSpeedType, scanBdProp.GreenSpeedType, scanBdProp.BlueSpeedType);
                }
                else if (chip == ChipType.Chip_TLC5929)
                {
                    // The cast cannot fail, because the line before stored an object of exactly
                    // this type.
                    scanBdProp.ChipPropey = new ChipTLC5929ExtendProperty();
                    ChipTLC5929ExtendProperty extendPropery = (ChipTLC5929ExtendProperty)scanBdProp.ChipPropey;
                    return new ChipTLC5929RegistorConfig(extendPropery);

                }
                else if (chip == ChipType.Chip_MY9862)
                {
                    scanBdProp.ChipPropey = new ChipMY9862RGBExtendProperty();
                    ChipMY9862RGBExtendProperty extendPropery = (ChipMY9862RGBExtendProperty)scanBdProp.ChipPropey;
                    return new ChipMY9862RegistorConfig(extendPropery);
                }
                else if (chip == ChipType.Chip_MY9862A)
                {
                    scanBdProp.ChipPropey = new ChipMY9862RGBExtendProperty();
                    ChipMY9862RGBExtendProperty extendPropery = (ChipMY9862RGBExtendProperty)scanBdProp.ChipPropey;
                    return new ChipMY9862ARegistorConfig(extendPropery);
                }
                else if (chip == ChipType.Chip_SM16207S)
                {
                    scanBdProp.ChipPropey = new ChipSM16207SExtendProperty();
                    ChipSM16207SExtendProperty extendPropery = (ChipSM16207SExtendProperty)scanBdProp.ChipPropey;
                    return new ChipSM16207SRegistorConfig(extendPropery, scanBdProp.IsClearGhost);
                }
                else if (chip == ChipType.Chip_SM16237 || chip == ChipType.Chip_SM16237P)
                {
                    scanBdProp.ChipPropey = new ChipSM16237ExtendProperty();
                    ChipSM16237ExtendProperty extendPropery = (ChipSM16237ExtendProperty)scanBdProp.ChipPropey;
                    return new ChipSM16237RegistorConfig(scanBdProp.StandardLedModuleProp.DriverChipType,
                        scanBdProp.StandardLedModuleProp.ScanType, false, scanBdProp.IsClearGhost, extendPropery);
                }
                else if (chip == ChipType.Chip_SM16227 || chip == ChipType.Chip_SM16227P)
                {
                    scanBdProp.ChipPropey = new ChipSM16227ExtendProperty();
                    ChipSM16227ExtendProperty extendPropery = (ChipSM16227ExtendProperty)scanBdProp.ChipPropey;
                    return new ChipSM16227RegistorConfig(scanBdProp.StandardLedModuleProp.DriverChipType,
                        scanBdProp.StandardLedModuleProp.ScanType, false, scanBdProp.IsClearGhost, extendPropery);
                }
                else if (chip == ChipType.Chip_MY9269)
                {
                    return new ChipMY9269RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.SubFields, scanBdProp.IsClearGhost,
                        scanBdProp.RedSpeedType, scanBdProp.GreenSpeedType, scanBdProp.BlueSpeedType);
                }
                else if (chip == ChipType.Chip_MBI5152)
                {
                    // The four per-colour properties come from the freshly stored default, so they
                    // start at whatever its constructor sets.
                    scanBdProp.ChipPropey = new Chip5152RGBVExtendPropey();
                    Chip5152RGBVExtendPropey chip5152 = (Chip5152RGBVExtendPropey)scanBdProp.ChipPropey;
                    return new ChipMBI5152RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.SubFields, scanBdProp.IsClearGhost,
                        chip5152.RedProperty, chip5152.GreenProperty, chip5152.BlueProperty, chip5152.VRedProperty);
                }
                else if (chip == ChipType.Chip_MBI5038)
                {
                    scanBdProp.ChipPropey = new ChipMBI5038RGBExtendProperty();
                    return new ChipMBI5038RegistorConfig((ChipMBI5038RGBExtendProperty)scanBdProp.ChipPropey);
                }
                else if (chip == ChipType.Chip_SM16158)
                {
                    scanBdProp.ChipPropey = new ChipSM16158ExtendProperty();
                    return new ChipSM16158RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.SubFields, scanBdProp.RefNumPerVs,
                        scanBdProp.IsClearGhost, (ChipSM16158ExtendProperty)scanBdProp.ChipPropey);
                }
                else if (ProtocolEnum.ChipType.Chip_MBI5153 == chip)
                {
                    scanBdProp.ChipPropey = new Chip5153RGBVExtendPropey();
                    Chip5153RGBVExtendPropey chip5152 = (Chip5153RGBVExtendPropey)scanBdProp.ChipPropey;
                    return new ChipMBI5153RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.IsStarSwipPoint, scanBdProp.SubFields, scanBdProp.IsClearGhost,
                        chip5152.RedProperty, chip5152.GreenProperty, chip5152.BlueProperty, chip5152.VRedProperty);
                }
                else if (ProtocolEnum.ChipType.Chip_MBI5253 == chip)
                {
                    scanBdProp.ChipPropey = new Chip5253RGBExtendPropety();
                    Chip5253RGBExtendPropety chip5152 = (Chip5253RGBExtendPropety)scanBdProp.ChipPropey;
                    return new ChipMBI5253RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.GrayDepth, scanBdProp.SubFields, scanBdProp.IsClearGhost,
                        chip5152);
                }
                else if (ProtocolEnum.ChipType.Chip_MBI5253B == chip)
                {
                    scanBdProp.ChipPropey = new Chip5253BRGBExtendPropety();
                    Chip5253BRGBExtendPropety chip5253B = (Chip5253BRGBExtendPropety)scanBdProp.ChipPropey;
                    return new ChipMBI5253BRegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.GrayDepth, scanBdProp.SubFields, scanBdProp.IsClearGhost,
                        chip5253B);
                }
                else if (ProtocolEnum.ChipType.Chip_MBI5359 == chip)
                {
                    scanBdProp.ChipPropey = new Chip5359RGBExtendProperty();
                    Chip5359RGBExtendProperty chip5152 = (Chip5359RGBExtendProperty)scanBdProp.ChipPropey;
                    // The board passed here already holds the new Chip5359RGBExtendProperty in
                    // ChipPropey.
                    return new ChipMBI5359RegistorConfig(chip5152, scanBdProp);
                }
                else if (ProtocolEnum.ChipType.Chip_ICN2053 == chip)
                {
                    scanBdProp.ChipPropey = new Chip2053ExtendPropety();
                    Chip2053ExtendPropety chip5152 = (Chip2053ExtendPropety)scanBdProp.ChipPropey;
                    // ICN2053 with a new default extend property still gets the board's gains
                    // copied in, as on the non-null path.
                    ChipICN2053RegistorConfig Icn2053 = new ChipICN2053RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.GrayDepth, scanBdProp.SubFields, scanBdProp.IsClearGhost,
                        chip5152);
                    Icn2053.RedGain = (UInt16)scanBdProp.RedGain;
                    Icn2053.GreenGain = (UInt16)scanBdProp.GreenGain;
                    Icn2053.BlueGain = (UInt16)scanBdProp.BlueGain;
                    Icn2053.VRedGain = (UInt16)scanBdProp.VRedGain;
                    return Icn2053;
                }
                else if (ProtocolEnum.ChipType.Chip_ICND2055 == chip)
                {
                    // ICND2055 and ICN2065 get a default extend property here when the board has
                    // none yet. Their gains are cast to byte, unlike the UInt16 gains of
                    // ICN2053/ICN2050.
                    scanBdProp.ChipPropey = new ChipICND2055RGBVExtendProperty();
                    ChipICND2055RGBVExtendProperty chip2055 = (ChipICND2055RGBVExtendProperty)scanBdProp.ChipPropey;
                    ChipICND2055RegistorConfig Icnd2055 = new ChipICND2055RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.GrayDepth, scanBdProp.SubFields, scanBdProp.IsClearGhost,
                        chip2055);
                    Icnd2055.RedGain = (byte)scanBdProp.RedGain;
                    Icnd2055.GreenGain = (byte)scanBdProp.GreenGain;
                    Icnd2055.BlueGain = (byte)scanBdProp.BlueGain;
                    Icnd2055.VRedGain = (byte)scanBdProp.VRedGain;
                    return Icnd2055;
                }
                else if (ProtocolEnum.ChipType.Chip_ICN2065 == chip)
                {
                    scanBdProp.ChipPropey = new ChipICN2065RGBVExtendProperty();
                    ChipICN2065RGBVExtendProperty chip2065 = (ChipICN2065RGBVExtendProperty)scanBdProp.ChipPropey;
                    ChipICN2065RegistorConfig Icn2065 = new ChipICN2065RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.GrayDepth, scanBdProp.SubFields, scanBdProp.IsClearGhost,
                        chip2065);
                    Icn2065.RedGain = (byte)scanBdProp.RedGain;
                    Icn2065.GreenGain = (byte)scanBdProp.GreenGain;
                    Icn2065.BlueGain = (byte)scanBdProp.BlueGain;
                    Icn2065.VRedGain = (byte)scanBdProp.VRedGain;
                    return Icn2065;
                }
                else if (ProtocolEnum.ChipType.Chip_ICN2050 == chip)
                {
                    scanBdProp.ChipPropey = new Chip2053ExtendPropety();
                    Chip2053ExtendPropety chip5152 = (Chip2053ExtendPropety)scanBdProp.ChipPropey;
                    ChipICN2050RegistorConfig Icn2050 = new ChipICN2050RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.GrayDepth, scanBdProp.SubFields, scanBdProp.IsClearGhost,
                        chip5152);
                    Icn2050.RedGain = (UInt16)scanBdProp.RedGain;
                    Icn2050.GreenGain = (UInt16)scanBdProp.GreenGain;
                    Icn2050.BlueGain = (UInt16)scanBdProp.BlueGain;
                    Icn2050.VRedGain = (UInt16)scanBdProp.VRedGain;
                    return Icn2050;
                }
                else if (ProtocolEnum.ChipType.Chip_MBI5353 == chip)
                {
                    scanBdProp.ChipPropey = new Chip5353RGBVExtendPropey();
                    return new ChipMBI5353RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.GrayDepth, scanBdProp.SubFields, scanBdProp.IsClearGhost,
                        (Chip5353RGBVExtendPropey)scanBdProp.ChipPropey);
                }
                else if (ProtocolEnum.ChipType.Chip_MBI5354 == chip)
                {
                    scanBdProp.ChipPropey = new Chip5354RGBVExtendPropey();
                    return new ChipMBI5354RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.GrayDepth, scanBdProp.SubFields, scanBdProp.IsClearGhost,
                        (Chip5354RGBVExtendPropey)scanBdProp.ChipPropey);
                }
                else if (ProtocolEnum.ChipType.Chip_MY9348 == chip)
                {
                    scanBdProp.ChipPropey = new Chip9348RGBVExtendPropey();
                    return new ChipMY9348RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.GrayDepth, scanBdProp.SubFields, scanBdProp.IsClearGhost,
                        (Chip9348RGBVExtendPropey)scanBdProp.ChipPropey);
                }
                else if (ProtocolEnum.ChipType.Chip_MY9748 == chip)
                {
                    scanBdProp.ChipPropey = new Chip9748RGBVExtendPropey();
                    return new ChipMY9748RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.GrayDepth, scanBdProp.SubFields, scanBdProp.IsClearGhost,
                        (Chip9748RGBVExtendPropey)scanBdProp.ChipPropey);
                }
                else if (ProtocolEnum.ChipType.Chip_MBI5051B == chip)
                {
                    scanBdProp.ChipPropey = new Chip5051BRGBVExtendPropey();
                    return new ChipMBI5051BRegistorConifg(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.SubFields, scanBdProp.IsClearGhost, (Chip5051BRGBVExtendPropey)scanBdProp.ChipPropey);
                }
                else if (ProtocolEnum.ChipType.Chip_MBI5252 == chip)
                {
                    scanBdProp.ChipPropey = new Chip5153RGBVExtendPropey();
                    Chip5153RGBVExtendPropey chip5152 = (Chip5153RGBVExtendPropey)scanBdProp.ChipPropey;
                    return new ChipMBI5252RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.IsStarSwipPoint, scanBdProp.SubFields, scanBdProp.IsClearGhost,
                        chip5152.RedProperty, chip5152.GreenProperty, chip5152.BlueProperty, chip5152.VRedProperty);
                }
                else if (ProtocolEnum.ChipType.Chip_MBI5155 == chip)
                {
                    // Here the new Chip5155RGBVExtendPropey is stored on the board. The non-null
                    // path's conversion does not store its copy.
                    scanBdProp.ChipPropey = new Chip5155RGBVExtendPropey();
                    Chip5155RGBVExtendPropey chip5152 = (Chip5155RGBVExtendPropey)scanBdProp.ChipPropey;
                    return new ChipMBI5155RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.IsStarSwipPoint, scanBdProp.SubFields, scanBdProp.IsClearGhost,
                        chip5152.RedProperty, chip5152.GreenProperty, chip5152.BlueProperty, chip5152.VRedProperty);
                }
                else if (chip == ChipType.Chip_SM16136)
                {
                    scanBdProp.ChipPropey = new ChipSM16136RGBExtendProperty();
                    ChipSM16136RGBExtendProperty chip5152 = (ChipSM16136RGBExtendProperty)scanBdProp.ChipPropey;
                    return new ChipSM16136RegistorConfig(chip5152.RedProperty, chip5152.GreenProperty, chip5152.BlueProperty, chip5152.VRedProperty,scanBdProp.IsOpenClearBlankLine);

                }
                else if (ProtocolEnum.ChipType.Chip_MBI5151 == chip)
                {
                    scanBdProp.ChipPropey = new Chip5152RGBVExtendPropey();
                    Chip5152RGBVExtendPropey chip5151 = (Chip5152RGBVExtendPropey)scanBdProp.ChipPropey;
                    return new ChipMBI5151RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.SubFields, scanBdProp.IsClearGhost,
                         chip5151.RedProperty, chip5151.GreenProperty, chip5151.BlueProperty, chip5151.VRedProperty);
                }
                else if (chip == ChipType.Chip_MY9221)
                {
                    scanBdProp.ChipPropey = new ChipMY9221ExtendProperty();
                    return new ChipMY9221RegistorConfig(scanBdProp.GrayDepth, scanBdProp.GCLKRate, (ChipMY9221ExtendProperty)scanBdProp.ChipPropey);
                }
                else if (chip == ChipType.Chip_MBI6030)
                {
                    // MBI6030 and MBI6023 store nothing, so ChipPropey stays null on the board.
                    return new ChipMBI6030RegistorConfig(scanBdProp.ShiftUnitNum, scanBdProp.GCLKRate);
                }
                else if (chip == ChipType.Chip_MBI6023)
                {
                    return new ChipMBI6023RegistorConfig(scanBdProp.ShiftUnitNum);
                }
                else if (chip == ChipType.Chip_SUM2030)
                {
                    scanBdProp.ChipPropey = new ChipSUM2030ExtendProperty();
                    return new ChipSUM2030RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.SubFields, scanBdProp.IsClearGhost,
                         (ChipSUM2030ExtendProperty)scanBdProp.ChipPropey);
                }
                else if (chip == ChipType.Chip_SUM2130)
                {
                    scanBdProp.ChipPropey = new ChipSUM2030ExtendProperty();
                    return new ChipSUM2130RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.SubFields, scanBdProp.IsClearGhost,
                         (ChipSUM2030ExtendProperty)scanBdProp.ChipPropey);
                }
                else if (chip == ChipType.Chip_TLC5958)
                {
                    scanBdProp.ChipPropey = new ChipTLC5958ExtendProperty();
                    return new ChipTLC5958RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, (ChipTLC5958ExtendProperty)scanBdProp.ChipPropey);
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
                    return new ChipTLC59581RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, (ChipTLC59581ExtendProperty)scanBdProp.ChipPropey);
                }
                else if (chip == ChipType.Chip_SUM2017)
                {
                    // SUM2017 stores nothing and takes just the ghost flag.
                    return new ChipSUM2017RegistorConfig(scanBdProp.IsClearGhost);
                }
                else if (chip == ChipType.Chip_SUM2032)
                {
                    scanBdProp.ChipPropey = new ChipSUM2032ExtendProperty();
                    return new ChipSUM2032RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.SubFields, scanBdProp.IsClearGhost,
                        (ChipSUM2032ExtendProperty)scanBdProp.ChipPropey, scanBdProp.IsOpenProtection);
                }
                else if (chip == ChipType.Chip_MBI5043)
                {
                    scanBdProp.ChipPropey = new Chip5043RGBVExtendPropey();
                    return new ChipMBI5043RegistorConfig((Chip5043RGBVExtendPropey)scanBdProp.ChipPropey, scanBdProp.OperatingMode);
                }
                else if (chip == ChipType.Chip_RT5924)
                {
                    scanBdProp.ChipPropey = new ChipRT5924ExtendProperty();
                    return new ChipRT5924RegistorConfig((ChipRT5924ExtendProperty)scanBdProp.ChipPropey);
                }
                else if (chip == ChipType.Chip_MBI5041B)
                {
                    // MBI5041B, MBIA043, MBI5042B and MBI5045 store no extend property and take
                    // their flags and mode straight from the board.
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
                    return new ChipSUM2028RegistorConfig((Chip2028RGBVExtendPropey)scanBdProp.ChipPropey, scanBdProp.IsClearGhost);
                }
                else if (chip == ChipType.Chip_MBI5124)
                {
                    scanBdProp.ChipPropey = new Chip5124RGBVExtendPropey();
                    return new ChipMBI5124RegistorConfig((Chip5124RGBVExtendPropey)scanBdProp.ChipPropey, scanBdProp.IsClearGhost);
                }
                else if (chip == ChipType.Chip_MBI5125)
                {
                    scanBdProp.ChipPropey = new Chip5125RGBVExtendPropey();
                    return new ChipMBI5125RegistorConfig((Chip5125RGBVExtendPropey)scanBdProp.ChipPropey, scanBdProp.IsClearGhost);
                }
                else if (chip == ChipType.Chip_SM16017S)
                {
                    scanBdProp.ChipPropey = new ChipSM16017SExtendProperty();
                    return new ChipSM16017SRegistorConfig((ChipSM16017SExtendProperty)scanBdProp.ChipPropey, scanBdProp.IsClearGhost);
                }
                else if (chip == ChipType.Chip_MBI5124A)
                {
                    scanBdProp.ChipPropey = new Chip5124RGBVExtendPropey();
                    return new ChipMBI5124ARegistorConfig((Chip5124RGBVExtendPropey)scanBdProp.ChipPropey, scanBdProp.IsClearGhost);
                }
                else if (chip == ChipType.Chip_MBI5124New)
                {
                    scanBdProp.ChipPropey = new Chip5124RGBVExtendPropey();
                    return new ChipMBI5124NewRegistorConfig((Chip5124RGBVExtendPropey)scanBdProp.ChipPropey, scanBdProp.IsClearGhost);
                }
                else if (chip == ChipType.Chip_MBI5125A)
                {
                    scanBdProp.ChipPropey = new Chip5125RGBVExtendPropey();
                    return new ChipMBI5125ARegistorConfig((Chip5125RGBVExtendPropey)scanBdProp.ChipPropey, scanBdProp.IsClearGhost);
                }
                else if (chip == ChipType.Chip_FM6182)
                {
                    scanBdProp.ChipPropey = new ChipFM6182RGBVExtendPropey();
                    return new ChipFM6182RegistorConfig((ChipFM6182RGBVExtendPropey)scanBdProp.ChipPropey, scanBdProp.IsClearGhost);
                }
                else if (chip == ChipType.Chip_MY9262)
                {
                    // MY9262 and MBI5042 leave ChipPropey null.
                    return new ChipMY9262RegistorConfig(scanBdProp.IsOpenClearBlankLine);
                }
                else if (chip == ChipType.Chip_MBI5166)
                {
                    scanBdProp.ChipPropey = new Chip5166RGBVExtendPropey();
                    return new ChipMBI5166RegistorConfig((Chip5166RGBVExtendPropey)scanBdProp.ChipPropey, scanBdProp.IsClearGhost);
                }
                else if (chip == ChipType.Chip_MBI5266)
                {
                    scanBdProp.ChipPropey = new Chip5166RGBVExtendPropey();
                    return new ChipMBI5266RegistorConfig((Chip5166RGBVExtendPropey)scanBdProp.ChipPropey, scanBdProp.IsClearGhost);
                }
                else if (chip == ChipType.Chip_MBI5042)
                {
                    return new ChipMBI5042RegistorConfig(scanBdProp.IsOpenClearBlankLine);
                }
                else if (chip == ChipType.Chip_MY9263)
                {
                    scanBdProp.ChipPropey = new Chip9263RGBVExtendPropey();
                    return new ChipMY9263RegistorConfig((Chip9263RGBVExtendPropey)scanBdProp.ChipPropey);
                }
                else if (chip == ChipType.Chip_MY9366)
                {
                    scanBdProp.ChipPropey = new ChipMY9366ExtendProperty();
                    return new ChipMY9366RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.SubFields, (ChipMY9366ExtendProperty)scanBdProp.ChipPropey);
                }
                else if (chip == ChipType.Chip_SM16027)
                {
                    scanBdProp.ChipPropey = new ChipSM16027ExtendProperty();
                    return new ChipSM16027RegistorConfig(scanBdProp.IsClearGhost, (ChipSM16027ExtendProperty)scanBdProp.ChipPropey);
                }
                else if (chip == ChipType.Chip_SM16159)
                {
                    scanBdProp.ChipPropey = new Chip16159RGBExtendProperty();
                    Chip16159RGBExtendProperty chip16159 = (Chip16159RGBExtendProperty)scanBdProp.ChipPropey;
                    return new ChipSM16159RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.IsStarSwipPoint, scanBdProp.SubFields,
                           scanBdProp.IsClearGhost, chip16159);
                }
                else if (chip == ChipType.Chip_SM16169S)
                {
                    scanBdProp.ChipPropey = new Chip16169sRGBExtendProperty();
                    Chip16169sRGBExtendProperty chip16169s = (Chip16169sRGBExtendProperty)scanBdProp.ChipPropey;
                    return new ChipSM16169sRegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.SubFields, scanBdProp.GrayDepth,
                           chip16169s);
                }
                else if (chip == ChipType.Chip_SUM2017T)
                {
                    scanBdProp.ChipPropey = new ChipSUM2017TExtendProperty();
                    return new ChipSUM2017TRegistorConfig(scanBdProp.IsClearGhost, (ChipSUM2017TExtendProperty)scanBdProp.ChipPropey);
                }
                else if (chip == ChipType.Chip_SUM2117)
                {
                    scanBdProp.ChipPropey = new ChipSUM2117ExtendProperty();
                    return new ChipSUM2117RegistorConfig(scanBdProp.IsClearGhost, (ChipSUM2117ExtendProperty)scanBdProp.ChipPropey);
                }
                else if (chip == ChipType.Chip_SUM2017TD)
                {
                    scanBdProp.ChipPropey = new ChipSUM2017TDExtendProperty();
                    return new ChipSUM2017TDRegistorConfig(scanBdProp.IsClearGhost, (ChipSUM2017TDExtendProperty)scanBdProp.ChipPropey);
                }
                else if (chip == ChipType.Chip_IT1505)
                {
                    scanBdProp.ChipPropey = new ChipIT1505ExtendProperty();
                    return new ChipIT1505RegistorConfig(scanBdProp.ShiftUnitNum, (ChipIT1505ExtendProperty)scanBdProp.ChipPropey);
                }
                else if (chip == ChipType.Chip_SUM2033)
                {
                    scanBdProp.ChipPropey = new ChipSUM2033ExtendProperty();
                    return new ChipSUM2033RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.SubFields,
                         (ChipSUM2033ExtendProperty)scanBdProp.ChipPropey);
                }
                else if (chip == ChipType.Chip_SUM2131)
                {
                    scanBdProp.ChipPropey = new ChipSUM2033ExtendProperty();
                    return new ChipSUM2131RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.SubFields,
                         (ChipSUM2033ExtendProperty)scanBdProp.ChipPropey);
                }
                else if (chip == ChipType.Chip_SUM2035)
                {
                    scanBdProp.ChipPropey = new ChipSUM2033ExtendProperty();
                    return new ChipSUM2035RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.SubFields,
                         (ChipSUM2033ExtendProperty)scanBdProp.ChipPropey);
                }
                else if (chip == ChipType.Chip_SUM2135)
                {
                    scanBdProp.ChipPropey = new ChipSUM2033ExtendProperty();
                    return new ChipSUM2135RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.SubFields,
                         (ChipSUM2033ExtendProperty)scanBdProp.ChipPropey);
                }
                else if (chip == ChipType.Chip_MY9231)   
                {
                    scanBdProp.ChipPropey = new ChipMY9221ExtendProperty();
                    return new ChipMY9231RegistorConfig(scanBdProp.GrayDepth, scanBdProp.GCLKRate, (ChipMY9221ExtendProperty)scanBdProp.ChipPropey);
                }
                else if (chip == ChipType.Chip_ICN2038S)
                {
                    // The default ChipICN2038SExtendProperty is stored before construction. The
                    // gains then come from the board even though the extend property is new.
                    scanBdProp.ChipPropey = new ChipICN2038SExtendProperty();
                    ChipICN2038SRegistorConfig Icn2038s = new ChipICN2038SRegistorConfig(scanBdProp.IsClearGhost, (ChipICN2038SExtendProperty)scanBdProp.ChipPropey);
                    Icn2038s.RedGain = (byte)scanBdProp.RedGain;
                    Icn2038s.GreenGain = (byte)scanBdProp.GreenGain;
                    Icn2038s.BlueGain = (byte)scanBdProp.BlueGain;
                    return Icn2038s;
                }
                else if (chip == ChipType.Chip_ICND2046)
                {
                    // ICND2046 and ICND2047 also store a ChipICN2038SExtendProperty, the same type
                    // their non-null branches read.
                    scanBdProp.ChipPropey = new ChipICN2038SExtendProperty();
                    ChipICN2046RegistorConfig Icn2046 = new ChipICN2046RegistorConfig(scanBdProp.IsClearGhost, (ChipICN2038SExtendProperty)scanBdProp.ChipPropey);
                    Icn2046.RedGain = (byte)scanBdProp.RedGain;
                    Icn2046.GreenGain = (byte)scanBdProp.GreenGain;
                    Icn2046.BlueGain = (byte)scanBdProp.BlueGain;
                    return Icn2046;
                }
                else if (chip == ChipType.Chip_ICND2047)
                {
                    scanBdProp.ChipPropey = new ChipICN2038SExtendProperty();
                    ChipICN2047RegistorConfig Icn2047 = new ChipICN2047RegistorConfig(scanBdProp.IsClearGhost, (ChipICN2038SExtendProperty)scanBdProp.ChipPropey);
                    Icn2047.RedGain = (byte)scanBdProp.RedGain;
                    Icn2047.GreenGain = (byte)scanBdProp.GreenGain;
                    Icn2047.BlueGain = (byte)scanBdProp.BlueGain;
                    return Icn2047;
                }
                else if (chip == ChipType.Chip_FM6126)
                {
                    scanBdProp.ChipPropey = new ChipFM6126ExtendProperty();
                    ChipFM6126RegistorConfig Fm6126 = new ChipFM6126RegistorConfig(scanBdProp.IsClearGhost, (ChipFM6126ExtendProperty)scanBdProp.ChipPropey);
                    Fm6126.RedGain = (byte)scanBdProp.RedGain;
                    Fm6126.GreenGain = (byte)scanBdProp.GreenGain;
                    Fm6126.BlueGain = (byte)scanBdProp.BlueGain;
                    return Fm6126;
                }
                else if (chip == ChipType.Chip_MY9866)
                {
                    scanBdProp.ChipPropey = new ChipMY9866ExtendProperty();
                    ChipMY9866RegistorConfig My9866 = new ChipMY9866RegistorConfig(scanBdProp.IsClearGhost, (ChipMY9866ExtendProperty)scanBdProp.ChipPropey);
                    My9866.RedGain = (byte)scanBdProp.RedGain;
                    My9866.GreenGain = (byte)scanBdProp.GreenGain;
                    My9866.BlueGain = (byte)scanBdProp.BlueGain;
                    return My9866;
                }
                else if (chip == ChipType.Chip_MY9866_Common)
                {
                    scanBdProp.ChipPropey = new ChipMY9866ExtendProperty();
                    ChipMY9866CommonRegistorConfig My9866 = new ChipMY9866CommonRegistorConfig(scanBdProp.IsClearGhost, (ChipMY9866ExtendProperty)scanBdProp.ChipPropey);
                    My9866.RedGain = (byte)scanBdProp.RedGain;
                    My9866.GreenGain = (byte)scanBdProp.GreenGain;
                    My9866.BlueGain = (byte)scanBdProp.BlueGain;
                    return My9866;
                }

                else if (ProtocolEnum.ChipType.Chip_VOD5153 == chip || ProtocolEnum.ChipType.Chip_ICND2163 == chip)
                {
                    // The stored default Chip2163ExtendPropety is shared by VOD5153 and ICND2163.
                    scanBdProp.ChipPropey = new Chip2163ExtendPropety();
                    Chip2163ExtendPropety chip2163 = (Chip2163ExtendPropety)scanBdProp.ChipPropey;
                    ChipICN2163RegistorConfig Icn2163 = new ChipICN2163RegistorConfig(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.GrayDepth, scanBdProp.SubFields, scanBdProp.IsClearGhost, chip2163);
                    Icn2163.RedGain = (UInt16)scanBdProp.RedGain;
                    Icn2163.GreenGain = (UInt16)scanBdProp.GreenGain;
                    Icn2163.BlueGain = (UInt16)scanBdProp.BlueGain;
                    Icn2163.VRedGain = (UInt16)scanBdProp.VRedGain;
                    return Icn2163;
                }
                else
                {
                    // With ChipPropey null, GW6808, MY9373, SM16359, TLC5948A, ISA2020 and SCL8060
                    // arrive here. ChipPropey stays null for all of them. TLC5948A and ISA2020 get
                    // unstored defaults from the isClearGhost overload, SM16359 gets no gains,
                    // GW6808 and MY9373 get parameterless constructors, and SCL8060 gets the
                    // board's CurrentRisingTime and CurrentRange.
                    return GetChipRegistorConfig(chip, scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.SubFields, scanBdProp.CurrentRisingTime,
                               scanBdProp.CurrentRange, scanBdProp.IsClearGhost);
                }
            }
        }

        /// <summary>
        /// Starts the chain at the isClearGhost overload with fixed defaults: SCAN_1_8, a part
        /// count of 1, ChipCfgCurrentRisingTime._50, ChipCfgCurrentRange.FirstLevel and the ghost
        /// flag set. For example, MBI5353 becomes ChipMBI5353RegistorConfig(SCAN_1_8, 14, 1, true,
        /// new extend property). SCL8060 misses the isClearGhost overload and becomes
        /// ChipSCL8060RegistorConfig(SCAN_1_8, _50, FirstLevel). An unlisted chip returns null.
        /// </summary>
        static public ChipRegistorConfigBase GetChipRegistorConfig(ChipType chipType)
        {
            return GetChipRegistorConfig(chipType, ScanType.SCAN_1_8, 1, ChipCfgCurrentRisingTime._50, ChipCfgCurrentRange.FirstLevel, true);
        }
    }
}
