using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// FM6373 RGBV扩展属性：红、绿、蓝、副红四个通道的寄存器（ChipFM6373ExtendProperty），
    /// 刷新簇数与子场数写入红绿蓝三个通道，读取红色通道（as its sibling FM6373C's RGBV property does).
    /// </summary>
    [Common.ChipCommon.Reflection.NeedReflect]
    public class ChipFM6373RGBVExtendProperty : ChipBaseExtendPropey
    {
        public ChipFM6373ExtendProperty RedProperty { get; set; } = new ChipFM6373ExtendProperty();
        public ChipFM6373ExtendProperty GreenProperty { get; set; } = new ChipFM6373ExtendProperty();
        public ChipFM6373ExtendProperty BlueProperty { get; set; } = new ChipFM6373ExtendProperty();
        public ChipFM6373ExtendProperty VRedProperty { get; set; } = new ChipFM6373ExtendProperty();

        public ChipFM6373RGBVExtendProperty()
        {
            ChipType = new ChipType(350, false);
        }

        public override bool IsUseNewModule
        {
            get { return true; }
        }

        /// <summary>
        /// 每场刷新次数（刷新簇数）
        /// </summary>
        public ushort RefNumPerVs
        {
            get { return RedProperty.RefreshTheNumberOfClusters; }
            set
            {
                RedProperty.RefreshTheNumberOfClusters = value;
                GreenProperty.RefreshTheNumberOfClusters = value;
                BlueProperty.RefreshTheNumberOfClusters = value;
            }
        }

        /// <summary>
        /// 子场数
        /// </summary>
        public byte SubField
        {
            get { return RedProperty.SubFields; }
            set
            {
                RedProperty.SubFields = value;
                GreenProperty.SubFields = value;
                BlueProperty.SubFields = value;
            }
        }

        public override bool CopyTo(object obj)
        {
            ChipFM6373RGBVExtendProperty property = obj as ChipFM6373RGBVExtendProperty;
            if (property == null)
            {
                return false;
            }
            return RedProperty.CopyTo(property.RedProperty) && GreenProperty.CopyTo(property.GreenProperty)
                && BlueProperty.CopyTo(property.BlueProperty) && VRedProperty.CopyTo(property.VRedProperty);
        }

        public override object Clone()
        {
            ChipFM6373RGBVExtendProperty property = new ChipFM6373RGBVExtendProperty();
            return CopyTo(property) ? property : null;
        }
    }
}
