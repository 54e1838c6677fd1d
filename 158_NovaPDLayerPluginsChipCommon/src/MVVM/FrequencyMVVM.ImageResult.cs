/*
 * Interprets the result of an image-quality action for one frequency row and keeps the grayscale
 * coefficient data in step with it. ReturnResult reads an action code from the first tuple item.
 * Code 3 rebuilds an ImageEngineCollectInfo from the stored coefficients of the current mode,
 * merged with what ImportImageFile reads. Code 1 turns collected data into a coefficient entry,
 * code 2 deletes the matching entry, and code 4 clears everything. List changes are pushed to the
 * shared receiver card's PreciseGrayscalesList, and the row's Isimport flag records loaded (true),
 * no data (false) or cleared (null).
 */
using ChipCommon.Interfaces;
using ChipCommon.Model;
using Common.ImageQuality.CommonData;
using Common.ImageQuality.Enum;
using Common.Params;
using Commom.Helper;
using Controls.MessageBox;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using LangStrResource;
using Microsoft.Win32;
using Nova.DMLayer.Common;
using Nova.DMLayer.Object;
using Nova.DMLayer.Object.ScanBoard;
using Nova.SILayer.HardwareWrapper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Nova.PDLayer.Plugins.ChipCommon.Helper;

namespace Nova.PDLayer.Plugins.ChipCommon.MVVM
{
    public partial class FrequencyMVVM : ViewModelBase, IDisposable
    {
        /// <summary>
        /// Returns (success, payload, isExistLed); the payload is a new ImageEngineCollectInfo only
        /// on a successful code 3, the gamut info when a code 3 import fails, and null otherwise.
        /// Item2 must be one of the entries in FrequencyDefaults, and Item3 is required only for
        /// code 1.
        /// </summary>
        private Tuple<bool, object, bool> ReturnResult(Tuple<int, object, ImageEngineCollectInfo, List<ImageLink>> imageResult)
        {
            // Stays false unless ImportImageFile sets it, so every return outside code 3 reports
            // false.
            bool isExistLed = false;

            // Code 1 needs the collected info in Item3, so a missing Item3 rejects only that code.
            if (imageResult == null || imageResult.Item2 == null
                || (imageResult.Item1 == 1 && imageResult.Item3 == null))
            {
                return new Tuple<bool, object, bool>(false, null, isExistLed);
            }

            // A non-AddFrequencyModel Item2 becomes null through the as cast, so it is looked up
            // as null and normally rejected below.
            var index = FrequencyDefaults.IndexOf(imageResult.Item2 as AddFrequencyModel);

            if (index < 0)
            {
                return new Tuple<bool, object, bool>(false, null, isExistLed);
            }

            ImageLink stagingLink;

            // A null or empty link list falls back to Normal.
            if (imageResult.Item4 == null || imageResult.Item4.Count == 0)
            {
                stagingLink = ImageLink.Normal;
            }
            else
            {
                //先把链路都统一
                stagingLink = imageResult.Item4.FirstOrDefault();
                // Any mismatch collapses the result to Normal and it stays there. For example,
                // [Link22Bit, Link22Bit] gives Link22Bit, while [Link22Bit, Normal, Link22Bit]
                // gives Normal.
                foreach (ImageLink lin in imageResult.Item4)
                {
                    if (lin != stagingLink)
                    {
                        stagingLink = ImageLink.Normal;
                    }
                }
            }


            //模组相同，频率类型相同且固定值的情况下也要更新
            if (imageResult.Item1 == 3)
            {
                // The row is recorded as the clicked one before the import runs, so it is set even
                // when the import then fails.
                ClickImageIndex = index;
                LEDFineGrayInfo allColourGamut;

                //模组也要检查是否存在
                if (!ImportImageFile(stagingLink, out allColourGamut, out isExistLed))
                {
                    // On a failed import, the gamut info read so far is handed back instead of
                    // null.
                    return new Tuple<bool, object, bool>(false, allColourGamut, isExistLed);
                }

                var currentMode = chipCommon.ModeName;

                // An Isimport of null means no coefficients are loaded for this row, so there is
                // nothing stored to rebuild from.
                if (FrequencyDefaults[index].Isimport == null
                    || CommonConstValue.Instance.ReceiverCardInstance.MutiModeCalibrationInfo == null)
                {
                    return new Tuple<bool, object, bool>(false, null, isExistLed);
                }

                // First expects an entry for the current mode name and throws
                // InvalidOperationException if there is none.
                var v = CommonConstValue.Instance.ReceiverCardInstance.MutiModeCalibrationInfo.PreciseGrayscaleCoefsList.First(x => x.ModeName == currentMode);

                // When this mode has no coefficient entries, control falls out of the code 3 block
                // and reaches the final false return.
                if (v != null && v.PreciseGrayscaleCoefsList?.Count > 0)
                {
                    // Type 0 entries match on FixedValue alone, while Range entries must match
                    // both bounds of the row.
                    var c = v.PreciseGrayscaleCoefsList.FirstOrDefault(x => (x.FrequencyType == 0 && x.FixedValue == FrequencyDefaults[index].FixedValue) || (x.FrequencyType == FrequencyTypeEnum.Range && x.RangeValueMax == FrequencyDefaults[index].RangeValueMax && x.RangeValueMin == FrequencyDefaults[index].RangeValueMin));

                    if (c == null)
                    {
                        return new Tuple<bool, object, bool>(false, null, isExistLed);
                    }

                    // Every sub-object is created up front, so all assignments below can write
                    // into it without null checks.
                    ImageEngineCollectInfo collectInfo = new ImageEngineCollectInfo();
                    collectInfo.FineGrayInfo = new LEDFineGrayInfo();
                    collectInfo.ColorGamutInfo = new LEDColorGamutInfo();
                    collectInfo.ImageQualityConfig = new ImageQualityConfig();
                    collectInfo.MagicGrayInfo = new MagicGrayInfo();

                    // A numeric link above 1 selects the 24-bit coefficient set with its PWM and
                    // white LUTs; otherwise only the 16-bit RGB coefficients are copied.
                    if (c.ImageLink > 1)
                    {
                        collectInfo.FineGrayInfo.RGray24bitCoeffs = c.RGray24bitCoefData;
                        collectInfo.FineGrayInfo.GGray24bitCoeffs = c.GGray24bitCoefData;
                        collectInfo.FineGrayInfo.BGray24bitCoeffs = c.BGray24bitCoefData;
                        collectInfo.FineGrayInfo.Magnitudes24bit = c.Magnitude24bit;
                        collectInfo.FineGrayInfo.Pwm_LutR = c.Pwm_LutR;
                        collectInfo.FineGrayInfo.Pwm_LutG = c.Pwm_LutG;
                        collectInfo.FineGrayInfo.Pwm_LutB = c.Pwm_LutB;
                        collectInfo.FineGrayInfo.Quantilize_Model = c.Quantilize_Model;
                        collectInfo.FineGrayInfo.Lute_white = c.Lute_white;
                        collectInfo.FineGrayInfo.Lute_white_index = c.Lute_white_index;
                        collectInfo.FineGrayInfo.LutWhiteLength = c.LutWhiteLength;
                        collectInfo.FineGrayInfo.GammaBitMax = c.GammaBitMax;
                        collectInfo.FineGrayInfo.CollectGrayDepth = c.CollectGrayDepth;
                        collectInfo.GrayExtendBit = c.GrayExtendBit;
                        collectInfo.FineGrayInfo.Magnitudes = c.Magnitude; //16bit放大
                    }
                    else
                    {
                        collectInfo.FineGrayInfo.RGrayCoeffs = c.RGrayCoefData;
                        collectInfo.FineGrayInfo.GGrayCoeffs = c.GGrayCoefData;
                        collectInfo.FineGrayInfo.BGrayCoeffs = c.BGrayCoefData;
                        collectInfo.FineGrayInfo.Magnitudes = c.Magnitude; //16bit放大
                    }
                    collectInfo.FineGrayInfo.Is24BitLink = c.ImageLink > 1;

                    // A MagicGrayInfo from the incoming collect info replaces the empty one
                    // created above.
                    if (imageResult?.Item3?.MagicGrayInfo != null)
                    {
                        collectInfo.MagicGrayInfo = imageResult.Item3.MagicGrayInfo;
                    }

                    // The stored numeric link is mapped to an ImageLink value by GetImageLink.
                    collectInfo.FineGrayInfo.CollectLink = GetImageLink(c.ImageLink);
                    collectInfo.ImageQualityConfig.IsCheckStartGrayLevel = c.IsCheckStartGrayLevel;
                    collectInfo.ImageQualityConfig.SelectGrayLevelR = c.SelectGrayLevelR;
                    collectInfo.ImageQualityConfig.SelectGrayLevelG = c.SelectGrayLevelG;
                    collectInfo.ImageQualityConfig.SelectGrayLevelB = c.SelectGrayLevelB;
                    collectInfo.ImageQualityConfig.SelectBitWide = c.SelectBitWide;
                    collectInfo.ImageQualityConfig.SelectBitDepth = c.SelectBitDepth;

                    // Each measurement or target array from the imported file is copied only when
                    // it is non-empty, so missing file data leaves the field as the new
                    // LEDFineGrayInfo set it.
                    if (allColourGamut?.RMeasure?.Any() == true)
                    {
                        collectInfo.FineGrayInfo.RMeasure = allColourGamut.RMeasure;
                    }

                    if (allColourGamut?.GMeasure?.Any() == true)
                    {
                        collectInfo.FineGrayInfo.GMeasure = allColourGamut.GMeasure;
                    }

                    if (allColourGamut?.BMeasure?.Any() == true)
                    {
                        collectInfo.FineGrayInfo.BMeasure = allColourGamut.BMeasure;
                    }

                    if (allColourGamut?.Coef_Cali_Red22bit?.Any() == true)
                    {
                        collectInfo.FineGrayInfo.Coef_Cali_Red22bit = allColourGamut.Coef_Cali_Red22bit;
                    }

                    if (allColourGamut?.Coef_Cali_Green22bit?.Any() == true)
                    {
                        collectInfo.FineGrayInfo.Coef_Cali_Green22bit = allColourGamut.Coef_Cali_Green22bit;
                    }

                    if (allColourGamut?.Coef_Cali_Blue22bit?.Any() == true)
                    {
                        collectInfo.FineGrayInfo.Coef_Cali_Blue22bit = allColourGamut.Coef_Cali_Blue22bit;
                    }

                    if (allColourGamut?.Red_Lum_Target?.Any() == true)
                    {
                        collectInfo.FineGrayInfo.Red_Lum_Target = allColourGamut.Red_Lum_Target;
                    }
                    if (allColourGamut?.Green_Lum_Target?.Any() == true)
                    {
                        collectInfo.FineGrayInfo.Green_Lum_Target = allColourGamut.Green_Lum_Target;
                    }
                    if (allColourGamut?.Blue_Lum_Target?.Any() == true)
                    {
                        collectInfo.FineGrayInfo.Blue_Lum_Target = allColourGamut.Blue_Lum_Target;
                    }

                    if (allColourGamut?.Red_Lum_ExtendTarget?.Any() == true)
                    {
                        collectInfo.FineGrayInfo.Red_Lum_ExtendTarget = allColourGamut.Red_Lum_ExtendTarget;
                    }

                    if (allColourGamut?.Green_Lum_ExtendTarget?.Any() == true)
                    {
                        collectInfo.FineGrayInfo.Green_Lum_ExtendTarget = allColourGamut.Green_Lum_ExtendTarget;
                    }

                    if (allColourGamut?.Blue_Lum_ExtendTarget?.Any() == true)
                    {
                        collectInfo.FineGrayInfo.Blue_Lum_ExtendTarget = allColourGamut.Blue_Lum_ExtendTarget;
                    }

                    // Gamut data is taken from the stored coefficient entry, not from the file,
                    // and extended gamut values are converted to plain ColorGamut form.
                    if (c.ColourGamut_ItemSource != null)
                    {
                        collectInfo.ImageQualityConfig.ColourGamut_ItemSource = c.ColourGamut_ItemSource;
                    }

                    if (c.LEDColorGamnut != null)
                    {
                        collectInfo.ColorGamutInfo.LEDColorGamnut = ColorManagerDataConvert.ConvertGamutExtendToColorGamut(c.LEDColorGamnut);
                    }

                    if (c.TargetColorGamnut != null)
                    {
                        collectInfo.ColorGamutInfo.TargetColorGamnut = ColorManagerDataConvert.ConvertGamutExtendToColorGamut(c.TargetColorGamnut);
                    }

                    if (ConstFunctionList.Instance.GetIsNewGammaImageLink())
                    {
                        if (allColourGamut?.RGray24bitCoeffs?.Any() == true)
                        {
                            collectInfo.FineGrayInfo.RGray24bitCoeffs = allColourGamut.RGray24bitCoeffs;
                        }

                        if (allColourGamut?.GGray24bitCoeffs?.Any() == true)
                        {
                            collectInfo.FineGrayInfo.GGray24bitCoeffs = allColourGamut.GGray24bitCoeffs;
                        }

                        if (allColourGamut?.BGray24bitCoeffs?.Any() == true)
                        {
                            collectInfo.FineGrayInfo.BGray24bitCoeffs = allColourGamut.BGray24bitCoeffs;
                        }
                        if (allColourGamut?.Magnitudes24bit?.Any() == true)
                        {
                            collectInfo.FineGrayInfo.Magnitudes24bit = allColourGamut.Magnitudes24bit;
                        }
                        if (allColourGamut?.Pwm_LutR?.Any() == true)
                        {
                            collectInfo.FineGrayInfo.Pwm_LutR = allColourGamut.Pwm_LutR;
                        }

                        if (allColourGamut?.Pwm_LutG?.Any() == true)
                        {
                            collectInfo.FineGrayInfo.Pwm_LutG = allColourGamut.Pwm_LutG;
                        }

                        if (allColourGamut?.Pwm_LutB?.Any() == true)
                        {
                            collectInfo.FineGrayInfo.Pwm_LutB = allColourGamut.Pwm_LutB;
                        }

                        if (allColourGamut?.Quantilize_Model?.Any() == true)
                        {
                            collectInfo.FineGrayInfo.Quantilize_Model = allColourGamut.Quantilize_Model;
                        }

                        if (allColourGamut?.Lute_white?.Any() == true)
                        {
                            collectInfo.FineGrayInfo.Lute_white = allColourGamut.Lute_white;
                        }

                        if (allColourGamut?.Lute_white_index?.Any() == true)
                        {
                            collectInfo.FineGrayInfo.Lute_white_index = allColourGamut.Lute_white_index;
                        }

                        if (allColourGamut?.LutWhiteLength?.Any() == true)
                        {
                            collectInfo.FineGrayInfo.LutWhiteLength = allColourGamut.LutWhiteLength;
                        }
                    }

                    // Whenever file data exists, its link flags win over those derived from the
                    // stored entry, even if its arrays were all empty.
                    if (allColourGamut != null)
                    {
                        collectInfo.FineGrayInfo.Is24BitLink = allColourGamut.Is24BitLink;
                        collectInfo.FineGrayInfo.CollectLink = allColourGamut.CollectLink;
                    }

                    // The brightness info is stored as JSON, and it is attached only if
                    // deserialization yields an object.
                    if (!string.IsNullOrEmpty(c.LEDBrightInfo))
                    {
                        var a = JsonHelper.FromJson<LEDBrightInfo>(c.LEDBrightInfo);
                        if (a != null)
                        {
                            collectInfo.LEDBrightInfo = a;
                        }
                    }
                    return new Tuple<bool, object, bool>(true, collectInfo, isExistLed);
                }
            }

            // Reached by codes 1, 2 and 4, and by code 3 only when the mode's coefficient list is
            // null or empty.
            var currentFrequency = FrequencyDefaults[index];

            if (imageResult.Item1 == 1)
            {
                var model = ImageQualityHelper.GetPreciseGrayscaleCoef(imageResult.Item3);

                if (model != null)
                {
                    model.FrequencyType = currentFrequency.FrequencyType;
                    model.FixedValue = currentFrequency.FixedValue;
                    model.RangeValueMin = currentFrequency.RangeValueMin;
                    model.RangeValueMax = currentFrequency.RangeValueMax;

                    UpdateGrayCoefList(model, null);

                    //加载灰度系数到板卡显示
                    if (CommonConstValue.Instance.ReceiverCardInstance != null)
                    {
                        ReceiverCard receiverCard = CommonConstValue.Instance.ReceiverCardInstance;
                        string mName = chipCommon.ModeName;
                        // True for every collected link except Link22Bit, including when the link
                        // cannot be read.
                        bool iner = imageResult?.Item3?.FineGrayInfo?.CollectLink != ImageLink.Link22Bit;
                        var list = GetAllGrayFrequencyScaleCoefList(mName, iner, model.IsMG20Link, 4);
                        // The card's whole list is replaced with one rebuilt for the current mode.
                        receiverCard.PreciseGrayscalesList = list;
                    }

                    currentFrequency.Isimport = true;
                    return new Tuple<bool, object, bool>(true, null, isExistLed);
                }
                else
                {
                    // An empty conversion marks the row as having no data and warns that the
                    // cabinet file has no grayscale or gamut collection. It still returns success,
                    // so callers cannot tell this case apart by the first item.
                    currentFrequency.Isimport = false;
                    NovaMessageBox.Show(ModeBase.GetLangStrEx("箱体文件未做灰度采集或色域采集。", "img_noAll"), NovaMessageBoxImage.Warning, false);

                    return new Tuple<bool, object, bool>(true, null, isExistLed);
                }
            }
            else if (imageResult.Item1 == 2)
            {
                // An entry matches only if its frequency type equals the row's and its key
                // matches: FixedValue for type 0, or both bounds for Range.
                var dd = GrayscaleCoefList?.FirstOrDefault(x =>
                (x.FrequencyType == currentFrequency.FrequencyType && x.FrequencyType == 0 && x.FixedValue == currentFrequency.FixedValue) || (x.FrequencyType == currentFrequency.FrequencyType && x.FrequencyType == FrequencyTypeEnum.Range && x.RangeValueMin == currentFrequency.RangeValueMin && x.RangeValueMax == currentFrequency.RangeValueMax));

                //删除配置列表的存在的元素
                if (dd != null)
                {
                    // After removal, the card list is rebuilt with both link flags false, unlike
                    // the code 1 path.
                    GrayscaleCoefList?.Remove(dd);

                    if (CommonConstValue.Instance.ReceiverCardInstance != null)
                    {
                        CommonConstValue.Instance.ReceiverCardInstance.PreciseGrayscalesList = GetAllGrayFrequencyScaleCoefList(chipCommon.ModeName, false, false, 4);
                    }

                    // When no entry matches, code 2 skips this reset and falls through to the
                    // final false return.
                    currentFrequency.Isimport = null;
                    return new Tuple<bool, object, bool>(true, null, isExistLed);
                }
            }
            else if (imageResult.Item1 == 4)
            {
                //清除加载状态
                ClearAllData();

                // ClearAllData empties every chip's list, but only this row's Isimport flag is
                // reset here.
                currentFrequency.Isimport = null;
                return new Tuple<bool, object, bool>(true, null, isExistLed);
            }

            // Also reached by any code other than 1 to 4.
            return new Tuple<bool, object, bool>(false, null, isExistLed);
        }

        /// <summary>
        /// Subscribers registered for the Notify.ClearAllImageData token through the MvvmLight
        /// messenger are told before the local data is cleared.
        /// </summary>
        private void ClearImageDataAndSendMessage()
        {
            Messenger.Default.Send<string>("ClearAllImageData", "Notify.ClearAllImageData");
            ClearAllData();
        }

        /// <summary>
        /// Clears data held by the view models of all chips on the receiver card, not just this
        /// instance, and does nothing when no card instance exists.
        /// </summary>
        private void ClearAllData()
        {
            if (CommonConstValue.Instance.ReceiverCardInstance != null)
            {
                // Each chip's main window must have a FrequencyMVVM as its DataContext; any other
                // value makes the as cast null and the member access throw.
                foreach (IChipCommon c in CommonConstValue.Instance.ReceiverCardInstance.ChipList)
                {
                    (c.MainWindow.DataContext as FrequencyMVVM).GrayscaleCoefList?.Clear();
                }

                // The card's coefficient list is dropped entirely rather than rebuilt empty.
                CommonConstValue.Instance.ReceiverCardInstance.PreciseGrayscalesList = null;
            }
        }
    }
}
