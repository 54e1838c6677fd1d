using Nova.DMLayer.Common;
using Nova.DMLayer.Object.ScanBoard.Mode;
using Nova.SampleFrameWork.Cache;
using Nova.SampleFrameWork.Common;
using Nova.SampleFrameWork.UI.Wpf;
using FrameWork.GlobalCommon.CommonConst;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Common.Public.Enums;

namespace Nova.DMLayer.Object.ScanBoard
{
    /// <summary>
    /// 功能描述：接收卡类，包含深度克隆、显示主单例
    /// </summary>
    public class ReceiverCard : NormalSingleton<ReceiverCard>, IJsonFormatter, IDeepCopyReferenceType<ReceiverCard>, IDeepCloneable<ReceiverCard>
    {
        /// <summary>
        /// 是否旋转(这个属性不需要保存到文件中)
        /// </summary>
        public bool IsRotate
        {
            get;
            set;
        }
        /// <summary>
        /// 当前选中的芯片类型
        /// </summary>
        public object Chip
        {
            get;
            set;
        }

        /// <summary>
        /// 芯片品类芯片列表(可能为空)
        /// </summary>
        public List<object> ChipList { get; set; }

        /// <summary>
        /// 芯片对应品质列表
        /// </summary>
        public Dictionary<object, object> ChipListImageQuality
        {
            get; set;
        }


        public string[] Modes
        {
            get; set;
        }
        public int SelectChipModelIndex
        {
            get; set;
        }
        /// <summary>
        /// 工作模式
        /// </summary>
        public ChipMode ChipModlEnum
        {
            get;
            set;
        } = (ChipMode)2;

        public string ChipVersion
        {
            get; set;
        }

        /// <summary>
        /// 当前行频点位
        /// </summary>
        private FreVerionEnum? freqVersion = null;
        public FreVerionEnum? FreqVersion { get => freqVersion; set { freqVersion = value; } }

        /// <summary>
        /// 当前帧频点位
        /// </summary>
        private bool? isVsFreqMode = null;
        public bool? IsVsFreqMode { get => isVsFreqMode; set { isVsFreqMode = value; } }
        #region 接口属性


