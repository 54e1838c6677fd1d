/*
 * Holds the records that carry LED screen layouts between storage and the converters, and turns
 * irregular-screen JSON into software-space screen records. ConvertIrScreenToLCT decodes UTF-8
 * JSON into IrregularScreen objects. For each one it builds a ScreenDataInSoftSpace with one
 * CabinetInDevice per cabinet of that screen's first canvas. ScreenDataInSoftSpace is the
 * per-screen record that NewScreenDataConvertor splits by device and merges back by UUID. Its
 * Clone and CopyTo make new lists but keep the same cabinet objects. The other classes mostly
 * carry values through plain get/set properties over private fields.
 */
using System;
using System.Collections.Generic;

using SyveTra.GigabitSystem.Common;
using System.Drawing;
using System.Text;
using Newtonsoft.Json;
using SyveTra.GigabitSystem.Log;

namespace SyveTra.GigabitSystem.CommonInfoAccessor
{
    /// <summary>
    /// Wrapper around a single list of section entries; JSON deserialized into it fills the list
    /// from a SectionFormat array.
    /// </summary>
    [Serializable]
    public class JsonFileInfoObjectList
    {
        public List<FileInfoObject> SectionFormat;
    }

    public class JsonScreenDataInSoftSpaceList
    {
        /// <summary>
        /// The list field has the same name as its element type, so that name is also the JSON key
        /// for the list.
        /// </summary>
        public List<ScreenDataInSoftSpace> ScreenDataInSoftSpace;

        /// <summary>
        /// Returns true and fills screenList with one record per decoded screen. On failure it
        /// logs, returns false and leaves screenList as an empty list rather than null. A null data
        /// array or malformed JSON throws from the decoding calls instead of returning false.
        /// </summary>
        public bool ConvertIrScreenToLCT(byte[] data,  out List<ScreenDataInSoftSpace> screenList)
        {
            screenList = new List<ScreenDataInSoftSpace>();
            // Both a JSON literal null and an empty array reach the false branch below.
            List<IrregularScreen> irScreenDatas = JsonConvert.DeserializeObject<List<IrregularScreen>>(Encoding.UTF8.GetString(data));
            if(irScreenDatas == null || irScreenDatas.Count <= 0)
            {
                SystemLogCtrl.Error("convertIrScreenToLCT irScreenDatas is null.");
                return false;
            }

            // The input must start with a screen that has exactly one canvas; for example, a first
            // screen with two canvases fails here even if every later screen has one.
            if(irScreenDatas[0].Canvases.Count != 1)
            {
                SystemLogCtrl.Error("convertIrScreenToLCT irScreenDatas.Canvases is null.");
                return false;
            }
            ScreenDataInSoftSpace tmpScreen;

            CabinetInDevice cabinetInfo;
            foreach (IrregularScreen irScreen in irScreenDatas)
            {
                tmpScreen = new ScreenDataInSoftSpace();
                tmpScreen.UUID = irScreen.ScreenID;
                tmpScreen.ScrType = LEDDisplyType.IrregularScreen;
                tmpScreen.DviSelect = DviSelectMode.None;
                tmpScreen.VirMode = VirtualModeType.Disable;
                // A missing topology start puts the screen at origin (0, 0).
                var topoStart = irScreen.Canvases[0].TopoStartPosition;
                tmpScreen.ScrX = topoStart == null ? 0 : topoStart.X;
                tmpScreen.ScrY = topoStart == null ? 0 : topoStart.Y;
                tmpScreen.CabinetCol = 0;
                tmpScreen.CabinetCol = 0;
                // Grid, port and cabinet-size fields stay zero; the cabinet list built below
                // carries all position and size data for this screen type.
                tmpScreen.PortCols = 0;
                tmpScreen.PortRows = 0;
                // In the default unchecked context the byte cast keeps only the low 8 bits, e.g.
                // ScreenIndex 257 becomes 1; the same cast is used for each cabinet's DevID and
                // for ScreenIndex below.
                tmpScreen.DeviceID = (byte)irScreen.ScreenIndex;
                tmpScreen.CabinetWidth = 0;
                tmpScreen.CabinetHeight = 0;
                tmpScreen.OnePortLoadInfo = new List<OnePortLoadInfo>();
                tmpScreen.CabinetInDevice = new List<CabinetInDevice>();
                // Each cabinet's DevID is set from the screen index rather than from an output
                // device, and its grid row and column indices are taken from the source position.
                foreach (CabinetInfo curCabinetInfo in irScreen.Canvases[0].Cabinets)
                {
                    cabinetInfo = new CabinetInDevice();
                    cabinetInfo.DevID = (byte)irScreen.ScreenIndex;
                    cabinetInfo.NetPort = (UInt32)curCabinetInfo.OutputID;
                    cabinetInfo.ConnectID = (UInt32)curCabinetInfo.ConnectID;
                    cabinetInfo.XPos = curCabinetInfo.Position.X;
                    cabinetInfo.YPos = curCabinetInfo.Position.Y;
                    cabinetInfo.Width = (UInt32)curCabinetInfo.Size.Width;
                    cabinetInfo.Height = (UInt32)curCabinetInfo.Size.Height;
                    cabinetInfo.GroupID = 0;
                    cabinetInfo.RowIndexInScreen = curCabinetInfo.Position.RowIndexInScreen;
                    cabinetInfo.ColIndexInScreen = curCabinetInfo.Position.ColIndexInScreen;
                    cabinetInfo.DviIndex = 0;
                    tmpScreen.CabinetInDevice.Add(cabinetInfo);
                }
                tmpScreen.ScreenIndex = (byte)irScreen.ScreenIndex;
                // DVIlist ends up null, not the empty dictionary from the field initializer;
                // CopyTo keeps that null when the record is cloned.
                tmpScreen.DVIlist = null;
                screenList.Add(tmpScreen);
            }

            return true;
        }
    }

