/*
 * Keeps a list of precise grayscale coefficients, one per frequency setting, and exposes bindable
 * state for the frequency, decode, LCT and register views. UpdateGrayCoefList merges an incoming
 * coefficient into the entry with the same fixed frequency or the same range, or appends it.
 * InitGrayCoefList builds a default list by cloning one template, chosen by image link, for each
 * FrequencyDefaults entry. CurItem splits a 16-bit register value into IsChecked flags, and each
 * flag setter passes its bit weight to UpdateRegisterValue. The constructor wires brightness,
 * language, result and collection-change handlers, and the finalizer detaches the first three.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Nova.DMLayer.Object;
using Common.ImageQuality.Enum;
using Common.ImageQuality.CommonData;
using Common.Params;
using Nova.DMLayer.Object.Model;
using System.Windows;
using Common.ImageQuality.Helper;
using System.Collections.Specialized;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using Nova.PDLayer.Plugins.ChipCommon.Helper;
using Nova.DMLayer.Object.Helper;
using LangStrResource;
using ScanBoardAccessor;
using Common.SmartSetting;
using Nova.SampleFrameWork.UI.Wpf;
using Nova.SampleFrameWork.Common;
using Commom.Helper;
using ChipCommon.Model;
using ChipCommon.Interfaces;
using ThirdGenProtocolLib;
using System.Windows.Controls;
using Newtonsoft.Json;
using Controls.MessageBox;
namespace Nova.PDLayer.Plugins.ChipCommon.MVVM
{
    public partial class FrequencyMVVM : ViewModelBase, IDisposable
    {
        #region 属性

        /// <summary>
        /// Merges one coefficient into GrayscaleCoefList. A Fixed entry matches only on FixedValue,
        /// and a Range entry matches only when both bounds are equal; a Fixed and a Range entry
        /// never match each other. On a match, the fields are copied onto the existing object, so
        /// it keeps its identity and its own frequency keys. With no match, the incoming object
        /// itself is appended. For example, if the list holds Fixed 60 and Range 100–200, an
        /// incoming Range 100–200 overwrites the second entry, while Range 100–300 is added as a
        /// third.
        /// </summary>
        private void UpdateGrayCoefList(PreciseGrayscaleCoef grayscaleCoef, LEDFineGrayInfo lEDFineGray = null)
        {
            // A null or empty list is replaced by a new list that holds the caller's object
            // itself, and the method returns without searching.
            if (GrayscaleCoefList == null || GrayscaleCoefList.Count <= 0)
            {
                GrayscaleCoefList = new List<PreciseGrayscaleCoef>();
                GrayscaleCoefList.Add(grayscaleCoef);
                return;
            }

            bool bContain = false;

            for (int i = 0; i < GrayscaleCoefList.Count; i++)
            {
                var preciseGrayCoef = GrayscaleCoefList[i];
                // Both sides must be Fixed for this branch. A Fixed coefficient compared with a
                // Range entry falls through both branches and moves on to the next entry.
                if (grayscaleCoef.FrequencyType == FrequencyTypeEnum.Fixed
                     && preciseGrayCoef.FrequencyType == FrequencyTypeEnum.Fixed)
                {
                    if (grayscaleCoef.FixedValue == preciseGrayCoef.FixedValue)
                    {
                        preciseGrayCoef.RGrayCoefData = grayscaleCoef.RGrayCoefData;
                        preciseGrayCoef.GGrayCoefData = grayscaleCoef.GGrayCoefData;
                        preciseGrayCoef.BGrayCoefData = grayscaleCoef.BGrayCoefData;
                        preciseGrayCoef.IsHaveColorGamut = grayscaleCoef.IsHaveColorGamut;
                        preciseGrayCoef.IsHavePreciseGray = grayscaleCoef.IsHavePreciseGray;
                        preciseGrayCoef.ColorManageData = grayscaleCoef.ColorManageData;
                        preciseGrayCoef.IsOpenColorGamut = grayscaleCoef.IsOpenColorGamut;
                        preciseGrayCoef.Magnitude = grayscaleCoef.Magnitude;
                        preciseGrayCoef.LEDColorGamnut = grayscaleCoef.LEDColorGamnut;
                        preciseGrayCoef.TargetColorGamnut = grayscaleCoef.TargetColorGamnut;
                        preciseGrayCoef.LEDBrightInfo = grayscaleCoef.LEDBrightInfo;
                        preciseGrayCoef.LowGrayMGInfo = grayscaleCoef.LowGrayMGInfo;
                        preciseGrayCoef.ColourGamut_ItemSource = grayscaleCoef.ColourGamut_ItemSource;
                        // Each measurement comes from the incoming coefficient. Only when that
                        // value is null does the optional lEDFineGray supply it, and if both are
                        // null the stored field becomes null.
                        preciseGrayCoef.RMeasure = grayscaleCoef?.RMeasure ?? lEDFineGray?.RMeasure;
                        preciseGrayCoef.GMeasure = grayscaleCoef?.GMeasure ?? lEDFineGray?.GMeasure;
                        preciseGrayCoef.BMeasure = grayscaleCoef?.BMeasure ?? lEDFineGray?.BMeasure;
                        preciseGrayCoef.RGray24bitCoefData = grayscaleCoef.RGray24bitCoefData;
                        preciseGrayCoef.GGray24bitCoefData = grayscaleCoef.GGray24bitCoefData;
                        preciseGrayCoef.BGray24bitCoefData = grayscaleCoef.BGray24bitCoefData;
                        preciseGrayCoef.Magnitude24bit = grayscaleCoef.Magnitude24bit;
                        preciseGrayCoef.Pwm_LutR = grayscaleCoef.Pwm_LutR;
                        preciseGrayCoef.Pwm_LutG = grayscaleCoef.Pwm_LutG;
                        preciseGrayCoef.Pwm_LutB = grayscaleCoef.Pwm_LutB;
                        preciseGrayCoef.Quantilize_Model = grayscaleCoef.Quantilize_Model;
                        preciseGrayCoef.GammaBitMax = grayscaleCoef.GammaBitMax;
                        preciseGrayCoef.CollectGrayDepth = grayscaleCoef.CollectGrayDepth;
                        preciseGrayCoef.Lute_white = grayscaleCoef.Lute_white;
                        preciseGrayCoef.Lute_white_index = grayscaleCoef.Lute_white_index;
                        preciseGrayCoef.LutWhiteLength = grayscaleCoef.LutWhiteLength;
                        // Is24BitLink is derived from the incoming ImageLink, not stored
                        // separately. ImageLink 1 gives false, and 2 or higher gives true.
                        preciseGrayCoef.Is24BitLink = grayscaleCoef.ImageLink > 1;
                        preciseGrayCoef.ImageLink = grayscaleCoef.ImageLink;
                        preciseGrayCoef.GrayExtendBit = grayscaleCoef.GrayExtendBit;
                        preciseGrayCoef.IsCheckStartGrayLevel = grayscaleCoef.IsCheckStartGrayLevel;
                        preciseGrayCoef.SelectGrayLevelR = grayscaleCoef.SelectGrayLevelR;
                        preciseGrayCoef.SelectGrayLevelG = grayscaleCoef.SelectGrayLevelG;
                        preciseGrayCoef.SelectGrayLevelB = grayscaleCoef.SelectGrayLevelB;
                        preciseGrayCoef.SelectBitWide = grayscaleCoef.SelectBitWide;
                        preciseGrayCoef.SelectBitDepth = grayscaleCoef.SelectBitDepth;
                        preciseGrayCoef.MagicGrayInfoR = grayscaleCoef.MagicGrayInfoR;
                        preciseGrayCoef.MagicGrayInfoG = grayscaleCoef.MagicGrayInfoG;
                        preciseGrayCoef.MagicGrayInfoB = grayscaleCoef.MagicGrayInfoB;
                        preciseGrayCoef.PeakCaliGammaMax = grayscaleCoef.PeakCaliGammaMax;
                        preciseGrayCoef.IsMG20Link = grayscaleCoef.IsMG20Link;
                        // The first matching entry wins, and the loop stops there. A later entry
                        // with the same frequency key is left untouched.
                        bContain = true;
                        break;
                    }
                }
                else if (grayscaleCoef.FrequencyType == FrequencyTypeEnum.Range
                   && preciseGrayCoef.FrequencyType == FrequencyTypeEnum.Range)
                {
                    // Both bounds must be equal; an overlapping range is not enough. For example,
                    // 100–200 against 100–250 is not a match and leads to an append.
                    if (grayscaleCoef.RangeValueMin == preciseGrayCoef.RangeValueMin
                        && grayscaleCoef.RangeValueMax == preciseGrayCoef.RangeValueMax)
                    {
                        preciseGrayCoef.RGrayCoefData = grayscaleCoef.RGrayCoefData;
                        preciseGrayCoef.GGrayCoefData = grayscaleCoef.GGrayCoefData;
                        preciseGrayCoef.BGrayCoefData = grayscaleCoef.BGrayCoefData;
                        preciseGrayCoef.IsHaveColorGamut = grayscaleCoef.IsHaveColorGamut;
                        preciseGrayCoef.IsHavePreciseGray = grayscaleCoef.IsHavePreciseGray;
                        preciseGrayCoef.ColorManageData = grayscaleCoef.ColorManageData;
                        preciseGrayCoef.IsOpenColorGamut = grayscaleCoef.IsOpenColorGamut;
                        preciseGrayCoef.Magnitude = grayscaleCoef.Magnitude;
                        preciseGrayCoef.LEDColorGamnut = grayscaleCoef.LEDColorGamnut;
                        preciseGrayCoef.TargetColorGamnut = grayscaleCoef.TargetColorGamnut;
                        preciseGrayCoef.LEDBrightInfo = grayscaleCoef.LEDBrightInfo;
                        preciseGrayCoef.LowGrayMGInfo = grayscaleCoef.LowGrayMGInfo;
                        preciseGrayCoef.ColourGamut_ItemSource = grayscaleCoef.ColourGamut_ItemSource;
                        preciseGrayCoef.RMeasure = grayscaleCoef?.RMeasure ?? lEDFineGray?.RMeasure;
                        preciseGrayCoef.GMeasure = grayscaleCoef?.GMeasure ?? lEDFineGray?.GMeasure;
                        preciseGrayCoef.BMeasure = grayscaleCoef?.BMeasure ?? lEDFineGray?.BMeasure;
                        preciseGrayCoef.RGray24bitCoefData = grayscaleCoef.RGray24bitCoefData;
                        preciseGrayCoef.GGray24bitCoefData = grayscaleCoef.GGray24bitCoefData;
                        preciseGrayCoef.BGray24bitCoefData = grayscaleCoef.BGray24bitCoefData;
                        preciseGrayCoef.Magnitude24bit = grayscaleCoef.Magnitude24bit;
                        preciseGrayCoef.Pwm_LutR = grayscaleCoef.Pwm_LutR;
                        preciseGrayCoef.Pwm_LutG = grayscaleCoef.Pwm_LutG;
                        preciseGrayCoef.Pwm_LutB = grayscaleCoef.Pwm_LutB;
                        preciseGrayCoef.Quantilize_Model = grayscaleCoef.Quantilize_Model;
                        preciseGrayCoef.Lute_white = grayscaleCoef.Lute_white;
                        preciseGrayCoef.Lute_white_index = grayscaleCoef.Lute_white_index;
                        preciseGrayCoef.LutWhiteLength = grayscaleCoef.LutWhiteLength;
                        preciseGrayCoef.GammaBitMax = grayscaleCoef.GammaBitMax;
                        preciseGrayCoef.CollectGrayDepth = grayscaleCoef.CollectGrayDepth;
                        preciseGrayCoef.Is24BitLink = grayscaleCoef.ImageLink > 1;
                        preciseGrayCoef.GrayExtendBit = grayscaleCoef.GrayExtendBit;
                        preciseGrayCoef.ImageLink = grayscaleCoef.ImageLink;
                        preciseGrayCoef.IsCheckStartGrayLevel = grayscaleCoef.IsCheckStartGrayLevel;
                        preciseGrayCoef.SelectGrayLevelR = grayscaleCoef.SelectGrayLevelR;
                        preciseGrayCoef.SelectGrayLevelG = grayscaleCoef.SelectGrayLevelG;
                        preciseGrayCoef.SelectGrayLevelB = grayscaleCoef.SelectGrayLevelB;
                        preciseGrayCoef.SelectBitWide = grayscaleCoef.SelectBitWide;
                        preciseGrayCoef.SelectBitDepth = grayscaleCoef.SelectBitDepth;
                        preciseGrayCoef.MagicGrayInfoR = grayscaleCoef.MagicGrayInfoR;
                        preciseGrayCoef.MagicGrayInfoG = grayscaleCoef.MagicGrayInfoG;
                        preciseGrayCoef.MagicGrayInfoB = grayscaleCoef.MagicGrayInfoB;
                        preciseGrayCoef.PeakCaliGammaMax = grayscaleCoef.PeakCaliGammaMax;
                        preciseGrayCoef.IsMG20Link = grayscaleCoef.IsMG20Link;
                        bContain = true;
                        break;
                    }
                }
            }

            // With no match, the incoming object is appended by reference and not copied field by
            // field.
            if (!bContain)
            {
                GrayscaleCoefList.Add(grayscaleCoef);
            }
        }

        /// <summary>
        /// Builds one coefficient per FrequencyDefaults entry from a single default template,
        /// giving each one the entry's frequency type, fixed value and range bounds. It returns
        /// null when FrequencyDefaults is null or empty. It returns an empty list when the default
        /// helper reports failure, so callers have to handle both cases.
        /// </summary>
        private List<PreciseGrayscaleCoef> InitGrayCoefList(bool is24bitLink, bool isMG20Link)
        {
            if (FrequencyDefaults == null || FrequencyDefaults.Count <= 0)
            {
                return null;
            }

            var retList = new List<PreciseGrayscaleCoef>();

            PreciseGrayscaleCoef grayCoef = default;
            // 预处理校正数据

            bool ret;
            // The link value is read from ConstFunctionList only when a 24-bit or MG20 link is
            // requested; otherwise it is 1. For example, is24bitLink true with GetIntImageLink
            // returning 3 selects the 22-bit default.
            var imageLink = (is24bitLink || isMG20Link) ? ConstFunctionList.Instance.GetIntImageLink() : 1;
            switch (imageLink)
            {
                case 5:
                    {
                        ret = ImageQualityHelper.GetDefaultMG20Coef(ref grayCoef);
                        break;
                    }


                case 4:
                    {
                        ret = ImageQualityHelper.Get24BitDefaulePreciseGrayCoef(ref grayCoef);
                        break;
                    }


                case 3:
                    {
                        ret = ImageQualityHelper.Get22bitDefaulePreciseGrayCoef(ref grayCoef);
                        break;
                    }


                case 2:
                    {
                        ret = ImageQualityHelper.Get20bitDefaulePreciseGrayCoef(ref grayCoef);
                        break;
                    }


                // Link 1 and any value outside 2–5, such as 0 or 6, use the standard default. That
                // helper takes an out parameter, while the other cases pass grayCoef by ref,
                // starting from its default value.
                case 1:
                default:
                    {
                        // 默认目标色域一份
                        ret = ImageQualityHelper.GetDefaulePreciseGrayCoef(out grayCoef);
                        break;
                    }
            }

            // When the chosen helper returns false, no entries are built and their Isimport flags
            // are left unchanged.
            if (ret)
            {
                foreach (var item in FrequencyDefaults)
                {
                    // Each entry gets the result of its own Clone call, and the frequency keys are
                    // set on that result rather than on the shared template.
                    PreciseGrayscaleCoef newCloneGrayCoef = grayCoef.Clone();
                    newCloneGrayCoef.FrequencyType = item.FrequencyType;
                    newCloneGrayCoef.FixedValue = item.FixedValue;
                    newCloneGrayCoef.RangeValueMax = item.RangeValueMax;
                    newCloneGrayCoef.RangeValueMin = item.RangeValueMin;
                    retList.Add(newCloneGrayCoef);
                    // Isimport is cleared on every FrequencyDefaults entry, but only on the path
                    // where a default template was obtained.
                    item.Isimport = false;
                }
            }

            return retList;
        }

        /// <summary>
        /// Read only in the constructor, so it affects only instances created after it is set.
        /// </summary>
        public static bool SkipCollectionChangedMessenger { get; set; }
        private bool isCalibrationDemarcate = false;

        private void Instance_BrightnessChangeEvent()
        {

            // Scales the scan-board brightness by BrightnessAfter as a percentage, in float, and
            // truncates the result. For example, 255 × 33 / 100 = 84.15, which becomes 84.
            BrightnessCur = (int)(SendScanBoardParameters.Instance.Brightness * BrightnessAfter / 100f);
        }


        private void InitializeColorItems(List<ColorItem> colorItems)
        {


            // Fills only a non-null, empty list. A null list, or a list that already has any item,
            // is left as it is.
            if (colorItems == null || colorItems.Count > 0)
            {
                return;
            }

            colorItems.AddRange(new List<ColorItem>()
            {
                new ColorItem(){ColLedType=LedType.Red,LedLum=0,LedCx=0,LedCy=0},
                new ColorItem(){ColLedType=LedType.Green,LedLum=0,LedCx=0,LedCy=0},
                new ColorItem(){ColLedType=LedType.Blue,LedLum=0,LedCx=0,LedCy=0},
                new ColorItem(){ColLedType=LedType.White,LedLum=0,LedCx=0,LedCy=0}
            });
        }

        /// <summary>
        /// Copies the gamut name and the red, green, blue and white points into the target's color
        /// items. A null target or source is ignored.
        /// </summary>
        private void UpdateColorGamutInfo(ColorGamutExtend target, ColorGamut source)
        {
            if (target == null || source == null)
                return;

            target.ColorGamutName = source.Name;

            UpdateColorPoint(target.ColorItemList, LedType.Red, source.RedPoint);
            UpdateColorPoint(target.ColorItemList, LedType.Green, source.GreenPoint);
            UpdateColorPoint(target.ColorItemList, LedType.Blue, source.BluePoint);
            UpdateColorPoint(target.ColorItemList, LedType.White, source.WhitePoint);
        }

        private void UpdateColorPoint(List<ColorItem> items, LedType ledType, OneColorPoint point)
        {
            // Only the first item with the given LED type is updated. The method does nothing when
            // the list is null, has no item of that type, or the point is null.
            var item = items?.FirstOrDefault(r => r.ColLedType == ledType);
            if (item != null && point != null)
            {
                // The point's values are narrowed to float when stored.
                item.LedCx = (float)point.X;
                item.LedCy = (float)point.Y;
                item.LedLum = (float)point.Lum;
            }
        }

        /// <summary>
        /// Maps 0 to None and 1–3 to Link1–Link3. Every other value, including negatives and
        /// anything above 3, maps to Link4. For example, 5 and -1 both give Link4.
        /// </summary>
        public static ImageLink GetImageLink(int ImageLink)
        {
            if (ImageLink == 0)
            {
                return global::Common.ImageQuality.Enum.ImageLink.None;
            }
            else if (ImageLink == 1)
            {
                return global::Common.ImageQuality.Enum.ImageLink.Link1;
            }
            else if (ImageLink == 2)
            {
                return global::Common.ImageQuality.Enum.ImageLink.Link2;
            }
            else if (ImageLink == 3)
            {
                return global::Common.ImageQuality.Enum.ImageLink.Link3;
            }
            else
            {
                return global::Common.ImageQuality.Enum.ImageLink.Link4;
            }
        }
        #endregion

        /// <summary>
        /// Starts as Visible even though isSupportFrequency starts false. The two agree only once
        /// IsSupportFrequency has been assigned.
        /// </summary>
        private Visibility sendFrequencyBtnVisible = Visibility.Visible;
        private bool isSupportFrequency = false;
        public bool IsSupportFrequency
        {
            get
            {
                return isSupportFrequency;
            }

            set
            {
                this.Set(() => IsSupportFrequency, ref isSupportFrequency, value);
                // The button's visibility is updated on every assignment, even when the value has
                // not changed.
                if (value)
                {
                    SendFrequencyBtnVisible = Visibility.Visible;
                }
                else 
                { 
                    SendFrequencyBtnVisible = Visibility.Collapsed; 
                }
            }
        }
        public Visibility SendFrequencyBtnVisible {
            get
            {
                return sendFrequencyBtnVisible;
            }
            set
            {
                // Unlike the Set-based properties, this raises PropertyChanged even when the value
                // is unchanged.
                sendFrequencyBtnVisible = value;
                RaisePropertyChanged(nameof(SendFrequencyBtnVisible));
            }
        }

        // 保存单灯校正结果集合
        public List<PreciseGrayscaleCoef> GrayscaleCoefList { get; set; } = new List<PreciseGrayscaleCoef>();
        //记录列表中发送那个市场
        public int ClickIndex = -1;
        /// <summary>
        /// Starts at -1, the same as ClickIndex.
        /// </summary>
        public int ClickImageIndex = -1;

        #region 解码管理

        private Visibility _decodeParamVisibility = Visibility.Collapsed;

        /// <summary>
        /// 区分图像解码页面信息
        /// </summary>
        public Visibility DecodeParamVisibility
        {
            get
            {
                return _decodeParamVisibility;
            }
            set
            {
                _decodeParamVisibility = value;
                RaisePropertyChanged(nameof(DecodeParamVisibility));
            }
        }

        #endregion

        #region Fields V406 版本增加LCT控制图像
        private bool _isLctView = false;
        /// <summary>
        /// 区分图像解码页面信息
        /// </summary>
        public bool IsLctView
        {
            get
            {
                return _isLctView;
            }
            set
            {
                _isLctView = value;
                RaisePropertyChanged(nameof(IsLctView));
            }
        }

        private bool _isLctExtendView = false;
        /// <summary>
        /// 区分图像解码页面信息
        /// </summary>
        public bool IsLctExtendView
        {
            get
            {
                return _isLctExtendView;
            }
            set
            {
                _isLctExtendView = value;
                RaisePropertyChanged(nameof(IsLctExtendView));
            }
        }


        /// <summary>
        /// 存储可以动态绑定的Serialize值
        /// </summary>
        private Dictionary<Control, string> dicBindingMaxValue = new Dictionary<Control, string>();


        /// <summary>
        /// Raises a change for Registers as well, because that list is computed from this model on
        /// every read.
        /// </summary>
        public RegisterModel ICND2055_Register
        {
            get { return iCND2055_Register; }
            set
            {
                iCND2055_Register = value;
                RaisePropertyChanged("ICND2055_Register");
                RaisePropertyChanged("Registers");
            }
        }

        /// <summary>
        /// Returns a new list of registers marked IsShowInUI each time it is read, or null when the
        /// model or its register list is null. Reading it has side effects: it sets HaveRegister,
        /// which in turn sets RegWidth, and it attaches UpdateCheckStatus to registers that have no
        /// ActionValue2.
        /// </summary>
        public List<Register> Registers
        {
            get
            {
                var list = ICND2055_Register?.Registers?.Where(x => x.IsShowInUI).ToList();
                if (list == null)
                {
                    HaveRegister = false;  // ICND2055_Register赋值给Registers的时候
                    return null;
                }
                if (list.Count == 0)
                {
                    HaveRegister = false;
                }
                else
                {
                    HaveRegister = true;
                }
                for (int i = 0; i < list.Count; i++)
                {
                    // Only missing callbacks are filled in; an ActionValue2 that is already set is
                    // kept.
                    if (list[i].ActionValue2 == null)
                    {
                        list[i].ActionValue2 = UpdateCheckStatus;
                    }

                }
                return list;

            }

        }

        public bool Visible
        {
            get { return _Visible; }
            set { Set(() => this.Visible, ref _Visible, value); }
        }

        private bool _haveRegister = true;
        public bool HaveRegister
        {
            get { return _haveRegister; }
            set
            {
                Set(() => this.HaveRegister, ref _haveRegister, value);
                // The width follows HaveRegister: 610 when there are visible registers, and 850
                // when there are none. It stays at the initial 500 until HaveRegister is first
                // assigned.
                if (_haveRegister)
                {
                    RegWidth = 610;
                }
                else
                {
                    RegWidth = 850;
                }
            }
        }

        private int _regWidth = 500;
        public int RegWidth
        {
            get { return _regWidth; }
            set { Set(() => this.RegWidth, ref _regWidth, value); }
        }

        public int IndexRow
        {
            get { return _IndexRow; }
            set
            {
                Set(() => this.IndexRow, ref _IndexRow, value);
                // Visible is true only when both indices are non-negative. For example, row 2 with
                // column -1 gives false.
                Visible = (IndexRow >= 0 && IndexCol >= 0);
            }
        }
        public int IndexCol
        {
            get { return _IndexCol; }
            set
            {
                Set(() => this.IndexCol, ref _IndexCol, value);
                Visible = (IndexRow >= 0 && IndexCol >= 0);
            }
        }
        public int SelectedIndex
        {
            get
            {
                return _SelectedIndex;
            }
            set
            {
                Set(() => this.SelectedIndex, ref _SelectedIndex, value);
            }
        }
        public uint CurItem
        {
            get { return _CurItem; }
            set
            {
                // Splits bits 0–15 of the value into the IsChecked flags. For example, 0x8005 sets
                // F, 2 and 0, and clears the rest. Bits above 15 are ignored.
                Set(() => this.CurItem, ref _CurItem, value);
                // The backing fields are written directly, so the IsChecked setters, and with them
                // UpdateRegisterValue, are not called while the value is being decoded. The views
                // learn of the new flags only through the notifications raised afterwards.
                _IsCheckedF = (value & (uint)Math.Pow(2, 15)) > 0;
                _IsCheckedE = (value & (uint)Math.Pow(2, 14)) > 0;
                _IsCheckedD = (value & (uint)Math.Pow(2, 13)) > 0;
                _IsCheckedC = (value & (uint)Math.Pow(2, 12)) > 0;
                _IsCheckedB = (value & (uint)Math.Pow(2, 11)) > 0;
                _IsCheckedA = (value & (uint)Math.Pow(2, 10)) > 0;
                _IsChecked9 = (value & (uint)Math.Pow(2, 9)) > 0;
                _IsChecked8 = (value & (uint)Math.Pow(2, 8)) > 0;
                _IsChecked7 = (value & (uint)Math.Pow(2, 7)) > 0;
                _IsChecked6 = (value & (uint)Math.Pow(2, 6)) > 0;
                _IsChecked5 = (value & (uint)Math.Pow(2, 5)) > 0;
                _IsChecked4 = (value & (uint)Math.Pow(2, 4)) > 0;
                _IsChecked3 = (value & (uint)Math.Pow(2, 3)) > 0;
                _IsChecked2 = (value & (uint)Math.Pow(2, 2)) > 0;
                _IsChecked1 = (value & (uint)Math.Pow(2, 1)) > 0;
                _IsChecked0 = (value & (uint)Math.Pow(2, 0)) > 0;

                RaisePropertyChanged(nameof(IsCheckedF));
                RaisePropertyChanged(nameof(IsCheckedE));
                RaisePropertyChanged(nameof(IsCheckedD));
                RaisePropertyChanged(nameof(IsCheckedC));
                RaisePropertyChanged(nameof(IsCheckedB));
                RaisePropertyChanged(nameof(IsCheckedA));
                RaisePropertyChanged(nameof(IsChecked9));
                RaisePropertyChanged(nameof(IsChecked8));
                RaisePropertyChanged(nameof(IsChecked7));
                RaisePropertyChanged(nameof(IsChecked6));
                RaisePropertyChanged(nameof(IsChecked5));
                RaisePropertyChanged(nameof(IsChecked4));
                RaisePropertyChanged(nameof(IsChecked3));
                RaisePropertyChanged(nameof(IsChecked2));
                RaisePropertyChanged(nameof(IsChecked1));
                RaisePropertyChanged(nameof(IsChecked0));

            }
        }

        /// <summary>
        /// Each setter passes its bit weight, 2 to the power of the bit index, together with the
        /// new state to UpdateRegisterValue. F is bit 15 (32768), and 1 is bit 1 (2).
        /// </summary>
        public bool IsCheckedF { get { return _IsCheckedF; } set { Set(() => this.IsCheckedF, ref _IsCheckedF, value); UpdateRegisterValue(32768, _IsCheckedF); } }
        public bool IsCheckedE { get { return _IsCheckedE; } set { Set(() => this.IsCheckedE, ref _IsCheckedE, value); UpdateRegisterValue(16384, _IsCheckedE); } }
        public bool IsCheckedD { get { return _IsCheckedD; } set { Set(() => this.IsCheckedD, ref _IsCheckedD, value); UpdateRegisterValue(8192, _IsCheckedD); } }
        public bool IsCheckedC { get { return _IsCheckedC; } set { Set(() => this.IsCheckedC, ref _IsCheckedC, value); UpdateRegisterValue(4096, IsCheckedC); } }
        public bool IsCheckedB { get { return _IsCheckedB; } set { Set(() => this.IsCheckedB, ref _IsCheckedB, value); UpdateRegisterValue(2048, _IsCheckedB); } }
        public bool IsCheckedA { get { return _IsCheckedA; } set { Set(() => this.IsCheckedA, ref _IsCheckedA, value); UpdateRegisterValue(1024, _IsCheckedA); } }
        public bool IsChecked9 { get { return _IsChecked9; } set { Set(() => this.IsChecked9, ref _IsChecked9, value); UpdateRegisterValue(512, _IsChecked9); } }
        public bool IsChecked8 { get { return _IsChecked8; } set { Set(() => this.IsChecked8, ref _IsChecked8, value); UpdateRegisterValue(256, _IsChecked8); } }
        public bool IsChecked7 { get { return _IsChecked7; } set { Set(() => this.IsChecked7, ref _IsChecked7, value); UpdateRegisterValue(128, _IsChecked7); } }
        public bool IsChecked6 { get { return _IsChecked6; } set { Set(() => this.IsChecked6, ref _IsChecked6, value); UpdateRegisterValue(64, _IsChecked6); } }
        public bool IsChecked5 { get { return _IsChecked5; } set { Set(() => this.IsChecked5, ref _IsChecked5, value); UpdateRegisterValue(32, _IsChecked5); } }
        public bool IsChecked4 { get { return _IsChecked4; } set { Set(() => this.IsChecked4, ref _IsChecked4, value); UpdateRegisterValue(16, _IsChecked4); } }
        public bool IsChecked3 { get { return _IsChecked3; } set { Set(() => this.IsChecked3, ref _IsChecked3, value); UpdateRegisterValue(8, _IsChecked3); } }
        public bool IsChecked2 { get { return _IsChecked2; } set { Set(() => this.IsChecked2, ref _IsChecked2, value); UpdateRegisterValue(4, _IsChecked2); } }
        public bool IsChecked1 { get { return _IsChecked1; } set { Set(() => this.IsChecked1, ref _IsChecked1, value); UpdateRegisterValue(2, _IsChecked1); } }

        #endregion

        #region 参数数据集合

        /// <summary>
        /// 全局参数集合
        /// </summary>
        private ObservableCollection<Control> globals = new ObservableCollection<Control>();

        /// <summary>
        /// 解码参数集合
        /// </summary>
        private ObservableCollection<Control> rowDecodings = new ObservableCollection<Control>();

        /// <summary>
        /// Performance 参数集合
        /// </summary>
        private ObservableCollection<Control> performanceParams = new ObservableCollection<Control>();

        /// <summary>
        /// 解码芯片Performance参数集合
        /// </summary>
        private ObservableCollection<Control> decodeChipPeformaces = new ObservableCollection<Control>();

        /// <summary>
        /// 扩展数据参数集合
        /// </summary>
        private ObservableCollection<Control> dataGroupExtendParams = new ObservableCollection<Control>();

        #region 扩展频点

        private bool _isEnableAddFre = true;

        #endregion

        #endregion

        #region 构造函数

        /// <summary>
        /// Creates FrequencyDefaults here, before any caller can use it.
        /// </summary>
        public FrequencyMVVM()
        {
            //标记3.3.20  2023/7/28  关联全局亮 关联扫描板亮度值变化
            SendScanBoardParameters.Instance.BrightnessChangeEvent -= Instance_BrightnessChangeEvent;
            SendScanBoardParameters.Instance.BrightnessChangeEvent += Instance_BrightnessChangeEvent;
            //切换语言  Display
            ConstValue.SwitchLanguage -= UpdateSwitchLanguage;
            ConstValue.SwitchLanguage += UpdateSwitchLanguage;
            FrequencyDefaults = new ObservableCollection<AddFrequencyModel>();
            if (!SkipCollectionChangedMessenger)
            {
                // Each change to FrequencyDefaults is broadcast with chipCommon's ModeName, read
                // at the time of the change. The name is null if chipCommon is null then.
                FrequencyDefaults.CollectionChanged += (s, e) => { Messenger.Default.Send<Tuple<string, NotifyCollectionChangedEventArgs>>(new Tuple<string, NotifyCollectionChangedEventArgs>(chipCommon?.ModeName, e)); };
            }

            // This handler is added without first being removed, unlike the two subscriptions
            // above it.
            ConstValue_ImageQuality.RetrurnResult += ReturnResult;
        }

        ~FrequencyMVVM()
        {
            // Detaches the result, brightness and language handlers that the constructor attached.
            // The FrequencyDefaults CollectionChanged handler is not removed here.
            ConstValue_ImageQuality.RetrurnResult -= ReturnResult;
            SendScanBoardParameters.Instance.BrightnessChangeEvent -= Instance_BrightnessChangeEvent;
            ConstValue.SwitchLanguage -= UpdateSwitchLanguage;
        }
        #endregion 
    }
}
