/*
 * Builds the seven weekday entries of a check list, Sunday first, each titled from the
 * application's resources and carrying its day number 0 to 6. A selection passed to the
 * constructor decides which entries start checked, and the parameterless constructor leaves all
 * unchecked. Items exposes the list, and its setter reports replacement through SetProperty.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using Monitor.View.Utilities.ViewMode;

namespace Monitor.View.TimeControl.Item
{
    /// <summary>
    /// week
    /// </summary>
    public class UC_WeekViewModel : ViewModelBase
    {
        /// <summary>
        /// Backing store for Items, filled once in the constructor, so index equals Value until
        /// Items is replaced.
        /// </summary>
        private ObservableCollection<ListItem> items;

        public UC_WeekViewModel()
            : this(null)
        {
        }

        /// <summary>
        /// An entry starts checked only if exactly one item in selected has the same Value: with
        /// values 1 and 3, Monday and Wednesday start checked, while a duplicated 1 leaves Monday
        /// unchecked. Other fields of selected are ignored.
        /// </summary>
        public UC_WeekViewModel(ObservableCollection<ListItem> selected)
        {
            this.items = new ObservableCollection<ListItem>()
            {
                new ListItem()
                {
                    // Looks up the localized day name by key; a missing key gives null, and
                    // ToString then throws.
                    Title = Application.Current.Resources["Sunday"].ToString(),
                    Value = 0, //DayOfWeek.Sunday
                    
                    IsChecked = selected != null && (selected.Where(s => s.Value == 0).Count() == 1) ? true : false,
                  
                },
                new ListItem()
                   {
                       Title = Application.Current.Resources["Monday"].ToString(),
                       Value = 1,//DayOfWeek.Monday
                       IsChecked = selected != null && (selected.Where(s => s.Value == 1).Count() == 1) ? true : false,
                      
                   },
                   new ListItem() {
                        Title = Application.Current.Resources["Tuesday"].ToString(),
                        Value = 2,//DayOfWeek.Tuesday
                        IsChecked = selected != null && (selected.Where(s => s.Value == 2).Count() == 1) ? true : false,
                      
                    },
                new ListItem() {Title = Application.Current.Resources["Wednesday"].ToString(), Value = 3, //DayOfWeek.Wednesday
                    
                    IsChecked = selected != null && (selected.Where(s => s.Value == 3).Count() == 1) ? true : false,
                   
                },
                new ListItem() {Title = Application.Current.Resources["Thursday"].ToString(), Value = 4, //DayOfWeek.Thursday
                    
                    IsChecked = selected != null && (selected.Where(s => s.Value == 4).Count() == 1) ? true : false,
                   
                },
                new ListItem() {Title = Application.Current.Resources["Friday"].ToString(), Value = 5, //DayOfWeek.Friday
                    
                    IsChecked = selected != null && (selected.Where(s => s.Value == 5).Count() == 1) ? true : false,
                   
                },
                new ListItem() {Title = Application.Current.Resources["Saturday"].ToString(), Value = 6, //DayOfWeek.Saturday
                    
                    IsChecked = selected != null && (selected.Where(s => s.Value == 6).Count() == 1) ? true : false,
            }
            };
        }

        public ObservableCollection<ListItem> Items
        {
            get { return this.items; }
            set { SetProperty(ref this.items, value, "Items"); }
        }
    }

}
