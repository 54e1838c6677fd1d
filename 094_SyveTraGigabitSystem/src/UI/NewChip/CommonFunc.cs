/*
 * Builds the list of selectable decode chip types for a form from a language resource. It reads
 * the form's string table and hands it to the registered DecodesInitAction hook, if one is set. It
 * then keeps each DecodeType value that has a localized string in that table, except three
 * excluded values, and returns false when none are kept.
 */
using SyveTra.GigabitSystem.Common;
using Nova.Resource.Language;
using System;
using System.Collections;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.UI.NewChip
{
    /// <summary>
    /// 公共操作
    /// </summary>
    public class CommonFunc
    {
        /// <summary>
        /// 从多语言资源类中读取解码芯片类型
        /// </summary>
        public static bool GetDecodeChipsFromLanguageResource(string langResFile, string frmName, out List<DecodeChipSource> chips)
        {
            // The out list is created first, so callers get an empty list rather than null even
            // when the method returns false.
            chips = new List<DecodeChipSource>();
            var decodeChipStr = string.Empty;
            Hashtable hsTable = null;
            MultiLanguageUtils.ReadLanguageResource(langResFile, frmName, ref hsTable);

            // The hook receives the same table before the loop, so any entries it adds are visible
            // to the lookups below.
            if (ChipMaker.StoredDecodeLogic.DecodesInitAction != null)
                ChipMaker.StoredDecodeLogic.DecodesInitAction("ProtocolEnum_Interface", hsTable);
            

            // The list follows the enum's declaration order.
            foreach (Common.DecodeType chipType in Enum.GetValues(typeof(Common.DecodeType)))
            {
                if (CustomTransform.GetLanguageString(chipType.ToString(), hsTable, out decodeChipStr))
                {
                    // These three types are dropped even when the table has strings for them.
                    if (chipType != Common.DecodeType.Decode_Unknown 
                        && chipType != Common.DecodeType.Decode_51834_K
                        && chipType != Common.DecodeType.LVDS_SYN108)
                        chips.Add(new DecodeChipSource() { DecodeChipType = chipType, DecodeChipTypeStr = decodeChipStr });
                }
            }
            
            if (chips.Count <= 0)
                return false;
            return true;
        }
    }
}
