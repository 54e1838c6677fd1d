/*
 * Wraps SDK setter calls for LS-type chip parameters. Most public methods store the new values in
 * this object's properties, send them through SDK, then call a chain of this class's Get...Self
 * methods, and return the SDK result. Any exception is caught and turned into a return of 1; void
 * methods swallow it, and most catch blocks print the message first. Several methods derive a
 * device name from ChipType and test it against SDKRelation lists to pick extra refreshes.
 * SetPreSet9929NoRelation re-sends BankPresetStr after settings that touch column banking. Under
 * .NET Framework, the two attributes on each method let these catch blocks receive corrupted-state
 * exceptions, such as access violations raised inside native calls.
 */
using System;
using System.Linq;
using System.Text;
using System.Runtime.ExceptionServices;
using System.Security;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public partial class ChipLSExtendProperty : ChipBaseExtendPropey, ChipInterface.ILSChipParamRegistor
    {
        #region interface

        /// <summary>
        /// OE低有效时间（适用于芯片9909/9801-1/9102/9001/1814/1222-B/6618）
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int UpdateOELoLevel(int val)
        {
            // Stores the OE low time, sends it through SDK.SetOELoLevel, then runs a fixed
            // sequence of refreshes and returns the SDK result unchanged. An exception anywhere
            // returns 1, including one thrown in a refresh after the SDK call succeeded. OELoLevel
            // is assigned before the SDK call, so it keeps the new value even when that call
            // throws.
            try
            {
                this.OELoLevel = val;
                int returnValue = SDK.SetOELoLevel(val);

                // The lookup name is the full ChipName when ChipType is above 0xff, and otherwise
                // the part after the first underscore. For example, "A_B" gives "B", and "A_B_C"
                // also gives "B". A name with no underscore makes index [1] throw, which ends in
                // the catch below with 1 after the SDK call has already run.
                string curDeviceType = "";
                if (this.ChipType > (ChipType)0xff)
                {
                    curDeviceType = Common.ChipTypeHelper.ChipName(this.ChipType);
                }
                else
                {
                    curDeviceType = Common.ChipTypeHelper.ChipName(this.ChipType).Split('_')[1];
                }

                // GetMinPulseSelf runs only for devices listed in SDKRelation.SetOELoLevel. The
                // nine refreshes after it run for every chip type, in this order.
                if (SDKRelation.SetOELoLevel.Contains(curDeviceType))
                {
                    this.GetMinPulseSelf();
                }

                this.GetErrorSelf();
                this.GetColBankingTimeSelf();
                this.GetRowDownTimeSelf();
                this.GetColBankingWaitingTimeSelf();
                this.GetColReleaseTimeSelf();
                this.GetFixValueSelf();
                this.GetDeltaKSelf();
                this.GetBrightUtilization6619Self();
                this.GetOELoLevelSelf();

                return returnValue;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return 1;
        }

        /// <summary>
        /// RowShadow is sent through SDK.SetRowDownTime, so the property name and the SDK call
        /// differ. After the call the DeltaK refresh runs, then the bright-utilization refresh;
        /// most setters below end with this same pair in this order. An exception prints its
        /// message and returns 1.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int UpdateRowShadow(int val)
        {
            try
            {
                this.RowShadow = val;
                int returnValue = SDK.SetRowDownTime(val);
                GetDeltaKSelf();
                GetBrightUtilization6619Self();
                return returnValue;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return 1;
        }

        /// <summary>
        /// ShadowThree pairs with SDK.SetColReleaseTime, and the same DeltaK then
        /// bright-utilization refresh pair follows. When renaming either side, keep the two paired.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int UpdateShadowThree(int val)
        {
            try
            {
                this.ShadowThree = val;
                int returnValue = SDK.SetColReleaseTime(val);

                GetDeltaKSelf();
                GetBrightUtilization6619Self();

                return returnValue;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return 1;
        }

        /// <summary>
        /// ShadowZone goes to SDK.SetColBankingWaitingTime. Unlike most methods here, the catch
        /// discards the exception without printing it, so a failure shows only as the returned 1.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int UpdateShadowZone(int val)
        {
            try
            {
                this.ShadowZone = val;
                int returnValue = SDK.SetColBankingWaitingTime(val);
                GetDeltaKSelf();
                GetBrightUtilization6619Self();
                return returnValue;
            }
            catch (Exception)
            {
                return 1;
            }
        }

        /// <summary>
        /// The three values are stored and passed to SDK.SetRowBankingMode in the same order.
        /// SetBankPreset(null, 0) then runs after the SDK call, its result is not used, and the SDK
        /// result is what gets returned.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int UpdateRowEliminateMode(int valOne, int valTwo, int valThree)
        {
            try
            {
                this.RowEliminateModeOne = valOne;
                this.RowEliminateModeTwo = valTwo;
                this.RowEliminateModeThree = valThree;

                int returnValue = SDK.SetRowBankingMode(valOne, valTwo, valThree);
                this.SetBankPreset(null, 0);
                return returnValue;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return 1;
        }

        /// <summary>
        /// Follows the same pattern as UpdateRowEliminateMode, with SDK.SetRowPullVoltage: the
        /// values are stored, sent, and then SetBankPreset(null, 0) runs.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int UpdateRowDownVoltagePoint(int valOne, int valTwo, int valThree)
        {
            try
            {
                this.RowDownVoltagePointOne = valOne;
                this.RowDownVoltagePointTwo = valTwo;
                this.RowDownVoltagePointThree = valThree;

                int returnValue = SDK.SetRowPullVoltage(valOne, valTwo, valThree);
                this.SetBankPreset(null, 0);
                return returnValue;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return 1;
        }

        /// <summary>
        /// Same pattern again, with SDK.SetRowPullVoltageCut followed by SetBankPreset(null, 0).
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int UpdateRowDownVoltageClampPoint(int valOne, int valTwo, int valThree)
        {
            try
            {
                this.RowDownVoltageClampPointOne = valOne;
                this.RowDownVoltageClampPointTwo = valTwo;
                this.RowDownVoltageClampPointThree = valThree;

                int returnValue = SDK.SetRowPullVoltageCut(valOne, valTwo, valThree);
                this.SetBankPreset(null, 0);
                return returnValue;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return 1;
        }

        /// <summary>
        /// Runs three refreshes in order: OE low, OE high, then minimum pulse. There is no
        /// try/catch here, so unlike the setters, any exception from these calls reaches the
        /// caller.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public void GetMinParam()
        {
            this.GetOELoLevelSelf();
            this.GetOEHiLevelSelf();
            this.GetMinPulseSelf();
        }

        /// <summary>
        /// Stores the selected index, then runs thirteen refreshes. returnValue starts at 0 and
        /// nothing changes it, so the method returns 0 on success and 1 only when an exception is
        /// caught. CurFlashIndex is assigned before any refresh runs.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int SetCurFlashIndex(int curSelectIndex)
        {
            try
            {
                int returnValue = 0;

                if (returnValue != 0)
                {
                    return returnValue;
                }
                this.CurFlashIndex = curSelectIndex;

                this.GetClockPhase6619Self();
                this.GetOELoLevelSelf();
                this.GetOEHiLevelSelf();
                this.GetErrorSelf();
                this.GetCurrent6619Self();
                this.GetRowPhaseSelf();
                this.GetRowDownTimeSelf();
                this.GetColBankingTimeSelf();
                this.GetColBankingWaitingTimeSelf();
                this.GetErrorBegin9929Self();
                this.GetDeltaKSelf();
                this.GetBrightUtilization6619Self();
                this.GetMinPulseSelf();
                return returnValue;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return 1;
        }

        /// <summary>
        /// The RGB values are stored and sent to SDK.SetFirstLine9929. GetGammaParam runs only for
        /// devices in SDKRelation.SetFirstLine9929, using the same name rule as UpdateOELoLevel,
        /// while the DeltaK and bright-utilization refreshes run for every chip.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int UpdateFirstLine(int valR, int valG, int valB)
        {
            try
            {
                this.FirstLineRed = valR;
                this.FirstLineGreen = valG;
                this.FirstLineBlue = valB;

                int returnValue = SDK.SetFirstLine9929(valR, valG, valB);

                string curDeviceType = "";
                if (this.ChipType > (ChipType)0xff)
                {
                    curDeviceType = Common.ChipTypeHelper.ChipName(this.ChipType);
                }
                else
                {
                    curDeviceType = Common.ChipTypeHelper.ChipName(this.ChipType).Split('_')[1];
                }

                if (SDKRelation.SetFirstLine9929.Contains(curDeviceType))
                {
                    this.GetGammaParam();
                }

                GetDeltaKSelf();
                GetBrightUtilization6619Self();

                return returnValue;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return 1;
        }

        /// <summary>
        /// Stores the low-gray first-line values and returns the SDK.SetLowFirstLine result
        /// directly, with no refresh afterwards.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int UpdateLowGrayFirstLine(int valR, int valG, int valB)
        {
            try
            {
                this.RedLowGrayFirstLine = valR;
                this.GreenLowGrayFirstLine = valG;
                this.BlueLowGrayFirstLine = valB;

                return SDK.SetLowFirstLine(valR, valG, valB);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return 1;
        }

        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int UpdateNoColUpVoltate(int valR, int valG, int valB)
        {
            try
            {
                // The first argument to SDK.Set9936BSVBL is fixed at 1. Only the three colour
                // values come from the caller, and they are also kept in the NoColUpVoltate
                // properties.
                int index = 1;

                this.NoColUpVoltateR = valR;
                this.NoColUpVoltateG = valG;
                this.NoColUpVoltateB = valB;

                return SDK.Set9936BSVBL(index, valR, valG, valB);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return 1;
        }

        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int UpdateRowOEPara(int valR, int valG, int valB)
        {
            try
            {
                // LineNoiseCheck becomes true only when valR is 1. Any other value, such as 2,
                // stores false, yet the raw 2 is still passed to SDK.SetRowOEPara. Afterwards only
                // DeltaK is refreshed, not bright utilization.
                this.LineNoiseCheck = valR == 1 ? true : false;
                this.LineNoiseNum = valG;
                this.LineNoiseLab = valB;

                int returnValue = SDK.SetRowOEPara(valR, valG, valB);
                GetDeltaKSelf();
                return returnValue;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return 1;
        }

        /// <summary>
        /// The order is: SDK.SetMCup, then the column banking time refresh, then
        /// SetPreSet9929NoRelation re-sends the bank preset, then the DeltaK and bright-utilization
        /// refreshes. The preset is sent only after the banking time refresh has run.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int UpdateColEliminateUpPoint(int valOne, int valTwo, int valThree)
        {
            try
            {
                this.ColEliminateUpPointOne = valOne;
                this.ColEliminateUpPointTwo = valTwo;
                this.ColEliminateUpPointThree = valThree;

                int returnValue = SDK.SetMCup(valOne, valTwo, valThree);
                GetColBankingTimeSelf();

                SetPreSet9929NoRelation();

                GetDeltaKSelf();
                GetBrightUtilization6619Self();
                return returnValue;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return 1;
        }

        /// <summary>
        /// Values go to SDK.SetBlSel. The preset is re-sent before the DeltaK and
        /// bright-utilization refreshes, but there is no banking-time refresh, unlike
        /// UpdateColEliminateUpPoint.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int UpdateColUpVoltage(int valOne, int valTwo, int valThree)
        {
            try
            {
                this.ColUpVoltageOne = valOne;
                this.ColUpVoltageTwo = valTwo;
                this.ColUpVoltageThree = valThree;

                int returnValue = SDK.SetBlSel(valOne, valTwo, valThree);
                SetPreSet9929NoRelation();

                GetDeltaKSelf();
                GetBrightUtilization6619Self();
                return returnValue;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return 1;
        }

        /// <summary>
        /// GammaStartValue is sent through SDK.SetGammaStart6619, and only the contrast refresh
        /// follows.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int UpdateGammaStartValue(int val)
        {
            try
            {
                this.GammaStartValue = val;
                int returnValue = SDK.SetGammaStart6619(val);
                GetContrastness6619Self();
                return returnValue;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return 1;
        }

        /// <summary>
        /// The step value is stored in GammaShift and passed to SDK.SetGammaStep6619 with no
        /// refresh.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int UpdateGammaLengthValue(int val)
        {
            try
            {
                this.GammaShift = val;
                return SDK.SetGammaStep6619(val);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return 1;
        }

        /// <summary>
        /// The float is stored and passed as is. No range is checked here and no refresh follows.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int UpdateGammaPara(float val)
        {
            try
            {
                this.GammaValue = val;
                return SDK.SetGammaPara(val);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return 1;
        }

        /// <summary>
        /// Sends a single brightness value through SDK.SetBrightBF and returns its result.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int UpdateMaxBright(int val)
        {
            try
            {
                this.MaxBrightness = val;
                return SDK.SetBrightBF(val);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return 1;
        }

        /// <summary>
        /// Only the red value is kept, in MaxBrightness. Green and blue reach SDK.SetBrightBFNew
        /// but are not stored by this method, and GetGammaMax6619Self runs afterwards.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int UpdateMaxBrightNew(int valR, int valG, int valB)
        {
            try
            {
                this.MaxBrightness = valR;

                int returnValue = SDK.SetBrightBFNew(valR, valG, valB);
                GetGammaMax6619Self();
                return returnValue;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return 1;
        }

        /// <summary>
        /// The per-colour currents are stored and sent through SDK.SetCurrent6619. No refresh
        /// follows, unlike SetCurFlashIndex, which reads the current back.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int UpdateCurrent(int valR, int valG, int valB)
        {
            try
            {
                this.CurrentRed = valR;
                this.CurrentGreen = valG;
                this.CurrentBlue = valB;

                int returnValue = SDK.SetCurrent6619(valR, valG, valB);
                return returnValue;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return 1;
        }

        /// <summary>
        /// Pre-current values are kept in the *PresentGain properties and sent through
        /// SDK.SetPreCurrent.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int UpdatePreCurrent(int valR, int valG, int valB)
        {
            try
            {
                this.RedPresentGain = valR;
                this.GreenPresentGain = valG;
                this.BluePresentGain = valB;

                return SDK.SetPreCurrent(valR, valG, valB);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return 1;
        }

        /// <summary>
        /// RowJiangPing is sent through SDK.SetRowJiangPing, followed by the DeltaK and
        /// bright-utilization refresh pair.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int UpdateRowJiangPing(int val)
        {
            try
            {
                this.RowJiangPing = val;
                int returnValue = SDK.SetRowJiangPing(val);
                GetDeltaKSelf();
                GetBrightUtilization6619Self();
                return returnValue;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return 1;
        }

        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int UpdateRowOEDelay(int val)
        {
            // The value is stored in LineOutPutDalay and sent through SDK.SetRowOEDelay, with no
            // refresh.
            try
            {
                this.LineOutPutDalay = val;
                return SDK.SetRowOEDelay(val);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return 1;
        }

        /// <summary>
        /// 行占空比
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int UpdateLineDutyRation(int val)
        {
            // LineDutyCycle is sent through SDK.SetRowDutyRation, with no refresh.
            try
            {
                this.LineDutyCycle = val;
                return SDK.SetRowDutyRation(val);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return 1;
        }

        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int UpdateLineClockPhase(int val)
        {
            // LineClockPhase is sent through SDK.SetRowPhase, with no refresh.
            try
            {
                this.LineClockPhase = val;
                int returnValue = SDK.SetRowPhase(val);
                return returnValue;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return 1;
        }

        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int UpdateRowMergeMode(int val)
        {
            // RowMergeMode is sent through SDK.SetRowMode, with no refresh.
            try
            {
                this.RowMergeMode = val;
                return SDK.SetRowMode(val);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return 1;
        }

        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int UpdateStartScan(int valOne, int valTwo, int valThree, int valFour)
        {
            // All four values are stored and passed to SDK.SetStartScan in the same order, and the
            // SDK result is returned.
            try
            {
                this.StartScanOne = valOne;
                this.StartScanTwo = valTwo;
                this.StartScanThree = valThree;
                this.StartScanFour = valFour;
                return SDK.SetStartScan(valOne, valTwo, valThree, valFour);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return 1;
        }

        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int UpdateStartColor(int valOne, int valTwo, int valThree, int valFour)
        {
            // Same four-value pattern, through SDK.SetStartColor. UpdataSetRGBSeq later refreshes
            // these values through GetStartColorSelf.
            try
            {
                this.StartColorOne = valOne;
                this.StartColorTwo = valTwo;
                this.StartColorThree = valThree;
                this.StartColorFour = valFour;
                return SDK.SetStartColor(valOne, valTwo, valThree, valFour);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return 1;
        }

        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int UpdateModePinControl(int valOne, int valTwo, int valThree)
        {
            // The three mode-pin values are stored and sent through SDK.SetMPad.
            try
            {
                this.ModePinControlOne = valOne;
                this.ModePinControlTwo = valTwo;
                this.ModePinControlThree = valThree;
                return SDK.SetMPad(valOne, valTwo, valThree);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return 1;
        }

        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int UpdateCurrentThresholdVoltate(int valOne, int valTwo, int valThree)
        {
            // Values go to SDK.SetSelVds, then the preset is re-sent, then the DeltaK and
            // bright-utilization refreshes run, in the same order as UpdateColUpVoltage.
            try
            {
                this.CurrentThresholdVoltateOne = valOne;
                this.CurrentThresholdVoltateTwo = valTwo;
                this.CurrentThresholdVoltateThree = valThree;

                int returnValue = SDK.SetSelVds(valOne, valTwo, valThree);
                SetPreSet9929NoRelation();

                GetDeltaKSelf();
                GetBrightUtilization6619Self();
                return returnValue;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return 1;
        }

        /// <summary>
        /// Re-sends BankPresetStr through SDK.SetPreSet9929, but only for devices listed in
        /// SDKRelation.SetColBlankingStatus6619; for any other device it does nothing. The
        /// device-name lookup sits outside the inner try, so a name without an underscore
        /// propagates to the caller's catch. Errors from encoding or the SDK call are printed and
        /// swallowed here, so callers still run their later refreshes.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        private unsafe void SetPreSet9929NoRelation()
        {
            string curDeviceType = "";
            if (this.ChipType > (ChipType)0xff)
            {
                curDeviceType = Common.ChipTypeHelper.ChipName(this.ChipType);
            }
            else
            {
                curDeviceType = Common.ChipTypeHelper.ChipName(this.ChipType).Split('_')[1];
            }

            if (SDKRelation.SetColBlankingStatus6619.Contains(curDeviceType))
            {
                try
                {
                    // A null or empty preset is sent as a null pointer with 0. Pinning an empty
                    // array instead would fail at displayData[0].
                    if (string.IsNullOrEmpty(this.BankPresetStr))
                    {
                        SDK.SetPreSet9929(null, 0);
                    }
                    else
                    {
                        // The text is encoded to GB2312 and decoded back, so characters GB2312
                        // cannot represent are mapped by the encoding's fallback before they reach
                        // the SDK. GetEncoding throws if the runtime offers no GB2312 encoding,
                        // and that lands in the catch below.
                        byte[] data = Encoding.GetEncoding("gb2312").GetBytes(BankPresetStr);
                        char[] displayData = Encoding.GetEncoding("gb2312").GetChars(data);
                        // fixed pins the array so the garbage collector cannot move it while
                        // SDK.SetPreSet9929 uses the pointer. The pointer is valid only inside
                        // this block. The array is not empty here because the string was checked
                        // to be non-empty above.
                        fixed (char* pbszString = &displayData[0])
                        {
                            SDK.SetPreSet9929(pbszString, 0);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
            }
        }

        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int UpdateColUpDrive(int valOne, int valTwo, int valThree)
        {
            // The column drive values are stored and sent through SDK.SetIges, with no refresh.
            try
            {
                this.ColUpDriveOne = valOne;
                this.ColUpDriveTwo = valTwo;
                this.ColUpDriveThree = valThree;
                return SDK.SetIges(valOne, valTwo, valThree);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return 1;
        }

        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int UpdateLineCharge(int val)
        {
            // LineCharge is sent through SDK.SetColBankingTime. As in UpdateShadowZone, the catch
            // returns 1 without printing anything.
            try
            {
                this.LineCharge = val;
                int returnValue = SDK.SetColBankingTime(val);
                GetDeltaKSelf();
                GetBrightUtilization6619Self();
                return returnValue;
            }
            catch (Exception)
            {
                return 1;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int UpdateIsRowSwitch(int val)
        {
            // The stored property is what gets passed to the SDK. The refresh order is: column
            // banking time, MCup, BlSel, preset re-send, then DeltaK and bright utilization, so
            // the preset goes out after the MCup and BlSel refreshes.
            try
            {
                this.SelectRowSwitch = val;
                int returnValue = SDK.SetColBlankingStatus6619(this.SelectRowSwitch);

                GetColBankingTimeSelf();
                GetMCupSelf();
                GetBlSelSelf();
                SetPreSet9929NoRelation();
                GetDeltaKSelf();
                GetBrightUtilization6619Self();
                return returnValue;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return 1;
        }

        /// <summary>
        /// 9929h行消隐参数设置
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int UpdateIsRowSwitchNew(int valR, int valG, int valB)
        {
            // SelectRowSwitch keeps the first value, and green and blue go to their own
            // properties. All three are sent through SDK.SetColBlankingStatusNew, followed by the
            // same chain as UpdateIsRowSwitch.
            try
            {
                this.SelectRowSwitch = valR;
                this.SelectRowSwitchG = valG;
                this.SelectRowSwitchB = valB;
                int returnValue = SDK.SetColBlankingStatusNew(this.SelectRowSwitch, this.SelectRowSwitchG, this.SelectRowSwitchB);

                GetColBankingTimeSelf();
                GetMCupSelf();
                GetBlSelSelf();
                SetPreSet9929NoRelation();
                GetDeltaKSelf();
                GetBrightUtilization6619Self();
                return returnValue;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return 1;
        }

        /// <summary>
        /// 3.19
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public void SetNewPcbVersion(bool isNewPcbVerssion)
        {
            // The property is set before the SDK call; true is sent as 1 and false as 0. The SDK
            // result is ignored and the method returns nothing, so a failure is visible only on
            // the console.
            try
            {
                this.IsNewPcbVersion = isNewPcbVerssion;
                int num = 0;
                if (isNewPcbVerssion)
                {
                    num = 1;
                }
                else
                {
                    num = 0;
                }
                SDK.SetPCBVersion(num);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// 3.20
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int Update32Port(int val)
        {
            // Select32Port is assigned first, and that property is then passed to SDK.Set32Port.
            try
            {
                this.Select32Port = val;

                return SDK.Set32Port(this.Select32Port);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return 1;
        }

        /// <summary>
        /// 3.21
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int UpdateSet16to16Mode(bool val)
        {
            // true becomes 1 and false becomes 0. The number is stored in PassThroughMode before
            // SDK.Set16to16Mode runs, and the SDK result is returned.
            try
            {
                int num = 0;
                if (val)
                {
                    num = 1;
                }
                else
                {
                    num = 0;
                }
                this.PassThroughMode = num;
                int flag = SDK.Set16to16Mode(num);
                return flag;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return 1;
        }

        /// <summary>
        /// 3.11.
        /// </summary>
        /// <param name="mode">mode=1</param>
        /// <param name="flag">(0红模式，1为绿模式，3为蓝模式)</param>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public void UpdateSetError(int mode, int flag, double val0, double val1, double val2, double val3)
        {
            // SDK.SetError gets every argument first, and its result is ignored. The five Jump
            // values of one colour are then filled from val0 to val3, in a layout chosen by which
            // SDKRelation list holds the device. flag 0 selects red and 1 green; any other value,
            // including 3 and 2, selects blue. The method returns nothing, and exceptions are only
            // printed.
            try
            {
                SDK.SetError(mode, flag, val0, val1, val2, val3);

                string curDeviceType = "";
                if (this.ChipType > (ChipType)0xff)
                {
                    curDeviceType = Common.ChipTypeHelper.ChipName(this.ChipType);
                }
                else
                {
                    curDeviceType = Common.ChipTypeHelper.ChipName(this.ChipType).Split('_')[1];
                }

                // First layout: One and Three are 0, Two is val3, Four is val0, and Five is val2;
                // val1 is not stored. With val0=1.5, val1=2, val2=3 and val3=4 this gives 0, 4, 0,
                // 1.5, 3. A device listed in both lists takes this branch.
                if (SDKRelation.SetError1st.Contains(curDeviceType))
                {
                    if (flag == 0)
                    {
                        this.RedJumpOne = 0;
                        this.RedJumpTwo = val3;
                        this.RedJumpThree = 0;
                        this.RedJumpFour = val0;
                        this.RedJumpFive = val2;
                    }
                    else if (flag == 1)
                    {
                        this.GreenJumpOne = 0;
                        this.GreenJumpTwo = val3;
                        this.GreenJumpThree = 0;
                        this.GreenJumpFour = val0;
                        this.GreenJumpFive = val2;
                    }
                    else
                    {
                        this.BlueJumpOne = 0;
                        this.BlueJumpTwo = val3;
                        this.BlueJumpThree = 0;
                        this.BlueJumpFour = val0;
                        this.BlueJumpFive = val2;
                    }
                }
                else if (SDKRelation.SetError2nd.Contains(curDeviceType))
                {
                    // Second layout: One is val0, Two is val2, Three is val1, and Four and Five
                    // are 0; val3 is not stored. The same inputs give 1.5, 3, 2, 0, 0.
                    if (flag == 0)
                    {
                        this.RedJumpOne = val0;
                        this.RedJumpTwo = val2;
                        this.RedJumpThree = val1;
                        this.RedJumpFour = 0;
                        this.RedJumpFive = 0;
                    }
                    else if (flag == 1)
                    {
                        this.GreenJumpOne = val0;
                        this.GreenJumpTwo = val2;
                        this.GreenJumpThree = val1;
                        this.GreenJumpFour = 0;
                        this.GreenJumpFive = 0;
                    }
                    else
                    {
                        this.BlueJumpOne = val0;
                        this.BlueJumpTwo = val2;
                        this.BlueJumpThree = val1;
                        this.BlueJumpFour = 0;
                        this.BlueJumpFive = 0;
                    }
                }
                else
                {
                    // Devices in neither list: One is val0, Two is val3, Three is val1, and Four
                    // and Five are 0; val2 is not stored. The same inputs give 1.5, 4, 2, 0, 0.
                    if (flag == 0)
                    {
                        this.RedJumpOne = val0;
                        this.RedJumpTwo = val3;
                        this.RedJumpThree = val1;
                        this.RedJumpFour = 0;
                        this.RedJumpFive = 0;
                    }
                    else if (flag == 1)
                    {
                        this.GreenJumpOne = val0;
                        this.GreenJumpTwo = val3;
                        this.GreenJumpThree = val1;
                        this.GreenJumpFour = 0;
                        this.GreenJumpFive = 0;
                    }
                    else
                    {
                        this.BlueJumpOne = val0;
                        this.BlueJumpTwo = val3;
                        this.BlueJumpThree = val1;
                        this.BlueJumpFour = 0;
                        this.BlueJumpFive = 0;
                    }
                }

                // These four refreshes run after the Jump fields are set, whichever layout was
                // used.
                GetErrorSelf();
                GetGammaParam();
                GetDeltaKSelf();
                GetBrightUtilization6619Self();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int UpdataSetRGBSeq(int val)
        {
            try
            {
                // C# does not range-check an int cast to RGBSEQ, so any integer reaches
                // SDK.SetRGBSeq9929 unchanged. The start-colour refresh follows.
                this.RGBSeq = val;
                int returnValue = SDK.SetRGBSeq9929((RGBSEQ)val);
                GetStartColorSelf();
                return returnValue;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return 1;
        }

        /// <summary>
        /// 亮度补偿，推荐值：smallMode取值范围[0，0.1]；mediumMode取值范围(0.1，0.5]；brightMode取值范围(0.5，1]
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int UpdateConpensate(double val)
        {
            // The value is neither checked nor clamped against the recommended ranges; for
            // example, 0.3 falls in the medium range and is passed as is. Bright utilization and
            // gamma are refreshed afterwards, but DeltaK itself is not.
            try
            {
                this.CompensateValue = val;
                int returnValue = SDK.SetDeltaK(val);
                this.GetBrightUtilization6619Self();
                this.GetGammaParam();
                return returnValue;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return 1;
        }

        /// <summary>
        /// 设置起始刷新率——支持芯片9907H/9929H/9909H
        /// </summary>
        /// <param name="startRefresh">起始刷新率（注意：刷新率的取值支持25~450）</param>
        /// <returns>返回值：返回信息 0表示成功，1和2表示失败</returns>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int UpdateStartRefresh(int startRefresh)
        {
            try
            {
                // The SDK is called before the property is stored. If SetStartRefreshRate throws,
                // StarRefreshRate keeps its old value; if it returns 1 or 2, the new rate is
                // stored anyway. The 25 to 450 range is not checked here, and an exception returns
                // 1, the same code as an SDK failure.
                int returnValue = SDK.SetStartRefreshRate(startRefresh);

                this.StarRefreshRate = startRefresh;

                // GetGammaParam runs for every chip, ahead of the device-name lookup. MCup is
                // refreshed only for the SetSystemClock6619MCup list, and control info and the
                // parameter table are refreshed last.
                this.GetGammaParam();

                string curDeviceType = "";
                if (this.ChipType > (ChipType)0xff)
                {
                    curDeviceType = Common.ChipTypeHelper.ChipName(this.ChipType);
                }
                else
                {
                    curDeviceType = Common.ChipTypeHelper.ChipName(this.ChipType).Split('_')[1];
                }
                
                if (SDKRelation.SetSystemClock6619MCup.Contains(curDeviceType))
                    this.GetMCupSelf();

                this.GetDeltaKSelf();
                this.GetBrightUtilization6619Self();
                this.GetControlInforSelf();
                this.GetParaTableSelf();
                return returnValue;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return 1;
        }

        /// <summary>
        /// 设置消隐位数——支持芯片9907H/9929H/9909H
        /// </summary>
        /// <param name="highNum">消隐位数范围：0~9</param>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int UpdateHighNumber(int highNum)
        {
            try
            {
                // The 0 to 9 range is not checked here, and HighNumber is stored only after
                // SDK.SetHighBitsNum returns.
                int returnValue = SDK.SetHighBitsNum(highNum);
                this.HighNumber = highNum;

                // After the bit count changes, the start-refresh list is refreshed and the stored
                // StarRefreshRate is sent again. The result of that second SDK call is ignored;
                // the method returns only the SetHighBitsNum result.
                this.GetStarRefreshRateListSelf();
                SDK.SetStartRefreshRate(this.StarRefreshRate);
                this.GetGammaParam();

                string curDeviceType = "";
                if (this.ChipType > (ChipType)0xff)
                {
                    curDeviceType = Common.ChipTypeHelper.ChipName(this.ChipType);
                }
                else
                {
                    curDeviceType = Common.ChipTypeHelper.ChipName(this.ChipType).Split('_')[1];
                }

                if (SDKRelation.SetSystemClock6619MCup.Contains(curDeviceType))
                {
                    this.GetMCupSelf();
                }

                // Devices in SDKRelation.GetOELevel also get OE high, OE low and row down time
                // refreshes. These run after the MCup check and before the DeltaK refresh.
                if (SDKRelation.GetOELevel.Contains(curDeviceType))
                {
                    this.GetOEHiLevelSelf();
                    this.GetOELoLevelSelf();
                    this.GetRowDownTimeSelf();
                }

                this.GetDeltaKSelf();
                this.GetBrightUtilization6619Self();
                this.GetControlInforSelf();
                this.GetParaTableSelf();

                return returnValue;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return 1;
        }
        #endregion
    }
}
