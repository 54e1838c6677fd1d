/*
 * Builds one list of chip choices from three sources in turn. The first is language-resource names
 * for each chip type, the second is chip infos from the chip data maker, and the third is chip
 * group members. Only the third source is checked against entries already listed. The method
 * returns true only when the list ends up non-empty.
 */
using SyveTra.GigabitSystem.ChipGroupManager;
using SyveTra.GigabitSystem.ChipMaker;
using SyveTra.GigabitSystem.Common;
using Nova.Resource.Language;
using System.Collections.Generic;
using System.Collections;
using System.Linq;

namespace SyveTra.GigabitSystem
{
    public class CommonFunc
    {
        /// <summary>
        /// 获取芯片
        /// </summary>
        /// <param name="langResFile">芯片名称资源文件名</param>
        /// <param name="frmName">界面名称</param>
        /// <param name="chips">芯片集合</param>
        /// <returns></returns>
        public static bool GetChipsFromLanguageResource(string langResFile, string frmName, out List<ChipSource> chips)
        {
            chips = new List<ChipSource>();

            string chipstr = string.Empty;
            Hashtable htTable = null;
            MultiLanguageUtils.ReadLanguageResource(langResFile, frmName, out htTable);

            //产品类芯片资源来自语言文件
            foreach (ChipType chip in ChipTypeHelper.GetValues())
            {
                // A type is listed only when the resource table holds a string under its enum
                // name; Unknown is left out even if it has one.
                if (CustomTransform.GetLanguageString(chip.ToString(), htTable, out chipstr) && chip != ChipType.Unknown)
                {
                    chips.Add(new ChipSource() { ChipType = chip, ChipTypeStr = chipstr });
                }
            }

            //通用芯片资源来自数据驱动库
            List<ChipDataClass.ChipCommonData.ChipInfoBase> chipInfos = ChipDataMaker.GetChipInfoBaseList();
            for (int index = 0; index < chipInfos.Count; index++)
            {
                // This compares enum values, so Unknown and anything ordered below it are skipped.
                if (chipInfos[index].ChipType > ChipType.Unknown)
                {
                    chips.Add(new ChipSource() { ChipType = chipInfos[index].ChipType, ChipTypeStr = chipInfos[index].ChipName });
                }
            }

            foreach (var member in ChipGroupManagerCore.GetChipMembers())
            {
                // A member whose id is already listed from either earlier source is skipped, so
                // the first name found stands.
                if (chips.Exists(x => x.ChipType == member.ChipId))
                {
                    continue;
                }

                // Keeps the text after the last underscore, e.g. "GroupA_X12" gives "X12"; a name
                // with no underscore stays whole.
                string chipName = member.ChipName.Split('_').Last();

                chips.Add(new ChipSource() { ChipType = member.ChipId, ChipTypeStr = chipName });
            }

            // On false, chips is still the new empty list, not null.
            return chips.Count > 0;
        }
    }
}
