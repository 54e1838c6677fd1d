/*
 * Reports free physical memory and estimates how many bytes a screen's correction coefficients
 * take. GetResidueMemory picks the 32- or 64-bit layout of the Win32 memory status structure to
 * match the process and fills it through GlobalMemoryStatus in kernel32. GetScreenCoefMemory gets
 * the upload implementation for the coefficient type from the factory and multiplies its width
 * rate by the size of a ushort and the pixel count.
 */
using System;
using Nova.Correct.CommonEnum;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.UI.CoefUploadNew;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadImp;

using System.Runtime.InteropServices;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 内存信息分析
    /// </summary>
    internal class MemoryAnalyzer
    {
        #region 静态方法

        /// <summary>
        /// 获取硬件终端内存信息的外部方法
        /// </summary>        
        [DllImport("kernel32")]
        internal static extern void GlobalMemoryStatus(ref MemoryInfo64 memoryInfo);

        /// <summary>
        /// Overload taking the 32-bit layout; both overloads bind the same kernel32 export and
        /// differ only in the struct passed by reference.
        /// </summary>
        [DllImport("kernel32")]
        internal static extern void GlobalMemoryStatus(ref MemoryInfo32 memoryInfo);

        /// <summary>
        /// 获取硬件终端残余内存值
        /// </summary>
        /// <returns>残余内存值(单位：字节)</returns>
        internal static double GetResidueMemory()
        {
            // Both branches widen the available physical field to double before returning it.
            double residueMemory; //切换32/64位内存结构体信息
            // Is64BitProcess decides the layout: its size fields are ulong in a 64-bit process and
            // uint otherwise, and the overload matching the struct is called.
            if (Environment.Is64BitProcess)
            {
                var memStatus64 = new MemoryInfo64();
                GlobalMemoryStatus(ref memStatus64);
                residueMemory = memStatus64.AvailablePhysical;
            }
            else
            {
                var memStatus32 = new MemoryInfo32();
                GlobalMemoryStatus(ref memStatus32);
                residueMemory = memStatus32.AvailablePhysical;
            }
            return residueMemory;
        }

        /// <summary>
        /// 获取屏体系数所占内存
        /// </summary>
        /// <param name="correctionCoefType">待上传系数类型</param>
        /// <param name="screenTotalPixelCount">屏体总像素数</param>
        /// <returns>屏体系数所占字节数</returns>
        internal static double GetScreenCoefMemory(CoefType2 correctionCoefType, int screenTotalPixelCount)
        {
            ISingleCoefUploadImp uploadImp = SingleCoefUploadImpFactory.GetImplement(correctionCoefType, CustomType.NotCustom);
            // Bytes = width rate × 2 (size of a ushort) × pixels; e.g. a rate of 3 over 1,000,000
            // pixels gives 6,000,000 bytes.
            return uploadImp.GetWidthRate()*Marshal.SizeOf(typeof (ushort))*screenTotalPixelCount;
        }
        #endregion

        #region 硬件端内存信息结构体

        /// <summary>
        /// 32位进程内存信息模型
        /// </summary>
        internal struct MemoryInfo32
        {
            /// <summary>
            /// 结构体长度
            /// </summary>
            internal uint Length;
            /// <summary>
            /// 内存使用率
            /// </summary>
            internal uint MemoryLoad;
            /// <summary>
            /// 物理总量(单位：字节)
            /// </summary>
            internal uint TotalPhysical;
            /// <summary>
            /// 可用物理量(单位：字节)
            /// </summary>
            internal uint AvailablePhysical;
            /// <summary>
            /// Page file total and available; the fields are marshalled in declaration order, so
            /// this order must match the native structure.
            /// </summary>
            internal uint TotalPageFile;
            internal uint AvailablePageFile;
            /// <summary>
            /// 虚拟总量
            /// </summary>
            internal uint TotalVirtual;
            /// <summary>
            /// 可用虚拟量
            /// </summary>
            internal uint AvailableVirtual;
        }


        /// <summary>
        /// 64位进程内存信息模型
        /// </summary>
        internal struct MemoryInfo64
        {
            /// <summary>
            /// 结构体长度
            /// </summary>
            internal uint Length;
            /// <summary>
            /// 内存使用率
            /// </summary>
            internal uint MemoryLoad;
            /// <summary>
            /// 物理总量(单位：字节)
            /// </summary>
            internal ulong TotalPhysical;
            /// <summary>
            /// 可用物理量(单位：字节)
            /// </summary>
            internal ulong AvailablePhysical;
            /// <summary>
            /// Page file fields as ulong; this order must also match the native 64-bit structure.
            /// </summary>
            internal ulong TotalPageFile;
            internal ulong AvailablePageFile;
            /// <summary>
            /// 虚拟总量
            /// </summary>
            internal ulong TotalVirtual;
            /// <summary>
            /// 可用虚拟量
            /// </summary>
            internal ulong AvailableVirtual;
        }
        #endregion
    }
}
