/*
 * Holds static hooks that let decode-chip group logic be plugged in, and two callbacks that apply
 * those hooks to module properties. DecodeChipGroupManagerCore's static constructor assigns
 * DecodesInitAction, GetTrueDecodeChipType and IndexChangedHandlerDecodeChipGetter. The cached
 * callbacks read the hooks each time they run. When a hook is unset, its callback leaves the
 * property objects untouched.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipMaker
{
    /// <summary>
    /// 编码芯片合并选项的内部类
    /// </summary>
    public static class StoredDecodeLogic
    {
        #region Fields

        static List<Tuple<DecodeType, string>> m_StoredDecodes;
        static Action<ScanBoardProperty, DecodeType> m_DecodeChipItemIndexChangedCallback;
        static Action<LEDModuleProperty, DecodeType> m_GetDecodeChipItemIndex;
        #endregion
        public static List<Tuple<DecodeType, string>> StoredDecodes
        {
            // The list is created on first read, so this property never returns null.
            get { return m_StoredDecodes ?? (m_StoredDecodes = new List<Tuple<DecodeType, string>>()); }
        }

        /// <summary>
        /// 获取或设置 Decode芯片类型变更接口
        /// </summary>
        public static Action<string, Hashtable> DecodesInitAction { get; set; }

        /// <summary>
        /// DecodeIndex芯片映射表
        /// </summary>
        public static Func<DecodeType, Tuple<DecodeType, byte>> IndexChangedHandlerDecodeChipGetter { get; set; }

        /// <summary>
        /// DecodeIndex芯片映射表
        /// </summary>
        public static Func<DecodeType, byte, DecodeType> GetTrueDecodeChipType { get; set; }

        public static Action<ScanBoardProperty, DecodeType> DecodeChipItemIndexChangedCallback
        {
            get
            {
                // The lambda is built once and cached, but it reads
                // IndexChangedHandlerDecodeChipGetter on every call, so a hook assigned later
                // still takes effect. A null getter makes ret null and nothing is written.
                return m_DecodeChipItemIndexChangedCallback ?? (m_DecodeChipItemIndexChangedCallback = (scanProp, decode) =>
                   {
                       var tmpdecode = decode;
                       var ret = IndexChangedHandlerDecodeChipGetter?.Invoke(tmpdecode);
                       if (ret != null)
                       {
                           // The pair is stored as the group's id in DecType and the chip's
                           // position within that group in DecodeTypePro.
                           scanProp.StandardLedModuleProp.DecType = ret.Item1;
                           scanProp.StandardLedModuleProp.DecodeTypePro = ret.Item2;
                       }
                   });
            }
        }

        /// <summary>
        /// DecodeIndex芯片映射表
        /// </summary>
        public static Action<LEDModuleProperty, DecodeType> GetDecodeChipItemIndex //Get decode item index for ledmodules
        {
            get
            {
                return m_GetDecodeChipItemIndex ??
                       (m_GetDecodeChipItemIndex =
                           (ledModule, decode) =>
                           {
                               var tmpdecode = decode;
                               var decodeProTmp = ledModule.DecodeTypePro;

                               // The ?. makes truedecode nullable, so HasValue is false only when
                               // no hook is set. DecodeTypePro is written back with the same value
                               // read above.
                               var truedecode = GetTrueDecodeChipType?.Invoke(tmpdecode, decodeProTmp);
                               if (truedecode.HasValue)
                               {
                                   ledModule.DecType = truedecode.Value;
                                   ledModule.DecodeTypePro = decodeProTmp;
                               }
                           });
            }
        }
    }
}
