/*
 * Event data naming which primary color an adjustment applies to. The parameterless constructor
 * leaves it at AdjustColorType.Red through the field initializer, and the property can be
 * reassigned later.
 */
using System;

namespace Nova.Correction.UI
{
    /// <summary>
    /// 色调变更时，发送的事件数据
    /// </summary>
    public class ColorChangedEventArgs : EventArgs
    {
        public ColorChangedEventArgs() { }
        public ColorChangedEventArgs(AdjustColorType Color)
        {
            _adjustColor = Color;
        }

        public AdjustColorType AdjustColor
        {
            get { return _adjustColor; }
            set { _adjustColor = value; }
        }


        private AdjustColorType _adjustColor = AdjustColorType.Red;
    }
}
