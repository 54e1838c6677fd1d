/*
 * Bundles a scan board's properties with three register byte arrays and a chip type, and provides
 * a Clone that copies them into a new instance.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 亮度调节和锯齿调节的属性
    /// </summary>
    [Serializable]
    public class BrightAndSBProperty : ICloneable
    {
        /// <summary>
        /// 扫描板的属性
        /// </summary>
        public ScanBoardProperty ScanBoardProp = null;
        /// <summary>
        /// FireBrick8388的亮度调节数据
        /// </summary>
        public byte[] FirstRegData = null;
        /// <summary>
        /// FireBrick8388的锯齿调节数据
        /// </summary>
        public byte[] SecondRegData = null;
        /// <summary>
        /// Piano的亮度调节数据
        /// </summary>
        public byte[] ThirdRegData = null;

        public ChipType SelectChipType = ChipType.Unknown;
        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            BrightAndSBProperty item = new BrightAndSBProperty();
            // Assigning an array copies only its reference, so the clone and the source share the
            // same three byte arrays, and a change to any element shows in both.
            item.FirstRegData = this.FirstRegData;
            item.SecondRegData = this.SecondRegData;
            item.ThirdRegData = this.ThirdRegData;
            item.SelectChipType = this.SelectChipType;
            // The scan board properties get a new instance that CopyTo fills, so ScanBoardProp
            // must not be null on the source or the next line throws NullReferenceException.
            item.ScanBoardProp = new ScanBoardProperty();
            this.ScanBoardProp.CopyTo(item.ScanBoardProp);
            return item;
        }
    }
}
