/*
 * List item with an integer key, a value, display text and an optional icon whose width settings
 * can be bound. Only Icon, IconWidth and IconColWidth raise PropertyChanged. Key, Value,
 * DispalyName and OtherText are plain auto-properties, so changing them after binding does not
 * refresh the UI.
 */
using System.ComponentModel;
using System.Windows.Media;

namespace Common.Public.Models
{
    public class KeyAndValueIcon : INotifyPropertyChanged
    {
        /// <summary>
        /// protected internal virtual lets subclasses and code in this assembly raise the
        /// notification or override it.
        /// </summary>
        protected internal virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        public event PropertyChangedEventHandler PropertyChanged;

        public KeyAndValueIcon()
        {

        }

        /// <summary>
        /// With an icon, the icon width is 16 and the column width is 26. Without one, both are 0,
        /// which collapses the icon column.
        /// </summary>
        public KeyAndValueIcon(int key, string displayName, ImageSource icon)
        {
            this.Key = key;
            this.DispalyName = displayName;
            this.Icon = icon;
            if (icon != null)
            {
                this.IconWidth = 16;
                this.IconColWidth = this.IconWidth + 10;
            }
            else
            {
                this.IconWidth = 0;
                this.IconColWidth = 0;
            }
        }

        /// <summary>
        /// The column width is always iconWidth plus 10, even when icon is null. Example: 20 gives
        /// 30.
        /// </summary>
        public KeyAndValueIcon(int key, string displayName, ImageSource icon, int iconWidth)
        {
            this.Key = key;
            this.DispalyName = displayName;
            this.Icon = icon;
            this.IconWidth = iconWidth;
            this.IconColWidth = this.IconWidth + 10;
        }

        public object Value { get; set; }

        public int Key { get; set; }

        public string DispalyName { get; set; }

        private ImageSource _Icon;
        public ImageSource Icon
        {
            get { return _Icon; }
            set
            {
                _Icon = value;
                OnPropertyChanged("Icon");
            }
        }

        /// <summary>
        /// Both defaults of 16 stay in effect only through the parameterless constructor, since the
        /// other constructors overwrite them.
        /// </summary>
        private int _IconWidth = 16;
        public int IconWidth
        {
            get { return _IconWidth; }
            set
            {
                _IconWidth = value;
                OnPropertyChanged("IconWidth");
            }
        }

        private int _IconColWidth = 16;
        public int IconColWidth
        {
            get { return _IconColWidth; }
            set
            {
                _IconColWidth = value;
                OnPropertyChanged("IconColWidth");
            }
        }

        public string OtherText { get; set; }

        public override string ToString()
        {
            return DispalyName;
        }
    }
}
