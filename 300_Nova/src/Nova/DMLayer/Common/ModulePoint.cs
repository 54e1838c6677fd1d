/*
 * A mutable coordinate struct with two sentinel values: Empty at (0,0) and VirtualPoint at
 * (-1,-1), tested by IsEmpty and IsVirtual. Both Equals overloads compare X and Y. Clone starts
 * from a default value and fills it through CopyTo.
 */
using Nova.SampleFrameWork.Common;
using System;
using System.Collections.Generic;

namespace Nova.DMLayer.Common
{
    /// <summary>
    /// 模块点坐标
    /// </summary>
    public struct ModulePoint : IDeepCopyValueType<ModulePoint>, IDeepCloneable<ModulePoint>, IEquatable<ModulePoint>
    {
        /// <summary>
        /// 模块点坐标空值
        /// </summary>
        public static readonly ModulePoint Empty = new ModulePoint();
        /// <summary>
        /// 代表虚点的坐标常量
        /// </summary>
        public static readonly ModulePoint VirtualPoint = new ModulePoint(-1, -1);
        /// <summary>
        /// 初始化模块点坐标
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        public ModulePoint(int x = 0, int y = 0)
        {
            this.X = x;
            this.Y = y;
        }
        /// <summary>
        /// 模块点坐标X
        /// </summary>
        public int X { get; set; }
        /// <summary>
        /// 模块点坐标Y
        /// </summary>
        public int Y { get; set; }
        /// <summary>
        /// 是否是 <see cref="ModulePoint.Empty"/>
        /// </summary>
        public bool IsEmpty { get { return this.X == Empty.X && this.Y == Empty.Y;  } }
        /// <summary>
        /// 是否是 <see cref="ModulePoint.VirtualPoint"/>
        /// </summary>
        public bool IsVirtual { get { return this.X == VirtualPoint.X && this.Y == VirtualPoint.Y; } }

        #region override of System.Objects

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // A boxed ModulePoint is unboxed and compared. Any other type, even one with X and Y
            // such as the Point class, counts as unequal.
            if (!(obj is ModulePoint))
            {
                return false;
            }

            ModulePoint other = (ModulePoint)obj;
            return (this.X == other.X)
                   && (this.Y == other.Y);
        }

        public override int GetHashCode()
        {
            // The hash is the sum of X and Y, so (1,2) and (2,1) share a hash. Equal points still
            // always hash alike, which dictionaries rely on.
            return (this.X + this.Y).GetHashCode();
        }
        public override string ToString()
        {
            // The separator is a dash, so (3,-1) prints as "(3--1)".
            return string.Format("({0}-{1})", this.X, this.Y);
        }
        #endregion

        #region interface implements of IDeepCopyValueType<ModulePoint>

        /// <summary>
        /// 将当前对象的值复制到指定对象中
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool CopyTo(ref ModulePoint obj)
        {
            // obj is passed by ref, so the caller's own variable is changed. Without ref, only a
            // copy of the struct would be written.
            obj.X = this.X;
            obj.Y = this.Y;
            return true;
        }
        #endregion

        #region interface implements of IDeepCloneable<ModulePoint>

        public ModulePoint Clone()
        {
            // A parameterless new on this struct gives the zeroed default (0,0), the same as
            // Empty, before CopyTo overwrites both coordinates.
            ModulePoint obj = new ModulePoint();
            this.CopyTo(ref obj);
            return obj;
        }
        #endregion

        #region interface implements of IEquatable<ModulePoint>

        public bool Equals(ModulePoint other)
        {
            return X == other.X && Y == other.Y;
        }
        #endregion

    }
}
