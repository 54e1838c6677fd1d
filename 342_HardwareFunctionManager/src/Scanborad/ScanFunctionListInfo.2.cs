/*
 * Decodes a receiving card's function table into one true/false flag per ScanFunction value. The
 * constructor fills the dictionary with every enum value set to false.
 * GetScanBdFunctionInfoFromBytes then takes a 16-bit version from bytes 0 and 1 and overwrites
 * chosen flags from single bits of bytes 2 to 19. A flag that the parse never writes keeps the
 * value it had, which is false from initialisation. Names that alias another member share its
 * value and so share its dictionary entry. A rejected buffer leaves both the version and the flags
 * untouched.
 */
using System;
using System.Collections.Generic;
using HardwareFunctionManager.Mode;

namespace HardwareFunctionManager.Scanborad
{
    public class ScanFunctionListInfo
    {
        /// <summary>
        /// Set only by an accepted parse, from bytes 0 and 1 read little-endian.
        /// </summary>
        public UInt16 Version { get; set; }

        private Dictionary<ScanFunction, bool> _scannerFunctionDictionary = new Dictionary<ScanFunction, bool>();

        /// <summary>
        /// The setter can put in null or an empty dictionary; the next accepted parse rebuilds it
        /// before writing.
        /// </summary>
        public Dictionary<ScanFunction, bool> ScannerFunctionDictionary { get { return _scannerFunctionDictionary; } set { _scannerFunctionDictionary = value; } }

        public ScanFunctionListInfo()
        {
            IntialScannerFunctionInfoDic();
        }

