using Nova.DMLayer.Common;
using Nova.SampleFrameWork.Common;
using Nova.SampleFrameWork.Utilities;
using NPOI.SS.Formula.Functions;
using System;

namespace Nova.DMLayer.Object.DetectPointConfig
{
    /// <summary>
    /// 检测点配置参数
    /// </summary>
    public class DetectPointConfigParam : IDeepCopyReferenceType<DetectPointConfigParam>
    {
        #region 私有成员

        /// <summary>
        /// 检测点功能是否打开
        /// </summary>
        private bool _isOpenDetectPoint = false;

        /// <summary>
        /// 是否支持阈值
        /// </summary>
        private bool _isSupportThreshold = false;

        /// <summary>
        /// 是否支持电流增益
        /// </summary>
        private bool _isSupportCurrentGain = false;

        /// <summary>
        /// 是否使用电流增益
        /// </summary>
        private bool _isUseCurrentGain = false;

        /// <summary>
        /// 芯片类型
        /// </summary>
        private ModuleChipType _chipType;

        /// <summary>
        /// 短路阈值等级
        /// </summary>
        private int _rThresholdGradeOfShort = 0;//0/1/2   0 不限制  1   30%   2  50%

        /// <summary>
        /// 短路阈值等级
        /// </summary>
        private int _gThresholdGradeOfShort = 0;//0/1/2   0 不限制  1   30%   2  50%

        /// <summary>
        /// 短路阈值等级
        /// </summary>
        private int _bThresholdGradeOfShort = 0;//0/1/2   0 不限制  1   30%   2  50%

        /// <summary>
        /// 开路阈值等级
        /// </summary>
        private int _rThresholdGradeOfOpen = 0;//0/1/2 0 不限制  1   20%   2  10%

        /// <summary>
        /// 开路阈值等级
        /// </summary>
        private int _gThresholdGradeOfOpen = 0;//0/1/2 0 不限制  1   20%   2  10%

        /// <summary>
        /// 开路阈值等级
        /// </summary>
        private int _bThresholdGradeOfOpen = 0;//0/1/2 0 不限制  1   20%   2  10%

        /// <summary>
        /// RED增益
        /// </summary>
        private ushort _redGain;

        /// <summary>
        /// GREEN增益
        /// </summary>
        private ushort _greenGain;

        /// <summary>
        /// 蓝色增益
        /// </summary>
        private ushort _blueGain;

        /// <summary>
        /// 检测点类型
        /// </summary>
        private HWDetectPointType _detectPointType;

        /// <summary>
        /// 寄存器数据
        /// </summary>
        private byte[] _registerData;

        #endregion

        /// <summary>
        /// 检测点功能是否打开
        /// </summary>
        public bool IsOpenDetectPoint
        {
            get
            {
                return _isOpenDetectPoint;
            }

            set
            {
                _isOpenDetectPoint = value;
            }
        }

        /// <summary>
        /// 芯片类型
        /// </summary>
        public ModuleChipType ChipType
        {
            get
            {
                return _chipType;
            }

            set
            {
                _chipType = value;
            }
        }

        /// <summary>
        /// 是否支持阈值
        /// </summary>
        public bool IsSupportThreshold
        {
            get
            {
                return _isSupportThreshold;
            }

            set
            {
                _isSupportThreshold = value;
            }
        }

        /// <summary>
        /// 是否支持电流增益
        /// </summary>
        public bool IsSupportCurrentGain
        {
            get
            {
                return _isSupportCurrentGain;
            }

            set
            {
                _isSupportCurrentGain = value;
            }
        }

        /// <summary>
        /// 短路阈值等级
        /// </summary>
        public int RThresholdGradeOfShort
        {
            get
            {
                return _rThresholdGradeOfShort;
            }

            set
            {
                _rThresholdGradeOfShort = value;
            }
        }

        /// <summary>
        /// 短路阈值等级
        /// </summary>
        public int GThresholdGradeOfShort
        {
            get
            {
                return _gThresholdGradeOfShort;
            }

            set
            {
                _gThresholdGradeOfShort = value;
            }
        }

        /// <summary>
        /// 短路阈值等级
        /// </summary>
        public int BThresholdGradeOfShort
        {
            get
            {
                return _bThresholdGradeOfShort;
            }

            set
            {
                _bThresholdGradeOfShort = value;
            }
        }

        /// <summary>
        /// 开路阈值等级
        /// </summary>
        public int RThresholdGradeOfOpen
        {
            get
            {
                return _rThresholdGradeOfOpen;
            }

            set
            {
                _rThresholdGradeOfOpen = value;
            }
        }

