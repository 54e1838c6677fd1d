/*
 * Holds process-wide state for decode-chip selection: a lazily created list of stored decode
 * entries, two delegates that the host assigns, and two cached callbacks that use them. Each
 * callback takes an LED module and a decode type, asks the host delegate for the resulting chip
 * type, and writes DecType and DecodeTypePro back onto the module. The callbacks read the host
 * delegates each time they run, so the delegates can be assigned before or after a callback is
 * first fetched. GetMarksDecodeChip is a fixed mapping used for mark-based screen detection.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    public static  class HardwareStoredDecodeLogic
    {
        static List<Tuple<DecodeType , string >> m_StoredDecodes;
        /// <summary>
        /// 当前配置文件内高亮解码芯片列表
        /// </summary>
        public static List<Tuple<DecodeType, string >> StoredDecodes
        {
            get
            {
                // Created on first access, so callers never receive null and always get the same
                // list afterwards.
                if (m_StoredDecodes == null) m_StoredDecodes = new List<Tuple<DecodeType, string>>();
                return m_StoredDecodes;
            }

        }
        /// <summary>
        /// 解码芯片索引改变后的芯片类型
        /// </summary>
        public static Func<DecodeType, Tuple<DecodeType, byte>> IndexChangedHandlerDecodeChipGetter { get; set; }//decode;高亮下标newDecType, newDecodeTypePro

        /// <summary>
        /// 大类型和下拉框索引获得真实的芯片类型
        /// </summary>
        public static Func<DecodeType, byte, DecodeType> GetTrueDecodeChipType { get; set; }

        // 解码芯片索引改变回调
        static Action<LEDModuleProperty, DecodeType> m_DecodeChipItemIndexChangedCallback;
        public static Action<LEDModuleProperty, DecodeType> DecodeChipItemIndexChangedCallback
        {
            get
            {
                // The delegate is built once and cached; later reads return the same instance.
                if (m_DecodeChipItemIndexChangedCallback == null)
                {
                    m_DecodeChipItemIndexChangedCallback = delegate (LEDModuleProperty ledModule, DecodeType decode)
                    {
                        DecodeType decType = decode;
                        var xxxx = IndexChangedHandlerDecodeChipGetter?.Invoke(decType);
                        // If no getter is assigned, or it returns null, the module is left
                        // unchanged.
                        if (xxxx != null)
                        {
                            ledModule.DecType = xxxx.Item1;
                            ledModule.DecodeTypePro = xxxx.Item2;
                        }
                    };
                }
                return m_DecodeChipItemIndexChangedCallback;
            }
        }

        static Action<LEDModuleProperty, DecodeType> m_GetDecodeChipItemIndex;
        ///<summary>
        /// 获取解码芯片选项
        /// </summary>
        public static Action<LEDModuleProperty, DecodeType> GetDecodeChipItemIndex
        {
            get
            {
                if (m_GetDecodeChipItemIndex == null)
                {
                    m_GetDecodeChipItemIndex = delegate (LEDModuleProperty ledModule, DecodeType decode)
                    {
                        DecodeType decType = decode;
                        // The module's current DecodeTypePro is passed as the index within the
                        // decode family, and it is written back unchanged after DecType is
                        // replaced.
                        byte decodeTypePro = ledModule.DecodeTypePro;
                        ledModule.DecType = (GetTrueDecodeChipType?.Invoke(decType, decodeTypePro)).Value;
                        ledModule.DecodeTypePro = decodeTypePro;
                    };
                }
                return m_GetDecodeChipItemIndex;
            }
        }

        static Action<LEDModuleProperty, DecodeType> m_GetDecodeChipMainChipId;
        /// <summary>
        /// 获取主驱芯片类型（对应点屏文件）
        /// </summary>
        public static Func<DecodeType, byte, DecodeType> m_GetDecodeChipMainChipIdnew { get; set; }
        /// <summary>
        /// 获取记号芯片（记号判屏用）
        /// </summary>
        /// <param name="decodeType"></param>
        /// <returns></returns>
        public static DecodeType GetMarksDecodeChip(DecodeType decodeType)
        {
            // The four ICN chips share one mark chip, so ICN2054 returns NOVA1502_2S, while any
            // other type, such as NOVA1502_2S itself, is returned as given.
            switch (decodeType)
            {
                case DecodeType.ICN2053:
                case DecodeType.ICN2053Y:
                case DecodeType.ICN2054:
                case DecodeType.ICN2058:
                    return DecodeType.NOVA1502_2S;
            }
            return decodeType;
        }
    }
}
