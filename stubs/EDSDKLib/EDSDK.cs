using System;

namespace EDSDKLib
{
    /// <summary>
    /// Stand-in for the camera maker's SDK wrapper (EDSDK), a device library: no camera is ever
    /// attached. The SDK opens and lists no camera; every call that needs a camera answers
    /// EDS_ERR_DEVICE_NOT_FOUND and leaves its outputs empty. Only the members the program calls.
    /// </summary>
    public static class EDSDK
    {
        public const uint EDS_ERR_OK = 0x00000000;
        public const uint EDS_ERR_DEVICE_NOT_FOUND = 0x00000080;

        public const uint PropID_BodyIDEx = 0x00000015;
        public const uint PropID_SaveTo = 0x0000000b;
        public const uint PropID_ImageQuality = 0x00000100;
        public const uint PropID_ISOSpeed = 0x00000402;
        public const uint PropID_Av = 0x00000405;
        public const uint PropID_Tv = 0x00000406;
        public const uint PropID_LensStatus = 0x00000416;
        public const uint PropID_AEModeSelect = 0x00000436;
        public const uint PropID_Evf_OutputDevice = 0x00000500;
        public const uint PropID_Evf_Mode = 0x00000501;
        public const uint PropID_Evf_DepthOfFieldPreview = 0x00000504;

        public const uint EvfOutputDevice_PC = 2;

        public const uint CameraCommand_PressShutterButton = 0x00000004;
        public const uint CameraCommand_DriveLensEvf = 0x00000103;

        public const uint PropertyEvent_All = 0x00000100;
        public const uint ObjectEvent_All = 0x00000200;
        public const uint StateEvent_All = 0x00000300;
        public const uint StateEvent_Shutdown = 0x00000301;
        public const uint StateEvent_WillSoonShutDown = 0x00000303;

        public enum EdsDataType : uint
        {
            Unknown = 0,
            Bool = 1,
            String = 2,
            Int8 = 3,
            UInt8 = 6,
            Int16 = 4,
            UInt16 = 7,
            Int32 = 8,
            UInt32 = 9,
            Int64 = 10,
            UInt64 = 11,
            Float = 12,
            Double = 13,
            ByteBlock = 14
        }

        public enum EdsShutterButton : uint
        {
            CameraCommand_ShutterButton_OFF = 0x00000000,
            CameraCommand_ShutterButton_Halfway = 0x00000001,
            CameraCommand_ShutterButton_Completely = 0x00000003,
            CameraCommand_ShutterButton_Halfway_NonAF = 0x00010001,
            CameraCommand_ShutterButton_Completely_NonAF = 0x00010003
        }

