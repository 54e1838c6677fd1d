/*
 * Base form for device windows that shows and closes a progress dialog, shows message boxes and
 * looks up localised strings, and can be called from any thread. ShowProcessing disables the form
 * and reuses or creates one Frm_Processing. The dialog's timeout comes from InitProcessTimeOut,
 * and when that timeout fires the virtual OnProcessTimeOut hook runs. CloseProcessing re-enables
 * the form and drops the dialog. Calls made off the UI thread are re-posted to it with
 * BeginInvoke.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.Common;
using Nova.Windows.Forms;
using SyveTra.Message.Client;


namespace SyveTra.GigabitSystem.UI
{
    public class Frm_AsyncDeviceBase : Form
    {
        #region 变量
        Frm_Processing _processing = null; // 提示
        /// <summary>
        /// This value is read on each ShowProcessing call, so InitProcessTimeOut must come before
        /// the call it should affect.
        /// </summary>
        int _processTimeOut = -1; // 升级等待延时时间。< 0 表示没有延时
        LanguageTable _languageTable = new LanguageTable();
        private System.ComponentModel.IContainer components = null;

        #endregion

        public Frm_AsyncDeviceBase()
        {
            InitializeComponent();
        }

        public ILCTServerMessageProxyAsyncDevice DeviceProxy
        {
            get;
            set;
        }

        public ILCTServerBaseProxy Proxy
        {
            get;
            set;
        }

        public void ShowProcessing(string message)
        {
            if (!InvokeRequired)
            {
                Enabled = false;

                // A disposed dialog is replaced, and the timeout handler is attached once to each
                // new instance; an existing live dialog is reused.
                if (_processing == null || _processing.IsDisposed)
                {
                    _processing = new Frm_Processing();
                    _processing.OnTimeOut += new EventHandler(_processing_OnTimeOut);
                }
                _processing.TimeOut = _processTimeOut;
                _processing.ShowProcessText(this, message);
            }
            else
            {
                // Posts the call to the UI thread without waiting, so the dialog may appear after
                // this method has already returned.
                BeginInvoke((MethodInvoker)(() =>
                {
                    ShowProcessing(message);
                }));
                
            }
        }

        void _processing_OnTimeOut(object sender, EventArgs e)
        {
           OnProcessTimeOut();
        }

        public void InitProcessTimeOut(int sec)
        {
            _processTimeOut = sec;
        }

        /// <summary>
        /// Does nothing by default; subclasses override it to react when the progress dialog times
        /// out.
        /// </summary>
        public virtual void OnProcessTimeOut()
        {
            return;
        }

        public void CloseProcessing()
        {
            if (!InvokeRequired)
            {
                Enabled = true;
                // The field is null when no dialog is shown, so a repeated call only re-enables
                // the form.
                if (_processing != null)
                {
                    _processing.Close();
                    _processing = null;
                }
            }
            else
            {
                BeginInvoke((MethodInvoker)(() =>
                {
                    CloseProcessing();
                }));
            }
        }

        public void MessageBoxShow(string message, MessageBoxIconType iconType = MessageBoxIconType.Information)
        {
            if (!InvokeRequired)
            {
                CustomMessageBox.ShowCustomMessageBox(this, message, "", MessageBoxButtons.OK, iconType);
            }
            else
            {
                BeginInvoke((MethodInvoker)(()=>
                {
                    CustomMessageBox.ShowCustomMessageBox(this, message, "", MessageBoxButtons.OK, iconType);
                })); 
            }
        }

        /// <summary>
        /// Runs directly with no marshalling so the clicked button can be returned, which means
        /// callers need to be on the UI thread.
        /// </summary>
        public DialogResult MessageBoxShowNoInvoke(string message,
            MessageBoxButtons buttonType, MessageBoxIconType iconType = MessageBoxIconType.Information)
        {
            return CustomMessageBox.ShowCustomMessageBox(this, message,
                "", buttonType, iconType);
        }

        /// <summary>
        /// 根据key获取语言字符串
        /// </summary>
        public string GetLanguageString(string key, Hashtable hstable)
        {
            // The key is lower-cased before lookup, so hstable needs lower-case keys, and a hit
            // there wins over the shared table; for example, "Title" finds hstable["title"] first.
            if (hstable.ContainsKey(key.ToLower()))
            {
                return hstable[key.ToLower()].ToString();
            }
            else
            {
                return _languageTable[key.ToLower()];
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Frm_AsyncDeviceBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Name = "Frm_AsyncDeviceBase";
            this.Text = "AsyncDeviceBase";
            this.ResumeLayout(false);

        }

    }
}
