/*
 * Holds MBI5038 settings for four colour channels (red, green, blue and a second red), each its
 * own ChipMBI5038ExtendProperty created with the object. CopyTo copies channel by channel into
 * another instance of this type. Clone fills a fresh instance through CopyTo, so the clone's
 * channel objects are separate from the source's.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// ChipMBI5038RGB扩展属性数据类
    /// </summary>
    public class ChipMBI5038RGBExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// 红色扩展属性
        /// </summary>
        public ChipMBI5038ExtendProperty RedProperty = new ChipMBI5038ExtendProperty();

        /// <summary>
        /// 绿色扩展属性
        /// </summary>
        public ChipMBI5038ExtendProperty GreenProperty = new ChipMBI5038ExtendProperty();

        /// <summary>
        /// 蓝色扩展属性
        /// </summary>
        public ChipMBI5038ExtendProperty BlueProperty = new ChipMBI5038ExtendProperty();

        /// <summary>
        /// 第二红色扩展属性
        /// </summary>
        public ChipMBI5038ExtendProperty VRedProperty = new ChipMBI5038ExtendProperty();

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
            if (!(obj is ChipMBI5038RGBExtendProperty))
            {
                return false;
            }
            ChipMBI5038RGBExtendProperty currentData = (ChipMBI5038RGBExtendProperty)obj;
            // The copy works through all four channels regardless of failures, and result records
            // whether any failed. A null source channel throws, while a null target channel
            // returns false from ChipMBI5038ExtendProperty.CopyTo.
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
            ChipMBI5038RGBExtendProperty newObj = new ChipMBI5038RGBExtendProperty();
            // A fresh target has non-null channels of the right type, so with
            // ChipMBI5038ExtendProperty channels every copy succeeds and Clone returns the new
            // object.
            if (this.CopyTo(newObj))
            {
                return newObj;
            }
            return null;
        }
    }
}
