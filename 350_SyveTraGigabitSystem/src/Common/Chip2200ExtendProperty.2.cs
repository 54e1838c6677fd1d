using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 2200扩展属性
    /// </summary>
    public class Chip2200ExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// The default register bytes are held as one fixed array. Its length and order are kept
        /// exactly as written.
        /// </summary>
        private byte[] _registerList = new byte[]{0xA5, 0xA5, 0x23, 0x22, 0x43, 0xc9, 0x44, 0x4e, 0x30, 0xb2, 0x35, 0x35, 0x40, 0xac, 0x69, 0x4c, 0x5f, 0xf5, 0x61, 0x48, 
0x66, 0xe9, 0x6e, 0x65, 0x3b, 0xe7, 0x24, 0x35, 0x22, 0xa1, 0xa5, 0xa5, 0x00, 0x1f, 0x55, 0x55, 0x10, 0x10, 0x10, 0x10, 0x00, 0x3f, 0x00, 0x00, 0x00, 
0x00, 0x00, 0x00, 0x00, 0x08, 0x00, 0x08, 0x00, 0x07, 0x80, 0x80, 0x00, 0x80, 0x11, 0x0f, 0x01, 0x01, 0x01, 0x00, 0x0f, 0x0f, 0x80, 0xff, 0x1f, 0x10, 
0x1f, 0x5f, 0x00, 0x02, 0x80, 0xff, 0x1f, 0x10, 0x1f, 0x5f, 0x00, 0x02, 0x80, 0xff, 0x1f, 0x10, 0x1f, 0x5f, 0x00, 0x20, 0x00, 0x28, 0x55, 0x00, 0x00, 
0x00, 0xaa, 0x00, 0xa5, 0xa5, 0x22, 0xa1, 0x24, 0x35, 0x3b, 0xe7, 0x6e, 0x65, 0x66, 0xe9, 0x61, 0x48, 0x5f, 0xf5, 0x69, 0x4c, 0x40, 0xac, 0x35, 0x35, 
0x30, 0xb2, 0x44, 0x4e, 0x43, 0xc9, 0x23, 0x22,0xA5, 0xA5};
        /// <summary>
        /// 寄存器列表  
        /// </summary>
        public byte[] RegisterList
        {
            get
            {
                // Returns the stored array itself, so a caller that changes its elements changes
                // this object's registers without any change notice.
                return _registerList;
            }
            set
            {
                // Stores the given reference as it is. A null is accepted here.
                _registerList = value;
                NotifyPropertyChanged("RegisterList");
            }
        }
        /// <summary>
        /// 拷贝自身至目标对象中
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool CopyTo(object obj)
        {
            // A null target reports failure.
            if (obj == null)
            {
                return false;
            }

            // Only Chip2200ExtendProperty, or a subclass of it, is accepted.
            if (!(obj is Chip2200ExtendProperty))
            {
                return false;
            }

            Chip2200ExtendProperty data = (Chip2200ExtendProperty)obj;
            // The array is copied, so a later change to an element in one does not show in the
            // other, nor in a Clone.
            data.RegisterList = this.RegisterList == null ? null : (byte[])this.RegisterList.Clone();
            return true;
        }

        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // The clone gets its own object and, through CopyTo, its own copy of the register
            // array.
            Chip2200ExtendProperty data = new Chip2200ExtendProperty();

            if (this.CopyTo(data))
            {
                return data;
            }

            return null;
        }
    }
}
