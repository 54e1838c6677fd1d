using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 异形屏点表数据
    /// Date:2014-03-03
    /// </summary>
    public class IrRegularCabinetPointTableProperty
    {
        /// <summary>
        /// 拓展模式  为true时 5732逻辑组*2 为false时 5732逻辑组
        /// </summary>
        public bool IsDExtend;

        /// <summary>
        /// 是否64组数据 
        /// </summary>
        public bool Is64DataGroup;

        /// <summary>
        /// 是否对称输出（单板双数据组）
        /// </summary>
        public bool IsSymmetricalOutput;

        /// <summary>
        /// 是否支持16组输出
        /// </summary>
        public bool IsTwentyDataGroup;

        /// <summary>
        /// 屏幕驱动模式(传统或者智能驱动模式)
        /// </summary>
        public ScreenDriveType ScreenDriveType;

        /// <summary>
        /// 开启智能驱动交换
        /// </summary>
        public bool IsOpenExchange;
        /// <summary>
        ///  是否启用模组支持加载功能
        /// </summary>
        public bool IsSupportHighLoad;

        /// <summary>
        /// The flag is carried as data only. The settings shown here never read it.
        /// </summary>
        public bool ScanSequenceAdjustEn;

        ///宽度
        public int Width;

        /// <summary>
        /// 整屏泵浦
        /// </summary>
        public IrRegularCabinetPumpProperty CabinetPumpInfo;
        /// <summary>
        /// 箱体虚点表清空后，背景的宽和高赋值
        /// </summary>
        public Point WidthAndHight = new Point();
    }

    /// <summary>
    /// 异形屏整屏泵浦设置信息
    /// Date:2014-10-27
    /// </summary>
    [Serializable]
    public class IrRegularCabinetPumpProperty
    {
        /// <summary>
        /// 是否启用
        /// </summary>
        public bool IsEnable;
        /// <summary>
        /// 泵浦设置信息
        /// </summary>
        public Dictionary<int, Dictionary<int, Dictionary<int, int>>> CabinetPumpInfo;
        /// <summary>
        ///  存储当前箱体虚点表每组数据组泵值移动距离
        /// </summary>
        public Dictionary<Tuple<int, int>, int> PumpGroupsMoves;
        /// <summary>
        /// 模组属性
        /// </summary>
        public PumpModel pumpModel;
        /// <summary>
        /// 存储当前箱体虚点表每根逻辑行数
        /// </summary>
        public List<int> pumpLinesByCabinet;
        /// <summary>
        /// 存储箱体虚点表泵值逻辑行关系
        /// </summary>
        public List<PumpGroupsLine> pumpGroupsLines;

        /// <summary>
        /// 构造函数
        /// </summary>
        public IrRegularCabinetPumpProperty()
        {
            // Every collection starts empty rather than null, so callers can add pump entries
            // without a null check. Pumping stays off until IsEnable is set.
            IsEnable = false;
            // The nested keys are stored and read by code outside this class. This constructor
            // gives them no fixed meaning.
            CabinetPumpInfo = new Dictionary<int, Dictionary<int, Dictionary<int, int>>>();
            pumpGroupsLines = new List<PumpGroupsLine>();
            // Each Tuple<int, int> key maps to one move distance, so adding the same pair twice
            // throws. Use the indexer to overwrite an existing entry.
            PumpGroupsMoves = new Dictionary<Tuple<int, int>, int>();
            pumpLinesByCabinet = new List<int>();
        }
    }

}
