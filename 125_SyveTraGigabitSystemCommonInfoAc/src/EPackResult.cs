using Nova.Message.Common;

namespace SyveTra.GigabitSystem.CommonInfoAccessor
{
    /// <summary>
    /// 包的处理结果（PackageBase.PackResult）：PACK_COMPLETE 表示请求已完成，与 PackageResults.ok 同值。
    /// </summary>
    public enum EPackResult : uint
    {
        PACK_COMPLETE = PackageResults.ok
    }
}
