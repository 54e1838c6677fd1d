/*
 * Estimates memory in bytes for coefficient handling. GetResidueMemory asks Windows through
 * GlobalMemoryStatus for available physical memory and picks the struct layout by process bitness.
 * GetScreenCoefMemory multiplies the upload implementation's width rate by two bytes per value and
 * by the pixel count. Both helpers are static and independent, and both return doubles.
 */
using System;
using System.Runtime.InteropServices;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadImp;


namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 内存分析
    /// </summary>
    class MemoryAnalyzer
    {
        /// <summary>
        /// Sequential layout keeps the fields in declared order to match the native structure
        /// filled by GlobalMemoryStatus. The two structs differ only in the width of the six size
        /// fields.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        internal struct MemoryInfo64
        {
            internal UInt32 Length;
            internal UInt32 MemoryLoad;
            internal UInt32 TotalPhysical;
            internal UInt32 AvailablePhysical;
            internal UInt32 TotalPageFile;
            internal UInt32 AvailablePageFile;
            internal UInt32 TotalVirtual;
            internal UInt32 AvailableVirtual;
        }

        [StructLayout(LayoutKind.Sequential)]
        internal struct MemoryInfo32
        {
            internal UInt32 Length;
            internal UInt32 MemoryLoad;
            internal UInt64 TotalPhysical;
            internal UInt64 AvailablePhysical;
            internal UInt64 TotalPageFile;
            internal UInt64 AvailablePageFile;
            internal UInt64 TotalVirtual;
            internal UInt64 AvailableVirtual;
        }

        [DllImport("kernel32")]
        internal static extern void GlobalMemoryStatus(ref MemoryInfo64 memoryInfo);

        [DllImport("kernel32")]
        internal static extern void GlobalMemoryStatus(ref MemoryInfo32 memoryInfo);

        /// <summary>
        /// Returns available physical memory in bytes. The struct is picked by process bitness, not by
        /// OS bitness.
        /// </summary>
        internal static double GetResidueMemory()
        {
            double residue;
            // A 32-bit process uses the struct with 32-bit size fields, and a 64-bit process uses
            // the one with 64-bit fields, matching the pointer-sized native fields.
            if (!Environment.Is64BitProcess)
            {
                MemoryInfo64 memoryInfo = new MemoryInfo64();
                GlobalMemoryStatus(ref memoryInfo);
                residue = (double)(memoryInfo.AvailablePhysical);
            }
            else
            {
                MemoryInfo32 memoryInfo = new MemoryInfo32();
                GlobalMemoryStatus(ref memoryInfo);
                residue = (double)(memoryInfo.AvailablePhysical);
            }

            return residue;
        }
 
        //返回当前系数所需内存（单位是Byte）
        internal static double GetScreenCoefMemory(CoefType2 correctionCoefType, int screenTotalPixelCount)
        {
            ISingleCoefUploadImp impement = SingleCoefUploadImpFactory.GetImplement(correctionCoefType, CustomType.NotCustom);
            // For example, a width rate of 3 on a 1,000,000-pixel screen gives 3 × 2 × 1,000,000 =
            // 6,000,000 bytes.
            return impement.GetWidthRate() * Marshal.SizeOf(typeof(UInt16)) * screenTotalPixelCount;
        }
    }
}
