/*
 * Derives the timing capability values for one receiver card from bit fields in its register
 * groups and from the field frequency. UpdateCapability is the entry point. It calls SetPreNumer
 * to cache the card, field period, scan count, DCLK unit cycle and clock ratio R in fields. It
 * then calls the Get methods in a fixed order and writes each result into CapabilityParam. Several
 * methods read fields set by earlier steps, such as R, _gclkNumPerScan, _refNumPerVs and
 * _lineOpUnitNumPerScan, so calling them out of that order uses stale or zero values. Times are
 * counted in 125 MHz ticks, that is 8 ns each.
 */
using System;
using Nova.DMLayer.Object.RegValue;
using Nova.PDLayer.Plugins.ChipCommon;
using Common.Log;
using ChipCommon.Interfaces;
using Nova.DMLayer.Object.ScanBoard;
using ChipCommon.Helper;

namespace Chip_MBI5762A_ND_Pro.SupportFrequency2_1
{
    internal class Chip_MBI5762A_ND_Caculator : IUpdateCapability, ICommonCaculator
    {
        private ReceiverCard _receiverCard;
        /// <summary>
        /// Set by GetGclkNumPerScan, and read later by GetGclkUnitNumPerScan and
        /// GetBrightEfficiency.
        /// </summary>
        protected int _gclkNumPerScan;
        protected int _maxUnitNumPerScan;
        private byte _dclkUnitCycle = 0;                // 一个Dclk个数代表的Unit数
        private int _scanCount = 0;                     // 扫描数 
        /// <summary>
        /// Field period in milliseconds, taken as 1000 / vsFreq.
        /// </summary>
        private float _fieldPeriod = 0;                 // 场周期
        private int _refNumPerVs = 0;                   // 一帧中Ref个数  
        private int _shiftNumPerSubField = 0;           // SHIFT长度
        /// <summary>
        /// Wait time in milliseconds, subtracted from the field period in
        /// GetTotalUnitNumPerSubfield.
        /// </summary>
        private float _fieldWaitTime = 0;               // 延时读Buffer
        /// <summary>
        /// 写入两组Ref颜色数据间的空闲ref个数
        /// </summary>
        protected int _gclkNumPerRef = 0;
        /// <summary>
        /// 数据传完后，到VS的等待时间，默认2000us
        /// </summary>
        protected float _blankOptPreSet = 0;
        /// <summary>
        /// 子场列计数值 （一行内写入该行所有扫区的数据所需的Unit个数）
        /// </summary>
        protected int _totalUnitNumPerSubField = 0;
        /// <summary>
        /// 一行写命令数据传输所占用的Dclk个数
        /// 单行内写命令预留DCLK个数 = (106536.63)/20 = 5326.6815
        /// (0.002-5uS-2*（（4+1）/2）uS)/((4+1）/2*2）uS = 384.2105
        /// </summary>
        protected int _gclkUnitNumPerScan = 0;
        /// <summary>
        /// 单行阴选输入预留时间所对应的Dclk个数
        /// </summary>
        private int _lineOpUnitNumPerScan = 0;

        /// <summary>
        /// A null card returns without touching any field. Besides caching values, this method
        /// writes GclkFreqM and GclkFreqDIV back into the card's CapabilityParam. It also sets R
        /// and _lineOpUnitNumPerScan, which the later calculations depend on.
        /// </summary>
        public void SetPreNumer(ReceiverCard scanBdProperty, float vsFreq)
        {
            if (scanBdProperty == null)
            {
                return;
            }
            this._receiverCard = scanBdProperty;
            this._fieldWaitTime = 0.1f;
            this._shiftNumPerSubField = (int)this._receiverCard.ConstData.CapabilityParam.ShiftUnitCount;
            // For example, vsFreq 60 gives 16.667 ms.
            this._fieldPeriod = 1000 / vsFreq;
            this._scanCount = (int)this._receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[0].ScanType;
            this._dclkUnitCycle = (byte)this._receiverCard.ConstData.CapabilityParam.DclkUnitCycle;
            this._refNumPerVs = (int)this._receiverCard.ConstData.CapabilityParam.RefNumPerVs;
            // BlankOptPreSet is divided by 1000 here, so it is stored in milliseconds.
            this._blankOptPreSet = this._receiverCard.ConstData.CapabilityParam.BlankOptPreSet / 1000.0f;
            // The multiplier field is capped at 4, so GclkFreqM ranges from 12 to 20, and
            // GclkFreqDIV ranges from 1 to 8.
            this._receiverCard.ConstData.CapabilityParam.GclkFreqM = (byte)(12 + (Math.Min(UIntOperation.GetBitsValue(this._receiverCard.ConstData.ChipRegisterGroups[1].Red, 12, 10), 4) * 2));
            this._receiverCard.ConstData.CapabilityParam.GclkFreqDIV = (byte)(UIntOperation.GetBitsValue(this._receiverCard.ConstData.ChipRegisterGroups[0].Blue, 10, 8) + 1);
            this.R = this.GetR(this._receiverCard);
            _lineOpUnitNumPerScan = GetLineOpUnitNumPerScan(scanBdProperty);
        }

