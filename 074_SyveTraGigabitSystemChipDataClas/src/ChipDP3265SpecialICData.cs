/*
 * Provides the DP3265 family's dot-correction RAM tables as hex strings and takes part in the
 * DP3265 chip group as a member. Each RAM getter fetches the group from ChipCoreDP3265I and asks
 * it for the GetSpecialDotCorrectionRAM behaviour, passing this object as the member. The getter
 * returns the DP3269 table when the first result's value is "DP3269", and the other table
 * otherwise. The member index is the shared CurrentChipIdPro, which the scanner configuration
 * sets.
 */
using System;
using System.Linq;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.ChipGroupManager.Interfaces;
using System.Diagnostics.Contracts;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    //说明：
    //1：透传的组对象是单例对象，不应该有自动间接保持状态属性
    //2：透传的组对象是单例对象，不应该直接操作外界对象或赋予外界对象信息，只能通过返回或抛出值让外界调用者操作
    public class ChipDP3265SpecialICData : ChipSpecialICDataBase, IChipGroupMember
    {


        #region IChipSpecialICData 成员
        public override ChipType ChipType
        {
            get
            {
                // A new ChipType value is built from the DP3265 type id on each read.
                return new ChipType((int)ChipType.ICTypeDP3265, false);
            }
        }

        public override string RamAStr
        {
            #region

            get
            {
                // The group and behaviour are looked up on every read and nothing is cached in
                // this object, which keeps it free of stored state.
                var group = ChipCoreDP3265I.GetChipGroupStrategy((int)ChipType.ICTypeDP3265);
                // Order runs this object through the group's GetSpecialDotCorrectionRAM
                // behaviours; the group registers only one, tagged "DP3269", so any other value
                // selects the default table.
                var cc = group.Order<IChipGroupMember, string>(this, ChipGroupManager.EnumBehaviourType.GetSpecialDotCorrectionRAM).FirstOrDefault();
                if (cc.Value == "DP3269")
                {
                    return "0180800001870624018080000208082801808000071224500180800a42880081018800414084008100802242000000040080806f00000004";
                }
				//支持出厂校正数据RAM表的写入
                else
                {
                    return "018080000187062401808000071224500180800a42880081018800314084008100802232000000040080805f00000004";
                }
            }
            #endregion

        }
        public override string RamBStr
        {
            #region

            get
            {
                var group = ChipCoreDP3265I.GetChipGroupStrategy((int)ChipType.ICTypeDP3265);
                var cc = group.Order<IChipGroupMember, string>(this, ChipGroupManager.EnumBehaviourType.GetSpecialDotCorrectionRAM).FirstOrDefault();
                // Same selection as RamAStr: the "DP3269" tag chooses the first table.
                if (cc.Value == "DP3269")
                {
                    return "00008000000000200000800000000028000080000000006000008001000000030000a232000000020000c434000000040000804f00000004";
                }
				//支持出厂校正数据RAM表的写入
                else
                {
                    return "0000800000000020000080000000006000008001000000030000a222000000020000c424000000040000804f00000004";
                }
            }
            #endregion
        }
        public override string RamCStr
        {
            get
            {
                var group = ChipCoreDP3265I.GetChipGroupStrategy((int)ChipType.ICTypeDP3265);
                var cc = group.Order<IChipGroupMember, string>(this, ChipGroupManager.EnumBehaviourType.GetSpecialDotCorrectionRAM).FirstOrDefault();
                if (cc.Value == "DP3269")
                {
                    // For DP3269 this bank is an empty string rather than a table.
                    return "";
                }
				//支持出厂校正数据RAM表的写入
                else
                {
                    return "0180801027121c50018180152288048501808039228804850180804a238a0485008080502083204c008080612288048500008070000402200180808b238a0485008080902083204c008080a122880485000080af200204080000000000000000";
                }
            }
        }
        public override string RamDStr
        {
            get
            {
                var group = ChipCoreDP3265I.GetChipGroupStrategy((int)ChipType.ICTypeDP3265);
                var cc = group.Order<IChipGroupMember, string>(this, ChipGroupManager.EnumBehaviourType.GetSpecialDotCorrectionRAM).FirstOrDefault();
                if (cc.Value == "DP3269")
                {
                    // Both branches return the same string, so RamDStr does not depend on the
                    // variant.
                    return "018080002712245001818015228800810180802922880081000180300004027F0000A243208204080180805a2288008104008070200204370000A263208204080180808b228800810000809F20020408";
                }
				//支持出厂校正数据RAM表的写入
                else
                {
                    return "018080002712245001818015228800810180802922880081000180300004027F0000A243208204080180805a2288008104008070200204370000A263208204080180808b228800810000809F20020408";
                }

            }
        }

        //**索引序号必须要按照ICTypeDP3265                    = 241，ICTypeDP3265I                   = 286，ICTypeDP3269                    = 296至排列**
        public int ChipMemberIndex
        {
            get
            {
                // Reads shared static state, so every instance reports the same index: whatever
                // ChipDP3265ScannerConfigData last wrote.
                return ChipCoreDP3265I.CurrentChipIdPro;
            }
        }

        DecodeType IChipGroupMember.CurrentDecode
        {
            get { throw new NotImplementedException(); }
        }

        public void InjectChipType(ChipType chipType)
        {
            throw new NotImplementedException();
        }

        #endregion //ChipSpecialICData 成员
    }

}
