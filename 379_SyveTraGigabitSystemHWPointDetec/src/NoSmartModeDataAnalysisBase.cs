/*
 * Shared non-smart parsing in two steps that must run in order. CaculateLineDataBaseOfNoSM cuts
 * the readback into one LineData per present flash chip, holding that chip's group slices back to
 * back. GetReadDetectDataLength predicts the same total, so the read matches the cut.
 * GetErrorPointInfoBaseOfNoSM then may fill GroupOffsetInModule with module positions and passes
 * each group slice to GetOneGroupPoint, which appends to four shared colour lists. Slice size
 * depends on whichever GetShiftLen the instance uses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTra.GigabitSystem.Common;
using System.Drawing;

namespace SyveTra.GigabitSystem.HWPointDetect
{
    /** 
    *@brief NoSmartModeDataAnalysisBase 非智能数据解析类
    *@version v1.0
    *@date    2017-11-16  
    */
    internal abstract class NoSmartModeDataAnalysisBase : SmartModeDataAnalysisBase
    {
        #region 非智能数据解析
        /** 
        *@brief 获取一组数据的点位
        *@param   scanBdParams：接收卡参数  oneScanData：一组数据  groupIndex：组序号
        *@return  无
        *@date    2017-11-15  
        */
        protected abstract void GetOneGroupPoint(DetectPointPerformer.ScanBdParams scanBdParams, List<Point> errorRedPointList, List<Point> errorGreenPointList, List<Point> errorBluePointList, List<Point> errorVRedPointList, byte[] oneScanData, int groupIndex, int logicalDataGroupNum,FlashTopologyAndMeaasge flashTopMeaasge);

        /** 
        *@brief 按flash芯片拆分板卡返回的数据
        *@param   data:板卡返回的数据  scanBdParams：接收卡参数
        *@return  是否解析成功
        *@date    2017-11-15  
        */
        protected bool CaculateLineDataBaseOfNoSM(byte[] data, ref DetectPointPerformer.ScanBdParams scanBdParams)
        {
            // shiftLen and scanCount fix the size of one group slice, the same for every chip.
            int shiftLen = GetShiftLen(scanBdParams);
            int scanCount = Convert.ToInt32(scanBdParams.ScanBdProp.StandardLedModuleProp.ScanType);

            // Without a per-chip flash topology nothing is split and the list stays unchanged.
            if (scanBdParams.ScanBdProp == null || scanBdParams.ScanBdProp.FlashPTopology == null || scanBdParams.ScanBdProp.FlashPTopology.FlashPubTopology == null || scanBdParams.ScanBdProp.FlashPTopology.FlashTopologyAndMeaasges == null || scanBdParams.ScanBdProp.FlashPTopology.FlashTopologyAndMeaasges.Count <= 0)
            {
                return false;
            }
            // dataOffset runs across all chips, and absent chips consume no bytes, so the readback
            // must hold the present chips' slices back to back in topology order.
            int dataOffset = 0;
            for (int i = 0; i < scanBdParams.ScanBdProp.FlashPTopology.FlashTopologyAndMeaasges.Count; i++)
            {
                if (!scanBdParams.ScanBdProp.FlashPTopology.FlashTopologyAndMeaasges[i].ThisFlashExist)
                {
                    continue;
                }
                // Each present chip takes GroupNumInModule slices; 4 groups of 528 bytes copy 2112
                // bytes. If data is shorter than the running total, Array.Copy throws.
                int moduleCount = scanBdParams.ScanBdProp.FlashPTopology.FlashTopologyAndMeaasges[i].GroupNumInModule;
                //平均每块组点数
                int onemodulePointCount = CalculateOneGroupDataLen(scanCount, shiftLen);
                byte[] onemoduleData = new byte[onemodulePointCount * moduleCount];
                DetectPointPerformer.LineData lineData;
                
                for (int j = 0; j < moduleCount;j++)
                {
                    Array.Copy(data, dataOffset, onemoduleData, j * onemodulePointCount, onemodulePointCount);
                    dataOffset += onemodulePointCount;
                }

                lineData = new DetectPointPerformer.LineData();
                lineData.IsGetData = true;
                // GroupIndex holds the group count, not an index. GetErrorPointInfoBaseOfNoSM
                // divides the buffer by it, so it must be non-zero there.
                lineData.GroupIndex = moduleCount;
                lineData.DetectData = onemoduleData;
                lineData.FlashTopMsg = scanBdParams.ScanBdProp.FlashPTopology.FlashTopologyAndMeaasges[i];
                // Entries are appended to whatever the list already holds.
                scanBdParams.ScanBdLineDataList.Add(lineData);
            }

            return true;
        }
        /** 
        *@brief 获取点检数据的读取长度: the bytes CaculateLineDataBaseOfNoSM takes, the groups of
        *       every flash chip present; without a flash topology, the length the module gives
        *@param   scanBdParams：接收卡参数
        *@return  读取长度
        */
        protected int GetReadDetectDataLength(DetectPointPerformer.ScanBdParams scanBdParams)
        {
            FlashTopology topology = scanBdParams.ScanBdProp.FlashPTopology;
            if (topology == null || topology.FlashTopologyAndMeaasges == null || topology.FlashTopologyAndMeaasges.Count <= 0)
            {
                return MarkReadDataLength(scanBdParams);
            }
            int oneGroupLen = CalculateOneGroupDataLen(Convert.ToInt32(scanBdParams.ScanBdProp.StandardLedModuleProp.ScanType), GetShiftLen(scanBdParams));
            int readLen = 0;
            foreach (FlashTopologyAndMeaasge flash in topology.FlashTopologyAndMeaasges)
            {
                if (flash.ThisFlashExist)
                {
                    // For example, two present chips with 4 groups each and a 528-byte group give
                    // 4224 bytes.
                    readLen += flash.GroupNumInModule * oneGroupLen;
                }
            }
            return readLen;
        }
        /** 
        *@brief 计算组数据点数
        *@param     scanCount：扫描数      shiftLen：偏移量  
        *@return   组数据长度
        *@date     2017-11-15      
        */
        private int CalculateOneGroupDataLen(int scanCount, int shiftLen)
        {
            //byte类型的数组，每8位代表一个数据
            int onemodulePointCount = shiftLen * 4 / 8;
            //每个点的数据用否则求的组数计算可能有错，这是一个小修正
            if ((shiftLen * 4) % 8 != 0)
            {
                // Rounds up for an odd point count: shiftLen 65 gives 32 + 1 = 33 bytes per scan.
                onemodulePointCount++;
            }
            // A 16-scan module makes 33 * 16 = 528 bytes; GetOneGroupPoint reads this same count
            // from each slice.
            onemodulePointCount = onemodulePointCount * scanCount;
            return onemodulePointCount;
        }

        /** 
        *@brief 获取各点位
        *@param   
        *@return  错误点信息
        *@date    2017-11-15  
        */
        protected RectAllErrorPointInfo GetErrorPointInfoBaseOfNoSM(byte[] data, DetectPointPerformer.ScanBdParams scanBd)
        {
            List<Point> redList = new List<Point>();
            List<Point> greenList = new List<Point>();
            List<Point> blueList = new List<Point>();
            List<Point> vRedList = new List<Point>();

            // Rebuilt on every call, so offsets from an earlier card never reach GetOneGroupPoint.
            GroupOffsetInModule.Clear();
            int groupCout = scanBd.ScanBdProp.StandardLedModuleProp.DataGroup;  
            if (scanBd.ScanBdProp.IrCabinetProp != null && scanBd.ScanBdProp.IrCabinetProp.ModuleListInCabinet != null && scanBd.ScanBdProp.IrCabinetProp.ModuleListInCabinet.Count > 0 && scanBd.ScanBdLineDataList.Count > 0)
            {
                //1.获取这一flash芯片在箱体的范围
                DetectPointPerformer.LineData logicalOnePoint = scanBd.ScanBdLineDataList[0];
                // Offsets are gathered only when the first chip's group count differs from the
                // module's DataGroup, and only the first chip's rectangle is used.
                if(groupCout != logicalOnePoint.GroupIndex)//逻辑组数与模组组数不同
                {
                    List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> modulePositionList = new List<IrRegularCabinetProperty.ModuleInIrRegularCabinet>();
                    foreach (var module in scanBd.ScanBdProp.IrCabinetProp.ModuleListInCabinet)
                    {
                        // Keeps modules that lie wholly inside the chip's rectangle in cabinet
                        // pixels.
                        if ((module.XInCabinet + module.PixelColInCabinet <= logicalOnePoint.FlashTopMsg.StartXOfThisFlash + logicalOnePoint.FlashTopMsg.PixelColsOfThisFlash) && module.XInCabinet >= logicalOnePoint.FlashTopMsg.StartXOfThisFlash && (module.YInCabinet + module.PixelRowInCabinet <= logicalOnePoint.FlashTopMsg.StartYOfThisFlash+ logicalOnePoint.FlashTopMsg.PixelRowsOfThisFlash) && module.YInCabinet >= logicalOnePoint.FlashTopMsg.StartYOfThisFlash)
                        {
                            modulePositionList.Add(module);
                        }
                    }
                    // Sorting by each module's first group index lines the offsets up with
                    // groupIndex; every kept module needs at least one GroupInfoInCabinet entry.
                    modulePositionList.Sort((a, b) =>
                    {
                        return a.GroupInfoInCabinet[0].groupIndex.CompareTo(b.GroupInfoInCabinet[0].groupIndex);
                    });
                    foreach (var module in modulePositionList)
                    {
                        GroupOffsetInModule.Add(new Point(module.XInCabinet, module.YInCabinet));
                    }
                }
            }
            //2.解析
            for (int i = 0; i < scanBd.ScanBdLineDataList.Count; i++)
            {
                DetectPointPerformer.LineData lineData = scanBd.ScanBdLineDataList[i];
                // The buffer is split evenly by its group count: 2112 bytes over 4 groups gives
                // 528 per group.
                int onemoduleLen = lineData.DetectData.Length / lineData.GroupIndex;
                byte[] onemoduleData = new byte[onemoduleLen];
                for (int j = 0; j < lineData.GroupIndex; j++) //第j组模组
                {
                    // One buffer is reused for each group, since GetOneGroupPoint reads it only
                    // during the call.
                    Array.Copy(lineData.DetectData, j * onemoduleLen, onemoduleData, 0, onemoduleData.Length);
                    GetOneGroupPoint(scanBd, redList, greenList, blueList, vRedList, onemoduleData, j, lineData.GroupIndex, lineData.FlashTopMsg);                   
                }
            }
            // Also passes the card's pixel count, Width times Height, and IsSupportRedB.
            return new RectAllErrorPointInfo(redList, greenList, blueList,vRedList, scanBd.ScanBdProp.Width * scanBd.ScanBdProp.Height, scanBd.IsSupportRedB);
        }
        #endregion 非智能数据解析
        /// <summary>
        /// Cabinet X and Y of each module in group order; GetErrorPointInfoBaseOfNoSM writes it and
        /// GetOneGroupPoint reads it.
        /// </summary>
        protected List<Point> GroupOffsetInModule = new List<Point>();
    }
}
