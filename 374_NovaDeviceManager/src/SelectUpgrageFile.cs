using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using LangStrResource;
using Nova.DeviceManager.Model;
using Nova.DeviceManager.MVVM;

namespace Nova.DeviceManager
{
    /// <summary>
    /// 选择升级文件窗口: the files of a firmware package with a box each (and a select-all box,
    /// through SelectUpgrageFileVM); OK hands the list with the boxes as set to the callback.
    /// </summary>
    public class SelectUpgrageFile : Window
    {
        public SelectUpgrageFile(List<HWFileInfo> files, Action<List<HWFileInfo>> confirm)
        {
            var viewModel = SelectUpgrageFileVM.GetInstance();
            viewModel.SetFiles(files ?? new List<HWFileInfo>());
            DataContext = viewModel;
            Title = ModeBase.GetLangStrEx("选择升级文件", "Device_SelectUpdateFile");
            Width = 520;
            Height = 380;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;

            var all = new CheckBox { Content = ModeBase.GetLangStrEx("全选", "Common_SelectAll"), Margin = new Thickness(4) };
            all.IsChecked = !viewModel.Files.Count.Equals(0) && viewModel.GetSelectFiles().TrueForAll(r => r.IsSelected);
            viewModel.SetChk(all);
            all.Checked += (s, e) => viewModel.SelectAll();
            all.Unchecked += (s, e) => viewModel.UnSelectAll();

            var grid = new DataGrid { AutoGenerateColumns = false, CanUserAddRows = false, ItemsSource = viewModel.Files };
            grid.Columns.Add(new DataGridCheckBoxColumn
            {
                Binding = new Binding("IsSelected") { Mode = BindingMode.TwoWay, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged }
            });
            grid.Columns.Add(new DataGridTextColumn { Header = ModeBase.GetLangStrEx("标签", "Device_FileLabel"), Binding = new Binding("FileLabel"), IsReadOnly = true });
            grid.Columns.Add(new DataGridTextColumn { Header = ModeBase.GetLangStrEx("文件名", "Device_FileName"), Binding = new Binding("FileName"), IsReadOnly = true });
            grid.Columns.Add(new DataGridTextColumn { Header = ModeBase.GetLangStrEx("版本", "Device_Version"), Binding = new Binding("Version"), IsReadOnly = true });
            grid.Columns.Add(new DataGridTextColumn { Header = ModeBase.GetLangStrEx("备注", "Device_Remark"), Binding = new Binding("Remark"), IsReadOnly = true });

            var ok = new Button { Content = ModeBase.GetLangStrEx("确定", "Common_OK"), Width = 80, Margin = new Thickness(4) };
            ok.Click += (s, e) =>
            {
                confirm?.Invoke(viewModel.GetSelectFiles());
                Close();
            };
            var cancel = new Button { Content = ModeBase.GetLangStrEx("取消", "Common_Cancel"), Width = 80, Margin = new Thickness(4) };
            cancel.Click += (s, e) => Close();
            var buttons = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right };
            buttons.Children.Add(ok);
            buttons.Children.Add(cancel);

            var dock = new DockPanel { Margin = new Thickness(8) };
            DockPanel.SetDock(all, Dock.Top);
            DockPanel.SetDock(buttons, Dock.Bottom);
            dock.Children.Add(all);
            dock.Children.Add(buttons);
            dock.Children.Add(grid);
            Content = dock;
        }
    }
}