    /// <summary>
    /// Section descriptor record: each property reads and writes its backing field directly with no
    /// checks, and the string fields start as null.
    /// </summary>
    [Serializable]
    public class FileInfoObject
    {
        private string _fileType = null;
        private UInt32 _addr;
        private int _srcLength;
        private int _destLength;
        private UInt16 _checkSum;
        private string _version = null;
        private string _decompressProps = null;

        public string FileType
        {
            get { return _fileType; }
            set { _fileType = value; }
        }

        public UInt32 Addr
        {
            get { return _addr; }
            set { _addr = value; }
        }

        public int SrcLength
        {
            get { return _srcLength; }
            set { _srcLength = value; }
        }

        public int DestLength
        {
            get { return _destLength; }
            set { _destLength = value; }
        }

        public UInt16 CheckSum
        {
            get { return _checkSum; }
            set { _checkSum = value; }
        }

        public string Version
        {
            get { return _version; }
            set { _version = value; }
        }

        public string DecompressProps
        {
            get { return _decompressProps; }
            set { _decompressProps = value; }
        }
    }

    /// <summary>
    /// Carries a single CommonInfoCompeleteResult to completion handlers; the value given to the
    /// constructor can be replaced later through the setter.
    /// </summary>
    public class CompeleteCallBackArgs
    {
        private CommonInfoCompeleteResult _result;

        public CommonInfoCompeleteResult Result
        {
            get { return _result; }
            set { _result = value; }
        }

        public CompeleteCallBackArgs(CommonInfoCompeleteResult Result)
        {
            this._result = Result;
        }
    }

    /// <summary>
    /// Payload record whose FileType and Version start with fixed defaults until overwritten; Data
    /// starts null.
    /// </summary>
    public class FileObject
    {
        private string _fileType = "ScreenDataType";
        private string _version = "1001";
        private byte[] _data;

        public string FileType
        {
            get { return _fileType; }
            set { _fileType = value; }
        }

        public string Version
        {
            get { return _version; }
            set { _version = value; }
        }

        public byte[] Data
        {
            get { return _data; }
            set { _data = value; }
        }
        /// <summary>
        /// 屏数据的格式标志："CABS" 为以箱体列表（异形屏 JSON）保存的屏数据。
        /// </summary>
        public string ScreenTypeFlag { get; set; }
    }

    #region 信息接受类

    /// <summary>
    /// Pairs a port name with a sender index. The only constructor overwrites both field
    /// initializers, so a null name passed in stays null.
    /// </summary>
    public class DeviceBaseInfo
    {
        private string _selectedPortName = string.Empty;
        private byte _curSenderIndex = 0;

        public string SelectedPortName
        {
            get { return _selectedPortName; }
            set { _selectedPortName = value; }
        }

        public byte CurSenderIndex
        {
            get { return _curSenderIndex; }
            set { _curSenderIndex = value; }
        }

        public DeviceBaseInfo(string selectedPortName, byte curSenderIndex)
        {
            this._selectedPortName = selectedPortName;
            this._curSenderIndex = curSenderIndex;
        }
    }

    /// <summary>
    /// 与编辑区信息所有屏信息
    /// </summary>
    public class ScreenDataInEditZone
    {
    }

    /// <summary>
    /// 软件空间屏配置
    /// </summary>
    [Serializable]
    public class ScreenDataInSoftSpace : ICloneable, ICopy
    {
        /// <summary>
        /// Starts empty. NewScreenDataConvertor groups the per-device pieces of one screen by this
        /// value, so every piece of a screen must carry the same UUID.
        /// </summary>
        private string _guid = "";
        private LEDDisplyType _scrType;
        /// <summary>
        /// Starts at the same value that ConvertFromEditZoneToSoftSpace falls back to when a normal
        /// screen has no grid cells.
        /// </summary>
        private DviSelectMode _dviSelect = (DviSelectMode)0x58;
        private VirtualModeType _virMode;
        private int _screenX;
        private int _screenY;
        private ushort _cabinetCol;
        private ushort _cabinetRow;
        private byte _portCols;
        private byte _portRows;
        private byte _deviceID;
        private ushort _cabWidth;
        private ushort _cabHeight;
        /// <summary>
        /// Both lists and the DVI dictionary start non-null, so a new record can be filled with Add
        /// right away; the setters accept null.
        /// </summary>
        private List<OnePortLoadInfo> _portLoadInf = new List<OnePortLoadInfo>();
        private List<CabinetInDevice> _sectionCabintes = new List<CabinetInDevice>();
        private int _screenIndex;
        private Dictionary<int, Point> _dvilist = new Dictionary<int, Point>();

