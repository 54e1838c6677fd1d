/*
 * Reads device parameters through the SDK's pointer-based calls and caches them in this class's
 * properties, and writes a few parameters back. Each getter hands the addresses of stack locals to
 * an SDK function and copies the results into properties. Most getters return the SDK status code,
 * or 1 after an exception that is written to the console. The setters first update the cached
 * properties, then call the matching SDK set function, then rerun a fixed series of getters so
 * that related cached values match the device again. Many later reads therefore depend on the
 * properties that the preceding calls in the same sequence wrote.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Security;
using System.Text;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public unsafe partial class ChipLSExtendProperty : ChipBaseExtendPropey, ChipInterface.ILSChipParamRegistor
    {
        /// <summary>
        /// On .NET Framework, HandleProcessCorruptedStateExceptions together with SecurityCritical
        /// lets the catch block in this method also receive corrupted-state exceptions, such as
        /// access violations raised inside the native call, so they are logged instead of ending
        /// the process.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int GetBrightBFNewSelf()
        {
            try
            {
                int bit_R;
                int bit_G;
                int bit_B;
                // The SDK receives the addresses of three stack locals, but only the red value is
                // kept, as MaxBrightness; the green and blue values are dropped. The status code
                // is passed straight back, and a caller cannot tell the fallback 1 after the catch
                // apart from an SDK return of 1.
                int curRecSuc = SDK.GetBrightBFNew(&bit_R, &bit_G, &bit_B);
                MaxBrightness = bit_R;
                return curRecSuc;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return 1;
        }

        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int GetGammaStep6619Self()
        {
            try
            {
                int grayShiftData;
                // GammaShift is assigned only after the call returns. If the call throws, the
                // property keeps its old value and the method returns 1.
                int curReceSuc = SDK.GetGammaStep6619(&grayShiftData);
                GammaShift = grayShiftData;
                return curReceSuc;
 
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return 1;
        }

        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int GetColBlankingStatus6619Self()
        {
            try
            {
                int blkValue;//0 0.5时  1  1时
                // SelectRowSwitch takes the raw value. GetColBlankingStatusNewSelf writes the same
                // property, so whichever of the two methods runs last decides what it holds.
                int curReceSuc = SDK.GetColBlankingStatus6619(&blkValue);
                SelectRowSwitch = blkValue;
                return curReceSuc;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return 1;
        }

        /// <summary>
        /// Unlike the methods around it, this one has no corrupted-state attributes. On .NET
        /// Framework an access violation from the native call is therefore not caught here and
        /// reaches the caller; ordinary exceptions are still logged.
        /// </summary>
        public int GetColBlankingStatusNewSelf()
        {
            try
            {
                int blkValue;//0 0.5时  1  1时
                int blkValueG;
                int blkValueB;
                int curReceSuc = SDK.GetColBlankingStatusNew(&blkValue, &blkValueG, &blkValueB);
                // The first value goes to SelectRowSwitch, the same property the 6619 variant
                // fills. The other two go to the G and B counterparts.
                SelectRowSwitch = blkValue;
                SelectRowSwitchG = blkValueG;
                SelectRowSwitchB = blkValueB;
                return curReceSuc;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return 1;
        }

        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int GetFirstLine9929Self()
        {
            try
            {
                int redVal;
                int greenVal;
                int blueVal;
                // The three per-colour values are copied into FirstLineRed, FirstLineGreen and
                // FirstLineBlue, in argument order.
                int curReceSuc = SDK.GetFirstLine9929(&redVal, &greenVal, &blueVal);
                FirstLineRed = redVal;
                FirstLineGreen = greenVal;
                FirstLineBlue = blueVal;
                return curReceSuc;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return 1;
        }
        
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public void GetParaTableSelf()
        {
            try
            {
                int bitsNum;
                int subFrameNum; //子场数
                int factor;//关联系数
                // The status of this call is not checked. BitsNum, SubFrameNum and Factor are
                // stored first and then set the size of the table read below, so they stay
                // refreshed even if the table read fails.
                SDK.GetBitsSubFrameNum(&bitsNum, &subFrameNum, &factor);
                BitsNum = bitsNum;
                SubFrameNum = subFrameNum;
                Factor = factor;
                byte[] tableData = null;
                // The table holds two bytes per bit per subframe. For example, bitsNum 4 and
                // subFrameNum 8 give 64 bytes. If either count is 0, the array is empty and
                // &tableData[0] throws. The catch then logs this, and OEData
                // keeps its previous value.
                tableData = new byte[bitsNum * subFrameNum * 2];
                unsafe//此代码块标识不安全代码
                {
                    fixed (byte* pIntArray = &tableData[0])//表示将数组固定在内存中
                    {
                        // The pinned array has to be large enough for whatever the SDK writes, and
                        // its length comes only from the two counts read above.
                        SDK.GetParaTable(pIntArray);
                    }
                }

               // OEData is replaced only after the fill completes, so any exception above leaves
               // the previous table in place.
               OEData = tableData;

            }

            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int Get32PortSelf()
        {
            try
            {
                int port32;
                // Select32Port stores the raw value with no range check.
                int curReceSuc = SDK.Get32Port(&port32);
                Select32Port = port32;
                return curReceSuc;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return 1;
        }

        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int GetControlInforSelf()
        {
            try
            {
                int positiveScanOne;
                int positiveScanTwo;
                int negetiveScan;
                int scanError;
                // PositiveScan holds the sum of the two positive-scan values, so 3 and 4 give 7.
                // scanError is read but not stored anywhere.
                int curReceSuc = SDK.GetControlInfor(&positiveScanOne, &positiveScanTwo, &negetiveScan, &scanError);
                PositiveScan = positiveScanOne + positiveScanTwo;
                NegetiveScan = negetiveScan;
                return curReceSuc;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return 1;
        }

        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int GetHighFrequenceStatusSelf()
        {
            try
            {
                int highFrequenceStatus;
                int curReceSuc = SDK.GetHighFrequenceStatus(&highFrequenceStatus);
                // The raw status value is cached as is. This getter is also one of the rereads
                // that SetBankPreset runs after switching presets.
                HighFrequenceStatus = highFrequenceStatus;
                return curReceSuc;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return 1;
        }

        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int GetBlSelSelf()
        {
            try
            {
                int colUpVoltageOne;
                int colUpVoltageTwo;
                int colUpVoltageThree;
                // The three values go to ColUpVoltageOne, Two and Three in argument order. This
                // reread also runs after a bank preset change and after a leakage index change.
                int curReceSuc = SDK.GetBlSel(&colUpVoltageOne, &colUpVoltageTwo, &colUpVoltageThree);
                ColUpVoltageOne = colUpVoltageOne;
                ColUpVoltageTwo = colUpVoltageTwo;
                ColUpVoltageThree = colUpVoltageThree;
                return curReceSuc;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return 1;
        }

        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int GetSelVdsSelf()
        {
            try
            {
                int currentThresholdVoltateOne;
                int currentThresholdVoltateTwo;
                int currentThresholdVoltateThree;
                // The three threshold values are stored in argument order into the
                // CurrentThresholdVoltate properties.
                int curReceSuc = SDK.GetSelVds(&currentThresholdVoltateOne, &currentThresholdVoltateTwo, &currentThresholdVoltateThree);
                CurrentThresholdVoltateOne = currentThresholdVoltateOne;
                CurrentThresholdVoltateTwo = currentThresholdVoltateTwo;
                CurrentThresholdVoltateThree = currentThresholdVoltateThree;
                return curReceSuc;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return 1;
        }

        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int GetIgesSelf()
        {
            try
            {
                int igesVal1;
                int igesVal2;
                int igesVal3;
                // The values from GetIges are stored in the ColUpDrive properties, not in
                // properties named after the call.
                int curReceSuc = SDK.GetIges(&igesVal1, &igesVal2, &igesVal3);
                ColUpDriveOne = igesVal1;
                ColUpDriveTwo = igesVal2;
                ColUpDriveThree = igesVal3;
                return curReceSuc;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return 1;
        }

        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int GetMPadSelf()
        {
            try
            {
                int modePinControlOne;
                int modePinControlTwo;
                int modePinControlThree;
                // The three mode pin values are copied in argument order into ModePinControlOne,
                // Two and Three.
                int curReceSuc = SDK.GetMPad(&modePinControlOne, &modePinControlTwo, &modePinControlThree);
                ModePinControlOne = modePinControlOne;
                ModePinControlTwo = modePinControlTwo;
                ModePinControlThree = modePinControlThree;
                return curReceSuc;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return 1;
        }

        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int GetRGBSeq9929Self()
        {
            try
            {
                // The value is read as the RGBSEQ type and cast to int, so RGBSeq holds its
                // numeric value.
                RGBSEQ rgbSeq;
                int curReceSuc = SDK.GetRGBSeq9929(&rgbSeq);
                RGBSeq = (int)rgbSeq;
                return curReceSuc;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return 1;
        }

        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int GetRowPullVoltageSelf()
        {
            try
            {
                int rowDownVoltagePointOne;
                int rowDownVoltagePointTwo;
                int rowDownVoltagePointThree;
                // The three row-down voltage points go to the RowDownVoltagePoint properties. The
                // Cut variant below fills a separate set.
                int curReceSuc = SDK.GetRowPullVoltage(&rowDownVoltagePointOne, &rowDownVoltagePointTwo, &rowDownVoltagePointThree);
                RowDownVoltagePointOne = rowDownVoltagePointOne;
                RowDownVoltagePointTwo = rowDownVoltagePointTwo;
                RowDownVoltagePointThree = rowDownVoltagePointThree;
                return curReceSuc;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return 1;
        }

        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int GetRowPullVoltageCutSelf()
        {
            try
            {
                int rowDownVoltagePointOne;
                int rowDownVoltagePointTwo;
                int rowDownVoltagePointThree;
                // This method has the same shape as GetRowPullVoltageSelf, but its results go into
                // the clamp-point properties, so the two methods never overwrite each other.
                int curReceSuc = SDK.GetRowPullVoltageCut(&rowDownVoltagePointOne, &rowDownVoltagePointTwo, &rowDownVoltagePointThree);
                RowDownVoltageClampPointOne = rowDownVoltagePointOne;
                RowDownVoltageClampPointTwo = rowDownVoltagePointTwo;
                RowDownVoltageClampPointThree = rowDownVoltagePointThree;
                return curReceSuc;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return 1;
        }

        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int GetStartColorSelf()
        {
            try
            {
                int greenFirstTime;
                int blueFirstTime;
                int redFirstTime;
                int val;
                // The values come back in green, blue, red order. StartColorOne therefore holds
                // green, StartColorTwo blue and StartColorThree red, and the fourth value goes to
                // StartColorFour.
                int curReceSuc = SDK.GetStartColor(&greenFirstTime, &blueFirstTime, &redFirstTime, &val);
                StartColorOne = greenFirstTime;
                StartColorTwo = blueFirstTime;
                StartColorThree = redFirstTime;
                StartColorFour = val;
                return curReceSuc;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return 1;
        }

        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int Get9739ModeSelf()
        {
            try
            {
                int mode;
                // Mode9739 takes the raw mode value without any mapping.
                int curReceSuc = SDK.Get9739Mode(&mode);
                Mode9739 = mode;
                return curReceSuc;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return 1;
        }

        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int GetRowModeSelf()
        {
            try
            {
                int mode;
                // The row mode read here is cached as RowMergeMode.
                int curReceSuc = SDK.GetRowMode(&mode);
                RowMergeMode = mode;
                return curReceSuc;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return 1;
        }

        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public void GetDutyRationSelf()
        {
            try
            {
                // The list is emptied first so that repeated calls don't pile up entries. If
                // DutyRationList is null, the Clear is skipped and the Add below throws; the catch
                // logs it and DutyRation stays unchanged.
                if (DutyRationList != null && DutyRationList.Count > 0)
                {
                    DutyRationList.Clear();
                }

                int dutyRationVal;
               
                // Exactly seven doubles are reserved, and all seven are appended to the list in
                // order after the call.
                double[] dvalue = new double[7];
                unsafe//此代码块标识不安全代码
                {
                    fixed (double* pIntArray = &dvalue[0])//表示将数组固定在内存中
                    {
                        SDK.GetDutyRation(pIntArray, &dutyRationVal);
                    }
                }
                for (int i = 0; i < 7; i++)
                {
                    DutyRationList.Add(dvalue[i]);
                }
                // The duty value just read is sent back through SetDutyRation before it is cached
                // in DutyRation, and the status of that write is ignored.
                SDK.SetDutyRation(dutyRationVal);
                DutyRation = dutyRationVal;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int GetRowPhaseSelf()
        {
            try
            {
                int lineClockPhase;
                // LineClockPhase takes the raw phase value, and the SDK status is returned.
                int curReceSuc = SDK.GetRowPhase(&lineClockPhase);
                LineClockPhase = lineClockPhase;
                return curReceSuc;

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return 1;
        }

        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int GetRowJiangPingSelf()
        {
            try
            {
                int rowJiangPing;
                // RowJiangPing stores the value unchanged.
                int curReceSuc = SDK.GetRowJiangPing(&rowJiangPing);
                RowJiangPing = rowJiangPing;
                return curReceSuc;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return 1;
        }

        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public void SetBankPreset(string bankPreset, int val)
        {
            try
            {
                // A null or empty name sends a null pointer and 0, ignoring val. BankPreset below
                // still records val, and BankPresetStr records the null or empty input.
                if (string.IsNullOrEmpty(bankPreset))
                {
                    SDK.SetPreSet9929(null, 0);
                }
                else
                {
                    // The text is encoded to gb2312 bytes and decoded back into chars. Characters
                    // that gb2312 cannot represent are replaced during this round trip, before the
                    // chars are pinned and passed on.
                    Encoding ascii = Encoding.GetEncoding("gb2312");
                    byte[] encodedBytes;
                    encodedBytes = ascii.GetBytes(bankPreset);
                    Char[] asciiChars = new Char[ascii.GetCharCount(encodedBytes, 0,
                                                                encodedBytes.Length)];
                    ascii.GetChars(encodedBytes, 0, encodedBytes.Length, asciiChars, 0);
                    unsafe //此代码块标识不安全代码
                    {
                        fixed (char* pIntArray = &asciiChars[0])//表示将数组固定在内存中
                        {
                            // Only the pinned pointer and val are passed; the char count is not
                            // sent.
                            SDK.SetPreSet9929(pIntArray, val);
                        }
                    }
                }
                // The cached preset is updated before thirteen getters reread device parameters.
                // The getters defined in this file catch and log their own exceptions, so a
                // failure in one of them does not skip the rest.
                BankPreset = val;
                BankPresetStr = bankPreset;
                GetMCupSelf();
                GetBlSelSelf();
                GetSelVdsSelf();
                GetIgesSelf();
                GetHighFrequenceStatusSelf();
                GetRowBankingModeSelf();
                GetRowPullVoltageSelf();
                GetRowPullVoltageCutSelf();
                GetStartColorSelf();
                GetStartScanSelf();
                GetColBlankingStatus6619Self();
                GetColBankingTimeSelf();
                GetRowDownTimeSelf();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int GetRowOEDelaySelf()
        {
            try
            {
                int lineOutPutDalay;
                // LineOutPutDalay takes the delay value read back.
                int curReceSuc = SDK.GetRowOEDelay(&lineOutPutDalay);
                LineOutPutDalay = lineOutPutDalay;
                return curReceSuc;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return 1;
        }

        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int Get9930SetValueSelf()
        {
            try
            {
                int shadowZeroVal0;
                int shadowZeroVal1;
                int shadowZeroVal2;
                // The three values are copied in order into ShadowZeroVal0, 1 and 2.
                int curReceSuc = SDK.Get9930SetValue(&shadowZeroVal0, &shadowZeroVal1, &shadowZeroVal2);
                ShadowZeroVal0 = shadowZeroVal0;
                ShadowZeroVal1 = shadowZeroVal1;
                ShadowZeroVal2 = shadowZeroVal2;
                return curReceSuc;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return 1;
        }

        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int GetPCBVersionSelf()
        {
            try
            {
                int pcbData;
                int curReceSuc = SDK.GetPCBVersion(&pcbData);
                // Convert.ToBoolean maps any non-zero value to true and 0 to false.
                IsNewPcbVersion = Convert.ToBoolean(pcbData);
                return curReceSuc;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return 1;
        }

        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int GetCustomGammaFlagSelf()
        {
            try
            {
                int customData;
                int curReceSuc = SDK.GetCustomGammaFlag(&customData);
                // Likewise, any non-zero flag sets CustomGammaFlag to true.
                CustomGammaFlag = Convert.ToBoolean(customData);
                return curReceSuc;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return 1;
        }

        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int GetIPVersionSelf()
        {
            try
            {
                int ipVersionData;
                int curReceSuc = SDK.GetIPVersion(&ipVersionData);
                // IPVersion stores the raw integer, and no decoding is applied.
                IPVersion = ipVersionData;
                return curReceSuc;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return 1;
        }

        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public bool GetRowReverseFlagSelf()
        {
            try
            {
                int checkStatus = 0;
                // The SDK return code is ignored. Only a positive flag counts as true, so 0,
                // negative values and any caught exception all give false.
                SDK.GetRowReverseFlag(&checkStatus);
                if (checkStatus > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return false;
        }

        /// <summary>
        /// This method runs three refreshes in a fixed order and returns nothing.
        /// UpdateOpenDetectionNew calls it for two chip names.
        /// </summary>
        public void GetThreePara()
        {
            GetRefreshRateList6619Self();
            GetHighNumberListSelf();
            GetStarRefreshRateListSelf();
        }

        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public void GetLowPowerSelf()
        {
            try
            {
                int isLowPowerStatus;
                SDK.GetLowPower(&isLowPowerStatus);
                // Only a positive status sets IsLowPower; 0 or a negative value clears it.
                IsLowPower = (isLowPowerStatus > 0);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public void GetResistanceSelf()
        {
            try
            {
                int redRval;
                int greenGval;
                int blueBval;
                // The status is not checked. The three resistances are cached in red, green, blue
                // order, the same order UpdateResistance writes them.
                SDK.GetResistance(&redRval, &greenGval, &blueBval);
                RedResistance = redRval;
                GreenResistance = greenGval;
                BlueResistance = blueBval;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public void GetLowFirstLineSelf()
        {
            try
            {
                int redRval;
                int greenGval;
                int blueBval;
                SDK.GetLowFirstLine(&redRval, &greenGval, &blueBval);
                // The low-gray first-line values are stored per colour and kept separate from the
                // FirstLine properties.
                RedLowGrayFirstLine = redRval;
                GreenLowGrayFirstLine = greenGval;
                BlueLowGrayFirstLine = blueBval;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public void Get9936BSVBLSelf()
        {
            try
            {
                // isUpdate starts at 1 and its address is passed along with the three outputs. Its
                // value after the call is not used.
                int isUpdate = 1;
                int blsel_R;
                int blsel_G;
                int blsel_B;
                SDK.Get9936BSVBL(&isUpdate, &blsel_R, &blsel_G, &blsel_B);
                NoColUpVoltateR = blsel_R;
                NoColUpVoltateG = blsel_G;
                NoColUpVoltateB = blsel_B;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public void GetRowOEParaSelf()
        {
            try
            {
                int checkBox;
                int CollectSpeed;
                int CountSelect;
                SDK.GetRowOEPara(&checkBox, &CollectSpeed, &CountSelect);
                // Only exactly 1 turns LineNoiseCheck on; 2 or any other value leaves it false.
                LineNoiseCheck = (checkBox == 1);
                LineNoiseNum = CollectSpeed;
                LineNoiseLab = CountSelect;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public void Get3DParaSelf()
        {
            try
            {
                int value3D;
                int value3DMax;
                SDK.Get3DPara(&value3D, &value3DMax);
                // Both the current 3D value and its maximum are cached. Get3DValue below refreshes
                // only the maximum.
                Value3D = value3D;
                Value3DMax = value3DMax;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public void GetGrayIndexSelf()
        {
            try
            {
                // The outputs start at 0, so a property gets 0 wherever the call leaves its local
                // unchanged.
                int grayIndex = 0;
                int grayTotal = 0;
                SDK.GetGrayIndex(&grayIndex, &grayTotal);
                CurGrayIndex = grayIndex;
                CurGrayTotal = grayTotal;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public void GetLeakageIndexSelf()
        {
            try
            {
                int leakageIndex = 0;
                int leakageTotal = 0;
                SDK.GetLeakageIndex(&leakageIndex, &leakageTotal);
                // The index/total pair follows the same pattern as the gray index and also starts
                // at 0.
                CurLeakageIndex = leakageIndex;
                CurLeakageTotal = leakageTotal;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public void GetFlashIndexSelf()
        {
            try
            {
                int grayIndex = 0;
                int flashTotal = 0;
                SDK.GetFlashIndex(&grayIndex, &flashTotal);
                // The local named grayIndex here carries the flash index into CurFlashIndex.
                CurFlashIndex = grayIndex;
                CurFlashTotal = flashTotal;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public void FunGetBankPresetSelf()
        {
            try
            {
                // A null list is created and a non-empty one is cleared, so the list is rebuilt
                // from scratch on every call.
                if (BankPresetList == null)
                    BankPresetList = new System.Collections.Generic.List<string>();
                if (BankPresetList.Count != 0)
                {
                    BankPresetList.Clear();
                }
                int listLen = 0;
                // The buffer holds 1025 chars, but 1024 is passed as the limit, which leaves one
                // char spare.
                char[] typeList = new char[1025];
                unsafe //此代码块标识不安全代码
                {
                    fixed (char* pIntArray = &typeList[0])//表示将数组固定在内存中
                    {
                        SDK.GetPreSetList9929(pIntArray, 1024, &listLen);
                    }
                }
                // "other" is always the first entry, ahead of every name that comes from the SDK.
                BankPresetList.Add("other");
                // The char buffer is turned back into bytes in UTF-16 little-endian order, and the
                // first listLen bytes are decoded as UTF-8. listLen therefore counts bytes, not
                // chars. A listLen above 2050 makes Array.Copy throw, which the catch logs.
                byte[] bt = Encoding.Unicode.GetBytes(typeList);

                byte[] bt2 = new byte[listLen];
                System.Array.Copy(bt, 0, bt2, 0, listLen);
                string strList = Encoding.UTF8.GetString(bt2);
                // Names are separated by '$' and empty pieces are skipped. For example, "A$B$"
                // yields A and B, so the final list is other, A, B.
                string[] typeListArray = strList.Split('$');
                foreach (string str in typeListArray)
                {
                    if (str != null && str != "")
                    {
                        BankPresetList.Add(str);
                    }
                }
                int bank;
                // The current preset index is read only after the list is built, and BankPresetStr
                // is not updated here.
                SDK.GetPreSet9929(&bank);
                BankPreset = bank;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public void GetBackModeSelf()
        {

            try
            {
                int mode;
                // BackMode takes the raw mode value.
                SDK.GetBackMode(&mode);
                BackMode = mode;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int UpdateResistance(int rval, int gval, int bval)
        {
            try
            {
                // The cached resistances change before the SDK call, so they hold the new values
                // even if the call fails or throws.
                RedResistance = rval;
                GreenResistance = gval;
                BlueResistance = bval;
                int curSetSuc = SDK.SetResistance(rval, gval, bval);
                return curSetSuc;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return 1;
        }

        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int UpdateTotalLine(int val)
        {
            try
            {
                TotalNumber = val;
                // TotalNumber is set whatever the result of the write. GetDefaultDeltaK9929Self
                // then refreshes its cached value before the status is returned.
                int curSetSuc = SDK.SetTotalLine(val);
                GetDefaultDeltaK9929Self();
                return curSetSuc;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return 1;
        }

        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public void GetTotalLineSelf()
        {
            try
            {
                int total;
                SDK.GetTotalLine(&total);
                TotalNumber = total;

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }
        
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int UpdateOpenDetectionNew(int detect, int moduleSwitch, int valR, int valG, int valB)
        {
            try
            {
                IsClickDetection = detect;
                ModuleSwitch = moduleSwitch;
                RedOpenDetection = valR;
                GreenOpenDetection = valG;
                BlueOpenDetection = valB;
                // The properties are set and the SDK call runs before the chip name is worked out.
                // An exception while naming the chip still leaves the write done and returns 1.
                int curSetSuc = SDK.SetOpenDetectionNew(detect, moduleSwitch, valR, valG, valB);
                string chipName = "";
                // Chip types above 255 use the full name. For all others the part after the first
                // underscore is taken, so "X_LS9931" gives LS9931, and a name without an
                // underscore makes [1] throw.
                if ((int)ChipType > byte.MaxValue)
                {
                    chipName = SyveTra.GigabitSystem.Common.ChipTypeHelper.ChipName(ChipType);
                }
                else
                {
                    chipName = SyveTra.GigabitSystem.Common.ChipTypeHelper.ChipName(ChipType).Split('_')[1];
                }

                // Only LS9931 and LS9928 trigger the four follow-up rereads; for other chips the
                // method returns right after the write.
                if (chipName.Equals("LS9931") || chipName.Equals("LS9928"))
                {
                    GetThreePara();
                    GetGammaParam();
                    GetDeltaKSelf();
                    GetBrightUtilization6619Self();
                }
                return curSetSuc;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return 1;
        }

        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public void GetOpenDetectionNewSelf()
        {
            try
            {
                int detect;
                int moduleSwitch;
                int valR;
                int valG;
                int valB;
				// The five values are copied in the same order that UpdateOpenDetectionNew writes
				// them.
				SDK.GetOpenDetectionNew(&detect, &moduleSwitch, &valR, &valG, &valB);
                IsClickDetection = detect;
                ModuleSwitch = moduleSwitch;
                RedOpenDetection = valR;
                GreenOpenDetection = valG;
                BlueOpenDetection = valB;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int UpDate3DParam(int nValue3D)
        {
            try
            {
                Value3D = nValue3D;
                // After the 3D value is written, DeltaK is read back into CompensateValue. The
                // status of that read is ignored, and only the Set3DPara result is returned.
                int curSetSuc = SDK.Set3DPara(nValue3D);
                double tempDeltaK;
                SDK.GetDeltaK(&tempDeltaK);
                CompensateValue = tempDeltaK;
                return curSetSuc;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return 1;
        }

        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int Get3DValue(int value3d)
        {
            try
            {
                int maxValue;
                // The parameter's address is passed, so anything written to it stays in this
                // method's copy. Only the maximum is cached and returned, and the fallback 1 after
                // the catch cannot be told apart from a maximum of 1.
                SDK.Get3DPara(&value3d, &maxValue);
                Value3DMax = maxValue;
                return maxValue;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return 1;
        }

        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public void GetPreCurrentSelf()
        {
            try
            {
                int gainR;
                int gainG;
                int gainB;
                // The three present-gain values are cached per colour, and the status is not
                // checked.
                SDK.GetPreCurrent(&gainR, &gainG, &gainB);
                RedPresentGain = gainR;
                GreenPresentGain = gainG;
                BluePresentGain = gainB;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int UpdateErrorBegin(int val)
        {
            try
            {
                if (this == null)
                {
                    return 0;
                }
                ErrorBegin = val;
                // The new start value is cached before the write. DeltaK and bright utilization
                // are then reread in that order, as they are after a gray index change.
                int curSetSuc = SDK.SetErrorBegin9929(val);
                GetDeltaKSelf();
                GetBrightUtilization6619Self();
                return curSetSuc;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return 1;
        }

        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int GetErrorBegin9929Self()
        {
            try
            {
                if (this == null)
                    return 1;
                int val = 0;
                // val starts at 0, so ErrorBegin gets 0 if the call leaves it unchanged.
                int curReceSuc = SDK.GetErrorBegin9929(&val);
                ErrorBegin = val;
                return curReceSuc;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                // Here the fallback 1 is returned from inside the catch, with the same result as
                // the trailing return used elsewhere.
                return 1;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int SetCurGrayIndex(int curGrayIndex)
        {
            try
            {
                int nflag = 0;
                // The SDK result is returned after four refreshes run in order: error, DeltaK,
                // gamma parameters, then bright utilization.
                nflag = SDK.SetGrayIndex(curGrayIndex);
                GetErrorSelf();
                GetDeltaKSelf();
                GetGammaParam();
                GetBrightUtilization6619Self();
                return nflag;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return 1;
        }

        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int SetCurLeakageIndex(int curSelectIndex)
        {
            try
            {
                int nflag = 0;
                // A leakage index change triggers eight rereads, ending with DeltaK and bright
                // utilization, the same two that the gray index path runs.
                nflag = SDK.SetLeakageIndex(curSelectIndex);
                GetBlSelSelf();
                GetMCupSelf();
                GetColBankingTimeSelf();
                GetRowPullVoltageSelf();
                GetRowPullVoltageCutSelf();
                GetRowBankingModeSelf();
                GetDeltaKSelf();
                GetBrightUtilization6619Self();
                return nflag;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return 1;
        }

        /// <summary>
        /// This getter and the three after it have no try block, so any exception from the SDK call
        /// reaches the caller.
        /// </summary>
        public void Get9931AddBrightModeSelf()
        {
            int mode;
            SDK.Get9931AddBrightMode(&mode);
            BrightMode = mode;
        }

        public void SetShowFlicker(int ntemp)
        {
            // Flicker is cached after the call, so it keeps its old value if the call throws.
            SDK.SetShowFlicker(ntemp);
            Flicker = ntemp;
        }


        public void GetShowFlicker()
        {
            int nflag;
            SDK.GetShowFlicker(&nflag);
            Flicker = nflag;
        }

        public void GetDoubleClkSelf()
        {
            int nflag;
            SDK.GetDoubleClk(&nflag);
            DoubleClk = nflag;
        }

        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public void SetUnICcount()
        {
            try
            {
                // The IC count and unit count are sent first, from UnitIcCount and
                // ConnnectUnitCount, before the pad list is built.
                int nShow = SDK.SetICNum9961(UnitIcCount);
                int conShow = SDK.SetUnitNum9961(ConnnectUnitCount);

                int nCount = UnitIcCount;
                int[] ICNumString = new int[nCount];

                for (int i = 0; i < nCount; i++)
                {
                    // Each IC number is built from two ASCII digit chars, tens first; subtracting
                    // 48 turns '0'..'9' into 0..9, so "0312" gives 3 and 12. ICNumberOrder must
                    // hold at least twice UnitIcCount chars.
                    ICNumString[i] = (ICNumberOrder[2 * i + 1] - 48) + (ICNumberOrder[2 * i] - 48) * 10;
                }

                // With a UnitIcCount of 0 the array is empty and &ICNumString[0] throws. The catch
                // below takes every exception without logging it.
                unsafe
                {
                    fixed (int* pIntArray = &ICNumString[0])
                    {
                        int nId = SDK.SetPadInfor9961(pIntArray, nCount);
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int SetNewICNum9961Self(int nUnitIcCount)
        {
            try
            {
                // The SDK result is returned, or 1 after any exception, and the exception is not
                // logged.
                int nId = SDK.SetICNum9961(nUnitIcCount);
                return nId;
            }
            catch (Exception ex)
            {
                return 1;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public void GetNewICNum9961Self()
        {
            try
            {
                int nId = 0;
                SDK.GetICNum9961(&nId);
            }
            catch (Exception ex)
            {
            }
        }

        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public void SetTakePicturesOptimization(int dVal)
        {
            try
            {
                int nMode = 0;// 0 点修正，1行修正
                // The mode is fixed at 0, so every call sends dVal with that mode only.
                SDK.SetFixValue(nMode,dVal);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }
    }
}
