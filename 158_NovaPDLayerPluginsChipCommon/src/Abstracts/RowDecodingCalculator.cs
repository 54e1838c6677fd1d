/*
 * Computes the allowed minimum and maximum of the four row-decoding timing values from the
 * receiver card's capability and cabinet settings, and pushes each range to the matching number
 * control supplied by the chip interface. Each range method stores its bounds in public
 * properties. The blanking, end-point and row-change bounds all start from GetMinimum, which
 * depends on the current line scan time and on whether the driver chip is PWM. Setting
 * LineScanTime also writes it to the card's TinyLineFeedMoment, so the dependent ranges need
 * recomputing after it changes.
 */
using ChipCommon.Enums;
using ChipCommon.Interfaces;
using Common.Controls;
using Nova.DMLayer.Common;
using Newtonsoft.Json;
using System.Windows;
using ChipCommon.Model;
using Nova.DMLayer.Object;
using Nova.DMLayer.Object.ChipManager;
using Nova.DMLayer.Object.ScanBoard;
using Nova.PDLayer.Plugins.ChipCommon.Helper;
using Nova.SampleFrameWork.Common;
using Nova.SampleFrameWork.UI.Wpf.Controls;
using Nova.SampleFrameWork.Utilities;

namespace Nova.PDLayer.Plugins.ChipCommon.Abstracts {
    public class RowDecodingCalculator {
        /// <summary>
        /// 接收卡对象属性
        /// </summary>
        private ReceiverCard _receiverCard = null;

        /// <summary>
        /// 行扫时间(单位：Gclk/Dclk)
        /// </summary>
        private int _lineScanTime = 15;
        /// <summary>
        /// Needs ConstData on a non-null card. The constructor goes through this setter, so
        /// creating the calculator already writes the card.
        /// </summary>
        public int LineScanTime {
            get { return _lineScanTime; }
            set {
                _lineScanTime = value;
                if (_receiverCard != null) {
                    _receiverCard.ConstData.DecodeParam.TinyLineFeedMoment = (uint)value;
                }
            }
        }

        /// <summary>
        /// 行消隐时间下限
        /// </summary>
        public int MinimumRowBlankingTime { get; set; } = 0;

        /// <summary>
        /// 行消隐时间上限
        /// </summary>
        public int MaximumRowBlankingTime { get; set; } = 0;

        /// <summary>
        /// CTRL结束点下限
        /// </summary>
        public int MinimumCtrEndPoint { get; set; } = 0;

        /// <summary>
        /// CTRL结束点上限
        /// </summary>
        public int MaximumCtrEndPoint { get; set; } = 0;

        /// <summary>
        /// 行变化点下限
        /// </summary>
        public int MinimumRowChangPoint { get; set; } = 0;

        /// <summary>
        /// 行变化点上限
        /// </summary>
        public int MaximumRowChangPoint { get; set; } = 0;

        /// <summary>
        /// 行扫时间下限
        /// </summary>
        public int MinimumLineScanTime { get; set; } = 0;

        /// <summary>
        /// 行扫时间上限
        /// </summary>
        public int MaximumLineScanTime { get; set; } = 0;

        private IChipCommon _chipCommon = null;

        public RowDecodingCalculator(ReceiverCard receiverCard, int lineScanTime, IChipCommon chipCommon) {
            _receiverCard = receiverCard;
            this.LineScanTime = lineScanTime;
            _chipCommon = chipCommon;
        }

        /// <summary>
        /// 设置行扫时间范围
        /// </summary>
        public void SetLineScanTimeRange() {
            MinimumLineScanTime = 1;

            // Maximum = blanking units × Dclk cycle − 63 − 16 × (8 − scan type mod 8). For
            // example, 25 units, cycle 4 and scan type 14 give 100 − 63 − 32 = 5; for scan types
            // that are multiples of 8 the 16-step term is dropped.
            int maxLineScanTime = (int)(_receiverCard.ConstData.CapabilityParam.BlankUintNumPerScan * _receiverCard.ConstData.CapabilityParam.DclkUnitCycle - 63) - 16 * (8 - _receiverCard.ConstData.CabinetConstructionInfo.ModuleScanType % 8);
            if (_receiverCard.ConstData.CabinetConstructionInfo.ModuleScanType % 8 == 0) {
                maxLineScanTime = (int)(_receiverCard.ConstData.CapabilityParam.BlankUintNumPerScan * _receiverCard.ConstData.CapabilityParam.DclkUnitCycle) - 63;
            }

            // Clamps to 1..64, so a negative result, such as scan type 12 giving 37 − 64 = −27,
            // becomes 1.
            if (maxLineScanTime < 1) maxLineScanTime = 1;
            if (maxLineScanTime > 64) maxLineScanTime = 64;

            MaximumLineScanTime = maxLineScanTime;

            //设置UI控件
            NovaNumberFieldEx lineScanTimeControl = _chipCommon.GetLineScanTimeControl();
            if (lineScanTimeControl != null) {
                lineScanTimeControl.MinValue = MinimumLineScanTime;
                lineScanTimeControl.MaxValue = MaximumLineScanTime;
            }
        }

