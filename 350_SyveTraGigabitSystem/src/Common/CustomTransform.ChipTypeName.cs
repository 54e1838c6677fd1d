using System.Collections;

namespace SyveTra.GigabitSystem.Common
{
    public static partial class CustomTransform
    {
        /// <summary>
        /// 芯片名称：协议语言表中该芯片的文字，表中没有时用芯片类型名。
        /// </summary>
        public static string GetChipTypeToString(ChipType chipType, Hashtable hsProtocalTable)
        {
            string str;
            return GetLanguageString(chipType.ToString(), hsProtocalTable, out str) ? str : chipType.ToString();
        }
    }
}
