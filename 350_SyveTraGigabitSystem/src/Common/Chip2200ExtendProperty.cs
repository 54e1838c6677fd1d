/*
 * Keeps a per-instance block of register bytes, taken from a fixed initial table, and a small
 * record type with a name and two integer values. Assigning RegisterList raises a change
 * notification. CopyTo gives the target its own copy of the array instead of a shared reference,
 * and Clone applies CopyTo to a new instance, replacing that instance's default table.
 */
using SyveTra.GigabitSystem.Common.Protocol;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// Plain record of an id, a name and two integer values, with no notification or other
    /// behaviour.
    /// </summary>
    public class RegisterItem
    {
        public int Id { set; get; }

        public string RegisterName { set; get; }
        public int RegisterHigh { set; get; }
        public int RegisterLow { set; get; }
    }
    /// <summary>
    /// 2200独立属性
    /// </summary>
    public class Chip2200ExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// The initializer runs for each instance, so every object gets its own 130-byte array.
        /// Editing one object's table does not reach another's, and the bytes are used as given.
        /// </summary>
        private byte[] _registerList = new byte[]
	{
	0xA5,0xA5,0x23,0x22,0x43,0xC9,0x44,0x4E,0x30,0xB2,0x35,0x35,0x40,0xAC,0x69,0x4C,0x5F,0xF5,0x61,0x48,0x66,0xE9,0x6E,0x65,0x3B,0xE7,0x24,0x35,0x22,0xA1,0xA5,0xA5,
	0x00,0x1F,0x55,0x55,0x10,0x10,0x10,0x10,0x00,0x3F,0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x08,0x00,0x08,0x00,0x07,0x80,0x80,0x00,0x80,0x11,0x0F,0x01,0x01,0x01,0x00,
	0x0F,0x0F,0x80,0xFF,0x1F,0x10,0x1F,0x5F,0x00,0x02,0x80,0xFF,0x1F,0x10,0x1F,0x5F,0x00,0x02,0x80,0xFF,0x1F,0x10,0x1F,0x5F,0x00,0x20,0x00,0x28,0x55,0x00,0x00,0x00,
	0xAA,0x00,
	0xA5,0xA5,0x22,0xA1,0x24,0x35,0x3B,0xE7,0x6E,0x65,0x66,0xE9,0x61,0x48,0x5F,0xF5,0x69,0x4C,0x40,0xAC,0x35,0x35,0x30,0xB2,0x44,0x4E,0x43,0xC9,0x23,0x22,0xA5,0xA5
	};

        /// <summary>
        /// 寄存器列表
        /// </summary>
        public byte[] RegisterList
        {
            // The getter returns the stored array itself, so writing into its elements changes
            // this object without a notification; only assigning a whole new array notifies.
            get { return _registerList; }
            set
            {
                _registerList = value;
                NotifyPropertyChanged("RegisterList");
            }
        }

        /// <summary>
        /// 克隆
        /// </summary>
        /// <param name="obj">目标对象</param>
        /// <returns>true成功； false失败</returns>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (!(obj is Chip2200ExtendProperty))
            {
                return false;
            }
            var pro = (Chip2200ExtendProperty)obj;
            // Array.Clone makes a new byte array with the same contents, so source and target stop
            // sharing storage. A null list is carried over as null.
            pro.RegisterList = this.RegisterList == null ? null : (byte[])this.RegisterList.Clone();

            return true;
        }

        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns>克隆出的对象； null失败</returns>
        public override object Clone()
        {
            var dest = new Chip2200ExtendProperty();
            if (this.CopyTo(dest))
            {
                return dest;
            }
            else
            {
                return null;
            }
        }
    }
}
