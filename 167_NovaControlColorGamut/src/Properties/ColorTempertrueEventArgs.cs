using System;

namespace Nova.Control.ColorGamut.Properties
{
    /// <summary>
    /// 色温事件参数
    /// </summary>
    public class ColorTempertrueEventArgs : EventArgs
    {
        /// <summary>
        /// 白点的色温（K）
        /// </summary>
        public double ColorTempertureValue { get; set; }
    }
}
