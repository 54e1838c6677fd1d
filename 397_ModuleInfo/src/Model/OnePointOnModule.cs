/*
 * Holds one point of a module layout: scan and data-group numbers, coordinates, virtual-point
 * counts and the flags used to draw its tile. Setting ScanNo, Position or VirtualPointNumBefore
 * recomputes IsShowText through IsShow, which reads X and Y as they are at that moment, so a later
 * change to X or Y does not refresh it. CopyTo writes this point's values onto another instance,
 * and Clone builds a new instance through it.
 */
using Nova.SampleFrameWork.Common;
using Nova.SampleFrameWork.UI.Wpf;
using System;

namespace ModuleInfo.Model
{
    public class OnePointOnModule : IDeepCopyReferenceType<OnePointOnModule>, IDeepCloneable<OnePointOnModule>, INovaTileData
    { 
        public byte DataGroup { get; set; }

        private byte _scanNo;
        public byte ScanNo
        {
            get => _scanNo;
            set
            { 
                _scanNo = value;
                // IsShow reads the other fields' current values, so the result depends on what was
                // set before this.
                IsShowText = IsShow();
            }
        }

        private uint _position;
        /// <summary>
        /// 从0开始
        /// 0:非虚拟点
        /// 1~:虚拟点
        /// </summary>
        public uint Position
        {
            get => _position;
            set
            {
                _position = value;
                IsShowText = IsShow();
            }
        } 

        /// <summary>
        /// -5 here with Y at -5 marks an unset point, which IsInvalidPoint checks for.
        /// </summary>
        public int X { set; get; } = -5;

        public int Y { set; get; } = -5;

        /// <summary>
        /// 标示这是第几个点
        /// </summary>
        public int Num { set; get; } = 0;

        private ushort _virtualPointNumBefore = 0;
        /// <summary>
        /// 下标如果大于1时,该值表示该虚拟点前边有几个虚拟点
        /// </summary>
        public ushort VirtualPointNumBefore
        {
            get => _virtualPointNumBefore;
            set
            {
                _virtualPointNumBefore = value;
                IsShowText = IsShow();
            }
        }
         
        /// <summary>
        /// 为0:是实体点
        /// n:表示在实体点后边依次有n个虚拟点
        /// </summary>
        public ushort VirtualPointNumAfter { get; set; } = 0;

        #region 用于绘制Tile的属性
        /// <summary>
        /// 只有在裁剪时才会变化
        /// </summary>
        public bool IsCuted { get; set; } = false; 
         
        /// <summary>
        /// 只有在抽行时才会变化
        /// </summary>
        public bool IsPumpedRow { get; set; } = false;

        /// <summary>
        /// 只有在抽列时才会变化
        /// </summary>
        public bool IsPumpedCol { get; set; } = false;

        /// <summary>
        /// 控制Tile上的Text显示
        /// </summary>
        public bool IsShowText { get; set; } = false;
        #endregion


        public bool CopyTo(OnePointOnModule obj)
        {
            if (obj == null)
                return false;
            obj.IsCuted = this.IsCuted; 
            obj.DataGroup = this.DataGroup; 
            obj.ScanNo = this.ScanNo;
            obj.Position = this.Position;
            obj.X = this.X;
            obj.Y = this.Y;
            obj.VirtualPointNumAfter = this.VirtualPointNumAfter;
            obj.VirtualPointNumBefore = this.VirtualPointNumBefore;
            obj.Num = this.Num;
            // Set last because the setters above recompute IsShowText from partly copied values;
            // this restores the source's flag.
            obj.IsShowText = this.IsShowText;
            return true;
        }

        public OnePointOnModule Clone()
        {
            OnePointOnModule tmpObj = new OnePointOnModule();
            // CopyTo fails only on null, so this branch is not taken for a fresh instance.
            if (!this.CopyTo(tmpObj))
                return null;
            return tmpObj;
        }

        public bool IsVirtualPoint()
        {
            // -1,-1 marks a virtual point, distinct from the -5,-5 default.
            return X == -1 && Y == -1;
        }

        public bool IsInvalidPoint()
        {
            return X == -5 && Y == -5;
        }

        public bool IsShow()
        {
            if (_scanNo == 0)
                return true;
            if (_scanNo > 0)
            {
                // A real point shows text only with non-negative coordinates: position 0 at (3,2)
                // gives true, at (-1,-1) false.
                if (_position == 0 && X >= 0 && Y >= 0)
                {
                    return true;
                }
                // A virtual point also needs at least one virtual point before it.
                if (_position > 0 && X >= 0 && Y >= 0 && VirtualPointNumBefore > 0)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
