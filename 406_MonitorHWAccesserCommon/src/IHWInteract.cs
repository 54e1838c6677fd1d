/*
 * Single-block form: one write request, one read request, and loading from one read byte block.
 */
namespace Monitor.HWAccesser.Common
{
    /// <summary>
    /// 描述结构体的接口
    /// </summary>
    public interface IHWInteract
    {
        HWWriteDate GetWriteData();

        HWReadDate GetReadData();

        bool FromArray(byte[] data);
    }
}
