/*
 * Wraps native SDK calls for dry-joint detection, 9937 calibration data conversion, the 9001
 * voltage clamp and read-back high-bit mode, and the no-skip-points switch. Setters store their
 * argument on the chip property before calling the SDK, and getters copy the SDK's out values onto
 * those properties, so the object mirrors the last value written or read. Every call sits in
 * try/catch, so a native or marshalling failure ends in a fallback return (0, null or 1) or a
 * console message instead of an exception.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Security;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public partial class ChipLSExtendProperty : ChipBaseExtendPropey, ILSChipParamRegistor
    {
        /// <summary>
        /// Input calibration coefficients for one pixel, one float per color; the three floats give
        /// a 12-byte marshalled size.
        /// </summary>
        public struct calidata
        {
            public float r;
            public float g;
            public float b;
        };

        /// <summary>
        /// Output of the 9937 conversion for one pixel, one byte per color.
        /// </summary>
        public struct califor9937
        {
            public byte r;
            public byte g;
            public byte b;
        }

        /// <summary>
        /// Each table field marshals as an inline array of exactly one char.
        /// </summary>
        public struct calitbl
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public char[] rtbl;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public char[] gtbl;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public char[] btbl;
        };

        #region 渡口

        /// <summary>
        /// With these attributes, on the .NET Framework the catch below also receives
        /// corrupted-state exceptions raised in native code, such as access violations.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int SetDryJoint(int enable, int level)
        {
            int val = 0;

            try
            {
                // Stored before the SDK call, so the properties hold the requested values even if
                // the call throws. The method returns the SDK result, or 0 on an exception.
                this.DryJointEn = enable;
                this.DryJointLevel = level;

                val = SDK.SetDryJoint(enable, level);
                return val;
            }
            catch (Exception )
            {
                return val;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public unsafe int GetDryJoint()
        {
            int val = 0;
            try
            {
                int drenable = 0;
                int drlevel = 0;
                // The driver writes its enable flag and level through the addresses of the locals.
                // On an exception the properties keep their previous values and 0 is returned.
                val = SDK.GetDryJoint(&drenable, &drlevel);
                this.DryJointEn = drenable;
                this.DryJointLevel = drlevel;
                return val;
            }
            catch (Exception )
            {
                return val;
            }
        }
        #endregion

        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public califor9937[] LS9937TransDataV2(int width, int height, calidata[] incali, ref calitbl outcalitbl, int mode)
        {
            

            try
            {
                // The output holds one entry per input entry.
                califor9937[] outcali = new califor9937[incali.Length];

                unsafe
                {
                    // Pins the first element of each array for the native call. A null or empty
                    // input throws here, and the method returns null.
                    fixed (calidata* param = &(incali[0]))
                    {
                        fixed (califor9937* param1 = &(outcali[0]))
                        {
                            // Besides the pinned arrays, the SDK gets the current RGB values and
                            // the three dispersion and three calibration correction parameters,
                            // and it fills outcalitbl by reference.
                            SDK.LS9937TransDataV2(width, height, this.CurrentRed, this.CurrentGreen, this.CurrentBlue, param, param1, ref outcalitbl,
                                this.CorrectionDispersionOne,
                            this.CorrectionDispersionTwo,
                            this.CorrectionDispersionThree,
                            this.CalibrationcorrectionparametersOne,
                            this.CalibrationcorrectionparametersTwo,
                            this.CalibrationcorrectionparametersThree,
                                mode);
                        }
                    }
                }

                return outcali;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 从List中获取bundle，和出来C#里的指针传值
        /// </summary>
        /// <param name="bodies">List类型的main</param>
        /// <returns>转化成C指针的IntPtr</returns>
        private unsafe static IntPtr MarshalIncail(List<calidata> bodies)
        {
            // Allocates one block of size times count bytes and copies each struct at the next
            // offset; 100 entries of 12 bytes give 1200. The caller owns the block and must
            // release it with Marshal.FreeHGlobal.
            int size = Marshal.SizeOf(typeof(calidata));
            int allsize = size * bodies.Count;

            //应该先分配非托管内存
            IntPtr pitr = Marshal.AllocHGlobal(allsize);

            //将指针转换为字节指针
            byte* pByte = (byte*)pitr.ToPointer();

            //循环加入元素
            for (int i = 0; i < bodies.Count; i++, pByte += size)
            {
                IntPtr pmem = new IntPtr(pByte);
                //结构体拷贝到非托管内存
                Marshal.StructureToPtr(bodies[i], pmem, false);
            }
            return pitr;
        }

        #region 9001
        /// <summary>
        /// 9001芯片的调压接口
        /// </summary>
        /// <param name="Val">需要调的电压</param>
        /// <param name="Valen">是否需要调压</param>
        public void SetCutVol(int Val, bool Valen)
        {
            try
            {
                this.VoltageClamp = Val;
                this.VoltageClampEn = Valen;
                // Convert.ToInt32 passes the flag as 1 or 0, and the flag goes first, ahead of the
                // voltage.
                SDK.SetCutVol(Convert.ToInt32(Valen), Val);
            }
            catch (Exception e)
            {

                Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// 读取驱动上的9001当前电压
        /// </summary>
        public unsafe void GetCutVol()
        {
            try
            {
                int vol = 0;
                int isen = 0;

                SDK.GetCutVol(&isen, &vol);
                this.VoltageClamp = vol;
                // Only a driver value of exactly 1 counts as enabled.
                this.VoltageClampEn = isen == 1 ? true : false;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// 设置9001回读高位模式
        /// </summary>
        /// <param name="Val">高位模式值, 0:高8位</param>
        public void Set9001Hbit(int Val)
        {
            try
            {
                // The high-bit mode is kept in CouplingOptimization.
                this.CouplingOptimization = Val;
                SDK.Set9001HBitMode(Val);
            }
            catch (Exception e)
            {

                Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// 读取驱动上的9001当前回读模式
        /// </summary>
        public unsafe void Get9001Hbit()
        {
            try
            {
                int vol = 0;

                SDK.Get9001HBitMode(&vol);
                this.CouplingOptimization = vol;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// 获取无跳点开关值
        /// 返回:0:失败 1:成功
        /// </summary>
        public unsafe int GetNoSkipPointsSwitch()
        {
            try
            {
                int nRet = 0;
                int nSwitch = 0;
                // Returns the SDK result. After an exception the message is printed and 1 is
                // returned.
                nRet = SDK.GetNoSkipPointsSwitch(&nSwitch);
                NoSkipPointsSwitch = nSwitch;
                return nRet;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            return 1;
        }

        /// <summary>
        /// 设置无跳点开关
        /// 0:关闭 1:打开
        /// 返回:0:失败 1:成功
        /// </summary>
        public int SetNoSkipPointsSwitch(int ntemp)
        {
            try
            {
                // Stored before the SDK call. An exception is printed, and 1 is returned.
                NoSkipPointsSwitch = ntemp;
                int nRet = 0;
                nRet = SDK.SetNoSkipPointsSwitch(ntemp);
                return nRet;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            return 1;
        }

        #endregion
    }
}
