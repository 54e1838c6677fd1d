/*
 * Defines data carriers for reading scanner state: ReadScannerStateEventArgs pairs a progress
 * state with a progress string, OneFrameParams gathers per-board settings and data, and
 * ReadScannerProcessingEventArgs wraps a state object given at construction.
 */
using ScanBoardConfig;
using System;

namespace SyveTra.GigabitSystem.BurningPackage
{
    public class ReadScannerStateEventArgs : EventArgs
    {
        public RequestPackageProgressState RequestPackageProgressState { get; set; }

        public string Progress { get; set; }
    }

    public class OneFrameParams
    {
        public string ComPort { get; set; }

        public byte SenderIndex { get; set; }

        public byte PortIndex { get; set; }

        public ushort ConnectIndex { get; set; }

        public int ModuleID { get; set; }

        public bool isMCU_Exist { get; set; }

        public string FPGAVersion { get; set; }

        public string MCUVersion { get; set; }

        public int CurReadDataLen { get; set; }

        public int TotalDataLen { get; set; }

        /// <summary>
        /// Nothing here ties this array's length to CurReadDataLen or TotalDataLen; each is set
        /// separately.
        /// </summary>
        public byte[] Data { get; set; }

        /// <summary>
        /// 请求包文件保存路径, 当为“”时，则不保存文件.
        /// </summary>
        public string SavePackFilePath { get; set; }

        public bool isReadIdByXml { get; set; }

        public bool isSupTable { get; set; }

        public bool isSupFont { get; set; }

        /// <summary>
        /// 屏体是否支持功能表(给请求包文件用)
        /// </summary>
        public bool IsSupportFunctionTable { get; set; }

        /// <summary>
        /// 屏体上FPGA的备注
        /// </summary>
        public string FPGARemark{ get; set; }

        /// <summary>
        /// 屏体上MCU的备注
        /// </summary>
        public string MCURemark { get; set; }

        /// <summary>
        /// 单板固件名
        /// </summary>
        public string ScanBordName { get; set; }

        public DataPackage DataPackageInfo { get; set; }
    }

    public class ReadScannerProcessingEventArgs : EventArgs
    {
        /// <summary>
        /// Set only in the constructor; with no setter, the wrapped instance cannot be replaced,
        /// though its own properties stay writable.
        /// </summary>
        private ReadScannerStateEventArgs _requestPackageProgressState;
        public ReadScannerStateEventArgs ReadScannerStateEventArgs
        {
            get
            {
                return _requestPackageProgressState;
            }
        }

        /// <summary>
        /// The argument is stored as given with no null check, so passing null makes the property
        /// return null.
        /// </summary>
        public ReadScannerProcessingEventArgs(ReadScannerStateEventArgs readScannerStateEventArgs)
        {
            _requestPackageProgressState = readScannerStateEventArgs;
        }
    }
}
