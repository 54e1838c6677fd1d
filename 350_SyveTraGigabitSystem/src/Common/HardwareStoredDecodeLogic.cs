/*
 * Holds static hooks that resolve an LED module's decode chip type and its byte-sized model index.
 * Two delegates are built on first access and cached. The first asks
 * IndexChangedHandlerDecodeChipGetter for a type/index pair and writes it into the module. The
 * second keeps the module's current index and asks GetTrueDecodeChipType for the matching type.
 * Both delegates read those Func properties at call time rather than at creation, so assigning
 * them later still takes effect. GetMarksDecodeChip maps a few chip types onto a shared one.
 */
using SyveTra.GigabitSystem.MenuControl.Common;
using System;
using System.Collections.Generic;
using static SyveTra.GigabitSystem.Common.LEDModuleProperty;

namespace SyveTra.GigabitSystem.Common
{
    public static class HardwareStoredDecodeLogic
    {
        /// <summary>
        /// Created empty on first read, so callers never get null and all of them share one list.
        /// </summary>
        public static List<Tuple<DecodeType, string>> StoredDecodes
        {
            get
            {
                if (m_StoredDecodes == null)
                {
                    m_StoredDecodes = new List<Tuple<DecodeType, string>>();
                }
                return m_StoredDecodes;
            }
        }
       




        /// <summary>
        /// index改变处理函数。
        /// </summary>
        public static Func<DecodeType, Tuple<DecodeType, byte>> IndexChangedHandlerDecodeChipGetter { get; set; }

        /// <summary>
        /// 获取芯片类型，根据型号索引。
        /// </summary>
        public static Func<DecodeType, byte, DecodeType> GetTrueDecodeChipType { get; set; }



        private static List<Tuple<DecodeType, string>> m_StoredDecodes;
        private static Action<LEDModuleProperty, DecodeType> m_DecodeChipItemIndexChangedCallback;
        public static Action<LEDModuleProperty, DecodeType> DecodeChipItemIndexChangedCallback
        {
            get
            {
                if (m_DecodeChipItemIndexChangedCallback == null)
                {
                    m_DecodeChipItemIndexChangedCallback = delegate (LEDModuleProperty ledModule, DecodeType decode)
                    {
                        var decodeType = decode;
                        // If the getter is unset or returns null, the module keeps its current
                        // DecType and DecodeTypePro.
                        var item = IndexChangedHandlerDecodeChipGetter?.Invoke(decodeType);
                        if (item != null)
                        {
                            ledModule.DecType = item.Item1;
                            ledModule.DecodeTypePro = item.Item2;
                        }
                    };
                }
                return m_DecodeChipItemIndexChangedCallback;
            }
        }

        private static Action<LEDModuleProperty, DecodeType> m_GetDecodeChipItemIndex;
        public static Action<LEDModuleProperty, DecodeType> GetDecodeChipItemIndex
        {
            get
            {
                if (m_GetDecodeChipItemIndex == null)
                {
                    m_GetDecodeChipItemIndex = delegate (LEDModuleProperty ledModule, DecodeType decode)
                    {
                        var decodeType = decode;
                        // The module's stored index is read first and written back unchanged, so
                        // only DecType is re-derived from the given decode type and that index.
                        var decodeTypePro = ledModule.DecodeTypePro;
                        ledModule.DecType = (DecodeType)GetTrueDecodeChipType?.Invoke(decodeType, decodeTypePro);
                        ledModule.DecodeTypePro = decodeTypePro;
                    };
                }
                return m_GetDecodeChipItemIndex;
            }
        }


        private static Action<LEDModuleProperty, DecodeType> m_GetDecodeChipMainChipId;

        #region 综合平台
        public static Func<DecodeType, byte, DecodeType> m_GetDecodeChipMainChipIdnew { get; set; }
        #endregion

       public static DecodeType GetMarksDecodeChip(DecodeType decodeType)
        {
            // Bestar8003Tb_2CBlue, Bestar8003Tb_Blue, Bestar8004Tb and Bestar8004SC map to
            // MBL5038, and any other type, such as MBL5038 itself, is returned as given.
            if (decodeType == DecodeType.Bestar8003Tb_2CBlue || decodeType == DecodeType.Bestar8003Tb_Blue ||
                decodeType == DecodeType.Bestar8004Tb || decodeType == DecodeType.Bestar8004SC)
            {
                return DecodeType.MBL5038;
            }
            else
            {
                return decodeType;
            }
        }
    }
}
