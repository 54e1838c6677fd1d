using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.HWPointDetect
{
    /// <summary>
    /// Contract for a data-analysis strategy: buffer sizing, splitting and decoding the read-back,
    /// and the wait time.
    /// </summary>
    internal interface IDetectPointDataAnalysis
    {
        /// <summary>
        /// 根据扫描板属性得到读取数据的个数
        /// </summary>
        /// <param name="dbparams"></param>
        /// <returns></returns>
        int GetReadDataLength(DetectPointPerformer.ScanBdParams dbparams);
        
        /// <summary> 状态测试矩形数据
        /// 获取坏点信息
        /// </summary>
        /// <param name="data"></param>
        /// <param name="scanBdParams"></param>
        /// <returns></returns>
        RectAllErrorPointInfo GetRectErrorPointInfo(byte[] data, DetectPointPerformer.ScanBdParams scanBdParams);
        
        /// <summary> 计算矩形行数据
        /// DT点数表中的计算数据
        /// </summary>
        /// <param name="data"></param>
        /// <param name="scanBdParams"></param>
        /// <returns></returns>
        bool CaculateRectLineData(byte[] data, ref DetectPointPerformer.ScanBdParams scanBdParams);


        /// <summary>
        /// 等待点检完成时间
        /// </summary>
        int GetWaitDetectCompleteTime(ScanType scanType);
    }
}
