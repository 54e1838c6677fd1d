/*
 * Drives a WPF editor for a chip's frame-frequency entries, its generated parameter controls, a
 * register bit grid and per-frequency image-quality data. LoadFrenquency initialises an
 * IChipCommon, has SetProperty build grouped controls from its attributed properties, copies its
 * entries into FrequencyDefaults and selects the first. Each selection runs ParamBinding, which
 * re-points the controls at that row's objects and register set. Add, edit, copy and delete keep
 * FrequencyDefaults and the chip object in step, and list changes are broadcast through the
 * Messenger under the chip's mode name. Imported or captured coefficients sit in GrayscaleCoefList
 * and are merged with defaults before reaching the shared receiver card instance.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using Microsoft.Win32;
using Nova.DMLayer.Object;
using Nova.PDLayer.Plugins.ChipCommon.CommonUI;
using Nova.PDLayer.Plugins.ChipCommon.CommonUI.FrameFrequency.PartView_CPCT;
using Nova.PDLayer.Plugins.ChipCommon.CommonUI.FrameFrequency.PartView_CPCTNEW;
using Nova.PDLayer.Plugins.ChipCommon.CommonUI.FrameFrequency.PartView_MBI5042P;
using Nova.PDLayer.Plugins.ChipCommon.CommonUI.FrameFrequency.PartView_MBI5124_PWM;
using Nova.PDLayer.Plugins.ChipCommon.CommonUI.FrameFrequency.PartView_SCAN3803_PWM;
using Nova.PDLayer.Plugins.ChipCommon.CommonUI.FrameFrequency.PartView_VT6_CPNZSY;
using Nova.PDLayer.Plugins.ChipCommon.CommonUI.FrameFrequency.PartView_VT6_CPNZSY_New;
using Nova.PDLayer.Plugins.ChipCommon.CommonUI.FrameFrequency.PartView_VT6_ZX_MBS;
using Nova.PDLayer.Plugins.ChipCommon.Helper;
using Nova.SampleFrameWork.UI.Wpf.Controls;
using Nova.SampleFrameWork.Utilities;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Media;
using ChipCommon.Attributes;
using ChipCommon.Enums;
using ChipCommon.Factory;
using ChipCommon.Interfaces;
using ChipCommon.Model;
using Common.ImageQuality.CommonData;
using Common.Params;
using Common.Public.Enums;
using LangStrResource;
using Nova.Base.SplashToWPF;
using Nova.DMLayer.Object.ChipManager;
using Nova.SampleFrameWork.Common;
using ScanBoardAccessor;
using BRARARIO.ControllerMode;
using BRARARIO.ControllerMode.Equipment;
using Controls.MessageBox;
using Nova.SampleFrameWork.Log;
using Common.Controls;
using Common.ImageQuality.Helper;
using Common.Log;

namespace Nova.PDLayer.Plugins.ChipCommon.MVVM
{
    /// <summary>
    /// View model for one chip's frequency page. State is spread across the chip object
    /// (chipCommon), the local FrequencyDefaults collection, the generated control collections and
    /// the process-wide CommonConstValue.Instance.ReceiverCardInstance, and most methods read or
    /// write more than one of them.
    /// </summary>
    public class FrequencyMVVM : ViewModelBase,IDisposable
    {
        /// <summary>
        /// Hooks three shared event sources: the scan-board brightness change, the language switch
        /// and the image-quality result callback. Dispose and the finalizer remove the same three
        /// handlers. FrequencyDefaults is created here, and its CollectionChanged hook is attached
        /// only to this instance.
        /// </summary>
        public FrequencyMVVM()
        {
            SendScanBoardParameters.Instance.BrightnessChangeEvent -= Instance_BrightnessChangeEvent;
            SendScanBoardParameters.Instance.BrightnessChangeEvent += Instance_BrightnessChangeEvent;
            ConstValue.SwitchLanguage -= UpdateSwitchLanguage;
            ConstValue.SwitchLanguage += UpdateSwitchLanguage;
            FrequencyDefaults = new ObservableCollection<AddFrequencyModel>();
            // Every add, remove, replace or reset on FrequencyDefaults is sent through the
            // MvvmLight Messenger as a (mode name, change args) tuple. chipCommon.ModeName is read
            // when the change happens, so chipCommon must already be assigned by then;
            // LoadFrenquency sets it before clearing and refilling the collection.
            FrequencyDefaults.CollectionChanged += (s, e) =>
            {
                Messenger.Default.Send(new Tuple<string, NotifyCollectionChangedEventArgs>(chipCommon.ModeName, e));
            };
            // RetrurnResult is a callback with a return value: ReturnResult receives import,
            // capture and clear requests and answers each with a (handled, payload) tuple.
            ConstValue_ImageQuality.RetrurnResult += ReturnResult;
        }
        /// <summary>
        /// Finalizer removes the same handlers as Dispose; removing a handler that is not attached
        /// has no effect in C#, so running both is harmless.
        /// </summary>
        ~FrequencyMVVM()
        {
            ConstValue_ImageQuality.RetrurnResult -= ReturnResult;
            SendScanBoardParameters.Instance.BrightnessChangeEvent -= Instance_BrightnessChangeEvent;
            ConstValue.SwitchLanguage -= UpdateSwitchLanguage;
        }

        /// <summary>
        /// Detaches this instance from the three shared event sources hooked in the constructor. It
        /// does not touch the generated controls or bindings; ClearBuild handles those.
        /// </summary>
        public void Dispose()
        {
            ConstValue_ImageQuality.RetrurnResult -= ReturnResult;
            SendScanBoardParameters.Instance.BrightnessChangeEvent -= Instance_BrightnessChangeEvent;
            ConstValue.SwitchLanguage -= UpdateSwitchLanguage;
        }
        #region 单箱体亮度百分比
        /// <summary>
        /// Bindable flag that is only stored and notified here; nothing else in this class reads
        /// it.
        /// </summary>
        private bool _IsBrightnessOverDive;
        public bool IsBrightnessOverDive
        {
            get { return _IsBrightnessOverDive; }
            set
            {
                _IsBrightnessOverDive = value;
                RaisePropertyChanged("IsBrightnessOverDive");
            }
        }
        /// <summary>
        /// Bindable value that is only stored and notified here.
        /// </summary>
        private int _BrightnessPre;
        public int BrightnessPre
        {
            get { return _BrightnessPre; }
            set
            {
                _BrightnessPre = value;
                RaisePropertyChanged("BrightnessPre");
            }
        }
        private int _BrightnessAfter;
        /// <summary>
        /// Percentage applied to the global scan-board brightness. Setting it also recomputes
        /// BrightnessCur as Brightness × value / 100 in float math, truncated by the int cast: with
        /// Brightness 255 and value 50, 12750 / 100f = 127.5 gives 127.
        /// </summary>
        public int BrightnessAfter
        {
            get { return _BrightnessAfter; }
            set
            {
                _BrightnessAfter = value;
                RaisePropertyChanged("BrightnessAfter");
                // Same formula as Instance_BrightnessChangeEvent, so BrightnessCur follows both a
                // change of this percentage and a change of the global brightness.
                BrightnessCur = (int)(SendScanBoardParameters.Instance.Brightness * value / 100f);
            }
        }
        /// <summary>
        /// Derived brightness shown to the user; written by the BrightnessAfter setter and by the
        /// brightness change handler, not meant to be set directly.
        /// </summary>
        private int _BrightnessCur;
        public int BrightnessCur
        {
            get { return _BrightnessCur; }
            set
            {
                _BrightnessCur = value;
                RaisePropertyChanged("BrightnessCur");
            }
        }
        /// <summary>
        /// Bindable flag, false by default; only stored and notified in this class.
        /// </summary>
        private bool isCalibrationDemarcate = false;
        public bool IsCalibrationDemarcate
        {
            get { return isCalibrationDemarcate; }
            set
            {
                isCalibrationDemarcate = value;
                RaisePropertyChanged("IsCalibrationDemarcate");
            }
        }
        #endregion
        #region 导入/清除画质调节数据
        private RelayCommand btnImport;
        /// <summary>
        /// Lazily created command that runs ImportImageFile for the row in ClickImageIndex; the
        /// bool result is discarded here.
        /// </summary>
        public RelayCommand BtnImport
        {
            get
            {
                if (btnImport == null)
                {
                    btnImport = new RelayCommand(() =>
                    {
                        ImportImageFile();
                    });

                }
                return btnImport;
            }
        }

        /// <summary>
        /// Imports an image-quality file for row ClickImageIndex, which must lie within
        /// FrequencyDefaults. A negative index returns false without touching anything. Every later
        /// path sets the row's Isimport to true or false, so the final Isimport.Value never throws,
        /// and the return value equals that flag.
        /// </summary>
        public bool ImportImageFile()
        {
            int index = ClickImageIndex;
            if (index < 0)
            {
                return false;
            }
            var currentFrequency = FrequencyDefaults[index];
            var openFileDialog = new OpenFileDialog();
            // The filter accepts either of the two image-quality file extensions in one entry.
            openFileDialog.Filter = "画质文件(*.nrf/*.vglcx)|*.nrf;*.vglcx";
            PreciseGrayscaleCoef graryCef;
            // Cancelling the dialog marks the row as not imported rather than leaving its previous
            // state.
            if (openFileDialog.ShowDialog() != true)
            {
                currentFrequency.Isimport = false;
                return false;
            }
            Splasher.Show(typeof(WaitWindow), false);
            Splasher.Status = ModeBase.GetLangStrEx("开始导入", "Cabinet_StartImport");
            // The splash window opened above is closed before the method returns.
            if (ImageQualityHelper.LoadImageQualityFile(openFileDialog.FileName, out graryCef))
            {
                if (graryCef != null)
                {
                    // Stamps the loaded coefficient with this row's frequency key (type, fixed
                    // value and range bounds); UpdateGrayCoefList and
                    // GetAllGrayFrequencyScaleCoefList match rows only by these fields.
                    graryCef.FrequencyType = currentFrequency.FrequencyType;
                    graryCef.FixedValue = currentFrequency.FixedValue;
                    graryCef.RangeValueMin = currentFrequency.RangeValueMin;
                    graryCef.RangeValueMax = currentFrequency.RangeValueMax;
                    UpdateGrayCoefList(graryCef);

                    // Without a receiver card instance only GrayscaleCoefList is updated and
                    // nothing is written to the card data.
                    if (CommonConstValue.Instance.ReceiverCardInstance != null)
                    {
                        // Each call to GetAllGrayFrequencyScaleCoefList builds a fresh list of
                        // cloned defaults, so the flat list and the per-mode entry get separate
                        // list objects. Each call also resets Isimport on every row before marking
                        // complete ones, which is why this row's flag is set again below.
                        CommonConstValue.Instance.ReceiverCardInstance.PreciseGrayscalesList = GetAllGrayFrequencyScaleCoefList();
                        // Looks for the per-mode entry of the current mode; the ?. makes a missing
                        // outer list behave like a missing entry, which is then created together
                        // with the list.
                        var v6CarcInfo = CommonConstValue.Instance.ReceiverCardInstance.MutiModeCalibrationInfo.PreciseGrayscaleCoefsList?.Find(x => x.ModeName == chipCommon.ModeName);
                        if (v6CarcInfo == null)
                        {
                            var v6Carc = new OneMutiModePreciseGrayscaleCoef();
                            v6Carc.ModeName = chipCommon.ModeName;
                            v6Carc.PreciseGrayscaleCoefsList = GetAllGrayFrequencyScaleCoefList();
                            if (CommonConstValue.Instance.ReceiverCardInstance.MutiModeCalibrationInfo.PreciseGrayscaleCoefsList == null)
                            {
                                CommonConstValue.Instance.ReceiverCardInstance.MutiModeCalibrationInfo.PreciseGrayscaleCoefsList = new List<OneMutiModePreciseGrayscaleCoef>();
                            }
                            CommonConstValue.Instance.ReceiverCardInstance.MutiModeCalibrationInfo.PreciseGrayscaleCoefsList.Add(v6Carc);
                        }
                        else
                        {
                            v6CarcInfo.PreciseGrayscaleCoefsList = GetAllGrayFrequencyScaleCoefList();
                        }
                    }
                    // A row counts as imported only when both the red gray coefficients and the
                    // colour-management data are non-empty; a file with only one of them leaves
                    // Isimport false although its data was stored.
                    if ((graryCef.RGrayCoefData != null && graryCef.RGrayCoefData.Length > 0)
                        && (graryCef.ColorManageData != null && graryCef.ColorManageData.Length > 0))
                    {
                        currentFrequency.Isimport = true;
                    }
                    else
                    {
                        currentFrequency.Isimport = false;
                    }
                }
                else
                {
                    currentFrequency.Isimport = false;
                }
            }
            else
            {
                currentFrequency.Isimport = false;
            }
            Splasher.Close();
            return currentFrequency.Isimport.Value;
        }
        /// <summary>
        /// Holds only rows that have imported or captured data, at most one per frequency key, as
        /// kept by UpdateGrayCoefList. Rows without data are filled from defaults by
        /// GetAllGrayFrequencyScaleCoefList.
        /// </summary>
        public List<PreciseGrayscaleCoef> GrayscaleCoefList { get; set; }=new List<PreciseGrayscaleCoef>();
        private RelayCommand btnClear;
        /// <summary>
        /// Removes the stored coefficients of row ClickImageIndex and republishes the merged list
        /// to the receiver card. Nothing happens for a negative index or when no stored entry
        /// matches.
        /// </summary>
        public RelayCommand BtnClear
        {
            get
            {
                if (btnClear == null)
                {
                    btnClear = new RelayCommand(() =>
                    {
                        int index = ClickImageIndex;
                        if (index < 0 || GrayscaleCoefList == null)
                        {
                            return;
                        }
                        var currentFrequency = FrequencyDefaults[index];
                        // Matches on type, fixed value and both range bounds at once, so every one
                        // of the four fields must be equal.
                        var grayscaleCoef = GrayscaleCoefList.FirstOrDefault(x => x.FrequencyType == currentFrequency.FrequencyType && x.FixedValue == currentFrequency.FixedValue && x.RangeValueMin == currentFrequency.RangeValueMin && x.RangeValueMax == currentFrequency.RangeValueMax);
                        if (grayscaleCoef != null)
                        {
                            GrayscaleCoefList.Remove(grayscaleCoef);
                            if (CommonConstValue.Instance.ReceiverCardInstance != null)
                            {
                                CommonConstValue.Instance.ReceiverCardInstance.PreciseGrayscalesList = GetAllGrayFrequencyScaleCoefList();
                                var v6CarcInfo = CommonConstValue.Instance.ReceiverCardInstance.MutiModeCalibrationInfo.PreciseGrayscaleCoefsList?.Find(x => x.ModeName == chipCommon.ModeName);
                                if (v6CarcInfo != null)
                                    v6CarcInfo.PreciseGrayscaleCoefsList = GetAllGrayFrequencyScaleCoefList();
                            }
                            // Null, not false, records that the row's data was cleared, which lets
                            // the UI tell a cleared row from one that was never imported.
                            currentFrequency.Isimport = null;
                        }
                    });

                }
                return btnClear;
            }
        }
        /// <summary>
        /// Row index marker, -1 by default; not read by the methods shown here.
        /// </summary>
        public int ClickIndex = -1;
        /// <summary>
        /// Row the import and clear commands act on; -1 makes both do nothing. ReturnResult sets it
        /// before importing, and the value stays set afterwards.
        /// </summary>
        public int ClickImageIndex = -1;
        /// <summary>
        /// Builds the full coefficient list: one default clone per FrequencyDefaults row from
        /// InitGrayCoefList, overlaid with any stored data whose key matches. Returns null when
        /// there are no rows. Example: rows Fixed 60 and Range 48–75 with stored data only for 60
        /// give two items, the first carrying the stored arrays and the second the defaults; only
        /// the 60 row can end with Isimport true.
        /// </summary>
        public List<PreciseGrayscaleCoef> GetAllGrayFrequencyScaleCoefList()
        {
            var allList = InitGrayCoefList();
            if (allList == null || GrayscaleCoefList == null)
            {
                return null;
            }
            if (FrequencyDefaults != null && FrequencyDefaults.Count > 0)
            {
                foreach (var item in FrequencyDefaults)
                {
                    // A stored entry matches a Fixed row by fixed value and a Range row by both
                    // bounds; the type must be equal in both cases.
                    PreciseGrayscaleCoef srcItem = GrayscaleCoefList?.Find(s => ((s.FrequencyType == item.FrequencyType && s.FrequencyType == FrequencyTypeEnum.Fixed && s.FixedValue == item.FixedValue) ||
                                                                      (s.FrequencyType == item.FrequencyType && s.FrequencyType == FrequencyTypeEnum.Range && s.RangeValueMin == item.RangeValueMin && s.RangeValueMax == item.RangeValueMax)));
                    if (srcItem != null)
                    {
                        // The same key finds this row's slot in the default list; it is found
                        // unless InitGrayCoefList produced an empty list because no default was
                        // available.
                        var descItem = allList?.Find(s => ((s.FrequencyType == item.FrequencyType && s.FrequencyType == FrequencyTypeEnum.Fixed && s.FixedValue == item.FixedValue) ||
                                                       (s.FrequencyType == item.FrequencyType && s.FrequencyType == FrequencyTypeEnum.Range && s.RangeValueMin == item.RangeValueMin && s.RangeValueMax == item.RangeValueMax)));
                        if (descItem != null)
                        {
                            // These assignments share the references held by the stored entry
                            // instead of copying the data, so later changes to those objects show
                            // up in both lists.
                            descItem.RGrayCoefData = srcItem.RGrayCoefData;
                            descItem.GGrayCoefData = srcItem.GGrayCoefData;
                            descItem.BGrayCoefData = srcItem.BGrayCoefData;
                            descItem.Magnitude = srcItem.Magnitude;
                            descItem.ColorManageData = srcItem.ColorManageData;
                            descItem.IsHavePreciseGray = srcItem.IsHavePreciseGray;
                            descItem.IsHaveColorGamut = srcItem.IsHaveColorGamut;
                            descItem.IsOpenColorGamut = srcItem.IsOpenColorGamut;
                            descItem.LEDColorGamnut = srcItem.LEDColorGamnut;
                            descItem.TargetColorGamnut = srcItem.TargetColorGamnut;
                            descItem.LEDBrightInfo = srcItem.LEDBrightInfo;
                            descItem.ColourGamut_ItemSource = srcItem.ColourGamut_ItemSource;
                            // Only sets Isimport to true; InitGrayCoefList has already reset every
                            // row to false, so rows without complete data keep false.
                            if ((srcItem.RGrayCoefData != null && srcItem.RGrayCoefData.Length > 0)
                                && (srcItem.ColorManageData != null && srcItem.ColorManageData.Length > 0))
                            {
                                item.Isimport = true;
                            }
                        }
                    }
                }
            }
            return allList;
        }
        /// <summary>
        /// Handles requests from the image-quality side: Item1 is the ImageCaptureType as an int,
        /// Item2 the AddFrequencyModel row, and Item3 the collected engine data, required for the
        /// grayscale-and-gamut kind. Returns (true, payload) for a handled import, (true, null) for
        /// a handled capture or clear, and (false, null) otherwise.
        /// </summary>
        private Tuple<bool,object> ReturnResult(Tuple<int,object,ImageEngineCollectInfo> imageResult)
        {
            if (imageResult == null|| imageResult.Item2==null||(imageResult.Item1==(int)ImageCaptureType.GrayscaleAndColorGamut&& imageResult.Item3==null))
            {
                return new Tuple<bool, object>(false, null);
            }
            // The row must be an object in FrequencyDefaults; anything else gives -1 and a (false,
            // null) answer.
            int Index = FrequencyDefaults.IndexOf(imageResult.Item2 as AddFrequencyModel);
            if (Index < 0)
            {
                return new Tuple<bool, object>(false, null);
            }
            if (imageResult.Item1==(int)ImageCaptureType.ImportImage)
            {
                // Points ImportImageFile at this row; the user still chooses the file in its
                // dialog.
                ClickImageIndex = Index;
                if (!ImportImageFile())
                {
                    return new Tuple<bool, object>(false, null);
                }
                var srcModeName = chipCommon.ModeName;
                // After a successful import Isimport is true, so this mainly requires
                // MutiModeCalibrationInfo to exist before its per-mode list is read.
                if (FrequencyDefaults[Index].Isimport.HasValue&& CommonConstValue.Instance.ReceiverCardInstance.MutiModeCalibrationInfo!=null)
                {
                    // Reads back the per-mode entry that ImportImageFile created or refreshed for
                    // the current mode name.
                    var v6Carc = CommonConstValue.Instance.ReceiverCardInstance.MutiModeCalibrationInfo.PreciseGrayscaleCoefsList.First(x=>x.ModeName== srcModeName);
                    if (v6Carc!=null&&v6Carc.PreciseGrayscaleCoefsList!=null&&v6Carc.PreciseGrayscaleCoefsList.Count>0)
                    {
                        // Picks this row's coefficient by fixed value for Fixed entries or by both
                        // range bounds for Range entries.
                        var srcItem = v6Carc.PreciseGrayscaleCoefsList.FirstOrDefault(x => (x.FrequencyType == FrequencyTypeEnum.Fixed && x.FixedValue == FrequencyDefaults[Index].FixedValue) ||
                                                (x.FrequencyType == FrequencyTypeEnum.Range && x.RangeValueMax == FrequencyDefaults[Index].RangeValueMax && x.RangeValueMin == FrequencyDefaults[Index].RangeValueMin));
                        if (srcItem == null)
                        {
                            return new Tuple<bool, object>(false, null);
                        }
                        // Converts the stored coefficient into an ImageEngineCollectInfo payload:
                        // gray arrays and magnitudes go into FineGrayInfo, the two gamuts are
                        // converted through ColorManagerDataConvert, and the brightness info is
                        // parsed from JSON. Parts missing in the stored entry keep the values of
                        // the newly created objects.
                        var itemEngine = new ImageEngineCollectInfo();
                        itemEngine.FineGrayInfo = new LEDFineGrayInfo();
                        itemEngine.ColorGamutInfo = new LEDColorGamutInfo();
                        itemEngine.ImageQualityConfig = new ImageQualityConfig();
                        itemEngine.FineGrayInfo.RGrayCoeffs = srcItem.RGrayCoefData;
                        itemEngine.FineGrayInfo.GGrayCoeffs = srcItem.GGrayCoefData;
                        itemEngine.FineGrayInfo.BGrayCoeffs = srcItem.BGrayCoefData;
                        itemEngine.FineGrayInfo.Magnitudes = srcItem.Magnitude;
                        if (srcItem.ColourGamut_ItemSource!=null)
                        {
                            itemEngine.ImageQualityConfig.ColourGamut_ItemSource = srcItem.ColourGamut_ItemSource;
                        }
                        if (srcItem.LEDColorGamnut != null)
                        {
                            itemEngine.ColorGamutInfo.LEDColorGamnut = ColorManagerDataConvert.ConvertGamutExtendToColorGamut(srcItem.LEDColorGamnut);
                        }
                        if (srcItem.TargetColorGamnut != null)
                        {
                            itemEngine.ColorGamutInfo.TargetColorGamnut = ColorManagerDataConvert.ConvertGamutExtendToColorGamut(srcItem.TargetColorGamnut);
                        }
                        // LEDBrightInfo is stored as a JSON string; an empty string or a parse
                        // giving null leaves the payload's brightness info unset.
                        if (!string.IsNullOrEmpty(srcItem.LEDBrightInfo))
                        {
                            var bright = Commom.Helper.JsonHelper.FromJson<Common.ImageQuality.CommonData.LEDBrightInfo>(srcItem.LEDBrightInfo);
                            if (bright != null)
                            {
                                itemEngine.LEDBrightInfo = bright;
                            }
                        }
                        return new Tuple<bool, object>(true, itemEngine);
                    }
                }
                return new Tuple<bool, object>(false, null);
            }
            var currentFrequency = FrequencyDefaults[Index];
            // Capture path: converts the collected engine data into a coefficient, stamps it with
            // this row's key and stores it as ImportImageFile does.
            if (imageResult.Item1==(int)ImageCaptureType.GrayscaleAndColorGamut)
            {
                // Gamut data is required; without it the request is refused before any conversion.
                if (imageResult.Item3.ColorGamutInfo == null)
                {
                    return new Tuple<bool, object>(false, null);
                }
                PreciseGrayscaleCoef graryCef = ImageQualityHelper.GetPreciseGrayscaleCoef(imageResult.Item3);
                if (graryCef != null)
                {
                    graryCef.FrequencyType = currentFrequency.FrequencyType;
                    graryCef.FixedValue = currentFrequency.FixedValue;
                    graryCef.RangeValueMin = currentFrequency.RangeValueMin;
                    graryCef.RangeValueMax = currentFrequency.RangeValueMax;
                    UpdateGrayCoefList(graryCef);

                    if (CommonConstValue.Instance.ReceiverCardInstance != null)
                    {
                        // Only the flat PreciseGrayscalesList on the receiver card is refreshed on
                        // this path.
                        CommonConstValue.Instance.ReceiverCardInstance.PreciseGrayscalesList = GetAllGrayFrequencyScaleCoefList();
                    }
                    // Must come after GetAllGrayFrequencyScaleCoefList, which resets every row's
                    // Isimport; set earlier, this flag would be overwritten.
                    currentFrequency.Isimport = true;
                    return new Tuple<bool, object>(true, null);
                }
                else
                {
                    // No coefficient could be derived: the row is marked not imported and a
                    // warning is shown, yet the answer is (true, null) because the request was
                    // handled.
                    currentFrequency.Isimport = false;
                    NovaMessageBox.Show(ModeBase.GetLangStrEx("箱体文件未做灰度采集或色域采集。", "img_noAll"), NovaMessageBoxImage.Warning);
                    return new Tuple<bool, object>(true, null);
                }
            }
            else if (imageResult.Item1==(int)ImageCaptureType.ClearImage)
            {
                //清除
                var grayscaleCoef = GrayscaleCoefList?.FirstOrDefault(x => (x.FrequencyType == currentFrequency.FrequencyType && x.FrequencyType == FrequencyTypeEnum.Fixed && x.FixedValue == currentFrequency.FixedValue) ||
                                                                    (x.FrequencyType == currentFrequency.FrequencyType && x.FrequencyType == FrequencyTypeEnum.Range && x.RangeValueMin == currentFrequency.RangeValueMin && x.RangeValueMax == currentFrequency.RangeValueMax));
                if (grayscaleCoef != null)
                {
                    GrayscaleCoefList?.Remove(grayscaleCoef);
                    if (CommonConstValue.Instance.ReceiverCardInstance != null)
                    {
                        CommonConstValue.Instance.ReceiverCardInstance.PreciseGrayscalesList = GetAllGrayFrequencyScaleCoefList();
                        var v6CarcInfo = CommonConstValue.Instance.ReceiverCardInstance.MutiModeCalibrationInfo.PreciseGrayscaleCoefsList?.Find(x => x.ModeName == chipCommon.ModeName);
                        if (v6CarcInfo != null)
                            v6CarcInfo.PreciseGrayscaleCoefsList = GetAllGrayFrequencyScaleCoefList();
                    }
                    currentFrequency.Isimport = null;
                    return new Tuple<bool, object>(true, null);
                }
            }
            return new Tuple<bool, object>(false, null);
        }
        /// <summary>
        /// 更新graryCef
        /// </summary>
        /// <param name="grayscaleCoef"></param>
        private void UpdateGrayCoefList(PreciseGrayscaleCoef grayscaleCoef)
        {
            // Inserts or updates the stored coefficient for one frequency key. A null or empty
            // list is replaced by a new list holding just this item. Otherwise the first entry
            // with the same key (Fixed by fixed value, Range by both bounds) has its data fields
            // overwritten in place, so objects already holding that entry see the new data; with
            // no match the item is appended. The key fields of a matched entry are left unchanged
            // because they are already equal.
            if (GrayscaleCoefList == null || !(GrayscaleCoefList.Count > 0))
            {
                GrayscaleCoefList = new List<PreciseGrayscaleCoef>();
                GrayscaleCoefList.Add(grayscaleCoef);
            }
            else
            {
                var isExsit = false;
                for (int i = 0; i < GrayscaleCoefList.Count; i++)
                {
                    if (grayscaleCoef.FrequencyType == FrequencyTypeEnum.Fixed && GrayscaleCoefList[i].FrequencyType == FrequencyTypeEnum.Fixed && grayscaleCoef.FixedValue == GrayscaleCoefList[i].FixedValue)
                    {
                        GrayscaleCoefList[i].RGrayCoefData = grayscaleCoef.RGrayCoefData;
                        GrayscaleCoefList[i].GGrayCoefData = grayscaleCoef.GGrayCoefData;
                        GrayscaleCoefList[i].BGrayCoefData = grayscaleCoef.BGrayCoefData;
                        GrayscaleCoefList[i].IsHaveColorGamut = grayscaleCoef.IsHaveColorGamut;
                        GrayscaleCoefList[i].IsHavePreciseGray = grayscaleCoef.IsHavePreciseGray;
                        GrayscaleCoefList[i].ColorManageData = grayscaleCoef.ColorManageData;
                        GrayscaleCoefList[i].IsOpenColorGamut = grayscaleCoef.IsOpenColorGamut;
                        GrayscaleCoefList[i].Magnitude = grayscaleCoef.Magnitude;
                        GrayscaleCoefList[i].LEDColorGamnut = grayscaleCoef.LEDColorGamnut;
                        GrayscaleCoefList[i].TargetColorGamnut = grayscaleCoef.TargetColorGamnut;
                        GrayscaleCoefList[i].LEDBrightInfo = grayscaleCoef.LEDBrightInfo;
                        GrayscaleCoefList[i].ColourGamut_ItemSource = grayscaleCoef.ColourGamut_ItemSource;
                        isExsit = true;
                        break;
                    }
                    else if (grayscaleCoef.FrequencyType == FrequencyTypeEnum.Range && GrayscaleCoefList[i].FrequencyType == FrequencyTypeEnum.Range && grayscaleCoef.RangeValueMin == GrayscaleCoefList[i].RangeValueMin && grayscaleCoef.RangeValueMax == GrayscaleCoefList[i].RangeValueMax)
                    {
                        GrayscaleCoefList[i].RGrayCoefData = grayscaleCoef.RGrayCoefData;
                        GrayscaleCoefList[i].GGrayCoefData = grayscaleCoef.GGrayCoefData;
                        GrayscaleCoefList[i].BGrayCoefData = grayscaleCoef.BGrayCoefData;
                        GrayscaleCoefList[i].IsHaveColorGamut = grayscaleCoef.IsHaveColorGamut;
                        GrayscaleCoefList[i].IsHavePreciseGray = grayscaleCoef.IsHavePreciseGray;
                        GrayscaleCoefList[i].ColorManageData = grayscaleCoef.ColorManageData;
                        GrayscaleCoefList[i].IsOpenColorGamut = grayscaleCoef.IsOpenColorGamut;
                        GrayscaleCoefList[i].Magnitude = grayscaleCoef.Magnitude;
                        GrayscaleCoefList[i].LEDColorGamnut = grayscaleCoef.LEDColorGamnut;
                        GrayscaleCoefList[i].TargetColorGamnut = grayscaleCoef.TargetColorGamnut;
                        GrayscaleCoefList[i].LEDBrightInfo = grayscaleCoef.LEDBrightInfo;
                        GrayscaleCoefList[i].ColourGamut_ItemSource = grayscaleCoef.ColourGamut_ItemSource;
                        isExsit = true;
                        break;
                    }
                }
                if (!isExsit)
                {
                    GrayscaleCoefList.Add(grayscaleCoef);
                }
            }
        }

        /// <summary>
        /// Makes one default coefficient per FrequencyDefaults row, stamped with that row's key.
        /// Returns null when there are no rows and an empty list when no default coefficient can be
        /// obtained. As a side effect it sets Isimport to false on every row, but only when the
        /// default was obtained.
        /// </summary>
        private List<PreciseGrayscaleCoef> InitGrayCoefList()
        {
            if (FrequencyDefaults == null || !(FrequencyDefaults.Count > 0))
            {
                return null;
            }
            var returnResult = new List<PreciseGrayscaleCoef>();
            PreciseGrayscaleCoef defaulte;
            if (ImageQualityHelper.GetDefaulePreciseGrayCoef(out defaulte))
            {
                foreach (var item in FrequencyDefaults)
                {
                    // Each row gets its own clone, so GetAllGrayFrequencyScaleCoefList can
                    // overwrite one row's fields without affecting the others.
                    PreciseGrayscaleCoef desc = defaulte.Clone();
                    desc.FrequencyType = item.FrequencyType;
                    desc.FixedValue = item.FixedValue;
                    desc.RangeValueMax = item.RangeValueMax;
                    desc.RangeValueMin = item.RangeValueMin;
                    returnResult.Add(desc);
                    item.Isimport = false;
                }
            }
            return returnResult;
        }
        #endregion
        /// <summary>
        /// Recomputes BrightnessCur with the same formula as the BrightnessAfter setter whenever
        /// the global brightness changes, so the percentage stays fixed and the absolute value
        /// follows.
        /// </summary>
        private void Instance_BrightnessChangeEvent()
        {
            BrightnessCur = (int)(SendScanBoardParameters.Instance.Brightness * BrightnessAfter / 100f);
        }
        #region 芯片数据、寄存器数据
        #region 自定义场频变量
        private bool isSupportFrequency = false;

        /// <summary>
        /// Setting this also shows or collapses the send-parameters button; the visibility is
        /// assigned on every set, even when Set finds the value unchanged.
        /// </summary>
        public bool IsSupportFrequency
        {
            get => isSupportFrequency;
            set
            {
                Set<bool>(ref isSupportFrequency, value);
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

        /// <summary>
        /// Visible until IsSupportFrequency is set to false.
        /// </summary>
        private Visibility sendFrequencyBtnVisible = Visibility.Visible;
        /// <summary>
        /// 发送参数数据按钮显示隐藏
        /// </summary>
        public Visibility SendFrequencyBtnVisible
        {
            get
            {
                return sendFrequencyBtnVisible;
            }

            set
            {
                sendFrequencyBtnVisible = value;
                RaisePropertyChanged("SendFrequencyBtnVisible");
            }
        }

        private Visibility _decodeParamVisibility = Visibility.Collapsed;
        /// <summary>
        /// Set at the end of each SetProperty call: visible only when decode-chip controls have
        /// been created.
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
                RaisePropertyChanged("DecodeParamVisibility");
            }
        }
        /// <summary>
        /// Bindable flag, false by default; only stored and notified here.
        /// </summary>
        private bool _isLctView = false;
        public bool IsLctView
        {
            get
            {
                return _isLctView;
            }
            set
            {
                _isLctView = value;
                RaisePropertyChanged("IsLctView");
            }
        }
        /// <summary>
        /// Maps a number field to the name of the control that supplies its maximum. Unlike
        /// SetProperty's local dictionaries this field keeps entries across calls and recursion and
        /// never removes them, so each SetProperty call re-applies MaxValue bindings for every
        /// control collected so far.
        /// </summary>
        private Dictionary<Control, string> dicBindingMaxValue = new Dictionary<Control, string>();
        private RegisterModel iCND2055_Register;

        /// <summary>
        /// Current register set, assigned by ParamBinding. The setter also raises Registers,
        /// because that list is computed from this value.
        /// </summary>
        public RegisterModel ICND2055_Register
        {
            get => iCND2055_Register;
            set
            {
                iCND2055_Register = value;
                RaisePropertyChanged("ICND2055_Register");
                RaisePropertyChanged("Registers");
            }
        }

        /// <summary>
        /// Returns a new list of the registers flagged IsShowInUI on every read, and sets
        /// HaveRegister as a side effect (false for no register set or an empty list). The Register
        /// objects themselves are shared, so writes through this list persist even though the list
        /// is rebuilt each time.
        /// </summary>
        public List<Register> Registers
        {
            get
            {
                var registers = ICND2055_Register?.Registers.Where(x => x.IsShowInUI).ToList();
                if (registers == null)
                {
                    HaveRegister = false;
                    return null;
                }
                if (registers.Count == 0)
                {
                    HaveRegister = false;
                }
                else
                {
                    HaveRegister = true;
                }
                // Attaches UpdateCheckStatus as the change callback only to registers that have
                // none, so reading Registers again does not replace a callback assigned elsewhere.
                for (int i = 0; i < registers.Count; i++)
                {
                    if (registers[i].ActionValue2 == null)
                    {
                        registers[i].ActionValue2 = UpdateCheckStatus;
                    }
                }
                return registers;
            }
        }
        private bool _Visible;
        /// <summary>
        /// True only while both IndexRow and IndexCol are non-negative, that is while a register
        /// cell is selected.
        /// </summary>
        public bool Visible
        {
            get
            {
                return _Visible;
            }
            set
            {
                Set(ref _Visible, value);
            }
        }
        private bool _haveRegister = true;
        /// <summary>
        /// 是否有寄存器
        /// </summary>
        public bool HaveRegister
        {
            get
            {
                return _haveRegister;
            }

            set
            {
                Set(ref _haveRegister, value);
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
            get
            {
                return _regWidth;
            }

            set
            {
                Set(ref _regWidth, value);
            }
        }
        private int _IndexRow;
        /// <summary>
        /// Row of the selected cell within the filtered Registers list.
        /// </summary>
        public int IndexRow
        {
            get
            {
                return _IndexRow;
            }
            set
            {
                Set(ref _IndexRow, value);
                Visible = (IndexRow >= 0) && (IndexCol >= 0);
            }
        }
        private int _IndexCol;
        /// <summary>
        /// Column of the selected cell: 0 is R, 1 is G, 2 is B; UpdateRegisterValue and
        /// UpdateCheckStatus ignore any other value.
        /// </summary>
        public int IndexCol
        {
            get
            {
                return _IndexCol;
            }
            set
            {
                Set(ref _IndexCol, value);
                Visible = (IndexRow >= 0) && (IndexCol >= 0);
            }
        }
        private int _SelectedIndex;
        public int SelectedIndex
        {
            get
            {
                return _SelectedIndex;
            }
            set
            {
                Set(ref _SelectedIndex, value);
            }
        }
        private UInt32 _CurItem;
        /// <summary>
        /// Value of the selected register cell. The setter decodes bits 15 down to 0 into the
        /// sixteen IsChecked backing fields directly, bypassing their setters so that loading a
        /// value does not write each bit back into the register. Bits above 15 are ignored.
        /// Example: 0x8005 sets IsCheckedF, IsChecked2 and IsChecked0 and clears the rest.
        /// </summary>
        public UInt32 CurItem
        {
            get
            {
                return _CurItem;
            }
            set
            {
                Set(ref _CurItem, value);
                _IsCheckedF = (value & (0x1 << 15)) > 0;
                _IsCheckedE = (value & (0x1 << 14)) > 0;
                _IsCheckedD = (value & (0x1 << 13)) > 0;
                _IsCheckedC = (value & (0x1 << 12)) > 0;
                _IsCheckedB = (value & (0x1 << 11)) > 0;
                _IsCheckedA = (value & (0x1 << 10)) > 0;
                _IsChecked9 = (value & (0x1 << 9)) > 0;
                _IsChecked8 = (value & (0x1 << 8)) > 0;
                _IsChecked7 = (value & (0x1 << 7)) > 0;
                _IsChecked6 = (value & (0x1 << 6)) > 0;
                _IsChecked5 = (value & (0x1 << 5)) > 0;
                _IsChecked4 = (value & (0x1 << 4)) > 0;
                _IsChecked3 = (value & (0x1 << 3)) > 0;
                _IsChecked2 = (value & (0x1 << 2)) > 0;
                _IsChecked1 = (value & (0x1 << 1)) > 0;
                _IsChecked0 = (value & (0x1 << 0)) > 0;
                // The notifications are raised only after all sixteen fields are updated, so bound
                // check boxes never see a half-decoded value.
                RaisePropertyChanged("IsCheckedF");
                RaisePropertyChanged("IsCheckedE");
                RaisePropertyChanged("IsCheckedD");
                RaisePropertyChanged("IsCheckedC");
                RaisePropertyChanged("IsCheckedB");
                RaisePropertyChanged("IsCheckedA");
                RaisePropertyChanged("IsChecked9");
                RaisePropertyChanged("IsChecked8");
                RaisePropertyChanged("IsChecked7");
                RaisePropertyChanged("IsChecked6");
                RaisePropertyChanged("IsChecked5");
                RaisePropertyChanged("IsChecked4");
                RaisePropertyChanged("IsChecked3");
                RaisePropertyChanged("IsChecked2");
                RaisePropertyChanged("IsChecked1");
                RaisePropertyChanged("IsChecked0");
            }
        }
        /// <summary>
        /// Each IsChecked property mirrors one bit of CurItem, IsCheckedF for bit 15 down to
        /// IsChecked0 for bit 0; a user change writes that bit straight into the selected register
        /// cell.
        /// </summary>
        private bool _IsCheckedF;
        public bool IsCheckedF
        {
            get
            {
                return _IsCheckedF;
            }
            set
            {
                Set(ref _IsCheckedF, value);
                // Writes bit 15 into the selected cell; this runs even when Set found the value
                // unchanged.
                UpdateRegisterValue(0x1 << 15, _IsCheckedF);
            }
        }
        private bool _IsCheckedE;
        public bool IsCheckedE
        {
            get
            {
                return _IsCheckedE;
            }
            set
            {
                Set(ref _IsCheckedE, value);
                UpdateRegisterValue(0x1 << 14, _IsCheckedE);
            }
        }
        private bool _IsCheckedD;
        public bool IsCheckedD
        {
            get
            {
                return _IsCheckedD;
            }
            set
            {
                Set(ref _IsCheckedD, value);
                UpdateRegisterValue(0x1 << 13, _IsCheckedD);
            }
        }
        private bool _IsCheckedC;
        public bool IsCheckedC
        {
            get
            {
                return _IsCheckedC;
            }
            set
            {
                Set(ref _IsCheckedC, value);
                UpdateRegisterValue(0x1 << 12, IsCheckedC);
            }
        }
        private bool _IsCheckedB;
        public bool IsCheckedB
        {
            get
            {
                return _IsCheckedB;
            }
            set
            {
                Set(ref _IsCheckedB, value);
                UpdateRegisterValue(0x1 << 11, _IsCheckedB);
            }
        }
        private bool _IsCheckedA;
        public bool IsCheckedA
        {
            get
            {
                return _IsCheckedA;
            }
            set
            {
                Set(ref _IsCheckedA, value);
                UpdateRegisterValue(0x1 << 10, _IsCheckedA);
            }
        }
        private bool _IsChecked9;
        public bool IsChecked9
        {
            get
            {
                return _IsChecked9;
            }
            set
            {
                Set(ref _IsChecked9, value);
                UpdateRegisterValue(0x1 << 9, _IsChecked9);
            }
        }
        private bool _IsChecked8;
        public bool IsChecked8
        {
            get
            {
                return _IsChecked8;
            }
            set
            {
                Set(ref _IsChecked8, value);
                UpdateRegisterValue(0x1 << 8, _IsChecked8);
            }
        }
        private bool _IsChecked7;
        public bool IsChecked7
        {
            get
            {
                return _IsChecked7;
            }
            set
            {
                Set(ref _IsChecked7, value);
                UpdateRegisterValue(0x1 << 7, _IsChecked7);
            }
        }
        private bool _IsChecked6;
        public bool IsChecked6
        {
            get
            {
                return _IsChecked6;
            }
            set
            {
                Set(ref _IsChecked6, value);
                UpdateRegisterValue(0x1 << 6, _IsChecked6);
            }
        }
        private bool _IsChecked5;
        public bool IsChecked5
        {
            get
            {
                return _IsChecked5;
            }
            set
            {
                Set(ref _IsChecked5, value);
                UpdateRegisterValue(0x1 << 5, _IsChecked5);
            }
        }
        private bool _IsChecked4;
        public bool IsChecked4
        {
            get
            {
                return _IsChecked4;
            }
            set
            {
                Set(ref _IsChecked4, value);
                UpdateRegisterValue(0x1 << 4, _IsChecked4);
            }
        }
        private bool _IsChecked3;
        public bool IsChecked3
        {
            get
            {
                return _IsChecked3;
            }
            set
            {
                Set(ref _IsChecked3, value);
                UpdateRegisterValue(0x1 << 3, _IsChecked3);
            }
        }
        private bool _IsChecked2;
        public bool IsChecked2
        {
            get
            {
                return _IsChecked2;
            }
            set
            {
                Set(ref _IsChecked2, value);
                UpdateRegisterValue(0x1 << 2, _IsChecked2);
            }
        }
        private bool _IsChecked1;
        public bool IsChecked1
        {
            get
            {
                return _IsChecked1;
            }
            set
            {
                Set(ref _IsChecked1, value);
                UpdateRegisterValue(0x1 << 1, _IsChecked1);
            }
        }
        private bool _IsChecked0;
        public bool IsChecked0
        {
            get
            {
                return _IsChecked0;
            }
            set
            {
                Set(ref _IsChecked0, value);
                UpdateRegisterValue(0x1 << 0, _IsChecked0);
            }
        }
        private string _DescInfo;
        public string DescInfo
        {
            get
            {
                return _DescInfo;
            }
            set
            {
                Set(ref _DescInfo, value);
            }
        }

        /// <summary>
        /// Sets or clears one bit in the selected cell's R, G or B value. The mask ~valueCalc &amp;
        /// 0xFFFF clears the bit and anything above bit 15, then the bit is added back if checked.
        /// Example: R = 0x00F0 and valueCalc = 0x0010 gives 0x00E0 when unchecked and 0x00F0 when
        /// checked. IndexRow must be a valid index into Registers.
        /// </summary>
        private void UpdateRegisterValue(int valueCalc, bool isChecked)
        {
            switch (IndexCol)
            {
                case 0:
                    Registers[IndexRow].R = (uint)(((int)Registers[IndexRow].R & (~valueCalc & 0xFFFF)) + (isChecked ? valueCalc : 0));
                    break;
                case 1:
                    Registers[IndexRow].G = (uint)(((int)Registers[IndexRow].G & (~valueCalc & 0xFFFF)) + (isChecked ? valueCalc : 0));
                    break;
                case 2:
                    Registers[IndexRow].B = (uint)(((int)Registers[IndexRow].B & (~valueCalc & 0xFFFF)) + (isChecked ? valueCalc : 0));
                    break;
            }
        }

        /// <summary>
        /// Callback attached to each register by the Registers getter. Register.Index is 1-based
        /// (Index 3 means row 2), and values below 1 are ignored. Only when the changed register is
        /// the selected row does it reload CurItem from the selected column, which refreshes the
        /// sixteen check boxes.
        /// </summary>
        private void UpdateCheckStatus(Register register)
        {
            if (register == null || register.Index < 1)
            {
                return;
            }
            int row = register.Index - 1;
            if (IndexRow == row)
            {
                switch (IndexCol)
                {
                    case 0:
                        CurItem = Registers[row].R;
                        break;
                    case 1:
                        CurItem = Registers[row].G;
                        break;
                    case 2:
                        CurItem = Registers[row].B;
                        break;
                }
            }
        }
        private ObservableCollection<Control> globals = new ObservableCollection<Control>();
        /// <summary>
        /// Controls created by SetProperty for the Globals group; UpdateSwitchLanguage and the
        /// max-value lookup also search it.
        /// </summary>
        public ObservableCollection<Control> Globals
        {
            get => globals;
            set => Set(ref globals, value);
        }

        private ObservableCollection<Control> rowDecodings = new ObservableCollection<Control>();
        /// <summary>
        /// ParamBinding re-points these controls to the selected row's object, and ClearBuild
        /// clears them, in the same way as PerformanceParams.
        /// </summary>
        public ObservableCollection<Control> RowDecodings
        {
            get => rowDecodings;
            set => Set(ref rowDecodings, value);
        }

        /// <summary>
        /// Controls for the PerformanceArg and WorkMode groups; members also listed in
        /// DataGroupExtendParams are bound by ParamBinding to the extend object instead.
        /// </summary>
        private ObservableCollection<Control> performanceParams = new ObservableCollection<Control>();
        /// <summary>
        /// 性能参数
        /// </summary>
        public ObservableCollection<Control> PerformanceParams
        {
            get => performanceParams;
            set => Set(ref performanceParams, value);
        }
        /// <summary>
        /// The Messenger forwarding hook is attached to the collection created in the constructor,
        /// so a collection assigned through this setter would not forward its changes.
        /// LoadFrenquency refills the existing instance instead.
        /// </summary>
        private ObservableCollection<AddFrequencyModel> frequencyDefaults;
        public ObservableCollection<AddFrequencyModel> FrequencyDefaults
        {
            get => frequencyDefaults;
            set
            {
                Set(ref frequencyDefaults, value);
            }
        }

        /// <summary>
        /// Controls bound to the decode chip; ParamBinding points them at CodeChipList at the
        /// selected index.
        /// </summary>
        private ObservableCollection<Control> decodeChipPeformaces = new ObservableCollection<Control>();
        /// <summary>
        /// 解码芯片性能参数
        /// </summary>
        public ObservableCollection<Control> DecodeChipPeformaces
        {
            get => decodeChipPeformaces;
            set => Set(ref decodeChipPeformaces, value);
        }

        /// <summary>
        /// Subset of Globals and PerformanceParams controls whose attribute sets
        /// IsBPDataGroupExtend; they bind to the data-group extend object instead of the row's
        /// common list item.
        /// </summary>
        private ObservableCollection<Control> dataGroupExtendParams = new ObservableCollection<Control>();
        /// <summary>
        /// 数据组扩展参数
        /// </summary>
        public ObservableCollection<Control> DataGroupExtendParams
        {
            get => dataGroupExtendParams;
            set => Set(ref dataGroupExtendParams, value);
        }

        /// <summary>
        /// Selected frequency row. The setter runs ParamBinding before raising the change, so the
        /// controls already point at the new row when the UI reacts. It has no equality check:
        /// assigning the same row binds everything again.
        /// </summary>
        private AddFrequencyModel selectFrequency;
        /// <summary>
        /// 选中的自定义场频
        /// </summary>
        public AddFrequencyModel SelectFrequency
        {
            get => selectFrequency;
            set
            {
                selectFrequency = value;
                ParamBinding(selectFrequency);
                RaisePropertyChanged("SelectFrequency");
            }
        }
        /// <summary>
        /// Last model accepted by the add or copy dialog, reset to null when that dialog is
        /// dismissed.
        /// </summary>
        private AddFrequencyModel addFrequencyModel;
        /// <summary>
        /// Cabinet name from the receiver card's construction info, used as the export name.
        /// </summary>
        private string boxName;
        /// <summary>
        /// Scratch binding source shared by SetProperty (first element of a list property) and
        /// ParamBinding (current row object); its value between calls has no meaning of its own.
        /// </summary>
        private object selectFre;
        public object SelectFre;

        private bool _isEnableAddFre = true;
        /// <summary>
        /// False when the chip plugin's VsFreqVersion is None; set by both LoadFrenquency
        /// overloads.
        /// </summary>
        public bool IsEnableAddFre
        {
            get => _isEnableAddFre;
            set
            {
                _isEnableAddFre = value;
                RaisePropertyChanged("IsEnableAddFre");
            }
        }
        #endregion

        /// <summary>
        /// 工厂对象
        /// </summary>
        private IChipCommon chipCommon;

        /// <summary>
        /// The setter only stores and notifies; it does not rebuild controls. Both LoadFrenquency
        /// overloads write the field directly, so no notification is raised there.
        /// </summary>
        public IChipCommon ChipCommon
        {
            get => chipCommon;
            set
            {
                chipCommon = value;
                RaisePropertyChanged("ChipCommon");
            }
        }

        /// <summary>
        /// Loads a chip and its selected decode chip. The order matters: InitParam runs before
        /// SetProperty so the new controls bind to initialised values; then the data-group extend
        /// objects are processed, the entries are copied and the first is selected (ParamBinding
        /// sets SelectIndex 0 and reinitialises for Output), and AfterInitParam runs last.
        /// SetProperty throws when no receiver card instance exists, and that exception is not
        /// caught here.
        /// </summary>
        public IChipCommon LoadFrenquency(IChipCommon chipCommon, TransferState transferState)
        {
            if (chipCommon == null)
            {
                return null;
            }
            this.chipCommon = chipCommon;
            chipCommon.InitParam(transferState);
            // The decode chip at SelectIndex is initialised only when that index falls inside
            // CodeChipList and the slot is not null.
            if (chipCommon.CodeChipList?.Count > 0 && chipCommon.SelectIndex < chipCommon.CodeChipList?.Count && chipCommon.CodeChipList[chipCommon.SelectIndex] != null)
            {
                (chipCommon.CodeChipList[chipCommon.SelectIndex] as IDecodeChipCommon).InitParam(transferState);
            }
            SetProperty<FrequencyAttribute>(chipCommon.GetType(), chipCommon);

            if (chipCommon != null)
                if (chipCommon.CodeChipList?.Count > 0 && chipCommon.SelectIndex < chipCommon.CodeChipList?.Count && chipCommon.CodeChipList[chipCommon.SelectIndex] != null)
                {
                    var code = chipCommon.CodeChipList[chipCommon.SelectIndex];
                    SetProperty<FrequencyAttribute>(code.GetType(), code);
                }

            // For the indexed extend objects the order is InitParam, SetProperty, then
            // AfterInitParam.
            if (chipCommon.BPDataGroupExtend?.Count > 0)
            {
                var bP = chipCommon.BPDataGroupExtend[chipCommon.SelectIndex];
                (chipCommon.BPDataGroupExtend[chipCommon.SelectIndex] as IBPDataGroupExtend).InitParam(transferState);
                SetProperty<FrequencyAttribute>(bP.GetType(), bP);
                (chipCommon.BPDataGroupExtend[chipCommon.SelectIndex] as IBPDataGroupExtend).AfterInitParam();
            }
            // The single V3 extend object is not passed through InitParam here; only its controls
            // are built and AfterInitParam runs.
            if (chipCommon.BPDataGroupExtendV3 != null)
            {
                SetProperty<FrequencyAttribute>(chipCommon.BPDataGroupExtendV3.GetType(), chipCommon.BPDataGroupExtendV3);
                (chipCommon.BPDataGroupExtendV3 as IBPDataGroupExtend).AfterInitParam();
            }
            // Clear and refill send a reset message and then one add message per entry through the
            // Messenger, already tagged with the new chip's mode name because chipCommon was
            // assigned above.
            FrequencyDefaults?.Clear();
            foreach (var item in chipCommon.FrequencyDefaults)
            {
                FrequencyDefaults.Add(item);
            }
            if (FrequencyDefaults != null && FrequencyDefaults.Count > 0)
                SelectFrequency = FrequencyDefaults?[0];
            chipCommon.AfterInitParam();
            // Requires the receiver card instance and its construction info to be present; the
            // name is only stored for the export command.
            boxName = CommonConstValue.Instance.ReceiverCardInstance.ConstData.CabinetConstructionInfo.FilePropertySet.Name;

            if (chipCommon.ChipPlugin?.VsFreqVersion == FreVerionEnum.None)
            {
                IsEnableAddFre = false;
            }
            else
            {
                IsEnableAddFre = true;
            }
            return chipCommon;
        }

        /// <summary>
        /// Variant where the caller supplies the decode chip. The field is assigned before the null
        /// check, so a null chip clears it. A null decode chip returns null after the chip's
        /// controls are built but before entries are loaded; data-group extend objects are not
        /// processed here.
        /// </summary>
        public IChipCommon LoadFrenquency(IChipCommon chipCommon, IDecodeChipCommon decodeChip, TransferState transferState)
        {
            this.chipCommon = chipCommon;
            if (chipCommon == null)
            {
                return null;
            }
            chipCommon.InitParam(transferState);
            SetProperty<FrequencyAttribute>(chipCommon.GetType(), chipCommon);
            if (decodeChip == null)
            {
                return null;
            }
            decodeChip?.InitParam(transferState);
            SetProperty<FrequencyAttribute>(decodeChip.GetType(), decodeChip);
            FrequencyDefaults?.Clear();
            foreach (var item in chipCommon.FrequencyDefaults)
            {
                FrequencyDefaults.Add(item);
            }

            if (FrequencyDefaults != null && FrequencyDefaults.Count > 0)
                SelectFrequency = FrequencyDefaults?[0];
            chipCommon.AfterInitParam();
            boxName = CommonConstValue.Instance.ReceiverCardInstance.ConstData.CabinetConstructionInfo.FilePropertySet.Name;
            if (chipCommon.ChipPlugin?.VsFreqVersion == FreVerionEnum.None)
            {
                IsEnableAddFre = false;
            }
            else
            {
                IsEnableAddFre = true;
            }
            return chipCommon;
        }

        /// <summary>
        /// 绑定其他参数属性
        /// </summary>
        /// <param name="frequencyModel">自定义场频模型</param>
        private void ParamBinding(AddFrequencyModel frequencyModel)
        {
            // Re-points every generated control at the objects for the selected row. It sets
            // chipCommon.SelectIndex, reinitialises for Output, takes the first property tagged
            // DataTypeEnum.Common as the list of per-row objects and uses its item at the row
            // index as the new binding source, keeping each control's existing binding path. It
            // then loads that row's register set. An empty list, or an early return in a later
            // loop, stops before the register set is assigned.
            if (frequencyModel == null)
                return;
            var index = FrequencyDefaults.IndexOf(frequencyModel);
            if (index < 0 || chipCommon == null)
                return;
            chipCommon.SelectIndex = index;
            chipCommon.InitParam(TransferState.Output);
            Type type = ChipCommon.GetType();
            PropertyInfo[] pros = type.GetProperties();
            // Only the first property whose DataTypeAttribute is Common is used; other lists on
            // the chip are not consulted.
            var pro = pros.FirstOrDefault(x =>
            {
                bool returnResult = false;
                DataTypeAttribute typeAttribute = x.GetCustomAttribute(typeof(DataTypeAttribute)) as DataTypeAttribute;
                if (typeAttribute != null && typeAttribute.DataTypeEnum == DataTypeEnum.Common)
                {
                    return true;
                }
                return returnResult;
            });
            if (pro != null)
            {
                var list = pro.GetValue(ChipCommon, null) as System.Collections.IList;
                if (!(list != null && list.Count > 0) || list == null)
                {
                    return;
                }
                // Assumes the common list is at least as long as FrequencyDefaults, because the
                // row index is used on both.
                selectFre = list[index];
                foreach (var item in rowDecodings)
                {
                    if (item.GetType() == typeof(NovaComboBox))
                    {
                        // The path comes from the binding already on the control, so every control
                        // here must carry one; ClearBuild removes bindings, and this method must
                        // not run between ClearBuild and a new SetProperty pass. The dispatch is
                        // by exact type, and the last branch treats any other control as a
                        // NovaNumberField.
                        Binding binding = new Binding(item.GetBindingExpression(ItemsControl.ItemsSourceProperty).ResolvedSourcePropertyName);
                        binding.Mode = BindingMode.TwoWay;
                        binding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                        binding.Source = selectFre;
                        item.SetBinding(ItemsControl.ItemsSourceProperty, binding);
                        Binding binding2 = new Binding(item.GetBindingExpression(Selector.SelectedItemProperty).ResolvedSourcePropertyName);
                        binding2.Mode = BindingMode.TwoWay;
                        binding2.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                        binding2.Source = selectFre;
                        item.SetBinding(Selector.SelectedItemProperty, binding2);
                    }
                    else if (item.GetType() == typeof(NovaTextBlock))
                    {
                        // Text bindings become TwoWay here, whereas SetProperty created them with
                        // BindingMode.Default.
                        Binding binding2 = new Binding(item.GetBindingExpression(NovaTextBlock.TextProp).ResolvedSourcePropertyName);
                        binding2.Mode = BindingMode.TwoWay;
                        binding2.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                        binding2.Source = selectFre;
                        item.SetBinding(NovaTextBlock.TextProp, binding2);
                    }
                    else if (item.GetType() == typeof(NovaCheckBox))
                    {
                        Binding binding2 = new Binding(item.GetBindingExpression(NovaCheckBox.IsCheckedProp).ResolvedSourcePropertyName);
                        binding2.Mode = BindingMode.TwoWay;
                        binding2.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                        binding2.Source = selectFre;
                        item.SetBinding(NovaCheckBox.IsCheckedProp, binding2);
                    }
                    else if (item.GetType() == typeof(NovaNumberFieldEx))
                    {
                        Binding binding2 = new Binding(item.GetBindingExpression(NovaNumberFieldEx.ValueProperty).ResolvedSourcePropertyName);
                        binding2.Mode = BindingMode.TwoWay;
                        binding2.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                        binding2.Source = selectFre;
                        item.SetBinding(NovaNumberFieldEx.ValueProperty, binding2);
                    }
                    else
                    {
                        Binding binding2 = new Binding(item.GetBindingExpression(NovaNumberField.ValueProperty).ResolvedSourcePropertyName);
                        binding2.Mode = BindingMode.TwoWay;
                        binding2.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                        binding2.Source = selectFre;
                        item.SetBinding(NovaNumberField.ValueProperty, binding2);
                    }
                }
                foreach (var item in PerformanceParams)
                {
                    // Data-group extend controls are skipped here and bound in the last loop to
                    // their own source.
                    if (dataGroupExtendParams.Contains(item))
                    {
                        continue;
                    }
                    else if (item.GetType() == typeof(NovaComboBox))
                    {
                        Binding binding = new Binding(item.GetBindingExpression(ItemsControl.ItemsSourceProperty).ResolvedSourcePropertyName);
                        binding.Mode = BindingMode.TwoWay;
                        binding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                        binding.Source = selectFre;
                        item.SetBinding(ItemsControl.ItemsSourceProperty, binding);
                        Binding binding2 = new Binding(item.GetBindingExpression(Selector.SelectedItemProperty).ResolvedSourcePropertyName);
                        binding2.Mode = BindingMode.TwoWay;
                        binding2.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                        binding2.Source = selectFre;
                        item.SetBinding(Selector.SelectedItemProperty, binding2);
                    }
                    else if (item.GetType() == typeof(NovaTextBlock))
                    {
                        Binding binding2 = new Binding(item.GetBindingExpression(NovaTextBlock.TextProp).ResolvedSourcePropertyName);
                        binding2.Mode = BindingMode.TwoWay;
                        binding2.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                        binding2.Source = selectFre;
                        item.SetBinding(NovaTextBlock.TextProp, binding2);
                    }
                    else if (item.GetType() == typeof(NovaCheckBox))
                    {
                        Binding binding2 = new Binding(item.GetBindingExpression(NovaCheckBox.IsCheckedProp).ResolvedSourcePropertyName);
                        binding2.Mode = BindingMode.TwoWay;
                        binding2.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                        binding2.Source = selectFre;
                        item.SetBinding(NovaCheckBox.IsCheckedProp, binding2);
                    }
                    else if (item.GetType() == typeof(NovaNumberFieldEx))
                    {
                        Binding binding2 = new Binding(item.GetBindingExpression(NovaNumberFieldEx.ValueProperty).ResolvedSourcePropertyName);
                        binding2.Mode = BindingMode.TwoWay;
                        binding2.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                        binding2.Source = selectFre;
                        item.SetBinding(NovaNumberFieldEx.ValueProperty, binding2);
                    }
                    else
                    {
                        Binding binding2 = new Binding(item.GetBindingExpression(NovaNumberField.ValueProperty).ResolvedSourcePropertyName);
                        binding2.Mode = BindingMode.TwoWay;
                        binding2.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                        binding2.Source = selectFre;
                        item.SetBinding(NovaNumberField.ValueProperty, binding2);
                    }
                }

                foreach (var item in DecodeChipPeformaces)
                {
                    // Without decode chips this returns from the whole method, so the extend
                    // controls and ICND2055_Register keep their previous targets.
                    if (ChipCommon == null || ChipCommon.CodeChipList == null || ChipCommon.CodeChipList.Count <= 0)
                    {
                        return;
                    }
                    // Decode-chip controls bind to the decode chip at the same row index.
                    selectFre = ChipCommon.CodeChipList[index];
                    if (item.GetType() == typeof(NovaComboBox))
                    {
                        Binding binding = new Binding(item.GetBindingExpression(ItemsControl.ItemsSourceProperty).ResolvedSourcePropertyName);
                        binding.Mode = BindingMode.TwoWay;
                        binding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                        binding.Source = selectFre;
                        item.SetBinding(ItemsControl.ItemsSourceProperty, binding);
                        Binding binding2 = new Binding(item.GetBindingExpression(Selector.SelectedItemProperty).ResolvedSourcePropertyName);
                        binding2.Mode = BindingMode.TwoWay;
                        binding2.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                        binding2.Source = selectFre;
                        item.SetBinding(Selector.SelectedItemProperty, binding2);
                    }
                    else if (item.GetType() == typeof(NovaTextBlock))
                    {
                        Binding binding2 = new Binding(item.GetBindingExpression(NovaTextBlock.TextProp).ResolvedSourcePropertyName);
                        binding2.Mode = BindingMode.TwoWay;
                        binding2.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                        binding2.Source = selectFre;
                        item.SetBinding(NovaTextBlock.TextProp, binding2);
                    }
                    else if (item.GetType() == typeof(NovaCheckBox))
                    {
                        Binding binding2 = new Binding(item.GetBindingExpression(NovaCheckBox.IsCheckedProp).ResolvedSourcePropertyName);
                        binding2.Mode = BindingMode.TwoWay;
                        binding2.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                        binding2.Source = selectFre;
                        item.SetBinding(NovaCheckBox.IsCheckedProp, binding2);
                    }
                    else if (item.GetType() == typeof(NovaNumberFieldEx))
                    {
                        Binding binding2 = new Binding(item.GetBindingExpression(NovaNumberFieldEx.ValueProperty).ResolvedSourcePropertyName);
                        binding2.Mode = BindingMode.TwoWay;
                        binding2.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                        binding2.Source = selectFre;
                        item.SetBinding(NovaNumberFieldEx.ValueProperty, binding2);
                    }
                    else
                    {
                        Binding binding2 = new Binding(item.GetBindingExpression(NovaNumberField.ValueProperty).ResolvedSourcePropertyName);
                        binding2.Mode = BindingMode.TwoWay;
                        binding2.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                        binding2.Source = selectFre;
                        item.SetBinding(NovaNumberField.ValueProperty, binding2);
                    }
                }

                foreach (var item in DataGroupExtendParams)
                {
                    selectFre = null;
                    if (ChipCommon == null)
                    {
                        return;
                    }
                    // With a V3 receiver card all rows share the one V3 extend object; otherwise
                    // the extend object at the row index is used if it exists, and a missing one
                    // ends the method.
                    if (CommonConstValue.Instance.ReceiverCardInstance.FreqVersion == FreVerionEnum.V3)
                    {
                        selectFre = ChipCommon.BPDataGroupExtendV3;
                    }
                    else
                    {
                        if (ChipCommon.BPDataGroupExtend?.Count > 0 && index <= ChipCommon.BPDataGroupExtend?.Count - 1)
                        {
                            selectFre = ChipCommon.BPDataGroupExtend[index];
                        }
                    }
                    if (selectFre == null)
                        return;

                    if (item.GetType() == typeof(NovaComboBox))
                    {
                        Binding binding = new Binding(item.GetBindingExpression(ItemsControl.ItemsSourceProperty).ResolvedSourcePropertyName);
                        binding.Mode = BindingMode.TwoWay;
                        binding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                        binding.Source = selectFre;
                        item.SetBinding(ItemsControl.ItemsSourceProperty, binding);
                        Binding binding2 = new Binding(item.GetBindingExpression(Selector.SelectedItemProperty).ResolvedSourcePropertyName);
                        binding2.Mode = BindingMode.TwoWay;
                        binding2.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                        binding2.Source = selectFre;
                        item.SetBinding(Selector.SelectedItemProperty, binding2);
                    }
                    else if (item.GetType() == typeof(NovaTextBlock))
                    {
                        Binding binding2 = new Binding(item.GetBindingExpression(NovaTextBlock.TextProp).ResolvedSourcePropertyName);
                        binding2.Mode = BindingMode.TwoWay;
                        binding2.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                        binding2.Source = selectFre;
                        item.SetBinding(NovaTextBlock.TextProp, binding2);
                    }
                    else if (item.GetType() == typeof(NovaCheckBox))
                    {
                        Binding binding2 = new Binding(item.GetBindingExpression(NovaCheckBox.IsCheckedProp).ResolvedSourcePropertyName);
                        binding2.Mode = BindingMode.TwoWay;
                        binding2.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                        binding2.Source = selectFre;
                        item.SetBinding(NovaCheckBox.IsCheckedProp, binding2);
                    }
                    else if (item.GetType() == typeof(NovaNumberFieldEx))
                    {
                        Binding binding2 = new Binding(item.GetBindingExpression(NovaNumberFieldEx.ValueProperty).ResolvedSourcePropertyName);
                        binding2.Mode = BindingMode.TwoWay;
                        binding2.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                        binding2.Source = selectFre;
                        item.SetBinding(NovaNumberFieldEx.ValueProperty, binding2);
                    }
                    else
                    {
                        Binding binding2 = new Binding(item.GetBindingExpression(NovaNumberField.ValueProperty).ResolvedSourcePropertyName);
                        binding2.Mode = BindingMode.TwoWay;
                        binding2.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                        binding2.Source = selectFre;
                        item.SetBinding(NovaNumberField.ValueProperty, binding2);
                    }
                }
            }
            // Loads the register set for this row, which raises Registers and rebuilds the
            // register grid.
            ICND2055_Register = ChipCommon.Register[index];
        }

        /// <summary>
        /// 判断当前场频是否成功
        /// </summary>
        /// <param name="addFrequency"></param>
        /// <returns></returns>
        private bool IsValidCurrentFrequency(AddFrequencyModel addFrequency)
        {
            // Accepts a Fixed value in [23, 512] and a range whose two ends are both in [23, 512]
            // with min strictly below max. Out-of-range values show a message; min ≥ max is
            // refused silently. Examples: Fixed 22.5 gives the message; Range 60–60 returns false
            // with no message.
            if (addFrequency.FrequencyType == FrequencyTypeEnum.Fixed)
            {
                var isVaild = (addFrequency.FixedValue >= 23f && addFrequency.FixedValue <= 512f);
                if (!isVaild)
                {
                    NovaMessageBox.Show(
                        ModeBase.GetLangStrEx("提示", "CabinetStr_Tip"),
                        "数据不正确，范围23.98-512", MessageBoxButton.OK);
                    return false;
                }
            }
            else
            {
                var isVaildMin = (addFrequency.RangeValueMin >= 23f && addFrequency.RangeValueMin <= 512f);
                var isVaildMax = (addFrequency.RangeValueMax >= 23f && addFrequency.RangeValueMax <= 512f);
                if (!isVaildMin || !isVaildMax)
                {
                    NovaMessageBox.Show(
                        ModeBase.GetLangStrEx("提示", "CabinetStr_Tip"),
                        "数据不正确，范围23.98-512", MessageBoxButton.OK);
                    return false;
                }
                if (addFrequency.RangeValueMin >= addFrequency.RangeValueMax)
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// 判断帧频列表中是否存在
        /// </summary>
        /// <param name="addFrequency"></param>
        /// <returns></returns>
        private bool IsExistCurrentFrequency(AddFrequencyModel addFrequency)
        {
            // True when an entry of the same type already exists with an equal fixed value (Fixed)
            // or equal bounds (Range); comparisons use exact float equality. A null or empty list
            // gives false.
            if (this.FrequencyDefaults?.Count <= 0)
            {
                return false;
            }
            var result = FrequencyDefaults?.ToList().Find(item =>
               (item.FrequencyType == addFrequency.FrequencyType && addFrequency.FrequencyType == FrequencyTypeEnum.Range &&
               item.RangeValueMax == addFrequency.RangeValueMax && item.RangeValueMin == addFrequency.RangeValueMin) ||
               (item.FrequencyType == addFrequency.FrequencyType && addFrequency.FrequencyType == FrequencyTypeEnum.Fixed &&
               item.FixedValue == addFrequency.FixedValue));
            if (result != null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 预设帧频个数检测
        /// </summary>
        /// <param name="srcFrequency">旧的帧频</param>
        /// <param name="addFrequency">增加的帧频</param>
        /// <returns>返回true则超过8项</returns>
        private bool IsNumOverCurrentFrequency(AddFrequencyModel srcFrequency, AddFrequencyModel addFrequency)
        {
            // Limits rows whose FixedValue is not one of the standard rates listed here to eight.
            // Existing rows are counted only when there are already eight or more; the new value
            // adds one and a replaced row's value subtracts one. Example: nine rows with eight
            // non-standard, adding 55 gives 9 > 8 and returns true after a message; with seven
            // rows the count is at most 1 and the check passes. Range rows are judged by their
            // FixedValue too.
            float[] checkArry = new float[] { 24f, 25f, 30f, 48f, 50f, 60f, 72f, 75f, 100f, 120f, 144f, 240f };
            if (this.FrequencyDefaults?.Count <= 0)
            {
                return false;
            }
            var num = 0;
            var maxNum = 8;
            if (FrequencyDefaults.Count >= maxNum)
            {
                for (int i = 0; i < FrequencyDefaults.Count; i++)
                {
                    if (!checkArry.Contains(FrequencyDefaults[i].FixedValue))
                    {
                        num++;
                    }
                }
            }
            if (addFrequency != null && !checkArry.Contains(addFrequency.FixedValue))
            {
                num++;
            }
            if (srcFrequency != null && !checkArry.Contains(srcFrequency.FixedValue))
            {
                num--;
            }
            if (num > maxNum)
            {
                NovaMessageBox.Show(
                                    ModeBase.GetLangStrEx("提示", "CabinetStr_Tip"),
                                    "自定义帧频不能超过8组！", MessageBoxButton.OK);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Rebuilds tooltips from the FrequencyAttribute stored in each control's Tag after a
        /// language switch, using the localized text for TipKeyName with StrToolTip as the
        /// fallback. DataGroupExtendParams is not walked separately because its controls also sit
        /// in Globals or PerformanceParams. Any exception is swallowed, so a failing control leaves
        /// later ones unchanged.
        /// </summary>
        private void UpdateSwitchLanguage()
        {
            try
            {
                if (Globals != null)
                {
                    foreach (var item in Globals)
                    {
                        var atr = item.Tag as FrequencyAttribute;
                        if (atr != null)
                        {
                            if (!string.IsNullOrEmpty(atr.TipKeyName) || !string.IsNullOrEmpty(atr.StrToolTip))
                            {
                                item.ToolTip = ModeBase.GetLangStrEx(atr.StrToolTip, atr.TipKeyName);
                            }
                        }
                    }
                }
                if (RowDecodings != null)
                {
                    foreach (var item in RowDecodings)
                    {
                        var atr = item.Tag as FrequencyAttribute;
                        if (atr != null)
                        {
                            if (!string.IsNullOrEmpty(atr.TipKeyName) || !string.IsNullOrEmpty(atr.StrToolTip))
                            {
                                item.ToolTip = ModeBase.GetLangStrEx(atr.StrToolTip, atr.TipKeyName);
                            }
                        }
                    }
                }
                if (performanceParams != null)
                {
                    foreach (var item in PerformanceParams)
                    {
                        var atr = item.Tag as FrequencyAttribute;
                        if (atr != null)
                        {
                            if (!string.IsNullOrEmpty(atr.TipKeyName) || !string.IsNullOrEmpty(atr.StrToolTip))
                            {
                                item.ToolTip = ModeBase.GetLangStrEx(atr.StrToolTip, atr.TipKeyName);
                            }
                        }
                    }
                }
                if (DecodeChipPeformaces != null)
                {
                    foreach (var item in DecodeChipPeformaces)
                    {
                        var atr = item.Tag as FrequencyAttribute;
                        if (atr != null)
                        {
                            if (!string.IsNullOrEmpty(atr.TipKeyName) || !string.IsNullOrEmpty(atr.StrToolTip))
                            {
                                item.ToolTip = ModeBase.GetLangStrEx(atr.StrToolTip, atr.TipKeyName);
                            }
                        }
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// 设置类属性
        /// 注：设置后不可修改，如果想修改先清除ClearBuild()
        /// </summary>
        private int SetProperty<T>(Type type, Object instance) where T : FrequencyAttribute
        {
            // Builds controls from the public properties of type, bound to instance. A receiver
            // card instance is required, since the chip-mode filter reads its ChipModlEnum. New
            // controls are appended to the group collections, and nothing here removes earlier
            // ones. The return value is the label width factor; the callers shown ignore it.
            if (CommonConstValue.Instance.ReceiverCardInstance == null)
            {
                throw new Exception("四代接收卡对象为Null");
            }
            int maxLength = -1;
            // A property is kept if it has a DataTypeAttribute, or a FrequencyAttribute whose mode
            // is All, or equals the card's mode, or if the card's mode is still the default value.
            // The kept properties are sorted by attribute Index, with those lacking a
            // FrequencyAttribute (null Index) first.
            PropertyInfo[] pros = type.GetProperties().Where(x => (x.GetCustomAttribute(typeof(DataTypeAttribute)) != null) || (
            x.GetCustomAttribute(typeof(T)) is FrequencyAttribute
            && (((x.GetCustomAttribute(typeof(T)) as FrequencyAttribute).ChipModeEnum == Nova.SampleFrameWork.UI.Wpf.ChipMode.All) ||
                     ((CommonConstValue.Instance.ReceiverCardInstance.ChipModlEnum == default(Nova.SampleFrameWork.UI.Wpf.ChipMode)) ||
                     ((x.GetCustomAttribute(typeof(T)) as FrequencyAttribute).ChipModeEnum == CommonConstValue.Instance.ReceiverCardInstance.ChipModlEnum)
                     )))).OrderBy(x => (x.GetCustomAttribute(typeof(T)) as T)?.Index).ToArray();
            foreach (var item in pros)
            {
                var atr = item.GetCustomAttribute(typeof(T)) as T;
                // Properties with only a DataTypeAttribute do not affect the label width.
                if (item.CustomAttributes.Count() == 0 || atr == null)
                {
                    continue;
                }
                // Width is measured in bytes of Encoding.Default, so on a code page that uses two
                // bytes per CJK character such a character counts double.
                maxLength = Math.Max(maxLength, Encoding.Default.GetByteCount($"{atr.Name}"));
            }
            // Longest name + 1, capped at 10; labels are maxLength × 16 pixels wide. Example: an
            // 8-byte name gives 9 and 144 px, a 20-byte name gives 10 and 160 px, and no
            // attributed property gives -1 + 1 = 0.
            maxLength += 1;
            maxLength = Math.Min(10, maxLength);
            var dic = new Dictionary<Control, string>();
            var dicBinding = new Dictionary<string, Control>();

            foreach (var item in pros)
            {

                /// 在设置类属性上挂载
                if (item.PropertyType.Name == "List`1")
                {
                    var lists = item.PropertyType.GetGenericArguments();
                    var list = item.GetValue(instance, null);
                    if (list == null)
                    {
                        continue;
                    }
                    if (list is System.Collections.IList)
                    {
                        var listCopy = (list as System.Collections.IList);
                        if (listCopy != null && listCopy.Count > 0)
                        {
                            selectFre = listCopy[0];
                            SetProperty<T>(lists[0], selectFre);
                        }
                    }
                }
                // After any recursion, the property itself gets a control only if it also has a
                // FrequencyAttribute.
                var atr = item.GetCustomAttribute(typeof(T)) as T;
                if (item.CustomAttributes.Count() == 0 || atr == null)
                {
                    continue;
                }
                Control control = null;
                // Array properties become combo boxes: items come from a companion property named
                // after this one plus "_ItemSourse" and the selection binds to the property
                // itself. The companion property must exist, because its Name is read without a
                // check.
                if (atr.ParamTypeEnum == ParamTypeEnum.Array)
                {
                    control = new NovaComboBox()
                    {
                        Desc = atr.SourceKeyName == "" ? atr.Name + ": " : ModeBase.GetLangStrEx(atr.Name, atr.SourceKeyName) + ": ",
                        DescForeground = Brushes.Black,
                        IsEnabled = atr.IsEnable,
                        DescWidth = new GridLength(maxLength * 16),
                        Height = 25,
                        Margin = new Thickness(0, 4, 15, 4),
                        DisplayMemberPath = atr.DisplayName,
                        Name = atr.BindProName
                    };
                    // A resource reference keeps the label in step with the current language; an
                    // empty SourceKeyName keeps the raw Name text.
                    if (atr.SourceKeyName != "")
                        control.SetResourceReference(NovaComboBox.DescProp, atr.SourceKeyName);
                    var res = type.GetProperty(item.Name + "_ItemSourse");
                    Binding binding = new Binding(res.Name);
                    binding.Mode = BindingMode.TwoWay;
                    binding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                    binding.Source = instance;
                    control.SetBinding(ItemsControl.ItemsSourceProperty, binding);
                    Binding binding2 = new Binding(item.Name);
                    binding2.Mode = BindingMode.TwoWay;
                    binding2.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                    binding2.Source = instance;
                    control.SetBinding(Selector.SelectedItemProperty, binding2);
                    // Recorded so that after the loop the control's IsEnabled can be bound to the
                    // check box whose BindProName matches.
                    if (!string.IsNullOrWhiteSpace(atr.IsEnableBindingElementName))
                    {
                        dic.Add(control, atr.IsEnableBindingElementName);
                    }
                }
                else if (atr.ParamTypeEnum == ParamTypeEnum.Text)
                {
                    control = new NovaTextBlock()
                    {
                        Desc = atr.SourceKeyName == "" ? atr.Name + ": " : ModeBase.GetLangStrEx(atr.Name, atr.SourceKeyName) + ": ",
                        DescForeground = Brushes.Black,
                        IsEnabled = atr.IsEnable,
                        DescWidth = new GridLength(maxLength * 16),
                        MinValue = (decimal)atr.MinValue,
                        MaxValue = (decimal)atr.MaxValue,
                        Margin = new Thickness(0, 4, 15, 4),
                        Height = 25,
                        TextForeground = Brushes.Black,
                        Unit = " " + atr.Unit,
                        Name = atr.BindProName,
                    };
                    if (atr.SourceKeyName != "")
                        control.SetResourceReference(NovaTextBlock.DescProp, atr.SourceKeyName);
                    Binding binding2 = new Binding(item.Name);
                    binding2.Mode = BindingMode.Default;
                    binding2.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                    binding2.Source = instance;
                    control.SetBinding(NovaTextBlock.TextProp, binding2);
                }
                else if (atr.ParamTypeEnum == ParamTypeEnum.CheakBox)
                {
                    control = new NovaCheckBox()
                    {
                        Desc = atr.SourceKeyName == "" ? atr.Name + ": " : ModeBase.GetLangStrEx(atr.Name, atr.SourceKeyName) + ": ",
                        IsEnabled = atr.IsEnable,
                        DescWidth = new GridLength(maxLength * 16),
                        Margin = new Thickness(0, 4, 15, 4),
                        Height = 25,
                        Name = atr.BindProName
                    };
                    if (atr.SourceKeyName != "")
                        control.SetResourceReference(NovaCheckBox.DescProp, atr.SourceKeyName);
                    Binding binding2 = new Binding(item.Name);
                    binding2.Mode = BindingMode.Default;
                    binding2.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                    binding2.Source = instance;
                    control.SetBinding(NovaCheckBox.IsCheckedProp, binding2);
                    // Only the first check box with a given BindProName can drive enable bindings;
                    // later ones are ignored as sources.
                    if (!dicBinding.ContainsKey(atr.BindProName))
                    {
                        dicBinding.Add(atr.BindProName, control);
                    }
                }
                else
                {
                    // Every other ParamTypeEnum value becomes a number field with the attribute's
                    // range, step and verify mode, bound TwoWay to the property.
                    control = new NovaNumberField()
                    {
                        NumberFieldDesc = atr.SourceKeyName == "" ? atr.Name + ": " : ModeBase.GetLangStrEx(atr.Name, atr.SourceKeyName) + ": ",
                        Unit = atr.Unit,
                        MinValue = (decimal)atr.MinValue,
                        MaxValue = (decimal)atr.MaxValue,
                        Height = 25,
                        TxtWidth = maxLength * 16,
                        IsEnabled = atr.IsEnable,
                        ValueModifyRange = (decimal)atr.StepValue,
                        Margin = new Thickness(0, 4, 15, 4),
                        Name = atr.BindProName,
                        VerifyMode = atr.VerifyMode,
                    };
                    if (atr.SourceKeyName != "")
                        control.SetResourceReference(NovaNumberField.NumberFieldDescProperty, atr.SourceKeyName);
                    Binding binding2 = new Binding(item.Name);
                    binding2.Mode = BindingMode.TwoWay;
                    binding2.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                    binding2.Source = instance;
                    control.SetBinding(NovaNumberField.ValueProperty, binding2);
                    if (!string.IsNullOrWhiteSpace(atr.IsEnableBindingElementName))
                    {
                        dic.Add(control, atr.IsEnableBindingElementName);
                    }

                    if (!string.IsNullOrWhiteSpace(atr.IsMaxValueBindingElementName))
                    {
                     
                        // Recorded in the long-lived field, so its max binding is resolved in this
                        // call and again in every later call.
                        dicBindingMaxValue.Add(control, atr.IsMaxValueBindingElementName);
                    }

                }
                // The attribute is kept in Tag so UpdateSwitchLanguage can rebuild the tooltip
                // later.
                control.Tag = atr;
                if (!string.IsNullOrEmpty(atr.TipKeyName) || !string.IsNullOrEmpty(atr.StrToolTip))
                {
                    // An empty TipKeyName uses StrToolTip as is; otherwise the localized text is
                    // used. Either is prefixed to any existing tooltip text, which on a new
                    // control is empty.
                    control.ToolTip = atr.TipKeyName == "" ? atr.StrToolTip + control.ToolTip?.ToString() : ModeBase.GetLangStrEx(atr.StrToolTip, atr.TipKeyName) + control.ToolTip?.ToString();
                }
                // Globals controls get a 12-point font. Controls of any group not listed here are
                // created and bound but not placed in a collection, so they never appear.
                switch (atr.FreqyencyGroupEnum)
                {
                    case FreqyencyGroupEnum.Globals:
                        control.FontSize = 12;
                        globals.Add(control);
                        if (atr.IsBPDataGroupExtend)
                        {
                            dataGroupExtendParams.Add(control);
                        }
                        break;
                    case FreqyencyGroupEnum.PerformanceArg:
                    case FreqyencyGroupEnum.WorkMode:
                        PerformanceParams.Add(control);
                        if (atr.IsBPDataGroupExtend)
                        {
                            dataGroupExtendParams.Add(control);
                        }
                        break;
                    case FreqyencyGroupEnum.DecodeChipPeformace:
                        decodeChipPeformaces.Add(control);
                        break;
                }
            }

            // The enable binding is made only when the check box was created in this same call,
            // because dicBinding is local and each recursion level has its own.
            foreach (var item in dic)
            {

                if (dicBinding.ContainsKey(item.Value))
                {
                    item.Key.SetBinding(UIElement.IsEnabledProperty, new Binding("IsChecked") { Source = dicBinding[item.Value] });
                }
            }

            // Binds each recorded number field's MaxValue to the Text of the control whose Name
            // matches, searching Globals first and then PerformanceParams. With no matching text
            // block or number field, the static MaxValue from the attribute stays in effect.
            foreach (var item in dicBindingMaxValue)
            {
                bool isvav = false;
                Binding binding;
                foreach (var controlItem in Globals)
                {
                    if(controlItem.Name==item.Value)
                    {
                        if(controlItem is NovaTextBlock)
                        {
                            item.Key.SetBinding(NovaNumberField.MaxValueProperty, binding = new Binding("Text") { Source = (controlItem as NovaTextBlock) });
                            isvav = true;
                            break;
                        }
                        else if (controlItem is NovaNumberField)
                        {
                            item.Key.SetBinding(NovaNumberField.MaxValueProperty, binding = new Binding("Text") { Source = (controlItem as NovaNumberField) });
                            isvav = true;
                            break;
                        }
                    }
                }
                if(!isvav)
                {
                    foreach (var controlItem in PerformanceParams)
                    {
                        if (controlItem.Name == item.Value)
                        {
                            if (controlItem is NovaTextBlock)
                            {
                                item.Key.SetBinding(NovaNumberField.MaxValueProperty, binding = new Binding("Text") { Source = (controlItem as NovaTextBlock) });
                                isvav = true;
                                break;
                            }
                            else if (controlItem is NovaNumberField)
                            {
                                item.Key.SetBinding(NovaNumberField.MaxValueProperty, binding = new Binding("Text") { Source = (controlItem as NovaNumberField) });
                                isvav = true;
                                break;
                            }
                        }
                    }
                }
            }
            // Counts all decode-chip controls collected so far, not just those from this call.
            if (decodeChipPeformaces == null || !(decodeChipPeformaces.Count > 0))
            {
                DecodeParamVisibility = Visibility.Collapsed;
            }
            else
            {
                DecodeParamVisibility = Visibility.Visible;
            }
            return maxLength;
        }
        #endregion

        #region 命令 



        #region 开始
        private RelayCommand btnTest;

        /// <summary>
        /// Add command. For an AddFrequencyMVVM dialog it refuses to open once eight rows exist.
        /// The dialog opens modeless, and its result callback is assigned after Show; it runs when
        /// the user confirms or cancels.
        /// </summary>
        public RelayCommand BtnTest
        {
            get
            {
                if (btnTest == null)
                {
                    btnTest = new RelayCommand(() =>
                    {
                        if (frequencyDefaults == null)
                            return;
                        var win = ChipFactoryHelper.CreateAddFrequency(chipCommon, FrequencyEnum.New);

                        if (win == null)
                        {
                            return;
                        }
                        if (((win.DataContext != null) && (win.DataContext is AddFrequencyMVVM)) && !(frequencyDefaults.Count < 8))
                        {
                            return;
                        }
                        win.Show();
                        (win.DataContext as IAddFrequencyResult).ReturnResult =
                            (res, result) =>
                            {
                                // On a confirmed result: validate (only for non-AddFrequencyMVVM
                                // dialogs), reject duplicates and the over-limit case, reject a
                                // fixed value equal to a range row's maximum, then add. Each
                                // rejection returns before ActionFrequencys runs and leaves the
                                // dialog open.
                                if (res && result != null)
                                {
                                    if ((!(win.DataContext is AddFrequencyMVVM))
                                    && !IsValidCurrentFrequency(result))
                                    {
                                        return;
                                    }
                                    if (IsExistCurrentFrequency(result))
                                    {
                                        NovaMessageBox.Show(
                                            ModeBase.GetLangStrEx("提示", "CabinetStr_Tip"),
                                             ModeBase.GetLangStrEx("已经存在该预设帧频，不能重复添加！", "RepeatFrameFrequency"), MessageBoxButton.OK);
                                        return;
                                    }
                                    //检测不能超过8条
                                    if (IsNumOverCurrentFrequency(null, result))
                                    {
                                        return;
                                    }

                                    addFrequencyModel = result;
                                    // Example: with a Range 48–75 row present, adding Fixed 75 is
                                    // refused with an error.
                                    if (addFrequencyModel.FrequencyType == FrequencyTypeEnum.Fixed)
                                    {
                                        foreach (var item in frequencyDefaults)
                                        {
                                            if (item.FrequencyType == FrequencyTypeEnum.Range && addFrequencyModel.FixedValue == item.RangeValueMax)
                                            {
                                                NovaMessageBox.ShowError(ModeBase.GetLangStrEx(
                                            "最大帧频不允许重复，请重新选择帧频",
                                            "Error_addFrequencyModelTip"));
                                                return;
                                            }
                                        }
                                    }

                                    // The local row is added before chipCommon.AddItem, and
                                    // selecting the new last row afterwards runs ParamBinding with
                                    // index Count - 1, which expects the chip's per-row lists to
                                    // already hold the new item.
                                    frequencyDefaults.Add(result);
                                    var isDriverChipParamsSendRealTime = CommonConstValue.Instance.IsDriverChipParamsSendRealTime;
                                    // Real-time sending of driver-chip parameters is turned off
                                    // during AddItem and then restored to its previous value.
                                    CommonConstValue.Instance.IsDriverChipParamsSendRealTime = false;
                                    chipCommon.AddItem(result);
                                    CommonConstValue.Instance.IsDriverChipParamsSendRealTime = isDriverChipParamsSendRealTime;
                                    SelectFrequency = frequencyDefaults[frequencyDefaults.Count - 1];


                                    win.Close();
                                }
                                // Cancel clears addFrequencyModel and closes the dialog.
                                if (!res && result == null)
                                {
                                    addFrequencyModel = null;
                                    win.Close();
                                }
                                // A confirm without a valid result keeps the dialog open and warns
                                // the user to check the values.
                                if (res && result == null)
                                {
                                    addFrequencyModel = null;
                                    //请检查场频数值！                                
                                    NovaMessageBox.Show(ModeBase.GetLangStrEx("请检查场频数值！", "CabinetStr_CheckFre"), NovaMessageBoxImage.Warning);
                                }
                                ActionFrequencys?.Invoke(frequencyDefaults);
                            };
                    });
                }
                return btnTest;
            }
        }
        #endregion
        #region 修改
        private RelayCommand btnEdit;
        public RelayCommand BtnEdit
        {
            get
            {
                if (btnEdit == null)
                {
                    // Edit command for SelectFrequency, which must not be null. The dialog is
                    // prefilled according to its view-model type; for AddFrequencyMVVM the fixed
                    // field of a Range row shows its maximum.
                    btnEdit = new RelayCommand(() =>
                    {
                        var win = ChipFactoryHelper.CreateAddFrequency(chipCommon, FrequencyEnum.Edit);
                        if (win == null)
                        {
                            return;
                        }
                        if (win.DataContext is AddFrequencyMVVM)
                        {
                            var mvvm = (win.DataContext as AddFrequencyMVVM);
                            mvvm.SelectItem = mvvm.ComBoxItemSource.FirstOrDefault(x => x.Key == (int)SelectFrequency.FrequencyType);
                            mvvm.FixedValue = SelectFrequency.FrequencyType == FrequencyTypeEnum.Fixed ? SelectFrequency.FixedValue : SelectFrequency.RangeValueMax;
                            mvvm.RangeValueMin = SelectFrequency.RangeValueMin;
                            mvvm.RangeValueMax = SelectFrequency.RangeValueMax;
                        }
                        else if (win.DataContext is AddFrequency_CPNZSY_FixedVal_VM)
                        {
                            var mvvm = (win.DataContext as AddFrequency_CPNZSY_FixedVal_VM);
                            mvvm.SelectedVsreq = mvvm.ComBoxItemSource.FirstOrDefault(x => x == (int)SelectFrequency.FixedValue);
                        }
                        else if (win.DataContext is AddFrequency_CPNZSY2_VM)
                        {
                            var mvvm = (win.DataContext as AddFrequency_CPNZSY2_VM);
                            mvvm.SelectedVsreq = SelectFrequency.FixedValue;
                        }
                        else
                        {
                            var mvvm = (win.DataContext as AddFrequency_CPNZSY_VM);
                            // Matches on the integer part of both values: a row at 59.94 selects
                            // the first item whose value converts to 59.x.
                            mvvm.SelectedVsreq = mvvm.ComBoxItemSource.FirstOrDefault(x => (int)(Convert.ToDouble(x.Value)) == (int)SelectFrequency.FixedValue);
                        }
                        win.Show();
                        (win.DataContext as IAddFrequencyResult).ReturnResult =
                            (res, result) =>
                            {
                                // A confirmed edit is validated against the limits and the list.
                                // An identical existing row, including the unchanged row itself,
                                // just closes the dialog. The limit check passes SelectFrequency
                                // as the row being replaced.
                                if (res)
                                {
                                    if (result == null)
                                    {
                                        NovaMessageBox.Show(ModeBase.GetLangStrEx("请检查场频数值！", "CabinetStr_CheckFre"), NovaMessageBoxImage.Warning);
                                        return;
                                    }
                                    if (!IsValidCurrentFrequency(result))
                                    {
                                        return;
                                    }
                                    if (IsExistCurrentFrequency(result))
                                    {
                                        win.Close();
                                        return;
                                    }
                                    //检测不能超过8条
                                    if (IsNumOverCurrentFrequency(SelectFrequency, result))
                                    {
                                        return;
                                    }

                                    // Snapshot of the old key, needed because SelectFrequency is
                                    // changed in place below and the Replace message has to carry
                                    // both versions.
                                    var srcSe = new AddFrequencyModel()
                                    {
                                        FixedValue = SelectFrequency.FixedValue,
                                        FrequencyType = SelectFrequency.FrequencyType,
                                        RangeValueMax = SelectFrequency.RangeValueMax,
                                        RangeValueMin = SelectFrequency.RangeValueMin
                                    };
                                    // Changing fields of an existing item raises no
                                    // CollectionChanged, so the Replace message is sent manually
                                    // after chipCommon.EditItem.
                                    SelectFrequency.FrequencyType = result.FrequencyType;
                                    SelectFrequency.FixedValue = result.FixedValue;
                                    SelectFrequency.RangeValueMax = result.RangeValueMax;
                                    SelectFrequency.RangeValueMin = result.RangeValueMin;
                                    SelectFrequency.ShowText = result.ShowText;

                                    chipCommon.EditItem(SelectFrequency);
                                    Messenger.Default.Send(new Tuple<string, NotifyCollectionChangedEventArgs>(chipCommon.ModeName, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, new List<AddFrequencyModel>() { SelectFrequency }, new List<AddFrequencyModel>() { srcSe })));
                                }
                                win.Close();
                            };
                    });
                }
                return btnEdit;
            }
        }
        #endregion
        #region MyRegion
        private RelayCommand btnGammaConfig;

        public RelayCommand BtnGammaConfig
        {
            get
            {
                if (btnGammaConfig == null)
                {
                    // Opens the gamma configuration dialog modally; this view model takes no data
                    // from it.
                    btnGammaConfig = new RelayCommand(() =>
                    {
                        GammaConfig gammaConfig = new GammaConfig();
                        gammaConfig.ShowDialog();
                    });

                }
                return btnGammaConfig;
            }
        }
        #endregion
        #region 删除
        private RelayCommand btnDelete;
        /// <summary>
        /// 删除场频
        /// </summary>
        public RelayCommand BtnDelete
        {
            get
            {
                if (btnDelete == null)
                {
                    // Delete command. The chip must keep at least one row. The chip row and the
                    // local row are removed at chipCommon.SelectIndex, and then the first row is
                    // selected. If no row were left, ParamBinding would return early, so
                    // SelectIndex is also reset to 0 directly.
                    btnDelete = new RelayCommand(() =>
                    {
                        if (chipCommon != null && chipCommon.FrequencyDefaults != null && chipCommon.FrequencyDefaults.Count == 1)
                        {
                            NovaMessageBox.Show(ModeBase.GetLangStrEx("最少保留一组帧频！", "CabinetStr_KeepAtLeastOneFrequency"), NovaMessageBoxImage.Warning);
                            return;
                        }
                        if (chipCommon != null)
                        {
                            chipCommon.RemoveItem(chipCommon.SelectIndex);
                            FrequencyDefaults.RemoveAt(chipCommon.SelectIndex);
                            SelectFrequency = FrequencyDefaults?.Count > 0 ? FrequencyDefaults.FirstOrDefault() : null;
                            chipCommon.SelectIndex = 0;
                        }
                        else
                        {
                            return;
                        }
                    });

                }
                return btnDelete;
            }
        }
        #endregion
        #region 复制
        private RelayCommand btnCopy;
        public RelayCommand BtnCopy
        {
            get
            {
                if (btnCopy == null)
                {
                    // Copy command: the same flow as add, except that chipCommon.CopyItem is used,
                    // validation applies to every dialog type and there is no
                    // fixed-versus-range-maximum check. A dismissed dialog clears
                    // addFrequencyModel; a confirm without a result keeps the dialog open.
                    btnCopy = new RelayCommand(() =>
                    {
                        if (frequencyDefaults == null)
                            return;
                        var win = ChipFactoryHelper.CreateAddFrequency(chipCommon, FrequencyEnum.Copy);

                        if (win == null)
                        {
                            return;
                        }
                        if (((win.DataContext != null) && (win.DataContext is AddFrequencyMVVM)) && !(frequencyDefaults.Count < 8))
                        {
                            return;
                        }
                        win.Show();
                        (win.DataContext as IAddFrequencyResult).ReturnResult =
                            (res, result) =>
                            {
                                if (res)
                                {
                                    if (result == null)
                                    {
                                        NovaMessageBox.Show(ModeBase.GetLangStrEx("请检查场频数值！", "CabinetStr_CheckFre"), NovaMessageBoxImage.Warning);
                                        return;
                                    }
                                    if (!IsValidCurrentFrequency(result))
                                    {
                                        return;
                                    }
                                    if (IsExistCurrentFrequency(result))
                                    {
                                        NovaMessageBox.Show(
                                            ModeBase.GetLangStrEx("提示", "CabinetStr_Tip"),
                                             ModeBase.GetLangStrEx("已经存在该预设帧频，不能重复添加！", "RepeatFrameFrequency"), MessageBoxButton.OK);
                                        return;
                                    }
                                    //检测不能超过8条
                                    if (IsNumOverCurrentFrequency(null, result))
                                    {
                                        return;
                                    }

                                    addFrequencyModel = result;
                                    frequencyDefaults.Add(result);

                                    var isDriverChipParamsSendRealTime = CommonConstValue.Instance.IsDriverChipParamsSendRealTime;
                                    CommonConstValue.Instance.IsDriverChipParamsSendRealTime = false;
                                    chipCommon.CopyItem(result);
                                    CommonConstValue.Instance.IsDriverChipParamsSendRealTime = isDriverChipParamsSendRealTime;
                                    SelectFrequency = frequencyDefaults[frequencyDefaults.Count - 1];
                                }
                                else
                                    addFrequencyModel = null;
                                win.Close();
                                ActionFrequencys?.Invoke(frequencyDefaults);
                            };
                    });
                }
                return btnCopy;
            }
        }
        #endregion
        #region 导出参数
        private RelayCommand btnReadFrequency;
        public RelayCommand BtnReadFrequency
        {
            get
            {
                if (btnReadFrequency == null)
                {
                    // Exports the row list to Excel under the cabinet name. A connected device
                    // must be selected first, although the export itself uses only local data.
                    btnReadFrequency = new RelayCommand(() =>
                    {
                        string connAdress = Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.ConnectionDevice;
                        if (string.IsNullOrEmpty(connAdress))
                        {
                            NovaMessageBox.Show(ModeBase.GetLangStrEx("请先选择设备！", "CabinetStr_PleaseChooseEq"), NovaMessageBoxImage.Warning);
                            return;
                        }

                        Helper.ExportExcel.ExportToExcel(frequencyDefaults, boxName);
                    });

                }
                return btnReadFrequency;
            }
        }
        #endregion
        #region 下发参数
        private RelayCommand btnSendFrequency;
        public RelayCommand BtnSendFrequency
        {
            get
            {
                if (btnSendFrequency == null)
                {
                    // Sends the frequency data to the scan board behind a wait window while a
                    // receiver card instance exists. Both mode groups send the same way; any other
                    // connection mode leaves sendResult false and shows the failure status. An
                    // exception shows its message, and finally closes the wait window in all
                    // cases.
                    btnSendFrequency = new RelayCommand(() =>
                    {
                        if (CommonConstValue.Instance.ReceiverCardInstance != null)
                        {
                            Splasher.Show(typeof(WaitWindow), false);
                            Splasher.Status = ModeBase.GetLangStrEx("开始下发场频参数...", "CabinetStr_SendFrame");
                            try
                            {
                                bool sendResult = false;
                                switch (Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentConnectionMode)
                                {
                                    case EquipmentConnectionMode.Wireless:
                                    case EquipmentConnectionMode.Net:
                                        sendResult = ScanBoardAccessor.SendScanBoardParameters.Instance.Param.SendFrequencyData(true) == ProtocalLibComomon.PackageResult.Success;
                                        break;
                                    case EquipmentConnectionMode.SendCardNet:
                                    case EquipmentConnectionMode.Serial:
                                        sendResult = ScanBoardAccessor.SendScanBoardParameters.Instance.Param.SendFrequencyData(true) == ProtocalLibComomon.PackageResult.Success;
                                        break;
                                    default:
                                        break;
                                }
                                if (sendResult)
                                {
                                    Splasher.Status = "下发成功！";
                                }
                                else
                                {
                                    Splasher.Status = "下发失败！";
                                }

                                Splasher.Close();
                            }
                            catch (Exception ex)
                            {
                                Splasher.Status = "下发出现异常," + ex.Message;
                            }
                            finally
                            {
                                Splasher.Close();
                            }
                        }
                    });

                }
                return btnSendFrequency;
            }
        }
        #endregion
        #region 芯片数据刷新时命令
        private RelayCommand updateDataFromRecvcardCommand;
        public RelayCommand UpdateDataFromRecvcardCommand
        {
            get
            {
                if (updateDataFromRecvcardCommand == null)
                {
                    // Refreshes the register control of the selected row from the receiving card
                    // when its DataContext implements IUCPropertyNotify; otherwise nothing
                    // happens.
                    updateDataFromRecvcardCommand = new RelayCommand(() =>
                    {
                        var IU_PropertyNotify = ChipCommon.Register[ChipCommon.SelectIndex].UC_Resister.DataContext as IUCPropertyNotify;
                        IU_PropertyNotify?.UpdateDataFromRecvcard();
                    });

                }
                return updateDataFromRecvcardCommand;
            }
        }
        #endregion

        #endregion
        /// <summary>
        /// Called by the add and copy flows with the full row list once a dialog result has been
        /// handled; the early-return branches skip it.
        /// </summary>
        public Action<ObservableCollection<AddFrequencyModel>> ActionFrequencys;

        /// <summary>
        /// Clears the local value, and with it any binding, of the value properties on every
        /// generated control. The controls stay in their collections, so the same objects can be
        /// bound again. Clearing a property that was never set has no effect. Finally the chip
        /// manager's script pool is cleared.
        /// </summary>
        public void ClearBuild()
        {
            foreach (var control in globals)
            {
                control.ClearValue(NovaNumberField.MaxValueProperty);
                control.ClearValue(NovaNumberField.ValueProperty);
                control.ClearValue(NovaTextBlock.TextProp);
            }
            foreach (Control item in rowDecodings)
            {
                item.ClearValue(ItemsControl.ItemsSourceProperty);
                item.ClearValue(Selector.SelectedItemProperty);
                item.ClearValue(NovaTextBlock.TextProp);
                item.ClearValue(NovaCheckBox.IsCheckedProp);
                item.ClearValue(NovaNumberFieldEx.ValueProperty);
                item.ClearValue(NovaNumberField.ValueProperty);
            }
            foreach (var control in performanceParams)
            {
                control.ClearValue(ItemsControl.ItemsSourceProperty);
                control.ClearValue(Selector.SelectedItemProperty);
                control.ClearValue(NovaTextBlock.TextProp);
                control.ClearValue(NovaCheckBox.IsCheckedProp);
                control.ClearValue(NovaNumberFieldEx.ValueProperty);
                control.ClearValue(NovaNumberField.ValueProperty);
            }
            foreach (var control in decodeChipPeformaces)
            {
                control.ClearValue(ItemsControl.ItemsSourceProperty);
                control.ClearValue(Selector.SelectedItemProperty);
                control.ClearValue(NovaTextBlock.TextProp);
                control.ClearValue(NovaCheckBox.IsCheckedProp);
                control.ClearValue(NovaNumberFieldEx.ValueProperty);
                control.ClearValue(NovaNumberField.ValueProperty);
            }
            foreach (var control in dataGroupExtendParams)
            {
                control.ClearValue(ItemsControl.ItemsSourceProperty);
                control.ClearValue(Selector.SelectedItemProperty);
                control.ClearValue(NovaTextBlock.TextProp);
                control.ClearValue(NovaCheckBox.IsCheckedProp);
                control.ClearValue(NovaNumberFieldEx.ValueProperty);
                control.ClearValue(NovaNumberField.ValueProperty);
            }
            foreach (var control in RowDecodings)
            {
                control.ClearValue(ItemsControl.ItemsSourceProperty);
                control.ClearValue(Selector.SelectedItemProperty);
                control.ClearValue(NovaTextBlock.TextProp);
                control.ClearValue(NovaCheckBox.IsCheckedProp);
                control.ClearValue(NovaNumberFieldEx.ValueProperty);
                control.ClearValue(NovaNumberField.ValueProperty);
            }
            NormalSingleton<ChipManager>.Instance.ClearJsPool();
        }
    }
}
