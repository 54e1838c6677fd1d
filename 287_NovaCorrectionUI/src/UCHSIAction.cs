using System;
using Nova;
using Nova.Correction.UI;

namespace MatrixLib
{
    /// <summary>
    /// HSI调节控件的一个撤销步骤：选中的颜色和各滚动条的位置
    /// </summary>
    internal class UCHSIAction : Nova.Correction.UI.Action, ICloneable
    {
        public AdjustColorType SelectColor = AdjustColorType.Red;
        public int Intensity = 0;
        public int Sta = 0;
        public int Hue = 0;
        public int RedI = 0;
        public int GreenI = 0;
        public int BlueI = 0;

        public object Clone()
        {
            UCHSIAction clone = new UCHSIAction();
            clone.SelectColor = this.SelectColor;
            clone.Intensity = this.Intensity;
            clone.Sta = this.Sta;
            clone.Hue = this.Hue;
            clone.RedI = this.RedI;
            clone.GreenI = this.GreenI;
            clone.BlueI = this.BlueI;
            return clone;
        }
    }
}
