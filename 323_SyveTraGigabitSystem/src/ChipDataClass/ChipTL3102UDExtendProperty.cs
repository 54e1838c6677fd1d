/*
 * Holds one colour bank's seven 16-bit TL3102UD registers and copies them into another instance.
 * ChipTL3102UDRGBVExtendProperty keeps four of these banks (R, G, B, Vr) and reads and writes bit
 * fields inside their arrays.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;
using System;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// TL3102 属性.
    /// </summary>
    [Serializable]
    public class ChipTL3102UDExtendProperty : ChipBaseExtendPropey
    {
        #region Consts

        /// <summary>
        /// 寄存器长度.
        /// </summary>
        public const int REG_LENGTH = 7;

        #endregion

        #region Property

        /// <summary>
        /// 寄存器数组.
        /// </summary>
        public ushort[] RegisterArray = new ushort[REG_LENGTH];

        #endregion

        #region Constructor

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipTL3102UDExtendProperty()
        {
            // The same 0x0107 type value is reported by the other TL3102UD classes in this
            // document.
            ChipType = new ChipType(0x0107);
        }

        #endregion

        #region override interface

        /// <summary>
        /// 拷贝数据到目的实例中去.
        /// </summary>
        /// <param name="obj">需要被拷贝的对象，不能为null.</param>
        /// <returns>是true，否false.</returns>
        public override bool CopyTo(object obj)
        {
            // Returns false without touching either instance when the target is null or of another
            // type.
            if (obj == null) { return false; }

            if (!(obj is ChipTL3102UDExtendProperty)) { return false; }

            ChipTL3102UDExtendProperty dst = obj as ChipTL3102UDExtendProperty;

            // A source array shorter than REG_LENGTH is first grown to seven entries, keeping its
            // values and zero-filling the rest, so the copy below always moves a full register
            // set.
            if ((RegisterArray != null) && (RegisterArray.Length < REG_LENGTH))
            {
                ushort[] oldRegisters = RegisterArray;
                RegisterArray = new ushort[REG_LENGTH];
                Array.Copy(oldRegisters, RegisterArray, oldRegisters.Length);
            }

            // The destination gets a new array unless it already holds this very array, so the two
            // instances end up with separate storage unless they shared it beforehand.
            if ((dst.RegisterArray == null) || (dst.RegisterArray != RegisterArray))
            {
                dst.RegisterArray = new ushort[REG_LENGTH];
            }

            if (RegisterArray != null)
            {
                Array.Copy(RegisterArray, dst.RegisterArray, RegisterArray.Length);
            }

            return true;
        }

        /// <summary>
        /// 克隆实例.
        /// </summary>
        /// <returns>克隆成功的实例，失败时返回null.</returns>
        public override object Clone()
        {
            // Builds a fresh instance through the default constructor and fills it with CopyTo;
            // null is returned only if that copy fails.
            ChipTL3102UDExtendProperty dst = new ChipTL3102UDExtendProperty();

            if (CopyTo(dst))
            {
                return dst;
            }
            else
            {
                return null;
            }
        }

        #endregion
    }
}
