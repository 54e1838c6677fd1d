/*
 * Stores a DVI resolution as a width and a height, and keeps a formatted label in step with them.
 * Each dimension setter and both constructors rebuild the label through GetDisplayString.
 * DisplayString can also be assigned directly, but only until the next dimension change. Equality
 * and hashing depend on the two dimensions alone. Clone builds a default instance and fills it
 * through CopyTo.
 */
using SyveTra.GigabitSystem.Common;
using System;
using System.Collections.Generic;

namespace Nova.GigabitController
{
    [Serializable]
    public class DviResolutionInfo : ICloneable, ICopy
    {
        private ushort _dviWidth = 1024;

        public ushort DviWidth
        {
            get { return _dviWidth; }
            set
            {
                _dviWidth = value;
                // Rebuilds the label from both current dimensions, so a directly assigned
                // DisplayString is replaced here.
                _displayString = GetDisplayString(_dviWidth, _dviHeight);
            }
        }

        private ushort _dviHeight = 768;

        public ushort DviHeight
        {
            get { return _dviHeight; }
            set
            {
                _dviHeight = value;
                _displayString = GetDisplayString(_dviWidth, _dviHeight); 
            }
        }

        private string _displayString = "";

        public string DisplayString
        {
            get { return _displayString; }
            set { _displayString = value; }
        }

        public DviResolutionInfo()
        {
            _displayString = GetDisplayString(_dviWidth, _dviHeight);
        }

        public DviResolutionInfo(ushort dviWidth,ushort dviHeight)
        {
            _dviWidth = dviWidth;
            _dviHeight = dviHeight;
            _displayString = GetDisplayString(_dviWidth, _dviHeight);
        }


        /// <summary>
        /// 返回格式化后的分辨率字符串
        /// </summary>
        /// <param name="dviWidth"></param>
        /// <param name="dviHeight"></param>
        private string GetDisplayString(ushort dviWidth, ushort dviHeight)
        {
            // For 1920 and 1080 this yields "1920 x 1080 px".
            return dviWidth.ToString() + " x " + dviHeight.ToString() + " px";
        }

        public override bool Equals(object obj)
        {
            if (obj is DviResolutionInfo)
            {
                DviResolutionInfo other = (DviResolutionInfo)obj;
                // Only width and height are compared, so two instances with different
                // DisplayString values can still be equal.
                if (other.DviWidth == DviWidth && other.DviHeight == DviHeight)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        public override int GetHashCode()
        {
            // Width fills the upper 16 bits and height the lower 16. For example, 1024 x 768 gives
            // 67108864 | 768 = 67109632. Widths of 32768 or more make the result negative.
            return (DviWidth << 16) | DviHeight;
        }
        #region ICopy 成员

        public bool CopyTo(object obj)
        {
            if (obj is DviResolutionInfo)
            {
                DviResolutionInfo target = (DviResolutionInfo)obj;
                // DisplayString is copied first, but the width and height setters that follow
                // recompute it on the target from the copied dimensions.
                target.DisplayString = DisplayString;
                target.DviHeight = DviHeight;
                target.DviWidth = DviWidth;
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion

        #region ICloneable 成员

        public object Clone()
        {
            // The new instance starts at 1024 x 768, and CopyTo then overwrites it.
            DviResolutionInfo obj = new DviResolutionInfo();
            if (this.CopyTo(obj))
            {
                return obj;
            }
            else
            {
                return null;
            }
        }

        #endregion
    }
}
