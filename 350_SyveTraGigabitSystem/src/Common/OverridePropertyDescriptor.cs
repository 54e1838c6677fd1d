using System;
using System.ComponentModel;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 重写属性类：包装一个属性描述，显示名称、分类和说明可以替换，读写仍交给被包装的属性。
    /// </summary>
    public class OverridePropertyDescriptor : PropertyDescriptor
    {
        private readonly PropertyDescriptor _propertyDescriptor;
        private string _displayName;
        private string _category;
        private string _description;

        public OverridePropertyDescriptor(PropertyDescriptor pd)
            : base(pd)
        {
            _propertyDescriptor = pd;
            _displayName = pd.DisplayName;
            _category = pd.Category;
            _description = pd.Description;
        }

        public void SetDisplayName(string displayName)
        {
            _displayName = displayName;
        }

        public void SetCategory(string category)
        {
            _category = category;
        }

        public void SetDescription(string description)
        {
            _description = description;
        }

        public override string DisplayName
        {
            get { return _displayName; }
        }

        public override string Category
        {
            get { return _category; }
        }

        public override string Description
        {
            get { return _description; }
        }

        public override Type ComponentType
        {
            get { return _propertyDescriptor.ComponentType; }
        }

        public override bool IsReadOnly
        {
            get { return _propertyDescriptor.IsReadOnly; }
        }

        public override Type PropertyType
        {
            get { return _propertyDescriptor.PropertyType; }
        }

        public override bool CanResetValue(object component)
        {
            return _propertyDescriptor.CanResetValue(component);
        }

        public override object GetValue(object component)
        {
            return _propertyDescriptor.GetValue(component);
        }

        public override void ResetValue(object component)
        {
            _propertyDescriptor.ResetValue(component);
        }

        public override void SetValue(object component, object value)
        {
            _propertyDescriptor.SetValue(component, value);
        }

        public override bool ShouldSerializeValue(object component)
        {
            return _propertyDescriptor.ShouldSerializeValue(component);
        }
    }
}
