/*
 * Identifies a sender by serial port name, sender index and master/slave role, with value equality
 * over all three fields and a hash built from the same fields. New instances start in the master
 * role, and the == operator resolves null references before deferring to Equals(object).
 */
using System;

namespace Monitor.HWAccesser.Common
{
    public class SenderAddress
    {
        /// <summary>
        /// 发送卡广播索引
        /// </summary>
        public const byte Sender_Broadcast_Index = 0xFF;
        /// <summary>
        /// 获取/设置 串口号
        /// </summary>
        public string Com { get; set; }

        /// <summary>
        /// 获取/设置 发送卡索引
        /// </summary>
        public byte SenderIndex { get; set; }

        public MasterSlaveModel SlaveModel { get; set; }

        public SenderAddress(string com, byte senderIndex)
        {
            Com = com;

            SenderIndex = senderIndex;

            // Defaults to the master role, so this address compares unequal to a slave address
            // with the same port and index until SlaveModel is changed.
            SlaveModel = MasterSlaveModel.Master;
        }

        public override string ToString()
        {
            // SlaveModel is left out, so master and slave addresses on the same port and index
            // print identically while comparing unequal.
            return string.Format("{0}-{1}", Com, SenderIndex);
        }

        public override bool Equals(object obj)
        {
            // Any argument that is not a SenderAddress, including null, yields false; the port
            // name is compared ordinally, with two nulls counting as equal.
            if (null != (object)this && null != obj && obj is SenderAddress)
            {
                var addOther = obj as SenderAddress;

                if (string.Equals(Com, addOther.Com)
                   && SenderIndex == addOther.SenderIndex
                   && SlaveModel == addOther.SlaveModel)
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
            unchecked
            {
                int hash = null == Com ? 0 : Com.GetHashCode();
                // Fields are combined by multiplying by 31 and adding; for a null Com and
                // SenderIndex 5 the running hash is 0*31+5 = 5 before the role's hash is folded in
                // the same way.
                hash = hash * 31 + SenderIndex;
                hash = hash * 31 + SlaveModel.GetHashCode();
                return hash;
            }
        }

        public static bool operator ==(SenderAddress lhs, SenderAddress rhs)
        {
            // The object casts keep the null checks from recursing into this operator; null equals
            // only null.
            if (null == (object)lhs)
            {
                if (null == (object)rhs)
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
                return lhs.Equals(rhs);
            }
        }

        public static bool operator !=(SenderAddress lhs, SenderAddress rhs)
        {
            return !(lhs == rhs);
        }
    }
}
