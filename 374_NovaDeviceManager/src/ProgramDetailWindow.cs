using System.Windows;
using System.Windows.Controls;
using LangStrResource;
using ProgramInfo.Entity;

namespace Nova.DeviceManager
{
    /// <summary>
    /// 程序详情窗口: what the library holds of one firmware program (name, model, versions and
    /// notes of the MCU and FPGA programs, file and time), read-only.
    /// </summary>
    public class ProgramDetailWindow : Window
    {
        public ProgramDetailWindow(ProgramFile fileInfo)
        {
            Title = ModeBase.GetLangStrEx("程序详情", "Device_ProgramDetail");
            Width = 420;
            Height = 360;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;

            var grid = new Grid { Margin = new Thickness(8) };
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            grid.ColumnDefinitions.Add(new ColumnDefinition());
            AddRow(grid, ModeBase.GetLangStrEx("程序名称", "Device_ProgramName"), fileInfo.FileName);
            AddRow(grid, ModeBase.GetLangStrEx("型号", "Device_Model"), fileInfo.FileModel);
            AddRow(grid, ModeBase.GetLangStrEx("版本", "Device_Version"), fileInfo.Version);
            AddRow(grid, "MCU", fileInfo.MCUVersion);
            AddRow(grid, ModeBase.GetLangStrEx("MCU说明", "Device_MCUNote"), fileInfo.MCUNote);
            AddRow(grid, "FPGA", fileInfo.FPGAVersion);
            AddRow(grid, ModeBase.GetLangStrEx("FPGA说明", "Device_FPGANote"), fileInfo.FPGANote);
            AddRow(grid, ModeBase.GetLangStrEx("文件", "Device_File"), fileInfo.FilePath);
            AddRow(grid, ModeBase.GetLangStrEx("修改时间", "Device_ModifyTime"), fileInfo.ModifyTime);
            Content = new ScrollViewer { Content = grid };
        }

        private static void AddRow(Grid grid, string label, string value)
        {
            int row = grid.RowDefinitions.Count;
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            var name = new TextBlock { Text = label, Margin = new Thickness(2, 2, 12, 2) };
            var text = new TextBox { Text = value ?? string.Empty, IsReadOnly = true, TextWrapping = TextWrapping.Wrap, Margin = new Thickness(2) };
            Grid.SetRow(name, row);
            Grid.SetRow(text, row);
            Grid.SetColumn(text, 1);
            grid.Children.Add(name);
            grid.Children.Add(text);
        }
    }
}
