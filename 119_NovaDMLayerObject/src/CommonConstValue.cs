/*
 * A single shared view-model that holds process-wide UI and workflow state: sending and collecting
 * flags, the current receiver card, chip settings, and the visibility of the virtual red, blue,
 * green and gamma columns. Other code reaches it through the static Instance, since the
 * constructor is private. The visibility properties and IsDriverChipParamsSendRealTime raise
 * PropertyChanged, but the plain auto-properties change silently, so bindings to them do not
 * update on their own. DPChipsSetting needs ReceiverCardInstance to be set first.
 */
namespace Nova.DMLayer.Object
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Windows;

    using GalaSoft.MvvmLight;

    using Nova.DMLayer.Common;
    using Nova.DMLayer.Object.ScanBoard;
    using Nova.SampleFrameWork.Utilities;
    using Nova.SampleFrameWork.Utilities.Helper;

    public class CommonConstValue : ViewModelBase
    {
        /// <summary>
        /// Created once when the type is first used; every reader shares this one object and its
        /// state.
        /// </summary>
        public static CommonConstValue Instance = new CommonConstValue();

        /// <summary>
        /// Static and mutable, shared by all code in the process and keyed by a string.
        /// </summary>
        public static Dictionary<string, Assembly> loadedAssemblies = new Dictionary<string, Assembly>();

        /// <summary>
        /// Initializes a new instance of the <see cref="CommonConstValue"/> class.
        /// 构造函数.
        ///  </summary>
        private CommonConstValue()
        {
        }

        public bool IsSending { get; set; } = false;

        public int SelectTestIndex { get; set; }

        public bool IsChange { get; set; } = false;

        /// <summary>
        /// 获取设置ReceiverCardInstance.
        /// </summary>
        public ReceiverCard ReceiverCardInstance { get; set; }

        /// <summary>
        /// DPChipsSetting.
        /// </summary>
        private ArrayOfDPChipsSetting result;

        /// <summary>
        /// _iCTypeDriver.
        /// </summary>
        private ArrayOfDPChipsSetting.DPChipsSetting _DPChipsSetting;

        /// <summary>
        /// Gets DPChipsSetting.
        /// </summary>
        public ArrayOfDPChipsSetting.DPChipsSetting DPChipsSetting
        {
            get
            {
                // The settings file is deserialized only when no match is held. While a match
                // exists the file is not read again, but after a miss the next read loads it
                // again.
                if (this._DPChipsSetting == null)
                {
                    this.result = new ArrayOfDPChipsSetting();
                    XmlHelper.DeSerializeData(ApplicationConstants.DPChipSetting, ref this.result);
                }

                // The match is recomputed on every read from the first module's driver chip type,
                // so changing ReceiverCardInstance changes the result. ReceiverCardInstance must
                // be set and have at least one module entry, or this line throws; when no ChipID
                // matches, the result is null.
                this._DPChipsSetting = this.result.Setting.FirstOrDefault(x => x.ChipID == this.ReceiverCardInstance.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType);
                return this._DPChipsSetting;
            }
        }

        /// <summary>
        /// 获取设置IChip.
        /// </summary>
        public object IChip { get; set; }

        /// <summary>
        /// _isDriverChipParamsSendRealTime.
        /// </summary>
        private bool _isDriverChipParamsSendRealTime = false;

        /// <summary>
        /// IsStopRealTime.
        /// </summary>
        public bool IsStopRealTime = true;

        public bool IsDriverChipParamsSendRealTime
        {
            get => this._isDriverChipParamsSendRealTime;

            set
            {
                // PropertyChanged is raised even when the value is unchanged, so bound views
                // refresh on every assignment.
                this._isDriverChipParamsSendRealTime = value;
                this.RaisePropertyChanged(() => this.IsDriverChipParamsSendRealTime);
            }
        }

        public bool IsSmartSetting { get; set; } = false;

        /// <summary>
        /// 控制虚拟红是否显示.
        /// </summary>
        private Visibility isShowVirtualRColunm = Visibility.Collapsed;

        /// <summary>
        /// Starts Collapsed, while the blue and green columns start Visible and gamma starts
        /// Collapsed.
        /// </summary>
        public Visibility IsShowVirtualRColunm
        {
            get
            {
                return this.isShowVirtualRColunm;
            }

            set
            {
                this.isShowVirtualRColunm = value;
                this.RaisePropertyChanged(() => this.IsShowVirtualRColunm);
            }
        }

        /// <summary>
        /// 控制蓝色块是否显示.
        /// </summary>
        private Visibility isShowBlueColunm = Visibility.Visible;

        public Visibility IsShowBlueColunm
        {
            get
            {
                return this.isShowBlueColunm;
            }

            set
            {
                this.isShowBlueColunm = value;
                this.RaisePropertyChanged(() => this.IsShowBlueColunm);
            }
        }

        /// <summary>
        /// 控制绿色块是否显示.
        /// </summary>
        private Visibility isShowGreenColunm = Visibility.Visible;

        public Visibility IsShowGreenColunm
        {
            get
            {
                return this.isShowGreenColunm;
            }

            set
            {
                this.isShowGreenColunm = value;
                this.RaisePropertyChanged(() => this.IsShowGreenColunm);
            }
        }

        /// <summary>
        /// 控制Gamma显示.
        /// </summary>
        private Visibility isShowGamma = Visibility.Collapsed;

        public Visibility IsShowGamma
        {
            get
            {
                return this.isShowGamma;
            }

            set
            {
                this.isShowGamma = value;
                this.RaisePropertyChanged(() => this.IsShowGamma);
            }
        }

        /// <summary>
        /// These collection and calculation flags default to false and raise no change
        /// notification.
        /// </summary>
        public bool IsGrayCollect { get; set; } = false;

        public bool IsColorTempCollect { get; set; } = false;

        public bool IsColorCollect { get; set; } = false;

        public bool IsReadParamFromScan { get; set; } = false;

        public bool IsCaculateChipParam { get; set; } = false;
    }
}
