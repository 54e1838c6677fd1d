/*
 * Imports a picture-quality calibration file for the frequency the user has selected, clears that
 * frequency's calibration, and rebuilds the per-frequency coefficient lists held on the receiver
 * card instance. BtnImport runs ImportImageFile, which calls LoadImportImageFile in a loop: that
 * method opens a file dialog, compares the bit depth of the card's current image link, the
 * function list and the file, and asks the user through message boxes, whose integer results
 * decide whether to stop, clear and continue, or pick another file. A loaded entry is tagged with
 * the selected frequency's keys and passed to UpdateGrayCoefList. Import and BtnClear then both
 * rebuild the card's lists through GetAllGrayFrequencyScaleCoefList, keyed by chipCommon.ModeName.
 * Both commands act on FrequencyDefaults[ClickImageIndex], so nothing happens while
 * ClickImageIndex is negative.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalaSoft.MvvmLight;
using System.Collections.ObjectModel;
using Nova.DMLayer.Object;
using System.Windows.Controls;
using ChipCommon.Model;
using GalaSoft.MvvmLight.Command;
using Nova.DMLayer.Common;
using ChipCommon.Interfaces;
using ChipCommon;
using System.Windows;
using Newtonsoft.Json.Linq;
using Commom.Helper;
using Common.Log;
using GalaSoft.MvvmLight.Messaging;
using Common.ImageQuality.CommonData;
using Common.ImageQuality.Enum;
using Common.ImageQuality.Helper;
using Common.Params;
using ConstValue = Common.Params.ConstValue;
using Nova.Base.SplashToWPF;
using Nova.PDLayer.Plugins.ChipCommon.Helper;
using Controls.MessageBox;
using Nova.PDLayer.Plugins.ChipCommon.MVVM;
using Microsoft.Win32;

namespace Nova.PDLayer.Plugins.ChipCommon.MVVM
{
    /// <summary>
    /// FrequencyModel绑定模型
    /// </summary>
    public partial class FrequencyMVVM : ViewModelBase, IDisposable
    {
        /// <summary>
        /// Backing fields for the brightness properties below; each setter raises PropertyChanged
        /// with the property's name so bound views refresh.
        /// </summary>
        private bool _IsBrightnessOverDive;
        private int _BrightnessPre;
        private int _BrightnessAfter;
        private int _BrightnessCur;
        /// <summary>
        /// Bright滑动条配置过曝
        /// </summary>
        public bool IsBrightnessOverDive
        {
            get => _IsBrightnessOverDive;
            set
            {
                _IsBrightnessOverDive = value;
                RaisePropertyChanged("IsBrightnessOverDive");
            }
        }

        public int BrightnessPre
        {
            get => _BrightnessPre;
            set
            {
                _BrightnessPre = value;
                RaisePropertyChanged("BrightnessPre");
            }
        }
        public int BrightnessAfter
        {
            get => _BrightnessAfter;
            set
            {
                _BrightnessAfter = value;
                RaisePropertyChanged("BrightnessAfter");
                // Each write to BrightnessAfter also sets BrightnessCur, reading value as a
                // percentage of the scan board's brightness. For example, a brightness of 255 and
                // a value of 33 give 255*33/100f = 84.15, and the cast truncates this to 84.
                BrightnessCur = (int)(ScanBoardAccessor.SendScanBoardParameters.Instance.Brightness * value / 100f);
            }
        }

        public int BrightnessCur
        {
            get => _BrightnessCur;
            set
            {
                _BrightnessCur = value;
                RaisePropertyChanged("BrightnessCur");
            }
        }
        /// <summary>
        /// The commands are built on the first read of their property and cached in these fields,
        /// so each later read returns the same RelayCommand.
        /// </summary>
        private RelayCommand btnImport;
        private RelayCommand btnClear;
        public Action<ObservableCollection<AddFrequencyModel>> ActionFrequencys;
        public Action<FrameworkElement> ControlCreationRequested;

        AddFrequencyModel addFrequencyModel;
        private string boxName;
        private object selectFre;
        public object SelectFre;
        private RegisterModel iCND2055_Register;

        #region 导入

        /// <summary>
        /// 是否支持按屏分别采集
        /// </summary>
        public bool IsCalibrationDemarcate
        {
            get
            {
                return isCalibrationDemarcate;
            }
            set
            {
                isCalibrationDemarcate = value;
                RaisePropertyChanged("IsCalibrationDemarcate");
            }
        }

        /// <summary>
        /// Passes the 8-bit link, but LoadImportImageFile replaces that value with the card's
        /// current link. The returned flag, the gray info and the cancel flag are not used here.
        /// </summary>
        public RelayCommand BtnImport
        {
            get
            {
                return btnImport ?? (btnImport = new RelayCommand(() =>
                {
                    Common.ImageQuality.CommonData.LEDFineGrayInfo lEDFineGrayInfo;
                    bool isCannel;
                    ImportImageFile(ImageLink.ImageLink_8bit, out lEDFineGrayInfo, out isCannel);
                }));
            }
        }

        /// <summary>
        /// Returns false at once, with isCannel false, when no frequency is selected. Otherwise it
        /// retries LoadImportImageFile only while that call returns false with dialogResult 3. A
        /// cancelled file dialog leaves dialogResult at 0, so the loop ends.
        /// </summary>
        public bool ImportImageFile(ImageLink imageLink, out Common.ImageQuality.CommonData.LEDFineGrayInfo lEDFineGrayInfo, out bool isCannel)
        {
            lEDFineGrayInfo = new Common.ImageQuality.CommonData.LEDFineGrayInfo();
            if (ClickImageIndex < 0)
            {
                isCannel = false;
                return false;
            }
            AddFrequencyModel currentFrequency = FrequencyDefaults[ClickImageIndex];

            bool bContinue;
            do
            {
                if (LoadImportImageFile(imageLink, currentFrequency, out int dialogResult, out lEDFineGrayInfo, out isCannel))
                    bContinue = false;
                else if (dialogResult == 3)
                    bContinue = true;
                else
                    bContinue = false;
            } while (bContinue);
            // The wait window that LoadImportImageFile opens is closed here, on every path.
            Splasher.Close();

            // Every return path of LoadImportImageFile assigns Isimport true or false, including
            // cancel, load failure and rejection. So Value is set here even if BtnClear had reset
            // it to null earlier.
            return currentFrequency.Isimport.Value;
        }

        /// <summary>
        /// Returns true only when a file was chosen and processing got past all compatibility
        /// prompts, even if loading failed. Whether the import worked is carried in
        /// currentFrequency.Isimport. A false return means the user cancelled or the file was
        /// rejected; isCannel and dialogResult tell the caller which, and dialogResult 3 asks it to
        /// try again.
        /// </summary>
        private bool LoadImportImageFile(ImageLink imageLink, AddFrequencyModel currentFrequency, out int dialogResult, out Common.ImageQuality.CommonData.LEDFineGrayInfo lEDFineGrayInfo, out bool isCannel)
        {
            dialogResult = 0;

            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "画质文件(*.nrf/*.vglcx)|*.nrf;*.vglcx";
            isCannel = false;
            // Closing the dialog without a file marks the frequency as not imported and reports a
            // cancel. It returns before the wait window is shown.
            if (dialog.ShowDialog() != true)
            {
                currentFrequency.Isimport = false;
                lEDFineGrayInfo = null;
                isCannel = true;
                return false;
            }
            // Both values start empty and are filled by reference by LoadImageQualityFile below.
            lEDFineGrayInfo = null;
            PreciseGrayscaleCoef data = default;
            Splasher.Show(typeof(WaitWindow), true, ConstValue.MainView);
            Splasher.Status = LangStrResource.ModeBase.GetLangStrEx("开始导入", "Cabinet_StartImport");

            // The caller's imageLink is overwritten here with the link read from the card. The
            // link from the function list is kept apart, and a value of 0 there skips this check
            // and every bit-depth check after loading.
            imageLink = (ImageLink)ImageEngineHelper.GetCurrentImageLinkFromCard();
            var intImageLinkFromFunc = ConstFunctionList.Instance.GetIntImageLink();
            var isCompatible = ImageQualityHelper.IsImageLinkCompatible(imageLink, intImageLinkFromFunc);

            if (!isCompatible && intImageLinkFromFunc != 0)
            {
                currentFrequency.Isimport = false;
                dialogResult = NovaMessageBox.ShowAndRidioSelect(LangStrResource.ModeBase.GetLangStrEx("提示", "Window_TipTitle"),
                    string.Format(LangStrResource.ModeBase.GetLangStrEx("当前标定数据（{0}bit）与绑定的程序（{1}bit）不兼容，导入前需清空所有标定数据，确认要导入吗？", "ImageQuality_ImportCurrentDataDisMatchProgram"),
                        ImageQualityHelper.GetIntImageLinkBit(imageLink), ImageQualityHelper.GetIntImageLinkBit((ImageLink)intImageLinkFromFunc)), LangStrResource.ModeBase.GetLangStrEx("清空并导入", "ImageQuality_ClearAndImport"),
                                      LangStrResource.ModeBase.GetLangStrEx("取消", "Cabinet_Cancel"), "", NovaMessageBoxImage.Question
                    );
                // A result of 1 ends with a cancel. A result of 3 clears the stored calibration
                // data and re-runs the checks below as if the card were 8-bit. Resetting
                // dialogResult to 0 stops the check after the bit-depth prompts from reading that
                // 3 as a cancel.
                if (dialogResult == 1)
                {
                    isCannel = true;
                    return false;
                }
                else if (dialogResult == 3)
                {
                    //发送清空消息
                    ClearImageDataAndSendMessage();
                    imageLink = ImageLink.ImageLink_8bit;
                    dialogResult = 0;
                }

            }

            // A text of every bit depth the function list supports, used only to fill the mismatch
            // messages below.
            string intImageLinkFromFunctionListAllBit = Commom.Helper.FunctionHelper.GetALLImageLinkBitStr();

            // A file that fails to load sets Isimport false but still returns true, so
            // ImportImageFile does not reopen the dialog.
            if (ImageQualityHelper.LoadImageQualityFile(dialog.FileName, ref data, ref lEDFineGrayInfo))
            {
                //校正文件
                if (intImageLinkFromFunc != 0)
                {
                    // Rejects a file that carries none of these: blue gray coefficients at either
                    // depth, colour management data, bright info, or a colour gamut with at least
                    // one item.
                    if (data.BGrayCoefData == null && data.BGray24bitCoefData == null && data.ColorManageData == null && data.LEDBrightInfo == null && (data.LEDColorGamnut == null || !data.LEDColorGamnut.ColorItemList.Any()))
                    {
                        currentFrequency.Isimport = false;
                        //导入的画质文件不包含有效的精细灰度或色域数据，请重新选择文件。
                        string msg = LangStrResource.ModeBase.GetLangStrEx("导入的画质文件不包含有效的精细灰度或色域数据，请重新选择文件。", "ImageQuality_ImportFileNoValidData");

                        // Both 1 and 3 set isCannel, but the method still returns false. With 3,
                        // ImportImageFile then opens the file dialog again.
                        dialogResult = ShowMessageBoxAndTwoButton(msg);
                        if (dialogResult == 1 || dialogResult == 3)
                        {
                            isCannel = true;
                        }
                        return false;
                    }
                    // The file's own link must be compatible with the function list's link, or the
                    // import is refused with the same retry or cancel prompt.
                    if (!ImageQualityHelper.IsImageLinkCompatible((ImageLink)data.ImageLink, intImageLinkFromFunc))
                    {
                        //导入文件为24bit，当前绑定的程序支持12/13bit，请重新选择文件或更换绑定的程序。
                        string msg = string.Format(LangStrResource.ModeBase.GetLangStrEx("导入文件为{0}bit，当前绑定的程序支持{1}bit，请重新选择文件或更换绑定的程序。", "ImageQuality_ProgramDisMatch"),
                      ImageQualityHelper.GetIntImageLinkBit((ImageLink)data.ImageLink), intImageLinkFromFunctionListAllBit);
                        dialogResult = ShowMessageBoxAndTwoButton(msg);

                        currentFrequency.Isimport = false;

                        if (dialogResult == 1 || dialogResult == 3)
                        {
                            isCannel = true;
                        }
                        return false;
                    }
                    // Compares link values as the enum's integers. An 8-bit card refuses a file
                    // above 12-bit unless the file matches the function list's link, and a 24-bit
                    // card refuses any file that is not 24-bit. These branches only record the
                    // prompt result, and the check after them decides what to do.
                    if ((imageLink == ImageLink.ImageLink_8bit && data.ImageLink > (int)ImageLink.ImageLink_12bit && ConstFunctionList.Instance.GetIntImageLink() != data.ImageLink) || (imageLink == ImageLink.ImageLink_24bit && data.ImageLink != (int)ImageLink.ImageLink_24bit))
                    {
                        currentFrequency.Isimport = false;
                        //导入文件为24bit，当前绑定的程序支持12/13bit，请重新选择文件或更换绑定的程序。
                        string msg = string.Format(LangStrResource.ModeBase.GetLangStrEx("导入文件为{0}bit，当前绑定的程序支持{1}bit，请重新选择文件或更换绑定的程序。", "ImageQuality_ProgramDisMatch"),
                      ImageQualityHelper.GetIntImageLinkBit((ImageLink)data.ImageLink), intImageLinkFromFunctionListAllBit);
                        dialogResult = ShowMessageBoxAndTwoButton(msg);

                    }
                    else if (imageLink == ImageLink.ImageLink_12bit && !(data.ImageLink < (int)ImageLink.ImageLink_24bitV2))
                    {
                        if (data.ImageLink != (int)ImageLink.ImageLink_24bit)
                        {
                            currentFrequency.Isimport = false;
                            //导入文件为24bit，当前已存在12bit标定数据，无法混用。请重新选择文件或清除已标定数据。
                            string msg = string.Format(LangStrResource.ModeBase.GetLangStrEx("导入文件为{0}bit，当前已存在{1}bit标定数据，无法混用。请重新选择文件或清除已标定数据。", "ImageQuality_ProgramDisCompatible"),
                           ImageQualityHelper.GetIntImageLinkBit((ImageLink)data.ImageLink), ImageQualityHelper.GetIntImageLinkBit(imageLink));
                            dialogResult = ShowMessageBoxAndThreeButton(msg);
                        }
                        else
                        {
                            currentFrequency.Isimport = false;
                            //导入文件为24bit，当前绑定的程序支持12/13bit，请重新选择文件或更换绑定的程序。
                            string msg = string.Format(LangStrResource.ModeBase.GetLangStrEx("导入文件为{0}bit，当前绑定的程序支持{1}bit，请重新选择文件或更换绑定的程序。", "ImageQuality_ProgramDisMatch"),
                          ImageQualityHelper.GetIntImageLinkBit((ImageLink)data.ImageLink), intImageLinkFromFunctionListAllBit);
                            dialogResult = ShowMessageBoxAndTwoButton(msg);
                        }

                    }
                    else if (imageLink == ImageLink.ImageLink_24bitV2 || imageLink == ImageLink.ImageLink_48bitV2)
                    {
                        // For a 24bitV2 or 48bitV2 card, a file link value of 1 gets the
                        // three-button prompt.
                        if (data.ImageLink == 1)
                        {
                            currentFrequency.Isimport = false;
                            //导入文件为12bit，当前已存在24bit标定数据，无法混用。请重新选择文件或清除已标定数据。
                            //导入文件为13bit，当前已存在24bit标定数据，无法混用。请重新选择文件或清除已标定数据。
                            string msg = string.Format(LangStrResource.ModeBase.GetLangStrEx("导入文件为{0}bit，当前已存在{1}bit标定数据，无法混用。请重新选择文件或清除已标定数据。", "ImageQuality_ProgramDisCompatible"),
                           ImageQualityHelper.GetIntImageLinkBit((ImageLink)data.ImageLink), ImageQualityHelper.GetIntImageLinkBit(imageLink));
                            dialogResult = ShowMessageBoxAndThreeButton(msg);
                        }
                        else
                        {
                            // Each V2 card refuses the other V2 depth and plain 24-bit, and
                            // returns straight away, like the earlier rejections.
                            bool isShow = false;
                            if (imageLink == ImageLink.ImageLink_24bitV2)
                                isShow = data.ImageLink == (int)ImageLink.ImageLink_48bitV2 || data.ImageLink == (int)ImageLink.ImageLink_24bit;
                            else
                                isShow = data.ImageLink == (int)ImageLink.ImageLink_24bitV2 || data.ImageLink == (int)ImageLink.ImageLink_24bit;
                            if (isShow)
                            {
                                currentFrequency.Isimport = false;
                                ////导入文件为24bit，当前绑定的程序支持12/13bit，请重新选择文件或更换绑定的程序。
                                string msg = string.Format(LangStrResource.ModeBase.GetLangStrEx("导入文件为{0}bit，当前绑定的程序支持{1}bit，请重新选择文件或更换绑定的程序。", "ImageQuality_ProgramDisMatch"),
                               ImageQualityHelper.GetIntImageLinkBit((ImageLink)data.ImageLink), intImageLinkFromFunctionListAllBit);
                                dialogResult = ShowMessageBoxAndTwoButton(msg);
                                if (dialogResult == 1 || dialogResult == 3)
                                {
                                    isCannel = true;
                                }
                                return false;
                            }
                        }
                    }
                    // Shared exit for the prompts above: 1 or 3 ends with a cancel. A result of 2
                    // broadcasts ClearAllImageData through the MVVM Light messenger, clears local
                    // data, and lets the import go on.
                    if (dialogResult == 1 || dialogResult == 3)
                    {
                        isCannel = true;
                        return false;
                    }
                    else if (dialogResult == 2)
                    {
                        GalaSoft.MvvmLight.Messaging.Messenger.Default.Send("ClearAllImageData", "Notify.ClearAllImageData");
                        ClearImageDataAndSendMessage();
                    }
                }


                // Copies the selected frequency's type, fixed value and range onto the loaded
                // entry. GetAllGrayFrequencyScaleCoefList and BtnClear find entries by these same
                // keys.
                if (data != null)
                {
                    data.FrequencyType = currentFrequency.FrequencyType;
                    data.FixedValue = currentFrequency.FixedValue;
                    data.RangeValueMin = currentFrequency.RangeValueMin;
                    data.RangeValueMax = currentFrequency.RangeValueMax;
                    UpdateGrayCoefList(data, lEDFineGrayInfo);

                    // Rebuilds the card's flat list. It also rebuilds or creates the entry for
                    // this mode in the multi-mode list, creating the list itself if it was null.
                    // The 24-bit flag comes from the file's link and the MG20 flag from the file.
                    if (CommonConstValue.Instance.ReceiverCardInstance != null)
                    {
                        CommonConstValue.Instance.ReceiverCardInstance.PreciseGrayscalesList = GetAllGrayFrequencyScaleCoefList(chipCommon.ModeName, data.ImageLink >= (int)ImageLink.ImageLink_24bitV2, data.IsMG20Link);

                        var mutilMode = CommonConstValue.Instance.ReceiverCardInstance.MutiModeCalibrationInfo.PreciseGrayscaleCoefsList?.Find(x => x.ModeName == chipCommon.ModeName);
                        if (mutilMode == null)
                        {
                            OneMutiModePreciseGrayscaleCoef model = new OneMutiModePreciseGrayscaleCoef();

                            model.ModeName = chipCommon.ModeName;
                            model.PreciseGrayscaleCoefsList = GetAllGrayFrequencyScaleCoefList(chipCommon.ModeName, data.ImageLink >= (int)ImageLink.ImageLink_24bitV2, data.IsMG20Link);
                            if (CommonConstValue.Instance.ReceiverCardInstance.MutiModeCalibrationInfo.PreciseGrayscaleCoefsList == null)
                            {
                                CommonConstValue.Instance.ReceiverCardInstance.MutiModeCalibrationInfo.PreciseGrayscaleCoefsList = new List<OneMutiModePreciseGrayscaleCoef>();
                            }
                            CommonConstValue.Instance.ReceiverCardInstance.MutiModeCalibrationInfo.PreciseGrayscaleCoefsList.Add(model);

                        }
                        else
                        {
                            mutilMode.PreciseGrayscaleCoefsList = GetAllGrayFrequencyScaleCoefList(chipCommon.ModeName, data.ImageLink >= (int)ImageLink.ImageLink_24bitV2, data.IsMG20Link);
                        }
                    }


                    // Success needs colour management data plus red gray data whose element at a
                    // fixed index is non-zero. The 24-bit array is checked at index 2011 for links
                    // at or above 24bitV2, and the 8-bit array at index 2041 otherwise. When the
                    // function list link is 0, colour management data alone is enough.
                    if (data.ImageLink >= (int)ImageLink.ImageLink_24bitV2)
                    {
                        if (data.RGray24bitCoefData != null && data.RGray24bitCoefData.Length > 0 && data.RGray24bitCoefData[2011] != 0
                         && data.ColorManageData != null && data.ColorManageData.Length > 0)
                        {
                            currentFrequency.Isimport = true;
                        }
                        else
                        {
                            currentFrequency.Isimport = false;
                        }
                    }
                    else if (intImageLinkFromFunc == 0)
                    {
                        if (data.ColorManageData != null && data.ColorManageData.Length > 0)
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
                        if (data.RGrayCoefData != null && data.RGrayCoefData.Length > 0 && data.RGrayCoefData[2041] != 0
                       && data.ColorManageData != null && data.ColorManageData.Length > 0)
                        {
                            currentFrequency.Isimport = true;
                        }
                        else
                        {
                            currentFrequency.Isimport = false;
                        }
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

            // Reached after every completed load attempt, so ImportImageFile stops looping.
            return true;
        }

        /// <summary>
        /// Three labelled buttons with a question icon. The integer result goes back unchanged for
        /// the callers to compare with 1, 2 and 3.
        /// </summary>
        private int ShowMessageBoxAndThreeButton(string content)
        {
            int dr;
            string strTitle = LangStrResource.ModeBase.GetLangStrEx("提示", "Window_TipTitle");
            dr = NovaMessageBox.ShowThreeButton(strTitle, content, LangStrResource.ModeBase.GetLangStrEx("重新选择", "ImageQuality_ReSelect"), LangStrResource.ModeBase.GetLangStrEx("取消", "Cabinet_Cancel"), LangStrResource.ModeBase.GetLangStrEx("清空并导入", "ImageQuality_ClearAndImport"), NovaMessageBoxImage.Question);

            return dr;
        }

        /// <summary>
        /// Two labelled buttons, an empty third label and a warning icon. The integer result goes
        /// back unchanged.
        /// </summary>
        private int ShowMessageBoxAndTwoButton(string content)
        {
            int dr;
            string strTitle = LangStrResource.ModeBase.GetLangStrEx("提示", "Window_TipTitle");
            dr = NovaMessageBox.ShowAndRidioSelect(strTitle, content, LangStrResource.ModeBase.GetLangStrEx("重新选择", "ImageQuality_ReSelect"), LangStrResource.ModeBase.GetLangStrEx("取消", "Cabinet_Cancel"), "", NovaMessageBoxImage.Warning);

            return dr;
        }
        #endregion

        #region 清除
        /// <summary>
        /// Removes the first entry in GrayscaleCoefList whose type, fixed value, minimum and
        /// maximum all equal the selected frequency's, then rebuilds the card's lists and sets
        /// Isimport to null. If no entry matches, nothing changes. Unlike import, a missing mode
        /// entry is not created. The flat list gets its 24-bit and MG20 flags from
        /// ConstFunctionList, and the mode entry gets them from ImageEngineHelper.
        /// </summary>
        public RelayCommand BtnClear
        {
            get
            {
                return btnClear ?? (btnClear = new RelayCommand(() =>
                {
                    // No selection, or no coefficient list yet, makes the command do nothing.
                    if (ClickImageIndex < 0 || GrayscaleCoefList == null)
                    {
                        return;
                    }
                    var currentFrequency = FrequencyDefaults[ClickImageIndex];
                    var preciseGrayscaleCoef = GrayscaleCoefList.FirstOrDefault(x =>
                        x.FrequencyType == currentFrequency.FrequencyType &&
                        x.FixedValue == currentFrequency.FixedValue &&
                        x.RangeValueMin == currentFrequency.RangeValueMin &&
                        x.RangeValueMax == currentFrequency.RangeValueMax);
                    if (preciseGrayscaleCoef != null)
                    {
                        GrayscaleCoefList.Remove(preciseGrayscaleCoef);
                        if (CommonConstValue.Instance.ReceiverCardInstance != null)
                        {
                            CommonConstValue.Instance.ReceiverCardInstance.PreciseGrayscalesList = GetAllGrayFrequencyScaleCoefList(chipCommon.ModeName, ConstFunctionList.Instance.GetIsNewGammaImageLink(), ConstFunctionList.Instance.IsSupportMG20);

                            var mutilMode = CommonConstValue.Instance.ReceiverCardInstance.MutiModeCalibrationInfo.PreciseGrayscaleCoefsList?.Find(x => x.ModeName == chipCommon.ModeName);
                            if (mutilMode != null)
                            {
                                mutilMode.PreciseGrayscaleCoefsList = GetAllGrayFrequencyScaleCoefList(chipCommon.ModeName, ImageEngineHelper.Is24bitLink(), ImageEngineHelper.IsMG20Link());
                            }
                        }
                        currentFrequency.Isimport = null;
                    }
                }));
            }
        }

        /// <summary>
        /// Starts from the list InitGrayCoefList returns for the given flags. It fills that list
        /// from GrayscaleCoefList, one frequency at a time, in the order of FrequencyDefaults.
        /// Returns null when the template or GrayscaleCoefList is null or there are no frequencies.
        /// ExtendGrayDepth is reused across frequencies, so once a collect entry sets it, later
        /// frequencies with no matching entry keep that value instead of 4.
        /// </summary>
        public List<PreciseGrayscaleCoef> GetAllGrayFrequencyScaleCoefList(string modename = "",bool is24bitLinks = false, bool isMG20Link = false, int ExtendGrayDepth = 4)
        {
            var list = InitGrayCoefList(is24bitLinks, isMG20Link);
            if (list == null || GrayscaleCoefList == null)
                return null;
            if (FrequencyDefaults == null || FrequencyDefaults.Count == 0)
                return null;
            foreach (var item in FrequencyDefaults)
            {
                // Fixed frequencies match on type and fixed value alone; range frequencies match
                // on type, minimum and maximum. Frequencies with no stored entry are skipped and
                // left as the template has them.
                var preciseGrayscaleCoef = GrayscaleCoefList.Find(s => ((s.FrequencyType == item.FrequencyType && item.FrequencyType == FrequencyTypeEnum.FixedFrequency) && s.FixedValue == item.FixedValue) ||
             (s.FrequencyType == item.FrequencyType && item.FrequencyType == FrequencyTypeEnum.RangeFrequency && s.RangeValueMin == item.RangeValueMin && s.RangeValueMax == item.RangeValueMax));
                if (preciseGrayscaleCoef != null)
                {
                    var preciseGrayscaleCoef1 = list.Find(s => (s.FrequencyType == item.FrequencyType && item.FrequencyType == FrequencyTypeEnum.FixedFrequency && s.FixedValue == item.FixedValue) ||
              (s.FrequencyType == item.FrequencyType && item.FrequencyType == FrequencyTypeEnum.RangeFrequency && s.RangeValueMin == item.RangeValueMin && s.RangeValueMax == item.RangeValueMax));
                    // The collect frequency to look for is the fixed value, or the top of the
                    // range. For example, a 50–60 range is matched against collect entries with
                    // CollectHz 60.
                    var currentFreHz = preciseGrayscaleCoef.FrequencyType == FrequencyTypeEnum.FixedFrequency ? preciseGrayscaleCoef.FixedValue : preciseGrayscaleCoef.RangeValueMax;

                    // Reads ReceiverCardInstance without a null check. The import and clear paths
                    // above call this method only after checking it.
                    foreach (KeyValuePair<object, object> item1 in CommonConstValue.Instance.ReceiverCardInstance.ChipListImageQuality)
                    {
                        // Each dictionary key is a JSON string, parsed into a collect descriptor
                        // that carries the mode name and the collect frequency.
                        var key = JsonHelper.FromJson<Common.ImageQuality.CommonData.CollectModelParent>(item1.Key.ToString());
                        // The gamut is refreshed only when the collect info for this mode and
                        // frequency has both a target and an LED gamut.
                        if (key != null && key.ModeName == modename && (item1.Value is ImageEngineCollectInfo imageEngineCollectInfo && key.CollectHz == currentFreHz && imageEngineCollectInfo?.ColorGamutInfo?.TargetColorGamnut != null && imageEngineCollectInfo?.ColorGamutInfo?.LEDColorGamnut != null))
                        {
                            // This break leaves the scan before the gray extend depth is read, so
                            // that frequency keeps the depth it already had.
                            if (preciseGrayscaleCoef?.TargetColorGamnut?.ColorItemList == null || preciseGrayscaleCoef?.LEDColorGamnut?.ColorItemList == null)
                                break;
                            //导入图像的色域表旧数据复制后，色域值全是0，导致界面数据不显示
                            if (preciseGrayscaleCoef.TargetColorGamnut.ColorItemList.Count == 0 && preciseGrayscaleCoef.LEDColorGamnut.ColorItemList.Count == 0)
                            {
                                InitializeColorItems(preciseGrayscaleCoef?.TargetColorGamnut?.ColorItemList);
                                InitializeColorItems(preciseGrayscaleCoef?.LEDColorGamnut?.ColorItemList);
                            }
                            // Recomputes the colour management coefficients from the collected LED
                            // and target gamuts. The last argument is true when ColorIndex is 10
                            // or more.
                            var colormanageData = ImageQualityHelper.GetColorGamutCoefficient(imageEngineCollectInfo.ColorGamutInfo.LEDColorGamnut, imageEngineCollectInfo.ColorGamutInfo.TargetColorGamnut, true, true, true, ON_OFF_State.Instance.ColorIndex >= 10);
                            preciseGrayscaleCoef.ColorManageData = colormanageData;

                            UpdateColorGamutInfo(preciseGrayscaleCoef.TargetColorGamnut, imageEngineCollectInfo.ColorGamutInfo.TargetColorGamnut);
                            UpdateColorGamutInfo(preciseGrayscaleCoef.LEDColorGamnut, imageEngineCollectInfo.ColorGamutInfo.LEDColorGamnut);
                        }
                        // The gray extend depth comes from the collect info even when it has no
                        // gamut data.
                        if (key != null && key.ModeName == modename && (item1.Value is ImageEngineCollectInfo imageEngineCollectInfo24 && key.CollectHz == currentFreHz))
                            ExtendGrayDepth = imageEngineCollectInfo24.GrayExtendBit;

                        // The first collect entry for this mode and frequency ends the scan, so
                        // any later duplicates are ignored.
                        if (key != null && key.ModeName == modename && item1.Value is ImageEngineCollectInfo && key.CollectHz == currentFreHz)
                            break;
                    }

                    // Fields are copied only when the template has an entry with the same keys.
                    // Otherwise the stored entry is left out of the result, and Isimport stays as
                    // it was.
                    if (preciseGrayscaleCoef1 != null)
                    {
                        preciseGrayscaleCoef1.RGrayCoefData = preciseGrayscaleCoef.RGrayCoefData;
                        preciseGrayscaleCoef1.GGrayCoefData = preciseGrayscaleCoef.GGrayCoefData;
                        preciseGrayscaleCoef1.BGrayCoefData = preciseGrayscaleCoef.BGrayCoefData;
                        preciseGrayscaleCoef1.Magnitude = preciseGrayscaleCoef.Magnitude;
                        preciseGrayscaleCoef1.ColorManageData = preciseGrayscaleCoef.ColorManageData;
                        preciseGrayscaleCoef1.IsHavePreciseGray = preciseGrayscaleCoef.IsHavePreciseGray;
                        preciseGrayscaleCoef1.IsHaveColorGamut = preciseGrayscaleCoef.IsHaveColorGamut;
                        preciseGrayscaleCoef1.IsOpenColorGamut = preciseGrayscaleCoef.IsOpenColorGamut;
                        preciseGrayscaleCoef1.LEDColorGamnut = preciseGrayscaleCoef.LEDColorGamnut;
                        preciseGrayscaleCoef1.TargetColorGamnut = preciseGrayscaleCoef.TargetColorGamnut;
                        preciseGrayscaleCoef1.LEDBrightInfo = preciseGrayscaleCoef.LEDBrightInfo;
                        preciseGrayscaleCoef1.LowGrayMGInfo = preciseGrayscaleCoef.LowGrayMGInfo;
                        preciseGrayscaleCoef1.ColourGamut_ItemSource = preciseGrayscaleCoef.ColourGamut_ItemSource;
                        // The 24-bit path copies the extra lookup, quantisation and white-table
                        // data. It also writes the resolved gray extend depth back into the stored
                        // entry.
                        if (is24bitLinks)
                        {
                            preciseGrayscaleCoef1.RGray24bitCoefData = preciseGrayscaleCoef.RGray24bitCoefData;
                            preciseGrayscaleCoef1.GGray24bitCoefData = preciseGrayscaleCoef.GGray24bitCoefData;
                            preciseGrayscaleCoef1.BGray24bitCoefData = preciseGrayscaleCoef.BGray24bitCoefData;
                            preciseGrayscaleCoef1.Magnitude24bit = preciseGrayscaleCoef.Magnitude24bit;
                            preciseGrayscaleCoef1.Magnitude = preciseGrayscaleCoef.Magnitude;

                            preciseGrayscaleCoef1.Pwm_LutR = preciseGrayscaleCoef.Pwm_LutR;
                            preciseGrayscaleCoef1.Pwm_LutG = preciseGrayscaleCoef.Pwm_LutG;
                            preciseGrayscaleCoef1.Pwm_LutB = preciseGrayscaleCoef.Pwm_LutB;
                            preciseGrayscaleCoef1.Quantilize_Model = preciseGrayscaleCoef.Quantilize_Model;

                            preciseGrayscaleCoef1.Lute_white = preciseGrayscaleCoef.Lute_white;
                            preciseGrayscaleCoef1.Lute_white_index = preciseGrayscaleCoef.Lute_white_index;

                            preciseGrayscaleCoef1.LutWhiteLength = preciseGrayscaleCoef.LutWhiteLength;
                            preciseGrayscaleCoef.GrayExtendBit = ExtendGrayDepth;
                            preciseGrayscaleCoef1.GrayExtendBit = preciseGrayscaleCoef.GrayExtendBit;
                            preciseGrayscaleCoef1.Is24BitLink = preciseGrayscaleCoef.Is24BitLink;
                            preciseGrayscaleCoef1.CollectGrayDepth = preciseGrayscaleCoef.CollectGrayDepth;
                            preciseGrayscaleCoef1.GammaBitMax = preciseGrayscaleCoef.GammaBitMax;

                            preciseGrayscaleCoef1.ImageLink = preciseGrayscaleCoef.ImageLink;

                            if (preciseGrayscaleCoef.RGray24bitCoefData != null && preciseGrayscaleCoef.RGray24bitCoefData.Length > 0
                                && preciseGrayscaleCoef.ColorManageData != null && preciseGrayscaleCoef.ColorManageData.Length > 0)
                            {
                                // This method only ever sets Isimport to true. It never clears it
                                // for entries that lack data.
                                item.Isimport = true;
                            }
                        }
                        else
                        {
                            preciseGrayscaleCoef1.RGrayCoefData = preciseGrayscaleCoef.RGrayCoefData;
                            preciseGrayscaleCoef1.GGrayCoefData = preciseGrayscaleCoef.GGrayCoefData;
                            preciseGrayscaleCoef1.BGrayCoefData = preciseGrayscaleCoef.BGrayCoefData;
                            preciseGrayscaleCoef1.Magnitude = preciseGrayscaleCoef.Magnitude;
                            preciseGrayscaleCoef1.ImageLink = preciseGrayscaleCoef.ImageLink;
                            if (preciseGrayscaleCoef.RGrayCoefData != null && preciseGrayscaleCoef.RGrayCoefData.Length > 0
                                    && preciseGrayscaleCoef.ColorManageData != null && preciseGrayscaleCoef.ColorManageData.Length > 0)
                            {
                                item.Isimport = true;
                            }
                        }

                        // MG20 fields are copied, and the flag is forced on, only when the caller
                        // asks for an MG20 link.
                        if (isMG20Link)
                        {
                            preciseGrayscaleCoef1.MagicGrayInfoR = preciseGrayscaleCoef.MagicGrayInfoR;
                            preciseGrayscaleCoef1.MagicGrayInfoG = preciseGrayscaleCoef.MagicGrayInfoG;
                            preciseGrayscaleCoef1.MagicGrayInfoB = preciseGrayscaleCoef.MagicGrayInfoB;
                            preciseGrayscaleCoef1.IsMG20Link = true;
                            preciseGrayscaleCoef1.PeakCaliGammaMax = preciseGrayscaleCoef.PeakCaliGammaMax;
                        }
                    }
                }
            }

            // The returned list holds the template entries, with data copied in for each frequency
            // that had a stored match.
            return list;
        }
        #endregion

        private string _DescInfo;

        private ObservableCollection<AddFrequencyModel> frequencyDefaults;
        private AddFrequencyModel selectFrequency;
        /// <summary>
        /// Supplies the ModeName that keys the card's multi-mode entries and the collect
        /// descriptors matched above.
        /// </summary>
        private IChipCommon chipCommon;
        private RelayCommand btnTest;
        private RelayCommand btnEdit;
        private RelayCommand btnGammaConfig;
        private RelayCommand btnDelete;
        private RelayCommand btnCopy;
        private RelayCommand btnReadFrequency;
        private RelayCommand btnSendFrequency;
        private RelayCommand updateDataFromRecvcardCommand;
        private bool _Visible;
        private int _IndexRow;
        private int _IndexCol;
        private int _SelectedIndex;
        private uint _CurItem;
        private bool _IsCheckedF;
        private bool _IsCheckedE;
        private bool _IsCheckedD;
        private bool _IsCheckedC;
        private bool _IsCheckedB;
        private bool _IsCheckedA;
        private bool _IsChecked9;
        private bool _IsChecked8;
        private bool _IsChecked7;
        private bool _IsChecked6;
        private bool _IsChecked5;
        private bool _IsChecked4;
        private bool _IsChecked3;
        private bool _IsChecked2;
        private bool _IsChecked1;
        private bool _IsChecked0;
    }
}
