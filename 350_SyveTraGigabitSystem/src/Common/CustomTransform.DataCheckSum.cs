namespace SyveTra.GigabitSystem.Common
{
    public static partial class CustomTransform
    {
        /// <summary>
        /// 计算数据校验和 (written for the build: the member the burned-package reader (160)
        /// calls): the 16-bit sum of checkLength bytes from checkStart, as the package header's
        /// code (bytes 254-255) checks the sum of bytes 0-253. False when the range is outside data.
        /// </summary>
        public static bool GetParityCheckSumFromData(byte[] data, int checkStart, int checkLength, ref ushort checkSum)
        {
            if (data == null || checkStart < 0 || checkLength < 0 || checkStart + checkLength > data.Length)
            {
                return false;
            }
            ushort sum = 0;
            for (int i = checkStart; i < checkStart + checkLength; i++)
            {
                sum += data[i];
            }
            checkSum = sum;
            return true;
        }
    }
}