        public byte GetGrayDepth(ReceiverCard receiverCard)
        {
            return (byte)receiverCard.ConstData.CapabilityParam.GrayDepth;
        }

        /// <summary>
        /// 计算单行阴选输入预留时间所对应的Dclk个数 
        /// </summary>
        /// <param name="receiverCard"></param>
        /// <returns></returns>
        public int GetLineOpUnitNumPerScan(ReceiverCard receiverCard)
        {
            try
            {
                // Works as ceil(BlankTime / DclkUnitCycle) minus floor(gclkCntPreRow / R), with a
                // floor of 2. For example, BlankTime 100, cycle 4, gclkCntPreRow 90 and R 9 give
                // 25 - 10 = 15.
                int totalGclkUnitNumPerScan = (int)Math.Ceiling((double)receiverCard.ConstData.DecodeParamCBB.BlankTime / receiverCard.ConstData.CapabilityParam.DclkUnitCycle);
                // Calling GetR here recomputes the ratio and writes GclkFreqM and GclkFreqDIV into
                // the card again.
                uint gclkCntPreRow = UIntOperation.GetBitsValue(receiverCard.ConstData.ChipRegisterGroups[0].Green, 9, 0);
                int lineOpUnitNumPerScan = (int)(totalGclkUnitNumPerScan - Math.Floor(gclkCntPreRow / GetR(receiverCard)));
                // Any result below 2, including a negative one, is clamped up to 2.
                lineOpUnitNumPerScan = lineOpUnitNumPerScan >= 2 ? lineOpUnitNumPerScan : 2;
                return lineOpUnitNumPerScan;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(new MsgInfo()
                {
                    Caption = "公式计算异常",
                    Content = $"Function = GetLineOpUnitNumPerScan, ex = ${ex.StackTrace}",
                    ErrLevel = ErrLevel.Error,
                });
                // When an exception occurs, the error is logged and 0 is returned, which bypasses
                // the minimum of 2.
                return 0;
            }
        }

        public float GetR(ReceiverCard receiverCard)
        {
            float r = 1;
            // With no card, or an empty register-group array, the ratio defaults to 1.
            if (receiverCard == null || receiverCard.ConstData.ChipRegisterGroups?.Length == 0)
            {
                return r;
            }
            try
            {
                receiverCard.ConstData.CapabilityParam.GclkFreqM = (byte)(12 + (Math.Min(UIntOperation.GetBitsValue(receiverCard.ConstData.ChipRegisterGroups[1].Red, 12, 10), 4) * 2));
                receiverCard.ConstData.CapabilityParam.GclkFreqDIV = (byte)(UIntOperation.GetBitsValue(receiverCard.ConstData.ChipRegisterGroups[0].Blue, 10, 8) + 1);
                // R = GclkFreqM / GclkFreqDIV. For example, multiplier field 3 and divider field 1
                // give 18 / 2 = 9.
                r = receiverCard.ConstData.CapabilityParam.GclkFreqM / (float)receiverCard.ConstData.CapabilityParam.GclkFreqDIV;
                return r;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(new MsgInfo()
                {
                    Caption = "公式计算异常",
                    Content = $"Function = GetR, ex = ${ex.StackTrace}",
                    ErrLevel = ErrLevel.Error,
                });
                return 0;
            }
        }

