/*
 * Groups a send address, tag string and data bytes for one send.
 */
namespace SyveTra.GigabitSystem.UI
{
    public class SetGammaParameter
    {
        public int addr;//发送地址
        public string strTag;//发送的TAG
        public byte[] data;//发送的数据
    }
}