        /// <summary>
        /// Returns false and changes nothing unless the buffer is exactly 64 bytes long; otherwise
        /// it sets Version and the mapped flags and returns true.
        /// </summary>
        public bool GetScanBdFunctionInfoFromBytes(byte[] data)
        {
            if (data == null || data.Length != 64)
            {
                return false;
            }

            // Example: data[0] = 0x05 and data[1] = 0x01 give 0x0105, which is 261.
            Version = (UInt16)((data[1] << 8) | data[0]);
            // The indexer writes below would throw on null. An empty dictionary would take these
            // writes but lack keys for the flags never written, so reading those would throw.
            // Refilling it gives every name a false entry.
            if (ScannerFunctionDictionary == null || ScannerFunctionDictionary.Count == 0)
            {
                IntialScannerFunctionInfoDic();
            }

            #region data[2]

            // Each flag is one bit, with bit 0 the least significant. For example, data[2] = 0x0A
            // (binary 00001010) makes ErrorBitDetect and DobuleCardBackUp true and the other six
            // flags of this byte false.
            ScannerFunctionDictionary[ScanFunction.NoSenderCardMode] = IsSupport(data[2], 0);
            ScannerFunctionDictionary[ScanFunction.ErrorBitDetect] = IsSupport(data[2], 1);
            ScannerFunctionDictionary[ScanFunction.DobulePowerBackUp] = IsSupport(data[2], 2);
            ScannerFunctionDictionary[ScanFunction.DobuleCardBackUp] = IsSupport(data[2], 3);
            ScannerFunctionDictionary[ScanFunction.LinkMonitorCard] = IsSupport(data[2], 4);
            ScannerFunctionDictionary[ScanFunction.HubMonitor] = IsSupport(data[2], 5);
            ScannerFunctionDictionary[ScanFunction.SmartModule] = IsSupport(data[2], 6);
            ScannerFunctionDictionary[ScanFunction.ModuleFlash] = IsSupport(data[2], 7);


            #endregion

            #region data[3]

            ScannerFunctionDictionary[ScanFunction.LargeLoad] = IsSupport(data[3], 0);
            ScannerFunctionDictionary[ScanFunction.ClearViewMode] = IsSupport(data[3], 1);
            ScannerFunctionDictionary[ScanFunction.Is18BitMode] = IsSupport(data[3], 2);
            ScannerFunctionDictionary[ScanFunction.MappingMode] = IsSupport(data[3], 3);
            ScannerFunctionDictionary[ScanFunction.NewAdjustLine] = IsSupport(data[3], 4);
            ScannerFunctionDictionary[ScanFunction.CorrectionCofeDobuleBackUp] = IsSupport(data[3], 5);
            ScannerFunctionDictionary[ScanFunction.AutoCorrection] = IsSupport(data[3], 6);
            ScannerFunctionDictionary[ScanFunction.CorrectionMode] = IsSupport(data[3], 7);
            #endregion

            #region data[4]

            ScannerFunctionDictionary[ScanFunction.IsSupport18BitGamma] = IsSupport(data[4], 0);
            ScannerFunctionDictionary[ScanFunction.SingleGamma] = IsSupport(data[4], 1);
            ScannerFunctionDictionary[ScanFunction.ConfigParameterDobuleBackUp] = IsSupport(data[4], 2);
            ScannerFunctionDictionary[ScanFunction.ProgramRead] = IsSupport(data[4], 3);
            ScannerFunctionDictionary[ScanFunction.HDRMode] = IsSupport(data[4], 4);
            ScannerFunctionDictionary[ScanFunction.LowDelay] = IsSupport(data[4], 5);
            ScannerFunctionDictionary[ScanFunction.AnyAngleRotation] = IsSupport(data[4], 6);
            ScannerFunctionDictionary[ScanFunction.Rotation90] = IsSupport(data[4], 7);
            #endregion

            #region data[5]

            // Bit positions in this byte do not follow the enum's declaration order; each flag
            // depends only on its explicit bit number.
            ScannerFunctionDictionary[ScanFunction.ScannerParameterSegmentSolidified] = IsSupport(data[5], 0);
            ScannerFunctionDictionary[ScanFunction.HardwarePlayScreenAdjustLine] = IsSupport(data[5], 1);
            ScannerFunctionDictionary[ScanFunction.XBitMode] = IsSupport(data[5], 2);
            ScannerFunctionDictionary[ScanFunction.MatrixColorMangement] = IsSupport(data[5], 3);
            ScannerFunctionDictionary[ScanFunction.UpLoadCorrectionCofeSpeedUp] = IsSupport(data[5], 4);
            ScannerFunctionDictionary[ScanFunction.GrayFirstAdjustBright] = IsSupport(data[5], 5);
            ScannerFunctionDictionary[ScanFunction.ProgramIsSimplyVersion] = IsSupport(data[5], 6);
            ScannerFunctionDictionary[ScanFunction.FineGrayAdjust] = IsSupport(data[5], 7);
            #endregion

            #region data[6]

            // Bits 4 to 7 of byte 6 are not read.
            ScannerFunctionDictionary[ScanFunction.FineGrayAdjustVer3] = IsSupport(data[6], 0);
            ScannerFunctionDictionary[ScanFunction.CorrectionCoefCompress] = IsSupport(data[6], 1);
            ScannerFunctionDictionary[ScanFunction.MatrixColorMangement2] = IsSupport(data[6], 2);
            ScannerFunctionDictionary[ScanFunction.FactoryBackUp] = IsSupport(data[6], 3);
            #endregion

            #region data[7]

            
            // Only bits 3 and 4 of byte 7 are read, and byte 10 is skipped entirely further down.
            ScannerFunctionDictionary[ScanFunction.MagicGray] = IsSupport(data[7], 3);
            ScannerFunctionDictionary[ScanFunction.ABL] = IsSupport(data[7], 4);

            #endregion

            #region data[8]

            ScannerFunctionDictionary[ScanFunction.SupportHDR10ScanGamma] = IsSupport(data[8], 0);
            ScannerFunctionDictionary[ScanFunction.ICConcordance] = IsSupport(data[8], 2);
            ScannerFunctionDictionary[ScanFunction.MultiModeHigh0rderDepthGamma] = IsSupport(data[8], 4);
            #endregion

            #region data[9]

            // Writing HeatCompensationV2 also answers reads of heat_compensation_v2, because both
            // names hold the same enum value and so the same key.
            ScannerFunctionDictionary[ScanFunction.HeatCompensationV2] = IsSupport(data[9], 1);
            ScannerFunctionDictionary[ScanFunction.ScanBoradRotate] = IsSupport(data[9], 7);//旋转

            #endregion
            #region data[11]

            ScannerFunctionDictionary[ScanFunction.Is64DataGroup] = IsSupport(data[11], 5);
            ScannerFunctionDictionary[ScanFunction.TBS614En] = IsSupport(data[11], 7);

            #endregion
            #region data[12]

            ScannerFunctionDictionary[ScanFunction.IsSupportChipAutoRate] = IsSupport(data[12], 2);
            ScannerFunctionDictionary[ScanFunction.LowLatencyPointTable] = IsSupport(data[12], 5);
            ScannerFunctionDictionary[ScanFunction.IsSupportSubpxielCorrection] = IsSupport(data[12], 6);

            #endregion
            #region data[13]

            ScannerFunctionDictionary[ScanFunction.HeatCompensationV3] = IsSupport(data[13], 4);
            #endregion
            #region data[14]

            ScannerFunctionDictionary[ScanFunction.MultipleBatchesTwo] = IsSupport(data[14], 0);
            ScannerFunctionDictionary[ScanFunction.IsOnlyNCP] = IsSupport(data[14], 4);
            #endregion
            #region data[15]

            ScannerFunctionDictionary[ScanFunction.IsSupportDataMapping] = IsSupport(data[15], 0);
            // This entry also serves Func_18BitGammaMsgCorrect and Scanner_18bit2_0_Model_Enable,
            // which share its value.
            ScannerFunctionDictionary[ScanFunction.IsSupport18BitGammaV2] = IsSupport(data[15], 1);
            ScannerFunctionDictionary[ScanFunction.CorrectionThreshold] = IsSupport(data[15], 3);
            #endregion
            #region data[16]

            // Through shared values, ErrorBitV2 also answers BitErrorRateCount, and
            // IsSupportNoiseRatio also answers IsSupportScanbdNoiseRatio.
            ScannerFunctionDictionary[ScanFunction.ErrorBitV2] = IsSupport(data[16], 1);
            ScannerFunctionDictionary[ScanFunction.IsSupportColorAdjustV2] = IsSupport(data[16], 4);
            ScannerFunctionDictionary[ScanFunction.IsSupportNoiseRatio] = IsSupport(data[16], 6);
            #endregion
            #region data[17]

            ScannerFunctionDictionary[ScanFunction.AdaptiveCorrection] = IsSupport(data[17], 0);
            // This flag reads byte 18, bit 2, though it sits among the byte 17 flags. Every key
            // written in this method is distinct, so the order of the writes does not change the
            // result.
            ScannerFunctionDictionary[ScanFunction.ScanSolidCmdRepair] = IsSupport(data[18], 2);
            ScannerFunctionDictionary[ScanFunction.IsSupportScanCBB] = IsSupport(data[17], 4);
            #endregion
            #region data[18]

            ScannerFunctionDictionary[ScanFunction.TwoMillionLoad] = IsSupport(data[18], 0);
            #endregion

            #region data[19]

            ScannerFunctionDictionary[ScanFunction.IsVoltageDetection] = IsSupport(data[19], 4);
            #endregion
            #region data[18]

            // Byte 18 also supplies TwoMillionLoad (bit 0) and ScanSolidCmdRepair (bit 2). Bytes
            // 20 to 63 are never read, although the length check requires them.
            ScannerFunctionDictionary[ScanFunction.IsTBS6330] = IsSupport(data[18], 3);
            #endregion
            return true;
        }

