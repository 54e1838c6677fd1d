/*
 * Lets a property name a header-style builder type. The constructor creates one instance of that
 * type and keeps it in an internal field. Any type that is not a ColumnHeaderStyleConstrustor
 * makes the attribute throw InvalidOperationException.
 */
using Nova.SampleFrameWork.UI.Wpf.Components;
using System;

namespace Nova.SampleFrameWork.UI.Wpf.Attributes
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = false)]
    public class NovaDataGridColumnHeaderTypeAttribute : Attribute
    {
        internal ColumnHeaderStyleConstrustor _HeaderStyleConstrustor;
        public NovaDataGridColumnHeaderTypeAttribute(Type construstorType)
        {
            // Activator.CreateInstance(Type) needs a public parameterless constructor. The type
            // check below runs only after the object has been built.
            object instanced = Activator.CreateInstance(construstorType);
            if (!(instanced is ColumnHeaderStyleConstrustor))
            {
                throw new InvalidOperationException("无法识别的列头构造器");
            }
            this._HeaderStyleConstrustor = instanced as ColumnHeaderStyleConstrustor;
        }
    }
}
