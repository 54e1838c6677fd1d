/*
 * One checkable screen row: its display name, its ScreenAddress and two flags, IsSelected and
 * IsEnable, whose setters go through SetProperty for change notification.
 */
using Monitor.BLL.Common;
using Monitor.View.Utilities.ViewMode;

namespace Monitor.View.ComponentAdd
{
    public class ListItem : ViewModelBase
    {
        private bool _isSelected;
        public bool IsSelected { 
            get { return _isSelected; } 
            set
            {
                SetProperty<bool>(ref _isSelected, value);
            }
        }
        public string Text { get; set; }
        public bool _isEnable = true;
        public bool IsEnable 
        {
            get { return _isEnable; }
            set
            {
                SetProperty<bool>(ref _isEnable, value);
            } 
        }

        public ScreenAddress ScreenAddress { get; set; }

        /// <summary>
        /// addr.Name becomes Text, which the view models use as the row's key. IsEnable starts true
        /// but is always overwritten here.
        /// </summary>
        public ListItem(bool isSelected, ScreenAddress addr,bool enable)
        {
            IsSelected = isSelected;
            Text = addr.Name;
            ScreenAddress = addr;
            IsEnable = enable;
        }
    }
}
