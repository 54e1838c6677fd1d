/*
 * Holds one register write for ScannerArgsAdjustSend: the target register address, either inline
 * bytes or (when isFile is true) a file path, and a wait time in milliseconds.
 */
namespace SyveTra.GigabitSystem.NCPManager
{
    public class NCPArgsAdjustModel
    {
        public uint registerAddress//寄存器地址
        {
            get;
            set;
        }
        public byte[] registerData//发送的数据
        {
            get;
            set;
        }
        public string filePath//对于校正文件路径
        {
            get;
            set;
        }
        public bool isFile//是否是按照文件发送//对于文件的处理办法是：拆分成多个小文件依次发送
        {
            get;
            set;
        } = false;

        public int waitTimelong//等待时间，单位ms
        {
            get;
            set;
        } = 0;
    }
}