        /// <summary>
        /// 属性可变数据区
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "version")]

        public int Version
        {
            get; set;
        } = 0;

        [Newtonsoft.Json.JsonProperty(PropertyName = "varData")]
        public ReceiverCardVarData VarData
        {
            get;
            set;
        }

        /// <summary>
        /// 不常变化数据区
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "constData")]
        public ReceiverCardConstData ConstData
        {
            get;
            set;
        }

        /// <summary>
        /// scanboard0.2接口文档中新增地址信息(v4.0.3.8添加)
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "scanboard02AddressInfo")]
        public ReceiverCard02Info Scanboard02Info
        {
            get;
            set;
        }
        #endregion


        /// <summary>
        /// 被加载的程序,该属性需持久化。
        /// </summary>
        public Program Program
        {
            get;
            set;
        }

        /// <summary>
        /// 软NCP空间相关，视图开、关相关参数
        /// </summary>
        public NcPSoftSpaceMode NcpSpace
        {
            get;
            set;
        }

        public List<PreciseGrayscaleCoef> PreciseGrayscalesList { get; set; }

        #region 大屏项目:串口升级加载显示参数

        /// <summary>
        /// 温度校准相关参数
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "tempCalibrationInfo")]
        public TemperatureCalibration.TemperatureCalibrationInfo TempCalibrationInfo
        {
            get;
            set;
        }

        //新的温度校准数据结构
        public TemperatureCalibration.TemperatureCalibrationInfoNew TemperatureCalibrationInfoNew { get; set; }
        /// <summary>
        /// 芯片类型是否与RX芯片类型一致[数据采集的时候用到]
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "chipTypeFlag")]
        public int ChipTypeFlag
        {
            set;
            get;
        }

        /// <summary>
        /// 模组信号采集点设置 XX芯片传感器参数
        /// </summary>
        public DetectPointConfig.DetectPointConfigParam DetectPointConfig { get; set; }
        public MutiModeCalibrationInfo MutiModeCalibrationInfo { get; set; }
        public byte[] Bin { get; set; }
        public MutiModeBrightnessOverDive MutiModeBrightnessOverDive { get; set; }
        /// <summary>
        /// 如果为空，发送全0数据；否则发送真实guid
        /// </summary>
        public byte[] CabinetConfigGuid { get; set; }

        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public ReceiverCard()
        {
            VarData = new ReceiverCardVarData();
            ConstData = new ReceiverCardConstData();
            PreciseGrayscalesList = new List<PreciseGrayscaleCoef>();
            NcpSpace = new NcPSoftSpaceMode();
            TempCalibrationInfo = new TemperatureCalibration.TemperatureCalibrationInfo();
            TemperatureCalibrationInfoNew = new TemperatureCalibration.TemperatureCalibrationInfoNew();
            DetectPointConfig = new DetectPointConfig.DetectPointConfigParam();
            this.MutiModeCalibrationInfo = new MutiModeCalibrationInfo();
            this.MutiModeBrightnessOverDive = new MutiModeBrightnessOverDive();
            ChipListImageQuality = new Dictionary<object, object>();
            ControlParam = new ControlParam();
            Scanboard02Info = new ReceiverCard02Info();
        }

        /// <summary>
        /// 允许新接口可以设置更大的批次 到99
        /// </summary>
        public ObservableCollection<object> BatchNumberModels { get; set; }

        public Dictionary<string, byte[]> dicModeBin = new Dictionary<string, byte[]>();

        /// <summary>
        /// 芯片相关配置项
        /// </summary>
        public ChipParam ChipParams { get; set; } = new ChipParam();

        /// <summary>
        /// 接收卡版本
        /// </summary>
        public System.Collections.Generic.List<RevisionInfo> RevisionInfos { get; set; } = new System.Collections.Generic.List<RevisionInfo>();

        /// <summary>
        /// 控制系统参数
        /// </summary>
        public ControlParam ControlParam { get; set; } = new ControlParam();

        /// <summary>
        /// 功能：克隆 对象
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool CopyTo(ReceiverCard obj)
        {
            if (null == obj)
            {
                return false;
            }

            ReceiverCard newObj = obj as ReceiverCard;

            newObj.VarData = VarData.Clone();

            newObj.ConstData = ConstData.Clone();

            newObj.Scanboard02Info = Scanboard02Info.Clone();

            newObj.Program = Program?.Clone();

            newObj.TempCalibrationInfo = TempCalibrationInfo?.Clone();

            newObj.TemperatureCalibrationInfoNew = TemperatureCalibrationInfoNew?.Clone();

            newObj.DetectPointConfig = JsonDeepCopy(DetectPointConfig);

            newObj.MutiModeCalibrationInfo = JsonDeepCopy(this.MutiModeCalibrationInfo);
            newObj.MutiModeBrightnessOverDive = this.MutiModeBrightnessOverDive;
            newObj.FreqVersion = FreqVersion;
            newObj.Version = Version;

            newObj.CabinetConfigGuid = this.CabinetConfigGuid;
            newObj.RevisionInfos = JsonDeepCopy(this.RevisionInfos);

            return true;
        }

        private static T JsonDeepCopy<T>(T source)
        {
            if (source == null)
            {
                return default(T);
            }
            return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(Newtonsoft.Json.JsonConvert.SerializeObject(source));
        }

        /// <summary>
        /// 功能：克隆
        /// </summary>
        /// <returns></returns>
        public ReceiverCard Clone()
        {
            ReceiverCard obj = new ReceiverCard();

            if (!this.CopyTo(obj))
                return null;
            else
                return obj;
        }

        /// <summary>
        /// 功能：克隆 不再针对模组的位置信息
        /// </summary>
        /// <returns></returns>
        public ReceiverCard CloneWithoutModulePointsInfo()
        {
            ReceiverCard obj = new ReceiverCard();
            if (!this.CopyTo(obj))
                return null;
            else
            {
                foreach (Object.CabinetConstruction.ModuleInfo item in obj.ConstData.CabinetConstructionInfo.ModuleInfos)
                {
                    item.ModulePointInfoStr = "";
                    item.ModulePointInfos = new Object.CabinetConstruction.ModulePointInfo[0];
                }
                return obj;
            }
        }


        #region 计算产线和出厂参数之间的关系

        /// <summary>
        /// 同步基础属性
        /// </summary>
        public void SyncProperties()
        {
            this.ConstData.FactoryInfo.Author = CommonConstValue.Instance.Authorizing.UserName;

            this.ConstData.FactoryInfo.Manufacture = this.ConstData.CabinetConstructionInfo.FilePropertySet.Manufacturer;
            this.ConstData.FactoryInfo.ManufactureID = this.ConstData.CabinetConstructionInfo.FilePropertySet.ManufacturerId;
            this.ConstData.FactoryInfo.FolderId = this.ConstData.CabinetConstructionInfo.FilePropertySet.FolderId;
            this.ConstData.FactoryInfo.PointSpacing = this.ConstData.CabinetConstructionInfo.PropertySet.PointSpacing.ToString();
            this.ConstData.FactoryInfo.PixelWidth = (uint)this.ConstData.CabinetConstructionInfo.PropertySet.WidthPixel;
            this.ConstData.FactoryInfo.PixelHeight = (uint)this.ConstData.CabinetConstructionInfo.PropertySet.HeightPixel;
            this.ConstData.FactoryInfo.WidthSize = this.ConstData.CabinetConstructionInfo.PropertySet.WidthPhysicalSize;
            this.ConstData.FactoryInfo.HeightSize = this.ConstData.CabinetConstructionInfo.PropertySet.HeightPhysicalSize;
            this.ConstData.FactoryInfo.Weight = this.ConstData.CabinetConstructionInfo.PropertySet.Weight;
            this.ConstData.FactoryInfo.Power = (float)this.ConstData.CabinetConstructionInfo.PropertySet.RatedPower;
            this.ConstData.FactoryInfo.Description = this.ConstData.CabinetConstructionInfo.FilePropertySet.Description;
            this.ConstData.FactoryInfo.Status = this.ConstData.CabinetConstructionInfo.FilePropertySet.Status;
            this.ConstData.FactoryInfo.NewState = this.ConstData.CabinetConstructionInfo.FilePropertySet.NewState;
            this.ConstData.FactoryInfo.CreateTime = this.ConstData.CabinetConstructionInfo.FilePropertySet.CreateTime;
            this.ConstData.FactoryInfo.ModifiedTime = this.ConstData.CabinetConstructionInfo.FilePropertySet.ModifiedTime;

            SetModuleFlashInfo();
        }

        private void SetModuleFlashInfo()
        {
            if (this.ConstData.ModuleFlashInfo.IsEnableFlashAdvance)
            {
                //说明启用了模组flash高级参数，按照用户配置
                return;
            }

            if (this.ConstData.CabinetConstructionInfo != null && this.ConstData.CabinetConstructionInfo.Verify())
            {
                CabinetConstruction.ModuleInfo module = this.ConstData.CabinetConstructionInfo.ModuleInfos[0];
                ModuleFlash.ModuleFlashInfo mi = this.ConstData.ModuleFlashInfo;

                mi.FlashCols = (byte)(this.ConstData.CabinetConstructionInfo.Width / module.PixelCols);
                mi.FlashRows = (byte)(this.ConstData.CabinetConstructionInfo.Height / module.PixelRows);

                this.VarData.ModuleCols = mi.FlashCols;
                this.VarData.ModuleRows = mi.FlashRows;

                //暂时写死原来的数据上送方式，因为没有历史箱体的生产参数，所以无法通过界面来显示
                mi.TopOInfoValidH = 0x05;
                mi.TopOInfoValidL = 0x02;

                //刷存储器，为了算每个总线下属有多少个模组FLahs

                Dictionary<int, int> dict = new Dictionary<int, int>();
                foreach (CabinetConstruction.ModuleInfo m in this.ConstData.CabinetConstructionInfo.ModuleInfos)
                {
                    if (!dict.ContainsKey(m.HubIndex))
                    {
                        dict.Add(m.HubIndex, 1);
                    }
                    else
                    {
                        dict[m.HubIndex] += 1;
                    }
                }

                List<ModuleFlash.FlashMessageInfo> flashMessages = new List<ModuleFlash.FlashMessageInfo>();
                foreach (CabinetConstruction.ModuleInfo m in this.ConstData.CabinetConstructionInfo.ModuleInfos)
                {
                    int count = 0;
                    if (dict.ContainsKey(m.HubIndex))
                    {
                        count = dict[m.HubIndex];
                    }

                    flashMessages.Add(
                        new ModuleFlash.FlashMessageInfo()
                        {
                            BusIndex = (byte)(m.HubIndex),
                            FlashExist = ((int)(m.HubIndex) < 0) ? false : true,
                            FlashX = (ushort)(m.OffsetX),
                            FlashY = (ushort)(m.OffsetY),
                            GroupNum = (byte)(m.DataGroupCount),
                            Height = (ushort)(m.PixelRowOfEnclosingRectangle),
                            NumOnThisBus = (byte)(m.HubConnectIndex),
                            TotalFlashInBus = (byte)count,
                            Width = (ushort)(m.PixelColsOfEnclosingRectangle)
                        }
                        );
                }
                mi.FlashMessages = flashMessages.ToArray();
            }
        }

        //朝以前的箱体靠拢
        /// <summary>
        /// 把下几项传输到接收卡后，要重新核算：驱动芯片个数、亮度纠正（是否需要）属性,建议是外部程序设置这几项
        /// </summary>
        public void UpdateRecivedCardParamByCabinetStruct()
        {
            if (this.ConstData == null
                || this.ConstData.CabinetConstructionInfo == null
                || this.ConstData.CabinetConstructionInfo.ModuleInfos == null
                || this.ConstData.CabinetConstructionInfo.ModuleInfos.Length == 0)
            {
                return;
            }

            this.Scanboard02Info.ScreenDriveType = this.ConstData.CabinetConstructionInfo.ModuleInfos[0].ScreenDriverType;



            #region 以下指的是新驱动架构(即P1.7及以下产品线)

            //物理上话的数据组数
            this.VarData.PhysicalDataGroupCount = this.ConstData.CabinetConstructionInfo.GetPhysicalDataGroupCount();

            //这里做逻辑转换是为了兼容下面计算驱动芯片数量 移位时钟数等，以及不会对以下的算法产生影响，如果直接重构
            //确认下面逻辑转换是为了兼容不用大刀阔斧的扫描方式 统一 this.VarData.ChipLogicalGroupCount
            //第四代4服务器和第五代80服务器需要进行逻辑与实际组数转换
            this.VarData.LogicalDataGroupCount =
                (ushort)DMCustomTransform.RealDataGroupToLogicalFourthGeneration(this.VarData.PhysicalDataGroupCount,
                    this.ConstData.CabinetConstructionInfo.ModuleInfos[0].ScreenDriverType);

            #region 先算下，影响计算其它量的因子

            this.ConstData.CapabilityParam.PointCountPerDriver = (uint)(this.ConstData.CabinetConstructionInfo.GetMaxSumOfScanPointInGroup());

            if (this.ConstData.CabinetConstructionInfo.ModuleInfos[0].ScreenDriverType == ModuleScreenDriverType.GenerationThird)
            {
                this.ConstData.CapabilityParam.ShiftUnitCount = this.ConstData.CapabilityParam.PointCountPerDriver;//仅一个IC
            }
            else
            {
                int colorType = 3;
                if (this.ConstData.CabinetConstructionInfo.ModuleInfos[0].SerialColorNum > 0)
                    colorType = this.ConstData.CabinetConstructionInfo.ModuleInfos[0].SerialColorNum;
                else
                {
#if DEBUG
                    System.Diagnostics.Trace.TraceWarning(
                        "ReceiverCardFactory.GetDefaultReceiverCardShortCutInfoWithCabinet  this.ConstData.CabinetConstructionInfo.ModuleInfos[0].SerialColorNum <= 0");
#endif
                }
                this.ConstData.CapabilityParam.ShiftUnitCount = this.ConstData.CapabilityParam.PointCountPerDriver * (uint)colorType;  //有3个ic
            }
            #endregion

            this.VarData.Width = (uint)this.ConstData.CabinetConstructionInfo.PropertySet.WidthPixel;
            this.VarData.Height = (uint)this.ConstData.CabinetConstructionInfo.PropertySet.HeightPixel;
            #endregion
        }

        #endregion 计算产线和出厂参数之间的关系

    }
}