        /// <summary>
        /// Image quality: RAW size, format and compression in the high half, JPEG size, format and
        /// compression in the low half (0xff0f where there is no second image).
        /// </summary>
        public enum ImageQuality : uint
        {
            EdsImageQuality_LJ = 0x0010ff0f,
            EdsImageQuality_LJF = 0x0013ff0f,
            EdsImageQuality_LJN = 0x0012ff0f,
            EdsImageQuality_LR = 0x0064ff0f,
            EdsImageQuality_LRLJ = 0x00640010,
            EdsImageQuality_LRLJF = 0x00640013,
            EdsImageQuality_LRLJN = 0x00640012,
            EdsImageQuality_LRM1J = 0x00640513,
            EdsImageQuality_LRM2J = 0x00640613,
            EdsImageQuality_LRMJF = 0x00640113,
            EdsImageQuality_LRMJN = 0x00640112,
            EdsImageQuality_LRS1JF = 0x00640e13,
            EdsImageQuality_LRS1JN = 0x00640e12,
            EdsImageQuality_LRS2JF = 0x00640f13,
            EdsImageQuality_LRS3JF = 0x00641013,
            EdsImageQuality_LRSJ = 0x00640210,
            EdsImageQuality_LRSJF = 0x00640213,
            EdsImageQuality_LRSJN = 0x00640212,
            EdsImageQuality_M1J = 0x0513ff0f,
            EdsImageQuality_M2J = 0x0613ff0f,
            EdsImageQuality_MJF = 0x0113ff0f,
            EdsImageQuality_MJN = 0x0112ff0f,
            EdsImageQuality_MR = 0x0164ff0f,
            EdsImageQuality_MRLJ = 0x01640010,
            EdsImageQuality_MRLJF = 0x01640013,
            EdsImageQuality_MRLJN = 0x01640012,
            EdsImageQuality_MRM1J = 0x01640513,
            EdsImageQuality_MRM2J = 0x01640613,
            EdsImageQuality_MRMJF = 0x01640113,
            EdsImageQuality_MRMJN = 0x01640112,
            EdsImageQuality_MRS1JF = 0x01640e13,
            EdsImageQuality_MRS1JN = 0x01640e12,
            EdsImageQuality_MRS2JF = 0x01640f13,
            EdsImageQuality_MRS3JF = 0x01641013,
            EdsImageQuality_MRSJ = 0x01640210,
            EdsImageQuality_MRSJF = 0x01640213,
            EdsImageQuality_MRSJN = 0x01640212,
            EdsImageQuality_S1JF = 0x0e13ff0f,
            EdsImageQuality_S1JN = 0x0e12ff0f,
            EdsImageQuality_S2JF = 0x0f13ff0f,
            EdsImageQuality_S3JF = 0x1013ff0f,
            EdsImageQuality_SJ = 0x0210ff0f,
            EdsImageQuality_SJF = 0x0213ff0f,
            EdsImageQuality_SJN = 0x0212ff0f,
            EdsImageQuality_SR = 0x0264ff0f,
            EdsImageQuality_SRLJ = 0x02640010,
            EdsImageQuality_SRLJF = 0x02640013,
            EdsImageQuality_SRLJN = 0x02640012,
            EdsImageQuality_SRM1J = 0x02640513,
            EdsImageQuality_SRM2J = 0x02640613,
            EdsImageQuality_SRMJF = 0x02640113,
            EdsImageQuality_SRMJN = 0x02640112,
            EdsImageQuality_SRS1JF = 0x02640e13,
            EdsImageQuality_SRS1JN = 0x02640e12,
            EdsImageQuality_SRS2JF = 0x02640f13,
            EdsImageQuality_SRS3JF = 0x02641013,
            EdsImageQuality_SRSJ = 0x02640210,
            EdsImageQuality_SRSJF = 0x02640213,
            EdsImageQuality_SRSJN = 0x02640212,
            EdsImageQuality_Unknown = 0xffffffff
        }

        public struct EdsDeviceInfo
        {
            public string szPortName;
            public string szDeviceDescription;
            public uint DeviceSubType;
            public uint reserved;
        }

        public struct EdsPropertyDesc
        {
            public int Form;
            public uint Access;
            public int NumElements;
            public int[] PropDesc;
        }

        public struct EdsCapacity
        {
            public int NumberOfFreeClusters;
            public int BytesPerSector;
            public int Reset;
        }

        public struct EdsDirectoryItemInfo
        {
            public ulong Size;
            public int isFolder;
            public uint GroupID;
            public uint Option;
            public string szFileName;
            public uint format;
            public uint dateTime;
        }

        public delegate uint EdsPropertyEventHandler(uint inEvent, uint inPropertyID, uint inParam, IntPtr inContext);

        public delegate uint EdsObjectEventHandler(uint inEvent, IntPtr inRef, IntPtr inContext);

        public delegate uint EdsStateEventHandler(uint inEvent, uint inParameter, IntPtr inContext);

        public static uint EdsInitializeSDK()
        {
            return EDS_ERR_OK;
        }

        public static uint EdsTerminateSDK()
        {
            return EDS_ERR_OK;
        }

        /// <summary>
        /// The list of attached cameras: always empty.
        /// </summary>
        public static uint EdsGetCameraList(out IntPtr outCameraListRef)
        {
            outCameraListRef = IntPtr.Zero;
            return EDS_ERR_OK;
        }

        public static uint EdsGetChildCount(IntPtr inRef, out int outCount)
        {
            outCount = 0;
            return EDS_ERR_OK;
        }

        public static uint EdsGetChildAtIndex(IntPtr inRef, int inIndex, out IntPtr outRef)
        {
            outRef = IntPtr.Zero;
            return EDS_ERR_DEVICE_NOT_FOUND;
        }

        public static uint EdsRelease(IntPtr inRef)
        {
            return EDS_ERR_OK;
        }

        public static uint EdsOpenSession(IntPtr inCameraRef)
        {
            return EDS_ERR_DEVICE_NOT_FOUND;
        }

        public static uint EdsCloseSession(IntPtr inCameraRef)
        {
            return EDS_ERR_DEVICE_NOT_FOUND;
        }

        public static uint EdsGetDeviceInfo(IntPtr inCameraRef, out EdsDeviceInfo outDeviceInfo)
        {
            outDeviceInfo = new EdsDeviceInfo { szPortName = "", szDeviceDescription = "" };
            return EDS_ERR_DEVICE_NOT_FOUND;
        }

