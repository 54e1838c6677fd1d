/*
 * Lets an entity property name a header-style constructor class for its generated DataGrid column.
 * The attribute builds one instance of that class when it is constructed. The column generator
 * then hands the attribute to columns that implement INovaDataGridColumn.
 */
using Nova.SampleFrameWork.UI.Wpf.Components;
using System;

namespace Nova.SampleFrameWork.UI.Wpf.Attributes
{
    /// <summary>
    /// 对生成的DataGridColumn所应用特性<see cref="NovaGenDataGridColumnAttribute"/>时，
    /// 不仅可以指定column生成的类型（文本，复选框或是包含某个控件的模板列），还可以指定
    /// 生成的Column的列头样式（即Header），返回一个Style供一般生成的Column应用。
    /// <para>
    /// 在实体类的属性中应用该特征时，可以通过将实现<see cref="ColumnHeaderStyleConstrustor"/>类
    /// 的类传递进来的方式来指定一个创建DataGridColumn的Header使用的style。
    /// </para>
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false , Inherited = false)]
    public class NovaDataGridColumnHeaderTypeAttribute : Attribute
    {
        /// <summary>
        /// 用于返回Header的style的构造器实例。
        /// </summary>
        internal ColumnHeaderStyleConstrustor _HeaderStyleConstrustor;

        
        /// <summary>
        /// 生成一个Attribute。
        /// </summary>
        /// <param name="construstorType">用于返回Header的style的构造器类型。</param>
        public NovaDataGridColumnHeaderTypeAttribute(Type construstorType)
        {
            // CreateInstance needs a public parameterless constructor on construstorType and
            // throws before the type check otherwise; a null type throws ArgumentNullException.
            var instance = Activator.CreateInstance(construstorType);
            // Any type not derived from ColumnHeaderStyleConstrustor is rejected, so a constructed
            // attribute never holds a null _HeaderStyleConstrustor.
            if (!(instance is ColumnHeaderStyleConstrustor))
            {
                throw new InvalidOperationException("无法识别的列头构造器");
            }

            _HeaderStyleConstrustor = instance as ColumnHeaderStyleConstrustor;
        }
    }
}
