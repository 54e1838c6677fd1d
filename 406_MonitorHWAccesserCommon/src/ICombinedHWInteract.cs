/*
 * Contract for types that produce lists of hardware write and read requests and load themselves
 * from several read byte blocks.
 */
using System.Collections.Generic;

namespace Monitor.HWAccesser.Common
{
    /// <summary>
    /// 描述结构体的接口
    /// </summary>
    public interface ICombinedHWInteract
    {
        List<HWWriteDate> GetWriteData();

        List<HWReadDate> GetReadData();

        bool FromArray(List<byte[]> data);
    }
}
