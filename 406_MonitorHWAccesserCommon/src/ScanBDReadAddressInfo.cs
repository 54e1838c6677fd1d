/*
 * Defines value-equality keys for a read address made of a serial port name, sender index, port
 * index and connection index, and for a pairing of a source address with an optional redundant
 * one. ScanBDReadRegionAddress compares and hashes its four fields; ScanBDReadAddressInfo
 * delegates to those comparisons for its source address and, only when both sides are flagged
 * redundant, for its redundant address. The == operators on both types resolve null references
 * first and then call the typed Equals, so instances compare by value and can serve as dictionary
 * or set keys.
 */
using System;

namespace Monitor.HWAccesser.Common
{
    public class ScanBDReadRegionAddress : IEquatable<ScanBDReadRegionAddress>
    {
        public string COM { get; set; }

        public Byte SenderIndex { get; set; }

        public Byte PortIndex { get; set; }

        public UInt16 ConnectIndex { get; set; }

        public ScanBDReadRegionAddress(string com, Byte senderIndex, Byte portIndex, UInt16 connectIndex)
        {
            COM = com;

            SenderIndex = senderIndex;

            PortIndex = portIndex;

            ConnectIndex = connectIndex;
        }

        /// <summary>
        /// Two addresses are equal only when all four fields match; COM goes through the static
        /// string.Equals, which is ordinal and case-sensitive and treats two null port names as
        /// equal.
        /// </summary>
        public bool Equals(ScanBDReadRegionAddress other)
        {
            if (null == (object)this || null == (object)other)
            {
                return false;
            }

            if (string.Equals(COM, other.COM)
               && SenderIndex == other.SenderIndex
               && PortIndex == other.PortIndex
               && ConnectIndex == other.ConnectIndex)
            {
                return true;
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
                // Each field is folded in by multiplying the running hash by 397 and XORing, with
                // unchecked letting the product wrap; for COM null, SenderIndex 1, PortIndex 2,
                // ConnectIndex 3 the hash goes 0, then 1, then 397^2 = 399, then 399*397 = 158403
                // ^ 3 = 158400.
                int hash = (null == COM) ? 0 : COM.GetHashCode();
                hash = (hash * 397) ^ SenderIndex;
                hash = (hash * 397) ^ PortIndex;
                hash = (hash * 397) ^ ConnectIndex;
                return hash;
            }
        }

        public static bool operator ==(ScanBDReadRegionAddress lhs, ScanBDReadRegionAddress rhs)
        {
            // References are checked through object casts so the null tests do not re-enter this
            // operator; null equals only null, otherwise the typed Equals decides.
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

        public static bool operator !=(ScanBDReadRegionAddress lhs, ScanBDReadRegionAddress rhs)
        {
            return !(lhs == rhs);
        }
    }

    public class ScanBDReadAddressInfo : IEquatable<ScanBDReadAddressInfo>
    {
        /// <summary>
        /// 获取/设置发送卡、串口、连接号、地址信息
        /// </summary>
        public ScanBDReadRegionAddress SrcRegionInfo { get; set; }

        /// <summary>
        /// Decides whether ReduRegionInfo takes part in equality; when false on both sides the
        /// redundant address is ignored entirely.
        /// </summary>
        public bool IsHasRedundancy { get; set; }

        /// <summary>
        /// 获取/设置冗余发送卡、冗余串口、冗余连接号、地址信息
        /// </summary>
        public ScanBDReadRegionAddress ReduRegionInfo { get; set; }

        public bool Equals(ScanBDReadAddressInfo other)
        {
            // A missing source address on either side gives false, so two infos that both lack a
            // source are unequal through Equals, while == still treats two null references as
            // equal.
            if (null == (object)this || null == (object)other || null == (object)SrcRegionInfo
                || null == (object)other.SrcRegionInfo)
            {
                return false;
            }

            // Sources must match first; then either both sides are flagged redundant with equal
            // redundant addresses, or neither is flagged, and one flagged against one unflagged is
            // unequal even with identical sources.
            if (SrcRegionInfo.Equals(other.SrcRegionInfo))
            {
                if (IsHasRedundancy && other.IsHasRedundancy && ReduRegionInfo.Equals(other.ReduRegionInfo))
                {
                    return true;
                }
                else if (!(IsHasRedundancy) && !(other.IsHasRedundancy))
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
            // Hashing only the source address stays consistent with Equals, because infos that
            // compare equal always have equal sources; infos differing only in redundancy land in
            // the same bucket.
            return (null == (object)SrcRegionInfo) ? 0 : SrcRegionInfo.GetHashCode();
        }

        public static bool operator ==(ScanBDReadAddressInfo lhs, ScanBDReadAddressInfo rhs)
        {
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

        public static bool operator !=(ScanBDReadAddressInfo lhs, ScanBDReadAddressInfo rhs)
        {
            return !(lhs == rhs);
        }

        public override string ToString()
        {
            if (null != SrcRegionInfo)
            {
                // Only the source fields are printed, joined by dashes, so two infos that differ
                // only in redundancy produce the same text.
                return string.Format("{0}-{1}-{2}-{3}",
                    SrcRegionInfo.COM,
                    SrcRegionInfo.SenderIndex,
                    SrcRegionInfo.PortIndex,
                    SrcRegionInfo.ConnectIndex);
            }
            else
            {
                return base.ToString();
            }
        }
    }
}