        public static uint EdsGetPropertySize(IntPtr inRef, uint inPropertyID, int inParam, out EdsDataType outDataType, out int outSize)
        {
            outDataType = EdsDataType.Unknown;
            outSize = 0;
            return EDS_ERR_DEVICE_NOT_FOUND;
        }

        public static uint EdsGetPropertyData(IntPtr inRef, uint inPropertyID, int inParam, int inPropertySize, IntPtr outPropertyData)
        {
            return EDS_ERR_DEVICE_NOT_FOUND;
        }

        public static uint EdsGetPropertyData(IntPtr inRef, uint inPropertyID, int inParam, out uint outPropertyData)
        {
            outPropertyData = 0;
            return EDS_ERR_DEVICE_NOT_FOUND;
        }

        public static uint EdsGetPropertyData(IntPtr inRef, uint inPropertyID, int inParam, out string outPropertyData)
        {
            outPropertyData = "";
            return EDS_ERR_DEVICE_NOT_FOUND;
        }

        public static uint EdsSetPropertyData(IntPtr inRef, uint inPropertyID, int inParam, int inPropertySize, object inPropertyData)
        {
            return EDS_ERR_DEVICE_NOT_FOUND;
        }

        public static uint EdsGetPropertyDesc(IntPtr inRef, uint inPropertyID, out EdsPropertyDesc outPropertyDesc)
        {
            outPropertyDesc = new EdsPropertyDesc { PropDesc = new int[128] };
            return EDS_ERR_DEVICE_NOT_FOUND;
        }

        public static uint EdsSendCommand(IntPtr inCameraRef, uint inCommand, int inParam)
        {
            return EDS_ERR_DEVICE_NOT_FOUND;
        }

        public static uint EdsSetCapacity(IntPtr inCameraRef, EdsCapacity inCapacity)
        {
            return EDS_ERR_DEVICE_NOT_FOUND;
        }

        public static uint EdsSetObjectEventHandler(IntPtr inCameraRef, uint inEvent, EdsObjectEventHandler inObjectEventHandler, IntPtr inContext)
        {
            return EDS_ERR_DEVICE_NOT_FOUND;
        }

        public static uint EdsSetCameraStateEventHandler(IntPtr inCameraRef, uint inEvent, EdsStateEventHandler inStateEventHandler, IntPtr inContext)
        {
            return EDS_ERR_DEVICE_NOT_FOUND;
        }

        public static uint EdsSetPropertyEventHandler(IntPtr inCameraRef, uint inEvent, EdsPropertyEventHandler inPropertyEventHandler, IntPtr inContext)
        {
            return EDS_ERR_DEVICE_NOT_FOUND;
        }

        public static uint EdsCreateMemoryStream(ulong inBufferSize, out IntPtr outStream)
        {
            outStream = IntPtr.Zero;
            return EDS_ERR_DEVICE_NOT_FOUND;
        }

        public static uint EdsCreateEvfImageRef(IntPtr inStreamRef, out IntPtr outEvfImageRef)
        {
            outEvfImageRef = IntPtr.Zero;
            return EDS_ERR_DEVICE_NOT_FOUND;
        }

        public static uint EdsDownloadEvfImage(IntPtr inCameraRef, IntPtr outEvfImageRef)
        {
            return EDS_ERR_DEVICE_NOT_FOUND;
        }

        public static uint EdsGetPointer(IntPtr inStreamRef, out IntPtr outPointer)
        {
            outPointer = IntPtr.Zero;
            return EDS_ERR_DEVICE_NOT_FOUND;
        }

        public static uint EdsGetLength(IntPtr inStreamRef, out ulong outLength)
        {
            outLength = 0;
            return EDS_ERR_DEVICE_NOT_FOUND;
        }

        public static uint EdsGetDirectoryItemInfo(IntPtr inDirItemRef, out EdsDirectoryItemInfo outDirItemInfo)
        {
            outDirItemInfo = new EdsDirectoryItemInfo { szFileName = "" };
            return EDS_ERR_DEVICE_NOT_FOUND;
        }

        public static uint EdsDownload(IntPtr inDirItemRef, ulong inReadSize, IntPtr outStream)
        {
            return EDS_ERR_DEVICE_NOT_FOUND;
        }

        public static uint EdsDownloadComplete(IntPtr inDirItemRef)
        {
            return EDS_ERR_DEVICE_NOT_FOUND;
        }
    }
}