        /// <summary>
        /// Set only by SetPreNumer. It divides GCLK counts to turn them into DCLK units in several
        /// calculations.
        /// </summary>
        private float R;
        /// <summary>
        /// 亮度效率
        /// </summary>
        /// <returns></returns>
        public float GetBrightEfficiency()
        {
            try
            {
                // line_sel
                uint chxSubRowNum = UIntOperation.GetBitsValue(this._receiverCard.ConstData.ChipRegisterGroups[0].Red, 3, 2);
                // line_sel values 0 to 3 give 16, 32, 64 or 128 decode regions, which are then
                // multiplied by the cascade count.
                int modeLoad = (int)Math.Pow(2, chxSubRowNum) * 16; // 不同的扫描方式对应的译码区个数
                // IC_CASCADE
                uint icCascade = UIntOperation.GetBitsValue(this._receiverCard.ConstData.ChipRegisterGroups[3].Blue, 2, 0) + 1;
                int totalBits = modeLoad * (int)icCascade;
                // Divides the time spent shifting gray data in one field by the field period
                // converted to nanoseconds (ms times 10^6). It depends on _gclkNumPerScan, R and
                // the values cached by SetPreNumer.
                return (float)(this._gclkNumPerScan / this.R * this._scanCount * totalBits * 8 * this._dclkUnitCycle / (this._fieldPeriod * Math.Pow(10, 6)));
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(new MsgInfo()
                {
                    Caption = "公式计算异常",
                    Content = $"Function = GetR, ex = ${ex.StackTrace}",
                    ErrLevel = ErrLevel.Error,
                });
                // The error is logged and the efficiency reported as 0.
                return 0;
            }
        }

        /// <summary>
        /// 读数据预留时间占用的Dclk个数
        /// </summary>
        /// <param name="receiverCard"></param>
        public int GetGclkNumPerScan(ReceiverCard receiverCard)
        {
            if (receiverCard == null)
            {
                return 0;
            }
            double modeLoad = Math.Pow(2, UIntOperation.GetBitsValue(receiverCard.ConstData.ChipRegisterGroups[0].Red, 3, 2)); // 不同的扫描方式对应的译码区个数
            int bits = (int)UIntOperation.GetBitsValue(receiverCard.ConstData.ChipRegisterGroups[0].Red, 6, 5); // 灰度级别
            // With a gray field of 0, 2^16 / 16 = 4096. With a mode field of 1, modeLoad is 2, so
            // 4096 / 2 = 2048 GCLKs per scan.
            int bitLoad = (int)Math.Pow(2, 16 - bits) / 16;  //16bit数据对应的灰度译码区个数
            // Stores the result in the field, because GetGclkUnitNumPerScan and
            // GetBrightEfficiency read it later.
            this._gclkNumPerScan = (int)(bitLoad / modeLoad);
            return this._gclkNumPerScan;
        }

        public int GetGclkUnitNumPerScan(ReceiverCard receiverCard)
        {
            /*
             * gclkCntPreRow：单行显示数据量所对应的GCLK个数
             * subpolarity_bits：子场行极性占用的bit数目
             * grayEndLab：亮度数据传输完到GCLK释放的Dclk个数
             * dclkCntRefMax：扫区译码占用Dclk个数 = opencendlab+1+reflabend+flagout[6:0]+scanRow-1(scanRow最小部分为1）
             * DLL：锁相环倍频系数
             * dclkUnitCycle:一个Dclk代表的Gclk个数
             */
            var y = (UIntOperation.GetBitsValue(receiverCard.ConstData.ChipRegisterGroups[0].Blue, 7, 0) // Polarity
                        + (4u + UIntOperation.GetBitsValue(receiverCard.ConstData.ChipRegisterGroups[0].Green, 9, 0)) // OpenColFlagOut
                        + UIntOperation.GetBitsValue(receiverCard.ConstData.ChipRegisterGroups[0].Green, 14, 10) // Grayendlab
                        + this._gclkNumPerScan) / this.R;
            // Truncates the sum divided by R. For example, polarity 8, open-column field 100,
            // gray-end 4, _gclkNumPerScan 2048 and R 9 give 2164 / 9 = 240.
            return (int)y;
        }

        /// <summary>
        /// 行内M1透传点数
        /// </summary>
        /// <returns></returns>
        public int GetM1TranCntNum()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// 行内M2透传点数
        /// </summary>
        /// <returns></returns>
        public int GetM2TranCntNum()
        {
            throw new NotImplementedException();
        }

