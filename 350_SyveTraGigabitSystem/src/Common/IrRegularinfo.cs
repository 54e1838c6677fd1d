/*
 * Plain data holders for an irregular cabinet's point-table settings.
 * IrRegularCabinetPointTableProperty carries flags, the drive type, size values and an
 * IrRegularCabinetPumpProperty. That pump object groups an enable switch, nested position lookups,
 * per-group shift amounts and per-region line lists. Neither class has any behaviour beyond
 * construction.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using SyveTra.GigabitSystem.Common;


namespace SyveTra.GigabitSystem.Common
{
    [Serializable]
    public class IrRegularCabinetPumpProperty
    {
        /// <summary>
        /// 异形泵浦是否开启
        /// </summary>
        public bool IsEnable;
        /// <summary>
        /// 左上角横坐标， 左上角纵坐标，行数，数据组
        /// </summary>
        public Dictionary<int, Dictionary<int, Dictionary<int, int>>> CabinetPumpInfo;
        /// <summary>
        /// 每一个泵浦组横行（或纵行）移位区域
        /// 坐标值 : 移位点（相对于全屏幕坐标的差）
        /// </summary>
        public Dictionary<Tuple<int, int>, int> PumpGroupsMoves;
        /// <summary>
        /// 左上角区域的泵浦组信息
        /// </summary>
        public PumpModel pumpModel;
        /// <summary>
        /// 每个区域的泵浦线
        /// </summary>
        public List<int> pumpLinesByCabinet;
        /// <summary>
        /// 每个区域的行数
        /// </summary>
        public List<PumpGroupsLine> pumpGroupsLines;

        /// <summary>
        /// Creates every collection empty, so callers can add entries without null checks;
        /// pumpModel alone stays null until it is assigned.
        /// </summary>
        public IrRegularCabinetPumpProperty()
        {
            IsEnable = false;
            CabinetPumpInfo = new Dictionary<int, Dictionary<int, Dictionary<int, int>>>();
            pumpGroupsLines = new List<PumpGroupsLine>();
            // Tuple keys compare by value, so two separately built Tuple<int, int> keys holding
            // the same pair find the same shift entry.
            PumpGroupsMoves = new Dictionary<Tuple<int, int>, int>();
            pumpLinesByCabinet = new List<int>();
        }
    }

    public class IrRegularCabinetPointTableProperty
    {
        public bool IsDExtend;
        /// <summary>
        /// 64组DG的点表
        /// </summary>
        public bool Is64DataGroup;
        /// <summary>
        /// 对称输出的异形点表
        /// </summary>
        public bool IsSymmetricalOutput;

        public bool IsTwentyDataGroup;

        public ScreenDriveType ScreenDriveType;
        /// <summary>
        /// 开启断线重连
        /// </summary>
        public bool IsOpenExchange;
        /// <summary>
        /// 支持大负载
        /// </summary>
        public bool IsSupportHighLoad;

        public bool ScanSequenceAdjustEn;

        /// <summary>
        /// 单元板大小
        /// </summary>
        public int Width;

        /// <summary>
        /// 异形泵浦
        /// </summary>
        public IrRegularCabinetPumpProperty CabinetPumpInfo;

        public Point WidthAndHight;


        /// <summary>
        /// Leaves every field at its default, so CabinetPumpInfo is null and all flags are false
        /// until the caller fills them in.
        /// </summary>
        public IrRegularCabinetPointTableProperty() { }
    }


}
