/*
 * Binds four row-decoding timing values (line scan time, row blanking time, CTRL end point and row
 * change point) to the UI and to the receiver card's capability parameters. Each setter ignores an
 * unchanged value, raises the change notification, writes the value to the card through its Save
 * method and lets the subclass recompute through UpdateCapability. The Update methods read the
 * card back into the fields without going through the setters. Init must run first because it
 * creates the RowDecodingCalculator that most Save methods and AfterInit require, and AfterInit
 * then computes the allowed ranges in dependency order.
 */
using ChipCommon.Enums;
using ChipCommon.Interfaces;
using Common.Controls;
using GalaSoft.MvvmLight;
using Nova.DMLayer.Object;
using Nova.DMLayer.Object.ScanBoard;
using System;
using System.Windows;
using ChipCommon.Model;
using Nova.PDLayer.Plugins.ChipCommon.Helper;
using Nova.SampleFrameWork.Common;
using Nova.SampleFrameWork.UI.Wpf.Controls;

using NovaNumberField = Common.Controls.NovaNumberField;
using NovaButton = Common.Controls.NovaButton;
namespace Nova.PDLayer.Plugins.ChipCommon.Abstracts {
    public abstract class AbstractRowDecodingAttributesSet : ViewModelBase {
        /// <summary>
        /// 行消隐变化时（增加、减少），刷新依赖行消隐个数的UI控件参数
        /// </summary>
        public event Action ChangeRowBlankingTime;

        /// <summary>
        /// Chip interface given to Init; AfterInit asks it for the line scan time control.
        /// </summary>
        private IChipCommon _chipCommon = null;

        /// <summary>
        /// 计算器
        /// </summary>
        private RowDecodingCalculator _rowDecodingCalculator = null;
        /// <summary>
        /// Returns null until Init creates the calculator.
        /// </summary>
        public RowDecodingCalculator GetRowDecodingCalculator() {
            return _rowDecodingCalculator;
        }

        /// <summary>
        /// 接收卡对象属性
        /// </summary>
        private ReceiverCard _receiverCard = CommonConstValue.Instance.ReceiverCardInstance;

        /// <summary>
        /// 行扫时间(单位：Gclk/Dclk)
        /// </summary>
        private int _lineScanTime = 1;
        /// <summary>
        /// Outside the calculator's current range, or before Init, the new value is stored and
        /// notified but neither written to the card nor passed to UpdateCapability. Until AfterInit
        /// sets the range both bounds are 0, so any value of 1 or more stays unsaved.
        /// </summary>
        public int LineScanTime {
            get { return _lineScanTime; }
            set {
                if (_lineScanTime == value) {
                    return;
                }

                _lineScanTime = value;
                RaisePropertyChanged("LineScanTime");
                if (_rowDecodingCalculator != null && _lineScanTime >= _rowDecodingCalculator.MinimumLineScanTime &&
                    _lineScanTime <= _rowDecodingCalculator.MaximumLineScanTime) {
                    SaveLineScanTime();
                    this.UpdateCapability();
                }
            }
        }

        /// <summary>
        /// 行消隐时间(单位：Gclk/Dclk)
        /// </summary>
        private int _rowBlankingTime = 25;
        public int RowBlankingTime {
            get { return _rowBlankingTime; }
            set {
                if (_rowBlankingTime == value) {
                    return;
                }
                _rowBlankingTime = value;
                RaisePropertyChanged("RowBlankingTime");
                // Keeps the end point below the blanking time and the row change point two below
                // it. For example, blanking 25 allows an end point up to 24 and a row change point
                // up to 23, both in the Fre2 frequency group controls.
                NovaNumberField numCtrEndPoint = ExpandHelper.FindFrequencyControl("CtrEndPoint", FreqyencyGroupEnum.Fre2) as NovaNumberField;
                if (numCtrEndPoint != null) {
                    numCtrEndPoint.SetControlMaxValue(value - 1);
                }

                NovaNumberField numRowChangPoint = ExpandHelper.FindFrequencyControl("RowChangPoint", FreqyencyGroupEnum.Fre2) as NovaNumberField;
                if (numRowChangPoint != null) {
                    numRowChangPoint.SetControlMaxValue(value - 2);
                }

                // UpdateCapability runs before ChangeRowBlankingTime fires, so subscribers see the
                // recomputed capability.
                SaveRowBlankingTime();
                this.UpdateCapability();
                if (ChangeRowBlankingTime != null) {
                    ChangeRowBlankingTime();
                }
            }
        }

