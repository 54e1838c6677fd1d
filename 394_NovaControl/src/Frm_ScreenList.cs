using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Nova.Control
{
    /// <summary>
    /// 屏选择窗体：a floating list from which a screen is picked for the selected grid. It keeps
    /// which screens ("port-index") are already placed on a grid.
    /// </summary>
    public class Frm_ScreenList : Form
    {
        private readonly HashSet<string> _selectedScreens = new HashSet<string>();
        private readonly Button button_Remove = new Button();
        private readonly ListBox listBox_Screen = new ListBox();

        /// <summary>
        /// 选中的格子当前绑定的屏：-1 with an empty key when none.
        /// </summary>
        private int _boundScreenIndex = -1;
        private string _boundScreenKey = string.Empty;

        /// <summary>
        /// 选中一个屏
        /// </summary>
        public event SetScreenInfoForGrid ClickSetScreenInfoEvent;

        /// <summary>
        /// 移除格子上的屏
        /// </summary>
        public event RemoveScreenEventHandler RemoveScreenEvent;

        public Frm_ScreenList()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            TopMost = true;
            Size = new Size(200, 240);
            button_Remove.Text = "Remove";
            button_Remove.Dock = DockStyle.Bottom;
            button_Remove.Click += (sender, e) =>
            {
                // The bound screen becomes free again before the grid drops it.
                if (_boundScreenKey.Length > 0)
                {
                    _selectedScreens.Remove(_boundScreenKey);
                }
                if (RemoveScreenEvent != null)
                {
                    RemoveScreenEvent();
                }
                Hide();
            };
            Controls.Add(button_Remove);
            listBox_Screen.Name = "listBox_Screen";
            listBox_Screen.Dock = DockStyle.Fill;
            // A screen already placed on another grid is not picked again.
            listBox_Screen.Click += (sender, e) =>
            {
                ScreenItem item = listBox_Screen.SelectedItem as ScreenItem;
                if (item == null || (_selectedScreens.Contains(item.ToString()) && item.ToString() != _boundScreenKey))
                {
                    return;
                }
                if (ClickSetScreenInfoEvent != null)
                {
                    ClickSetScreenInfoEvent(item.CommPort, item.ScreenIndex, item.SenderSN, item.ScreenSize);
                }
            };
            Controls.Add(listBox_Screen);
            listBox_Screen.BringToFront();
        }

        /// <summary>
        /// 添加一个可选的屏 (the window that owns the list hands it the screens of the system)
        /// </summary>
        public void AddScreenInfo(string commPort, byte screenIndex, string senderSN, Size screenSize)
        {
            listBox_Screen.Items.Add(new ScreenItem { CommPort = commPort, ScreenIndex = screenIndex, SenderSN = senderSN, ScreenSize = screenSize });
        }

        private class ScreenItem
        {
            public string CommPort;
            public byte ScreenIndex;
            public string SenderSN;
            public Size ScreenSize;

            public override string ToString()
            {
                return StasticFunction.GetScreenGridName(CommPort, ScreenIndex);
            }
        }

        /// <summary>
        /// 标记屏已被格子使用
        /// </summary>
        public void AddSelectedScreenInfo(string commPort, byte screenIndex)
        {
            _selectedScreens.Add(StasticFunction.GetScreenGridName(commPort, screenIndex));
        }

        /// <summary>
        /// 释放格子使用的屏
        /// </summary>
        public void ResetOneGridInfoOfScreen(string commPort, byte screenIndex)
        {
            _selectedScreens.Remove(StasticFunction.GetScreenGridName(commPort, screenIndex));
        }

        /// <summary>
        /// 绑定选中格子当前的屏：the remove button is enabled only when the grid holds a screen.
        /// </summary>
        public void BindScreenInfo(int screenIndex, string screenKey)
        {
            _boundScreenIndex = screenIndex;
            _boundScreenKey = screenKey ?? string.Empty;
            button_Remove.Enabled = _boundScreenIndex >= 0;
        }
    }
}
