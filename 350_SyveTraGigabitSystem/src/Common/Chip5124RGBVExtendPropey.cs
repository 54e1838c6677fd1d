/*
 * Holds MBI524 settings for four colour channels (red, green, blue and a second red), each in its
 * own ChipMBI524ExtendProperty. Every channel object carries its own four per-colour register
 * words, so one instance holds 16 such values in all. CopyTo copies channel by channel into
 * another instance. Clone fills a fresh instance through CopyTo, so the clone's channel objects
 * are separate from the source's.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 5124扩展属性数据类
    /// </summary>
    public class Chip5124RGBVExtendPropey : ChipBaseExtendPropey
    {
        /// <summary>
        /// 红色扩展属性
        /// </summary>
        public ChipMBI524ExtendProperty RedProperty = new ChipMBI524ExtendProperty();

        /// <summary>
        /// 绿色扩展属性
        /// </summary>
        public ChipMBI524ExtendProperty GreenProperty = new ChipMBI524ExtendProperty();

        /// <summary>
        /// 蓝色扩展属性
        /// </summary>
        public ChipMBI524ExtendProperty BlueProperty = new ChipMBI524ExtendProperty();

        /// <summary>
        /// 第二红色扩展属性
        /// </summary>
        public ChipMBI524ExtendProperty VRedProperty = new ChipMBI524ExtendProperty();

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
            if (!(obj is Chip5124RGBVExtendPropey))
            {
                return false;
            }
            Chip5124RGBVExtendPropey currentData = (Chip5124RGBVExtendPropey)obj;
            // The copy goes through every channel whatever earlier ones returned, and result turns
            // false if any one fails. A null source channel throws, while a null target channel
            // makes ChipMBI524ExtendProperty.CopyTo return false.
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
            Chip5124RGBVExtendPropey newObj = new Chip5124RGBVExtendPropey();
            // The fresh instance's own channel objects receive the values, so later edits to the
            // clone's channels do not reach the source. Clone yields null only when a channel copy
            // reported false.
            if (this.CopyTo(newObj))
            {
                return newObj;
            }
            return null;
        }
    }
}