        /// <summary>
        /// CTRL结束点
        /// </summary>
        private int _ctrEndPoint = 24;
        public int CtrEndPoint {
            get { return _ctrEndPoint; }
            set {
                if (_ctrEndPoint == value) {
                    return;
                }
                _ctrEndPoint = value;

                // Runs only when the end point lies inside the blanking time: the end-point
                // maximum is set again from the blanking time, and the row change maximum follows
                // the new end point. For example, blanking 25 and end point 20 give maxima 24 and
                // 19; an end point at or above the blanking time leaves both maxima unchanged.
                if (value < _rowBlankingTime) {
                    NovaNumberField numCtrEndPoint = ExpandHelper.FindFrequencyControl("CtrEndPoint", FreqyencyGroupEnum.Fre2) as NovaNumberField;
                    if (numCtrEndPoint != null) {
                        numCtrEndPoint.SetControlMaxValue(RowBlankingTime - 1);
                    }

                    NovaNumberField numRowChangPoint = ExpandHelper.FindFrequencyControl("RowChangPoint", FreqyencyGroupEnum.Fre2) as NovaNumberField;
                    if (numRowChangPoint != null) {
                        numRowChangPoint.SetControlMaxValue(value - 1);
                    }
                }

                RaisePropertyChanged("CtrEndPoint");
                SaveCtrEndPoint();
                this.UpdateCapability();
            }
        }

        /// <summary>
        /// 行变化点
        /// </summary>
        private int _rowChangPoint = 5;
        public int RowChangPoint {
            get { return _rowChangPoint; }
            set {
                if (_rowChangPoint == value) {
                    return;
                }
                _rowChangPoint = value;
                RaisePropertyChanged("RowChangPoint");
                SaveRowChangPoint();
                this.UpdateCapability();
            }
        }

        /// <summary>
        /// Replaces the receiver card and creates a new calculator, which writes lineScanTime to
        /// the card's TinyLineFeedMoment immediately. The UI maxima are seeded from the current
        /// RowBlankingTime with the same -1 and -2 offsets as its setter, and AfterInit is still
        /// needed to compute the ranges.
        /// </summary>
        public virtual void Init(ReceiverCard receiver, int lineScanTime, IChipCommon chipCommon) {
            _receiverCard = receiver;
            _rowDecodingCalculator = new RowDecodingCalculator(receiver, lineScanTime, chipCommon);
            _chipCommon = chipCommon;

            NovaNumberField numCtrEndPoint = ExpandHelper.FindFrequencyControl("CtrEndPoint", FreqyencyGroupEnum.Fre2) as NovaNumberField;
            if (numCtrEndPoint != null) {
                numCtrEndPoint.SetControlMaxValue(RowBlankingTime - 1);
            }

            NovaNumberField numRowChangPoint = ExpandHelper.FindFrequencyControl("RowChangPoint", FreqyencyGroupEnum.Fre2) as NovaNumberField;
            if (numRowChangPoint != null) {
                numRowChangPoint.SetControlMaxValue(RowBlankingTime - 2);
            }
        }

