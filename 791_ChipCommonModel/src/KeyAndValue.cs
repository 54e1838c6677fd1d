using System;

namespace ChipCommon.Model
{
    /// <summary>
    /// 下拉框选项（Key、Value、显示名 DispalyName），与 Common.Public.Models.KeyAndValue 相同。
    /// </summary>
    [Serializable]
    public class KeyAndValue : Common.Public.Models.KeyAndValue
    {
    }
}
