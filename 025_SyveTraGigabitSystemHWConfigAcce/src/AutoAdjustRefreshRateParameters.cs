using System;
using SyveTra.GigabitSystem.Common;


namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    #region 自动调整刷新率类型

    /// <summary>
    /// 自动调整刷新率类型
    /// </summary>
    [Serializable]
    public enum AutoAdjustRefreshRateType
    {
        /// <summary>
        /// 50
        /// </summary>
        R_50 = 0,
        /// <summary>
        /// 60
        /// </summary>
        R_60 = 1,
        /// <summary>
        /// 75
        /// </summary>
        R_75 = 2,
        /// <summary>
        /// 120
        /// </summary>
        R_120 = 3,
        /// <summary>
        /// 48
        /// </summary>
        R_48 = 4,
        /// <summary>
        /// 30
        /// </summary>
        R_30 = 5,
        /// <summary>
        /// 85
        /// </summary>
        R_85 = 6,
        /// <summary>
        /// 100
        /// </summary>
        R_100 = 7,
        /// <summary>
        /// 24
        /// </summary>
        R_24 = 8,
        /// <summary>
        /// 72
        /// </summary>
        R_72 = 9,
        /// <summary>
        /// 25
        /// </summary>
        R_25 = 10,
        /// <summary>
        /// 240
        /// </summary>
        R_240 = 11,
        /// <summary>
        /// 144
        /// </summary>
        R_144 = 12,
        /// <summary>
        /// 50N05，-0.05相差
        /// </summary>
        R_50_N05 = 16,
        /// <summary>
        /// 60，-0.05相差
        /// </summary>
        R_60_N05 = 17,
        /// <summary>
        /// 75，-0.05相差
        /// </summary>
        R_75_N05 = 18,
        /// <summary>
        /// 120，-0.05相差
        /// </summary>
        R_120_N05 = 19,
        /// <summary>
        /// 48，-0.05相差
        /// </summary>
        R_48_N05 = 20,
        /// <summary>
        /// 30，-0.05相差
        /// </summary>
        R_30_N05 = 21,
        /// <summary>
        /// 85，-0.05相差
        /// </summary>
        R_85_N05 = 22,
        /// <summary>
        /// 100，-0.05相差
        /// </summary>
        R_100_N05 = 23,
        /// <summary>
        /// 24
        /// </summary>
        R_24_N05 = 24,
        /// <summary>
        /// 72
        /// </summary>
        R_72_N05 = 25,
        /// <summary>
        /// 25
        /// </summary>
        R_25_N05 = 26,
        /// <summary>
        /// 240
        /// </summary>
        R_240_N05 = 27,
        /// <summary>
        /// 144
        /// </summary>
        R_144_N05 = 28,
        /// <summary>
        /// 50，-0.1相差
        /// </summary>
        R_50_N10 = 32,
        /// <summary>
        /// 60，-0.1相差
        /// </summary>
        R_60_N10 = 33,
        /// <summary>
        /// 75，-0.1相差
        /// </summary>
        R_75_N10 = 34,
        /// <summary>
        /// 120，-0.1相差
        /// </summary>
        R_120_N10 = 35,
        /// <summary>
        /// 48，-0.1相差
        /// </summary>
        R_48_N10 = 36,
        /// <summary>
        /// 30，-0.1相差
        /// </summary>
        R_30_N10 = 37,
        /// <summary>
        /// 85，-0.1相差
        /// </summary>
        R_85_N10 = 38,
        /// <summary>
        /// 100，-0.1相差
        /// </summary>
        R_100_N10 = 39,
        /// <summary>
        /// 24
        /// </summary>
        R_24_N10 = 40,
        /// <summary>
        /// 72
        /// </summary>
        R_72_N10 = 41,
        /// <summary>
        /// 25
        /// </summary>
        R_25_N10 = 42,
        /// <summary>
        /// 240
        /// </summary>
        R_240_N10 = 43,
        /// <summary>
        /// 144
        /// </summary>
        R_144_N10 = 44,
        /// <summary>
        /// 50，+0.05相差
        /// </summary>
        R_50_P05 = 48,
        /// <summary>
        /// 60，+0.05相差
        /// </summary>
        R_60_P05 = 49,
        /// <summary>
        /// 75，+0.05相差
        /// </summary>
        R_75_P05 = 50,
        /// <summary>
        /// 120，+0.05相差
        /// </summary>
        R_120_P05 = 51,
        /// <summary>
        /// 48，+0.05相差
        /// </summary>
        R_48_P05 = 52,
        /// <summary>
        /// 30，+0.05相差
        /// </summary>
        R_30_P05 = 53,
        /// <summary>
        /// 85，+0.05相差
        /// </summary>
        R_85_P05 = 54,
        /// <summary>
        /// 100，+0.05相差
        /// </summary>
        R_100_P05 = 55,
        /// <summary>
        /// 24
        /// </summary>
        R_24_P05 = 56,
        /// <summary>
        /// 72
        /// </summary>
        R_72_P05 = 57,
        /// <summary>
        /// 25
        /// </summary>
        R_25_P05 = 58,
        /// <summary>
        /// 240
        /// </summary>
        R_240_P05 = 59,
        /// <summary>
        /// 144
        /// </summary>
        R_144_P05 = 60,
        /// <summary>
        /// 50，+0.1相差
        /// </summary>
        R_50_P10 = 64,
        /// <summary>
        /// 60，+0.1相差
        /// </summary>
        R_60_P10 = 65,
        /// <summary>
        /// 75，+0.1相差
        /// </summary>
        R_75_P10 = 66,
        /// <summary>
        /// 120，+0.1相差
        /// </summary>
        R_120_P10 = 67,
        /// <summary>
        /// 48，+0.1相差
        /// </summary>
        R_48_P10 = 68,
        /// <summary>
        /// 30，+0.1相差
        /// </summary>
        R_30_P10 = 69,
        /// <summary>
        /// 85，+0.1相差
        /// </summary>
        R_85_P10 = 70,
        /// <summary>
        /// 100，+0.1相差
        /// </summary>
        R_100_P10 = 71,
        /// <summary>
        /// 24
        /// </summary>
        R_24_P10 = 72,
        /// <summary>
        /// 72
        /// </summary>
        R_72_P10 = 73,
        /// <summary>
        /// 25
        /// </summary>
        R_25_P10 = 74,
        /// <summary>
        /// 240
        /// </summary>
        R_240_P10 = 75,
        /// <summary>
        /// 144
        /// </summary>
        R_144_P10 = 76,
        /// <summary>
        /// 50，+0.15相差
        /// </summary>
        R_50_P15 = 80,
        /// <summary>
        /// 60，+0.15相差
        /// </summary>
        R_60_P15 = 81,
        /// <summary>
        /// 75，+0.15相差
        /// </summary>
        R_75_P15 = 82,
        /// <summary>
        /// 120，+0.15相差
        /// </summary>
        R_120_P15 = 83,
        /// <summary>
        /// 48，+0.15相差
        /// </summary>
        R_48_P15 = 84,
        /// <summary>
        /// 30，+0.15相差
        /// </summary>
        R_30_P15 = 85,
        /// <summary>
        /// 85，+0.15相差
        /// </summary>
        R_85_P15 = 86,
        /// <summary>
        /// 100，+0.15相差
        /// </summary>
        R_100_P15 = 87,
        /// <summary>
        /// 24
        /// </summary>
        R_24_P15 = 88,
        /// <summary>
        /// 72
        /// </summary>
        R_72_P15 = 89,
        /// <summary>
        /// 25
        /// </summary>
        R_25_P15 = 90,
        /// <summary>
        /// 240
        /// </summary>
        R_240_P15 = 91,
        /// <summary>
        /// 144
        /// </summary>
        R_144_P15 = 92,
        /// <summary>
        /// 50，+0.2相差
        /// </summary>
        R_50_P20 = 96,
        /// <summary>
        /// 60，+0.2相差
        /// </summary>
        R_60_P20 = 97,
        /// <summary>
        /// 75，+0.2相差
        /// </summary>
        R_75_P20 = 98,
        /// <summary>
        /// 120，+0.2相差
        /// </summary>
        R_120_P20 = 99,
        /// <summary>
        /// 48，+0.2相差
        /// </summary>
        R_48_P20 = 100,
        /// <summary>
        /// 30，+0.2相差
        /// </summary>
        R_30_P20 = 101,
        /// <summary>
        /// 85，+0.2相差
        /// </summary>
        R_85_P20 = 102,
        /// <summary>
        /// 100，+0.2相差
        /// </summary>
        R_100_P20 = 103,
        /// <summary>
        /// 24
        /// </summary>
        R_24_P20 = 104,
        /// <summary>
        /// 72
        /// </summary>
        R_72_P20 = 105,
        /// <summary>
        /// 25
        /// </summary>
        R_25_P20 = 106,
        /// <summary>
        /// 240
        /// </summary>
        R_240_P20 = 107,
        /// <summary>
        /// 144
        /// </summary>
        R_144_P20 = 108,
        /// <summary>
        /// 50，+0.25相差
        /// </summary>
        R_50_P25 = 112,
        /// <summary>
        /// 60，+0.25相差
        /// </summary>
        R_60_P25 = 113,
        /// <summary>
        /// 75，+0.25相差
        /// </summary>
        R_75_P25 = 114,
        /// <summary>
        /// 120，+0.25相差
        /// </summary>
        R_120_P25 = 115,
        /// <summary>
        /// 48，+0.25相差
        /// </summary>
        R_48_P25 = 116,
        /// <summary>
        /// 30，+0.25相差
        /// </summary>
        R_30_P25 = 117,
        /// <summary>
        /// 85，+0.25相差
        /// </summary>
        R_85_P25 = 118,
        /// <summary>
        /// 100，+0.25相差
        /// </summary>
        R_100_P25 = 119,
        /// <summary>
        /// 24
        /// </summary>
        R_24_P25 = 120,
        /// <summary>
        /// 72
        /// </summary>
        R_72_P25 = 121,
        /// <summary>
        /// 25
        /// </summary>
        R_25_P25 = 122,
        /// <summary>
        /// 240
        /// </summary>
        R_240_P25 = 123,
        /// <summary>
        /// 144
        /// </summary>
        R_144_P25 = 124,
        /// <summary>
        /// 50,视频模式下，少0.14hz
        /// </summary>
        R_50_N14 = 128,
        /// <summary>
        /// 60
        /// </summary>
        R_60_N14 = 129,
        /// <summary>
        /// 75
        /// </summary>
        R_75_N14 = 130,
        /// <summary>
        /// 120
        /// </summary>
        R_120_N14 = 131,
        /// <summary>
        /// 48
        /// </summary>
        R_48_N14 = 132,
        /// <summary>
        /// 30
        /// </summary>
        R_30_N14 = 133,
        /// <summary>
        /// 85
        /// </summary>
        R_85_N14 = 134,
        /// <summary>
        /// 100
        /// </summary>
        R_100_N14 = 135,
        /// <summary>
        /// 24
        /// </summary>
        R_24_N14 = 136,
        /// <summary>
        /// 72
        /// </summary>
        R_72_N14 = 137,
        /// <summary>
        /// 25
        /// </summary>
        R_25_N14 = 138,
        /// <summary>
        /// 240
        /// </summary>
        R_240_N14 = 139,
        /// <summary>
        /// 144
        /// </summary>
        R_144_N14 = 140,
    }
    #endregion

    #region 自动调整刷新率参数

    /// <summary>
    /// 自动调整刷新率参数
    /// </summary>
    [Serializable]
    public class AutoAdjustRefreshRateParameters : ICopy, ICloneable
    {

        /// <summary>
        /// Defaults apply until the calculator overwrites them. RefNumPerVs, TotalUnitNum and the
        /// GCLK fields start at 0, while M1/M2 start at 3 and both light times at 2650. A zero in
        /// those counts therefore means the value was never filled in.
        /// </summary>
        public AutoAdjustRefreshRateParameters()
        {

        }

        #region 成员变量
        /// <summary>
        /// 刷新率类型
        /// </summary>
        private AutoAdjustRefreshRateType _adjustRateType = AutoAdjustRefreshRateType.R_60;
        /// <summary>
        /// 总子场间隔数
        /// </summary>
        private int _totalUnitNum = 0;
        /// <summary>
        /// 总GCLK子场器件数
        /// </summary>
        private ushort _totalGclkUnitNumPerScan = 0;
        /// <summary>
        /// 场间隔数
        /// </summary>
        private int _refNumPerVs = 0;
        /// <summary>
        /// GCLK倍频系数
        /// </summary>
        private byte _gclkRate = 0;
        #region (卡脉冲式芯片参数)
        /// <summary>
        /// 级联芯片只显示自已的数据
        /// </summary>
        private bool _isEnableTranCntNum = false;
        /// <summary>
        /// 子场间隔内的脉冲个数
        /// </summary>
        private int _m1TranCntNum = 3;
        /// <summary>
        /// 子场间隔内的显示脉冲个数
        /// </summary>
        private int _m2TranCntNum = 3;
        /// <summary>
        /// 一个子场的消隐时间，从行同步脉冲结束时刻到当前子场扫描起始行的行同步脉冲开始时刻的时间
        /// </summary>
        private int _lightTime = 2650;
        /// <summary>
        /// 一个子场的消隐时间，RGB发送给芯片的最后一个数据字节中D0和当前子场扫描起始行的5HSYNC信号的上升沿之间的时间间隔
        /// </summary>
        private int _lightTimeMun2 = 2650;
        #endregion
        #endregion

        #region 成员属性

        /// <summary>
        /// 刷新率类型
        /// </summary>
        public AutoAdjustRefreshRateType AdjustRateType
        {
            // The enum value carries two pieces of information. The low four bits (value % 16)
            // select the base rate, 0..12. The high bits (value / 16) select the offset group,
            // 0..8. For example, R_75_P10 = 66 gives 66 % 16 = 2 (75 Hz) and 66 / 16 = 4 (+0.1
            // Hz), so 75.1 Hz.
            get { return _adjustRateType; }
            // The value is also the block index in the packed table, at byte offset value *
            // OneParameterLen. Any new member must stay below AllParameterNumberLen (144).
            set { _adjustRateType = value; }
        }
        /// <summary>
        /// 总子场间隔数
        /// </summary>
        public int TotalUnitNum
        {
            // Only the low 16 bits survive packing, as bytes 0 and 1, little-endian. For example,
            // 0x1234 becomes 0x34, 0x12.
            get { return _totalUnitNum; }
            set { _totalUnitNum = value; }
        }
        /// <summary>
        /// 总GCLK子场器件数
        /// </summary>
        public ushort TotalGclkUnitNumPerScan
        {
            // This value is packed as bytes 2 and 3, low byte first.
            get { return _totalGclkUnitNumPerScan; }
            set { _totalGclkUnitNumPerScan = value; }
        }
        /// <summary>
        /// 场间隔数
        /// </summary>
        public int RefNumPerVs
        {
            // This value is packed into bytes 4 and 5. Byte 5 holds bits 8..14 shifted left by
            // one, so values must stay below 32768 or the top bits are lost.
            get { return _refNumPerVs; }
            set { _refNumPerVs = value; }
        }
        /// <summary>
        /// GCLK倍频系数
        /// </summary>
        public byte GCLKRate
        {
            // This value is stored unchanged as byte 6. The calculator narrows its int source with
            // a plain cast, so anything above 255 wraps.
            get { return _gclkRate; }
            set { _gclkRate = value; }
        }
        #region(卡脉冲式芯片参数)

        /// <summary>
        /// 级联芯片只显示自已的数据
        /// </summary>
        public bool IsEnableTranCntNum
        {
            // When packed, true becomes 0x55 in byte 7 and false becomes 0x00. The byte is never
            // 0x01.
            get { return _isEnableTranCntNum; }
            set { _isEnableTranCntNum = value; }
        }
        /// <summary>
        /// 子场间隔内的脉冲个数
        /// </summary>
        public int M1TranCntNum
        {
            // Only the low byte is packed, as byte 8. A count above 255 wraps.
            get { return _m1TranCntNum; }
            set { _m1TranCntNum = value; }
        }
        /// <summary>
        /// 子场间隔内的显示脉冲个数
        /// </summary>
        public int M2TranCntNum
        {
            // Only the low byte is packed, as byte 9. A count above 255 wraps.
            get { return _m2TranCntNum; }
            set { _m2TranCntNum = value; }
        }
        /// <summary>
        /// 一个子场的消隐时间，从行同步脉冲结束时刻到当前子场扫描起始行的行同步脉冲开始时刻的时间
        /// </summary>
        public int LightTime
        {
            // This value is packed as bytes 10 and 11, little-endian. The default 2650 becomes
            // 0x5A, 0x0A.
            get { return _lightTime; }
            set { _lightTime = value; }
        }
        /// <summary>
        /// 一个子场的消隐时间，RGB发送给芯片的最后一个数据字节中D0和当前子场扫描起始行的5HSYNC信号的上升沿之间的时间间隔
        /// </summary>
        public int LightTimeNum2
        {
            // This value is packed as bytes 12 and 13, little-endian. It is stored in a field
            // spelled _lightTimeMun2.
            get { return _lightTimeMun2; }
            set { _lightTimeMun2 = value; }
        }
        #endregion
        #endregion



        #region	ICopy接口实现

        /// <summary>
        /// 拷贝
        /// </summary>
        /// <param name="obj">目标对象</param>
        /// <returns>是否成功 </returns>
        public bool CopyTo(object obj)
        {
            // A null or foreign object is rejected without touching it. This is the only way
            // CopyTo returns false.
            if (!(obj is AutoAdjustRefreshRateParameters))
                return false;

            AutoAdjustRefreshRateParameters target = (AutoAdjustRefreshRateParameters)obj;
            // Every property is copied, so the target ends up equal field for field. A new field
            // must be added here too, or Clone will silently drop it.
            target.AdjustRateType = AdjustRateType;
            target.GCLKRate = GCLKRate;
            target.RefNumPerVs = RefNumPerVs;
            target.TotalGclkUnitNumPerScan = TotalGclkUnitNumPerScan;
            target.TotalUnitNum = TotalUnitNum;

            target.IsEnableTranCntNum = IsEnableTranCntNum;
            target.M1TranCntNum = M1TranCntNum;
            target.M2TranCntNum = M2TranCntNum;
            target.LightTime = LightTime;
            target.LightTimeNum2 = LightTimeNum2;

            return true;
        }
        #endregion

        #region ICloneable接口实现

        /// <summary>
        /// 克隆方法
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // CopyTo cannot fail on a fresh instance of this type, so Clone never returns null
            // here.
            AutoAdjustRefreshRateParameters target = new AutoAdjustRefreshRateParameters();
            if (CopyTo(target))
                return target;
            else
                return null;
        }

        #endregion

        /// <summary>
        /// 数据类型长度
        /// </summary>
        public static int OneParameterLen = 16;
        /// <summary>
        /// 数据类型数目
        /// </summary>
        public static int AllParameterNumberLen = 144;

    }
    #endregion
}
