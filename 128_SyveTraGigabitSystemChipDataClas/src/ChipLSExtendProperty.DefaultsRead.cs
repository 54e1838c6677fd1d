using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// LS系列芯片扩展参数
    /// </summary>
    public partial class ChipLSExtendProperty : ChipBaseExtendPropey, ILSChipParamRegistor
    {
#if LSEXTEND_AUTOPROPERTY_COPY // repeats the properties that ChipLSExtendProperty.Properties.cs holds over its fields
        /// <summary>
        /// 第1组起始扫描，默认0
        /// </summary>
        public int StartScanOne { get; set; }

        /// <summary>
        /// 第2组起始扫描，默认0
        /// </summary>
        public int StartScanTwo { get; set; }

        /// <summary>
        /// 第3组起始扫描，默认0
        /// </summary>
        public int StartScanThree { get; set; }

        /// <summary>
        /// 第4组起始扫描，默认0
        /// </summary>
        public int StartScanFour { get; set; }

        /// <summary>
        /// 行脉冲电压（红）
        /// </summary>
        public int RowBankVoltageRed { get; set; }

        /// <summary>
        /// 行脉冲电压（绿）
        /// </summary>
        public int RowBankVoltageGreen { get; set; }

        /// <summary>
        /// 行脉冲电压（蓝）
        /// </summary>
        public int RowBankVoltageBlue { get; set; }

        /// <summary>
        /// 行时钟起始点
        /// </summary>
        public int LineClockPhase { get; set; }

        /// <summary>
        /// 行脉冲频率
        /// </summary>
        public int LineDutyCycle { get; set; }

        /// <summary>
        /// 行脉冲频率列表
        /// </summary>
        public List<double> LineDutyCycleList { get; set; }

        /// <summary>
        /// 开启低功耗模式,默认为关
        /// </summary>
        public bool IsLowPower { get; set; }

        /// <summary>
        /// 500Mbps带宽驱动，默认0
        /// </summary>
        public int DoubleClk { get; set; }

        /// <summary>
        /// 亮度等级
        /// </summary>
        public int BrightMode { get; set; }

        /// <summary>
        /// In this class it is set only by GetDefaultICNum, to 40.
        /// </summary>
        public int ICNumPerLine { get; set; }
#endif

        /// <summary>
        /// 更新系统频率
        /// 注意，该方法触发其他函数调用
        /// </summary>
        /// <param name="val">频率值</param>
        /// <returns>0:成功;1:异常</returns>
        [System.Security.SecurityCritical]
        [HandleProcessCorruptedStateExceptions]
        public int UpdateSystemClock(int val)
        {
            int result;
            // Together with the two attributes on the method, this catch also receives
            // corrupted-state exceptions such as access violations raised inside the native SDK,
            // which .NET 4 otherwise lets pass catch blocks. Every method here that calls the SDK
            // repeats both attributes for that reason.
            try
            {
                // The property is set before the SDK call, so it keeps val even when the call
                // fails or throws.
                this.SystemClock = val;
                result = SDK.SetSystemClock6619(val);
                //更新时钟相关参数时，需要刷新所有时钟相关数据列
                this.GetRefreshData();
                // This runs after GetRefreshData and, through GetGammaParam, reads GammaMaxValue
                // and ContrastValue again, overwriting the values GetRefreshData just read.
                this.GetDefaultDeltaK9929Self();    //系统频率对DeltaK有影响，需要更新
                this.GetBrightUtilization6619Self();
                string chipCom = "";
                // The cast compares the enum's numeric value. Above 255 the whole chip name is the
                // key. At or below 255 the key is the second underscore-separated part, so for
                // "A_B_C" it is "B". A name with no underscore makes Split('_')[1] throw, and the
                // method returns 1 even though the SDK already holds the new clock.
                if (this.ChipType > (ChipType)255)
                {
                    chipCom = ChipTypeHelper.ChipName(this.ChipType);
                }
                else chipCom = ChipTypeHelper.ChipName(this.ChipType).Split('_')[1];
                // The MCup values are re-read only for chips whose key is in
                // SetSystemClock6619MCup.
                if (SDKRelation.SetSystemClock6619MCup.Contains(chipCom))
                    this.GetMCupSelf();
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
                return 1;
            }
            return result;
        }

        /// <summary>
        /// 更新场频
        /// </summary>
        /// <param name="val">场频值</param>
        /// <returns>0:成功;1:异常</returns>
        [System.Security.SecurityCritical]
        [HandleProcessCorruptedStateExceptions]
        public int UpdateFieldFrequency(int val)
        {
            int result;
            try
            {
                this.FriedFreuquance = val;
                int rtn = SDK.SetFieldFrequence6619(val);
                // A failed set returns before any dependent value is re-read, but FriedFreuquance
                // already holds val.
                if (rtn != 0)
                {
                    return rtn;
                }
                this.GetRefreshData();
                string chipCom = "";
                if (this.ChipType > (ChipType)255)
                {
                    chipCom = ChipTypeHelper.ChipName(this.ChipType);
                }
                else chipCom = ChipTypeHelper.ChipName(this.ChipType).Split('_')[1];
                // This asks whether chipCom occurs inside the text "LS6850", not the other way
                // round. So "LS6850" and any shorter piece of it, such as "6850", skip the default
                // DeltaK refresh, and every other chip gets it.
                if (!"LS6850".Contains(chipCom))
                {
                    this.GetDefaultDeltaK9929Self();// 场频值对DeltaK有影响，需要更新
                }
                this.GetBrightUtilization6619Self();
                this.Get3DParaSelf();
                if (SDKRelation.SetSystemClock6619MCup.Contains(chipCom))
                    this.GetMCupSelf();
                this.GetControlInforSelf();
                this.GetParaTableSelf();
                result = rtn;
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
                return 1;
            }
            return result;
        }

        /// <summary>
        ///更新DataPhase
        /// </summary>
        /// <returns>0:成功;1:异常</returns>
        [System.Security.SecurityCritical]
        [HandleProcessCorruptedStateExceptions]
        public int UpdateDataPhase(int rval, int gval, int bval)
        {
            int result;
            try
            {
                this.RDataPhase = rval;
                this.GDataPhase = gval;
                this.BDataPhase = bval;
                // No dependent value is refreshed after a data phase change.
                result = SDK.SetDataPhase(rval, gval, bval);
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
                return 1;
            }
            return result;
        }

        /// <summary>
        /// 更新黑场消隐值
        /// </summary>
        /// <param name="val0">值0</param>
        /// <param name="val1">值1</param>
        /// <param name="val2">值2</param>
        /// <returns>0:成功;1:异常</returns>
        [System.Security.SecurityCritical]
        [HandleProcessCorruptedStateExceptions]
        public int UpDateShadowZoneVal(int val0, int val1, int val2)
        {
            int result;
            try
            {
                this.ShadowZeroVal0 = val0;
                this.ShadowZeroVal1 = val1;
                this.ShadowZeroVal2 = val2;
                int rtn = SDK.Set9930SetValue(val0, val1, val2);
                // The current DeltaK is read here, not the default one. Both the DeltaK and the
                // brightness utilisation are re-read whatever Set9930SetValue returned.
                this.GetDeltaKSelf();
                this.GetBrightUtilization6619Self();
                result = rtn;
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
                return 1;
            }
            return result;
        }

        /// <summary>
        /// 更新FixVal 与 ROScale
        /// </summary>
        /// <returns>0:成功;1:异常</returns>
        [System.Security.SecurityCritical]
        [HandleProcessCorruptedStateExceptions]
        public unsafe int UpdateFixvalueAndROScale(int fixVal, double roscale)
        {
            int result;
            try
            {
                this.FixValue = fixVal;
                this.ROScale = roscale;
                int rtn = SDK.SetFixValue(fixVal, roscale);
                SDK.GetFixValue(&fixVal, &roscale);
                this.FixValue = fixVal;
                this.ROScale = Math.Round(roscale, 2);
                string chipCom = "";
                if (this.ChipType > (ChipType)255)
                {
                    chipCom = ChipTypeHelper.ChipName(this.ChipType);
                }
                else chipCom = ChipTypeHelper.ChipName(this.ChipType).Split('_')[1];
                // The default DeltaK read is done only for chips in SetSystemClock6619MCup, mainly
                // for its gamma re-read.
                if (SDKRelation.SetSystemClock6619MCup.Contains(chipCom))
                    this.GetDefaultDeltaK9929Self();
                // Both this call and GetDefaultDeltaK9929Self write CompensateValue. Because this
                // one runs last, the property ends with the current DeltaK for every chip, and the
                // default read only matters for its gamma side effects.
                this.GetDeltaKSelf();
                this.GetBrightUtilization6619Self();
                result = rtn;
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
                return 1;
            }
            return result;
        }

        /// <summary>
        /// 更新OE开闭切换电压值
        /// </summary>
        /// <param name="valaR">行脉冲电压设置值的红数据</param>
        /// <param name="valaG">行脉冲电压设置值的绿数据</param>
        /// <param name="valaB">行脉冲电压设置值的蓝数据</param>
        /// <returns>0:成功;1:异常</returns>
        [System.Security.SecurityCritical]
        [HandleProcessCorruptedStateExceptions]
        public int UpdateRowBankVoltage(int valaR, int valaG, int valaB)
        {
            int result;
            try
            {
                this.RowBankVoltageRed = valaR;
                this.RowBankVoltageGreen = valaG;
                this.RowBankVoltageBlue = valaB;
                int rtn = SDK.SetRowBankVoltage(valaR, valaG, valaB);
                // The gamma maximum and both row pull voltage values are re-read whatever
                // SetRowBankVoltage returned.
                this.GetGammaMax6619Self();
                this.GetRowPullVoltageSelf();
                this.GetRowPullVoltageCutSelf();
                result = rtn;
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
                return 1;
            }
            return result;
        }

        /// <summary>
        /// 更新高频状态
        /// </summary>
        /// <param name="val">高频状态值</param>
        /// <returns>0:成功;1:异常</returns>
        [System.Security.SecurityCritical]
        [HandleProcessCorruptedStateExceptions]
        public int UpdateHighFrequenceStatus(int val)
        {
            int result;
            try
            {
                this.HighFrequenceStatus = val;
                int rtn = SDK.SetHighFrequenceStatus(val);
                // The clock-dependent values are re-read whatever SetHighFrequenceStatus returned.
                this.GetRefreshData();
                result = rtn;
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
                return 1;
            }
            return result;
        }

        /// <summary>
        /// The flag is sent as 1 for on and 0 for off. No dependent value is re-read afterwards.
        /// </summary>
        [System.Security.SecurityCritical]
        [HandleProcessCorruptedStateExceptions]
        public int UpdateLowPower(bool isLowPower)
        {
            int result;
            try
            {
                this.IsLowPower = isLowPower;
                int val;
                if (this.IsLowPower)
                {
                    val = 1;
                }
                else
                {
                    val = 0;
                }
                int rtn = SDK.SetLowPower(val);
                result = rtn;
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
                return 1;
            }
            return result;
        }

        /// <summary>
        /// 更新 9331激活设置亮度等级
        /// </summary>
        /// <returns>0:成功;1:异常</returns>
        [System.Security.SecurityCritical]
        [HandleProcessCorruptedStateExceptions]
        public int UpdateSet9931AddBrightMode(int val)
        {
            try
            {
                int rtn = SDK.Set9931AddBrightMode(val);
                // Only a zero result stores BrightMode and refreshes the dependent values. On
                // failure the property keeps its old value.
                if (rtn == 0)
                {
                    this.BrightMode = val;
                    this.GetDefaultDeltaK9929Self();    //模式改变，需要更新
                    this.GetBrightUtilization6619Self();
                    // GetDefaultDeltaK9929Self has already read the gamma defaults through
                    // GetGammaParam, so they are read twice on this path.
                    this.GetDefaultGammaParaSelf();
                }
                return rtn;
            }
            catch (Exception)
            {
                // Exceptions here are not logged, unlike the other update methods.
                return 1;
            }
        }

        /// <summary>
        /// 更新500Mbps带宽驱动设置
        /// </summary>
        /// <returns>0:成功;1:异常</returns>
        [System.Security.SecurityCritical]
        [HandleProcessCorruptedStateExceptions]
        public int UpdateDoubleClk(int val)
        {
            try
            {
                int rtn = SDK.SetDoubleClk(val);
                // DoubleClk is stored after the call whatever it returned. Only an exception
                // leaves the old value.
                this.DoubleClk = val;
                return rtn;
            }
            catch (Exception)
            {
                return 1;
            }
        }

        /// <summary>
        /// 获取6619Gamma相关参数
        /// </summary>
        [System.Security.SecurityCritical]
        [HandleProcessCorruptedStateExceptions]
        public void GetGammaParam()
        {
            try
            {
                // One try covers all three reads, so a throw in one skips the rest. Their return
                // codes are ignored.
                this.GetDefaultGammaParaSelf();
                this.GetGammaMax6619Self();
                this.GetContrastness6619Self();
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
            }
        }

        /// <summary>
        /// 更新时钟相关属性，不弹框，此方法用于其他函数后触发更新，不要在界面调用
        /// </summary>
        [System.Security.SecurityCritical]
        [HandleProcessCorruptedStateExceptions]
        private void GetRefreshData()
        {
            try
            {
                // Return codes are dropped. An exception that escapes a step skips the steps after
                // it, is logged, and does not reach the caller.
                this.GetShiftClockListSelf();
                this.GetShiftClockSelf();
                this.GetThreePara();
                this.GetDefaultPhase9929Self();
                this.GetDutyRationSelf();
                this.GetRowDutyRationSelf();
                this.GetGammaMax6619Self();
                this.GetContrastness6619Self();
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
            }
        }

        /// <summary>
        /// 获取直通模式
        /// </summary>
        [System.Security.SecurityCritical]
        [HandleProcessCorruptedStateExceptions]
        public unsafe int Get16to16ModeSelf()
        {
            int val = 0;
            int result;
            try
            {
                int rtn = SDK.Get16to16Mode(&val);
                this.PassThroughMode = val;
                result = rtn;
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
                return 1;
            }
            return result;
        }

        /// <summary>
        /// 获取点灭修正值
        /// </summary>
        [System.Security.SecurityCritical]
        [HandleProcessCorruptedStateExceptions]
        public unsafe int GetRowDownTimeSelf()
        {
            int val = 0;
            int result;
            try
            {
                int rtn = SDK.GetRowDownTime(&val);
                this.RowShadow = val;
                result = rtn;
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
                return 1;
            }
            return result;
        }

        /// <summary>
        /// 获取恒流源电流
        /// </summary>
        /// <returns>0:成功;1:异常</returns>
        [System.Security.SecurityCritical]
        [HandleProcessCorruptedStateExceptions]
        public unsafe int GetCurrent6619Self()
        {
            int result;
            try
            {
                int val1 = 0;
                int val2 = 0;
                int val3 = 0;
                int rtn = SDK.GetCurrent6619(&val1, &val2, &val3);
                this.CurrentRed = val1;
                this.CurrentGreen = val2;
                this.CurrentBlue = val3;
                result = rtn;
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
                return 1;
            }
            return result;
        }

        /// <summary>
        /// 获取Gamma曲线初值以及移动量参数
        /// </summary>
        /// <returns>0:成功;1:异常</returns>
        [System.Security.SecurityCritical]
        [HandleProcessCorruptedStateExceptions]
        public unsafe int GetDefaultGammaParaSelf()
        {
            int result;
            try
            {
                int startValue = 1;
                int shift = 1;
                int rtn = SDK.GetDefaultGammaPara(&startValue, &shift);
                if (startValue < 0 || shift < 0)
                {
                    return 1;
                }
                this.GammaStartValue = startValue;
                this.GammaShift = shift;
                result = rtn;
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
                return 1;
            }
            return result;
        }

        /// <summary>
        /// 获取行与行之间的状态参数
        /// </summary>
        /// <returns>参数值;1:异常</returns>
        [System.Security.SecurityCritical]
        [HandleProcessCorruptedStateExceptions]
        public unsafe int GetDefaultPhase9929Self()
        {
            int val = 0;
            int result;
            try
            {
                // The SDK status is dropped and the return value is the phase itself. An exception
                // returns 1, which a caller cannot tell apart from a phase of 1.
                SDK.GetDefaultPhase9929(&val);
                this.ClockPhase = val;
                result = val;
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
                return 1;
            }
            return result;
        }

        /// <summary>
        /// 获取16to16版本号
        /// </summary>
        /// <returns>版本号;1:异常</returns>
        [System.Security.SecurityCritical]
        [HandleProcessCorruptedStateExceptions]
        public unsafe int Get16To16VersionSelf()
        {
            int val = 0;
            int result;
            try
            {
                // The return value is the version itself, and an exception also returns 1.
                SDK.Get16to16Version(&val);
                this.Version16To16 = val;
                result = val;
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
                return 1;
            }
            return result;
        }

        /// <summary>
        /// 获取16to16 版本号列表
        /// </summary>
        [System.Security.SecurityCritical]
        [HandleProcessCorruptedStateExceptions]
        public void Get16To16VersionListSelf()
        {
            try
            {
                // The list is cleared only when it exists. If it is null, Add throws, the
                // exception is logged, and nothing is stored.
                if (this.Version16To16List != null && this.Version16To16List.Count > 0)
                {
                    this.Version16To16List.Clear();
                }
                // The SDK writes into a fixed buffer of 100 doubles. If the count it reports
                // exceeds 100, the loop adds the first 100 entries, then indexing throws and the
                // exception is logged.
                double[] array = new double[100];
                int count;
                unsafe
                {
                    // Pinning keeps the garbage collector from moving the array while the native
                    // code writes through the pointer.
                    fixed (double* pointer = &array[0])
                    {
                        SDK.Get16to16VersionList(pointer, &count);
                    }
                }
                for (int i = 0; i < count; i++)
                {
                    this.Version16To16List.Add(array[i]);
                }
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
            }
        }

        /// <summary>
        /// 获取时钟列表
        /// </summary>
        [System.Security.SecurityCritical]
        [HandleProcessCorruptedStateExceptions]
        public void GetShiftClockListSelf()
        {
            try
            {
                if (this.ShiftClockList != null && this.ShiftClockList.Count > 0)
                {
                    this.ShiftClockList.Clear();
                }
                const int SIZE = 1024;      //扩充到1024防止内存溢出
                double[] array = new double[SIZE];
                int count;
                unsafe
                {
                    fixed (double* pointer = &array[0])
                    {
                        SDK.GetShiftClockList6619(pointer, &count);
                    }
                }
                // With SIZE at 1024, a reported count above 1024 stores the first 1024 clocks
                // before the index throws.
                for (int i = 0; i < count; i++)
                {
                    this.ShiftClockList.Add(array[i]);
                }
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
            }
        }

        /// <summary>
        /// 获取时钟
        /// </summary>
        [System.Security.SecurityCritical]
        [HandleProcessCorruptedStateExceptions]
        public unsafe void GetShiftClockSelf()
        {
            try
            {
                double val;
                SDK.GetShiftClock6619(&val);
                this.ShiftClock = Convert.ToDouble(val);
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
            }
        }

        /// <summary>
        /// 获取最大刷新率
        /// </summary>
        [System.Security.SecurityCritical]
        [HandleProcessCorruptedStateExceptions]
        public void GetRefreshRateList6619Self()
        {
            try
            {
                if (this.MaxRefreshRateList != null && this.MaxRefreshRateList.Count > 0)
                {
                    this.MaxRefreshRateList.Clear();
                }
                int val, count;
                // The buffer holds 100 ints. A larger count fills the list to 100 and then throws,
                // which leaves MaxRefreshRate unchanged.
                int[] array = new int[100];
                unsafe
                {
                    fixed (int* pointer = &array[0])
                    {
                        SDK.GetRefreshRateList6619(pointer, &val, &count);
                    }
                }
                for (int i = 0; i < count; i++)
                {
                    this.MaxRefreshRateList.Add(array[i]);
                }
                // The current maximum is stored only after the whole list was copied.
                this.MaxRefreshRate = val;
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
            }
        }

        /// <summary>
        /// 获取绿数据高位数
        /// </summary>
        [System.Security.SecurityCritical]
        [HandleProcessCorruptedStateExceptions]
        public void GetHighNumberListSelf()
        {
            try
            {
                if (this.HighNumberList != null && this.HighNumberList.Count > 0)
                {
                    this.HighNumberList.Clear();
                }
                int val, count;
                int[] array = new int[100];
                unsafe
                {
                    fixed (int* pointer = &array[0])
                    {
                        SDK.GetHighBitsNumList(pointer, &val, &count);
                    }
                }
                for (int i = 0; i < count; i++)
                {
                    this.HighNumberList.Add(array[i]);
                }
                // HighNumber is stored only if every reported entry fit in the 100-slot buffer.
                this.HighNumber = val;
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
            }
        }

        /// <summary>
        /// 获取启动刷新率列表
        /// </summary>
        [System.Security.SecurityCritical]
        [HandleProcessCorruptedStateExceptions]
        public void GetStarRefreshRateListSelf()
        {
            try
            {
                if (this.StarRefreshRateList != null && this.StarRefreshRateList.Count > 0)
                {
                    this.StarRefreshRateList.Clear();
                }
                int val, count;
                int[] array = new int[100];
                unsafe
                {
                    fixed (int* pointer = &array[0])
                    {
                        SDK.GetStartRefreshRateList(pointer, &val, &count);
                    }
                }
                for (int i = 0; i < count; i++)
                {
                    this.StarRefreshRateList.Add(array[i]);
                }
                // StarRefreshRate is stored only if every reported entry fit in the 100-slot
                // buffer.
                this.StarRefreshRate = val;
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
            }
        }

        /// <summary>
        /// 获取行时钟
        /// </summary>
        [System.Security.SecurityCritical]
        [HandleProcessCorruptedStateExceptions]
        public unsafe int GetDefaultRowPhase9929Self()
        {
            int val = 0;
            int result;
            try
            {
                // The return value is the row phase itself, and an exception returns 0.
                SDK.GetDefaultRowPhase9929(&val);
                this.LineClockPhase = val;
                result = val;
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
                return 0;
            }
            return result;
        }

        /// <summary>
        /// 获取屏体ic数
        /// </summary>
        public void GetDefaultICNum()
        {
            // These are fixed numbers with no SDK query. They overwrite any ShiftLenth read by
            // GetShiftLen6619Self.
            this.ShiftLenth = 600;
            this.ICNumPerLine = 40;
        }

        /// <summary>
        /// 获取DeltaK
        /// </summary>
        [System.Security.SecurityCritical]
        [HandleProcessCorruptedStateExceptions]
        public unsafe void GetDeltaKSelf()
        {
            try
            {
                double val;
                SDK.GetDeltaK(&val);
                // CompensateValue is shared with GetDefaultDeltaK9929Self, so the property holds
                // whichever DeltaK was read last.
                this.CompensateValue = val;
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
            }
        }

        /// <summary>
        /// 获取DeltaK
        /// </summary>
        [System.Security.SecurityCritical]
        [HandleProcessCorruptedStateExceptions]
        public unsafe double GetDeltaKSelfWithReturn()
        {
            double val;
            double result;
            try
            {
                SDK.GetDeltaK(&val);
                // This matches GetDeltaKSelf but also returns the value, or 0.0 after an
                // exception.
                this.CompensateValue = val;
                result = val;
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
                return 0.0;
            }
            return result;
        }

        /// <summary>
        /// 获取亮度利用率
        /// </summary>
        [System.Security.SecurityCritical]
        [HandleProcessCorruptedStateExceptions]
        public unsafe void GetBrightUtilization6619Self()
        {
            try
            {
                int val;
                SDK.GetBrightUtilization6619(&val);
                this.BrightnessEfficiency = val;
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
            }
        }

        /// <summary>
        /// 获取6619的Gamma默认时钟，起始电平，最大电平。
        /// </summary>
        /// <returns>0:成功;1:异常</returns>
        [System.Security.SecurityCritical]
        [HandleProcessCorruptedStateExceptions]
        public int GetGammaDefaultClockSelf()
        {
            int result;
            try
            {
                // The return value is the code from the gamma default read. The gamma maximum
                // read's result is not included.
                int rtn = this.GetDefaultGammaParaSelf();
                this.GetGammaMax6619Self();
                result = rtn;
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
                return 0;
            }
            return result;
        }

        /// <summary>
        /// 获取亮度
        /// </summary>
        [System.Security.SecurityCritical]
        [HandleProcessCorruptedStateExceptions]
        public unsafe void GetContrastness6619Self()
        {
            try
            {
                int val;
                SDK.GetContrastness6619(&val);
                this.ContrastValue = val;
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
            }
        }

        /// <summary>
        /// 获取默认DeltaK
        /// </summary>
        /// <returns>DeltaK值，异常时为0</returns>
        [System.Security.SecurityCritical]
        [HandleProcessCorruptedStateExceptions]
        public unsafe double GetDefaultDeltaK9929Self()
        {
            double val = 0.0;
            double result;
            try
            {
                SDK.GetDefaultDeltaK9929(&val);
                this.CompensateValue = val;
                // This chains into GetGammaParam, so every caller of the default DeltaK also
                // re-reads the gamma start, shift, maximum and contrast.
                this.GetGammaParam();// 更新Gamma相关参数
                result = val;
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
                return 0.0;
            }
            return result;
        }

        /// <summary>
        /// 获取消隐参数
        /// </summary>
        [System.Security.SecurityCritical]
        [HandleProcessCorruptedStateExceptions]
        public unsafe void GetMCupSelf()
        {
            try
            {
                int val1, val2, val3;
                SDK.GetMCup(&val1, &val2, &val3);
                this.ColEliminateUpPointOne = val1;
                this.ColEliminateUpPointTwo = val2;
                this.ColEliminateUpPointThree = val3;
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
            }
        }

        /// <summary>
        /// 获取列消隐上点时间
        /// </summary>
        [System.Security.SecurityCritical]
        [HandleProcessCorruptedStateExceptions]
        public unsafe void GetColBankingTimeSelf()
        {
            try
            {
                int val;
                SDK.GetColBankingTime(&val);
                this.LineCharge = val;
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
            }
        }

        /// <summary>
        /// 获取行脉冲频率
        /// </summary>
        [System.Security.SecurityCritical]
        [HandleProcessCorruptedStateExceptions]
        public void GetRowDutyRationSelf()
        {
            try
            {
                if (this.LineDutyCycleList != null && this.LineDutyCycleList.Count > 0)
                {
                    this.LineDutyCycleList.Clear();
                }
                int index;
                double[] array = new double[7];
                unsafe
                {
                    fixed (double* pointer = &array[0])
                    {
                        SDK.GetRowDutyRation(pointer, &index);
                    }
                }
                // Exactly seven entries are always added, because the SDK reports no count for
                // this list. LineDutyCycle takes whatever the SDK wrote to index.
                for (int i = 0; i < 7; i++)
                {
                    this.LineDutyCycleList.Add(array[i]);
                }
                this.LineDutyCycle = index;
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
            }
        }

        /// <summary>
        ///获取ROScale
        /// </summary>
        [System.Security.SecurityCritical]
        [HandleProcessCorruptedStateExceptions]
        public unsafe void GetFixValueSelf()
        {
            try
            {
                int val1;
                double val2;
                SDK.GetFixValue(&val1, &val2);
                this.FixValue = val1;
                // Math.Round uses round-half-to-even, so 1.2345 becomes 1.23 and 0.125 becomes
                // 0.12. UpdateFixvalueAndROScale rounds the read-back the same way.
                this.ROScale = Math.Round(val2, 2);
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
            }
        }

        /// <summary>
        ///获取 Start Scan 四组参数
        /// </summary>
        [System.Security.SecurityCritical]
        [HandleProcessCorruptedStateExceptions]
        private unsafe void GetStartScanSelf()
        {
            try
            {
                int val1, val2, val3, val4;
                SDK.GetStartScan(&val1, &val2, &val3, &val4);
                this.StartScanOne = val1;
                this.StartScanTwo = val2;
                this.StartScanThree = val3;
                this.StartScanFour = val4;
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
            }
        }

        /// <summary>
        /// 获取最小脉宽
        /// </summary>
        [System.Security.SecurityCritical]
        [HandleProcessCorruptedStateExceptions]
        public unsafe void GetMinPulseSelf()
        {
            try
            {
                int val;
                SDK.GetMinPulse(&val);
                this.MinWidth = val;
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
            }
        }

        /// <summary>
		/// 获取debug参数
		/// </summary>
        [System.Security.SecurityCritical]
        [HandleProcessCorruptedStateExceptions]
        public unsafe void GetErrorSelf()
        {
            try
            {
                double val1, val2, val3, val4, val5, val6, val7, val8, val9, val10, val11, val12;
                string chipCom = "";
                // The chip name is resolved before any GetError call. If the split throws, every
                // Jump value keeps its previous content.
                if (this.ChipType > (ChipType)255)
                {
                    chipCom = ChipTypeHelper.ChipName(this.ChipType);
                }
                else chipCom = ChipTypeHelper.ChipName(this.ChipType).Split('_')[1];
                // Index 0 feeds the Red values, 1 feeds Green and 2 feeds Blue, as the assignments
                // below show.
                SDK.GetError(0, &val1, &val2, &val3, &val4);
                SDK.GetError(1, &val5, &val6, &val7, &val8);
                SDK.GetError(2, &val9, &val10, &val11, &val12);
                // Each GetError call fills four outputs (a, b, c, d) for one colour. The three
                // mappings turn them into Jump One..Five as follows: SetError1st chips get (0, d,
                // 0, a, c), SetError2nd chips get (a, c, b, 0, 0), and all others get (a, d, b, 0,
                // 0).
                if (SDKRelation.SetError1st.Contains(chipCom))
                {
                    this.RedJumpOne = 0;
                    this.RedJumpTwo = val4;
                    this.RedJumpThree = 0;
                    this.RedJumpFour = val1;
                    this.RedJumpFive = val3;
                    this.GreenJumpOne = 0;
                    this.GreenJumpTwo = val8;
                    this.GreenJumpThree = 0;
                    this.GreenJumpFour = val5;
                    this.GreenJumpFive = val7;
                    this.BlueJumpOne = 0;
                    this.BlueJumpTwo = val12;
                    this.BlueJumpThree = 0;
                    this.BlueJumpFour = val9;
                    this.BlueJumpFive = val11;
                }
                else if (SDKRelation.SetError2nd.Contains(chipCom))
                {
                    this.RedJumpOne = val1;
                    this.RedJumpTwo = val3;
                    this.RedJumpThree = val2;
                    this.RedJumpFour = 0;
                    this.RedJumpFive = 0;
                    this.GreenJumpOne = val5;
                    this.GreenJumpTwo = val7;
                    this.GreenJumpThree = val6;
                    this.GreenJumpFour = 0;
                    this.GreenJumpFive = 0;
                    this.BlueJumpOne = val9;
                    this.BlueJumpTwo = val11;
                    this.BlueJumpThree = val10;
                    this.BlueJumpFour = 0;
                    this.BlueJumpFive = 0;
                }
                else
                {
                    this.RedJumpOne = val1;
                    this.RedJumpTwo = val4;
                    this.RedJumpThree = val2;
                    this.RedJumpFour = 0;
                    this.RedJumpFive = 0;
                    this.GreenJumpOne = val5;
                    this.GreenJumpTwo = val8;
                    this.GreenJumpThree = val6;
                    this.GreenJumpFour = 0;
                    this.GreenJumpFive = 0;
                    this.BlueJumpOne = val9;
                    this.BlueJumpTwo = val12;
                    this.BlueJumpThree = val10;
                    this.BlueJumpFour = 0;
                    this.BlueJumpFive = 0;
                }
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
            }
        }

        /// <summary>
        /// 获取行消隐模式
        /// </summary>
        [System.Security.SecurityCritical]
        [HandleProcessCorruptedStateExceptions]
        public unsafe void GetRowBankingModeSelf()
        {
            try
            {
                int val1, val2, val3;
                SDK.GetRowBankingMode(&val1, &val2, &val3);
                this.RowEliminateModeOne = val1;
                this.RowEliminateModeTwo = val2;
                this.RowEliminateModeThree = val3;
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
            }
        }

        /// <summary>
        /// 获取列消隐等待时间
        /// </summary>
        [System.Security.SecurityCritical]
        [HandleProcessCorruptedStateExceptions]
        public unsafe int GetColBankingWaitingTimeSelf()
        {
            int val;
            int result;
            try
            {
                int rtn = SDK.GetColBankingWaitingTime(&val);
                this.ShadowZone = val;
                result = rtn;
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
                return 1;
            }
            return result;
        }

        /// <summary>
        /// 获取发消隐释放时间
        /// </summary>
        [System.Security.SecurityCritical]
        [HandleProcessCorruptedStateExceptions]
        public unsafe int GetColReleaseTimeSelf()
        {
            int val = 0;
            int result;
            try
            {
                int rtn = SDK.GetColReleaseTime(&val);
                this.ShadowThree = val;
                result = rtn;
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
                return 1;
            }
            return result;
        }

        /// <summary>
        /// 获取系统时钟6619
        /// </summary>
        [System.Security.SecurityCritical]
        [HandleProcessCorruptedStateExceptions]
        public unsafe int GetSystemClock6619Self()
        {
            int val = 0;
            int result;
            try
            {
                int rtn = SDK.GetSystemClock6619(&val);
                this.SystemClock = val;
                result = rtn;
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
                return 1;
            }
            return result;
        }

        /// <summary>
        /// 获取GAMMA起始点
        /// </summary>
        [System.Security.SecurityCritical]
        [HandleProcessCorruptedStateExceptions]
        public unsafe int GetGammaStart6619Self()
        {
            int val = 0;
            int result;
            try
            {
                int rtn = SDK.GetGammaStart6619(&val);
                this.GammaStartValue = val;
                result = rtn;
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
                return 1;
            }
            return result;
        }

        /// <summary>
        /// 6619Gamma最大值
        /// </summary>
        [System.Security.SecurityCritical]
        [HandleProcessCorruptedStateExceptions]
        public unsafe int GetGammaMax6619Self()
        {
            int val = 0;
            int result;
            try
            {
                int rtn = SDK.GetGammaMax6619(&val);
                this.GammaMaxValue = val;
                result = rtn;
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
                return 1;
            }
            return result;
        }

        /// <summary>
        /// 获取场频
        /// </summary>
        [System.Security.SecurityCritical]
        [HandleProcessCorruptedStateExceptions]
        public unsafe int GetFieldFrequence6619Self()
        {
            int val = 0;
            int result;
            try
            {
                int rtn = SDK.GetFieldFrequence6619(&val);
                this.FriedFreuquance = val;
                result = rtn;
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
                return 1;
            }
            return result;
        }

        /// <summary>
        /// 获取隔行扫描
        /// </summary>
        [System.Security.SecurityCritical]
        [HandleProcessCorruptedStateExceptions]
        public unsafe int GetScanNum6619Self()
        {
            int val = 0;
            int result;
            try
            {
                int rtn = SDK.GetScanNum6619(&val);
                this.ScanType = val;
                result = rtn;
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
                return 1;
            }
            return result;
        }

        /// <summary>
        /// 获取断线检测点数
        /// </summary>
        [System.Security.SecurityCritical]
        [HandleProcessCorruptedStateExceptions]
        public unsafe int GetDryJointNum()
        {
            int val = 0;
            int result;
            try
            {
                int rtn = SDK.GetDryJointNum(&val);
                this.DryJointNum = val;
                result = rtn;
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
                return 1;
            }
            return result;
        }

        /// <summary>
        /// 设置断线检测点数
        /// </summary>
        /// <param name="ntemp">设置值</param>
        /// <returns>0:成功;1:异常</returns>
        [System.Security.SecurityCritical]
        [HandleProcessCorruptedStateExceptions]
        public int SetDryJointNum(int ntemp)
        {
            int result;
            try
            {
                // The property is set before the SDK call and keeps ntemp if the call fails.
                this.DryJointNum = ntemp;
                int rtn = SDK.SetDryJointNum(ntemp);
                result = rtn;
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
                return 1;
            }
            return result;
        }

        /// <summary>
        /// 获取移位寄存器长度
        /// </summary>
        [System.Security.SecurityCritical]
        [HandleProcessCorruptedStateExceptions]
        public unsafe int GetShiftLen6619Self()
        {
            int val = 0;
            int result;
            try
            {
                int rtn = SDK.GetShiftLen6619(&val);
                this.ShiftLenth = val;
                result = rtn;
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
                return 1;
            }
            return result;
        }

        /// <summary>
        /// 获取相位差
        /// </summary>
        [System.Security.SecurityCritical]
        [HandleProcessCorruptedStateExceptions]
        public unsafe int GetClockPhase6619Self()
        {
            int val = 0;
            int result;
            try
            {
                int rtn = SDK.GetClockPhase6619(&val);
                this.ClockPhase = val;
                result = rtn;
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
                return 1;
            }
            return result;
        }

        /// <summary>
        /// 获取OE低电平
        /// </summary>
        [System.Security.SecurityCritical]
        [HandleProcessCorruptedStateExceptions]
        public unsafe int GetOELoLevelSelf()
        {
            int val = 0;
            int result;
            try
            {
                int rtn = SDK.GetOELoLevel(&val);
                this.OELoLevel = val;
                result = rtn;
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
                return 1;
            }
            return result;
        }

        /// <summary>
        /// 获取OE高电平
        /// </summary>
        [System.Security.SecurityCritical]
        [HandleProcessCorruptedStateExceptions]
        public unsafe int GetOEHiLevelSelf()
        {
            int val = 0;
            int result;
            try
            {
                int rtn = SDK.GetOEHiLevel(&val);
                this.OEHiLevel = val;
                result = rtn;
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
                return 1;
            }
            return result;
        }

        /// <summary>
        ///获取最大亮度
        /// </summary>
        [System.Security.SecurityCritical]
        [HandleProcessCorruptedStateExceptions]
        public unsafe int GetBrightBFSelf()
        {
            int val = 0;
            int result;
            try
            {
                int rtn = SDK.GetBrightBF(&val);
                this.MaxBrightness = val;
                result = rtn;
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
                return 1;
            }
            return result;
        }
    }
}
