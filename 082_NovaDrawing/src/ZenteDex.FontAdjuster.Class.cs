/*
 * Pushes one font onto a set of registered controls and down through their child control trees;
 * forms and user controls also get an auto-scale mode. Attach registers a control once and hooks
 * its Disposed event so it leaves the list by itself. UpdateFont remembers the font and mode, sets
 * each registered control's Font, then walks that control with UpdateCtrlFont. Because the last
 * font is kept, a control attached after an update gets it at once. UpdateCtrlFont is static and
 * can also be called on any control without an adjuster.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;


namespace Nova.Drawing
{
    public class FontAdjuster
    {
        #region Data Members
        //-----------------------------------------------------------------------
        #region Private
        //-----------------------------------------------------------------------
        List<Control> _clientList;

        /// <summary>
        /// Never assigned in this class, so it holds the enum default, AutoScaleMode.None, which
        /// both one-argument overloads pass on.
        /// </summary>
        private static AutoScaleMode DEFAULT_AUTOSCALEMODE;

        /// <summary>
        /// Null until the first UpdateFont; Attach checks it to decide whether a new client needs
        /// the current font and mode.
        /// </summary>
        private Font _lastFont;
        private AutoScaleMode _lastAutoScaleMode;
        //-----------------------------------------------------------------------
        #endregion

        /// <summary>
        /// Designer settings that the chip extend pages (057) store with the adjuster: whether
        /// fonts and font sizes follow automatically, and the edit and label control heights.
        /// UpdateFont does not read them.
        /// </summary>
        public bool AutoAdjustFont { get; set; }
        public bool AutoAdjustFontSize { get; set; }
        public int EditControlHeight { get; set; }
        public int LabelContrlHeight { get; set; }
        #endregion

        #region Construct / Destruct
        //-----------------------------------------------------------------------
        public FontAdjuster()
        {
            _clientList = new System.Collections.Generic.List<System.Windows.Forms.Control>();
        }
        #endregion

        #region Methods
        //-----------------------------------------------------------------------
        #region Public
        //-----------------------------------------------------------------------
        public void Attach(Control ctrl)
        {
            // A control already in the list is not added or hooked a second time, but it still
            // receives the current font below.
            if (FindExist(ctrl) == -1)
            {
                ctrl.Disposed += new EventHandler(OnCtrlDisposed);
                _clientList.Add(ctrl);
            }

            if (_lastFont != null)
                UpdateCtrlFont(ctrl, _lastFont, _lastAutoScaleMode);
        }

        public void Detach(Control ctrl)
        {
            int iFind = FindExist(ctrl);
            if (iFind != -1)
            {
                _clientList.RemoveAt(iFind);
                // A new delegate for the same instance method compares equal, so this removes the
                // handler added in Attach.
                ctrl.Disposed -= new EventHandler(OnCtrlDisposed);
            }
        }

        public bool UpdateFont(Font font)
        {
            return UpdateFont(font, DEFAULT_AUTOSCALEMODE);
        }

        public bool UpdateFont(Font font, AutoScaleMode autoScaleMode)
        {
            _lastFont = font;
            _lastAutoScaleMode = autoScaleMode;

            try
            {
                // Iterates over a copy, so a Detach run by a Disposed handler during the loop
                // cannot change the list being enumerated.
                foreach (Control ctrl in _clientList.ToArray())
                {
                    ctrl.Font = font;

                    UpdateCtrlFont(ctrl, font, autoScaleMode);
                }
                return true;
            }
            catch (Exception)
            {
                // Any exception ends the loop: controls already handled keep the new font, the
                // rest do not, and the font stays stored for later Attach calls.
                return false;
            }
        }
        #endregion
        #region Private
        //-----------------------------------------------------------------------
        private int FindExist(Control ctrl)
        {
            // Matches by reference and returns -1 when the control is not in the list.
            return _clientList.FindIndex(  
                delegate(Control first)
                {
                    if (ctrl == first)
                        return true;
                    else
                        return false;
                }
            );
        }

        private void OnCtrlDisposed(object sender, EventArgs e)
        {
            Control ctrl = (Control)sender;
            Detach(ctrl);
        }

        public static void UpdateCtrlFont(Control ctrl, Font font, AutoScaleMode autoScaleMode)
        {
            // Checked in order, so a ContextMenuStrip stops at its own branch and never reaches
            // the ToolStrip branch that also sets each item's font.
            if (ctrl is Form)
            {
                Form x = (Form)ctrl;
                x.Font = font;
                x.AutoScaleMode = autoScaleMode;
            }
            else if (ctrl is UserControl)
            {
                UserControl x = (UserControl)ctrl;
                x.Font = font;
                x.AutoScaleMode = autoScaleMode;
            }
            else if (ctrl is ContextMenuStrip)
            {
                ((ContextMenuStrip)ctrl).Font = font;
            }
            else if (ctrl is TabControl)
            {
                ((TabControl)ctrl).Font = font;
            }
            else if (ctrl is ToolStrip)
            {
                System.Windows.Forms.ToolStrip x = (System.Windows.Forms.ToolStrip)ctrl;
                x.Font = font;
                foreach (object o in x.Items)
                    ((ToolStripItem)o).Font = font;
            }

            // Containers pass the same font and mode to every child recursively; only childless
            // controls reach the branch below.
            if ((ctrl.Controls != null) && (ctrl.Controls.Count > 0))
            {
                foreach (object o in ctrl.Controls)
                {
                    UpdateCtrlFont((Control)o, font, autoScaleMode);
                }
            }
            else
            {
                if (ctrl is MenuStrip)
                {
                    ((MenuStrip)ctrl).Font = font;
                }
                else if (ctrl is UserControl)
                {
                    ((UserControl)ctrl).AutoScaleMode = autoScaleMode;
                }
                else if (ctrl is StatusStrip)
                {
                    ((StatusStrip)ctrl).Font = font;
                }
                else
                {
                    // Other leaves change only the typeface and keep their own size and style: a
                    // 9pt bold label given a 12pt Segoe UI font becomes 9pt bold Segoe UI. When
                    // the names already match, nothing is set.
                    if (font.Name != ctrl.Font.Name)
                        ctrl.Font = new Font(font.Name, ctrl.Font.Size, ctrl.Font.Style);
                }
            }

            // A control's attached context menu is not among its Controls, so it is set here
            // separately.
            if (ctrl.ContextMenuStrip != null)
                ctrl.ContextMenuStrip.Font = font;
        }

        /// <summary>
        /// Uses the default mode, which only affects forms and user controls.
        /// </summary>
        public static void UpdateCtrlFont(Control ctrl, Font font)
        {
            UpdateCtrlFont(ctrl, font, DEFAULT_AUTOSCALEMODE);
        }
        #endregion
        #endregion
    }
}
