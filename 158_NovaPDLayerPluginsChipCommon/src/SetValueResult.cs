/*
 * Four result codes with implicit values 0 to 3, starting with DataOutRange.
 */
namespace Nova.PDLayer.Plugins.ChipCommon
{
    /// <summary>
    /// 传值返回结果
    /// </summary>
    public enum SetValueResult
    {
        DataOutRange,
        IndexOutRange,
        Ok,
        DataIsNull,
    }
}
