/*
 * Works out how many panel DCLK clock units fit in one subfield of a receiver card's refresh at a
 * given vertical-sync frequency. UpdateCapability checks its arguments and calls SetPreNumer to
 * copy timing settings from the card's constant data into protected fields.
 * GetTotalUnitNumPerSubfield then turns those fields into the count, which is written back to
 * CapabilityParam.TotalUnitCount. Derived calculators override the virtual members.
 */
using ChipCommon.Helper;
using ChipCommon.Interfaces;
using Nova.DMLayer.Object.ScanBoard;
using System;

namespace Nova.PDLayer.Plugins.ChipCommon.Abstracts
{
    public abstract class Chip_LS_CaculatorBase : IUpdateCapability, ICommonCaculator
    {
        protected float _vsFreq = 0;

        protected byte _dclkUnitCycle = 0;

        protected int _scanCount = 0;

        /// <summary>
        /// 场周期（单位：毫秒）
        /// </summary>
        protected float _fieldPeriod = 0;

        /// <summary>
        /// 场刷新帧数（输入）
        /// </summary>
        protected int _refNumPerVs = 0;

        /// <summary>
        /// 每个子场中每一行扫描后所需gclk时钟单元数
        /// </summary>
        protected int _gclkUnitNumPerScan = 0;

        /// <summary>
        /// 每一个子场中的时钟单元数（单位：面板DCLK时钟单元输入值）
        /// </summary>
        protected int _totalUnitNumPerSubField = 0;

        /// <summary>
        /// 需要移位的灰度值占用的时间（面板DCLK时钟单元输入值）
        /// </summary>
        protected int _shiftNumPerSubField = 0;

        protected int _blackingTime = 0;

        /// <summary>
        /// 消隐总时间（面板DCLK时钟单元输入值）
        /// </summary>
        protected float _blankOptPreSet = 0;
        private float _fieldWaitTime;

        /// <summary>
        /// 一个子场中可用时钟数（约）！！参考时钟*子场DCLK个数
        /// </summary>
        protected int _totalGclkUnitNumPerScan;

        protected int _gclkNumPerScan;

        protected int _maxUnitNumPerScan;

        protected float _brightEfficiency = 0;

        protected ReceiverCard _receiverCard { get; set; }

        /// <summary>
        /// Expects param[0] to be the ReceiverCard and param[1] to be a value Convert.ToSingle
        /// accepts, used as the vertical-sync frequency in hertz. Returns boxed false if there are
        /// fewer than two arguments or the card has no module info, and boxed true once the count
        /// is stored.
        /// </summary>
        public virtual object UpdateCapability<T>(params object[] param)
        {
            if (param == null || param.Length < 2)
            {
                return false;
            }
            _receiverCard = (ReceiverCard)param[0];
            float vsFreq = Convert.ToSingle(param[1]);
            if (_receiverCard == null || _receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos == null || _receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos.Length == 0)
            {
                return false;
            }

            // SetPreNumer must fill the fields before the count is taken; the card check above
            // keeps it from returning early.
            SetPreNumer(_receiverCard, vsFreq);
            _receiverCard.ConstData.CapabilityParam.TotalUnitCount = (uint)GetTotalUnitNumPerSubfield();
            // The per-scan ceiling is kept three units below the subfield total, so 1979 gives
            // 1976.
            _maxUnitNumPerScan = _totalUnitNumPerSubField - 3;
            return true;
        }
        private int _partNumPerRef;
        private int _subFielPartNum;

        /// <summary>
        /// Leaves every field unchanged when the card or its module list is null or empty.
        /// </summary>
        public virtual void SetPreNumer(ReceiverCard scanBdProperty, float vsFreq)
        {
            if (scanBdProperty == null || scanBdProperty.ConstData.CabinetConstructionInfo.ModuleInfos == null || (scanBdProperty.ConstData.CabinetConstructionInfo.ModuleInfos.Length == 0)) return;
            _receiverCard = scanBdProperty;
            _fieldWaitTime = .1f;
            _shiftNumPerSubField = ChipCaculatorHelper.GetShiftUnitCount(_receiverCard);
            // The field period is in milliseconds, so 60 Hz gives 1000 / 60 ≈ 16.667.
            _fieldPeriod = 1000 / vsFreq;
            _scanCount = (int)_receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[0].ScanType;
            _dclkUnitCycle = (byte)_receiverCard.ConstData.CapabilityParam.DclkUnitCycle;
            _refNumPerVs = (int)_receiverCard.ConstData.CapabilityParam.RefNumPerVs;
            _blackingTime = (int)_receiverCard.ConstData.CapabilityParam.BlankUintNumPerScan;
            _partNumPerRef = (int)_receiverCard.ConstData.CapabilityParam.SubFields;
            _subFielPartNum = _receiverCard.ConstData.CapabilityParam.SubFieldPart[0];
        }

        /// <summary>
        /// Divides the usable field time, in units, by the unit slots each field needs. Example:
        /// 16.667 ms period, DCLK cycle 4, 2 subfields, part 4, 16 scans, 2 refreshes and blanking
        /// 10 give t3 = 129 * 2 = 258, t2 = 640 and t1 ≈ 16.367 * 125000 / 4 - 640 ≈ 510818, so the
        /// result is 1979.
        /// </summary>
        public virtual int GetTotalUnitNumPerSubfield()
        {
            var t3 = (_partNumPerRef * _subFielPartNum * _scanCount + 1) * _refNumPerVs;
            var t2 = _refNumPerVs * _partNumPerRef * _blackingTime * _scanCount;
            // Holds back 0.3 ms of the period, then converts the rest with ×125000 ÷ DCLK cycle
            // and removes the blanking units of every scan row.
            var t1 = ((_fieldPeriod - 0.3f) * 125 * 1000 / _dclkUnitCycle - t2);
            float req = (float)t1 / t3;

            // The cast truncates toward zero.
            _totalUnitNumPerSubField = (int)req;
            return _totalUnitNumPerSubField;
        }

        /// <summary>
        /// These base versions throw NotImplementedException, so any derived calculator called
        /// through them must override them.
        /// </summary>
        public virtual int GetGclkNumPerScan(ReceiverCard receiverCard)
        {
            throw new NotImplementedException();
        }

        public virtual int GetGclkUnitNumPerScan(ReceiverCard receiverCard)
        {
            throw new NotImplementedException();
        }

        public virtual int GetRefNumPerVs(ReceiverCard receiverCard)
        {
            throw new NotImplementedException();
        }


        public virtual int GetTotalGclkUnitNumPerScan()
        {
            throw new NotImplementedException();
        }

        public virtual float GetBrightEfficiency()
        {
            throw new NotImplementedException();
        }

        public virtual byte GetGrayDepth(ReceiverCard receiverCard)
        {
            throw new NotImplementedException();
        }


        #region ChipInterface
        public virtual int GetM1TranCntNum()
        {
            throw new NotImplementedException();
        }

        public virtual int GetM2TranCntNum()
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
