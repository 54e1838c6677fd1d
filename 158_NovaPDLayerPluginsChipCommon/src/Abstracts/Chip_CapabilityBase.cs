/*
 * Keeps a chip page's shared timing parameters in step with the receiver card and the parameter
 * form. Each numeric property does the same steps when set. It mirrors a form field, tightens the
 * limits of related fields looked up by name through ExpandHelper, writes itself into the receiver
 * card's ConstData, and then calls the overridable UpdateCapability. There are two parameter sets:
 * RowBlankingTime, CtrEndPoint and RowChangPoint in CapabilityParam, with BlankFinetuning
 * replacing the two point values on LS9708 decode chips, and the CBB set (BlankTime,
 * RowCtrlEndCbb, RowChangPointEndLabCbb, BalnkStartTimecbb) in DecodeParamCBB. CBB changes rebuild
 * the decode RAM tables from a JSON file and coarsen the timing by a scan switch multiple until
 * the tables fit. The receiver card is read from CommonConstValue once, when the object is built,
 * and scan clock messages from Messenger trigger recalculation.
 */
using ChipCommon.Enums;
using ChipCommon.Factory;
using ChipCommon.Helper;
using ChipCommon.Interfaces;
using ChipCommon.Model;
using Common.Controls;
using Common.Log;
using Common.ImageQuality.Helper;
using Common.Public.Enums;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Messaging;
using Newtonsoft.Json;
using Nova.DMLayer.Common;
using Nova.DMLayer.Common.Data;
using Nova.DMLayer.Object;
using Nova.DMLayer.Object.ChipManager;
using Nova.DMLayer.Object.ScanBoard;
using PDLayer.Bin;
using Nova.PDLayer.Plugins.ChipCommon.Helper;
using Nova.SampleFrameWork.Common;
using Nova.SampleFrameWork.Utilities;
using Nova.SILayer.HardwareWrapper;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using LangStrResource;
using Common.Params;
namespace Nova.PDLayer.Plugins.ChipCommon.Abstracts
{
    /// <summary>
    /// 芯片能力基类，版本更新时只随能力验证的芯片修改
    /// </summary>
    public abstract class Chip_CapabilityBase : CodeChipAbstract, ICapabilityBase, ICommunication2
    {

        /// <summary>
        /// 灰色等级
        /// </summary>
        public static string[] GrayModeName = { "低亮", "正常", "高亮", "较低亮" };



        /// <summary>
        /// Stores the 18-bit switch and the gray depth step that UpdateGrayDepthWith18BitCallBack
        /// adds, then recalculates. The base UpdateCapability is empty, so the recalculation is
        /// whatever a derived chip supplies.
        /// </summary>
        public virtual void Set18BitSwitch(bool isLct18BitChecked, int defaultGrayDepthIncrement = 2)
        {
            IsLct18BitChecked = isLct18BitChecked;
            DefaultGrayDepthIncrement = defaultGrayDepthIncrement;
            UpdateCapability();
        }

        public bool CtrEndPointVisibility { get; set; } = true;

        public bool RowChangPointVisibility { get; set; } = true;

        public bool RowBlankingTimeVisibility { get; set; } = true;

        public bool IsLct18BitChecked { get; private set; } = false;


        public int DefaultGrayDepthIncrement { get; private set; } = 2;


