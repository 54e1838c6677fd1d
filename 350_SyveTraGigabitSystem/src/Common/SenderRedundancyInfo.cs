/*
 * Serializable record pairing a master sender and port with a slave sender and port, all as byte
 * indexes defaulting to 0. Equality compares all four indexes, the hash packs them into one 32-bit
 * value, and Clone builds a zeroed instance and fills it through CopyTo.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.Common
{
    [Serializable]
    public class SenderRedundancyInfo : ICloneable,ICopy
    {
        private byte _masterSenderIndex = 0;
        private byte _masterPortIndex = 0;
        private byte _slaveSenderIndex = 0;
        private byte _slavePortIndex = 0;

        public byte MasterSenderIndex
        {
            get { return _masterSenderIndex; }
            set { _masterSenderIndex = value; }
        }

        public byte MasterPortIndex
        {
            get { return _masterPortIndex; }
            set { _masterPortIndex = value; }
        }

        public byte SlaveSenderIndex
        {
            get { return _slaveSenderIndex; }
            set { _slaveSenderIndex = value; }
        }

        public byte SlavePortIndex
        {
            get { return _slavePortIndex; }
            set { _slavePortIndex = value; }
        }


        public SenderRedundancyInfo(byte masterSenderIndex, byte masterPortIndex, byte slaveSenderIndex, byte slavePortIndex)
        {
            this._masterSenderIndex = masterSenderIndex;
            this._masterPortIndex = masterPortIndex;
            this._slaveSenderIndex = slaveSenderIndex;
            this._slavePortIndex = slavePortIndex;
        }

        public SenderRedundancyInfo()
        {

        }

        public override bool Equals(Object obj)
        {
            SenderRedundancyInfo other = obj as SenderRedundancyInfo;
            if (other == null)
            {
                return false;
            }

            // Two records are equal only when all four indexes match, so swapping master and slave
            // gives a different record.
            if (other.MasterPortIndex == this.MasterPortIndex &&
                other.MasterSenderIndex == this.MasterSenderIndex &&
                other.SlavePortIndex == this.SlavePortIndex &&
                other.SlaveSenderIndex == this.SlaveSenderIndex)
            {
                return true;
            }

            return false;
        }

        public override int GetHashCode()
        {
            // Each byte gets its own 8 bits, so distinct index combinations never share a hash:
            // master 1, port 2, slave 3, port 4 gives 0x01020304. A master sender index of 128 or
            // more sets the sign bit and makes the hash negative.
            return (_masterSenderIndex << 24) | (_masterPortIndex << 16) | (_slaveSenderIndex << 8) | _slavePortIndex;
        }

        /// <summary>
        /// 克隆方法
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            SenderRedundancyInfo res = new SenderRedundancyInfo(0, 0, 0, 0);
            this.CopyTo(res);
            return res;
        }

        /// <summary>
        /// 拷贝方法
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool CopyTo(object obj)
        {
            // Null or any other type returns false and copies nothing; otherwise the four indexes
            // are copied through the properties.
            if (!(obj is SenderRedundancyInfo))
            {
                return false;
            }

            SenderRedundancyInfo dest = (SenderRedundancyInfo)obj;
            dest.MasterSenderIndex = this.MasterSenderIndex;
            dest.MasterPortIndex = this.MasterPortIndex;
            dest.SlaveSenderIndex = this.SlaveSenderIndex;
            dest.SlavePortIndex = this.SlavePortIndex;
            return true;
        }    
    }
}
