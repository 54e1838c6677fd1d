/*
 * Holds one colour channel's MBI525 settings: one 16-bit register word, low-brightness
 * compensation and refresh flags, and three integer ghost and noise settings. Each setter stores
 * its value and raises a change notice. Most settings start at non-zero defaults. CopyTo copies
 * all six through the setters, and Clone fills a fresh instance with them.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// ChipMBI525扩展属性数据类
    /// </summary>
    public class ChipMBI525ExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// 高级模式
        /// </summary>
        private ushort _regValueConfigFirst = 60735;

        /// <summary>
        /// 低亮补偿
        /// </summary>
        private bool _lowCompsention = true;

        /// <summary>
        /// 刷新升级
        /// </summary>
        private bool _refreshUp = true;

        /// <summary>
        /// 重影消除动态刷新
        /// </summary>
        private int _ghostStall = 11;

        /// <summary>
        /// 重影消除开关
        /// </summary>
        private int _ghostModle = 1;

        /// <summary>
        /// 误差设置
        /// </summary>
        private int _settingNoise;

        /// <summary>
        /// 高级模式
        /// </summary>
        public ushort RegValueConfigFirst
        {
            get
            {
                // A new instance reports 60735 here until set. The ushort type keeps any value
                // within 0 through 65535.
                return this._regValueConfigFirst;
            }

            set
            {
                this._regValueConfigFirst = value;
                this.NotifyPropertyChanged("RegValueConfigFirst");
            }
        }

        /// <summary>
        /// 低亮补偿
        /// </summary>
        public bool LowCompsention
        {
            get
            {
                // A new instance returns true here, and so does RefreshUp.
                return this._lowCompsention;
            }

            set
            {
                this._lowCompsention = value;
                this.NotifyPropertyChanged("LowCompsention");
            }
        }

        /// <summary>
        /// 刷新升级
        /// </summary>
        public bool RefreshUp
        {
            get
            {
                return this._refreshUp;
            }

            set
            {
                this._refreshUp = value;
                this.NotifyPropertyChanged("RefreshUp");
            }
        }

        /// <summary>
        /// 重影消除动态刷新
        /// </summary>
        public int GhostStall
        {
            get
            {
                // A new instance reports 11 here, and the setter accepts any int without a range
                // check.
                return this._ghostStall;
            }

            set
            {
                this._ghostStall = value;
                this.NotifyPropertyChanged("GhostStall");
            }
        }

        /// <summary>
        /// 重影消除开关
        /// </summary>
        public int GhostModle
        {
            get
            {
                // A new instance reports 1 here, while SettingNoise starts at 0.
                return this._ghostModle;
            }

            set
            {
                this._ghostModle = value;
                this.NotifyPropertyChanged("GhostModle");
            }
        }

        /// <summary>
        /// 误差设置
        /// </summary>
        public int SettingNoise
        {
            get
            {
                return this._settingNoise;
            }

            set
            {
                // The value is stored and then notified, with no range or equality check.
                this._settingNoise = value;
                this.NotifyPropertyChanged("SettingNoise");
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
            if (!(obj is ChipMBI525ExtendProperty))
            {
                return false;
            }
            ChipMBI525ExtendProperty currentData = (ChipMBI525ExtendProperty)obj;
            // All six settings are copied through their setters, so the target raises six notices.
            // The order differs from the declaration order but each property is independent.
            currentData.LowCompsention = this.LowCompsention;
            currentData.GhostStall = this.GhostStall;
            currentData.RefreshUp = this.RefreshUp;
            currentData.GhostModle = this.GhostModle;
            currentData.SettingNoise = this.SettingNoise;
            currentData.RegValueConfigFirst = this.RegValueConfigFirst;
            // Nothing after the null and type checks can fail, so a false result only comes from a
            // null or wrong-type target.
            return true;
        }

        /// <summary>
        /// 克隆对象
        /// </summary>
        /// <returns>浅复制的示例对象</returns>
        public override object Clone()
        {
            ChipMBI525ExtendProperty newObj = new ChipMBI525ExtendProperty();
            // The fresh instance's defaults are overwritten by CopyTo, which always succeeds here,
            // so Clone never returns null.
            if (this.CopyTo(newObj))
            {
                return newObj;
            }
            return null;
        }
    }
}
