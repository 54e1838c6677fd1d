using System;

namespace SyveTra.GigabitSystem.Common
{
    public static partial class CustomTransform
    {
        /// <summary>
        /// 由扫描ABCD码生成新扫描码：MAX_SCAN_NEW长的新数组，前面为旧扫描码中本扫描方式用到的码(扫描数个)，其余为0。
        /// </summary>
        public static void ScanABCDCodeToNewScanABCDCode(byte[] scanABCDCode, ref byte[] newScanABCDCode, ScanType scanType)
        {
            newScanABCDCode = new byte[MaxValue.MAX_SCAN_NEW];
            if (scanABCDCode == null)
            {
                return;
            }
            int count = Math.Min(scanABCDCode.Length, newScanABCDCode.Length);
            int scanCount = (int)scanType;
            if (scanCount > 0)
            {
                count = Math.Min(count, scanCount);
            }
            Array.Copy(scanABCDCode, newScanABCDCode, count);
        }
    }
}
