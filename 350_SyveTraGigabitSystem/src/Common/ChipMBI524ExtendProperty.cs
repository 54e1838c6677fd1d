/*
 * Holds one colour channel's MBI524 settings: colour compensation, blanking and low-ash flags, an
 * advanced-mode flag, and one 16-bit register word per colour (red, green, blue, second red). Each
 * setter stores its value and raises a change notice. CopyTo copies all eight values through the
 * setters, writing IsAdvancedMode last. Clone fills a fresh instance through CopyTo.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// ChipMBI524扩展属性数据类
    /// </summary>
    public class ChipMBI524ExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// 默认设置消影
        /// </summary>
        private bool _lowAshImproveEnable = true;

        /// <summary>
        /// 颜色补偿
        /// </summary>
        private byte _colorCompensate = 3;

        /// <summary>
        /// 设置消隐 bit:0 
        /// </summary>
        private byte _setBlanking;

        /// <summary>
        /// 高级模式
        /// </summary>
        private bool _isAdvancedMode;

        /// <summary>
        /// 高级模式
        /// </summary>
        private ushort _redRegValueConfigFirst;

        /// <summary>
        /// 高级模式
        /// </summary>
        private ushort _greenRegValueConfigFirst;

        /// <summary>
        /// 高级模式
        /// </summary>
        private ushort _blueRegValueConfigFirst;

        /// <summary>
        /// 高级模式
        /// </summary>
        private ushort _vRedRegValueConfigFirst;

        /// <summary>
        /// 颜色补偿
        /// </summary>
        public byte ColorCompensate
        {
            get
            {
                // A new instance reports 3 here until set, while the other byte and ushort
                // settings start at 0.
                return this._colorCompensate;
            }

            set
            {
                // Any byte from 0 to 255 is accepted, and each assignment notifies even if the
                // value is unchanged.
                this._colorCompensate = value;
                this.NotifyPropertyChanged("ColorCompensate");
            }
        }

        /// <summary>
        /// reg_low_ghost_enable 设置消隐 bit:0 
        /// </summary>
        public byte SetBlanking
        {
            get
            {
                return this._setBlanking;
            }

            set
            {
                // The whole byte is stored as given; no masking to a single bit happens here.
                this._setBlanking = value;
                this.NotifyPropertyChanged("SetBlanking");
            }
        }

        /// <summary>
        /// 默认设置消影
        /// </summary>
        public bool LowAshImproveEnable
        {
            get
            {
                // A new instance returns true here because its backing field starts true.
                return this._lowAshImproveEnable;
            }

            set
            {
                this._lowAshImproveEnable = value;
                this.NotifyPropertyChanged("LowAshImproveEnable");
            }
        }

        /// <summary>
        /// 高级模式
        /// </summary>
        public bool IsAdvancedMode
        {
            get
            {
                return this._isAdvancedMode;
            }

            set
            {
                // The flag is stored and then the notice is raised on every assignment.
                this._isAdvancedMode = value;
                this.NotifyPropertyChanged("IsAdvancedMode");
            }
        }

        /// <summary>
        /// 高级模式
        /// </summary>
        public ushort RedRegValueConfigFirst
        {
            get
            {
                return this._redRegValueConfigFirst;
            }

            set
            {
                // Each of the four per-colour register words accepts any value from 0 to 65535 and
                // starts at 0.
                this._redRegValueConfigFirst = value;
                this.NotifyPropertyChanged("RedRegValueConfigFirst");
            }
        }

        /// <summary>
        /// 高级模式
        /// </summary>
        public ushort GreenRegValueConfigFirst
        {
            get
            {
                return this._greenRegValueConfigFirst;
            }

            set
            {
                this._greenRegValueConfigFirst = value;
                this.NotifyPropertyChanged("GreenRegValueConfigFirst");
            }
        }

        /// <summary>
        /// 高级模式
        /// </summary>
        public ushort BlueRegValueConfigFirst
        {
            get
            {
                return this._blueRegValueConfigFirst;
            }

            set
            {
                this._blueRegValueConfigFirst = value;
                this.NotifyPropertyChanged("BlueRegValueConfigFirst");
            }
        }

        /// <summary>
        /// 高级模式
        /// </summary>
        public ushort VRedRegValueConfigFirst
        {
            get
            {
                return this._vRedRegValueConfigFirst;
            }

            set
            {
                this._vRedRegValueConfigFirst = value;
                this.NotifyPropertyChanged("VRedRegValueConfigFirst");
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
            if (!(obj is ChipMBI524ExtendProperty))
            {
                return false;
            }
            ChipMBI524ExtendProperty currentData = (ChipMBI524ExtendProperty)obj;
            // The eight values are copied through their setters, so the target raises eight
            // notices. A field added to this class must be added here too, or copies keep its
            // default.
            currentData.ColorCompensate = this.ColorCompensate;
            currentData.SetBlanking = this.SetBlanking;
            currentData.LowAshImproveEnable = this.LowAshImproveEnable;
            currentData.RedRegValueConfigFirst = this.RedRegValueConfigFirst;
            currentData.GreenRegValueConfigFirst = this.GreenRegValueConfigFirst;
            currentData.BlueRegValueConfigFirst = this.BlueRegValueConfigFirst;
            currentData.VRedRegValueConfigFirst = this.VRedRegValueConfigFirst;
            // IsAdvancedMode is written after the compensation, blanking and four register values.
            // A handler reacting to its notice therefore sees all of them already copied.
            currentData.IsAdvancedMode = this.IsAdvancedMode;
            // Once the null and type checks pass nothing can fail, so this always returns true.
            return true;
        }

        /// <summary>
        /// 克隆对象
        /// </summary>
        /// <returns>浅复制的示例对象</returns>
        public override object Clone()
        {
            ChipMBI524ExtendProperty newObj = new ChipMBI524ExtendProperty();
            // CopyTo into a fresh instance of this type always succeeds, so Clone never returns
            // null.
            if (this.CopyTo(newObj))
            {
                return newObj;
            }
            return null;
        }
    }
}
