/*
 * Builds gamma lookup tables for a receiver card by filling a GammaParameter and passing it to the
 * driver chip's script through ChipManager.CallToJs, which returns the table as a JSON array of
 * unsigned integers. GettGammaTable takes its inputs from the card's capability data and the chip
 * script's XBit settings, may clamp the card's MaxGamma in place, and writes the new table back
 * into the card's R, G and B gamma slots. GetGammaTable is the lower-level request that
 * Get22BitGammaTable uses with fixed XBit parameters. Both table paths read the global
 * SendScanBoardParameters to decide on V4 scaling, and a failed table request comes back as null
 * rather than as an exception.
 */
using Common.Log;
using Commom.Helper;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Nova.DMLayer.Common;
using Nova.DMLayer.Object;
using Nova.DMLayer.Object.ChipManager;
using Nova.DMLayer.Object.DisplayParam;
using Nova.DMLayer.Object.RegValue;
using Nova.DMLayer.Object.ScanBoard;
using Nova.SampleFrameWork.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ScanBoardAccessor.Opration
{
    /// <summary>
    /// Gamma操作帮助类
    /// </summary>
    public class GammaOperate
    {
        /// <summary>
        /// Returns the card's stored table when custom gamma is on and the depth is 8 bit;
        /// otherwise it computes a new table, stores it on the card and returns it, or returns null
        /// when the table request fails.
        /// </summary>
        public static GammaInfo GettGammaTable(Nova.DMLayer.Object.ScanBoard.ReceiverCard ReceiverCard, double gamma = 2.8, SourceBitDepth depth = SourceBitDepth.Bit8, bool isXBit = false, double gammaLumRatio = 1)
        {
            // With custom gamma at 8 bit, the gamma, isXBit and gammaLumRatio arguments are
            // ignored and the existing R table object itself is returned.
            if (ReceiverCard.VarData.DisplayParam.Gamma.IsCustomGamma && depth == SourceBitDepth.Bit8)
            {
                return ReceiverCard.VarData.DisplayParam.Gamma.RGammaInfo;
            }
            else
            {
                GammaParameter param = new GammaParameter();
                param.Gamma = gamma;
                param.RefNumPerVs = ReceiverCard.ConstData.CapabilityParam.RefNumPerVs;
                param.SubFields = ReceiverCard.ConstData.CapabilityParam.SubFields;
                param.Bit = depth;
                param.IsXBit = isXBit;
                param.lumRatio = gammaLumRatio;
                param.GrayScale = (int)ReceiverCard.ConstData.CapabilityParam.GrayDepth;
                // CellScale and LowGraySet are fixed here and take the same values as in
                // Get22BitGammaTable.
                param.CellScale = 16;
                param.LowGraySet = 0.0625;

                // When the card has no register groups, ChipRegisterGroups keeps the default of a
                // new GammaParameter.
                if (ReceiverCard.ConstData.ChipRegisterGroups != null)
                {
                    param.ChipRegisterGroups = ReceiverCard.ConstData.ChipRegisterGroups;
                }
                if (!param.IsXBit)
                {
                    // This writes to the card's own capability data, so every later read of
                    // MaxGamma on this card sees the clamped value; in XBit mode larger values
                    // pass through unchanged.
                    if (ReceiverCard.ConstData.CapabilityParam.MaxGamma > 65535)
                    {
                        ReceiverCard.ConstData.CapabilityParam.MaxGamma = 65535;
                    }
                }


                // This call and the parsing after it sit outside the try block, so a missing
                // module, a null script result or a bad JSON reply throws to the caller instead of
                // returning null.
                var obj = NormalSingleton<ChipManager>.Instance.CallToJs((ModuleChipType)ReceiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType, "getXBitData", null);

                JObject jOb = JsonConvert.DeserializeObject(obj.ToString()) as JObject;

                // A nonzero xBitHighValidEn turns LowEffect off and zero turns it on; for example
                // "1" gives false. byte.Parse throws on any text that is not a value from 0 to
                // 255.
                param.LowEffect = byte.Parse(jOb["xBitHighValidEn"].ToString()) > 0 ? false : true;
                param.MaxGammaValue = ReceiverCard.ConstData.CapabilityParam.MaxGamma;
                param.MaxGammaValue = ReceiverCard.ConstData.CapabilityParam.MaxGamma;
                // Cards with a version above zero have the script use the parameter object; a
                // version of zero or below passes false.
                bool isUseParam = ReceiverCard.Version > 0;
                try
                {
                    // Unlike GetGammaTable, this request also passes the global brightness.
                    var o2 = NormalSingleton<ChipManager>.Instance.CallToJs((ModuleChipType)ReceiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType, "getNewGammaTable", isUseParam, true, param, SendScanBoardParameters.Instance.Brightness);
                    if (o2 == null)
                    {
                        return null;
                    }

                    var json = JsonConvert.DeserializeObject<uint[]>(o2.ToString());


                    // Under the V4 protocol every table entry is multiplied by 4. For example,
                    // 1000 becomes 4000. As in GetGammaTable, the scaling is skipped when XBit mode is on.
                    if(SendScanBoardParameters.Instance.Param is ProtocolLibV4Command && !param.IsXBit)
                    {
                        json = json.ToList().Select(r => r * 4).ToArray();
                    }

                    GammaInfo info = new GammaInfo() { Value = (float)gamma, GammaTable = json };
                    // Only cards that already hold an R table are updated. All three channels
                    // receive the same GammaInfo instance, so setting Value three times changes
                    // one object, and any later change to one channel's table shows in all three.
                    if (info != null && depth == SourceBitDepth.Bit8 && ReceiverCard?.VarData?.DisplayParam?.Gamma?.RGammaInfo != null)
                    {
                        ReceiverCard.VarData.DisplayParam.Gamma.RGammaInfo = info;
                        ReceiverCard.VarData.DisplayParam.Gamma.GGammaInfo = info;
                        ReceiverCard.VarData.DisplayParam.Gamma.BGammaInfo = info;

                        ReceiverCard.VarData.DisplayParam.Gamma.RGammaInfo.Value = (float)gamma;
                        ReceiverCard.VarData.DisplayParam.Gamma.GGammaInfo.Value = (float)gamma;
                        ReceiverCard.VarData.DisplayParam.Gamma.BGammaInfo.Value = (float)gamma;
                    }

                    // The log holds the full parameter set and table as JSON.
                    LogHelper.WriteLog(new MsgInfo() { Content = "Gamma入参：" + JsonHelper.ToJson(param, false) + "\r\n Gamma表：" + JsonHelper.ToJson(info, false) });
                    return info;
                }
                catch
                {
                    // Any exception from the script call, JSON parsing, the card update or logging
                    // gives null.
                    return null;
                }
            }
        }

        /// <summary>
        /// Requests a table for the given chip type and returns it as uint values, or null when the
        /// script returns nothing or anything throws.
        /// </summary>
        public static uint[] GetGammaTable(ModuleChipType moduleChipType, GammaParameter param)
        {
            try
            {
                // Here the use-parameter flag is always true and no brightness is passed.
                var obj = NormalSingleton<ChipManager>.Instance.CallToJs(moduleChipType, "getNewGammaTable", true, true, param);
                if (obj == null)
                {
                    return null;
                }
                var json = JsonConvert.DeserializeObject<uint[]>(obj.ToString());
                // Like GettGammaTable, this method skips the 4x V4 scaling when XBit mode is on.
                if(SendScanBoardParameters.Instance.Param is ProtocolLibV4Command && !param.IsXBit)
                {
                    json = json.ToList().Select(r => r * 4).ToArray();
                }
                return json;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Gray bits the image link adds to the chip's gray depth at the given frame rate (the
        /// "enhanceGrayDepth" the chip pages report). PLACEHOLDER: the tree gives no table; the
        /// 24-bit (precise) link adds 2 bits up to 60 Hz and 1 above, other links add none.
        /// </summary>
        public static int GetGrayExtendBit(bool isPreciseLink, double frameRate)
        {
            // For example, a precise link at exactly 60 Hz gives 2, at 60.1 Hz gives 1, and any
            // rate on another link gives 0.
            if (!isPreciseLink)
                return 0;
            return frameRate <= 60d ? 2 : 1;
        }

        /// <summary>
        /// Requests an 8-bit XBit table, so GetGammaTable never applies its V4 scaling to it; gamma
        /// comes from the global GammaValue, and RefNumPerVs and SubFields keep their defaults.
        /// </summary>
        public static uint[] Get22BitGammaTable(bool isLowEffective, uint maxGammaValue, int grayDepth, double lumRatio = 1)
        {
            try
            {
                GammaParameter paramGam = new GammaParameter();
                paramGam.Bit = SourceBitDepth.Bit8;
                paramGam.IsXBit = true;
                paramGam.LowEffect = isLowEffective;
                paramGam.MaxGammaValue = maxGammaValue;
                paramGam.GrayScale = grayDepth;
                paramGam.lumRatio = lumRatio;
                paramGam.CellScale = 16;
                paramGam.LowGraySet = 0.0625;
                paramGam.Gamma = SendScanBoardParameters.Instance.GammaValue;
                // Sixteen register groups with every channel at zero.
                List<RegValueGroup> regValueGroups = new List<RegValueGroup>();
                for (int i = 0; i < 16; i++)
                {
                    regValueGroups.Add(new RegValueGroup { Blue = 0, Red = 0, Green = 0, VRed = 0 });
                }
                paramGam.ChipRegisterGroups = regValueGroups.ToArray();
                // The chip type comes from the first module of the global receiver card instance,
                // not from any argument.
                var gamData = GetGammaTable((ModuleChipType)CommonConstValue.Instance.ReceiverCardInstance.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType, paramGam);

                // The log is written even when the table came back null.
                LogHelper.WriteLog(new MsgInfo() { Content = "Gamma入参：" + JsonHelper.ToJson(paramGam, false) + "\r\n Gamma表：" + JsonHelper.ToJson(gamData, false) });
                return gamData;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
