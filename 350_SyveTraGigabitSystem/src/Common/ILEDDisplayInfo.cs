using System;
using System.Collections.Generic;
using System.Drawing;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// Layout of one screen: display type, position, size and the scan boards of its receiving-card
    /// regions, reachable by list index or by sender and port.
    /// </summary>
    public interface ILEDDisplayInfo
    {
        /// <summary>
        /// 显示DataClass的类型：简单单元类型（4通道/16通道编辑时使用）；标准类型；复杂类型
        /// </summary>
        LEDDisplyType Type
        {
            // Read-only here, so callers cannot switch a layout between the simple, standard and
            // complex types through this interface.
            get;
        }

        VirtualModeType VirtualMode
        {
            get;
            set;

        }

        VirtualModeParams VirtualModeParams
        {
            get;
            set;

        }

        /// <summary>
        /// 唯一标识符
        /// </summary>
        string UUID
        {
            get;
            set;
        }

        /// <summary>
        /// 屏幕调节参数
        /// </summary>
        ScreenAdjustParams ScrAdjustParams
        {
            get;
            set;

        } 

        //获取所有屏体Port的地址信息（委托我们的区域划分图像进行计算，你自己实现方法不调用也可以）
        void GetScreenPortAddrInfo(out List<ScreenPortAddrInfo> screenPortAddrInfoList);
        //获取屏体区域的划分信息（以SenderPort为单位，区域未划分时，其PortPort的划分，委托我们的区域划分图形进行计算。。你自己实现也可以不实现）
        void GetScreenPortAreaInfo(out List<ScreenPortAreaInfo> screenPortAreaInfoList);

        /// <summary>
        /// The Get...Info methods return their lists through out parameters. Every implementation
        /// must assign them before returning, even when it has nothing to report.
        /// </summary>
        void GetPortAreaInfo(out List<ScreenPortAreaInfo> screenPortAreaInfoList);
    
        //获取屏体扫描区域的最大端口
        int GetScreenMaxScanCardArea();
        //获取屏体的最大核心接收卡地址（委托我们的区域划分图形进行计算。。你自己实现也可以不实现）
        void GetScreenSenderAddrInfo(out List<ScreenSenderAddrInfo> screenSenderAddrInfoList);
        //获取屏体的最大物理端口地址（委托我们的区域划分图形进行计算。。你自己实现也可以不实现）
        void GetScreenSenderPortAddrInfo(out List<ScreenSenderPortAddrInfo> screenSenderAddrInfoList);
        //获取自由走线的发送卡端口空余位置和扫描卡端口空余位置 
        void GeFreeRoutScanBoardInfos(out List<ScanBoardRegionInfo> senderAreaInfos, out List<ScanBoardRegionInfo> scanAreaInfos);
        //获取骗线合并中发送卡端口空余位置和扫描卡端口空余位置 
        void GeFreeRoutMargeAreaInfos(out List<ScanBoardRegionInfo> senderAreaInfos, out List<ScanBoardRegionInfo> scanAreaInfos);
        //返回顶点位置
        Point GetScreenPosition();
        /// <summary>
        /// Takes an absolute top-left point. ResetScreenLocation instead applies offsets and
        /// reports whether the screen size still matches.
        /// </summary>
        void SetScreenPosition(Point newPos);
        //返回大小
        Size GetScreenSize();

        /// <summary>
        /// Separate from GetScreenSize; do not assume the two sizes are equal.
        /// </summary>
        Size GetScreenSizeNoBlank();

        //获取扫描卡的发送区域列表信息（物理地址：核心接收卡地址+端口号+系列号）
        void GetSenderAreaInfo(out List<SenderAreaInformation> senderAreaInfoList);
       
        /// <summary>
        /// 获取扫描卡总数.
        /// </summary>
        /// <returns>扫描卡总数.</returns>
        int ScannerCount
        {
            get;
        }

        /// <summary>
        /// 索引器取发送模块（扫描卡）区域结构体.
        /// </summary>
        /// <param name="index">索引.</param>
        /// <returns>
        /// 指定索引的发送模块（扫描卡）区域结构体.
        /// </returns>
        ScanBoardRegionInfo this[int index] { get; }

        /// <summary>
        /// 取第一个发送模块（扫描卡）结构信息.
        /// </summary>
        /// <param name="scanBdInfo">发送模块（扫描卡）结构信息.</param>
        /// <returns>
        /// 泛型列表的索引位置.
        /// </returns>
        int GetFirstScanBoardInList(out ScanBoardRegionInfo scanBdInfo);

        /// <summary>
        /// 获取最大扫描板的长宽.
        /// </summary>
        /// <param name="width">扫描板的列数.</param>
        /// <param name="height">扫描板的行数.</param>
        void GetScanBoardMaxinfo(out int width, out int height);
        /// <summary>
        /// 取下一个发送模块（扫描卡）结构信息.
        /// </summary>
        /// <param name="lastIndex">泛型列表的起始索引位置.</param>
        /// <param name="scanBdInfo">发送模块（扫描卡）结构信息.</param>
        /// <returns>
        /// 泛型列表的索引位置.
        /// </returns>
        int GetNextScanBoardInList(int lastIndex, out ScanBoardRegionInfo scanBdInfo);

        /// <summary>
        /// 根据一个屏幕的实际的矩形区域 获取所有扫描板.
        /// </summary>
        /// <param name="areaRect">要计算的区域.</param>
        /// <returns>
        /// 扫描卡列表(一个扫描卡对象 ，其区域和屏幕尺寸一致才计算该扫描卡).
        /// </returns>
        List<ScanBoardRegionInfo> GetAreaScanBdList(Rectangle areaRect);

        /// <summary>
        ///  如果新屏体参数和更改前对不上 返回false（即实际屏体尺寸已经改变）.
        /// </summary>
        /// <returns> 屏体Location和大小的调整是否成功 </returns>
        bool ResetScreenLocation(int offsetX, int offsetY);

        /// <summary>
        /// 根据一个区域获取 偏移后是否改变的扫描板列表.
        /// </summary>
        /// <param name="areaRect">   The area rectangle.</param>
        /// <param name="offsetX"> The offset x.</param>
        /// <param name="offSetY">  The offset y.</param>
        /// <returns> Back ground list of scanner that has position shifted. </returns>
        List<ScanBoardRegionInfo> GetOffSetAreaScanBdList(Rectangle areaRect, int offsetX, int offSetY);

        /// <summary>
        /// Sender and port indexes are bytes, so only 0 to 255 can be requested.
        /// </summary>
        List<ScanBoardRegionInfo> GetScannerOfSpecifyPort(byte senderIndex, byte portIndex);
        
    }
}