        /// <summary>
        /// 开路阈值等级
        /// </summary>
        public int GThresholdGradeOfOpen
        {
            get
            {
                return _gThresholdGradeOfOpen;
            }

            set
            {
                _gThresholdGradeOfOpen = value;
            }
        }

        /// <summary>
        /// 开路阈值等级
        /// </summary>
        public int BThresholdGradeOfOpen
        {
            get
            {
                return _bThresholdGradeOfOpen;
            }

            set
            {
                _bThresholdGradeOfOpen = value;
            }
        }

        /// <summary>
        /// 是否使用电流增益
        /// </summary>
        public bool IsUseCurrentGain
        {
            get
            {
                return _isUseCurrentGain;
            }

            set
            {
                _isUseCurrentGain = value;
            }
        }

        /// <summary>
        /// RED增益
        /// </summary>
        public ushort RedGain
        {
            get
            {
                return _redGain;
            }

            set
            {
                _redGain = value;
            }
        }

        /// <summary>
        /// GREEN增益
        /// </summary>
        public ushort GreenGain
        {
            get
            {
                return _greenGain;
            }

            set
            {
                _greenGain = value;
            }
        }

        /// <summary>
        /// 蓝色增益
        /// </summary>
        public ushort BlueGain
        {
            get
            {
                return _blueGain;
            }

            set
            {
                _blueGain = value;
            }
        }

        /// <summary>
        /// 检测点类型
        /// </summary>
        public HWDetectPointType DetectPointType
        {
            get
            {
                return _detectPointType;
            }

            set
            {
                _detectPointType = value;
            }
        }

        /// <summary>
        /// 寄存器数据
        /// </summary>
        public byte[] RegisterData
        {
            get
            {
                return _registerData;
            }

            set
            {
                _registerData = value;
            }
        }

        /// <summary>
        /// Copies every scalar setting onto obj.
        /// </summary>
        public bool CopyTo(DetectPointConfigParam obj)
        {
            if (obj == null)
            {
                return false;
            }
            obj.DetectPointType = this.DetectPointType;
            obj.IsSupportThreshold = this.IsSupportThreshold;
            obj.IsUseCurrentGain = this.IsUseCurrentGain;
            obj.RThresholdGradeOfOpen = this.RThresholdGradeOfOpen;
            obj.GThresholdGradeOfOpen = this.GThresholdGradeOfOpen;
            obj.BThresholdGradeOfOpen = this.BThresholdGradeOfOpen;
            obj.RThresholdGradeOfShort = this.RThresholdGradeOfShort;
            obj.GThresholdGradeOfShort = this.GThresholdGradeOfShort;
            obj.BThresholdGradeOfShort = this.BThresholdGradeOfShort;
            obj.RedGain = this.RedGain;
            obj.GreenGain = this.GreenGain;
            obj.BlueGain = this.BlueGain;
            obj.ChipType = this.ChipType;
            obj.IsOpenDetectPoint = this.IsOpenDetectPoint;
            obj.IsSupportCurrentGain = this.IsSupportCurrentGain;

            // When the source has no register data, the target keeps whatever array it already
            // held. Otherwise the target receives its own copy of the array, so a change to
            // its contents shows only in that object.
            if (this.RegisterData != null)
            {
                obj.RegisterData = (byte[])this.RegisterData.Clone();
            }

            return true;
        }

        /// <summary>
        /// A clone starts from the field defaults: detection off, all threshold grades 0 and gains
        /// 0. CopyTo then overwrites those values.
        /// </summary>
        public DetectPointConfigParam Clone()
        {
            DetectPointConfigParam result = new DetectPointConfigParam();
            if (!CopyTo(result))
            {
                return null;
            }

            return result;
        }

        // What the chip library reports about the chip's point detection (the cabinet-tool chip,
        // 386, and LCTDataContext's ChipPointDetectHelper, 477): whether the chip supports it, the
        // detections it supports, whether a threshold is used and how many grades it has, and
        // whether the detection needs its register data written.
        public bool IsSupport { get; set; }

        public System.Collections.Generic.List<HWDetectPointType> SupportDetectPointTypes { get; set; } = new System.Collections.Generic.List<HWDetectPointType>();

        public bool IsUseThreshold { get; set; }

        public int ThresholdGradeCount { get; set; }

        public bool IsNeedConfigRegister { get; set; }
    }
}
