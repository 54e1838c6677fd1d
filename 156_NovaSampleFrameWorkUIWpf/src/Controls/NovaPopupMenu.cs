/*
 * Shows a list of NovaPopupMenuItem controls in a popup anchored below an owner element held in
 * _parent. SetMenuItems fills the list, copies the current MenuItemHeight onto each item and hooks
 * its mouse-down. A left click raises NovaEvPopupMenuItemClicked with that item and then hides the
 * menu. Show and Hide do nothing until _parent is set, and each reports the new open state through
 * NovaEvShowStateChanged. Moving the mouse out of the popup also hides it.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

using Nova.SampleFrameWork.UI.Wpf.Resources;

namespace Nova.SampleFrameWork.UI.Wpf.Controls
{
    public class NovaPopupMenu : Popup
    {
        public NovaEAEventHandler<NovaPopupMenuItem> NovaEvPopupMenuItemClicked
        { get; } = new NovaEAEventHandler<NovaPopupMenuItem>();
        public event NovaSimpleBooleanEventHandler NovaEvShowStateChanged;

        /// <summary>
        /// Internal so other code in this assembly can assign the owner; while it is null, Show and
        /// Hide return at once without raising any event.
        /// </summary>
        internal FrameworkElement _parent = null;
        private ItemsControl itemsControl = null;

        public NovaPopupMenu()
        {
            itemsControl = new ItemsControl()
            {
                HorizontalAlignment = HorizontalAlignment.Stretch,
                VerticalAlignment = VerticalAlignment.Stretch,
                Style = NovaWpfResource.Load<Style>("defaultstyle_novapopupmenu", NovaWpfResourceTypes.Style)
            };

            AllowsTransparency = true;

            MouseLeave += (s, e) => Hide();

            Child = itemsControl;
        }

        public double MenuItemHeight { get; set; } = 0;

        public System.Collections.ObjectModel.ReadOnlyCollection<NovaPopupMenuItem> MenuItems
        {
            get
            {
                // Builds a snapshot, so items added or cleared later do not appear in a collection
                // that was already returned.
                List<NovaPopupMenuItem> items = new List<NovaPopupMenuItem>();
                foreach (NovaPopupMenuItem item in itemsControl.Items)
                {
                    items.Add(item);
                }
                return new System.Collections.ObjectModel.ReadOnlyCollection<NovaPopupMenuItem>(items);
            }
        }

        public void SetMenuItems(IEnumerable<NovaPopupMenuItem> items)
        {
            // Replaces all items rather than appending. Heights are copied now, so a later change
            // to MenuItemHeight, including the default of 40 set by Show, does not reach items
            // already added.
            itemsControl.Items.Clear();
            foreach (var item in items)
            {
                item.ItemHeight = MenuItemHeight;
                // Removing before adding leaves exactly one handler, so an item passed in again
                // does not raise the click event twice.
                item.MouseDown -= OnMenuItemMouseDown;
                item.MouseDown += OnMenuItemMouseDown;
                itemsControl.Items.Add(item);
            }
        }

        public void Show()
        {
            if (_parent == null)
            {
                return;
            }

            if (PlacementTarget == null)
            {
                PlacementTarget = _parent;
            }

            Placement = PlacementMode.Bottom;

            // ActualWidth stays 0 until the popup has been laid out once, so only the first
            // showing takes its width from the owner.
            if (ActualWidth <= 0)
            {
                itemsControl.Width = _parent.Width;
            }

            if (MenuItemHeight <= 0)
            {
                MenuItemHeight = 40;
            }

            // Passing through closed means a call made while the menu is already open still
            // reopens it and raises the event.
            IsOpen = false;
            IsOpen = true;
            NovaEvShowStateChanged?.Invoke(this, true);
        }

        public void Hide()
        {
            if (_parent == null)
            {
                return;
            }
            IsOpen = false;
            NovaEvShowStateChanged?.Invoke(this, false);
        }

        private void OnMenuItemMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ChangedButton != MouseButton.Left)
            {
                return;
            }
            // If the sender is not a NovaPopupMenuItem, the event is raised with null.
            NovaEvPopupMenuItemClicked.Raise(sender as NovaPopupMenuItem);
            Hide();
        }
    }
}
