/*
 * Value objects describing sender cards and their ports, used to pass addressing, redundancy
 * pairing and modulation settings around. Each type's CopyTo writes its fields into an existing
 * instance of the same type and returns false for any other type. Clone builds a fresh instance
 * and fills it through CopyTo. The redundancy and modulation types also override Equals and
 * GetHashCode so duplicates can be spotted by value, and the modulation type's CopyTo gives the
 * target its own list of modes.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SyveTra.GigabitSystem.Common
{
    //add by 20120801,网线虚拟成视频口时下发的信息
    public class ScreenSenderAddrInfo : ICloneable, ICopy
    {
        /// <summary>
        /// The fresh instance gets both fields through CopyTo, so the clone shares no state with
        /// the source.
        /// </summary>
        public object Clone()
        {
            ScreenSenderAddrInfo newItem = new ScreenSenderAddrInfo();

            CopyTo(newItem);

            return newItem;
        }

        public bool CopyTo(object obj)
        {
            if (!(obj is ScreenSenderAddrInfo))
            {
                return false;
            }

            ScreenSenderAddrInfo targetItem = (ScreenSenderAddrInfo)obj;
            targetItem.SenderIndex = this.SenderIndex;
            targetItem.LoadScannerCount = this.LoadScannerCount;

            return true;
        }

        public byte SenderIndex = 0x00;
        public int LoadScannerCount = 0;
    }

    #region ScreenSenderPortAddrInfo

    public class ScreenSenderPortAddrInfo : ICloneable, ICopy
    {
        public object Clone()
        {
            ScreenSenderPortAddrInfo newItem = new ScreenSenderPortAddrInfo();

            CopyTo(newItem);

            return newItem;
        }

        public bool CopyTo(object obj)
        {
            if (!(obj is ScreenSenderPortAddrInfo))
            {
                return false;
            }

            ScreenSenderPortAddrInfo targetItem = (ScreenSenderPortAddrInfo)obj;
            targetItem.SenderIndex = this.SenderIndex;
            targetItem.LoadScannerCount = this.LoadScannerCount;
            // PortIndex is copied along with the two fields this type shares with
            // ScreenSenderAddrInfo.
            targetItem.PortIndex = PortIndex;

            return true;
        }

        public byte SenderIndex = 0x00;

        public int LoadScannerCount = 0;

        public byte PortIndex = 0x00;
    }

    #endregion

    #region SenderRedundancyInfo

    [Serializable]
    public class SenderRedundancyInfo : ICloneable, ICopy
    {
        /// <summary>
        /// Stores the four indices that pair a master sender port with its slave sender port; the
        /// parameterless constructor leaves all four at zero.
        /// </summary>
        public SenderRedundancyInfo(byte masterSenderIndex, byte masterPortIndex, byte slaveSenderIndex, byte slavePortIndex)
        {
            _masterSenderIndex = masterSenderIndex;
            _masterPortIndex = masterPortIndex;
            _slaveSenderIndex = slaveSenderIndex;
            _slavePortIndex = slavePortIndex;
        }

        public SenderRedundancyInfo()
        { 
        
         
        }

        private byte _masterSenderIndex;
		public byte MasterSenderIndex
		{
			get { return _masterSenderIndex; }
			set { _masterSenderIndex = value; }
		}

		private byte _masterPortIndex;
		public byte MasterPortIndex
		{
			get { return _masterPortIndex; }
			set { _masterPortIndex = value; }
		}

		private byte _slaveSenderIndex;
		public byte SlaveSenderIndex
		{
			get { return _slaveSenderIndex; }
			set { _slaveSenderIndex = value; }
		}

		private byte _slavePortIndex;
		public byte SlavePortIndex
		{
			get { return _slavePortIndex; }
			set { _slavePortIndex = value; }
		}

		#region 重写Equals,用于判断是否重复
		/// <summary>
		/// Two entries are equal when all four indices match; a type mismatch or null gives false.
		/// Master and slave are not interchangeable, so a swapped pair counts as different.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (!(obj is SenderRedundancyInfo))
			{
				return false;
			}

			SenderRedundancyInfo objectTemp = (SenderRedundancyInfo)obj;

			if (objectTemp.MasterPortIndex == this.MasterPortIndex && objectTemp.MasterSenderIndex == this.MasterSenderIndex && objectTemp.SlavePortIndex == this.SlavePortIndex && objectTemp.SlaveSenderIndex == this.SlaveSenderIndex)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// The hash is built from the same four indices that Equals compares, so equal entries
		/// land in the same bucket of a Dictionary or HashSet.
		/// </summary>
		public override int GetHashCode()
		{
			// Example: master sender 1, port 2, slave sender 3, port 4 pack into 0x01020304. Each
			// byte takes its own 8-bit slot, so distinct index sets give distinct hashes.
			return (_masterSenderIndex << 24) | (_masterPortIndex << 16) | (_slaveSenderIndex << 8) | _slavePortIndex;
		} 
		#endregion

        #region ICloneable Members

        public object Clone()
        {
            SenderRedundancyInfo obj = new SenderRedundancyInfo(0, 0, 0, 0);
            CopyTo(obj);
            return obj;
        }

        public bool CopyTo(object obj)
        {
            if (!(obj is SenderRedundancyInfo))
                return false;
            SenderRedundancyInfo targetObj = (SenderRedundancyInfo)obj;
            targetObj.MasterSenderIndex = this.MasterSenderIndex;
            targetObj.MasterPortIndex = this.MasterPortIndex;
            targetObj.SlaveSenderIndex = this.SlaveSenderIndex;
            targetObj.SlavePortIndex = this.SlavePortIndex;
            return true;
        }

        #endregion
    }

    #endregion

    #region SenderModulationInfo

    [Serializable]
    public class SenderModulationInfo : ICloneable, ICopy
    {
        /// <summary>
        /// The list argument is stored as given, not copied, so later changes to the caller's list
        /// show through this object.
        /// </summary>
        public SenderModulationInfo(byte senderIndex, byte portIndex ,List<ModulationModeType> modulationModeTypeInfo, bool isUseDistributor)
        {
            _isUseDistributor = isUseDistributor;
            _modulationModeTypeInfo = modulationModeTypeInfo;
            _portIndex = portIndex;
            _senderIndex = senderIndex;
        }

        public SenderModulationInfo()
        { 
        
        }

        private byte _senderIndex;
		public byte SenderIndex
		{
			get { return _senderIndex; }
			set { _senderIndex = value; }
		}

		private byte _portIndex;
		public byte PortIndex
		{
			get { return _portIndex; }
			set { _portIndex = value; }
		}

		/// <summary>
		/// The list starts empty, but the setter and the four-argument constructor can replace it
		/// with any list, null included. Equals handles a null list, while CopyTo reads its Count
		/// and so needs it non-null.
		/// </summary>
		private List<ModulationModeType> _modulationModeTypeInfo = new List<ModulationModeType>();
		public List<ModulationModeType> ModulationModeTypeInfoList
		{
			get { return _modulationModeTypeInfo; }
			set { _modulationModeTypeInfo = value; }
		}

		private bool _isUseDistributor = false;
		public bool IsUseDistributor
		{
			get { return _isUseDistributor; }
			set { _isUseDistributor = value; }
		}

		#region 重写Equals,用于判断是否重复
		public override bool Equals(object obj)
		{
			if (!(obj is SenderModulationInfo))
			{
				return false;
			}

			SenderModulationInfo objectTemp = (SenderModulationInfo)obj;

			// The mode lists are compared item by item, so two entries with equal but separate
			// lists are equal, and a clone equals its source even though CopyTo makes a new
			// list.
			if (objectTemp.SenderIndex == this.SenderIndex && ModeListsEqual(objectTemp.ModulationModeTypeInfoList, this.ModulationModeTypeInfoList) && objectTemp.IsUseDistributor == this.IsUseDistributor && objectTemp.PortIndex == this.PortIndex)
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
			// The mode list is left out, so entries that Equals treats as equal still share a
			// hash. Example: sender 2, port 1, distributor on gives 0x20000 ^ 0x100 ^ 1 = 0x20101.
			return (this.SenderIndex << 16) ^ (this.PortIndex << 8) ^ (this.IsUseDistributor ? 1 : 0);
		} 
		#endregion

        /// <summary>
        /// The lists are equal when they are the same reference (both null included) or both
        /// non-null with the same modes in the same order. One null and one non-null list are
        /// unequal.
        /// </summary>
        private static bool ModeListsEqual(List<ModulationModeType> a, List<ModulationModeType> b)
        {
            return a == b || (a != null && b != null && a.SequenceEqual(b));
        }

        public object Clone()
        {
            // CopyTo always assigns a new list, so the empty list passed here is replaced.
            SenderModulationInfo obj = new SenderModulationInfo(0,0,new List<ModulationModeType>(),false);
            CopyTo(obj);
            return obj;
        }

        public bool CopyTo(object obj)
        {
            if (!(obj is SenderModulationInfo))
                return false;
            SenderModulationInfo targetObj = (SenderModulationInfo)obj;
            targetObj.SenderIndex = this.SenderIndex;
            targetObj.IsUseDistributor = this.IsUseDistributor;
            targetObj.PortIndex = this.PortIndex;
            // A new list receives the modes one by one, so later edits to either object's list do
            // not affect the other.
            targetObj.ModulationModeTypeInfoList = new List<ModulationModeType>();
            for (int i = 0; i < this.ModulationModeTypeInfoList.Count; i++)
            {
                targetObj.ModulationModeTypeInfoList.Add(this.ModulationModeTypeInfoList[i]);
            }
            return true;
        }
    }

    #endregion
}