        /// <summary>
        /// 设置行消隐时间范围
        /// </summary>
        public void SetRowBlankingTimeRange() {
            // The maximum is fixed at 300 and the minimum is capped to it, so the minimum never
            // exceeds the maximum.
            MaximumRowBlankingTime = 300;

            MinimumRowBlankingTime = GetMinimum(_receiverCard);
            if (MinimumRowBlankingTime > MaximumRowBlankingTime) {
                MinimumRowBlankingTime = MaximumRowBlankingTime;
            }

            //设置UI控件
            NovaNumberFieldEx rowBlankingTimeControl = _chipCommon.GetRowBlankingTimeControl();
            if (rowBlankingTimeControl != null) {
                rowBlankingTimeControl.MinValue = MinimumRowBlankingTime;
                rowBlankingTimeControl.MaxValue = MaximumRowBlankingTime;
            }
        }

        /// <summary>
        /// 设置CTRL结束点范围
        /// </summary>
        /// <param name="rowBlankingTime"></param>
        /// <param name="rowChangPoint"></param>
        public void SetCtrEndPointRange(int rowBlankingTime, int rowChangPoint) {
            // Minimum = GetMinimum + row change point, maximum = blanking − 1. For example,
            // minimum 38, row change 5 and blanking 60 give 43..59, while blanking 25 gives a
            // maximum of 24 and the minimum is capped to 24.
            MinimumCtrEndPoint = GetMinimum(_receiverCard);
            MaximumCtrEndPoint = rowBlankingTime - 1;
            MinimumCtrEndPoint += rowChangPoint;

            if (MinimumCtrEndPoint > MaximumCtrEndPoint) {
                MinimumCtrEndPoint = MaximumCtrEndPoint;
            }

            //设置UI控件
            NovaNumberFieldEx ctrEndPointControl = _chipCommon.GetCtrEndPointControl();
            if (ctrEndPointControl != null) {
                ctrEndPointControl.MinValue = MinimumCtrEndPoint;
                ctrEndPointControl.MaxValue = MaximumCtrEndPoint;
            }
        }

        /// <summary>
        /// 设置行变化点范围
        /// </summary>
        /// <param name="ctrEndPoint"></param>
        public void SetRowChangPointRange(int ctrEndPoint) {
            // Maximum = end point − GetMinimum, floored at 0; for example, end point 59 and
            // minimum 38 give 0..21.
            MinimumRowChangPoint = 0;

            int minRowBlankingTime = GetMinimum(_receiverCard);
            MaximumRowChangPoint = ctrEndPoint - minRowBlankingTime;

            if (MaximumRowChangPoint < MinimumRowChangPoint) {
                MaximumRowChangPoint = MinimumRowChangPoint;
            }

            // 设置UI控件
            NovaNumberFieldEx rowChangPointControl = _chipCommon.GetRowChangPointControl();
            if (rowChangPointControl != null) {
                rowChangPointControl.MinValue = MinimumRowChangPoint;
                rowChangPointControl.MaxValue = MaximumRowChangPoint;
            }
        }

        /// <summary>
        /// 芯片是否是PWM芯片(译码形式是否为PWM)
        /// </summary>
        /// <param name="receiverCard">接收卡对象</param>
        private bool IsPWMChip(ReceiverCard receiverCard) {
            // Asks the chip manager's script side for the driver chip's base properties as JSON.
            // This runs on every GetMinimum call, so once per range method.
            object ret = NormalSingleton<ChipManager>.Instance.CallToJs((ModuleChipType)receiverCard.ConstData.CabinetConstructionInfo.ModuleDriverChipType, "getBaseProp");
            ChipBaseProperty basePropertyObject = JsonUtils.ToObject<ChipBaseProperty>(ret.ToString());
            return basePropertyObject.IsPWMChip;
        }

        /// <summary>
        /// 计算最小值
        /// </summary>
        /// <param name="receiverCard">接收卡对象</param>
        private int GetMinimum(ReceiverCard receiverCard) {
            int min = 0;
            // Uses the Gclk cycle for PWM driver chips and the Dclk cycle otherwise, with integer
            // arithmetic throughout. For example, cycle 4 and line scan 15 give 1024 + (8 + 15 +
            // 2) × 8 = 1224, then / 8 = 153, then / 4 = 38. A zero cycle would throw
            // DivideByZeroException.
            if (IsPWMChip(receiverCard)) {
                min = (int)(1024 + (2 * receiverCard.ConstData.CapabilityParam.GclkUnitCycle + this._lineScanTime + 2) * 8) / 8 / (int)receiverCard.ConstData.CapabilityParam.GclkUnitCycle;
            } else {
                min = (int)(1024 + (2 * receiverCard.ConstData.CapabilityParam.DclkUnitCycle + this._lineScanTime + 2) * 8) / 8 / (int)receiverCard.ConstData.CapabilityParam.DclkUnitCycle;
            }

            return min;
        }
    }
}
