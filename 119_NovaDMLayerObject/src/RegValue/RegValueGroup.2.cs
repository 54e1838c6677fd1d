/*
 * Holds one correction register group of Red, Green, Blue and VRed values, serialized to JSON
 * under the short names r, g, b and v. Each setter stores the value and then raises
 * PropertyChanged with the property's name, even when the value did not change, so bound views
 * refresh on every assignment. CopyTo and Clone give a separate object carrying all four values.
 */
using System;
using System.ComponentModel;
using Newtonsoft.Json;
using Nova.SampleFrameWork.Common;

namespace Nova.DMLayer.Object.RegValue
{

    /// <summary>
    /// 修正寄存器值集合。
    /// 实现INotifyPropertyChanged，供UI syncFpga界面监测RGB值改变。
    /// </summary>
    public class RegValueGroup : INotifyPropertyChanged, IDeepCopyReferenceType<RegValueGroup>
    {
        #region INotifyPropertyChanged

        /// <summary>
        /// Null until a listener subscribes; each setter checks for that before raising.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        private uint _red;
        private uint _green;
        private uint _blue;
        private uint _vRed;

        [JsonProperty(PropertyName = "r")]
        public uint Red
        {
            get { return _red; }
            set
            {
                _red = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("Red"));
            }
        }
        [JsonProperty(PropertyName = "g")]
        public uint Green
        {
            get { return _green; }
            set
            {
                _green = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("Green"));
            }
        }
        [JsonProperty(PropertyName = "b")]
        public uint Blue
        {
            get { return _blue; }
            set
            {
                _blue = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("Blue"));
            }
        }

        /// <summary>
        /// 某些驱动IC特殊支持的伪灰显示修正V。
        /// </summary>
        [JsonProperty(PropertyName = "v")]
        public uint VRed
        {
            get { return _vRed; }
            set
            {
                _vRed = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("VRed"));
            }
        }

        /// <summary>
        /// Writes the backing fields directly rather than going through the setters, so the target
        /// raises no PropertyChanged events while being overwritten; a null target returns false
        /// and nothing is copied.
        /// </summary>
        public bool CopyTo(RegValueGroup obj)
        {
            if (obj == null)
                return false;
            RegValueGroup rvgObj = obj;
            rvgObj._red = Red;
            rvgObj._green = Green;
            rvgObj._blue = Blue;
            rvgObj._vRed = VRed;
            return true;
        }

        /// <summary>
        /// The new object has no subscribers, so handlers attached to this instance are not carried
        /// over to the clone.
        /// </summary>
        public RegValueGroup Clone()
        {
            var result = new RegValueGroup();
            if (!CopyTo(result))
                return null;
            return result;
        }
    }
}
