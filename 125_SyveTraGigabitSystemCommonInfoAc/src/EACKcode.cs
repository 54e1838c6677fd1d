using Nova.Message.Common;

namespace SyveTra.GigabitSystem.CommonInfoAccessor
{
    /// <summary>
    /// 应答码（PackageBase.AckCode）：ACK 表示设备已执行请求，与 AckCodes.OK 同值。
    /// </summary>
    public enum EACKcode : byte
    {
        ACK = AckCodes.OK
    }
}
