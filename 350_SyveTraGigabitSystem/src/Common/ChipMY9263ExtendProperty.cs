/*
 * Holds one colour channel's MY9263 settings: seven flags covering mode, power saving, APDM reset,
 * GCLK monitoring and source, manual sync and auto channel close, plus one byte for LedThreadType.
 * Each setter stores its value and raises a change notice. CopyTo copies all eight through the
 * setters onto another instance, and Clone fills a fresh instance that way.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// ChipMY9263扩展属性数据类
    /// </summary>
    public class ChipMY9263ExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// 模式选择
        /// </summary>
        private bool _modeSelecte;

        /// <summary>
        /// 省电模式
        /// </summary>
        private bool _powerSavingMode;

        /// <summary>
        /// 重置 APDM 模块
        /// </summary>
        private bool _enResetAPDMOrPWM = true;

        /// <summary>
        /// 动态二次同步开关
        /// </summary>
        private bool _gclkMonitor;

        /// <summary>
        /// 手动更新 APDM相位/脉宽寄存器
        /// </summary>
        private bool _enManualSyc = true;

        /// <summary>
        /// 来源选择Gclk
        /// </summary>
        private bool _gclkPrivider;

        /// <summary>
        /// 手动设置GCLK频率是否开启自动关灯
        /// </summary>
        private bool _enAutoCloseChannel;

        /// <summary>
        /// 低功耗模式
        /// </summary>
        private byte _ledThreadType;

        /// <summary>
        /// 模式选择 
        /// 8
        /// </summary>
        public bool ModeSelecte
        {
            get
            {
                return this._modeSelecte;
            }

            set
            {
                // The value is stored before the notice is raised, and every assignment notifies,
                // even if the value is unchanged.
                this._modeSelecte = value;
                this.NotifyPropertyChanged("ModeSelecte");
            }
        }

        /// <summary>
        /// 省电模式 
        /// 7
        /// </summary>
        public bool PowerSavingMode
        {
            get
            {
                return this._powerSavingMode;
            }

            set
            {
                this._powerSavingMode = value;
                this.NotifyPropertyChanged("PowerSavingMode");
            }
        }

        /// <summary>
        /// 动态二次同步开关 1：开启 0：关闭
        /// 111
        /// </summary>
        public bool GclkMonitor
        {
            get
            {
                return this._gclkMonitor;
            }

            set
            {
                this._gclkMonitor = value;
                this.NotifyPropertyChanged("GclkMonitor");
            }
        }

        /// <summary>
        /// 重置 APDM 模块
        /// 110
        /// </summary>
        public bool EnResetAPDMOrPWM
        {
            get
            {
                // A new instance returns true here, as EnManualSyc does; the other five flags
                // start false.
                return this._enResetAPDMOrPWM;
            }

            set
            {
                this._enResetAPDMOrPWM = value;
                this.NotifyPropertyChanged("EnResetAPDMOrPWM");
            }
        }

        /// <summary>
        /// 手动更新 APDM相位/脉宽寄存器 
        /// 109
        /// </summary>
        public bool EnManualSyc
        {
            get
            {
                // A new instance returns true here because its backing field starts true.
                return this._enManualSyc;
            }

            set
            {
                this._enManualSyc = value;
                this.NotifyPropertyChanged("EnManualSyc");
            }
        }

        /// <summary>
        /// 来源选择Gclk
        /// 108
        /// </summary>
        public bool GclkPrivider
        {
            get
            {
                return this._gclkPrivider;
            }

            set
            {
                // The flag is stored and then notified, the same pattern every setter in this
                // class follows.
                this._gclkPrivider = value;
                this.NotifyPropertyChanged("GclkPrivider");
            }
        }

        /// <summary>
        /// 手动设置GCLK频率是否开启自动关灯
        /// 106
        /// </summary>
        public bool EnAutoCloseChannel
        {
            get
            {
                return this._enAutoCloseChannel;
            }

            set
            {
                this._enAutoCloseChannel = value;
                this.NotifyPropertyChanged("EnAutoCloseChannel");
            }
        }

        /// <summary>
        /// This byte accepts any value from 0 to 255 without validation and starts at 0.
        /// </summary>
        public byte LedThreadType
        {
            get
            {
                return this._ledThreadType;
            }

            set
            {
                // The value is stored and then notified; CopyTo passes it across unchanged.
                this._ledThreadType = value;
                this.NotifyPropertyChanged("LedThreadType");
            }
        }

        /// <summary>
        /// 拷贝数据
        /// </summary>
        /// <param name="obj">拷贝到目的obj, 如果objc为null 本方法返回false,如果objc不为null,本方法返回true 会覆盖Obj的实例属性</param>
        /// <returns>如果ObjC为空或拷贝失败返回false 拷贝成功返回true</returns>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipMY9263ExtendProperty))
            {
                return false;
            }
            ChipMY9263ExtendProperty currentData = (ChipMY9263ExtendProperty)obj;
            // All eight settings are copied through their setters, so the target raises eight
            // change notices. A setting added to this class must be added here as well, or copies
            // keep its default.
            currentData.ModeSelecte = this.ModeSelecte;
            currentData.PowerSavingMode = this.PowerSavingMode;
            currentData.GclkPrivider = this.GclkPrivider;
            currentData.GclkMonitor = this.GclkMonitor;
            currentData.EnResetAPDMOrPWM = this.EnResetAPDMOrPWM;
            currentData.EnManualSyc = this.EnManualSyc;
            currentData.EnAutoCloseChannel = this.EnAutoCloseChannel;
            currentData.LedThreadType = this.LedThreadType;
            // Nothing after the null and type checks can fail, so false only means obj was null or
            // of another type.
            return true;
        }

        /// <summary>
        /// 克隆对象
        /// </summary>
        /// <returns>浅复制的示例对象</returns>
        public override object Clone()
        {
            ChipMY9263ExtendProperty newObj = new ChipMY9263ExtendProperty();
            // CopyTo into a fresh instance of this type always returns true, so Clone never
            // returns null.
            if (this.CopyTo(newObj))
            {
                return newObj;
            }
            return null;
        }
    }
}
