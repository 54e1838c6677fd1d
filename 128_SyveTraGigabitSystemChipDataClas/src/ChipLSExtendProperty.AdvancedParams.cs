/*
 * Mirrors LS-chip parameters between the device SDK and cached properties of this partial class,
 * with one Set/Get pair per parameter group. Most setters store the new values in the properties
 * first and then call the matching SDK write, so the cache changes even when the write fails.
 * Getters pass the addresses of zeroed locals to the SDK read and copy the results back, often
 * narrowing them to byte or sbyte. Every method wraps its work in a try/catch that prints or
 * ignores the exception and returns a fixed fallback, so callers see failure only through return
 * values, where a method has one. The gamma helpers chain: GetGammaTable computes a maximum and
 * calls GetGamaTable, which asks the SDK for an int table and packs it into bytes with
 * GetGammaTable9935 before filling GammaTable.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using System;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Security;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// LS芯片类
    /// </summary>
    public partial class ChipLSExtendProperty : ChipBaseExtendPropey, ILSChipParamRegistor
    {
        #region 成员方法

        /// <summary>
        /// 获取拍照优化
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public unsafe void GetTakePicturesOptimization()
        {
            // HandleProcessCorruptedStateExceptions lets the catch blocks in these methods receive
            // corrupted-state exceptions, such as access violations raised in native code, on .NET
            // Framework. Here any failure is only printed, and TakePicturesOptimization keeps its
            // previous value.
            try
            {
                int piOpt = 0;
                double pdCoef = 0.0;
                // The SDK fills both locals through their addresses, and only the coefficient is
                // kept.
                SDK.GetFixValue(&piOpt, &pdCoef);
                // Converting the double to byte drops the fractional part, so a coefficient of 3.7
                // is stored as 3.
                TakePicturesOptimization = (byte)pdCoef;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// 设置相位
        /// </summary>
        /// <param name="rVal"></param>
        /// <param name="gVal"></param>
        /// <param name="bVal"></param>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public void SetTimeDivisionOpen(int rVal, int gVal, int bVal)
        {
            // The phase properties are assigned before the SDK write, so they hold the new values
            // even if SetDataPhase throws.
            try
            {
                RDataPhase = rVal;
                GDataPhase = gVal;
                BDataPhase = bVal;
                SDK.SetDataPhase(rVal, gVal, bVal);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// 获取相位
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public unsafe void GetTimeDivisionOpen()
        {
            try
            {
                int plgdataphase = 0;
                int plgdataphase1 = 0;
                int plgdataphase2 = 0;
                // The three phases are read into zeroed locals, so a read that fills nothing
                // leaves 0 in each.
                SDK.GetDataPhase(&plgdataphase, &plgdataphase1, &plgdataphase2);
                // Results go to TimeDivisionOpenOne/Two/Three, not to the
                // RDataPhase/GDataPhase/BDataPhase properties the setter writes, so the two groups
                // agree only after a read that follows a write. The byte cast keeps the low eight
                // bits: 300 becomes 44.
                TimeDivisionOpenOne = (byte)plgdataphase;
                TimeDivisionOpenTwo = (byte)plgdataphase1;
                TimeDivisionOpenThree = (byte)plgdataphase2;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// 写参数
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public void SetParamByIndex(int index, int rVal, int gVal, int bVal)
        {
            try
            {
                // Nothing is cached here. The values reach the cached properties only when
                // GetParamByIndex is later called with the same index.
                SDK.Set9832VC(index, rVal, gVal, bVal);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// 读
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public unsafe void GetParamByIndex(int index)
        {
            try
            {
                int plgRedVC = 0;
                int plgGreenVC = 0;
                int plgBlueVC = 0;
                // The index selects the register group on the chip and, in the switch below, the
                // property triple that receives the red, green and blue values.
                SDK.Get9832VC(index, &plgRedVC, &plgGreenVC, &plgBlueVC);

                // Indexes 0 to 13 are mapped. Any other index still performs the read but stores
                // nothing.
                switch (index)
                {
                    case 0:
                        CaterpillarOptimizationOne = (byte)plgRedVC;
                        CaterpillarOptimizationTwo = (byte)plgGreenVC;
                        CaterpillarOptimizationThree = (byte)plgBlueVC;
                        break;
                    case 1:
                        CouplingOptimizationOneOne = (byte)plgRedVC;
                        CouplingOptimizationOneTwo = (byte)plgGreenVC;
                        CouplingOptimizationOneThree = (byte)plgBlueVC;
                        break;
                    case 2:
                        BlankingLevelOne = (byte)plgRedVC;
                        BlankingLevelTwo = (byte)plgGreenVC;
                        BlankingLevelThree = (byte)plgBlueVC;
                        break;
                    case 3:
                        // Indexes 3 and 5 store the full int values. Every other case narrows to
                        // byte and keeps only the low eight bits.
                        VC1One = plgRedVC;
                        VC1Two = plgGreenVC;
                        VC1Three = plgBlueVC;
                        break;
                    case 4:
                        SlowOpen1One = (byte)plgRedVC;
                        SlowOpen1Two = (byte)plgGreenVC;
                        SlowOpen1Three = (byte)plgBlueVC;
                        break;
                    case 5:
                        SlowOpen2One = plgRedVC;
                        SlowOpen2Two = plgGreenVC;
                        SlowOpen2Three = plgBlueVC;
                        break;
                    case 6:
                        SlowOpen3One = (byte)plgRedVC;
                        SlowOpen3Two = (byte)plgGreenVC;
                        SlowOpen3Three = (byte)plgBlueVC;
                        break;
                    case 7:
                        LowAshClampSwitchR = (byte)plgRedVC;
                        LowAshClampSwitchG = (byte)plgGreenVC;
                        LowAshClampSwitchB = (byte)plgBlueVC;
                        break;
                    case 8:
                        LowAshClampOpenPositionR = (byte)plgRedVC;
                        LowAshClampOpenPositionG = (byte)plgGreenVC;
                        LowAshClampOpenPositionB = (byte)plgBlueVC;
                        break;
                    case 9:
                        LowAshClampClosePositionR = (byte)plgRedVC;
                        LowAshClampClosePositionG = (byte)plgGreenVC;
                        LowAshClampClosePositionB = (byte)plgBlueVC;
                        break;
                    case 10:
                        M_MREFR = (byte)plgRedVC;
                        M_MREFG = (byte)plgGreenVC;
                        M_MREFB = (byte)plgBlueVC;
                        break;
                    case 11:
                        SV_DETR = (byte)plgRedVC;
                        SV_DETG = (byte)plgGreenVC;
                        SV_DETB = (byte)plgBlueVC;
                        break;
                    case 12:
                        V_DET1_OPEN_R = (byte)plgRedVC;
                        V_DET1_OPEN_G = (byte)plgGreenVC;
                        V_DET1_OPEN_B = (byte)plgBlueVC;
                        break;
                    case 13:
                        V_DET2_OPEN_R = (byte)plgRedVC;
                        V_DET2_OPEN_G = (byte)plgGreenVC;
                        V_DET2_OPEN_B = (byte)plgBlueVC;
                        break;
                    default:
                        break;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        #region 1
        /// <summary>
        /// 写数据
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public void SetOutCon(int nCoutCon, int nLR)
        {
            try
            {
                // Both values go straight to the SDK without caching. NCoutCon and NLR are updated
                // only by GetOutCon.
                SDK.SetOutCon(nCoutCon, nLR);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// 读数据
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public unsafe void GetOutCon()
        {
            try
            {
                int pnCoutCon = 0;
                int pnLR = 0;
                SDK.GetOutCon(&pnCoutCon, &pnLR);
                NCoutCon = pnCoutCon;
                NLR = pnLR;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }
        #endregion
        /// <summary>
        /// 写低灰偏色补偿
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public void SetLowGrayColorCompensation(int rVal, int gVal, int bVal)
        {
            try
            {
                // This method shares SetPreCurrent and the Red/Green/BluePresentGain properties
                // with SetCalibrationcorrectionparameters, so a call to either overwrites what the
                // other wrote.
                RedPresentGain = rVal;
                GreenPresentGain = gVal;
                BluePresentGain = bVal;
                SDK.SetPreCurrent(rVal, gVal, bVal);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// 读低灰偏色补偿
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public unsafe void GetLowGrayColorCompensation()
        {
            try
            {
                int prprecurrent = 0;
                int pprecurrent = 0;
                int pbprecurrent = 0;
                SDK.GetPreCurrent(&prprecurrent, &pprecurrent, &pbprecurrent);
                // GetCalibrationcorrectionparameters reads the same pre-current values into other
                // properties. This method stores them, narrowed to byte, into the
                // LowGrayColorCompensation triple.
                LowGrayColorCompensationOne = (byte)prprecurrent;
                LowGrayColorCompensationTwo = (byte)pprecurrent;
                LowGrayColorCompensationThree = (byte)pbprecurrent;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// LS9004写CCPara
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public void SetCorrectionDispersion(float rVal, float gVal, float bVal, float r1Val, float g1Val, float b1Val)
        {
            try
            {
                // All six floats are cached before LS9004SetCCPara runs. The last three go into
                // the Calibrationcorrectionparameters properties, which
                // GetCalibrationcorrectionparameters also writes from the pre-current read.
                CorrectionDispersionOne = rVal;
                CorrectionDispersionTwo = gVal;
                CorrectionDispersionThree = bVal;
                CalibrationcorrectionparametersOne = r1Val;
                CalibrationcorrectionparametersTwo = g1Val;
                CalibrationcorrectionparametersThree = b1Val;
                SDK.LS9004SetCCPara(rVal, gVal, bVal, r1Val, g1Val, b1Val);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// LS9004读CCPara
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public unsafe void GetCorrectionDispersion()
        {
            try
            {
                float prord = 0;
                float pgrd = 0;
                float pbrd = 0;
                float prrd = 0;
                float pgrf = 0;
                float pbrf = 0;
                // Six float addresses are passed in the same order as the setter's arguments, and
                // the results are stored without narrowing.
                SDK.LS9004GetCCPara(&prord, &pgrd, &pbrd, &prrd, &pgrf, &pbrf);
                CorrectionDispersionOne = prord;
                CorrectionDispersionTwo = pgrd;
                CorrectionDispersionThree = pbrd;
                CalibrationcorrectionparametersOne = prrd;
                CalibrationcorrectionparametersTwo = pgrf;
                CalibrationcorrectionparametersThree = pbrf;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// 写校准修正参数
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public void SetCalibrationcorrectionparameters(int rVal, int gVal, int bVal)
        {
            try
            {
                // This works exactly like SetLowGrayColorCompensation: it caches into the
                // PresentGain properties and writes the pre-current, not the
                // Calibrationcorrectionparameters properties.
                RedPresentGain = rVal;
                GreenPresentGain = gVal;
                BluePresentGain = bVal;
                SDK.SetPreCurrent(rVal, gVal, bVal);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// 读校准修正参数
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public unsafe void GetCalibrationcorrectionparameters()
        {
            try
            {
                int prprecurrent = 0;
                int pprecurrent = 0;
                int pbprecurrent = 0;
                SDK.GetPreCurrent(&prprecurrent, &pprecurrent, &pbprecurrent);
                // Whichever of this method and GetCorrectionDispersion runs last decides the
                // Calibrationcorrectionparameters values. This one stores byte-narrowed
                // pre-current values, so 260 becomes 4.
                CalibrationcorrectionparametersOne = (byte)prprecurrent;
                CalibrationcorrectionparametersTwo = (byte)pprecurrent;
                CalibrationcorrectionparametersThree = (byte)pbprecurrent;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// 写跳灰参数
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public void SetParamAboutGray(int index, float val0, int val1, int val2, int val3)
        {
            try
            {
                // The same index is passed as both of the first two SDK arguments, and no value is
                // cached here.
                SDK.SetError(index, index, val0, val1, val2, val3);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// 读跳灰参数
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public unsafe void GetParamAboutGray(int index)
        {
            try
            {
                double prrjump = 0;
                double prgm = 0;
                double prhs = 0;
                double pfefinal_R = 0;
                // Results arrive as doubles. The jump value is narrowed to float and the mid and
                // high values to sbyte, which drops the fraction, so -3.9 becomes -3.
                SDK.GetError(index, &prrjump, &prgm, &prhs, &pfefinal_R);
                // Index 0 fills the One properties. Index 1 fills JumpGrayCompensationThree with
                // the Two mid and high properties. Index 2 fills JumpGrayCompensationTwo with the
                // Three mid and high properties. Other indexes store nothing.
                switch (index)
                {
                    case 0:
                        JumpGrayCompensationOne = (float)prrjump;
                        MidGrayColorCompensationOne = (sbyte)prgm;
                        HighGraySacleCompensationOne = (sbyte)prhs;
                        break;
                    case 1:
                        JumpGrayCompensationThree = (float)prrjump;
                        MidGrayColorCompensationTwo = (sbyte)prgm;
                        HighGraySacleCompensationTwo = (sbyte)prhs;
                        break;
                    case 2:
                        JumpGrayCompensationTwo = (float)prrjump;
                        MidGrayColorCompensationThree = (sbyte)prgm;
                        HighGraySacleCompensationThree = (sbyte)prhs;
                        break;
                    default:
                        break;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// 消weakline参数
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public void SetColumnClampSwitch(int rVal, int gVal, int bVal)
        {
            try
            {
                // This is a write-only pass-through. ColumnClampSwitchOne to Three change only
                // when GetColumnClampSwitch reads them back.
                SDK.Set9930SetValue(rVal, gVal, bVal);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// 消weakline参数
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public unsafe void GetColumnClampSwitch()
        {
            try
            {
                int pnVoltageR = 0;
                int pnVoltageG = 0;
                int pnVoltageB = 0;
                SDK.Get9930SetValue(&pnVoltageR, &pnVoltageG, &pnVoltageB);
                ColumnClampSwitchOne = (byte)pnVoltageR;
                ColumnClampSwitchTwo = (byte)pnVoltageG;
                ColumnClampSwitchThree = (byte)pnVoltageB;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// 调节消隐
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public void SetColumnBlankingMode(int rVal, int gVal, int bVal)
        {
            try
            {
                // As with the clamp switch, nothing is cached on write. GetColumnBlankingMode
                // refreshes the ColumnBlankingMode triple.
                SDK.SetColBlankingStatusNew(rVal, gVal, bVal);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// 调节消隐
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public unsafe void GetColumnBlankingMode()
        {
            try
            {
                int plgValueR = 0;
                int plgValueG = 0;
                int plgValueB = 0;
                SDK.GetColBlankingStatusNew(&plgValueR, &plgValueG, &plgValueB);
                ColumnBlankingModeOne = (byte)plgValueR;
                ColumnBlankingModeTwo = (byte)plgValueG;
                ColumnBlankingModeThree = (byte)plgValueB;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// 行消隐电位
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public void SetLineBlankingPotential(int rVal, int gVal, int bVal)
        {
            try
            {
                // No property is cached. The values land in LineBlankingPotentialZero and One only
                // through the getter.
                SDK.SetRowPullVoltage(rVal, gVal, bVal);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// 行消隐点位
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public unsafe void GetLineBlankingPotential()
        {
            try
            {
                int prrValue = 0;
                int prgValue = 0;
                int prbValue = 0;
                SDK.GetRowPullVoltage(&prrValue, &prgValue, &prbValue);
                // Only the first two of the three values read are stored, each narrowed to byte.
                LineBlankingPotentialZero = (byte)prrValue;
                LineBlankingPotentialOne = (byte)prgValue;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// 极性翻转
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int[] GetPadInfor9961Self(int nIcCount)
        {
            // The buffer holds one int per chip. A negative count throws from this allocation,
            // which sits outside the try and so reaches the caller.
            int[] buf = new int[nIcCount];
            try
            {
                unsafe
                {
                    // fixed pins the array so the native side can write through the pointer. With
                    // a count of 0, taking &buf[0] throws IndexOutOfRangeException, which the
                    // empty catch swallows, so an empty array is returned.
                    fixed (int* numPtr = &buf[0])
                    {
                        int padInfor9961 = SDK.GetPadInfor9961(numPtr, nIcCount);
                    }
                }
            }
            catch (Exception)
            {

            }
            // After any failure inside the try, the caller still gets the buffer, zero-filled
            // wherever the SDK did not write, with no sign of the error.
            return buf;
        }

        /// <summary>
        /// Sends one int per chip from buf to the SDK and returns its result code. A null or empty
        /// buf fails at &amp;buf[0], and that or any SDK exception returns 1. nIcCount is passed as
        /// given, without comparison to buf.Length.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int SetPadInfor9961Self(int[] buf, int nIcCount)
        {
            try
            {
                unsafe
                {
                    fixed (int* numPtr = &buf[0])
                    {
                        int nReturn = SDK.SetPadInfor9961(numPtr, nIcCount);
                        return nReturn;
                    }
                }
            }
            catch (Exception)
            {
                return 1;
            }
        }

        /// <summary>
        /// 正反扫描
        /// </summary>
        /// <returns></returns>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public unsafe bool GetReverseEnable()
        {
            try
            {
                int pnStatus = 0;
                SDK.GetRowReverseFlag(&pnStatus);
                // Any positive status counts as enabled; zero and negative values count as
                // disabled.
                if (pnStatus > 0)
                {
                    return true;
                }
                return false;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return false;//读取失败时默认为false
            }
        }
        /// <summary>
        /// 获取默认相位
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public unsafe int GetDefaultClock()
        {
            try
            {
                int defaultphase9929 = 0;
                // The default phase is the return value. The max-gamma read is a side effect that
                // refreshes GammaMaxValue, which GetGammaTable later scales.
                SDK.GetDefaultPhase9929(&defaultphase9929);
                int pnDefaultMaxGamma = 0;
                SDK.GetGammaMax6619(&pnDefaultMaxGamma);
                GammaMaxValue = pnDefaultMaxGamma;
                return defaultphase9929;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                // 0 is also the failure value, so a caller cannot tell a failed read from a
                // default phase of 0.
                return 0;
            }
        }
        /// <summary>
        /// 获取默认偏移量
        /// </summary>
        /// <returns>偏移量</returns>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public unsafe double GetDefaultConpensate()
        {
            try
            {
                double defaultdk9929 = 0;
                SDK.GetDefaultDeltaK9929(&defaultdk9929);
                // CompensateValue is set before GetGammaParam is called. An exception from
                // GetGammaParam still returns 0, with CompensateValue already updated.
                CompensateValue = defaultdk9929;
                GetGammaParam();
                return defaultdk9929;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return 0;
            }
        }

        /// <summary>
        /// 获取表格
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public void GetGamaTable(double gamaValue, int minGama, int step, int maxGama)
        {
            try
            {
                // The SDK output buffer is sized for three times GammaBufferLen entries.
                int[] tableValue = new int[this.GammaBufferLen * 3];
                byte[] end = new byte[this.GammaBufferLen * 3];

                // Gamma values outside 1 to 4 are replaced with 2.8f, which widens to a double of
                // about 2.7999999523 rather than exactly 2.8. NaN fails both comparisons and is
                // passed through unchanged.
                if (gamaValue < 1 || gamaValue > 4)
                {
                    gamaValue = 2.8f;
                }

                unsafe
                {
                    fixed (int* buf = &tableValue[0])
                    {
                        // The fifth argument is 0 here, where GetNewGammaTable forwards its
                        // nZeroNum. A GammaBufferLen of 0 makes &tableValue[0] throw, which ends
                        // in the catch below.
                        SDK.CreateGammaTable6619(gamaValue, minGama, step, maxGama, 0, buf);
                    }
                }
                // Packing doubles the size: 3 × GammaBufferLen ints become 6 × GammaBufferLen
                // bytes, two little-endian bytes per entry.
                end = this.GetGammaTable9935(tableValue);
                // end holds 6 × GammaBufferLen bytes, so the test is false only when GammaTable
                // already has that length. Otherwise GammaTable is replaced with a new array of
                // GammaBufferLen bytes.
                if (this.GammaTable.Length != end.Length)
                {
                    this.GammaTable = new byte[this.GammaBufferLen];
                }
                // Only the first GammaBufferLen bytes are copied, which are the packed low and
                // high bytes of the first GammaBufferLen / 2 entries. For GammaBufferLen 4,
                // entries 0 and 1 supply bytes 0 to 3.
                Array.Copy(end, this.GammaTable, this.GammaBufferLen);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }
        /// <summary>
        /// 获取表格
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public void GetGammaTable()
        {
            try
            {
                // The maximum is scaled by MaxBrightness as a percentage and truncated to int, so
                // GammaMaxValue 4000 with MaxBrightness 75 gives 3000. GammaMaxValue is refreshed
                // by GetDefaultClock and GetGammaDefaultClock.
                GetGamaTable(this.GammaValue, this.GammaStartValue, this.GammaShift, (int)(this.GammaMaxValue * this.MaxBrightness / 100f));
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }
        /// <summary>
        /// 写Gamma表格
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <param name="gammaArray">Gamma数组</param>
        /// <param name="createNew">是否创建新文件</param>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public void WriteGammaTable(string fileName, byte[] gammaArray, bool createNew)
        {
            FileStream fileStream = null;
            try
            {
                // With createNew, the directory is created if missing and the file is created or
                // overwritten. Otherwise the bytes are appended, creating the file but not its
                // directory.
                if (createNew)
                {
                    //检查目录
                    if (!Directory.Exists(Path.GetDirectoryName(fileName)))
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                    }
                    fileStream = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.None);
                }
                else
                {
                    fileStream = new FileStream(fileName, FileMode.Append, FileAccess.Write, FileShare.None);
                }
                // A null gammaArray throws here. Like any other failure it is swallowed, and
                // nothing tells the caller the write did not happen.
                fileStream.Write(gammaArray, 0, gammaArray.Length);
                fileStream.Close();
                fileStream.Dispose();
            }
            catch (Exception)
            {
                // fileStream is still null when the failure came before or during opening, so the
                // close is guarded.
                if (fileStream != null)
                {
                    fileStream.Close();
                    fileStream.Dispose();
                }
            }
        }
        /// <summary>
        /// 获取LS9935表格
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public byte[] GetGammaTable9935(int[] gammaArray)
        {
            try
            {
                // Each int becomes two bytes, low byte first, so n entries yield 2n bytes.
                byte[] gammaTable = new byte[gammaArray.Length * 2];
                int j = 0;
                // j advances twice per pass, once in the body and once in the loop header, which
                // keeps it at 2i. For 0x0312 the bytes written are 0x12 then 0x03; bits above the
                // lowest 16 are dropped.
                for (int i = 0; i < gammaArray.Length; i++, j++)
                {
                    gammaTable[j] = (byte)gammaArray[i];
                    ++j;
                    gammaTable[j] = (byte)(gammaArray[i] >> 8);
                }
                return gammaTable;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                // A null input ends here and returns null, which GetGamaTable then fails on when
                // it reads end.Length.
                return null;
            }
        }

        /// <summary>
        /// 获取GAMMA表格
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int[] GetNewGammaTable(double dGammaPara, int nStart, int nStep, int nMaxVal, int nZeroNum)
        {
            try
            {
                // Sizing and gamma clamping match GetGamaTable, but nZeroNum is forwarded and the
                // int table is returned unpacked.
                int[] tableValue = new int[this.GammaBufferLen * 3];

                if (dGammaPara < 1 || dGammaPara > 4)
                {
                    dGammaPara = 2.8f;
                }

                int nReturn;
                unsafe
                {
                    fixed (int* buf = &tableValue[0])
                    {
                        nReturn = SDK.CreateGammaTable6619(dGammaPara, nStart, nStep, nMaxVal, nZeroNum, buf);
                    }
                }

                // Only the first GammaBufferLen of the 3 × GammaBufferLen entries are returned.
                int[] array = new int[GammaBufferLen];
                Array.Copy(tableValue, array, array.Length);
                return array;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                // The method returns null on any failure, including the throw from &tableValue[0]
                // when GammaBufferLen is 0.
                return null;
            }
        }

        /// <summary>
        /// 获取9935所有数据
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        private unsafe void GetLS9935Data()
        {
            try
            {
                int nBits;
                int nSubFrames;
                int nFactor;
                // The three counts are cached before the table is fetched, so they change even if
                // the table read fails.
                SDK.GetBitsSubFrameNum(&nBits, &nSubFrames, &nFactor);
                BitsNum = nBits;
                SubFrameNum = nSubFrames;
                Factor = nFactor;

                // The buffer holds two bytes per bit per subframe, so 14 bits and 8 subframes give
                // 224 bytes. A product of 0 makes &buf[0] throw, which leaves OEData unchanged and
                // swallows the error.
                byte[] buf = new byte[nBits * nSubFrames * 2];
                unsafe
                {
                    fixed (byte* numPtr = &buf[0])
                    {
                        SDK.GetParaTable(numPtr);
                    }
                }
                OEData = buf;
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// 获取gamma默认时钟
        /// </summary>
        /// <param name="nStart">起始值</param>
        /// <param name="nStep">步进</param>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public unsafe int GetGammaDefaultClock(out int nStart, out int nStep)
        {
            try
            {
                // Out parameters must be assigned on every path, so they are zeroed here and again
                // in the catch.
                nStart = 0;
                nStep = 0;
                int start = 0;
                int step = 0;
                int nReturn = SDK.GetDefaultGammaPara(&start, &step);
                nStart = start;
                nStep = step;
                int pnDefaultMaxGamma = 0;
                // This also refreshes GammaMaxValue, as GetDefaultClock does.
                SDK.GetGammaMax6619(&pnDefaultMaxGamma);
                GammaMaxValue = pnDefaultMaxGamma;
                return nReturn;
            }
            catch (Exception)
            {
                nStart = nStep = 0;
            }
            // This line is reached only after an exception, returning 0 with both outputs at 0.
            return 0;
        }

        /// <summary>
        /// 获取原始像素为bit位的值
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public unsafe int Get18bitValue()
        {
            try
            {
                int p65535Align = 0;
                // Is18Bit receives the alignment flag. The method returns the SDK result, or 1 if
                // anything threw.
                int nReturn = SDK.Get65535Align(&p65535Align);
                Is18Bit = p65535Align;
                return nReturn;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            return 1;
        }

        /// <summary>
        /// 原始像素为bit位
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int Set18bitValue(int val)
        {
            try
            {
                // Is18Bit is set before the write and GetGammaParam runs after it, so an exception
                // there returns 1 even though the SDK write already happened.
                Is18Bit = val;
                int nReturn = SDK.Set65535Align(val);
                GetGammaParam();
                return nReturn;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            return 1;
        }
        /// <summary>
        /// 设置档位电流
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int SetGearCurrent(int val)
        {
            try
            {
                // GearCurrent is cached before the write. The return is the SDK code, or 1 on
                // exception.
                GearCurrent = val;
                int nReturn = SDK.SetGearCurrent(val);
                return nReturn;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            return 1;
        }

        /// <summary>
        /// 获取档位电流
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public unsafe int GetCurrentMa(Double[] valArr)
        {
            try
            {
               
                double dLight = 0;
                double dGreen = 0;
                double dBlue = 0;
                // valArr must have at least three elements. With fewer, the write past the end
                // throws and 1 is returned after the earlier elements are already filled; a null
                // array also gives 1.
                int nReturn = SDK.GetCurrentMA(&dLight, &dGreen, &dBlue);
                valArr[0] = dLight;
                valArr[1] = dGreen;
                valArr[2] = dBlue;
                return nReturn;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            return 1;
        }
        /// <summary>
        /// 获取档位电流
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public unsafe int GetGearCurrent()
        {
            try
            {
                int p9630 = 0;
                // GearCurrent, the same property SetGearCurrent caches, is refreshed from the
                // read.
                int nReturn = SDK.GetGearCurrent(&p9630);
                GearCurrent = p9630;
                return nReturn;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            return 1;
        }

        /// <summary>
        /// 获取低功耗模式
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public unsafe int GetLowPowerMode()
        {
            try
            {
                int pos = 0;
                // A 32-element array is handed to the SDK along with the mode address, and only
                // the mode is kept.
                int[] array = new int[32];
                int nReturn = SDK.GetPortLowPower(&pos, array);
                LowPowerMode = pos;
                return nReturn;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            return 1;
        }
        /// <summary>
        /// 设置低功耗模式
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public unsafe int SetLowPowerMode(int val)
        {
            try
            {
                // LowPowerMode is cached first. The same 32-element array handed to
                // GetPortLowPower then goes to SetPortLowPower with the new mode, so the write
                // receives whatever the read left in it.
                LowPowerMode = val;
                int pos = 0;
                int[] array = new int[32];
                SDK.GetPortLowPower(&pos, array);
                int nReturn = SDK.SetPortLowPower(val, array);
                return nReturn;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            return 1;
        }

        /// <summary>
        /// 设置矫正开关
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int SetCorrectionState(bool flag)
        {
            try
            {
                CorrectionState = flag;
                int nEn;

                // The flag is mapped to 1 or 0 for the SDK.
                if (flag)
                {
                    nEn = 1;
                }
                else
                {
                    nEn = 0;
                }

                int nReturn = SDK.SetCorrection(nEn);
                return nReturn;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            return 1;
        }

        /// <summary>
        /// 获取矫正开关
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public unsafe bool GetCorrectionState()
        {
            try
            {
                int pnEn;
                SDK.GetCorrection(&pnEn);
                // Only exactly 1 reads as on, and any other value such as 2 reads as off.
                // GetReverseEnable, by contrast, accepts any positive value.
                bool flag = pnEn == 1;
                return flag;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            return false;
        }

        /// <summary>
        /// 获取增益
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public unsafe int GetEFUSE()
        {
            try
            {
                int nEn;
                int nVal;
                SDK.GetEFUSE(&nEn, &nVal);
                // The value and the enable flag are cached, with the flag true only for 1. Both
                // paths return 0, so the return value never signals failure.
                GainEditVal = nVal;
                GainEditEn = (nEn == 1);
                return 0;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            return 0;
        }

        /// <summary>
        /// 设置增益
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int SetEFUSE(int nEn, int nVal)
        {
            try
            {
                GainEditVal = nVal;
                GainEditEn = (nEn == 1);
                // The return is the SDK code, but an exception returns 0 here rather than the 1
                // used by SetGearCurrent and similar methods.
                int nReturn = SDK.SetEFUSE(nEn, nVal);
                return nReturn;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            return 0;
        }

        /// <summary>
        /// 获取基准电流值
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public unsafe int GetCommonCurrents()
        {
            try
            {
                int pGainEn;
                int pGainVal;
                SDK.GetCommonCurrent(&pGainEn, &pGainVal);
                // As in GetEFUSE, the step value and flag are cached and 0 is returned whether or
                // not the read succeeded.
                GainStepVal = pGainVal;
                GainStepEn = (pGainEn == 1);
                return 0;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            return 0;
        }

        /// <summary>
        /// 设置基准电流值
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int SetCommonCurrents(int nEn, int nVal)
        {
            try
            {
                GainStepVal = nVal;
                GainStepEn = (nEn == 1);
                // As in SetEFUSE, an exception returns 0.
                int nReturn = SDK.SetCommonCurrent(nEn, nVal);
                return nReturn;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            return 0;
        }


        /// <summary>
        /// 获取GOX行列数
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public unsafe bool GetChannelNum()
        {
            try
            {
                int pnValue;
                SDK.GetColsPerChip(&pnValue);
                // The result is true only when the value read is exactly 1; the value itself is
                // discarded.
                bool flag = pnValue == 1;
                return flag;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            return false;
        }

        /// <summary>
        /// 设置GOX行列数
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int SetChannelNum(int value)
        {
            try
            {
                // This is write-only, and no property caches the value. Failure returns 1.
                int nReturn = SDK.SetColsPerChip(value);
                return nReturn;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            return 1;
        }

        /// <summary>
        /// 设置上电时间
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int SetPowerOnTime(int vala, int valb, int valc)
        {
            // result starts at 0, so an exception returns 0, which cannot be told apart from an
            // SDK return of 0.
            var result = 0;
            try
            {
                // All three times are cached before the write.
                PowerOnTimeA = vala;
                PowerOnTimeB = valb;
                PowerOnTimeC = valc;
                result = SDK.SetPowerOnTime(vala, valb, valc);               
                return result;
            }
            catch (Exception)
            {

            }
            return result;
        }
        /// <summary>
        /// 获取上电时间
        /// </summary>
        /// <returns></returns>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public unsafe int GetPowerOnTime()
        {
            var result = 0;
            try
            {
                int pnVala = 0;
                int pnValb = 0;
                int pnValc = 0;
                // The cached times are updated from the locals whatever result code the SDK gives.
                // They stay 0 where the SDK wrote nothing.
                result = SDK.GetPowerOnTime(&pnVala, &pnValb, &pnValc);
                
                PowerOnTimeA = pnVala;
                PowerOnTimeB = pnValb;
                PowerOnTimeC = pnValc;
                
                return result;
            }
            catch (Exception)
            {
                
            }
            return result;
        }
        
        /// <summary>
        /// 设置上电次数
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int SetPowerOnCycle(int val)
        {
            var result = 0;
            try
            {
                // PowerOnCycle is cached before the write, and exceptions are swallowed with a
                // return of 0.
                PowerOnCycle = val;
                result = SDK.SetPowerOnCycle(val);          
                return result;
            }
            catch (Exception)
            {
                
            }
            return result;
        }

        /// <summary>
        /// 获取上电次数
        /// </summary>
        /// <returns></returns>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public unsafe int GetPowerOnCycle()
        {
            var result = 0;
            try
            {
                int cycle = 0;
                // PowerOnCycle is refreshed from the read even when the SDK result is nonzero.
                result = SDK.GetPowerOnCycle(&cycle);
                PowerOnCycle = cycle;
                return result;
            }
            catch (Exception)
            {
                
            }
            return result;
        }

        /// <summary>
        /// 设置扫描模式
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int SetSendMode(bool val)
        {
            var result = 0;
            try
            {                
                // The boolean is stored in ModuleSwitch as 1 or 0, the same encoding sent to the
                // SDK. GetSendMode stores the raw value read, which may be something other than 0
                // or 1.
                ModuleSwitch = val?1:0;
                result = SDK.SetSendMode(val ? 1 : 0);
                return result;
            }
            catch (Exception)
            {

            }
            return result;
        }
        /// <summary>
        /// 获取扫描模式
        /// </summary>
        /// <returns></returns>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public unsafe int GetSendMode()
        {
            var result = 0;
            try
            {
                int val = 0;
                result = SDK.GetSendMode(&val);
                ModuleSwitch = val;
                return result;
            }
            catch (Exception)
            {
                
            }
            return result;
        }

        /// <summary>
        /// 设置启动延时
        /// </summary>
        /// <returns></returns>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public int SetPowerOnDelays(int nValG, int nValB)
        {
            var result = 0;
            try
            {                
                // Nothing is cached here. PowerLazy1 and PowerLazy2 change only through
                // GetPowerOnDelays.
                result = SDK.SetPowerOnDelay(nValG, nValB);
                return result;
            }
            catch (Exception)
            {
                
            }
            return result;
        }

        /// <summary>
        /// 获取启动延时
        /// </summary>
        /// <returns></returns>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public unsafe int GetPowerOnDelays()
        {
            var result = 0;
            try
            {
                int pnValG = 0;
                int pnValB = 0;
                // The G and B delays map to PowerLazy1 and PowerLazy2 respectively, and both are
                // set whatever result code is returned.
                result = SDK.GetPowerOnDelay(&pnValG, &pnValB);
                PowerLazy1 = pnValG;
                PowerLazy2 = pnValB;
                return result;
            }
            catch (Exception)
            {
                
            }
            return result;
        }
        #endregion
    }
}
