/*
 * Holds one cabinet's placement and addressing within a device: device, net port and connection
 * IDs, position and size, group, row and column in the screen, and DVI index. It is marked
 * serializable and copies itself field by field through Clone and CopyTo. Every field is a value
 * type, so a clone shares nothing with its source.
 */
using System;
using SyveTra.GigabitSystem.Common;


namespace SyveTra.GigabitSystem.CommonInfoAccessor
{
    [Serializable]
    public class CabinetInDevice : ICloneable, ICopy
    {
        private byte _groupID = 0;
        private uint _deviceID = 0;

        public uint DevID
        {
            get { return _deviceID; }
            set { _deviceID = value; }
        }

        private uint _netPort = 0;

        public uint NetPort
        {
            get { return _netPort; }
            set { _netPort = value; }
        }

        private uint _connectID = 0;

        public uint ConnectID
        {
            get { return _connectID; }
            set { _connectID = value; }
        }

        /// <summary>
        /// Positions are stored as ushort behind int properties, so in the default unchecked
        /// context a value outside 0 to 65535 wraps: 70000 reads back as 4464 and -1 as 65535.
        /// </summary>
        private ushort _xPos = 0;

        public int XPos
        {
            get { return _xPos; }
            set { _xPos = (ushort)value; }
        }

        private ushort _yPos = 0;

        public int YPos
        {
            get { return _yPos; }
            set { _yPos = (ushort)value; }
        }

        private uint _width = 0;

        public uint Width
        {
            get { return _width; }
            set { _width = value; }
        }

        private uint _height = 0;

        public uint Height
        {
            get { return _height; }
            set { _height = value; }
        }

        public byte GroupID
        {
            get { return _groupID; }
            set { _groupID = value; }
        }

        public int RowIndexInScreen { get; set; }

        public int ColIndexInScreen { get; set; }

        public byte DviIndex { get; set; }

        public CabinetInDevice()
        {
            //nothing to do
        }

        #region ICloneable 成员

        /// <summary>
        /// Returns a new instance filled by CopyTo, so any field CopyTo copies is also copied by
        /// Clone.
        /// </summary>
        public object Clone()
        {
            CabinetInDevice info = new CabinetInDevice();
            this.CopyTo(info);
            return info;
        }

        #endregion

        /// <summary>
        /// GroupID is copied along with the other fields, so a Clone or CopyTo target takes this
        /// cabinet's GroupID.
        /// </summary>
        public bool CopyTo(object obj)
        {
            // A null argument passes the cast and returns false; an object of another type makes
            // the cast throw InvalidCastException instead.
            CabinetInDevice tempCabinetInfo = (CabinetInDevice)obj;
            if (tempCabinetInfo == null) return false;
            tempCabinetInfo.DevID = this.DevID;
            tempCabinetInfo.NetPort = this.NetPort;
            tempCabinetInfo.ConnectID = this.ConnectID;
            // Copying through the int properties applies the ushort cast again, which leaves an
            // already stored in-range value unchanged.
            tempCabinetInfo.XPos = this.XPos;
            tempCabinetInfo.YPos = this.YPos;
            tempCabinetInfo.Width = this.Width;
            tempCabinetInfo.Height = this.Height;

            tempCabinetInfo.RowIndexInScreen = this.RowIndexInScreen;
            tempCabinetInfo.ColIndexInScreen = this.ColIndexInScreen;
            tempCabinetInfo.DviIndex = this.DviIndex;
            tempCabinetInfo.GroupID = this.GroupID;
            return true;
        }
    }
}
