/*
 * Adapts one LED driver chip family to the cabinet-tool chip library. It reads the six register
 * group blocks out of a parameter table and builds register write and read commands for current
 * gain and point detection. Gain gets and sets go through LCTDataContext.ChipGainHelper.
 * InitCabinetChip initializes the LCTDataContext helpers for the board, so Init or
 * UpdatePointDetectConfig should run before gain or point-detect queries. Each gain getter
 * re-reads the helper, and each setter writes R, G and B back at once. Point detection caches the
 * helper's config in _cabinetToolDetectParam and converts it to a PointDetectParameter for the UI,
 * then syncs UI values back into that cache before building send packages.
 */
using CabinetManager.Logic;
using ChipCommon.Model;
using Nova.DMLayer.Common;
using Nova.DMLayer.Object;
using Nova.DMLayer.Object.Cabinet;
using Nova.DMLayer.Object.DetectPointConfig;
using Nova.DMLayer.Object.XxController;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using Nova.SampleFrameWork.Common;
using ScanBoardAccessor;
using BRARARIO.ControllerMode;
using ThirdGenProtocolLib;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 126、138芯片工具类扩展属性类
    /// </summary>
    [NeedReflect]
    public class CabinetToolChipRGBVExtendProperty :
        ChipBaseExtendPropey, ICurrentGainChip,
        ISpecialGroupRegistor, ISupportPointDetect, IFirstGroupRegistor,
        ISecondGroupRegistor, IThirdGroupRegistor, IFourthGroupRegistor,
        IFifthGroupRegistor, ISixthGroupRegistor
    {
        /// <summary>
        /// 是否使用新Module平台
        /// </summary>
        public override bool IsUseNewModule
        {
            get
            {
                // Always true, so callers treat this chip as running on the newer module platform
                // whatever the board.
                return true;
            }
        }

        /// <summary>
        /// 扩展属性支持的版本号
        /// </summary>
        public override byte ChipLibVersion
        {
            get
            {
                // Fixed at 0 for every instance; the version passed to the chip library in
                // InitCabinetChip is built separately from the board's module version numbers.
                return 0;
            }
        }


        /// <summary>
        /// SpecialDataLen
        /// </summary>
        public int SpecialDataLen { get; set; } = 768;
        /// <summary>
        /// 构造函数
        /// </summary>
        public CabinetToolChipRGBVExtendProperty()
        {
            // Pulls the current R/G/B gains from the chip gain helper into the backing fields at
            // construction; if the helper returns null the fields stay 0.
            GetGainInfo();
            // Default point-detect settings that hold until UpdatePointDetectConfig replaces the
            // whole object with values converted from the chip helper.
            PointDetectParameter = new PointDetectParameter()
            {
                DetectType = DetectPointType.ShortAndOpenCircuit,
                IsUseThreshold = false,
                Threshold = ThresholdType.Low,
                ThresholdGradeCount = 0,
                ConfigGroupType = RegisterGroupType.Special,
                IsNeedConfigRegister = false,
            };
        }

        /// <summary>
        /// 复制拷贝操作
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool CopyTo(object obj)
        {
            // Returns false rather than throwing for null or for another type, which is what Clone
            // checks to decide between the copy and null.
            if (obj == null)
            {
                return false;
            }

            if (!(obj is CabinetToolChipRGBVExtendProperty))
            {
                return false;
            }

            // Chip type and the seven group arrays are assigned by reference, so source and target
            // share the same byte arrays afterwards; changing bytes inside one array changes both
            // objects.
            var chipExtendProperty = (CabinetToolChipRGBVExtendProperty)obj;
            chipExtendProperty.ChipType = this.ChipType;
            chipExtendProperty.SpcialData = this.SpcialData;
            chipExtendProperty.DataFirst = this.DataFirst;
            chipExtendProperty.DataSecond = this.DataSecond;
            chipExtendProperty.DataThird = this.DataThird;
            chipExtendProperty.DataFourth = this.DataFourth;
            chipExtendProperty.DataFifth = this.DataFifth;
            chipExtendProperty.DataSixth = this.DataSixth;

            // Only RegGoups gets a fresh array copy; when the source's RegGoups is null or empty,
            // the target keeps whatever RegGoups it already had.
            if (this.RegGoups != null && this.RegGoups.Length > 0)
            {
                chipExtendProperty.RegGoups = new byte[this.RegGoups.Length];
                Array.Copy(RegGoups, chipExtendProperty.RegGoups, RegGoups.Length);
            }
            return true;
        }

        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // The constructor already queries gains and sets default point-detect parameters;
            // CopyTo then overwrites chip type and register data, but not PointDetectParameter,
            // the gain step table or the cached detect config.
            var chipExtendProperty = new CabinetToolChipRGBVExtendProperty();
            if (CopyTo(chipExtendProperty))
            {
                return chipExtendProperty;
            }
            return null;
        }

        /// <summary>
        /// 从表配置文件读取的数据转换到类中
        /// </summary>
        /// <param name="data"></param>
        /// <param name="scanProperty"></param>
        /// <returns></returns>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // The table must be exactly MAX_PARAMETER_TABLE_LEN bytes; scanProperty is only
            // checked for null and is not read. A null data array throws at data.Length before any
            // check.
            if (data.Length != MaxValueInfo.MAX_PARAMETER_TABLE_LEN  || scanProperty == null)
            {
                return false;
            }
            // Each source offset equals the low part of that group's register address: 141 is 0x8D
            // (FirstRegisterAddr 0x0200008D), 234 is 0xEA, 113 is 0x71, 245 is 0xF5, 344 is 0x158
            // and 350 is 0x15E. The lengths 8, 8, 8, 6, 6, 6 match FirstDataLen through
            // SixthDataLen.
            var dataFirst = new byte[8];
            Array.Copy(data, 141, dataFirst, 0, 8);
            FromFirstGroupBytes(dataFirst);

            var dataSecond = new byte[8];
            Array.Copy(data, 234, dataSecond, 0, 8);
            FromSecondGroupBytes(dataSecond);

            var dataThird = new byte[8];
            // The third group lies before the first in the table (offset 113 against 141), so
            // these copies follow group number rather than table position.
            Array.Copy(data, 113, dataThird, 0, 8);
            FromThirdGroupBytes(dataThird);

            var dataFourth = new byte[6];
            Array.Copy(data, 245, dataFourth, 0, 6);
            FromFourthGroupBytes(dataFourth);

            var dataFifth = new byte[6];
            Array.Copy(data, 344, dataFifth, 0, 6);
            FromFifthGroupBytes(dataFifth);

            // Fifth and sixth blocks are adjacent in the table: 344 + 6 = 350.
            var dataSixth = new byte[6];
            Array.Copy(data, 350, dataSixth, 0, 6);
            FromSixthGroupBytes(dataSixth);

            return true;
        }

        /// <summary>
        /// 将数据转换到数组中
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // The base class fills the table first; the 0x02 address area is then rewritten for
            // the board's driver chip code.
            base.ToArray(scanProperty, ref data);
            // Falls back to chip code 0 when the board, its module properties or its driver chip
            // type is null.
            int drvChipType = scanProperty?.StandardLedModuleProp?.DriverChipType?.ChipCode ?? 0;
            LCTDataContext.PackageHelper.Update02Address(ref data, drvChipType, false);
            // Always returns true; the base call's result is not examined.
            return true;
        }

        /// <summary>
        /// 初始化芯片
        /// </summary>
        /// <param name="scanBoardProp">扫描板属性</param>
        /// <param name="bin">二进制数据</param>
        public override void Init(ScanBoardProperty scanBoardProp, byte[] bin = null)
        {
            // The chip library must be initialized before the step table is built, because
            // CreateDefineCurrentGainStepInfo reads from the gain helper that this call sets up.
            InitCabinetChip(scanBoardProp, bin);

            // 初始化增益信息到LED模组工具类的内部类结构
            CurrentGainStepInfo = CreateDefineCurrentGainStepInfo();

            return;
        }

        /// <summary>
        /// Shared by Init and UpdatePointDetectConfig. It tears down earlier cabinet-tool state,
        /// reinitializes the chip library for this board and optionally loads a receiver-card
        /// binary. Steps run in order: release, dispose, wait, init, then load.
        /// </summary>
        private void InitCabinetChip(ScanBoardProperty scanBoardProp, byte[] bin)
        {
            // 释放机箱工具类资源
            CabinetManagerHelper.ReleaseCabinetDetailResources();

            // The bound user control is disposed and cleared before re-initializing, so the new
            // initialization starts without the previous control attached.
            if (LCTDataContext.InitHelper.BindUserControl != null)
            {
                (LCTDataContext.InitHelper.BindUserControl as IDisposable).Dispose();
                LCTDataContext.InitHelper.BindUserControl = null;
            }

            // 等待100毫秒，保证资源已经被释放
            System.Threading.Thread.Sleep(100);

            //初始化机箱工具的所有工具类资源，不绑定发送回调
            ChipLibVersion libVersion = new ChipLibVersion();
            // The version triple comes from the module's main, B and C version numbers; a null
            // scanBoardProp or StandardLedModuleProp throws here.
            libVersion.MainVer = scanBoardProp.StandardLedModuleProp.MainVersion;
            libVersion.SubVer = scanBoardProp.StandardLedModuleProp.BVersion;
            libVersion.Revision = scanBoardProp.StandardLedModuleProp.CVersion;
            // Chip type is this instance's ChipCode cast to ModuleChipType and DecType is
            // converted to int; the null argument leaves no send callback bound, as the comment
            // above says.
            LCTDataContext.InitHelper.Init((ModuleChipType)ChipType.ChipCode, scanBoardProp.StandardLedModuleProp.DriverTypePro, Convert.ToInt32(scanBoardProp.StandardLedModuleProp.DecType), libVersion, null, true);
            // Without a binary, the chip library keeps the parameters its Init produced.
            if (bin != null)
            {
                //通过扫描板赋值方式赋值
                ScanBoardAccessor.SendScanBoardParameters.Instance.ParamRcfgx.ReadReceiverCardParam(bin);
            }
        }



        /// <summary>
        /// 读数据
        /// </summary>
        public static Dictionary<uint, byte[]> GetData()
        {
            // Static and uncached: each call fetches the receiver card's binary over a NET
            // connection and parses it into byte blocks keyed by register address.
            // GetCurrentGainSendCmds looks up SpecialRegisterAddr and Frequency21ParamAddr in the
            // result.
            return RcfgxFileHelper.ParseBinData(NormalSingleton<PDlayer.NCF.NCFOperation>.Instance.GetBinByReceiverCard(
                CommonConstValue.Instance.ReceiverCardInstance,
                EquipmentConnectionMode.NET,
                true,
                false));
        }
        #region ICurrentGainChip

        /// <summary>
        /// Backing values for the gain properties; they only hold the last value read from or
        /// written to the chip gain helper.
        /// </summary>
        private int _redGain = 0;
        private int _greenGain = 0;
        private int _blueGain = 0;
        private int _vRedGain = 0;


        /// <summary>
        /// 红基色
        /// </summary>
        [XmlIgnore]
        public int RedGain
        {
            get
            {
                // Every read re-queries the helper, so the value reflects the chip library's
                // current state rather than the last value set on this object.
                GetGainInfo();
                return _redGain;
            }
            // The setter truncates to a byte before storing, for example 300 becomes 44, then
            // pushes R, G and B to the helper together.
            set
            { _redGain = (byte)value; SetGainInfo(); }
        }
        /// <summary>
        /// 绿基色
        /// </summary>
        [XmlIgnore]
        public int GreenGain
        {
            get
            {
                GetGainInfo();
                return this._greenGain;
            }
            set
            { _greenGain = (byte)value; SetGainInfo(); }
        }
        /// <summary>
        /// 蓝基色
        /// </summary>
        [XmlIgnore]
        public int BlueGain
        {
            get
            {
                GetGainInfo();
                return this._blueGain;
            }
            set
            { _blueGain = (byte)value; SetGainInfo(); }
        }

        /// <summary>
        /// V红基色
        /// </summary>
        [XmlIgnore]
        public int VRedGain
        {
            get
            {
                // GetGainInfo fills this field from RGain, so after a refresh it holds the same
                // value as RedGain.
                GetGainInfo();
                return _vRedGain;
            }
            set
            { _vRedGain = (byte)value; SetGainInfo(); }
        }


        /// <summary>
        /// 当前增益步阶信息 索引为增益步阶 值为档位信息（这个是和具体芯片相关）
        /// 索引有对照表，比如8bit位则对应256阶
        /// </summary>
        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo { get; set; } = new CurrentGainStepInfo();

        /// <summary>
        /// 是否需要增益前需要读取寄存器
        /// </summary>
        [XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain { get { return true; } }

        /// <summary>
        /// 增益映射比例 暂时用不到 接口要求实现
        /// </summary>
        [XmlIgnore]
        public int GainMappingScale { get; set; }

        /// <summary>
        /// 查询增益信息
        /// </summary>
        private void GetGainInfo()
        {
            // A null result from the helper leaves all four fields unchanged.
            Nova.DMLayer.Object.XxController.GainInfo gain = LCTDataContext.ChipGainHelper.GetGainInfo();
            if (gain != null)
            {
                this._redGain = (int)gain.RGain;
                this._greenGain = (int)gain.GGain;
                this._blueGain = (int)gain.BGain;
                this._vRedGain = (int)gain.RGain;
            }
        }
        /// <summary>
        /// 设置增益信息
        /// </summary>
        private void SetGainInfo()
        {
            // Builds a new GainInfo from the backing fields, each cast to a byte; only R, G and B
            // are set on it.
            LCTDataContext.ChipGainHelper.SetGainInfo(new Nova.DMLayer.Object.XxController.GainInfo()
            {
                RGain = (byte)_redGain,
                GGain = (byte)_greenGain,
                BGain = (byte)_blueGain,
            });
        }

        /// <summary>
        /// Builds a fresh step table from the helper's step info. When the helper returns null, the
        /// table comes back empty. The Get methods below treat an empty table as a reason to
        /// rebuild on the next call.
        /// </summary>
        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            var currentGainStepInfo = new CurrentGainStepInfo();


            var myConvertParam = LCTDataContext.ChipGainHelper.GetGainStepInfo();
            if (myConvertParam != null)
            {
                currentGainStepInfo.TotalStep = myConvertParam.TotalStep;
                // Each mapping entry is copied into a new RegistorGainMapping, so this table does
                // not hold the helper's own mapping objects.
                foreach (var item in myConvertParam.GainStepMapping)
                {
                    currentGainStepInfo.GainStepMapping.Add(item.Key, new RegistorGainMapping { CurrentGain = item.Value.CurrentGain, RegistorValue = item.Value.RegistorValue });
                }
            }
            return currentGainStepInfo;
        }

        #region 增益辅助计算函数，提供LED模组已经验证的函数

        /// <summary>
        /// 获得电流值
        /// </summary>
        /// <param name="resitanceValue"></param>
        /// <param name="currentGain"></param>
        /// <returns></returns>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            // Current = 0.6 × gain × 24000 / resistance; with resistance 1000 and gain 1 the
            // result is 14.4. A resistance of 0 gives infinity under float division rather than an
            // exception.
            return 0.6f * currentGain * 24.0f * 1000.0f / resitanceValue;
        }

        /// <summary>
        /// 获得增益值
        /// </summary>
        /// <param name="resitanceValue"></param>
        /// <param name="current"></param>
        /// <returns></returns>
        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            // Inverse of GetCurrentFromGain: current 14.4 with resistance 1000 gives 14400 / 14400
            // = 1.
            return (current * resitanceValue) / (24 * 1000 * 0.6f);
        }

        /// <summary>
        /// 获得默认增益步阶与寄存器配置值，
        /// </summary>
        /// <param name="defalutStep"></param>
        /// <param name="registorValue"></param>
        /// <param name="currentGain"></param>
        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            // Outputs start at zero and stay zero when the helper has no default gain or the step
            // table is still empty after a rebuild.
            defalutStep = 0;
            registorValue = 0;
            currentGain = 0;

            // Lazily rebuilds the step table when it is missing or empty; this also covers
            // instances created by Clone or deserialization before Init ran.
            if (CurrentGainStepInfo == null || CurrentGainStepInfo.GainStepMapping.Count < 1)
            {
                CurrentGainStepInfo = CreateDefineCurrentGainStepInfo();
            }

            var currentGainInfo = LCTDataContext.ChipGainHelper.GetDefaultGain();
            if (currentGainInfo != null && CurrentGainStepInfo != null && CurrentGainStepInfo.GainStepMapping.Count > 0)
            {
                // Only the red level serves as the default step, and it is used directly as a key
                // into GainStepMapping with no range check.
                defalutStep = currentGainInfo.RLevel;
                var regGainMapping = CurrentGainStepInfo.GainStepMapping[defalutStep];
                registorValue = regGainMapping.RegistorValue;
                currentGain = regGainMapping.CurrentGain;
            }
        }

        /// <summary>
        /// 由寄存器值，获取步阶档位和当前电流增益
        /// </summary>
        /// <param name="registorValue"></param>
        /// <param name="currentGain"></param>
        /// <param name="step"></param>
        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // The register value is taken as the step itself, so the table's step keys and
            // register values are treated as the same number here.
            step = registorValue;
            currentGain = 0;

            if (CurrentGainStepInfo == null || CurrentGainStepInfo.GainStepMapping.Count < 1)
            {
                CurrentGainStepInfo = CreateDefineCurrentGainStepInfo();
            }

            if (CurrentGainStepInfo != null && CurrentGainStepInfo.GainStepMapping.Count > 0)
            {
                // Clamps only from above: with TotalStep 64, a register value of 70 becomes step
                // 63, whose current gain is then returned.
                if (step >= CurrentGainStepInfo.TotalStep)
                {
                    step = CurrentGainStepInfo.TotalStep - 1;
                }
                currentGain = CurrentGainStepInfo.GainStepMapping[step].CurrentGain;
            }
        }

        /// <summary>
        /// 获得当前增益的范围
        /// </summary>
        /// <param name="maxGain"></param>
        /// <param name="minGain"></param>
        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0;
            minGain = 0;
            if (CurrentGainStepInfo == null || CurrentGainStepInfo.GainStepMapping.Count < 1)
            {
                CurrentGainStepInfo = CreateDefineCurrentGainStepInfo();
            }
            if (CurrentGainStepInfo != null && CurrentGainStepInfo.GainStepMapping.Count > 0)
            {
                var totalStep = CurrentGainStepInfo.TotalStep;
                // Minimum current is read from step 0 and maximum from step TotalStep - 1, so both
                // keys are expected in the table; with TotalStep 64 these are keys 0 and 63.
                minGain = CurrentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = CurrentGainStepInfo.GainStepMapping[totalStep - 1].CurrentGain;
            }
        }
        #endregion

        /// <summary>
        /// 获取所有需要发送的指令集合
        /// </summary>
        /// <returns>IEnumerable 对需要发送的指令集合</returns>  
        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            // Reads the board's binary on every call. When the special block is present, it
            // replaces SpcialData and RegGoups, and FromSpecialGroupBytes resizes SpecialDataLen
            // to its length.
            var dataBin = GetData();
            RegisterCmdInfo gainCmd;
            if (dataBin.ContainsKey(SpecialRegisterAddr))
            {
                var specialDataLen = dataBin[SpecialRegisterAddr].Length;
                // A copy is taken so SpcialData and RegGoups share one new array instead of the
                // parsed dictionary's array.
                var dataSpecial = new byte[specialDataLen];
                Array.Copy(dataBin[SpecialRegisterAddr], dataSpecial, specialDataLen);
                FromSpecialGroupBytes(dataSpecial);
                RegGoups = dataSpecial;
            }
            // Built even when the special block is absent; RegisterData is then whatever
            // SpcialData already held. The address is split into 16-bit halves: 0x1B000000 gives
            // high 0x1B00 and low 0x0000.
            gainCmd = new RegisterCmdInfo
            {
                Address = new ChipCommonData.RegisterAddress
                {
                    HightAddress = (ushort)(SpecialRegisterAddr >> 16),
                    LowAddress = (ushort)SpecialRegisterAddr
                },
                RegisterData = GetSpecialGroupBytes(),
                RegisterType = RegisterGroupType.Special
            };
            var chipCmds = new List<RegisterCmdInfo>() { gainCmd };

            // The frequency block is optional. When present, it is appended with its bytes taken
            // unchanged from the binary and is also tagged as a special group.
            if (dataBin.ContainsKey(AddressMapping.Frequency21ParamAddr))
            {
                chipCmds.Add(new RegisterCmdInfo
                {
                    Address = new ChipCommonData.RegisterAddress
                    {
                        HightAddress = (ushort)(AddressMapping.Frequency21ParamAddr >> 16),
                        LowAddress = (ushort)AddressMapping.Frequency21ParamAddr,
                    },
                    RegisterData = dataBin[AddressMapping.Frequency21ParamAddr],
                    RegisterType = RegisterGroupType.Special
                });
            }
            return chipCmds;
        }

        #endregion

        #region ISupportPointDetect

        /// <summary>
        /// 点检参数
        /// </summary>
        public PointDetectParameter PointDetectParameter { get; set; }

        /// <summary>
        /// 定制接口，用于刷新点检配置
        /// </summary>
        /// <param name="scanBoardProp"></param>
        /// <param name="bin"></param>
        /// <returns></returns>
        public override bool UpdatePointDetectConfig(ScanBoardProperty scanBoardProp, byte[] bin)
        {
            // 先初始化芯片
            InitCabinetChip( scanBoardProp,  bin);
            // 获取点检配置参数
            _cabinetToolDetectParam = LCTDataContext.ChipPointDetectHelper.GetPointDetectParameters();
            // On a null config, the cached field stays null and PointDetectParameter keeps its
            // previous value.
            if (_cabinetToolDetectParam == null)
            {
                SystemLogCtrl.Error("UpdatePointDetectConfig >> _cabinetToolDetectParam is NULL");
                return false;
            }
            // 转换为LCT标准点检参数
            PointDetectParameter = CabinetToolParaToLCTPara(_cabinetToolDetectParam);
            // Conversion also writes the chosen default type back into the cached config, so UI
            // and cached send parameters start from the same type.
            return PointDetectParameter != null;
        }

        /// <summary>
        /// 缓存的机箱工具参数，用于后续发送使用
        /// </summary>
        [XmlIgnore]
        private DetectPointConfigParam _cabinetToolDetectParam;

        /// <summary>
        /// HW检点类型 -> LCT检点类型
        /// </summary>
        private DetectPointType ConvertHwDetectPointTypeToLct(HWDetectPointType hwType)
        {
            // Any HW type without its own case maps to ShortAndOpenCircuit, the same value the
            // constructor uses.
            switch (hwType)
            {
                case HWDetectPointType.OpenAndShortLedDriveIC:
                    return DetectPointType.ShortAndOpenCircuit;
                case HWDetectPointType.OpenAndShortBreakDetect:
                    return DetectPointType.OpenAndShortCheck;
                case HWDetectPointType.OpenAndShortCowHouseConsumption:
                    return DetectPointType.OpenAndShortLedDriver;
                case HWDetectPointType.OpenAndShortMyLEDDrive:
                    return DetectPointType.OpenAndShortMyLEDDriver;
                default:
                    return DetectPointType.ShortAndOpenCircuit;
            }
        }

        /// <summary>
        /// 将HW芯片返回的类型转换为LCT的支持检点类型列表
        /// </summary>
        private List<DetectPointType> ConvertSupportDetectPointTypes(List<HWDetectPointType> hwTypes)
        {
            // Never returns null; a null input gives an empty list.
            var result = new List<DetectPointType>();
            if (hwTypes == null)
            {
                return result;
            }
            for (int i = 0; i < hwTypes.Count; i++)
            {
                var converted = ConvertHwDetectPointTypeToLct(hwTypes[i]);
                // Drops duplicates while keeping first-seen order, so several HW types that map to
                // one LCT type appear once.
                if (!result.Contains(converted))
                {
                    result.Add(converted);
                }
            }
            return result;
        }

        /// <summary>
        /// 根据支持的检点类型确定默认值，替换掉此前的默认初始化为 DetectPointType.OpenAndShort
        /// </summary>
        private void ApplyDefaultDetectTypeFromSupportTypes(PointDetectParameter lctParam, DetectPointConfigParam cabinetParam)
        {
            if (lctParam == null || cabinetParam == null)
            {
                return;
            }
            // Starts from the type the chip reported and overrides it with the first supported
            // type when a non-empty support list exists.
            HWDetectPointType defaultHwType = cabinetParam.DetectPointType;
            if (cabinetParam.SupportDetectPointTypes != null && cabinetParam.SupportDetectPointTypes.Count > 0)
            {
                // 使用第一个支持类型作为默认值
                defaultHwType = cabinetParam.SupportDetectPointTypes[0];
            }
            // Writes the choice back into the cached cabinet config, so packages built later start
            // from the same type the UI shows.
            cabinetParam.DetectPointType = defaultHwType;
            lctParam.DetectType = ConvertHwDetectPointTypeToLct(defaultHwType);
            // DetectTypeValue keeps the raw HW enum number, which SyncLCTParaToCabinetTool later
            // casts back, while DetectType holds only the mapped LCT category.
            lctParam.DetectTypeValue = (int)defaultHwType;
        }

        /// <summary>
        /// HW返回参数转换为LCT通用参数
        /// </summary>
        private PointDetectParameter CabinetToolParaToLCTPara(DetectPointConfigParam cabinetParam)
        {
            if (cabinetParam == null)
            {
                return null;
            }
            // A new object is created on each conversion, so fields not assigned below are not
            // carried over from the previous PointDetectParameter.
            var param = new PointDetectParameter();

            // 将HW芯片返回的检点类型转换为LCT的支持检点类型列表
            param.SupportDetectPointTypes = ConvertSupportDetectPointTypes(cabinetParam.SupportDetectPointTypes);

            // 同时将默认检点类型转换为编辑器下拉选项，替换初始化为 DetectPointType.OpenAndShort
            ApplyDefaultDetectTypeFromSupportTypes(param, cabinetParam);
            param.IsUseThreshold = cabinetParam.IsUseThreshold;
            param.ThresholdGradeCount = cabinetParam.ThresholdGradeCount;
            param.IsNeedConfigRegister = cabinetParam.IsNeedConfigRegister;
            // The config group is always Special, whatever the chip reported.
            param.ConfigGroupType = RegisterGroupType.Special;
            param.IsChipToolICSupportDetectPoint = cabinetParam.IsSupport;

            return param;
        }

        /// <summary>
        /// 获取所有需要发送的配置点检指令集合。点检写寄存器流程（WritePointDetectConfig）中调用此函数
        /// </summary>
        public List<RegisterCmdInfo> GetPointDetectRegistorCmdInfo()
        {
            // Fetches from the helper only when UpdatePointDetectConfig has not already cached a
            // config.
            if (_cabinetToolDetectParam == null)
            {
                _cabinetToolDetectParam = LCTDataContext.ChipPointDetectHelper.GetPointDetectParameters();
            }

            // 将LCT侧展示/配置的通用参数同步到机箱工具类，避免发送时读取到初始化参数
            SyncLCTParaToCabinetTool(_cabinetToolDetectParam, PointDetectParameter);

            // The sync above must run first; otherwise the packages would be built from the
            // helper's values rather than the UI's current settings.
            var chipPackageList = LCTDataContext.ChipPointDetectHelper.GetSendPackages(_cabinetToolDetectParam);
            if (chipPackageList == null)
            {
                return null;
            }
            // A null package list from the helper is passed on as null, while an empty list
            // becomes an empty command list.
            return PackageToRegister(chipPackageList);
        }

        /// <summary>
        /// 将LCT通用点检参数下发到机箱工具类缓存，保证发送参数与UI一致
        /// </summary>
        private void SyncLCTParaToCabinetTool(DetectPointConfigParam cabinetParam, PointDetectParameter lctParam)
        {
            if (cabinetParam == null || lctParam == null)
            {
                return;
            }
            // Open-circuit thresholds are copied per colour; the short-circuit threshold is copied
            // only into the red field.
            cabinetParam.RThresholdGradeOfOpen = lctParam.ROpenThresholdRange;
            cabinetParam.GThresholdGradeOfOpen = lctParam.GOpenThresholdRange;
            cabinetParam.BThresholdGradeOfOpen = lctParam.BOpenThresholdRange;
            cabinetParam.RThresholdGradeOfShort = lctParam.ThresholdGradeRange;
            // Threshold support is on when either the range flag or the plain threshold flag is
            // set.
            cabinetParam.IsSupportThreshold = lctParam.IsUseThresholdRange || lctParam.IsUseThreshold;

            // 同步检点下拉的具体值到机箱工具类
            var newType = lctParam.DetectTypeValue;
            // Negative values become 0, and a value not defined in HWDetectPointType leaves the
            // cached type unchanged.
            if (newType < 0)
            {
                newType = 0;
            }
            if (Enum.IsDefined(typeof(HWDetectPointType), newType))
            {
                cabinetParam.DetectPointType = (HWDetectPointType)newType;
            }
        }

        /// <summary>
        /// 获取所有点检的读寄存器指令
        /// </summary>
        public List<ScanParamRegisterReadCmd> GetPointDetectRegistorReadCmds()
        {
            // Unlike GetPointDetectRegistorCmdInfo, this does not sync UI values; it only asks the
            // helper which registers to read.
            var chipReadPackageList = LCTDataContext.ChipPointDetectHelper.GetReadPackages();
            if (chipReadPackageList == null)
            {
                return null;
            }
            // Read lengths are taken from each package: its data length, or a zeroed buffer of its
            // Length when it carries no data.
            var registerList = PackageToRegister(chipReadPackageList);
            return RegisterToReadCmds(registerList);
        }

        /// <summary>
        /// 将机箱工具类返回的包列表转换为寄存器命令信息列表。
        /// </summary>
        private List<RegisterCmdInfo> PackageToRegister(IList<PackageRequestV3> packageList)
        {
            var result = new List<RegisterCmdInfo>();
            if (packageList == null || packageList.Count == 0)
            {
                return result;
            }
            for (int i = 0; i < packageList.Count; ++i)
            {
                var item = packageList[i];
                // Null entries are skipped, so the result can have fewer commands than the package
                // list.
                if (item == null)
                {
                    continue;
                }
                // The address is split into 16-bit halves: 0x0200008D gives high 0x0200 and low
                // 0x008D.
                var scanboardAddr = item.ScanboardAddr;
                var dataBytes = item.DataThree;
                // A read package may carry no bytes; allocating Length zero bytes keeps that
                // length for RegisterToReadCmds. If both are absent, RegisterData stays null and a
                // group default length is used later.
                if (dataBytes == null && item.Length > 0)
                {
                    dataBytes = new byte[item.Length];
                }
                result.Add(new RegisterCmdInfo
                {
                    Address = new ChipCommonData.RegisterAddress
                    {
                        HightAddress = (ushort)(scanboardAddr >> 16),
                        LowAddress = (ushort)(scanboardAddr & 0xffff),
                    },
                    RegisterData = dataBytes,
                    RegisterType = ResolveRegisterGroupType(scanboardAddr),
                });
            }
            return result;
        }

        /// <summary>
        /// 将查询的点检返回包转成前端组号对应的类型
        /// </summary>
        /// <param name="registerList"></param>
        /// <returns></returns>
        private List<ScanParamRegisterReadCmd> RegisterToReadCmds(IList<RegisterCmdInfo> registerList)
        {
            var result = new List<ScanParamRegisterReadCmd>();
            if (registerList == null || registerList.Count == 0)
            {
                return result;
            }
            for (int i = 0; i < registerList.Count; ++i)
            {
                var item = registerList[i];
                // Commands without an address are skipped, because a read command needs one.
                if (item?.Address == null)
                {
                    continue;
                }
                // Length priority is the command's own data length, else the group default from
                // GetDefaultReadLength; the SpecialDataLen start value is always replaced by one
                // of the two branches.
                var readLen = SpecialDataLen;
                if (item.RegisterData != null && item.RegisterData.Length > 0)
                {
                    readLen = item.RegisterData.Length;
                }
                else
                {
                    readLen = GetDefaultReadLength(item.RegisterType);
                }
                result.Add(new ScanParamRegisterReadCmd
                {
                    Address = item.Address,
                    RegisterType = item.RegisterType,
                    ReadParamDataLength = readLen,
                });
            }
            return result;
        }

        /// <summary>
        /// 根据扫描板地址推断寄存器组类型
        /// </summary>
        private RegisterGroupType ResolveRegisterGroupType(uint scanboardAddr)
        {
            // Comparing this uint with the int address properties widens both to long. Only
            // Special and the first four groups are recognised, so fifth, sixth and unknown
            // addresses fall back to Special.
            if (scanboardAddr == SpecialRegisterAddr)
            {
                return RegisterGroupType.Special;
            }
            if (scanboardAddr == FirstRegisterAddr)
            {
                return RegisterGroupType.First;
            }
            if (scanboardAddr == SecondRegisterAddr)
            {
                return RegisterGroupType.SecondGroup;
            }
            if (scanboardAddr == ThirdRegisterAddr)
            {
                return RegisterGroupType.ThirdGroup;
            }
            if (scanboardAddr == FourthRegisterAddr)
            {
                return RegisterGroupType.FourthGroup;
            }
            return RegisterGroupType.Special;
        }

        /// <summary>
        /// 各组默认读取长度
        /// </summary>
        private int GetDefaultReadLength(RegisterGroupType registerType)
        {
            // Fixed lengths 8, 8, 8 and 6 cover the first four groups; Special and any other type
            // use SpecialDataLen, which is 768 until FromSpecialGroupBytes replaces it.
            switch (registerType)
            {
                case RegisterGroupType.First:
                    return FirstDataLen;
                case RegisterGroupType.SecondGroup:
                    return SecondDataLen;
                case RegisterGroupType.ThirdGroup:
                    return ThirdDataLen;
                case RegisterGroupType.FourthGroup:
                    return FourthDataLen;
                case RegisterGroupType.Special:
                    return SpecialDataLen;
                default:
                    return SpecialDataLen;
            }
        }
        #endregion

        #region ISpecialGroupRegistor

        /// <summary>
        /// 特殊组 数据
        /// </summary>
        public byte[] SpcialData { get; set; }
        /// <summary>
        /// 特殊组 寄存器地址偏移值 16进制
        /// </summary>
        public uint SpecialRegisterAddr { get { return 0x1B000000u; } }

        /// <summary>
        /// 获取特殊组数据（转化为字节数组）
        /// </summary>
        /// <returns></returns>
        public byte[] GetSpecialGroupBytes()
        {
            // Returns the stored array itself, not a copy; it stays null until
            // FromSpecialGroupBytes or CopyTo assigns it.
            return SpcialData;
        }

        /// <summary>
        /// 将字节数组转换为特殊组的数据
        /// </summary>
        /// <param name="data"></param>
        public bool FromSpecialGroupBytes(byte[] data)
        {
            // Stores the caller's array by reference and resizes SpecialDataLen to its length,
            // which changes the default read length for special groups; a null array throws at
            // data.Length.
            SpcialData = data;
            SpecialDataLen = data.Length;
            return true;
        }
        #endregion


        #region IFirstGroupRegistor

        /// <summary>
        /// 数据长度
        /// </summary>
        public int FirstDataLen { get { return 8; } }
        /// <summary>
        /// 数组起始位置
        /// </summary>
        public int FirstStartIndex { get { return 0; } }

        /// <summary>
        /// 寄存器地址偏移值 16进制
        /// </summary>
        public int FirstRegisterAddr { get { return 0x0200008D; } }

        #endregion

        #region ISecondGroupRegistor

        /// <summary>
        /// 数据长度
        /// </summary>
        public int SecondDataLen { get { return 8; } }
        /// <summary>
        /// 数组起始位置
        /// </summary>
        public int SecondStartIndex { get { return 0; } }

        /// <summary>
        /// 寄存器地址偏移值 16进制
        /// </summary>
        public int SecondRegisterAddr { get { return 0x020000EA; } }
        #endregion

        #region IThirdGroupRegistor

        /// <summary>
        /// 数据长度
        /// </summary>
        public int ThirdDataLen { get { return 8; } }
        /// <summary>
        /// 数组起始位置
        /// </summary>
        public int ThirdDataStartIndex { get { return 0; } }

        /// <summary>
        /// 寄存器地址偏移值 16进制
        /// </summary>
        public int ThirdRegisterAddr { get { return 0x02000071; } }
        #endregion

        #region IFourthGroupRegistor

        /// <summary>
        /// 数据长度
        /// </summary>
        public int FourthDataLen { get { return 6; } }

        /// <summary>
        /// 数组起始位置
        /// </summary>
        public int FourthStartIndex { get { return 0; } }

        /// <summary>
        /// 寄存器地址偏移值 16进制
        /// </summary>
        public int FourthRegisterAddr { get { return 0x020000F5; } }
        #endregion

        #region IFifthGroupRegistor

        /// <summary>
        /// 数据长度
        /// </summary>
        public int FifthDataLen { get { return 6;  } }

        /// <summary>
        /// 数组起始位置
        /// </summary>
        public int FifthStartIndex { get { return 0; } }

        /// <summary>
        /// 寄存器地址偏移值 16进制
        /// </summary>
        public int FifthRegisterAddr { get { return 0x02000158; } }
        #endregion

        #region ISixthGroupRegistor

        /// <summary>
        /// 数据长度
        /// </summary>
        public int SixthDataLen { get { return 6; } }

        /// <summary>
        /// 数组起始位置
        /// </summary>
        public int SixthStartIndex { get { return 0; } }

        /// <summary>
        /// 寄存器地址偏移值 16进制
        /// </summary>
        public int SixthRegisterAddr { get { return 0x0200015E; } }
        #endregion

        #region RegisterGroup

        /// <summary>
        /// first group data
        /// </summary>
        public byte[] DataFirst { get; set; }

        /// <summary>
        /// second group data
        /// </summary>
        public byte[] DataSecond { get; set; }

        /// <summary>
        /// third group data
        /// </summary>
        public byte[] DataThird { get; set; }

        /// <summary>
        /// fourth group data
        /// </summary>
        public byte[] DataFourth { get; set; }

        /// <summary>
        /// fifth group data
        /// </summary>
        public byte[] DataFifth { get; set; }

        /// <summary>
        /// sixth group data
        /// </summary>
        public byte[] DataSixth { get; set; }

        /// <summary>
        /// 获取第一组数据（转化为字节数组）
        /// </summary>
        /// <returns></returns>
        public byte[] GetFirstGroupBytes()
        {
            // Returns the stored reference, which stays null until FromArray, FromFirstGroupBytes
            // or CopyTo assigns it.
            return DataFirst;
        }

        /// <summary>
        /// 将字节数组转换为第一组的数据
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool FromFirstGroupBytes(byte[] data)
        {
            // No length check: FromArray passes 8 bytes, but any array is accepted and stored by
            // reference.
            DataFirst = data;
            return true;
        }
        /// <summary>
        /// 获取第一组对应的寄存器配置命令
        /// </summary>
        /// <returns></returns>
        public RegisterCmdInfo GetFirstGroupCmdInfo()
        {
            return null;
        }

        /// <summary>
        /// 获取第二组数据（转化为字节数组）
        /// </summary>
        /// <returns></returns>
        public byte[] GetSecondGroupBytes()
        {
            return DataSecond;
        }

        /// <summary>
        /// 将字节数组转换为第二组的数据
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool FromSecondGroupBytes(byte[] data)
        {
            // FromArray supplies the 8 bytes at table offset 234 here; the array is stored without
            // copying.
            DataSecond = data;
            return true;
        }
        /// <summary>
        /// 获取第二组对应的寄存器配置命令
        /// </summary>
        /// <returns></returns>
        public RegisterCmdInfo GetSecondGroupCmdInfo()
        {
            return null;
        }

        /// <summary>
        /// 获取第三组数据（转化为字节数组）
        /// </summary>
        /// <returns></returns>
        public byte[] GetThirdGroupBytes()
        {
            return DataThird;
        }

        /// <summary>
        /// 将字节数组转换为第三组的数据
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool FromThirdGroupBytes(byte[] data)
        {
            // FromArray supplies the 8 bytes at table offset 113 here, before the first group's
            // block in the table.
            DataThird = data;
            return true;
        }
        /// <summary>
        /// 获取第三组对应的寄存器配置命令
        /// </summary>
        /// <returns></returns>
        public RegisterCmdInfo GetThirdGroupCmdInfo()
        {
            return null;
        }

        /// <summary>
        /// 获取第四组数据（转化为字节数组）
        /// </summary>
        /// <returns></returns>
        public byte[] GetFourthGroupBytes()
        {
            return DataFourth;
        }

        /// <summary>
        /// 将字节数组转换为第四组的数据
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool FromFourthGroupBytes(byte[] data)
        {
            // FromArray supplies 6 bytes here, matching FourthDataLen; the array is stored without
            // copying.
            DataFourth = data;
            return true;
        }

        /// <summary>
        /// 获取第四组对应的寄存器配置命令
        /// </summary>
        /// <returns></returns>
        public List<RegisterCmdInfo> GetFourthGroupCmdInfo()
        {
            return new List<RegisterCmdInfo>()
            {
          
            };
        }

        /// <summary>
        /// 获取第五组数据（转化为字节数组）
        /// </summary>
        /// <returns></returns>
        public byte[] GetFifthGroupBytes()
        {
            return DataFifth;
        }

        /// <summary>
        /// 将字节数组转换为第五组的数据
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool FromFifthGroupBytes(byte[] data)
        {
            // FromArray supplies the 6 bytes at table offset 344 here, matching FifthDataLen.
            DataFifth = data;
            return true;
        }

        /// <summary>
        /// 获取第五组对应的寄存器配置命令
        /// </summary>
        /// <returns></returns>
        public RegisterCmdInfo GetFifthGroupCmdInfo()
        {
            return null;
        }

        /// <summary>
        /// 获取第六组数据（转化为字节数组）
        /// </summary>
        /// <returns></returns>
        public byte[] GetSixthGroupBytes()
        {
            return DataSixth;
        }

        /// <summary>
        /// 将字节数组转换为第六组的数据
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool FromSixthGroupBytes(byte[] data)
        {
            // FromArray supplies the 6 bytes at table offset 350 here, directly after the fifth
            // group's block.
            DataSixth = data;
            return true;
        }

        /// <summary>
        /// 获取第六组对应的寄存器配置命令
        /// </summary>
        /// <returns></returns>
        public RegisterCmdInfo GetSixthGroupCmdInfo()
        {
            return null;
        }
        #endregion
    }
}
