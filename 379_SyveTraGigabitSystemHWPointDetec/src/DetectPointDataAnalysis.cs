/*
 * Picks one of four decoders from two settings: whether the board drives smart modules, and
 * whether the screen is driven in parallel or serial. Every call is forwarded to the chosen
 * decoder. Its GetRectErrorPointInfo runs the split and then the scan in the required order, so
 * callers need only that one method to get a board's error points.
 */
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.HWPointDetect
{
    /// <summary>
    /// 各种硬件结构的数据分析代理
    /// </summary>
    internal class DetectPointDataAnalysis : IDetectPointDataAnalysis
    {
        private bool _isConnectSmartModule = true;
        private ScreenDriveType _screenDriveType = ScreenDriveType.Concurrent;
        /// <summary>
        /// Default decoder. A drive type other than Concurrent or Serial leaves this monitor
        /// decoder in place, even when smart modules are connected.
        /// </summary>
        private IDetectPointDataAnalysis _dataAnalysis = new ConcurrentMonitorDataAnalysis();
        public DetectPointDataAnalysis(bool isConnectSmartModule, ScreenDriveType screenDriveType)
        {
            _screenDriveType = screenDriveType;
            _isConnectSmartModule = isConnectSmartModule;
            if (_isConnectSmartModule)
            {
                if (_screenDriveType == ScreenDriveType.Concurrent)
                {
                    _dataAnalysis = new ConcurrentSmartModeDataAnalysis();
                }
                else if (_screenDriveType == ScreenDriveType.Serial)
                {
                    _dataAnalysis = new SerialSmartModelDataAnalysis();
                }
            }
            else
            {
                if (_screenDriveType == ScreenDriveType.Concurrent)
                {
                    _dataAnalysis = new ConcurrentMonitorDataAnalysis();
                }
                else if (_screenDriveType == ScreenDriveType.Serial)
                {
                    _dataAnalysis = new SerialMonitorDataAnalysis();
                }
            }
        }

        /// <summary>
        /// 获取读取数据长度
        /// </summary>
        /// <param name="dbparams"></param>
        /// <returns></returns>
        public int GetReadDataLength(DetectPointPerformer.ScanBdParams dbparams)
        {
            return _dataAnalysis.GetReadDataLength(dbparams);
        }

        /// <summary>
        /// 获取错误点矩形信息
        /// </summary>
        /// <param name="data"></param>
        /// <param name="scanBd"></param>
        /// <returns></returns>
        public RectAllErrorPointInfo GetRectErrorPointInfo(byte[] data, DetectPointPerformer.ScanBdParams scanBdParams)
        {
            // The local is passed by ref, so whatever the split stores in it is exactly what the
            // following scan reads.
            DetectPointPerformer.ScanBdParams dbparams = scanBdParams;
            // The split's return value is ignored, so a failed split still moves on to the scan.
            _dataAnalysis.CaculateRectLineData(data, ref dbparams);
            return _dataAnalysis.GetRectErrorPointInfo(data, dbparams);
        }

        /// <summary>
        /// 计算矩形数据
        /// </summary>
        /// <param name="data"></param>
        /// <param name="scanBdParams"></param>
        /// <returns></returns>
        public bool CaculateRectLineData(byte[] data, ref DetectPointPerformer.ScanBdParams scanBdParams)
        {
            // Does nothing and returns true. The real split runs inside GetRectErrorPointInfo, so
            // calling this first would not prepare any data.
            return true;
        }

        /// <summary>
        /// 获取完成检测的等待时间长度
        /// </summary>
        /// <param name="scanType"></param>
        /// <returns></returns>
        public int GetWaitDetectCompleteTime(ScanType scanType)
        {
            return _dataAnalysis.GetWaitDetectCompleteTime(scanType);
        }
    }

}
