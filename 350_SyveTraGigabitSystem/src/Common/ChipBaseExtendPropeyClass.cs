using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 芯片扩展属性基类：每种驱动芯片的扩展属性（寄存器配置）从它派生，
    /// 派生类把属性写入扫描板参数（ToArray）或从中解析（FromArray）。
    /// 基类不带寄存器，所以写入和解析都没有内容，总是成功。
    /// </summary>
    [Serializable]
    public class ChipBaseExtendPropey : NotificationObject, ICopy, ICloneable
    {
        #region 接口

        /// <summary>
        /// 基类没有字段可拷贝；目标是芯片扩展属性时成功。
        /// </summary>
        public virtual bool CopyTo(object obj)
        {
            return obj is ChipBaseExtendPropey;
        }

        public virtual object Clone()
        {
            ChipBaseExtendPropey newObj = new ChipBaseExtendPropey();
            if (CopyTo(newObj))
            {
                return newObj;
            }
            return null;
        }

        #endregion

        #region 属性

        /// <summary>
        /// 扫描板参数中标记新模组寄存器配置的字节（0x23, where the chips' ToArray write 3; the CS2033
        /// property, 154, names it)
        /// </summary>
        protected const int REGISTER_USE_NEW_MODULE_ADDR = 0x23;

        private ChipType _chipType = ChipType.Unknown;

        /// <summary>
        /// 芯片类型。插件加载时由加载器设置；派生类可以固定自己的芯片类型。
        /// </summary>
        [XmlIgnore]
        public virtual ChipType ChipType
        {
            get { return _chipType; }
            set { _chipType = value; }
        }

        /// <summary>
        /// 组寄存器参数（按寄存器组写入扫描板的数据），没有时为null。
        /// </summary>
        public byte[] RegGoups { get; set; }

        /// <summary>
        /// 芯片库版本。
        /// </summary>
        [XmlIgnore]
        public virtual byte ChipLibVersion
        {
            get { return 0; }
        }

        /// <summary>
        /// 是否使用新的芯片模块（芯片库）。
        /// </summary>
        [XmlIgnore]
        public virtual bool IsUseNewModule
        {
            get { return false; }
        }

        #endregion

        #region 方法

        /// <summary>
        /// 把扩展属性写入扫描板参数数组。
        /// </summary>
        public virtual bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            return true;
        }

        /// <summary>
        /// 从扫描板参数数组解析扩展属性。
        /// </summary>
        public virtual bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            return true;
        }

        /// <summary>
        /// 恢复芯片寄存器的默认值。
        /// </summary>
        public virtual void SetChipRegisterDefaultValue()
        {
        }

        /// <summary>
        /// 根据扫描板参数更新扩展属性。
        /// </summary>
        public virtual bool UpdateParamer(ScanBoardProperty scanBoardProperty)
        {
            return true;
        }

        /// <summary>
        /// 需要单独发送的扫描板参数寄存器命令；基类没有。
        /// </summary>
        public virtual List<ScanParamRegisterSendCmd> GetScanParamSendPackageList()
        {
            return new List<ScanParamRegisterSendCmd>();
        }

        /// <summary>
        /// 用扫描板参数和芯片数据初始化。
        /// </summary>
        public virtual void Init(ScanBoardProperty scanBoardProp, byte[] bin = null)
        {
        }

        /// <summary>
        /// 更新点检配置。
        /// </summary>
        public virtual bool UpdatePointDetectConfig(ScanBoardProperty scanBoardProp, byte[] bin)
        {
            return true;
        }

        /// <summary>
        /// 低有效Gamma（旧Gamma标志）: the chip parts with a gamma-DLL mode bit (DP3265, 074; MBI5253NewB, 356) keep
        /// it in step with that bit.
        /// </summary>
        public bool IsSetLowEffectGamma { get; set; }

        #endregion
    }
}
