/*
 * Marks a property with one of the predefined template column layouts from
 * EnumDefinedTemplateColumnTypes. The value sits in an internal field, so only code in this
 * assembly can read it when building the template column.
 */
using System;

namespace Nova.SampleFrameWork.UI.Wpf.Attributes
{
    /// <summary>
    /// 指明该类将被放入类型为<see cref="NovaGenDataGridColumnAttribute"/>的属性的DataGrid中。
    /// <para>
    /// 再说明一下此特性和<see cref="NovaGenDataGridColumnAttribute"/>的区别和联系：
    /// <see cref="NovaGenDataGridColumnAttribute"/>用于将实体类内的某个属性生成一个列，其还指明了应生成为哪种类型的列（文本，
    /// 复选框或是模板定义列）。而本类则是在<see cref="NovaGenDataGridColumnAttribute"/>特性指明了将某个类生成为模板定义列
    /// 时，指定该模板列的类型。应用该特性的类意味着此类应继承于<c>UserControl</c>。
    /// </para>
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class NovaDefinedTemplateColumnTypeAttribute : Attribute
    {

        internal EnumDefinedTemplateColumnTypes _ColType;

        public NovaDefinedTemplateColumnTypeAttribute(EnumDefinedTemplateColumnTypes colType)
        {
            _ColType = colType;
        }
    }
}
