/*
 * Describes one function entry of a role: which FunctionItemType it covers and whether it is
 * hidden and enabled. Each change raises a property-change notification for bound views.
 */
using GalaSoft.MvvmLight;
using PermissionManager.Enum;

namespace PermissionManager.Model
{
    public class FunctionItem : ViewModelBase
    {
        #region prop

        /// <summary>
        /// The backing members are private auto-properties, and only the public properties raise
        /// notifications. Each public property passes its own name as a string, which must stay
        /// equal to the property name.
        /// </summary>
        private FunctionItemType _functionName { get; set; }

        /// <summary>
        /// 功能名称
        /// </summary>
        public FunctionItemType FunctionName
        {
            get { return _functionName; }
            set
            {
                _functionName = value;
                RaisePropertyChanged("FunctionName");
            }
        }

        private bool _isHidden { get; set; }

        /// <summary>
        /// 是否隐藏：true隐藏，false显示
        /// </summary>
        public bool IsHidden
        {
            get { return _isHidden; }
            set
            {
                _isHidden = value;
                RaisePropertyChanged("IsHidden");
            }
        }

        private bool _isEnabled { get; set; }

        /// <summary>
        /// 是否可用 true 可以 false 不可以
        /// </summary>
        public bool IsEnabled
        {
            get { return _isEnabled; }
            set
            {
                _isEnabled = value;
                RaisePropertyChanged("IsEnabled");
            }
        }
        #endregion


    }
}
