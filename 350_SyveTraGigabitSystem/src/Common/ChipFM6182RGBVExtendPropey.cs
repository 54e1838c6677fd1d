/*
 * Holds FM6182 settings as four ChipFM6182ExtendProperty colour channels (red, green, blue and a
 * second red) plus one chip-wide IsAdvancedMode flag that raises a change notice when set. CopyTo
 * writes the flag first and then copies each channel into the matching channel of the target.
 * Clone fills a fresh instance through CopyTo.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// ChipFM6182RGBV拓展属性数据类
    /// </summary>
    public class ChipFM6182RGBVExtendPropey : ChipBaseExtendPropey
    {
        /// <summary>
        /// 高级模式
        /// </summary>
        private bool _isAdvancedMode;

        /// <summary>
        /// 高级模式
        /// </summary>
        public bool IsAdvancedMode
        {
            get
            {
                return _isAdvancedMode;
            }

            set
            {
                // The flag is stored before the notice, and there is no equality check, so each
                // assignment notifies.
                _isAdvancedMode = value;
                NotifyPropertyChanged("IsAdvancedMode");
            }
        }

        /// <summary>
        /// 红色扩展属性
        /// </summary>
        public ChipFM6182ExtendProperty RedProperty = new ChipFM6182ExtendProperty();

        /// <summary>
        /// 绿色扩展属性
        /// </summary>
        public ChipFM6182ExtendProperty GreenProperty = new ChipFM6182ExtendProperty();

        /// <summary>
        ///蓝色扩展属性
        /// </summary>
        public ChipFM6182ExtendProperty BlueProperty = new ChipFM6182ExtendProperty();

        /// <summary>
        ///红色扩展属性
        /// </summary>
        public ChipFM6182ExtendProperty VRedProperty = new ChipFM6182ExtendProperty();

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
            if (!(obj is ChipFM6182RGBVExtendPropey))
            {
                return false;
            }
            ChipFM6182RGBVExtendPropey currentData = (ChipFM6182RGBVExtendPropey)obj;
            // IsAdvancedMode is written before any channel. A handler that reacts to its notice on
            // the target therefore still sees the target's old channel values.
            currentData.IsAdvancedMode = this.IsAdvancedMode;
            // Every channel copy runs even after one fails, and result turns false if any does. A
            // null source channel throws, while a null target channel makes
            // ChipFM6182ExtendProperty.CopyTo return false.
            bool result = true;
            if (!this.RedProperty.CopyTo(currentData.RedProperty))
            {
                result = false;
            }
            if (!this.GreenProperty.CopyTo(currentData.GreenProperty))
            {
                result = false;
            }
            if (!this.BlueProperty.CopyTo(currentData.BlueProperty))
            {
                result = false;
            }
            if (!this.VRedProperty.CopyTo(currentData.VRedProperty))
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// 克隆对象
        /// </summary>
        /// <returns>浅复制的示例对象</returns>
        public override object Clone()
        {
            ChipFM6182RGBVExtendPropey newObj = new ChipFM6182RGBVExtendPropey();
            // With ChipFM6182ExtendProperty channels and a fresh target, each channel copy returns
            // true, so Clone returns the new object unless a source channel has been replaced.
            if (this.CopyTo(newObj))
            {
                return newObj;
            }
            return null;
        }
    }
}
