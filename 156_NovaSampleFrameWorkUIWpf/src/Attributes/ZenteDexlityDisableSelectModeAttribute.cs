/*
 * Attaches one boolean to a property, read back through IsDisabled. Inherited is left unset, so it
 * keeps the attribute default.
 */
using System;

namespace Nova.SampleFrameWork.UI.Wpf.Attributes
{
    [AttributeUsage(AttributeTargets.Property,AllowMultiple =false)]
    public sealed class ZenteDexlityDisableSelectModeAttribute:Attribute
    {
        private bool _isDisabled;

        public ZenteDexlityDisableSelectModeAttribute(bool isDisabled)
        {
            _isDisabled = isDisabled;
        }

        public bool IsDisabled => _isDisabled;
    }
}
