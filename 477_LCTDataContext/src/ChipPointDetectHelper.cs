using System;
using System.Collections.Generic;
using Nova.DMLayer.Common;
using Nova.DMLayer.Object;
using Nova.DMLayer.Object.ChipManager;
using Nova.DMLayer.Object.DetectPointConfig;
using Nova.DMLayer.Object.ScanBoard;
using Nova.SampleFrameWork.Common;
using SyveTra.GigabitSystem.Log;
using ThirdGenProtocolLib;

namespace LCTDataContext
{
    /// <summary>
    /// The point detection (open/short check) of the chip loaded by InitHelper, for the
    /// cabinet-tool chip (386): its configuration is the receiver card's DetectPointConfig, what
    /// the chip supports comes from its chip script (ChipBaseProp), and the detection is configured
    /// by writing the configuration's register data to the scan board's special register group.
    /// </summary>
    public static class ChipPointDetectHelper
    {
        /// <summary>
        /// The register group the detection's register data is written to and read from: the
        /// special group (0x1B000000) that the cabinet-tool chip reads its registers from.
        /// PLACEHOLDER: the tree gives no point-detection register address for the chip library.
        /// </summary>
        public const uint DetectRegisterAddr = 0x1B000000;

        /// <summary>
        /// Threshold grades of a chip that supports a threshold (ThresholdType's Grade1 to Grade8).
        /// PLACEHOLDER: the chip scripts give no grade count.
        /// </summary>
        public const int ThresholdGrades = 8;

        /// <summary>
        /// The card's detection configuration with the chip's support filled in; null when no
        /// receiver card is loaded. Edits to it are the card's.
        /// </summary>
        public static DetectPointConfigParam GetPointDetectParameters()
        {
            ReceiverCard card = CommonConstValue.Instance.ReceiverCardInstance;
            if (card == null)
            {
                return null;
            }
            if (card.DetectPointConfig == null)
            {
                card.DetectPointConfig = new DetectPointConfigParam();
            }
            DetectPointConfigParam config = card.DetectPointConfig;
            ChipBaseProp chip = null;
            try
            {
                chip = NormalSingleton<ChipManager>.Instance.GetChipBaseProp(config.ChipType);
            }
            catch (Exception ex)
            {
                // A chip without a script supports no detection.
                SystemLogCtrl.Error("ChipPointDetectHelper.GetPointDetectParameters: " + ex.Message);
            }
            config.IsSupport = chip != null && chip.IsSupportPointDetect;
            config.IsSupportCurrentGain = chip != null && chip.IsSupportCurrentGain;
            if (config.SupportDetectPointTypes == null || config.SupportDetectPointTypes.Count == 0)
            {
                config.SupportDetectPointTypes = new List<HWDetectPointType> { config.DetectPointType };
            }
            config.IsUseThreshold = config.IsSupportThreshold;
            config.ThresholdGradeCount = config.IsSupportThreshold ? ThresholdGrades : 0;
            config.IsNeedConfigRegister = config.RegisterData != null && config.RegisterData.Length > 0;
            return config;
        }

        /// <summary>
        /// The packages that configure the detection: the configuration's register data to the
        /// detection register group; none when it needs no register written.
        /// </summary>
        public static IList<PackageRequestV3> GetSendPackages(DetectPointConfigParam config)
        {
            List<PackageRequestV3> packages = new List<PackageRequestV3>();
            if (config == null || !config.IsNeedConfigRegister || config.RegisterData == null || config.RegisterData.Length == 0)
            {
                return packages;
            }
            packages.Add(new PackageRequestV3 { ScanboardAddr = DetectRegisterAddr, DataThree = config.RegisterData, Length = config.RegisterData.Length });
            return packages;
        }

        /// <summary>
        /// The reads of the detection registers: the detection register group, as long as the
        /// card's register data; none when no card or no register data is loaded.
        /// </summary>
        public static IList<PackageRequestV3> GetReadPackages()
        {
            byte[] data = CommonConstValue.Instance.ReceiverCardInstance?.DetectPointConfig?.RegisterData;
            List<PackageRequestV3> packages = new List<PackageRequestV3>();
            if (data != null && data.Length > 0)
            {
                packages.Add(new PackageRequestV3 { ScanboardAddr = DetectRegisterAddr, Length = data.Length });
            }
            return packages;
        }
    }
}
