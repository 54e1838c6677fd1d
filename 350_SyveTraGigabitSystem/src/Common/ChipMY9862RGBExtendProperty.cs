/*
 * Holds MY9862 settings for four colour channels (red, green, blue and a second red), each a
 * ChipMY9862ExtendProperty created with the object. CopyTo copies channel by channel into another
 * instance of this type, and Clone fills a fresh instance through CopyTo.
 * ChipMY9862ARGBExtendProperty derives from this class without adding members, so it uses these
 * same CopyTo and Clone methods.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// ChipMY9862RGB扩展属性数据类
    /// </summary>
    public class ChipMY9862RGBExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// 红色扩展属性
        /// </summary>
        public ChipMY9862ExtendProperty RedProperty = new ChipMY9862ExtendProperty();

        /// <summary>
        /// 绿色扩展属性
        /// </summary>
        public ChipMY9862ExtendProperty GreenProperty = new ChipMY9862ExtendProperty();

        /// <summary>
        /// 蓝色扩展属性
        /// </summary>
        public ChipMY9862ExtendProperty BlueProperty = new ChipMY9862ExtendProperty();

        /// <summary>
        /// 第二红色扩展属性
        /// </summary>
        public ChipMY9862ExtendProperty VRedProperty = new ChipMY9862ExtendProperty();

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
            // The is test also accepts subclasses such as ChipMY9862ARGBExtendProperty, so an RGB
            // instance can copy into an ARGB one.
            if (!(obj is ChipMY9862RGBExtendProperty))
            {
                return false;
            }
            ChipMY9862RGBExtendProperty currentData = (ChipMY9862RGBExtendProperty)obj;
            // The copy runs all four channels even if one fails, and result is false if any
            // channel copy returned false. A null source channel throws.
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
            // Clone always builds this exact type, so cloning a ChipMY9862ARGBExtendProperty
            // yields a ChipMY9862RGBExtendProperty carrying the same channel values.
            ChipMY9862RGBExtendProperty newObj = new ChipMY9862RGBExtendProperty();
            if (this.CopyTo(newObj))
            {
                return newObj;
            }
            return null;
        }
    }
}
