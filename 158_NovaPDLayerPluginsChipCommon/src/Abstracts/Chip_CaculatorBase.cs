/*
 * Recomputes a receiver card's capability parameters from the card's constant data and a video
 * refresh rate. UpdateCapability checks a loosely typed argument array and hands off to
 * UpdateParameters, which stores the card and rate, then runs three steps in a fixed order.
 * InitCalcParam loads inputs into protected fields, CalculateAllParameters (empty here) derives
 * values, and UpdateCalcParam writes the fields back into the card's CapabilityParam. The steps
 * share state only through those fields, so an override of one step must leave the fields the
 * later steps read in a usable state.
 */
using System;

using ChipCommon.Interfaces;

using Nova.DMLayer.Object.ScanBoard;

namespace Nova.PDLayer.Plugins.ChipCommon.Abstracts
{
    public abstract class Chip_CaculatorBase: IUpdateCapability
    {
        /// <summary>
        /// 更新当前机种的刷新率、灰度、视频刷新率
        /// </summary>
        /// <param name="param">接收卡通用属性、视频刷新率</param>
        public virtual object UpdateCapability<T>(params object[] param)
        {
            // 更新当前机种的参数值
            if (param == null || param.Length < 2)
            {
                // The return type is object, so this path gives a boxed false, and a success gives
                // a boxed true from UpdateParameters.
                return false;
            }
            if (!(param[0] is ReceiverCard))
            {
                return false;
            }
            float vsFreq;
            // Any value whose ToString parses as a float is accepted, so both 60 and "60" give a
            // rate of 60.
            if (!float.TryParse(param[1].ToString(), out vsFreq))
            {
                return false;
            }
            return UpdateParameters(param[0] as ReceiverCard, vsFreq);
        }

        /// <summary>
        /// 更新能力值
        /// </summary>
        /// <param name="scanBdProperty">接收卡通用属性</param>
        /// <param name="vsFreq">视频刷新率</param>
        public virtual bool UpdateParameters(ReceiverCard scanBdProperty, float vsFreq)
        {
            if (scanBdProperty == null)
            {
                return false;
            }
            // The card and rate are stored before the steps run, because each step reads these
            // fields rather than taking parameters.
            _receiverCard = scanBdProperty;
            _vsFreq = vsFreq;

            // 1.初始化计算所需的各种参数值
            InitCalcParam();

            // 2.计算能力参数
            CalculateAllParameters();

            // 3.计算后更新项的处理
            UpdateCalcParam();
            return true;
        }

        /// <summary>
        /// 视频刷新率
        /// </summary>
        protected float _vsFreq = 0.0f;
        /// <summary>
        /// Dclk时钟单元所占周期
        /// </summary>
        protected byte _dclkUnitCycle = 0;
        /// <summary>
        /// 该显卡的扫描类型
        /// </summary>
        protected UInt32 _scanCount = 0;
        /// <summary>
        /// 一领域周期(ms)
        /// </summary>
        protected float _fieldPeriod = 0;
        /// <summary>
        /// M1的间插数(目前为三间插)
        /// </summary>
        protected UInt32 _m1TranCntNum = 3;
        /// <summary>
        /// M2的间插数(目前为三间插)
        /// </summary>
        protected UInt32 _m2TranCntNum = 3;
        /// <summary>
        /// 子场时间
        /// </summary>
        protected UInt32 _refNumPerVs = 0;
        /// <summary>
        /// 子场内的总时钟单元数
        /// </summary>
        protected UInt32 _totalUnitNumPerSubField = 0;
        /// <summary>
        /// SHIFT时钟数
        /// </summary>
        protected UInt32 _shiftNumPerSubField = 0;
        /// <summary>
        /// 消隐时钟数
        /// </summary>
        protected UInt32 _blackingTime = 0;
        /// <summary>
        /// GCLK总的时钟单元
        /// </summary>
        protected UInt32 _totalGclkUnitNumPerScan;
        /// <summary>
        /// 亮度效率
        /// </summary>
        protected float _brightEfficiency = 0;
        /// <summary>
        /// 要等待的消息包场同步时间
        /// </summary>
        protected float _fieldWaitTime;
        /// <summary>
        /// 接收卡通用属性
        /// </summary>
        protected ReceiverCard _receiverCard { get; set; }

        /// <summary>
        /// 根据机种的能力值不同，计算Refnum, BrightEfficiency, Blank
        /// </summary>
        protected virtual void InitCalcParam()
        {
            _fieldWaitTime = 0.1f;
            _shiftNumPerSubField = _receiverCard.ConstData.CapabilityParam.ShiftUnitCount;
            // Gives the field period in milliseconds, so 60 Hz gives 1000 / 60 ≈ 16.67 ms. A rate
            // of 0 gives float infinity, not an exception.
            _fieldPeriod = 1000.0f / _vsFreq;
            // Only the first module's scan type is read, so ModuleInfos must have at least one
            // entry.
            _scanCount = (UInt32)_receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[0].ScanType;
            // The cast to byte keeps only the low 8 bits, so a cycle value above 255 wraps around.
            _dclkUnitCycle = (byte)_receiverCard.ConstData.CapabilityParam.DclkUnitCycle;
            _refNumPerVs = _receiverCard.ConstData.CapabilityParam.RefNumPerVs;
            _blackingTime = _receiverCard.ConstData.CapabilityParam.BlankUintNumPerScan;
        }

        /// <summary>
        /// 根据机种、输入参数，计算所有能力值
        /// </summary>
        protected virtual void CalculateAllParameters()
        {
        }

        /// <summary>
        /// 计算后更新到接收卡
        /// </summary>
        protected virtual void UpdateCalcParam()
        {
            // Values that no override computes are written as they stand: the GCLK total, the unit
            // total and the bright efficiency stay 0, and M1/M2 stay 3. IsEnabledMxTran is set to
            // true on every run.
            var currentCapability = _receiverCard.ConstData.CapabilityParam;
            currentCapability.RefNumPerVs = _refNumPerVs;
            currentCapability.ShiftUnitCount = _shiftNumPerSubField;
            currentCapability.TotalGclkUintCountPerScan = _totalGclkUnitNumPerScan;
            currentCapability.M1TranCount = _m1TranCntNum;
            currentCapability.M2TranCount = _m2TranCntNum;
            currentCapability.IsEnabledMxTran = true;
            currentCapability.TotalUnitCount = _totalUnitNumPerSubField;
            currentCapability.BrightEfficiency = _brightEfficiency;
        }
    }
}
