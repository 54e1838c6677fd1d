using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Common.Public.Models;
using LangStrResource;
using Nova.DeviceManager.MVVM;

namespace Nova.DeviceManager
{
    /// <summary>
    /// 导入节目目录选择窗口: the folder tree of TargetFolderSelectVM.TreeViewModel; OK hands the
    /// chosen folder to the view model's Action (AffirmOp) and closes with true, Cancel with false.
    /// </summary>
    public class TargetFolderSelect : Window
    {
        private readonly TargetFolderSelectVM _viewModel = new TargetFolderSelectVM();
        private readonly TreeView _tree = new TreeView();

        public TargetFolderSelect()
        {
            Title = ModeBase.GetLangStrEx("选择目录", "folder_SelectFolder");
            Width = 360;
            Height = 420;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            DataContext = _viewModel;

            var template = new HierarchicalDataTemplate(typeof(TreeViewModel)) { ItemsSource = new Binding("Children") };
            var text = new FrameworkElementFactory(typeof(TextBlock));
            text.SetBinding(TextBlock.TextProperty, new Binding("Name"));
            template.VisualTree = text;
            _tree.ItemTemplate = template;
            _tree.SelectedItemChanged += (s, e) => SelectFolder(e.NewValue as TreeViewModel);

            var ok = new Button { Content = ModeBase.GetLangStrEx("确定", "Common_OK"), Width = 80, Margin = new Thickness(4) };
            ok.Click += (s, e) => Confirm();
            var cancel = new Button { Content = ModeBase.GetLangStrEx("取消", "Common_Cancel"), Width = 80, Margin = new Thickness(4) };
            cancel.Click += (s, e) => DialogResult = false;
            var buttons = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right };
            buttons.Children.Add(ok);
            buttons.Children.Add(cancel);

            var dock = new DockPanel { Margin = new Thickness(8) };
            DockPanel.SetDock(buttons, Dock.Bottom);
            dock.Children.Add(buttons);
            dock.Children.Add(_tree);
            Content = dock;
            // The caller sets TreeViewModel after creating the window, so the tree is filled when
            // it is shown.
            Loaded += (s, e) => _tree.ItemsSource = _viewModel.TreeViewModel == null ? null : _viewModel.TreeViewModel.Children;
        }

        /// <summary>The folder chosen in the tree becomes the view model's folder.</summary>
        public void SelectFolder(TreeViewModel folder)
        {
            _viewModel.FolderId = folder == null ? null : folder.Id;
            _viewModel.FolderName = folder == null ? null : folder.Name;
        }

        /// <summary>OK: nothing happens until a folder is chosen.</summary>
        public void Confirm()
        {
            if (string.IsNullOrEmpty(_viewModel.FolderId))
            {
                return;
            }
            _viewModel.AffirmOp();
            DialogResult = true;
        }
    }
}
