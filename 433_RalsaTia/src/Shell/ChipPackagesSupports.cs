using RalsaTia.Common;
using System.Linq;

namespace RalsaTia.Shell
{
    /// <summary>
    /// 芯片工程包（.bin，zip格式）的读取
    /// </summary>
    public class ChipPackagesSupports : SingletonInternal<ChipPackagesSupports>
    {
        private static readonly byte[] ZipSignature = { 0x50, 0x4B, 0x03, 0x04 };

        /// <summary>
        /// 读取工程包内容；文件不存在或不是zip包时返回false
        /// </summary>
        public bool ChipPackageBinToBuffer(string fileName, out byte[] buffer)
        {
            if (!FileUtils.ReadBytesFromFile(fileName, out buffer))
            {
                MessageCenter.PushMessageByType("芯片工程包不存在：" + fileName, EMessageClass.Error);
                return false;
            }
            if (buffer.Length < ZipSignature.Length || !buffer.Take(ZipSignature.Length).SequenceEqual(ZipSignature))
            {
                MessageCenter.PushMessageByType("无效的芯片工程包：" + fileName, EMessageClass.Error);
                return false;
            }
            return true;
        }
    }
}