        /// <summary>
        /// Toggles between two DLAParams fields named by the arguments, which are also property
        /// names on this object. Only one of the two is shown at a time. If either field is not
        /// found, nothing changes and no value is copied.
        /// </summary>
        public virtual void UpdateGrayDepthWith18Bit(string realGrayDepth, string grayDepthWith18Bit)
        {
            var controlOne = ExpandHelper.FindFrequencyControl(realGrayDepth, FreqyencyGroupEnum.DLAParams);
            var controlTwo = ExpandHelper.FindFrequencyControl(grayDepthWith18Bit, FreqyencyGroupEnum.DLAParams);
            if (controlOne == null || controlTwo == null)
            {
                return;
            }
            if (IsLct18BitChecked)
            {
                controlOne.Visibility = Visibility.Collapsed;
                controlTwo.Visibility = Visibility.Visible;
                // Only the 18-bit branch derives the widened depth. Turning the switch off just
                // swaps visibility back and leaves the 18-bit property as it was.
                UpdateGrayDepthWith18BitCallBack(realGrayDepth, grayDepthWith18Bit);
            }
            else
            {
                controlOne.Visibility = Visibility.Visible;
                controlTwo.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Reads the real depth property by reflection, adds DefaultGrayDepthIncrement and writes
        /// the sum to the 18-bit property. If the read fails, nothing is written.
        /// </summary>
        public virtual void UpdateGrayDepthWith18BitCallBack(string realGrayDepth, string grayDepthWith18Bit)
        {
            bool isOk = GetIntProperty(realGrayDepth, out int realGrayDepthValue);
            if (!isOk)
            {
                return;
            }
            // The result is capped at 16. With the default step of 2: 12 gives 14, 14 gives 16,
            // and 15 also gives 16.
            int valueGrayDepthWith18Bit = realGrayDepthValue + DefaultGrayDepthIncrement > 16 ? 16 : realGrayDepthValue + DefaultGrayDepthIncrement;
            SetIntProperty(grayDepthWith18Bit, valueGrayDepthWith18Bit);
        }


        /// <summary>
        /// Looks up a public property by name on the runtime type, so derived chip classes can
        /// supply it. It reports false and leaves 0 when the property is missing, has no getter, or
        /// holds null.
        /// </summary>
        private bool GetIntProperty(string propertyName, out int value)
        {
            value = 0;

            PropertyInfo propertyInfo = this.GetType().GetProperty(propertyName);
            if (propertyInfo == null || !propertyInfo.CanRead)
            {
                // 属性不存在或不可读
                return false;
            }

            var result = propertyInfo.GetValue(this, null);
            if (result == null)
            {
                return false;
            }
            // Convert.ToInt32 accepts any convertible numeric type, so the property does not have
            // to be declared as int.
            value = Convert.ToInt32(result);
            return true;
        }

        /// <summary>
        /// Does nothing when the property is missing or has no setter. The boxed int must be
        /// assignable to the property type, or SetValue throws.
        /// </summary>
        private void SetIntProperty(string propertyName, int value)
        {
            PropertyInfo propertyInfo = this.GetType().GetProperty(propertyName);
            if (propertyInfo == null || !propertyInfo.CanWrite)
            {
                // 属性不存在或不可写
                return;
            }
            propertyInfo.SetValue(this, value, null);
        }



        /// <summary>
        /// 保存行空白时间
        /// </summary>
        public virtual void SaveRowBlankingTime()
        {
            // Writes only when a receiver card was available at construction. The int is cast
            // straight to uint.
            if (_receiverCard != null)
            {
                _receiverCard.ConstData.CapabilityParam.BlankUintNumPerScan = (uint)RowBlankingTime;
            }
        }

        /// <summary>
        /// 行空白时间
        /// </summary>
        private int _rowBlankingTime = 25;

        /// <summary>
        /// 行空白时间
        /// </summary>
        public int RowBlankingTime
        {
            get
            {
                return _rowBlankingTime;
            }
            // There is no equality check, so setting the same value again still saves and
            // recalculates.
            set
            {
                _rowBlankingTime = value;
                // The two point fields must stay below the blanking time. With the default 25,
                // CtrEndPoint may reach 24 and RowChangPoint 23.
                NovaNumberField CtrEndPoint = ExpandHelper.FindFrequencyControl("CtrEndPoint", FreqyencyGroupEnum.DLAParams) as NovaNumberField;
                NovaNumberField RowChangPoint = ExpandHelper.FindFrequencyControl("RowChangPoint", FreqyencyGroupEnum.DLAParams) as NovaNumberField;
                if (CtrEndPoint != null)
                {
                    NovaNumFiledControlOperation.SetControlMaxValue(CtrEndPoint, RowBlankingTime - 1);
                }

                if (RowChangPoint != null)
                {
                    NovaNumFiledControlOperation.SetControlMaxValue(RowChangPoint, RowBlankingTime - 2);
                }

                // Notifies first, then stores into CapabilityParam, then recalculates.
                // UpdateCapability can therefore read the card value that was just saved.
                RaisePropertyChanged("RowBlankingTime");
                //保存数据到ReceiverCard
                SaveRowBlankingTime();
                //刷新寄存器
                UpdateCapability();
            }
        }

        /// <summary>
        /// 保存CtrEndPoint2EndBak
        /// </summary>
        public virtual void SaveCtrEndPoint()
        {
            // LS9708 decode chips do not store CtrEndPoint; they use BlankFinetuning instead. This
            // guard reads _receiverCard before the null check below.
            if (IsValidhOfLS9708Common(_receiverCard.ConstData.CabinetConstructionInfo.ModuleDecodeChipType))
            {
                return;
            }
            if (_receiverCard != null)
            {
                _receiverCard.ConstData.CapabilityParam.CtrlEndPoint = (uint)CtrEndPoint;
            }
        }

        private int _ctrEndPoint = 20;
        /// <summary>
        /// CtrEndPoint寄存器0x1BF~0x1CD[19:0]
        /// </summary>
        public int CtrEndPoint
        {
            get
            {
                return _ctrEndPoint;
            }
            set
            {
                // The new value is stored before the checks, so the caps below use the incoming
                // value.
                _ctrEndPoint = value;
                if (value <= _ctrEndPoint)
                {
                    // RowChangPoint's maximum follows CtrEndPoint: a value of 20 limits
                    // RowChangPoint to 19.
                    NovaNumberField RowChangPoint = ExpandHelper.FindFrequencyControl("RowChangPoint", FreqyencyGroupEnum.DLAParams) as NovaNumberField;
                    if (RowChangPoint != null)
                    {
                        NovaNumFiledControlOperation.SetControlMaxValue(RowChangPoint, value - 1);
                    }
                    NovaNumberField RowChangPoint2 = ExpandHelper.FindFrequencyControl("RowChangPoint", FreqyencyGroupEnum.DLAParams) as NovaNumberField;
                    if (RowChangPoint2 != null)
                    {
                        NovaNumFiledControlOperation.SetControlMaxValue(RowChangPoint2, value - 1);
                    }
                }
                RaisePropertyChanged("CtrEndPoint");
                //保存数据到ReceiverCard
                SaveCtrEndPoint();
                //刷新寄存器
                UpdateCapability();
            }
        }


        /// <summary>
        /// 保存ChangePoint
        /// </summary>
        public virtual void SaveRowChangPoint()
        {
            // Same LS9708 exclusion as SaveCtrEndPoint. The point value is only kept for the other
            // decode chips.
            if (IsValidhOfLS9708Common(_receiverCard.ConstData.CabinetConstructionInfo.ModuleDecodeChipType))
            {
                return;
            }
            if (_receiverCard != null)
            {
                _receiverCard.ConstData.CapabilityParam.RowChangePoint = (uint)RowChangPoint;
            }
        }

        private int _rowChangPoint = 3;
        /// <summary>
        /// ChangePoint--寄存器0x0C, [26:32]
        /// </summary>
        public int RowChangPoint
        {
            get
            {
                return _rowChangPoint;
            }
            set
            {
                _rowChangPoint = value;
                // When the entered value reaches CtrEndPoint, only the field's maximum is lowered
                // to CtrEndPoint - 1. With CtrEndPoint 20 and an entry of 22, the maximum becomes
                // 19, but 22 is still stored and saved.
                if (value >= _ctrEndPoint)
                {
                    NovaNumberField RowChangPoint = ExpandHelper.FindFrequencyControl("RowChangPoint", FreqyencyGroupEnum.DLAParams) as NovaNumberField;
                    if (RowChangPoint != null)
                    {
                        NovaNumFiledControlOperation.SetControlMaxValue(RowChangPoint, _ctrEndPoint - 1);
                    }
                }
                RaisePropertyChanged("RowChangPoint");
                //保存数据到ReceiverCard
                SaveRowChangPoint();
                //刷新寄存器
                UpdateCapability();
            }
        }

        /// <summary>
        /// 保存BlankFinetuning
        /// </summary>
        private void SaveBlankFinetuning()
        {
            // Only LS9708 decode chips keep BlankFinetuning. This is the reverse of
            // SaveCtrEndPoint and SaveRowChangPoint, so exactly one of the two groups reaches the
            // card.
            if (_receiverCard != null)
            {
                if (IsValidhOfLS9708Common(_receiverCard.ConstData.CabinetConstructionInfo.ModuleDecodeChipType))
                {
                    _receiverCard.ConstData.CapabilityParam.BlankFinetuning = BlankFinetuning;
                }
            }
        }
        private int _blankFinetuning = 1;
        /// <summary>
        /// 消隐微调
        /// 原始设计有1~3 数值逐渐增加
        /// </summary>
        public int BlankFinetuning
        {
            get
            {
                return _blankFinetuning;
            }
            set
            {
                // No range check here; the value is written through as given.
                _blankFinetuning = value;
                RaisePropertyChanged("BlankFinetuning");
                //保存数据到ReceiverCard
                SaveBlankFinetuning();
                //刷新寄存器
                UpdateCapability();
            }
        }

        /// <summary>
        /// 保存BlankTimeBak
        /// </summary>
        private void SaveBlankTimeCbb()
        {
            // Stores BlankTime twice: rounded up to a multiple of 8 and divided by 8 in BlankTime,
            // and unchanged in BlankTimeSend. For example, 1208 is stored as 151 and 1208.
            // UpdateDecodeRamTable works on the divided value.
            if (_receiverCard == null)
            {
                return;
            }
            //旧灯板支持
            _receiverCard.ConstData.DecodeParamCBB.BlankTime = NearestMultipleOfnum(BlankTime, 8) / 8;
            _receiverCard.ConstData.DecodeParamCBB.BlankTimeSend = BlankTime;
        }
        /// <summary>
        /// 更新消隐区行时间
        /// </summary>
        public virtual void UpdateBlankTimeCbb()
        {
            // Reloads the form value from BlankTimeSend. LS9708 chips are skipped.
            if (IsValidhOfLS9708Common(_receiverCard.ConstData.CabinetConstructionInfo.ModuleDecodeChipType))
            {
                return;
            }
            if (_receiverCard != null)
            {
                // Assigns the backing field, not the property, so loading does no rounding, no
                // saving, no RAM table rebuild and no change message.
                _blankTime = _receiverCard.ConstData.DecodeParamCBB.BlankTimeSend;
                RaisePropertyChanged("BlankTime");
            }
        }
        /// <summary>
        /// 求最接近的num的倍数
        /// </summary>
        /// <param name="value"></param>
        /// <param name="num"></param>
        /// <returns>int</returns>
        private static int NearestMultipleOfnum(int value, int num)
        {
            // A zero or negative step is treated as 1, which returns the value unchanged.
            if (num <= 0)
            {
                num = 1;
            }
            // Rounds up, not to the nearest: (1203, 8) has remainder 3 and gives 1208, while 1200
            // stays 1200.
            var remainder = value % num;
            if (remainder == 0) return value;
            return value + (num - remainder);
        }
        private int _blankTime = 1200;
        /// <summary>
        /// 消隐区行时间-1~2400寄存器0x1EC~0x1FA;寄存器地址[31:16]、[25:16][16:16][47:16]、[31:16][31:28] 用来配置消隐区时间具体为：DecodeRamTableB中去掉最后16个
        /// </summary>
        public virtual int BlankTime
        {
            get
            {
                return _blankTime;
            }
            set
            {
                // The comparison uses the raw entry. Entering 1201 while 1208 is stored does not
                // return early; it rounds to 1208 and runs the whole chain again.
                if (_blankTime == value)
                    return;
                // Rounds up to a multiple of 8: 1201 becomes 1208 and 1200 stays 1200.
                _blankTime = (int)Math.Ceiling(value / 8.0) * 8;
                NovaNumberField RowCtrlEndCbb = ExpandHelper.FindFrequencyControl("RowCtrlEndCbb", FreqyencyGroupEnum.DLAParams) as NovaNumberField;
                NovaNumberField RowChangPointEndLabCbb = ExpandHelper.FindFrequencyControl("RowChangPointEndLabCbb", FreqyencyGroupEnum.DLAParams) as NovaNumberField;
                if (RowCtrlEndCbb != null)
                {
                    // Keeps the CBB points below the blank time, floored at 0. For 1208,
                    // RowCtrlEndCbb may reach 1200 and RowChangPointEndLabCbb 1192.
                    NovaNumFiledControlOperation.SetControlMaxValue(RowCtrlEndCbb, _blankTime - 8 >= 0 ? _blankTime - 8 : 0);
                }
                if (RowChangPointEndLabCbb != null)
                {
                    NovaNumFiledControlOperation.SetControlMaxValue(RowChangPointEndLabCbb, _blankTime - 16 >= 0 ? _blankTime - 16 : 0);
                }
                RaisePropertyChanged("BlankTime");
                //保存数据到ReceiverCard
                SaveBlankTimeCbb();
                // The save must come before the RAM table rebuild, because UpdateDecodeRamTable
                // reads the divided values from DecodeParamCBB, not the form properties.
                UpdateDecodeRamTable();
                //刷新寄存器
                UpdateCapability();
                UpdateDecodeControlText();
                // In multi-frequency decode mode the change message is not sent from here.
                if (!ConstFunctionList.Instance.IsMutiFreDecodeParam)
                {
                    CapParamChangeComplete(ReceiverParamEnum.BlankTime, MessengerToken.Other);
                }
            }
        }

        /// <summary>
        /// 保存RowCtrlEndCbb
        /// </summary>
        private void SaveRowCtrlEndCbb()
        {
            // Same dual storage as SaveBlankTimeCbb: 808 is stored as 101 in RowCtrlEnd and as 808
            // in RowCtrlEndSend.
            if (_receiverCard == null)
            {
                return;
            }
            //旧灯板支持
            _receiverCard.ConstData.DecodeParamCBB.RowCtrlEnd = NearestMultipleOfnum(RowCtrlEndCbb, 8) / 8;
            _receiverCard.ConstData.DecodeParamCBB.RowCtrlEndSend = RowCtrlEndCbb;
        }
        /// <summary>
        /// 更新RowCtrlEnd
        /// </summary>
        public virtual void UpdateRowCtrlEndCbb()
        {
            // Loads from the Send copy into the backing field, bypassing the setter's rounding,
            // saving and rebuild, as UpdateBlankTimeCbb does.
            if (IsValidhOfLS9708Common(_receiverCard.ConstData.CabinetConstructionInfo.ModuleDecodeChipType))
            {
                return;
            }
            if (_receiverCard != null)
            {
                rowCtrlEndCbb = _receiverCard.ConstData.DecodeParamCBB.RowCtrlEndSend;
                RaisePropertyChanged("RowCtrlEndCbb");
            }
        }
        private int rowCtrlEndCbb = 800;
        /// <summary>
        ///行控制终点-0~2400寄存器0x1E1~0x1EB;寄存器地址 [1:8] 用来配置Ramtable的前半段中的RowCtrl_end_  
        /// </summary>
        public virtual int RowCtrlEndCbb
        {
            get
            {
                return rowCtrlEndCbb;
            }
            set
            {
                if (rowCtrlEndCbb == value)
                    return;
                // Rounded up to a multiple of 8: 805 becomes 808.
                rowCtrlEndCbb = (int)Math.Ceiling(value / 8.0) * 8;
                if (value <= rowCtrlEndCbb)
                {
                    NovaNumberField RowChangPointEndLabCbb = ExpandHelper.FindFrequencyControl("RowChangPointEndLabCbb", FreqyencyGroupEnum.DLAParams) as NovaNumberField;
                    if (RowChangPointEndLabCbb != null)
                    {
                        // RowChangPointEndLabCbb is held 8 below RowCtrlEndCbb, floored at 0. A
                        // stored 808 allows it up to 800.
                        NovaNumFiledControlOperation.SetControlMaxValue(RowChangPointEndLabCbb, rowCtrlEndCbb - 8 >= 0 ? rowCtrlEndCbb - 8 : 0);
                    }
                }
                RaisePropertyChanged("RowCtrlEndCbb");
                //保存数据到ReceiverCard
                SaveRowCtrlEndCbb();
                UpdateDecodeRamTable();
                //刷新寄存器
                UpdateCapability();
                UpdateDecodeControlText();
                if (!ConstFunctionList.Instance.IsMutiFreDecodeParam)
                {
                    CapParamChangeComplete(ReceiverParamEnum.RowCtrlEnd, MessengerToken.Other);
                }
            }
        }
        /// <summary>
        /// 保存rowChangPointEndLabCbb
        /// </summary>
        private void SaveRowChangPointEndLabCbb()
        {
            // Writes the value divided by 8 and rounded up, and the raw value in the Send field.
            // 240 gives 30 and 240.
            if (_receiverCard == null)
            {
                return;
            }
            //旧灯板支持
            _receiverCard.ConstData.DecodeParamCBB.RowChangPointEndLabCbb = NearestMultipleOfnum(RowChangPointEndLabCbb, 8) / 8;
            _receiverCard.ConstData.DecodeParamCBB.RowChangPointEndLabCbbSend = RowChangPointEndLabCbb;
        }


        /// <summary>
        /// 更新RowChangPointEndLabCbb
        /// </summary>
        public virtual void UpdateRowChangPointEndLabCbb()
        {
            // Reloads from RowChangPointEndLabCbbSend straight into the backing field, so no
            // rebuild or message follows.
            if (IsValidhOfLS9708Common(_receiverCard.ConstData.CabinetConstructionInfo.ModuleDecodeChipType))
            {
                return;
            }
            if (_receiverCard != null)
            {
                _rowChangPointLabCbb = _receiverCard.ConstData.DecodeParamCBB.RowChangPointEndLabCbbSend;
                RaisePropertyChanged("RowChangPointEndLabCbb");
            }
        }
        private int _rowChangPointLabCbb = 240;
        /// <summary>
        /// 行变点 -- 寄存器0x1E3/0x1E6/0x1E9;寄存器地址 [2:8]  用来配置Ramtable的后半段中的RowChangPoint
        /// </summary>
        public virtual int RowChangPointEndLabCbb
        {
            get
            {
                return _rowChangPointLabCbb;
            }
            set
            {
                if (_rowChangPointLabCbb == value)
                    return;
                // Rounded up to a multiple of 8 before the range check; 233 becomes 240.
                _rowChangPointLabCbb = (int)Math.Ceiling(value / 8.0) * 8;
                // An entry at or above RowCtrlEndCbb only lowers this field's own maximum. With
                // RowCtrlEndCbb 800 and an entry of 810, the maximum becomes 792 while 816 is
                // still stored and saved.
                if (value >= rowCtrlEndCbb)
                {
                    NovaNumberField RowChangPointEndLabCbb = ExpandHelper.FindFrequencyControl("RowChangPointEndLabCbb", FreqyencyGroupEnum.DLAParams) as NovaNumberField;
                    if (RowChangPointEndLabCbb != null)
                    {
                        NovaNumFiledControlOperation.SetControlMaxValue(RowChangPointEndLabCbb, rowCtrlEndCbb - 8 >= 0 ? rowCtrlEndCbb - 8 : 0);
                    }
                }
                RaisePropertyChanged("RowChangPointEndLabCbb");
                //保存数据到ReceiverCard
                SaveRowChangPointEndLabCbb();
                UpdateDecodeRamTable();
                //刷新寄存器
                UpdateCapability();
                UpdateDecodeControlText();
                if (!ConstFunctionList.Instance.IsMutiFreDecodeParam)
                {
                    CapParamChangeComplete(ReceiverParamEnum.RowChangPointEnd, MessengerToken.Other);
                }
            }
        }
        /// <summary>
        /// 保存BalnkStartTimecbb
        /// </summary>
        private void SaveBalnkStartTimecbb()
        {
            // Stores the divided and the raw start time, as the other CBB saves do. The default 64
            // gives 8 and 64.
            if (_receiverCard == null)
            {
                return;
            }
            //旧灯板支持
            _receiverCard.ConstData.DecodeParamCBB.BalnkStartTimecbb = NearestMultipleOfnum(BalnkStartTimecbb, 8) / 8;
            _receiverCard.ConstData.DecodeParamCBB.BalnkStartTimecbbSend = BalnkStartTimecbb;
        }
        /// <summary>
        /// 更新BalnkStartTimecbb
        /// </summary>
        public virtual void UpdateBalnkStartTimecbb()
        {
            if (IsValidhOfLS9708Common(_receiverCard.ConstData.CabinetConstructionInfo.ModuleDecodeChipType))
            {
                return;
            }
            if (_receiverCard != null)
            {
               // Unlike the other CBB loaders, this one goes through the property. Loading
               // therefore also saves, rebuilds the RAM table, recalculates and may send the
               // change message.
               BalnkStartTimecbb = _receiverCard.ConstData.DecodeParamCBB.BalnkStartTimecbbSend;
            }
        }
        private int _balnkStartTimecbb = 64;
        /// <summary>
        /// 消隐区起始控制点-0~120寄存器0x1CE~0x1E0;寄存器地址[19:8] 用来配置Ramtable的后半段中的BalnkStartTime.MIN是120
        /// </summary>
        public int BalnkStartTimecbb
        {
            get
            {
                return _balnkStartTimecbb;
            }
            set
            {
                if (_balnkStartTimecbb == value)
                    return;
                // Rounded up to a multiple of 8; 60 becomes 64.
                _balnkStartTimecbb = (int)Math.Ceiling(value / 8.0) * 8;
                // A start time at or above RowChangPointEndLabCbb caps RowCtrlEndCbb one below
                // RowChangPointEndLabCbb, floored at 0.
                if (value >= RowChangPointEndLabCbb)
                {
                    NovaNumberField CbbRowCtrlEnd = ExpandHelper.FindFrequencyControl("RowCtrlEndCbb", FreqyencyGroupEnum.DLAParams) as NovaNumberField;
                    if (CbbRowCtrlEnd != null)
                    {
                        NovaNumFiledControlOperation.SetControlMaxValue(CbbRowCtrlEnd, RowChangPointEndLabCbb - 1 >= 0 ? RowChangPointEndLabCbb - 1 : 0);
                    }
                }
                RaisePropertyChanged("BalnkStartTimecbb");
                //保存数据到ReceiverCard
                SaveBalnkStartTimecbb();
                UpdateDecodeRamTable();
                //刷新寄存器
                UpdateCapability();
                UpdateDecodeControlText();
                if (!ConstFunctionList.Instance.IsMutiFreDecodeParam)
                {
                    CapParamChangeComplete(ReceiverParamEnum.BalnkStartTime, MessengerToken.Other);
                }
            }
        }
        /// <summary>
        /// 销毁消息监听
        /// </summary>
        public void ClearReference()
        {
            // Removes the scan clock subscription made in the constructor, so this instance stops
            // recalculating on MessageCaspTime messages.
            Messenger.Default.Unregister<float>(this, MessengerToken.MessageCaspTime, RegisterUpdateCapability);
        }

        protected Chip_CapabilityBase()
        {
            // Each instance subscribes to float messages under MessageCaspTime. The float is
            // passed on as vsfreq.
            Messenger.Default.Register<float>(this, MessengerToken.MessageCaspTime, RegisterUpdateCapability);
        }

        ~Chip_CapabilityBase()
        {
            // The finalizer repeats the unsubscribe. Any exception is only logged, because
            // throwing from a finalizer would end the process.
            try
            {
                Messenger.Default.Unregister<float>(this, MessengerToken.MessageCaspTime, RegisterUpdateCapability);
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(new MsgInfo()
                {
                    Caption = "~Chip_CapabilityBase",
                    Content = $"ex={e.Message}",
                    ErrLevel = ErrLevel.Error
                });
            }
        }

        /// <summary>
        /// 接收卡实例
        /// </summary>
        protected ReceiverCard _receiverCard = CommonConstValue.Instance.ReceiverCardInstance;

        //显示模组Device个数字典
        protected Dictionary<int, uint> ev = new Dictionary<int, uint>
        {
            { 24, 0 },
            { 25, 10240 },
            { 30, 20480 },
            { 48, 30720 },
            { 50, 40960 },
            { 60, 51200 },
            { 72, 61440 },
            { 75, 71680 },
            { 100, 81920 },
            { 120, 92160 },
            { 144, 102400 },
            { 240, 112640 }
        };

        /// <summary>
        /// 注册能力消息，待Frequency控件发送含有扫描时钟信息消息时触发。
        /// </summary>
        /// <param name="vsfreq"></param>
        public virtual void RegisterUpdateCapability(float vsfreq = -1)
        {
            // Leaves early while the cabinet construction info or its module list is missing, and
            // while chip parameters are being calculated.
            if (_receiverCard.ConstData.CabinetConstructionInfo is null || _receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos is null)
            {
                return;
            }
            if (CommonConstValue.Instance.IsCaculateChipParam)
                return;
            // Registers are copied into the card before recalculating, so UpdateCapability sees
            // the selected frequency's register values.
            SyncRegisterData();
            UpdateCapability(vsfreq);
        }

        /// <summary>
        /// 同步芯片寄存器数据到接收卡
        /// </summary>
        public virtual void SyncRegisterData()
        {
            try
            {
                // Everything below runs inside the try, so a bad index into ChipList or Register
                // is logged rather than thrown.
                if (_receiverCard == null || _receiverCard.ChipList == null)
                {
                    return;
                }
                // Uses the chip model at SelectChipModelIndex; a model that is not IChipCommon is
                // skipped.
                var oneChip = _receiverCard.ChipList[_receiverCard.SelectChipModelIndex] as IChipCommon;
                if (oneChip == null)
                {
                    return;
                }
                int selectIndex = oneChip.SelectIndex;
                // The register set comes from the chip's selected frequency index.
                if (oneChip.Register[selectIndex].Registers != null && oneChip.Register[selectIndex].Registers.Count > 0)
                {
                    // Copies only as many entries as both sides hold. With 20 chip registers and
                    // 16 card groups, the first 16 are copied and the rest are ignored.
                    int count = Math.Min(oneChip.Register[selectIndex].Registers.Count, _receiverCard.ConstData.ChipRegisterGroups.Length);
                    for (int i = 0; i < count; i++)
                    {
                        _receiverCard.ConstData.ChipRegisterGroups[i].Red = oneChip.Register[selectIndex].Registers[i].R;
                        _receiverCard.ConstData.ChipRegisterGroups[i].Green = oneChip.Register[selectIndex].Registers[i].G;
                        _receiverCard.ConstData.ChipRegisterGroups[i].Blue = oneChip.Register[selectIndex].Registers[i].B;
                        _receiverCard.ConstData.ChipRegisterGroups[i].VRed = oneChip.Register[selectIndex].Registers[i].V;
                    }
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(new MsgInfo()
                {
                    Caption = "Chip_CapabilityBase=>SyncRegisterData()",
                    Content = $"ex={e.Message}",
                    ErrLevel = ErrLevel.Error
                });
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="chipTemp"></param>
        /// <param name="regs"></param>
        /// <param name="frequencyModel"></param>
        /// <param name="isFirst"></param>
        public virtual void Init(object chipTemp, List<Register> regs, AddFrequencyModel frequencyModel, bool isFirst = true)
        {
            // In the base class, only the first call loads the card values into the form; the
            // chip, register and frequency arguments are not used here.
            if (isFirst)
            {
                UpdateReceiverCardToUIParam();
            }
        }

        /// <summary>
        /// 设置扫描次数寄存器
        /// </summary>
        /// <param name="registers"></param>
        /// <param name="index">分组编号</param>
        /// <param name="startBit"></param>
        /// <param name="endBit"></param>
        public virtual void SetScanCountToRegister(List<Register> registers, ushort index = 0, byte startBit = 5, byte endBit = 0)
        {
            // A null or empty register list writes nothing.
            if (registers == null || registers.Count < 1)
            {
                return;
            }

            // The scan count is passed as ModuleScanType - 1, so a 16-scan module writes 15 into
            // the chosen bit range.
            byte codeChipScanType = (byte)_receiverCard.ConstData.CabinetConstructionInfo.ModuleScanType;

            WriteRegisterHelper.SaveRegister(_receiverCard, registers, RGBType.Scan, index, startBit, endBit, (ushort)(codeChipScanType - 1));

        }

        /// <summary>
        /// 更新解码参数寄存器值范围
        /// </summary>
        public virtual void UpdateDecodeParamRange()
        {
            // Sets the maximum of every point field from the current property values. CtrEndPoint
            // is capped at RowBlankingTime - 1, and RowChangPoint at CtrEndPoint - 1.
            NovaNumberField CtrEndPoint = ExpandHelper.FindFrequencyControl("CtrEndPoint", FreqyencyGroupEnum.DLAParams) as NovaNumberField;
            NovaNumberField RowChangPoint = ExpandHelper.FindFrequencyControl("RowChangPoint", FreqyencyGroupEnum.DLAParams) as NovaNumberField;
            if (CtrEndPoint != null)
            {
                NovaNumFiledControlOperation.SetControlMaxValue(CtrEndPoint, RowBlankingTime - 1);
            }
            if (RowChangPoint != null)
            {
                NovaNumFiledControlOperation.SetControlMaxValue(RowChangPoint, this.CtrEndPoint - 1);
            }

            NovaNumberField RowCtrlEndCbb = ExpandHelper.FindFrequencyControl("RowCtrlEndCbb", FreqyencyGroupEnum.DLAParams) as NovaNumberField;
            NovaNumberField RowChangPointEndLabCbb = ExpandHelper.FindFrequencyControl("RowChangPointEndLabCbb", FreqyencyGroupEnum.DLAParams) as NovaNumberField;
            // Here the CBB caps are one below the parent value, not the 8 or 16 used in the
            // setters: BlankTime 1200 allows RowCtrlEndCbb up to 1199.
            if (RowCtrlEndCbb != null)
            {
                NovaNumFiledControlOperation.SetControlMaxValue(RowCtrlEndCbb, BlankTime - 1);
            }
            if (RowChangPointEndLabCbb != null)
            {
                NovaNumFiledControlOperation.SetControlMaxValue(RowChangPointEndLabCbb, this.RowCtrlEndCbb - 1);
            }
        }

        /// <summary>
        /// 设置参数状态
        /// </summary>
        public virtual void SetParamStatus()
        {
            // Order matters: the plain visibility flags are applied first, the chip-specific rules
            // then override them, and the derived hook runs last.
            SetDecodeParamVisibility();
            SetSpecialDecodeVisibility();
            SetControlStatus();
        }
        /// <summary>
        /// Empty hook for derived chips to adjust control enabled or visible state after visibility
        /// is set.
        /// </summary>
        public virtual void SetControlStatus() { }
        /// <summary>
        /// 更新能力集
        /// </summary>
        /// <param name="vsfreq"></param>
        public virtual void UpdateCapability(float vsfreq = -1) { }

        /// <summary>
        /// 设置解码参数可见性
        /// </summary>
        private void SetDecodeParamVisibility()
        {
            // Applies the three public visibility flags to the older decode fields; a field that
            // is not found is skipped.
            NovaNumberField CtrEndPoint = ExpandHelper.FindFrequencyControl("CtrEndPoint", FreqyencyGroupEnum.DLAParams) as NovaNumberField;
            NovaNumberField RowChangPoint = ExpandHelper.FindFrequencyControl("RowChangPoint", FreqyencyGroupEnum.DLAParams) as NovaNumberField;
            NovaNumberField RowBlankingTime = ExpandHelper.FindFrequencyControl("RowBlankingTime", FreqyencyGroupEnum.DLAParams) as NovaNumberField;
            if (CtrEndPoint != null)
            {
                CtrEndPoint.Visibility = CtrEndPointVisibility ? Visibility.Visible : Visibility.Collapsed;
            }
            if (RowChangPoint != null)
            {
                RowChangPoint.Visibility = RowChangPointVisibility ? Visibility.Visible : Visibility.Collapsed;
            }
            if (RowBlankingTime != null)
            {
                RowBlankingTime.Visibility = RowBlankingTimeVisibility ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        /// <summary>
        /// 设置特殊解码参数可见性
        /// </summary>
        public void SetSpecialDecodeVisibility()
        {

            // Driver chip properties are needed below to decide whether a decode chip code of 0
            // still uses the CBB fields.
            var chipBaseProp = NormalSingleton<ChipManager>.Instance.GetChipBaseProp((ModuleChipType)_receiverCard.ConstData.CabinetConstructionInfo.ModuleDriverChipType);
            ///旧驱动芯片beta版和decode时钟参数与新驱动芯片（Blanking，stas）有看冲突
            if (IsValidhOfLS9708Common(_receiverCard.ConstData.CabinetConstructionInfo.ModuleDecodeChipType))
            {
                // LS9708 decode chips replace the two point fields with BlankFinetuning; every
                // other chip hides BlankFinetuning.
                NovaNumberField CtrEndPoint = ExpandHelper.FindFrequencyControl("CtrEndPoint", FreqyencyGroupEnum.DLAParams) as NovaNumberField;
                NovaNumberField RowChangPoint = ExpandHelper.FindFrequencyControl("RowChangPoint", FreqyencyGroupEnum.DLAParams) as NovaNumberField;
                if (CtrEndPoint != null)
                {
                    CtrEndPoint.Visibility = Visibility.Collapsed;
                }
                if (RowChangPoint != null)
                {
                    RowChangPoint.Visibility = Visibility.Collapsed;
                }

                NovaNumberField BlankFinetuning = ExpandHelper.FindFrequencyControl("BlankFinetuning", FreqyencyGroupEnum.DLAParams) as NovaNumberField;
                if (BlankFinetuning != null)
                {
                    BlankFinetuning.Visibility = Visibility.Visible;
                }
            }
            else
            {
                NovaNumberField BlankFinetuning = ExpandHelper.FindFrequencyControl("BlankFinetuning", FreqyencyGroupEnum.DLAParams) as NovaNumberField;
                if (BlankFinetuning != null)
                {
                    BlankFinetuning.Visibility = Visibility.Collapsed;
                }
            }



            // Looks up the decode chip entry by the cabinet's decode chip code. Without a match,
            // the method stops and BalnkStartTimecbb keeps its current visibility.
            var dllChip = ArrayChipMarker.Instance.GetDecodeChipInfo().FirstOrDefault(marker => marker.ChipCode == _receiverCard.ConstData.CabinetConstructionInfo.ModuleDecodeChipType);
            if (dllChip == null)
                return;

            // CBB decoding applies when the chip is marked CBB, or when the driver supports CBB
            // and no decode chip is set (code 0). In that case the older fields are hidden;
            // otherwise the CBB fields are.
            if ((dllChip.IsDecodeTypeCbb || (chipBaseProp.SupportCbb && dllChip.ChipCode == 0)))
            {
                NovaNumberField CtrEndPoint = ExpandHelper.FindFrequencyControl("CtrEndPoint", FreqyencyGroupEnum.DLAParams) as NovaNumberField;
                NovaNumberField RowChangPoint = ExpandHelper.FindFrequencyControl("RowChangPoint", FreqyencyGroupEnum.DLAParams) as NovaNumberField;
                NovaNumberField RowBlankingTime = ExpandHelper.FindFrequencyControl("RowBlankingTime", FreqyencyGroupEnum.DLAParams) as NovaNumberField;

                if (CtrEndPoint != null)
                {
                    // Clearing the flag keeps the field hidden on later SetDecodeParamVisibility
                    // calls. Nothing in this class sets these flags back to true.
                    CtrEndPointVisibility = false;
                    CtrEndPoint.Visibility = Visibility.Collapsed;
                }
                if (RowChangPoint != null)
                {
                    RowChangPointVisibility = false;
                    RowChangPoint.Visibility = Visibility.Collapsed;
                }
                if (RowBlankingTime != null)
                {
                    RowBlankingTimeVisibility = false;
                    RowBlankingTime.Visibility = Visibility.Collapsed;
                }
            }
            else
            {
                NovaNumberField BlankTime = ExpandHelper.FindFrequencyControl("BlankTime", FreqyencyGroupEnum.DLAParams) as NovaNumberField;
                NovaNumberField RowChangPointEndLabCbb = ExpandHelper.FindFrequencyControl("RowChangPointEndLabCbb", FreqyencyGroupEnum.DLAParams) as NovaNumberField;
                NovaNumberField RowCtrlEndCbb = ExpandHelper.FindFrequencyControl("RowCtrlEndCbb", FreqyencyGroupEnum.DLAParams) as NovaNumberField;
                if (BlankTime != null)
                {
                    BlankTime.Visibility = Visibility.Collapsed;
                }
                if (RowChangPointEndLabCbb != null)
                {
                    RowChangPointEndLabCbb.Visibility = Visibility.Collapsed;
                }
                if (RowCtrlEndCbb != null)
                {
                    RowCtrlEndCbb.Visibility = Visibility.Collapsed;
                }
            }
            NovaNumberField BalnkStartTimecbb = ExpandHelper.FindFrequencyControl("BalnkStartTimecbb", FreqyencyGroupEnum.DLAParams) as NovaNumberField;
            if (BalnkStartTimecbb != null)
            {
                // The blanking start field is shown only when the decode chip type string is
                // exactly RT5958.
                BalnkStartTimecbb.Visibility = dllChip.DecodeChipType == "RT5958" ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        /// <summary>
        /// 更新行空白时间
        /// </summary>
        public virtual void UpdateRowBlankingTime()
        {
            if (_receiverCard != null)
            {
                // Loads through the property, so this also saves the value back, resets the point
                // limits and recalculates.
                RowBlankingTime = (int)_receiverCard.ConstData.CapabilityParam.BlankUintNumPerScan;
            }
        }

        /// <summary>
        /// 更新ctrl_end
        /// </summary>
        public virtual void UpdateCtrEndPoint()
        {
            // LS9708 chips skip loading the point values; they are also never saved for those
            // chips.
            if (IsValidhOfLS9708Common(_receiverCard.ConstData.CabinetConstructionInfo.ModuleDecodeChipType))
            {
                return;
            }
            if (_receiverCard != null)
            {
                CtrEndPoint = (int)_receiverCard.ConstData.CapabilityParam.CtrlEndPoint;
            }
        }

        /// <summary>
        /// 更新ChangePoint
        /// </summary>
        public virtual void UpdateRowChangPoint()
        {
            if (IsValidhOfLS9708Common(_receiverCard.ConstData.CabinetConstructionInfo.ModuleDecodeChipType))
            {
                return;
            }
            if (_receiverCard != null)
            {
                RowChangPoint = (int)_receiverCard.ConstData.CapabilityParam.RowChangePoint;
            }
        }

        /// <summary>
        /// 更新BlankFinetuning
        /// </summary>
        private void UpdateBlankFinetuning()
        {
            // Only LS9708 chips load BlankFinetuning, matching SaveBlankFinetuning.
            if (_receiverCard != null)
            {
                if (IsValidhOfLS9708Common(_receiverCard.ConstData.CabinetConstructionInfo.ModuleDecodeChipType))
                {
                    BlankFinetuning = _receiverCard.ConstData.CapabilityParam.BlankFinetuning;
                }
            }
        }

        /// <summary>
        /// 保存界面参数值到接收卡常量类
        /// </summary>
        public virtual void SaveUIParamToReceiverCard()
        {
            // Pushes the older parameters first; the LS9708 rules in each save decide which of the
            // four actually write.
            SaveRowBlankingTime();
            SaveCtrEndPoint();
            SaveRowChangPoint();
            SaveBlankFinetuning();

            // The CBB values are written in both their divided and raw forms, as each CBB save
            // does.
            SaveBlankTimeCbb();
            SaveRowChangPointEndLabCbb();
            SaveRowCtrlEndCbb();
        }
        /// <summary>
        /// 更新接收度卡常量类里面的数据到界面控件
        /// </summary>
        public virtual void UpdateReceiverCardToUIParam()
        {
            // Loading order matters: RowBlankingTime comes first so the CtrEndPoint and
            // RowChangPoint limits are set from it before those values arrive.
            UpdateRowBlankingTime();
            UpdateCtrEndPoint();
            UpdateRowChangPoint();
            UpdateBlankFinetuning();

            // The CBB loaders write backing fields, so the RAM table is rebuilt once at the end
            // instead of after each value. UpdateBalnkStartTimecbb still rebuilds through its
            // setter.
            UpdateBlankTimeCbb();
            UpdateRowChangPointEndLabCbb();
            UpdateRowCtrlEndCbb();
            UpdateBalnkStartTimecbb();
            UpdateDecodeRamTable();
        }

        /// <summary>
        /// 帧头数据
        /// </summary>
        /// <returns></returns>
        public virtual byte[] HeadToArray(int index)
        {
            // With no usable selected chip model, a 16-byte all-zero header is returned.
            if (!(_receiverCard.ChipList != null
                &&
                _receiverCard.ChipList.Count != 0
                &&
                _receiverCard.ChipList[_receiverCard.SelectChipModelIndex] != null
                &&
                _receiverCard.ChipList[_receiverCard.SelectChipModelIndex] is IChipCommon))
            {
                return new byte[16];
            }
            var chip = (_receiverCard.ChipList[_receiverCard.SelectChipModelIndex] as IChipCommon);
            var result = new byte[16];
            // The whole hertz go into byte 0 and, above 255, byte 4; the hundredths go into byte
            // 1.
            int scanFrequency = (int)Math.Truncate(chip.FrequencyDefaults[index].FixedValue);
            // Example: 59.94 gives 59 in byte 0, 94 in byte 1 and 0 in byte 4. 300.5 gives 44 in
            // byte 0 (300 & 0xFF), 50 in byte 1 and 1 in byte 4.
            int scanFrequencyFloat = (int)Math.Round((chip.FrequencyDefaults[index].FixedValue - Math.Truncate(chip.FrequencyDefaults[index].FixedValue)) * 100);
            result[0] = (byte)scanFrequency;//扫描频率整数位
            result[1] = (byte)scanFrequencyFloat;//扫描频率小数位
            result[2] = 0x55;
            result[3] = 0xAA;
            result[4] = (byte)(scanFrequency >> 8);
            return result;

        }

        /// <summary>
        /// 帧头数据
        /// </summary>
        /// <returns></returns>
        public virtual byte[] CbbHeadToArrayOf3_1(int index)
        {
            // With no usable selected chip model, an 8-byte all-zero header is returned.
            if (!(_receiverCard.ChipList != null
                &&
                _receiverCard.ChipList.Count != 0
                &&
                _receiverCard.ChipList[_receiverCard.SelectChipModelIndex] != null
                &&
                _receiverCard.ChipList[_receiverCard.SelectChipModelIndex] is IChipCommon))
            {
                return new byte[8];
            }
            var chip = (_receiverCard.ChipList[_receiverCard.SelectChipModelIndex] as IChipCommon);
            var result = new byte[8];
            // Both helpers fall back to 60 when the index is out of range, so a bad index still
            // yields a valid header.
            int fremin = GetOneFrequencyMin(index, chip.FrequencyDefaults);
            int fremax = GetOneFrequencyMax(index, chip.FrequencyDefaults);
            // 计算数值时 需要除8  计算出的数值相当于发送端的 100MHz

            int valuemin = 1000000000 / fremin / 8;
            // The lowest frequency gives the largest count, which is why the minimum-frequency
            // value fills the maximum bytes. At 60 this gives 1000000000 / 60 / 8 = 2083333 =
            // 0x1FCA05, stored as 0x05, 0xCA, 0x1F.
            int valueMax = 1000000000 / fremax / 8;
            result[0] = 0x06;
            result[1] = (byte)(valuemin & 0x000000ff);//Blank_time_line 最大值
            result[2] = (byte)((valuemin & 0x0000ff00) >> 8);//Blank_time_line 最大值---高8位
            result[3] = (byte)((valuemin & 0x00ff0000) >> 16);//Blank_time_line 最大值---高8位
            result[4] = (byte)(valueMax & 0x000000ff);//Blank_time_line 最小值
            result[5] = (byte)((valueMax & 0x0000ff00) >> 8);//Blank_time_line 最小值--高8位
            result[6] = (byte)((valueMax & 0x00ff0000) >> 16);//Blank_time_line 最小值--高8位
            // Only bit 0 of byte 7 is set, from the multi-frequency decode flag; the other bits
            // stay 0.
            result[7] = ByteOperation.SetBitsValue(result[7], 0, 0, ConstFunctionList.Instance.IsMutiFreDecodeParam ? (byte)1 : (byte)0);
            return result;
        }

        /// <summary>
        /// 获取单帧频的最大值
        /// </summary>
        /// <param name="childIndex"></param>
        /// <param name="FrequencyDefaults"></param>
        /// <returns></returns>
        public static int GetOneFrequencyMax(int childIndex, List<AddFrequencyModel> FrequencyDefaults)
        {
            // Returns 60 for a negative index, a null list or an index past the end.
            if (!(childIndex >= 0 && FrequencyDefaults != null) || childIndex > FrequencyDefaults.Count - 1)
            {
                return 60;
            }

            // Fixed frequencies return FixedValue, ranges return RangeValueMax; either value is
            // truncated toward zero by the int cast, so 59.94 gives 59.
            return (int)(FrequencyDefaults[childIndex].FrequencyType == FrequencyTypeEnum.Fixed ? FrequencyDefaults[childIndex].FixedValue : FrequencyDefaults[childIndex].RangeValueMax);
        }
        /// <summary>
        /// 获取单帧频的最小值
        /// </summary>
        /// <param name="childIndex"></param>
        /// <param name="FrequencyDefaults"></param>
        /// <returns></returns>
        public static int GetOneFrequencyMin(int childIndex, List<AddFrequencyModel> FrequencyDefaults)
        {
            // Same 60 fallback as GetOneFrequencyMax.
            if (!(childIndex >= 0 && FrequencyDefaults != null) || childIndex > FrequencyDefaults.Count - 1)
            {
                return 60;
            }

            // Ranges return RangeValueMin instead; fixed frequencies return the same truncated
            // FixedValue as the maximum does.
            return (int)(FrequencyDefaults[childIndex].FrequencyType == FrequencyTypeEnum.Fixed ? FrequencyDefaults[childIndex].FixedValue : FrequencyDefaults[childIndex].RangeValueMin);
        }
        /// <summary>
        /// 获取频率模型
        /// </summary>
        /// <returns></returns>
        public virtual AddFrequencyModel GetFrequencyModel()
        {
            // Returns the frequency entry at the selected chip model's SelectIndex.
            var oneChip = (_receiverCard.ChipList[_receiverCard.SelectChipModelIndex] as IChipCommon);

            // A negative SelectIndex means no frequency is active, and null is returned.
            int activeFrequencyIndex = oneChip.SelectIndex;

            //寻找活动的扫描频率
            if (activeFrequencyIndex < 0)
            {
                return null;
            }
            return oneChip.FrequencyDefaults[activeFrequencyIndex];
        }



        /// <summary>
        /// 获取指定类型数据包
        /// </summary>
        /// <typeparam name="TSource"></typeparam>
        /// <returns></returns>
        public virtual List<TSource> GetPackages<TSource>()
        {
            // Starts from the image engine packages for the active frequency; a null result is
            // replaced with an empty list so one more package can always be added.
            var list = ImageEngineHelper.GetImageEnginePackage<TSource>(_receiverCard, GetFrequencyModel());
            if (list == null)
            {
                list = new List<TSource>();
            }


            // Only PackageRequest and Block lists get an extra fixed package at the end; any other
            // type is returned as the helper built it.
            if (typeof(TSource) == typeof(PackageRequest))
            {//集合存储请求数据包
                list.Add((TSource)GetPackage(
                    new PackageRequest()
                    {
                        TagAddr = 0xA0,
                        DataFour = new byte[] { 0x00, },
                        Offset = 0x82,
                        Timeout = 2000,
                        AfterTimeout = 50
                    }));
            }
            else if (typeof(TSource) == typeof(Block))
            {//集合存储Block数据包
                // The Block variant is built through SendPackage.GetBlock with fixed data, address
                // and timing arguments.
                list.Add((TSource)GetPackage(SendPackage.GetBlock(new byte[] { 0x02, }, 0x2000082, 0, 2000, 100)));
            }

            return list;
        }

        /// <summary>
        /// 帧头数据 对应CBB解码
        /// </summary>
        /// <returns></returns>
        public virtual byte[] CbbHeadToArray(float fre)
        {
            var result = new byte[8];
            // The count is 999000000 / fre / 8, truncated. At 60 this is 2081250 = 0x1FC1E2,
            // written low byte first as 0xE2, 0xC1, 0x1F.
            int time = (int)(999000000f / fre / 8);
            result[0] = (byte)(time & 0xff);//最大值--低8位
            result[1] = (byte)((time >> 8) & 0xff);//最大值--高8位
            result[2] = (byte)((time >> 16) & 0xff);//最大值--高8位
            result[3] = 0x55;
            result[4] = 0xAA;
            // Byte 5 starts at 0x03; bit 2 then follows FineGrayScale3 and bit 4 follows the
            // multi-frequency decode flag.
            result[5] = 0x03;
            result[5] = ByteOperation.SetBitsValue(result[5], 2, 2, ConstFunctionList.Instance.FineGrayScale3 ? (byte)1 : (byte)0);
            result[5] = ByteOperation.SetBitsValue(result[5], 4, 4, ConstFunctionList.Instance.IsMutiFreDecodeParam ? (byte)1 : (byte)0);
            return result;
        }


        /// <summary>
        /// 获取PackageData
        /// </summary>
        /// <typeparam name="TSource"></typeparam>
        /// <param name="packageRequest"></param>
        /// <returns></returns>
        public object GetPackage<TSource>(TSource packageRequest)
        {
            // Returns the argument itself as object; GetPackages then casts it back to TSource.
            object Value = packageRequest;
            return Value;
        }

        /// <summary>
        /// 芯片寄存器转字节数组
        /// </summary>
        /// <param name="chipRegGroupList"></param>
        /// <returns></returns>
        public byte[] ChipRegValuesToBytes(List<Register> chipRegGroupList)
        {
            // A null or empty list gives null, not an empty array.
            if (chipRegGroupList == null || chipRegGroupList.Count <= 0)
            {
                return null;
            }
            // Each register takes 8 bytes: the low 16 bits of R, G, B and V, each low byte first.
            // R = 0x1234 gives 0x34, 0x12 at the start of its slot.
            byte[] bytes = new byte[chipRegGroupList.Count * 8];
            for (int i = 0; i < chipRegGroupList.Count; i++)
            {
                bytes[8 * i] = (byte)(chipRegGroupList[i].R & 0xFF);
                bytes[8 * i + 1] = (byte)((chipRegGroupList[i].R >> 8) & 0xFF);
                bytes[8 * i + 2] = (byte)(chipRegGroupList[i].G & 0xFF);
                bytes[8 * i + 3] = (byte)((chipRegGroupList[i].G >> 8) & 0xFF);
                bytes[8 * i + 4] = (byte)(chipRegGroupList[i].B & 0xFF);
                bytes[8 * i + 5] = (byte)((chipRegGroupList[i].B >> 8) & 0xFF);
                bytes[8 * i + 6] = (byte)(chipRegGroupList[i].V & 0xFF);
                bytes[8 * i + 7] = (byte)((chipRegGroupList[i].V >> 8) & 0xFF);
            }
            return bytes;
        }

        /// <summary>
        /// 转换为占空比变化率
        /// </summary>
        /// <param name="unitcycle">占空比倒数</param>
        /// <param name="dutycycle">占空比</param>
        /// <returns></returns>
        public static int ChangeDutyChange(int unitcycle, int dutycycle)
        {
            // Rounds the duty cycle to whole units, then scales back to a percentage. unitcycle 8
            // with duty 30: 8 * 30 / 100 = 2.4, rounded to 2, times 12.5 gives 25. Duty 50 gives 4
            // units and 50.
            int dutytemp = (int)Math.Round((double)((unitcycle * dutycycle) / 100.0f));
            float value = 100 / (float)unitcycle;
            return (int)(dutytemp * value);
        }

        /// <summary>
        /// 灰色设置参数后操作
        /// </summary>
        public void CapParamChangeComplete(ReceiverParamEnum paramEnum, MessengerToken token)
        {
            // No change message is sent while the form is being edited or data is being sent.
            if (ConstValue.Instance.IsEditing || CommonConstValue.Instance.IsSending)
                return;
            // Sends the changed parameter enum under the given token to whoever subscribed to it
            // on the default Messenger.
            Messenger.Default.Send(paramEnum, token);
        }

        /// <summary>
        /// 是否为有效的LS9708解码
        /// </summary>
        /// <param name="decodeChipType"></param>
        /// <returns></returns>
        private bool IsValidhOfLS9708Common(int decodeChipType)
        {
            // True only for the LS9708 Black and White decode types; these switch off CtrEndPoint
            // and RowChangPoint and switch on BlankFinetuning.
            if (decodeChipType == (int)DecodeChipType.LS9708Black || decodeChipType == (int)DecodeChipType.LS9708White)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 是否为有效的 LS95X6 NEW解码
        /// </summary>
        /// <param name="decodeChipType"></param>
        /// <returns></returns>
        private bool IsValidhOfLS9708ND(int decodeChipType)
        {
            // Covers both LS95X6ND variants; UpdateDecodeRamTable gives them their own minimum
            // limits.
            if (decodeChipType == (int)DecodeChipType.LS95X6ND || decodeChipType == (int)DecodeChipType.LS95X6ND_27PP)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 是否为有效的LSRT59X2ND 
        /// </summary>
        /// <param name="decodeChipType"></param>
        /// <returns></returns>
        private bool IsValidhOfLSRT59X2ND(int decodeChipType)
        {
            if (decodeChipType == (int)DecodeChipType.LSRT59X2ND)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 是否为有效的 LSD7266ND
        /// </summary>
        /// <param name="decodeChipType"></param>
        /// <returns></returns>
        private bool IsValidhOfLSD7266ND(int decodeChipType)
        {
            if (decodeChipType == (int)DecodeChipType.LSD7266ND)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 是否为有效的 LS2138CSND
        /// </summary>
        /// <param name="decodeChipType"></param>
        /// <returns></returns>
        private bool IsValidhOfLS2138SND(int decodeChipType)
        {
            if (decodeChipType == (int)DecodeChipType.LS2138SND)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Builds the DCLK phase choices from the card's DCLK unit cycle. The current phase is
        /// passed by reference so the helper can correct it.
        /// </summary>
        protected ObservableCollection<int> BuildDclkPhaseItems(global::ChipCommon.Model.KeyAndValue dclkClock, int fallback, ref int currentPhase, string phasePropertyName)
        {
            // A missing card, ConstData or CapabilityParam gives a unit cycle of 0 instead of
            // throwing.
            var dclkUnitCycle = (int)(_receiverCard?.ConstData?.CapabilityParam?.DclkUnitCycle ?? 0);
            // When the helper reports that it changed the phase, the named property is notified so
            // a bound form shows the corrected value.
            var items = DclkPhaseItemHelper.BuildDclkPhaseItems(dclkClock, dclkUnitCycle, fallback, ref currentPhase, out var changed);
            if (changed)
            {
                RaisePropertyChanged(phasePropertyName);
            }
            return items;
        }

        /// <summary>
        /// 更新从驱动透出的解码寄存器值
        /// </summary>
        private void UpdateDecodeControlText()
        {
            // Rewrites each CBB field's text from its Value, so the displayed text matches the
            // value after limits or values change.
            NovaNumberField RowCtrlEndCbb = ExpandHelper.FindFrequencyControl("RowCtrlEndCbb", FreqyencyGroupEnum.DLAParams) as NovaNumberField;
            NovaNumberField RowChangPointEndLabCbb = ExpandHelper.FindFrequencyControl("RowChangPointEndLabCbb", FreqyencyGroupEnum.DLAParams) as NovaNumberField;
            NovaNumberField BlankTime = ExpandHelper.FindFrequencyControl("BlankTime", FreqyencyGroupEnum.DLAParams) as NovaNumberField;
            NovaNumberField BalnkStartTimecbb = ExpandHelper.FindFrequencyControl("BalnkStartTimecbb", FreqyencyGroupEnum.DLAParams) as NovaNumberField;

            if (BlankTime != null)
                BlankTime.Text = BlankTime.Value.ToString();
            if (RowCtrlEndCbb != null)
                RowCtrlEndCbb.Text = RowCtrlEndCbb.Value.ToString();
            if (RowChangPointEndLabCbb != null)
                RowChangPointEndLabCbb.Text = RowChangPointEndLabCbb.Value.ToString();
            if (BalnkStartTimecbb != null)
                BalnkStartTimecbb.Text = BalnkStartTimecbb.Value.ToString();
        }

        /// <summary>
        /// Works on the divided values stored in DecodeParamCBB, not the raw form properties.
        /// </summary>
        public void UpdateDecodeRamTable()
        {
            // The rebuild only runs when the stored values are strictly ordered: BlankTime >
            // RowCtrlEnd > RowChangPointEndLabCbb. Otherwise it returns before any limits are set
            // or the decode chip is refreshed.
            if (_receiverCard.ConstData.DecodeParamCBB.BlankTime <= _receiverCard.ConstData.DecodeParamCBB.RowCtrlEnd
                || _receiverCard.ConstData.DecodeParamCBB.RowCtrlEnd <= _receiverCard.ConstData.DecodeParamCBB.RowChangPointEndLabCbb)
            {
                return;
            }
            bool allMultiples;
            do
            {
                // Each pass first rounds the stored values up to the multiple left by the previous
                // pass. Multiple 2 turns 151 into 152 and 101 into 102.
                _receiverCard.ConstData.DecodeParamCBB.BlankTime = NearestMultipleOfnum(_receiverCard.ConstData.DecodeParamCBB.BlankTime, (int)_receiverCard.ConstData.DecodeParamCBB.TimingTableScanSwitchMultiple);
                _receiverCard.ConstData.DecodeParamCBB.RowChangPointEndLabCbb = NearestMultipleOfnum(_receiverCard.ConstData.DecodeParamCBB.RowChangPointEndLabCbb, (int)_receiverCard.ConstData.DecodeParamCBB.TimingTableScanSwitchMultiple);
                _receiverCard.ConstData.DecodeParamCBB.RowCtrlEnd = NearestMultipleOfnum(_receiverCard.ConstData.DecodeParamCBB.RowCtrlEnd, (int)_receiverCard.ConstData.DecodeParamCBB.TimingTableScanSwitchMultiple);
                _receiverCard.ConstData.DecodeParamCBB.BalnkStartTimecbb = NearestMultipleOfnum(_receiverCard.ConstData.DecodeParamCBB.BalnkStartTimecbb, (int)_receiverCard.ConstData.DecodeParamCBB.TimingTableScanSwitchMultiple);
                // The multiple restarts at 1 for every pass, so the smallest multiple that fits is
                // searched again.
                _receiverCard.ConstData.DecodeParamCBB.TimingTableScanSwitchMultiple = 1;
                char[] ramTableA = new char[0];
                char[] ramTableB = new char[0];

                // The decode chip type of the first module selects the RAM table entry.
                int dcode = (int)_receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[0].DecodeChipType;
                //获取解码RAM表数据
                DecodeRam decodeRam = null;
                // A missing RAM table file or missing chip entry ends the method here, skipping
                // the minimum limits and the decode chip refresh below.
                if (!File.Exists(ApplicationConstants.DecodeRam))
                {
                    return;
                }

                // The JSON file is read and parsed again on every pass of the loop.
                string jsonText = File.ReadAllText(ApplicationConstants.DecodeRam);
                List<DecodeRam> list = JsonConvert.DeserializeObject<List<DecodeRam>>(jsonText);
                // Matches the DecodeRam entry whose ID equals the first module's decode chip type.
                decodeRam = list.Find(item => item.ID == dcode);
                if (decodeRam == null)
                {
                    return;
                }
                //获取RAM表数据
                GetRamtable(decodeRam, ref ramTableA, ref ramTableB);
                // Tables longer than 0x800 counting from ScanSwitchBaseAddr are rebuilt with the
                // multiple raised by one, which divides all timing values by it. After 4, one more
                // step gives 5, which means no multiple fits.
                while (_receiverCard.ConstData.DecodeParamCBB.ScanSwitchBaseAddr + ramTableA.Length + ramTableB.Length > 0x800 && _receiverCard.ConstData.DecodeParamCBB.TimingTableScanSwitchMultiple <= 4)
                {
                    _receiverCard.ConstData.DecodeParamCBB.TimingTableScanSwitchMultiple++;
                    GetRamtable(decodeRam, ref ramTableA, ref ramTableB);
                }
                NovaNumberField CbbBlankTime = ExpandHelper.FindFrequencyControl("BlankTime", FreqyencyGroupEnum.DLAParams) as NovaNumberField;
                NovaNumberField CbbRowChangPointEndLab = ExpandHelper.FindFrequencyControl("RowChangPointEndLabCbb", FreqyencyGroupEnum.DLAParams) as NovaNumberField;
                NovaNumberField CbbRowCtrlEnd = ExpandHelper.FindFrequencyControl("RowCtrlEndCbb", FreqyencyGroupEnum.DLAParams) as NovaNumberField;
                if (CbbBlankTime != null)
                {
                    // A multiple above 4 marks the CBB fields as errors. The row fields are also
                    // marked when their order against their parent fails.
                    CbbBlankTime.IsError = _receiverCard.ConstData.DecodeParamCBB.TimingTableScanSwitchMultiple > 4;
                }
                if (CbbRowChangPointEndLab != null)
                {
                    CbbRowChangPointEndLab.IsError = _receiverCard.ConstData.DecodeParamCBB.TimingTableScanSwitchMultiple > 4 || RowCtrlEndCbb <= RowChangPointEndLabCbb;
                }
                if (CbbRowCtrlEnd != null)
                {
                    CbbRowCtrlEnd.IsError = _receiverCard.ConstData.DecodeParamCBB.TimingTableScanSwitchMultiple > 4 || BlankTime <= RowCtrlEndCbb;
                }
                //溢出则使用最初的解码表
                if (_receiverCard.ConstData.DecodeParamCBB.TimingTableScanSwitchMultiple <= 4)
                {
                    // Tables are stored only when they fit. On overflow the card keeps the tables
                    // it already held, and the rebuilt ones are discarded.
                    _receiverCard.ConstData.DecodeParamCBB.DecodeRamTableA = (char[])ramTableA.Clone();
                    _receiverCard.ConstData.DecodeParamCBB.DecodeRamTableB = (char[])ramTableB.Clone();
                }

                // The loop repeats when any of the three values does not divide evenly by the final
                // multiple. A repeat rounds them up to it and rebuilds. Example with multiple 2:
                // stored values 150, 31 and 101 repeat, while 150, 32 and 102 end the loop.
                allMultiples = _receiverCard.ConstData.DecodeParamCBB.BlankTime % _receiverCard.ConstData.DecodeParamCBB.TimingTableScanSwitchMultiple != 0 ||
                               _receiverCard.ConstData.DecodeParamCBB.RowChangPointEndLabCbb % _receiverCard.ConstData.DecodeParamCBB.TimingTableScanSwitchMultiple != 0 ||
                               _receiverCard.ConstData.DecodeParamCBB.RowCtrlEnd % _receiverCard.ConstData.DecodeParamCBB.TimingTableScanSwitchMultiple != 0;
            } while (allMultiples);
            // After the loop, each supported decode chip type gets fixed minimum offsets; types
            // that match none of the four checks keep their current limits.
            int decodeChipType = (int)_receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[0].DecodeChipType;
            //限制Ramtable参数范围
            if (IsValidhOfLS9708ND(decodeChipType))
            {
                NovaNumberField CbbRowChangPointEndLab = ExpandHelper.FindFrequencyControl("RowChangPointEndLabCbb", FreqyencyGroupEnum.DLAParams) as NovaNumberField;
                if (CbbRowChangPointEndLab != null)
                {
                    // For LS95X6ND decode types: RowChangPointEndLabCbb must be at least 185,
                    // RowCtrlEndCbb at least 49 above it, and BlankTime at least 161 above
                    // RowCtrlEndCbb.
                    NovaNumFiledControlOperation.SetControlMinValue(CbbRowChangPointEndLab, 185);
                }
                NovaNumberField CbbRowCtrlEnd = ExpandHelper.FindFrequencyControl("RowCtrlEndCbb", FreqyencyGroupEnum.DLAParams) as NovaNumberField;
                if (CbbRowCtrlEnd != null)
                {
                    // These limits use the raw form values, not the divided card values. With the
                    // default RowChangPointEndLabCbb of 240, RowCtrlEndCbb must reach 289.
                    NovaNumFiledControlOperation.SetControlMinValue(CbbRowCtrlEnd, 48 + _rowChangPointLabCbb + 1);
                }
                NovaNumberField CbbBlankTime = ExpandHelper.FindFrequencyControl("BlankTime", FreqyencyGroupEnum.DLAParams) as NovaNumberField;
                if (CbbBlankTime != null)
                {
                    // With the default RowCtrlEndCbb of 800, BlankTime must be at least 961.
                    NovaNumFiledControlOperation.SetControlMinValue(CbbBlankTime, rowCtrlEndCbb + 160 + 1);
                }
            }
            if (IsValidhOfLSRT59X2ND(decodeChipType))
            {
                NovaNumberField CbbRowChangPointEndLab = ExpandHelper.FindFrequencyControl("RowChangPointEndLabCbb", FreqyencyGroupEnum.DLAParams) as NovaNumberField;
                if (CbbRowChangPointEndLab != null)
                {
                    NovaNumFiledControlOperation.SetControlMinValue(CbbRowChangPointEndLab, 2);
                }
                NovaNumberField CbbRowCtrlEnd = ExpandHelper.FindFrequencyControl("RowCtrlEndCbb", FreqyencyGroupEnum.DLAParams) as NovaNumberField;
                if (CbbRowCtrlEnd != null)
                {
                    // LSRT59X2ND caps RowCtrlEndCbb at the midpoint of the other two: (240 + 1200)
                    // / 2 = 720 with the defaults.
                    NovaNumFiledControlOperation.SetControlMaxValue(CbbRowCtrlEnd, (_rowChangPointLabCbb + _blankTime) / 2);
                }
                NovaNumberField CbbBlankTime = ExpandHelper.FindFrequencyControl("BlankTime", FreqyencyGroupEnum.DLAParams) as NovaNumberField;
                if (CbbBlankTime != null)
                {
                    // BlankTime only has to exceed RowCtrlEndCbb by one for LSRT59X2ND.
                    NovaNumFiledControlOperation.SetControlMinValue(CbbBlankTime, rowCtrlEndCbb + 1);
                }
            }
            if (IsValidhOfLSD7266ND(decodeChipType))
            {
                NovaNumberField CbbRowChangPointEndLab = ExpandHelper.FindFrequencyControl("RowChangPointEndLabCbb", FreqyencyGroupEnum.DLAParams) as NovaNumberField;
                if (CbbRowChangPointEndLab != null)
                {
                    NovaNumFiledControlOperation.SetControlMinValue(CbbRowChangPointEndLab, 2);
                }
                NovaNumberField CbbRowCtrlEnd = ExpandHelper.FindFrequencyControl("RowCtrlEndCbb", FreqyencyGroupEnum.DLAParams) as NovaNumberField;
                if (CbbRowCtrlEnd != null)
                {
                    // LSD7266ND needs RowCtrlEndCbb at least 321 above RowChangPointEndLabCbb: 561
                    // with the default 240.
                    NovaNumFiledControlOperation.SetControlMinValue(CbbRowCtrlEnd, _rowChangPointLabCbb + 321);
                }
                NovaNumberField CbbBlankTime = ExpandHelper.FindFrequencyControl("BlankTime", FreqyencyGroupEnum.DLAParams) as NovaNumberField;
                if (CbbBlankTime != null)
                {
                    // LSD7266ND also needs BlankTime at least 161 above RowCtrlEndCbb: 961 with
                    // the default 800.
                    NovaNumFiledControlOperation.SetControlMinValue(CbbBlankTime, rowCtrlEndCbb + 161);
                }
            }
            if (IsValidhOfLS2138SND(decodeChipType))
            {
                NovaNumberField CbbRowChangPointEndLab = ExpandHelper.FindFrequencyControl("RowChangPointEndLabCbb", FreqyencyGroupEnum.DLAParams) as NovaNumberField;
                if (CbbRowChangPointEndLab != null)
                {
                    NovaNumFiledControlOperation.SetControlMinValue(CbbRowChangPointEndLab, 2);
                }
                NovaNumberField CbbRowCtrlEnd = ExpandHelper.FindFrequencyControl("RowCtrlEndCbb", FreqyencyGroupEnum.DLAParams) as NovaNumberField;
                if (CbbRowCtrlEnd != null)
                {
                    // LS2138SND needs a gap of 9 here, so 249 with the default 240.
                    NovaNumFiledControlOperation.SetControlMinValue(CbbRowCtrlEnd, _rowChangPointLabCbb + 9);
                }
                NovaNumberField CbbBlankTime = ExpandHelper.FindFrequencyControl("BlankTime", FreqyencyGroupEnum.DLAParams) as NovaNumberField;
                if (CbbBlankTime != null)
                {
                    // LS2138SND needs BlankTime at least 321 above RowCtrlEndCbb: 1121 with the
                    // default 800.
                    NovaNumFiledControlOperation.SetControlMinValue(CbbBlankTime, rowCtrlEndCbb + 321);
                }
            }
            // Last step: the decode chip at the selected frequency index refreshes its own RAM
            // table when it implements IDecodeCbbInterface; any other chip is skipped.
            if (_receiverCard != null && _receiverCard.ChipList != null && _receiverCard.ChipList.Count > _receiverCard.SelectChipModelIndex)
            {
                var oneChip = _receiverCard.ChipList[_receiverCard.SelectChipModelIndex] as IChipCommon;

                if (oneChip != null && oneChip.CodeChipList != null && oneChip.CodeChipList.Count > oneChip.SelectIndex)
                {
                    var codeChip = oneChip.CodeChipList[oneChip.SelectIndex] as IDecodeCbbInterface;
                    codeChip?.GetDecodeRamTable(null, false);
                }
            }
        }

        /// <summary>
        /// 获取RAM表数据
        /// </summary>
        /// <param name="decodeRam">解码RAM</param>
        /// <param name="resultArrayTwo">RAMTableA</param>
        /// <param name="resultArrayThree">RAMTableB</param>
        private void GetRamtable(DecodeRam decodeRam, ref char[] resultArrayTwo, ref char[] resultArrayThree)
        {
            // Each table tuple keeps its first two values and gets its third computed from the
            // tuple's formula text.
            var tuples = new List<Tuple<int, int, int>>();
            // Formulas see the four stored timing values divided by the current multiple. With
            // BlankTime 150, RowChangPointEndLabCbb 30, RowCtrlEnd 100 and multiple 2: A = 75, B =
            // 15, C = 50.
            var variables = new Dictionary<string, int>{
                { "A", (int)(_receiverCard.ConstData.DecodeParamCBB.BlankTime / _receiverCard.ConstData.DecodeParamCBB.TimingTableScanSwitchMultiple) },
                { "B", (int)(_receiverCard.ConstData.DecodeParamCBB.RowChangPointEndLabCbb / _receiverCard.ConstData.DecodeParamCBB.TimingTableScanSwitchMultiple) },
                { "C", (int)(_receiverCard.ConstData.DecodeParamCBB.RowCtrlEnd / _receiverCard.ConstData.DecodeParamCBB.TimingTableScanSwitchMultiple) },
                { "D",(int)(_receiverCard.ConstData.DecodeParamCBB.BalnkStartTimecbb / _receiverCard.ConstData.DecodeParamCBB.TimingTableScanSwitchMultiple) }
            };
            foreach (var item in decodeRam.Tuples)
            {
                tuples.Add(Tuple.Create(item.A, item.B, CalculateDynamicFormula(item.C, variables)));
            }
            // The same tuples are applied to both base tables, and the results replace the
            // caller's arrays.
            resultArrayTwo = CodeChipAbstract.ProcessArray(decodeRam.RamTableA.ToCharArray(), tuples);
            resultArrayThree = CodeChipAbstract.ProcessArray(decodeRam.RamTableB.ToCharArray(), tuples);
            tuples.Clear();

        }

        /// <summary>
        /// 计算公式
        /// </summary>
        /// <param name="formula"></param>
        /// <param name="variables"></param>
        /// <returns></returns>
        private static int CalculateDynamicFormula(string formula, Dictionary<string, int> variables)
        {
            // Plain text replacement of each key in turn: the formula A-B with A = 75 and B = 15
            // becomes 75-15. Any other occurrence of these letters in the formula is replaced too.
            foreach (var entry in variables)
            {
                // 将公式中的字母替换为对应的值
                formula = formula.Replace(entry.Key, entry.Value.ToString());
            }
            // DataTable.Compute evaluates the substituted text as a data column expression; 75-15
            // gives 60.
            var dataTable = new DataTable();
            var result = dataTable.Compute(formula, null);
            // The result is converted to int as the third tuple value; text that Compute cannot
            // parse throws from here.
            return Convert.ToInt32(result);
        }

    }
}