        // 一场内Ref个数   
        public int GetRefNumPerVs(ReceiverCard receiverCard)
        {
            uint chxSubRowNum = UIntOperation.GetBitsValue(receiverCard.ConstData.ChipRegisterGroups[0].Red, 3, 2);
            int modeLoad = (int)Math.Pow(2, chxSubRowNum) * 16; // 不同的扫描方式对应的译码区个数
            uint refFreqNum = UIntOperation.GetBitsValue(receiverCard.ConstData.ChipRegisterGroups[3].Green, 6, 0);
            uint icCascade = UIntOperation.GetBitsValue(receiverCard.ConstData.ChipRegisterGroups[3].Blue, 2, 0) + 1;
            // For example, line_sel 1 gives 32, refFreqNum 0 and cascade field 1 gives 2 chips, so
            // (32 + 0) * 2 = 64. This field is then used as a divisor by
            // GetTotalGclkUnitNumPerScan.
            this._refNumPerVs = (int)((modeLoad + refFreqNum) * icCascade);
            return this._refNumPerVs;
        }

        /// <summary>
        /// 计算单行内写命令数据所占用的Dclk个数
        /// </summary>
        public int GetTotalGclkUnitNumPerScan()
        {
            if (this._receiverCard == null)
            {
                return 0;
            }
            // This local has the same name as the field and hides it. It holds the blank time
            // converted to DCLK units, rounded up.
            int _totalUnitNumPerSubField = (int)Math.Ceiling((double)_receiverCard.ConstData.DecodeParamCBB.BlankTime / _receiverCard.ConstData.CapabilityParam.DclkUnitCycle);
            // Starts from the field period minus the blank preset and 0.1 ms, counted in 8 ns
            // ticks. It then subtracts the group 2 Green count divided by R, twice the blank
            // units, and 18 DCLK cycles. The remainder is split over the REFs per field, reduced
            // by 2 cycles, and split over the scan rows. Finally the reserved line-op units are
            // taken off.
            var totalGclkUnitNumPerScan = (int)(((125 * (this._fieldPeriod - this._receiverCard.ConstData.CapabilityParam.BlankOptPreSet * 0.001f - 0.1f) * 1000 - // us  - 0.1f 额外空余
                (UIntOperation.GetBitsValue(_receiverCard.ConstData.ChipRegisterGroups[2].Green, 9, 0) / this.R + (2 * _totalUnitNumPerSubField)) -
                (18 * _dclkUnitCycle))
                    / _refNumPerVs - (2 * _dclkUnitCycle)) / (_scanCount * _dclkUnitCycle) - _lineOpUnitNumPerScan);
            return totalGclkUnitNumPerScan;
        }

        /// <summary>
        /// 行译码区个数 
        /// </summary>
        /// <returns></returns>
        public int GetTotalUnitNumPerSubfield()
        {
            try
            {
                // 125MHz的时钟周期为8,1000为进位单位
                var fieldPeriod = 125 * (this._fieldPeriod - this._fieldWaitTime) * 1000;
                // Hsend字节1个bit按照两个个dclk算 
                var bit1Uint = (34 + this._shiftNumPerSubField) * (_dclkUnitCycle / 2);
                // 两个bit之间的间隔为2个dclk 这个地方统一按照半个bit 
                var bitNext = 2 * (_dclkUnitCycle / 2);
                // 一个译码区按照16bit算，最后一个BLANK按照1个bit算
                this._totalUnitNumPerSubField = (int)((((fieldPeriod - bit1Uint) / _scanCount) - bitNext) / ((float)(16 * _dclkUnitCycle) / 2));
                return this._totalUnitNumPerSubField;
            }
            catch (DivideByZeroException ex)
            {
                LogHelper.WriteLog(new MsgInfo()
                {
                    Caption = "MBI5762A_ND芯片计算参数错误",
                    Content = "Function = GetTotalUnitNumPerSubField, Exception=" + ex.StackTrace,
                    ErrLevel = ErrLevel.Error,
                });
                return 0;
            }
        }