        /// <summary>
        /// Builds a new dictionary rather than clearing the old one, so a dictionary a caller
        /// already holds keeps its contents.
        /// </summary>
        private void IntialScannerFunctionInfoDic()
        {
            _scannerFunctionDictionary = new Dictionary<ScanFunction, bool>();
            // Enum.GetValues yields an aliased value once for each of its names;
            // IsSupport18BitGammaV2, for instance, comes back three times.
            foreach (ScanFunction function in Enum.GetValues(typeof(ScanFunction)))
            {
                // Add would throw on the repeated value, so a repeat just resets the existing
                // shared key to false.
                if (_scannerFunctionDictionary.ContainsKey(function))
                {
                    _scannerFunctionDictionary[function] = false;
                }
                else
                {
                    _scannerFunctionDictionary.Add(function, false);
                }
            }
        }

        /// <summary>
        /// Tests one bit, with 0 as the least significant bit. For example, data 0x10 with index 4
        /// gives true. An index above 7 gives false instead of shifting the bit out.
        /// </summary>
        private bool IsSupport(byte data, byte functionIndex)
        {
            if (functionIndex < 0 || functionIndex > 7)
            {
                return false;
            }
            if (((data >> functionIndex) & 0x01) == 1)
            {
                return true;
            }
            return false;
        }
    }
}
