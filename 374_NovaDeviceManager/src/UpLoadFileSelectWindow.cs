using System.Windows;
using System.Windows.Controls;
using LangStrResource;
using Nova.DeviceManager.MVVM;

namespace Nova.DeviceManager
{
    /// <summary>
    /// 上传文件类型选择窗口: the parameter file (Rcfgx, SendFileType 0) or the colour-correction
    /// file (Vglcx, 1); OK and Cancel run the view model's commands, whose ReturnSelectResult
    /// closes the window.
    /// </summary>
    public class UpLoadFileSelectWindow : Window
    {
        public UpLoadFileSelectWindow()
        {
            var viewModel = new UpLoadFileSelectWindowVM();
            DataContext = viewModel;
            Title = ModeBase.GetLangStrEx("上传文件", "Device_UploadFile");
            Width = 320;
            Height = 180;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;

            var rcfgx = new RadioButton { Content = ModeBase.GetLangStrEx("信息文件", "Device_InfoFile"), IsChecked = true, Margin = new Thickness(4) };
            rcfgx.Checked += (s, e) => viewModel.SendFileType = 0;
            var vglcx = new RadioButton { Content = ModeBase.GetLangStrEx("整屏文件", "Device_WholeFile"), Margin = new Thickness(4) };
            vglcx.Checked += (s, e) => viewModel.SendFileType = 1;

            var ok = new Button { Content = ModeBase.GetLangStrEx("确定", "Common_OK"), Width = 80, Margin = new Thickness(4), Command = viewModel.BtnConfirmCommand };
            var cancel = new Button { Content = ModeBase.GetLangStrEx("取消", "Common_Cancel"), Width = 80, Margin = new Thickness(4), Command = viewModel.BtnCancelCommand };
            var buttons = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right };
            buttons.Children.Add(ok);
            buttons.Children.Add(cancel);

            var panel = new StackPanel { Margin = new Thickness(8) };
            panel.Children.Add(rcfgx);
            panel.Children.Add(vglcx);
            panel.Children.Add(buttons);
            Content = panel;
        }
    }
}