        public string GetGclkFreq(float dclkFreq)
        {
            var Frequency = 12 + 2 * (int)Math.Min(4, UIntOperation.GetBitsValue(this._receiverCard.ConstData.ChipRegisterGroups[1].Red, 12, 10));
            // Computes DCLK times the multiplier divided by the divider. For example, 25 MHz with
            // multiplier 18 and divider 2 gives "225.00MHz".
            return ((float)(dclkFreq * Frequency / (int)(UIntOperation.GetBitsValue(this._receiverCard.ConstData.ChipRegisterGroups[0].Blue, 10, 8) + 1))).ToString("f2") + "MHz";
        }

        public string GetDLLFreq(float dclkFreq)
        {
            var Frequency = 12 + 2 * (int)Math.Min(4, UIntOperation.GetBitsValue(this._receiverCard.ConstData.ChipRegisterGroups[1].Red, 12, 10));
            // Same multiplier as above but with no divider, so 25 MHz gives "450.00MHz".
            return (dclkFreq * Frequency).ToString("f2") + "MHz";
        }

        public double GetDclkFreMin(ReceiverCard receiverCard, float filedRate)
        {
            if (filedRate <= 0)
            {
                // A rate of zero or below falls back to 60 Hz.
                filedRate = 60.0f;
            }

            // BlankOptPreSet is scaled by 1000 here, so the subtraction below is in nanoseconds.
            var openBlankTime = receiverCard.ConstData.CapabilityParam.BlankOptPreSet * 1000; //开消隐时间

            var bitLoad = 16; //译码区 16bit

            var lineSpace = 2; //行间距 2个gclk

            var lineOpTime = 2; //行阴选输入预留时间 2个gclk

            var gclkLen = 8;

            var modeLoad = 16; //扫描方式64扫为16扫
            var rowShift = this._shiftNumPerSubField;
            var endGlk = 2; //子场结束预留时间，2个GLCK，统一算0.5个译码区

            //计算最小dclk周期
            var result = (Math.Pow(10, 9) / filedRate - openBlankTime) /
                         (modeLoad + bitLoad + lineSpace + rowShift + modeLoad * this._scanCount * rowShift + this._scanCount * lineOpTime +
                          endGlk) / (gclkLen / 2);
            var dclk = Math.Round(1 / (result * 8.0) * 1000, 2);
            return dclk;
        }

        public object UpdateCapability<T>(params object[] param)
        {
            // A null array is the only input that returns false. param[0] must be a ReceiverCard
            // and param[1] a boxed float, or the casts throw.
            if (param == null)
            {
                return false;
            }

            this._receiverCard = (ReceiverCard)param[0];
            var vsFreq = (float)param[1];
            this.SetPreNumer(this._receiverCard, vsFreq);

            // Replaces the shift count that SetPreNumer cached, and writes it back to the card.
            this._shiftNumPerSubField = ChipCaculatorHelper.GetShiftUnitCount(this._receiverCard);
            this._receiverCard.ConstData.CapabilityParam.ShiftUnitCount = (uint)this._shiftNumPerSubField;

            // GetTotalUnitNumPerSubfield runs further down, so at this point the field still holds
            // its value from the previous call, or 0 on the first call.
            this._maxUnitNumPerScan = this._totalUnitNumPerSubField - 3;

            // Must run before GetGclkUnitNumPerScan and GetBrightEfficiency, which read
            // _gclkNumPerScan.
            this._gclkNumPerScan = this.GetGclkNumPerScan(this._receiverCard);
            // Updates _refNumPerVs before GetTotalGclkUnitNumPerScan divides by it.
            this._receiverCard.ConstData.CapabilityParam.RefNumPerVs = (uint)this.GetRefNumPerVs(this._receiverCard);
            this._receiverCard.ConstData.CapabilityParam.GclkCountPerScan = (uint)this.GetGclkUnitNumPerScan(this._receiverCard);
            this._receiverCard.ConstData.CapabilityParam.TotalGclkUintCountPerScan = (uint)this.GetTotalGclkUnitNumPerScan();
            this._receiverCard.ConstData.CapabilityParam.TotalUnitCount = (uint)this.GetTotalUnitNumPerSubfield();
            this._receiverCard.ConstData.CapabilityParam.BrightEfficiency = this.GetBrightEfficiency();
            this._receiverCard.ConstData.CapabilityParam.GclkUnitCycle = this._receiverCard.ConstData.CapabilityParam.DclkUnitCycle;

            return true;
        }
    }
}
