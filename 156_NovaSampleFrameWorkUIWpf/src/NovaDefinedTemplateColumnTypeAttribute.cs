/*
 * Lists the predefined template-column layouts and provides a property attribute that picks one.
 * The pick is kept in an internal field, so only code in this assembly reads it. Custom is the
 * only member not named after link labels.
 */
using System;

namespace Nova.SampleFrameWork.UI.Wpf
{
    public enum EnumDefinedTemplateColumnTypes
    {
        LinkLabels_Info_Edit_Delete,
        LinkLabels_Info_Edit_Copy_Export_Delete,
        LinkLabels_Edit_Copy_Export_Delete,
        LinkLabels_Info_Edit_Copy_Delete,
        LinkLabels_Upgrade_Reset,
        LinkLabels_Info_Delete,
        LinkLabels_BurningSeries_Reset,

        Custom


    }
}

namespace Nova.SampleFrameWork.UI.Wpf.Attributes
{
    /// <summary>
    /// 一个指定预定义的模板列类型的特性
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class NovaDefinedTemplateColumnTypeAttribute : Attribute
    {
        /// <summary>
        /// 数据模板列的实际类型
        /// </summary>
        internal EnumDefinedTemplateColumnTypes _ColType;

        /// <summary>
        /// Allowed once per property. Inherited is left unset, so the attribute default applies.
        /// </summary>
        public NovaDefinedTemplateColumnTypeAttribute(EnumDefinedTemplateColumnTypes colType)
        {
            this._ColType = colType;
        }
    }
}
