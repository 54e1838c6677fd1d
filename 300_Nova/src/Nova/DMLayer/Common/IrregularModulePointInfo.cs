using System;
using System.Collections.Generic;
using Nova.SampleFrameWork.Common;

namespace Nova.DMLayer.Common
{
    /// <summary>
    /// 异形模组的模块点信息
    /// </summary>
    [Serializable]
    public class IrregularModulePointInfo : IDeepCopyValueType<IrregularModulePointInfo>, IDeepCloneable<IrregularModulePointInfo>
    {
        /// <summary>
        /// 逐点坐标所属的扫描编号
        /// </summary>
        public int ScanNo { get; set; }
        /// <summary>
        /// 逐点坐标所属的模组扫描方向序号
        /// </summary>
        public int Position { get; set; }
        /// <summary>
        /// 组序号
        /// </summary>
        public int DataGroup { get; set; }
        /// <summary>
        /// 处于模组被剪切之前的逐点的横坐标
        /// </summary>
        public int OriginalX { get; set; }
        /// <summary>
        /// 处于模组被剪切之前的逐点的纵坐标
        /// </summary>
        public int OriginalY { get; set; }
        /// <summary>
        /// 位置横坐标
        /// </summary>
        public int X { get; set; }
        /// <summary>
        /// 位置纵坐标
        /// </summary>
        public int Y { get; set; }
        /// <summary>
        /// 模块点是否已剪切
        /// </summary>
        public bool IsCuted { get; set; } = false;
        /// <summary>
        /// Colour channel (R/G/B index) of the pixel, as ModulePointInfo.PixRGB holds it.
        /// </summary>
        public byte PixRGB { get; set; }
        /// <summary>
        /// 转化成模块坐标的形式返回
        /// </summary>
        /// <returns></returns>
        public ModulePoint ToModulePoint()
        {
            // Only the current X and Y are kept; ScanNo, Position, DataGroup, the original
            // coordinates and the cut flag are dropped.
            return new ModulePoint(this.X, this.Y);
        }

        #region interface implements of IDeepCloneable<IrregularModulePointInfo>
        /// <summary>
        /// Builds a new instance and copies every field, so the clone shares no reference with this
        /// one; all fields are value types.
        /// </summary>
        public IrregularModulePointInfo Clone()
        {
            IrregularModulePointInfo obj = new IrregularModulePointInfo();
            this.CopyTo(ref obj);
            return obj;
        }
        #endregion

        #region interface implements of IDeepCopyValueType<IrregularModulePointInfo>
        /// <summary>
        /// 将当前对象的值复制到指定对象中
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool CopyTo(ref IrregularModulePointInfo obj)
        {
            // The target must already be a non-null instance; a null target throws on the first
            // assignment. Any new property must be added here as well or clones will lose it.
            obj.ScanNo = this.ScanNo;
            obj.Position = this.Position;
            obj.DataGroup = this.DataGroup;
            obj.X = this.X;
            obj.Y = this.Y;
            obj.OriginalX = this.OriginalX;
            obj.OriginalY = this.OriginalY;
            obj.IsCuted = this.IsCuted;
            obj.PixRGB = this.PixRGB;
            return true;
        }
        #endregion
    }
}