        /// <summary>
        /// 初始化后的操作
        /// </summary>
        public void AfterInit() {
            // Returns early unless Init has run. The order below matters: the blanking bounds use
            // the line scan time, the end-point bounds use the blanking time and row change point,
            // and the row change bounds use the end point.
            if (_receiverCard == null || _receiverCard.ConstData == null || _rowDecodingCalculator == null) {
                return;
            }
            _rowDecodingCalculator.SetLineScanTimeRange();
            _rowDecodingCalculator.SetRowBlankingTimeRange();
            _rowDecodingCalculator.SetCtrEndPointRange(this.RowBlankingTime, this.RowChangPoint);
            _rowDecodingCalculator.SetRowChangPointRange(this.CtrEndPoint);
            // Takes the calculator's line scan time into the field without raising a notification.
            UpdateLineScanTime();
            SaveRowBlankingTime();  //这里需要保存，仅用于部分修改了行扫时间和行消隐时间最大最小值的芯片
            var element= _chipCommon.GetLineScanTimeControl();
            if (element!=null) {
                // The line scan time control is shown only when the module decode chip type is
                // PWM.
                if ( _receiverCard.ConstData.CabinetConstructionInfo.ModuleDecodeChipType == (int)ChipTypeEnum.Type_PWM) {
                    element.Visibility = Visibility.Visible;
                } else {
                    element.Visibility = Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// 获得接收卡对象
        /// </summary>
        /// <returns></returns>
        public ReceiverCard GetReceiverCard() {
            return _receiverCard;
        }

        /// <summary>
        /// 设置接收卡对象
        /// </summary>
        /// <param name="receiverCard"></param>
        public void SetReceiverCard(ReceiverCard receiverCard) {
            // Does not rebuild the calculator, which keeps the card it was created with.
            _receiverCard = receiverCard;
        }

        /// <summary>
        /// 更新行扫时间
        /// </summary>
        public void UpdateLineScanTime() {
            if (_receiverCard == null || _receiverCard.ConstData == null || _rowDecodingCalculator == null) {
                return;
            }
            // Copies without raising LineScanTime changed, so bound controls are not refreshed by
            // this call.
            _lineScanTime = _rowDecodingCalculator.LineScanTime;
        }

        /// <summary>
        /// 保存行扫时间
        /// </summary>
        public void SaveLineScanTime() {
            if (_receiverCard == null || _receiverCard.ConstData == null || _rowDecodingCalculator == null) {
                return;
            }
            // Writing through the calculator property also sets TinyLineFeedMoment on the
            // calculator's card. The dependent ranges are then recomputed because their minimums
            // grow with the line scan time, and the blanking time is written again. The line scan
            // range itself is not recomputed.
            _rowDecodingCalculator.LineScanTime = _lineScanTime;
            _rowDecodingCalculator.SetRowBlankingTimeRange();
            _rowDecodingCalculator.SetCtrEndPointRange(this.RowBlankingTime, this.RowChangPoint);
            _rowDecodingCalculator.SetRowChangPointRange(this.CtrEndPoint);
            SaveRowBlankingTime();
        }

        /// <summary>
        /// 更新行消隐时间
        /// </summary>
        public void UpdateRowBlankingTime() {
            if (_receiverCard == null || _receiverCard.ConstData == null) {
                return;
            }
            // Sets the field directly, so no setter, save or notification runs; the card's
            // unsigned value is cast to int.
            _rowBlankingTime = (int)_receiverCard.ConstData.CapabilityParam.BlankUintNumPerScan;
        }

        /// <summary>
        /// 保存行消隐时间
        /// </summary>
        public void SaveRowBlankingTime() {
            if (_receiverCard == null || _receiverCard.ConstData == null || _rowDecodingCalculator == null) {
                return;
            }
            // Like the other saves except SaveRowChangPoint, this needs the calculator, so it
            // writes nothing before Init.
            _receiverCard.ConstData.CapabilityParam.BlankUintNumPerScan = (uint)this.RowBlankingTime;
        }

        /// <summary>
        /// 更新CTRL结束点
        /// </summary>
        public void UpdateCtrEndPoint() {
            if (_receiverCard == null || _receiverCard.ConstData == null) {
                return;
            }
            // Reads the card value into the field without notifying, unlike UpdateRowChangPoint.
            _ctrEndPoint = (int)_receiverCard.ConstData.CapabilityParam.CtrlEndPoint;
        }

        /// <summary>
        /// 保存CTRL结束点
        /// </summary>
        public void SaveCtrEndPoint() {
            if (_receiverCard == null || _receiverCard.ConstData == null || _rowDecodingCalculator == null) {
                return;
            }
            _receiverCard.ConstData.CapabilityParam.CtrlEndPoint = (uint)this.CtrEndPoint;

            // Notifies RowChangPoint too, because its allowed maximum follows the end point.
            RaisePropertyChanged("RowChangPoint");
        }

        /// <summary>
        /// 更新行变化点
        /// </summary>
        public void UpdateRowChangPoint() {
            if (_receiverCard == null || _receiverCard.ConstData == null) {
                return;
            }
            _rowChangPoint = (int)_receiverCard.ConstData.CapabilityParam.RowChangePoint;
            // Notifies the bound row change field of the value read from the card.
            RaisePropertyChanged("RowChangPoint");
        }

        /// <summary>
        /// 保存行变化点
        /// </summary>
        public void SaveRowChangPoint() {
            if (_receiverCard == null || _receiverCard.ConstData == null) {
                return;
            }
            // Unlike the other saves, this does not check for a calculator, so it writes to the
            // card even before Init.
            _receiverCard.ConstData.CapabilityParam.RowChangePoint = (uint)this.RowChangPoint;
        }

        /// <summary>
        /// Called after every accepted setter change so subclasses can recompute their capability
        /// values; these callers pass no arguments and ignore the result.
        /// </summary>
        public abstract object UpdateCapability(params object[] param);
    }
}
