/*
 * Serializable record of one sender and port pair with its list of modulation mode types and a
 * distributor flag. Equality and hashing are overridden so instances can be compared and used as
 * keys. Clone builds an instance through CopyTo, which gives the destination a new list filled
 * with the source's elements.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    [Serializable]
    public class SenderModulationInfo : ICloneable,ICopy
    {
        private byte _senderIndex;
        private byte _portIndex;
        private List<ModulationModeType> _modulationModeTypeInfo = new List<ModulationModeType>();
        private bool _isUseDistributor;

        public byte SenderIndex
        {
            get { return _senderIndex; }
            set { _senderIndex = value; }
        }

        public byte PortIndex
        {
            get { return _portIndex; }
            set { _portIndex = value; }
        }

        public List<ModulationModeType> ModulationModeTypeInfoList
        {
            get { return _modulationModeTypeInfo; }
            set { _modulationModeTypeInfo = value; }
        }

        public bool IsUseDistributor
        {
            get { return _isUseDistributor; }
            set { _isUseDistributor = value; }
        }

        /// <summary>
        /// The list argument is stored by reference, so the caller and this object share the same
        /// list afterwards.
        /// </summary>
        public SenderModulationInfo(byte senderIndex, byte portIndex, List<ModulationModeType> modulationModeTypeInfo, bool isUseDistributor)
        {
            this._isUseDistributor = isUseDistributor;
            this._modulationModeTypeInfo = modulationModeTypeInfo;
            this._portIndex = portIndex;
            this._senderIndex = senderIndex;
        }

        public SenderModulationInfo()
        {

        }

        public override bool Equals(Object obj)
        {
            SenderModulationInfo other = obj as SenderModulationInfo;
            if (other == null)
            {
                return false;
            }

            if (other.SenderIndex == this.SenderIndex &&
                other.ModulationModeTypeInfoList == this.ModulationModeTypeInfoList &&
                other.IsUseDistributor == this.IsUseDistributor &&
                other.PortIndex == this.PortIndex)
            {
                return true;
            }

            return false;
        }

        public override int GetHashCode()
        {
            // Places the two indexes in separate bit ranges and the flag in bit 0; for example
            // sender 2, port 3 with a distributor gives 0x20000 ^ 0x300 ^ 1 = 0x20301. The list is
            // left out, so instances that differ only in their lists share a hash.
            return (this.SenderIndex << 16) ^ (this.PortIndex << 8) ^ (this.IsUseDistributor ? 1 : 0);
        }

        /// <summary>
        /// 克隆方法
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // The empty list passed here is replaced at once by the new list that CopyTo creates.
            SenderModulationInfo res = new SenderModulationInfo(0, 0, new List<ModulationModeType>(), false);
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
            if (!(obj is SenderModulationInfo))
            {
                return false;
            }

            SenderModulationInfo dest = (SenderModulationInfo)obj;
            dest.SenderIndex = this.SenderIndex;
            dest.IsUseDistributor = this.IsUseDistributor;
            dest.PortIndex = this.PortIndex;
            // A new list is made so later adds or removes on either side do not affect the other;
            // the elements themselves are carried over as they are.
            dest.ModulationModeTypeInfoList = new List<ModulationModeType>();

            for (int i = 0; i < this.ModulationModeTypeInfoList.Count; i++)
            {
                dest.ModulationModeTypeInfoList.Add(this.ModulationModeTypeInfoList[i]);
            } 
                    
            return true;
        }    
    }
}
