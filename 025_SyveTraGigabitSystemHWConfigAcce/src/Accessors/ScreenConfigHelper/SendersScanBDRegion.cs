/*
 * Models scan-board geometry as a tree: SendersScanBDRegion maps keys to SendersScanBDRegionOfDVI,
 * which maps to OneSenderScanBDRegionOfPort, which maps to ScanBDOfOneRegion, which lists
 * OneScanBDRegion boards built from ScanBoardRegionInfo. Each UpData unions its children's bounds
 * into region_All, covering every board, and region_Valid, covering valid boards only. A parent
 * reads its children's computed regions, so UpData must run bottom-up, starting at the leaves.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.ScreenConfigHelper
{
    /// <summary>
    /// 扫描版的宽高信息
    /// </summary>
    public class SendersScanBDRegion
    {
        /// <summary>
        /// 单屏的扫描板宽高信息
        /// </summary>
        public Dictionary<byte, SendersScanBDRegionOfDVI> SendersScanBDRegionDic;
    }
    /// <summary>
    /// 在一个发送卡中一个图像扫描板信息
    /// DVI0 ,DVI1
    /// </summary>
    public class SendersScanBDRegionOfDVI : RegionInfoUpdataBase
    {
        /// <summary>
        /// 发送卡对应扫描板宽高信息
        /// </summary>
        public Dictionary<byte, OneSenderScanBDRegionOfPort> SendersScanBDRegionDic;
        /// <summary>
        /// 根据SendersScanBDRegionDic计算出每个扫描板的物理经纬度矩形区域和有效经纬度矩形区域
        /// </summary>
        public override void UpData()
        {
            // A null or empty map returns early and leaves region_All and region_Valid at their
            // previous values, which are null if they were never computed.
            if (SendersScanBDRegionDic == null || SendersScanBDRegionDic.Count == 0)
            {
                return;
            }
            // Fresh inverted Regions make the first ADD take the first child's bounds exactly.
            Region tempRegion_All = new Region() ;
            Region tempRegion_Valid = new Region() ;
            // Each child must already hold computed regions; a child whose UpData never ran, or
            // returned early, still has null regions, and ADD then throws NullReferenceException.
            foreach (KeyValuePair<byte, OneSenderScanBDRegionOfPort> item in SendersScanBDRegionDic)
            {
                 tempRegion_All.ADD(item.Value.region_All);
                 tempRegion_Valid.ADD(item.Value.region_Valid);
            }
            // The results are assigned only after the loop, so an exception partway through leaves
            // the previous regions in place.
            region_All = tempRegion_All;
            region_Valid = tempRegion_Valid;
        }
    }
    /// <summary>
    /// 一个发送卡中一个网口上扫描板信息
    /// DVI0 ,DVI1
    /// </summary>
    public class OneSenderScanBDRegionOfPort : RegionInfoUpdataBase
    {
        /// <summary>
        ///一个网口上扫描版信息
        /// </summary>
        public Dictionary<byte, ScanBDOfOneRegion> OneSenderScanBDRegionsDic;
        /// <summary>
        /// 根据OneSenderScanBDRegionsDic计算出每个扫描板的物理经纬度矩形区域和有效经纬度矩形区域
        /// </summary>
        public override void UpData()
        {
            // Uses the same early return as the DVI level; every child ScanBDOfOneRegion must be
            // updated before this runs.
            if (OneSenderScanBDRegionsDic == null || OneSenderScanBDRegionsDic.Count == 0)
            {
                return;
            }
            Region tempRegion_All = new Region();
            Region tempRegion_Valid = new Region();
            foreach (KeyValuePair<byte, ScanBDOfOneRegion> item in OneSenderScanBDRegionsDic)
            {
                tempRegion_All.ADD(item.Value.region_All);
                tempRegion_Valid.ADD(item.Value.region_Valid);
            }
            region_All = tempRegion_All;
            region_Valid = tempRegion_Valid;
        }
    }
    /// <summary>
    /// 一个发送卡中多个扫描板中扫描板信息
    /// DVI0 ,DVI1
    /// </summary>
    public class ScanBDOfOneRegion : RegionInfoUpdataBase
    {
        /// <summary>
        ///一个网口上扫描版信息
        /// </summary>
        public List<OneScanBDRegion> OnePortScanBDRegions;
        /// <summary>
        /// 根据OnePortScanBDRegions计算出每个扫描板的物理经纬度矩形区域和有效经纬度矩形区域
        /// </summary>
        public override void UpData()
        {   
             // A null or empty board list leaves both regions unchanged.
             if (OnePortScanBDRegions == null || OnePortScanBDRegions.Count == 0)
            {
                return;
            }
            Region tempRegion_All = new Region();
            Region tempRegion_Valid = new Region();
            for (int i = 0; i < OnePortScanBDRegions.Count; i++)
            {
                OneScanBDRegion item = OnePortScanBDRegions[i];
                Region scanBDRegion = new Region();
                scanBDRegion.X1 = item.ScanBDX;
                // Each edge is the origin plus the size; for example, X 128 with width 256 gives
                // X1=128 and X2=384.
                scanBDRegion.X2 = (ushort)(item.ScanBDX + item.ScanBDWidth);
                scanBDRegion.Y1 = item.ScanBDY;
                scanBDRegion.Y2 = (ushort)(item.ScanBDY + item.ScanBDHeight);
                // Invalid boards widen only region_All. If no board is valid, region_Valid keeps
                // the empty constructor state (X1=Y1=65535, X2=Y2=0), and X1 greater than X2 shows
                // that it is empty.
                if (item.IsValid)
                {
                    tempRegion_All.ADD(scanBDRegion);
                    tempRegion_Valid.ADD(scanBDRegion);
                }
                else
                {
                    tempRegion_All.ADD(scanBDRegion);
                }
            }
            region_All = tempRegion_All;
            region_Valid = tempRegion_Valid;
        }
    }
    /// <summary>
    /// 一个扫描板信息对象
    /// </summary>
    public class OneScanBDRegion
    {
        /// <summary>
        /// 连接顺序，一个发送卡中的唯一标识，从1开始
        /// </summary>
        public ushort ConnectIndex;
        /// <summary>
        /// 扫描版X方向的物理位置（以像素为单位）
        /// </summary>
        public ushort ScanBDX;
        /// <summary>
        /// 扫描版Y方向的物理位置（以像素为单位）
        /// </summary>
        public ushort ScanBDY;
        /// <summary>
        /// 扫描板的宽度（以像素为单位）
        /// </summary>
        public ushort ScanBDWidth;
        /// <summary>
        /// 扫描板的高度（以像素为单位）
        /// </summary>
        public ushort ScanBDHeight;
        /// <summary>
        /// 此扫描板是否有效
        /// </summary>
        public bool IsValid;

        /// <summary>
        /// ConnectIndex stays 0 and IsValid stays false by field defaults, so a board built this
        /// way is invalid.
        /// </summary>
        public OneScanBDRegion()
        {
            ScanBDX = 0;
            ScanBDY = 0;
            ScanBDWidth = 0;
            ScanBDHeight = 0;
        }

        /// <summary>
        /// Copies the position, size and connect index from the source board; a null source gives
        /// an all-zero, invalid board.
        /// </summary>
        public OneScanBDRegion(ScanBoardRegionInfo oneScanBD)
        {
            if (oneScanBD != null)
            {
                ConnectIndex = oneScanBD.ConnectIndex;
                ScanBDX = oneScanBD.X;
                ScanBDY = oneScanBD.Y;
                ScanBDWidth = oneScanBD.Width;
                ScanBDHeight = oneScanBD.Height;
                // A board with sender index 255, or one that CustomTransform.IsDefaultScanRegion
                // reports as default, is marked invalid and counts only toward region_All.
                if (oneScanBD.SenderIndex == 255 || CustomTransform.IsDefaultScanRegion(oneScanBD))
                {
                    IsValid = false;
                }
                else
                {
                    IsValid = true;
                }
            }
            else
            {
                ConnectIndex = 0;
                ScanBDX = 0;
                ScanBDY = 0;
                ScanBDWidth = 0;
                ScanBDHeight = 0;
                IsValid = false;
            }
         
        }

    }
}
