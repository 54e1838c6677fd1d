/*
 * Wraps one Frm_ConfigColorDisplay form, created along with this object, and forwards
 * screen-marking calls to it: zone, backup zone, background and distribution settings, plus
 * adding, removing and clearing light points. LightPointOffset and IsEnableErasure have no storage
 * here and read and write straight through to the form. Showing and hiding are done by changing
 * Opacity, TopMost and ShowInTaskbar around the form's Show and Hide. The Asyn and AutoRunlineOper
 * methods act only when IsAsynchronous is true.
 */
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Formattor;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// HIT方案的屏幕标识显示
    /// </summary>
    public class HitScreenDisplayInfo
    {
        /// <summary>
        /// The single form every method works on, so all zone settings and light points are held by
        /// the form rather than by this class.
        /// </summary>
        Frm_ConfigColorDisplay _configForm = new Frm_ConfigColorDisplay();

        /// <summary>
        /// 是否异步的。默认是同步的
        /// </summary>
        public bool IsAsynchronous
        {
            // An auto-property that starts as false. It gates the Asyn and AutoRunlineOper methods
            // and has no effect on the methods that call the form directly.
            get;
            set;
        }

        /// <summary>
        /// 光点偏移
        /// </summary>
        public int LightPointOffset
        {
            get
            {
                return _configForm.LightPointOffset;
            }
            set
            {
                _configForm.LightPointOffset = value;
            }
        }

        /// <summary>
        /// 是否擦除画出过的区域
        /// </summary>
        public bool IsEnableErasure
        {
            get
            {
                return _configForm.IsEnableErasure;
            }
            set
            {
                _configForm.IsEnableErasure = value;
            }
        }

        /// <summary>
        /// Leaves Opacity at 0 after hiding. Frm_Show and SetBackgroundInfo set it back to 1 only
        /// after they have shown the form again.
        /// </summary>
        public void Frm_Hide()
        {
            _configForm.ShowInTaskbar = false;
            _configForm.Hide();
            _configForm.Opacity = 0;
        }


        public void SetPointZoneInfo(int width, int height, Color modColor)
        {
            // This overload always passes Color.Black as the first colour, so the caller only
            // picks the second colour, modColor.
            _configForm.SetPointZoneInfo(width, height, Color.Black, modColor);
        }

        public void SetPointZoneInfo(int startX, int startY, int width, int height, Color zoneColor)
        {
            _configForm.SetPointZoneInfo(startX, startY, width, height, zoneColor);
        }


        public void SetBackupZoneInfo(
            int dispZoneWidth, int dispZoneHeight,
            int backupZoneWidth, int backupZoneHeight,
            Color color)
        {
            _configForm.SetBackupZoneInfo(dispZoneWidth, dispZoneHeight, backupZoneWidth, backupZoneHeight, color);
        }




        public void SetBackgroundInfo(int left, int top, int width, int height, Color backColor)
        {
            // The form is shown at zero opacity, made topmost and given its background before
            // Opacity goes to 1. This way it is never visible before its background is applied.
            _configForm.Opacity = 0;
            _configForm.Show();
            _configForm.TopMost = true;
            _configForm.SetBackgroundInfo(left, top, width, height, backColor);
            _configForm.Opacity = 1;
        }

        public void Frm_Show(int left, int top, int width, int height)
        {
            // Unlike SetBackgroundInfo, it sets the bounds through Left, Top, Width and Height
            // while the form may already be visible, and raises Opacity last.
            _configForm.Show();
            _configForm.TopMost = true;
            _configForm.Left = left;
            _configForm.Top = top;
            _configForm.Width = width;
            _configForm.Height = height;

            _configForm.Opacity = 1;
        }

        public void SetZoneColor(Color color)
        {
            _configForm.SetZoneColor(color);
        }

        /// <summary>
        /// 去掉最后一个光点
        /// </summary>
        public void RemoveLightPoint()
        {
            _configForm.RemoveLightPoint();
        }

        public void RemoveLightPoint(int removeCount)
        {
            // Passes removeCount unchanged, unlike the overload above, which takes no count.
            _configForm.RemoveLightPoint(removeCount);
        }

        public void AddLightPoint()
        {
            _configForm.AddLightPoint();
        }

        public void ClearLightPoint()
        {
            _configForm.ClearLightPoint();
        }

        public void SetDistributeInfo(int m, int n, int k,
            int blackA, int blackB, int blackC,
            int redA, int redB, int redC,
            int whiteA, int whiteB, int whiteC,
            int controlWidth, int oneScanDistributeCount)
        {
            _configForm.SetDistributeInfo(m, n, k,
                               blackA, blackB, blackC,
                               redA, redB, redC,
                               whiteA, whiteB, whiteC,
                               controlWidth, oneScanDistributeCount);
        }

        public void Frm_Close()
        {
            // Erasure is switched on just before closing, whatever it was set to earlier, so
            // IsEnableErasure reads true afterwards.
            _configForm.IsEnableErasure = true;
            _configForm.Close();
            // Runs after the form's Close, and does anything only when IsAsynchronous is true.
            AsynFrmClose();
        }

        public void AsynShowDIYZoneForm(
            int foreStartX, int foreStartY, int foreWidth, int foreHeight,
            int midStartX, int midStartY, int midWidth, int midHeight,
            int backStartX, int backStartY, int backWidth, int backHeight,
            Color foreColor, Color midColor, Color backColor)
        {
            if (IsAsynchronous)
            {
                string content = AsySysFormattor.SerializeShowDIYZoneForm(
                    foreStartX, foreStartY, foreWidth, foreHeight,
                    midStartX, midStartY, midWidth, midHeight,
                    backStartX, backStartY, backWidth, backHeight,
                    foreColor, midColor, backColor);

                // Encoding.Unicode is UTF-16 little-endian, so each char of the serialized content
                // becomes two bytes.
                byte[] messageByte = Encoding.Unicode.GetBytes(content);
            }
        }

        public void AsynAutoRunline_Inintialize(int m, int n, int k,
            int blackA, int blackB, int blackC,
            int redA, int redB, int redC,
            int whiteA, int whiteB, int whiteC,
            int controlWidth, int oneScanDistributeCount)
        {
            if (IsAsynchronous)
            {
                // Serializes the same fourteen distribution values that SetDistributeInfo passes
                // straight to the form.
                string content = AsySysFormattor.SerializeDistributeInfo(m, n, k,
                    blackA, blackB, blackC,
                    redA, redB, redC,
                    whiteA, whiteB, whiteC,
                    controlWidth, oneScanDistributeCount);
            }
        }

        public void AutoRunlineOper_AddPoint()
        {
            if (IsAsynchronous)
            {
            }
        }

        public void AutoRunlineOper_ClearPoint()
        {
            if (IsAsynchronous)
            {
            }
        }

        /// <summary>
        /// 撤消光点
        /// </summary>
        /// <param name="removeCount">撤消个数</param>
        public void AutoRunlineOper_Undo(int removeCount)
        {
            if (IsAsynchronous)
            {
            }
        }

        /// <summary>
        /// Private and called only from Frm_Close.
        /// </summary>
        private void AsynFrmClose()
        {
            if (IsAsynchronous)
            {
            }
        }
    }
}
