using System.IO;

namespace SyveTra.GigabitSystem.Common
{
    public static partial class CustomTransform
    {
        /// <summary>
        /// 16 位累加和：array 从 offset 起 count 个字节之和再加 extenal（按 65536 回绕）；越界时为 0。
        /// </summary>
        public static ushort CaculateCRC(byte[] array, int offset, int count, ushort extenal = 0)
        {
            ushort result = 0;
            if (offset + count > array.Length)
            {
                return result;
            }
            for (int i = 0; i < count; i++)
            {
                result += array[offset + i];
            }
            result += extenal;
            return result;
        }

        /// <summary>
        /// 读色温还原文件（ColorRestoreInfo.ToArray 的 256 字节块）；文件不存在或不足 256 字节时 info 为 null。
        /// </summary>
        public static bool LoadColorRestoreInfoFile(string fileName, out ColorRestoreInfo info)
        {
            info = null;
            if (!File.Exists(fileName))
            {
                return false;
            }
            byte[] data = File.ReadAllBytes(fileName);
            if (data.Length < 256)
            {
                return false;
            }
            ColorRestoreInfo restoreInfo = new ColorRestoreInfo();
            if (!restoreInfo.FormByte(data))
            {
                return false;
            }
            info = restoreInfo;
            return true;
        }
    }
}