        public string UUID
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public LEDDisplyType ScrType
        {
            get { return _scrType; }
            set { _scrType = value; }
        }
        public DviSelectMode DviSelect
        {
            get { return _dviSelect; }
            set { _dviSelect = value; }
        }

        public VirtualModeType VirMode
        {
            get { return _virMode; }
            set { _virMode = value; }
        }

        public int ScrX
        {
            get { return _screenX; }
            set { _screenX = value; }
        }

        public int ScrY
        {
            get { return _screenY; }
            set { _screenY = value; }
        }

        public UInt16 CabinetCol
        {
            get { return _cabinetCol; }
            set { _cabinetCol = value; }
        }

        public UInt16 CabinetRow
        {
            get { return _cabinetRow; }
            set { _cabinetRow = value; }
        }

        public byte PortCols
        {
            get { return _portCols; }
            set { _portCols = value; }
        }

        public byte PortRows
        {
            get { return _portRows; }
            set { _portRows = value; }
        }

        public byte DeviceID
        {
            get { return _deviceID; }
            set { _deviceID = value; }
        }

        public UInt16 CabinetWidth
        {
            get { return _cabWidth; }
            set { _cabWidth = value; }
        }

        public UInt16 CabinetHeight
        {
            get { return _cabHeight; }
            set { _cabHeight = value; }
        }

        public List<OnePortLoadInfo> OnePortLoadInfo
        {
            get { return _portLoadInf; }
            set { _portLoadInf = value; }
        }

        public List<CabinetInDevice> CabinetInDevice
        {
            get { return _sectionCabintes; }
            set { _sectionCabintes = value; }
        }

        public int ScreenIndex
        {
            get { return _screenIndex; }
            set { _screenIndex = value; }
        }

        public Dictionary<int, Point> DVIlist
        {
            get { return _dvilist; }
            set { _dvilist = value; }
        }

        /// <summary>
        /// Returns a new instance filled by CopyTo, so it shares CabinetInDevice objects with this
        /// one.
        /// </summary>
        public object Clone()
        {
            ScreenDataInSoftSpace cabinetInfo = new ScreenDataInSoftSpace();
            CopyTo(cabinetInfo);
            return cabinetInfo;
        }

        /// <summary>
        /// A null argument returns false, but an object of another type throws InvalidCastException
        /// from the cast rather than returning false.
        /// </summary>
        public bool CopyTo(object obj)
        {
            ScreenDataInSoftSpace cabinetInfo = (ScreenDataInSoftSpace)obj;
            if (cabinetInfo == null)
            {
                return false;
            }

            cabinetInfo.UUID = this.UUID;
            cabinetInfo.DviSelect = this.DviSelect;
            cabinetInfo.ScrType = this.ScrType;
            cabinetInfo.VirMode = this.VirMode;
            cabinetInfo.ScrX = this.ScrX;
            cabinetInfo.ScrY = this.ScrY;
            cabinetInfo.CabinetCol = this.CabinetCol;
            cabinetInfo.CabinetRow = this.CabinetRow;
            cabinetInfo.PortCols = this.PortCols;
            cabinetInfo.PortRows = this.PortRows;
            cabinetInfo.DeviceID = this.DeviceID;
            cabinetInfo.CabinetWidth = this.CabinetWidth;
            cabinetInfo.CabinetHeight = this.CabinetHeight;
            cabinetInfo.ScreenIndex = this.ScreenIndex;
            // The copy gets its own DVIlist dictionary and copied port entries.
            cabinetInfo.DVIlist = this.DVIlist == null ? null : new Dictionary<int, Point>(this.DVIlist);
            // New lists are created; the cabinet entries are the same objects, so editing a
            // cabinet in the copy changes the original.
            cabinetInfo.OnePortLoadInfo = new List<OnePortLoadInfo>();
            foreach (OnePortLoadInfo OnePortInfo in this.OnePortLoadInfo)
            {
                // Null entries stay null, so the copy keeps the same count and order of port
                // entries.
                cabinetInfo.OnePortLoadInfo.Add(OnePortInfo == null ? null : (OnePortLoadInfo)OnePortInfo.Clone());
            }

            cabinetInfo.CabinetInDevice = new List<CabinetInDevice>();
            foreach (CabinetInDevice cabinetIDev in this.CabinetInDevice)
            {
                cabinetInfo.CabinetInDevice.Add(cabinetIDev);
            }
            return true;
        }
    }
    #endregion
}
