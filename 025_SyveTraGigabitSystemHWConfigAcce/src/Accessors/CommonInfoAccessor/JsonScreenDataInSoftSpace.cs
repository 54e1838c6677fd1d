/*
 * Holds the data types shared with the soft-space accessor and converts irregular-screen JSON into
 * screen records. ConvertIrScreenToLCT parses a UTF-8 JSON array of IrregularScreen, then builds
 * one ScreenDataInSoftSpace per screen from its first canvas, copying each cabinet into a
 * CabinetInDevice. FileInfoObject is one row of the file table that NewSoftSpaceBasicAccessor
 * serializes. FileObject is an uncompressed file keyed by its type and version. DeviceBaseInfo
 * supplies the port name and sender index that every device request uses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.CommonInfoAccessor
{
        #region 新软件空间-batchB
    /// <summary>
    /// The ScreenDataInSoftSpace field is never filled by this class; ConvertIrScreenToLCT hands
    /// its result back through an out parameter instead.
    /// </summary>
    public class JsonScreenDataInSoftSpaceList
    {
        public List<ScreenDataInSoftSpace> ScreenDataInSoftSpace;

        /// <summary>
        /// Returns false with an empty screenList when the JSON yields no screens or when the first
        /// screen does not have exactly one canvas; the canvas-count test looks at the first screen
        /// only, and every screen then reads Canvases[0]. A JSON parse error is not caught here and
        /// reaches the caller.
        /// </summary>
        public bool ConvertIrScreenToLCT(byte[] data,  out List<ScreenDataInSoftSpace> screenList)
        {
            screenList = new List<ScreenDataInSoftSpace>();
            List<IrregularScreen> irScreenDatas = JsonConvert.DeserializeObject<List<IrregularScreen>>(Encoding.UTF8.GetString(data));
            if(irScreenDatas == null || irScreenDatas.Count <= 0)
            {
                SystemLogCtrl.Error("convertIrScreenToLCT irScreenDatas is null.");
                return false;
            }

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
                tmpScreen.VirMode = VirtualModeType.None;
                // A missing TopoStartPosition places the screen at (0, 0).
                var topoStart = irScreen.Canvases[0].TopoStartPosition;
                tmpScreen.ScrX = topoStart == null ? 0 : topoStart.X;
                tmpScreen.ScrY = topoStart == null ? 0 : topoStart.Y;
                tmpScreen.CabinetCol = 0;
                tmpScreen.CabinetCol = 0;
                tmpScreen.PortCols = 0;
                tmpScreen.PortRows = 0;
                // ScreenIndex is narrowed to a byte and used as the screen's DeviceID, as each
                // cabinet's DevID and as the screen's ScreenIndex below.
                tmpScreen.DeviceID = (byte)irScreen.ScreenIndex;
                tmpScreen.CabinetWidth = 0;
                tmpScreen.CabinetHeight = 0;
                // OnePortLoadInfo stays an empty list; only CabinetInDevice is filled, with one
                // entry per cabinet of the first canvas, in the canvas's order.
                tmpScreen.OnePortLoadInfo = new List<OnePortLoadInfo>();
                tmpScreen.CabinetInDevice = new List<CabinetInDevice>();
                foreach (CabinetInfo curCabinetInfo in irScreen.Canvases[0].Cabinets)
                {
                    cabinetInfo = new CabinetInDevice();
                    cabinetInfo.DevID = (byte)irScreen.ScreenIndex;
                    // OutputID and ConnectID become the cabinet's NetPort and ConnectID, position,
                    // size and row/column indexes come straight from the cabinet, and GroupID and
                    // DviIndex are fixed at 0.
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
                tmpScreen.DVIlist = null;
                screenList.Add(tmpScreen);
            }

            return true;
        }
    }
    #endregion 

    #region 新软件空间-batchA
    /// <summary>
    /// One row of the file table kept in the compressed file-info area. As filled by
    /// NewSoftSpaceBasicAccessor.CompressFile, Addr is the file's absolute device address,
    /// SrcLength its uncompressed size, DestLength its compressed size, CheckSum the Calc_CheckSum
    /// of the compressed bytes, and DecompressProps the five LZMA property bytes held one per char.
    /// </summary>
    [Serializable]
    public class FileInfoObject
    {
        private string _fileType;
        private UInt32 _addr;
        private int _srcLength;
        private int _destLength;
        private UInt16 _checkSum;
        private string _version;
        private string _decompressProps;

        public string FileType
        {
            get
            {
                return this._fileType;
            }

            set
            {
                this._fileType = value;
            }
        }

        public UInt32 Addr
        {
            get
            {
                return this._addr;
            }

            set
            {
                this._addr = value;
            }
        }

        public int SrcLength
        {
            get
            {
                return this._srcLength;
            }

            set
            {
                this._srcLength = value;
            }
        }

        public int DestLength
        {
            get
            {
                return this._destLength;
            }

            set
            {
                this._destLength = value;
            }
        }

        public UInt16 CheckSum
        {
            get
            {
                return this._checkSum;
            }

            set
            {
                this._checkSum = value;
            }
        }

        public string Version
        {
            get
            {
                return this._version;
            }

            set
            {
                this._version = value;
            }
        }

        public string DecompressProps
        {
            get
            {
                return this._decompressProps;
            }

            set
            {
                this._decompressProps = value;
            }
        }
    }

    /// <summary>
    /// Carries a single CommonInfoCompeleteResult, set by the constructor and readable or
    /// replaceable through Result.
    /// </summary>
    public class CompeleteCallBackArgs
    {
        private CommonInfoCompeleteResult _result;

        public CommonInfoCompeleteResult Result
        {
            get
            {
                return this._result;
            }

            set
            {
                this._result = value;
            }
        }

        public CompeleteCallBackArgs(CommonInfoCompeleteResult Result)
        {
            this._result = Result;
        }
    }

    /// <summary>
    /// Accessor lookups match on the FileType and Version pair, so an object left at these defaults
    /// is found as the ScreenDataType file with version 1001.
    /// </summary>
    public class FileObject
    {
        // 文件类型：屏体文件ScreenDataType，校正文件CorrectionDataType
        private string _fileType = "ScreenDataType";

        public string FileType
        {
            get
            {
                return this._fileType;
            }

            set
            {
                this._fileType = value;
            }
        }

        // 文件版本：当前默认为“1001”
        private string _version = "1001";

        public string Version
        {
            get
            {
                return this._version;
            }

            set
            {
                this._version = value;
            }
        }

        /// <summary>
        /// Data is the raw uncompressed content; the accessor refuses to add or update an object
        /// whose Data is null and compresses exactly these bytes on write.
        /// </summary>
        private byte[] _data;

        /// <summary>
        /// 文件数据
        /// </summary>
        public byte[] Data
        {
            get
            {
                return _data;
            }

            set
            {
                this._data = value;
            }
        }
    }

    /// <summary>
    /// Identifies the target of every accessor request: SelectedPortName picks the port, and
    /// CurSenderIndex picks the sender in each ScanBoardPosition and write request.
    /// </summary>
    public class DeviceBaseInfo
    {
        private string _selectedPortName = String.Empty;

        private byte _curSenderIndex;

        public string SelectedPortName
        {
            get
            {
                return this._selectedPortName;
            }

            set
            {
                this._selectedPortName = value;
            }
        }

        public byte CurSenderIndex
        {
            get
            {
                return this._curSenderIndex;
            }

            set
            {
                this._curSenderIndex = value;
            }
        }

        public DeviceBaseInfo(string selectedPortName, byte curSenderIndex)
        {
            this._selectedPortName = selectedPortName;
            this._curSenderIndex = curSenderIndex;
        }
    }

    public class ScreenDataInEditZone
    {
        
    }
    #endregion
}
