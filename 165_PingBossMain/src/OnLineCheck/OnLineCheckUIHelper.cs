/*
 * Extension methods that show and close one shared processing dialog and show custom message boxes
 * from WinForms forms and user controls. Each show and close call posts its work to the parent's
 * UI thread with BeginInvoke, so it can be called from any thread and returns at once. All of them
 * use the single static _processForm, so only one processing dialog exists at a time, and a close
 * call closes whichever one was shown last.
 */
using SyveTra.GigabitSystem.UI;
using Nova.Windows.Forms;
using System;
using System.Windows.Forms;

namespace PingBossMain.OnLineCheck
{
    public static class OnLineCheckUIHelper
    {
        public static FrmOnLineCheck_Step2_StartLoading frmOnLineCheck_Step2_StartLoading;
        public static FrmOnLineCheck_Step3_ResultShow  frmOnLineCheck_Step3_ResultShow;
        public static Form                             parentFrom;

        /// <summary>
        /// The one processing dialog shared by every caller; it is replaced on each show and
        /// disposed on close.
        /// </summary>
        private static Form_ProcessingEx _processForm;
        /// <summary>
        /// Shows the dialog modally; ShowDialog blocks inside the posted callback until the dialog
        /// closes.
        /// </summary>
        public static void ShowProcessForm(this UserControl parent, string msg, bool isShowCancelButton)
        {
            parent.BeginInvoke(new Action(() =>
            {
                if (_processForm == null || _processForm.IsDisposed)
                {
                    _processForm = new Form_ProcessingEx();
                }
                else
                {
                    // Disposes any earlier dialog before creating a new one, so a second show call
                    // replaces the first.
                    _processForm.Dispose();
                    _processForm                 = new Form_ProcessingEx();
                }
                _processForm.StartPosition       = FormStartPosition.CenterParent;
                _processForm.IsShowCancelButton  = isShowCancelButton;
                _processForm.ProcessText         = msg;
                _processForm.ShowDialog();
            }));
        }

        /// <summary>
        /// Same as the UserControl overload, for a Form parent.
        /// </summary>
        public static void ShowProcessForm(this Form parent, string msg, bool isShowCancelButton)
        {
            parent.BeginInvoke(new Action(() =>
            {
                if (_processForm == null || _processForm.IsDisposed)
                {
                    _processForm = new Form_ProcessingEx();
                }
                else
                {
                    _processForm.Dispose();
                    _processForm                 = new Form_ProcessingEx();
                }
                _processForm.StartPosition       = FormStartPosition.CenterParent;
                _processForm.IsShowCancelButton  = isShowCancelButton;
                _processForm.ProcessText         = msg;
                _processForm.ShowDialog();
            }));
        }

        /// <summary>
        /// Shows the dialog non-modally and on top of other windows, so the posted callback returns
        /// at once.
        /// </summary>
        public static void ShowProcessForm_ShowAndTopMost(this Form parent, string msg, bool isShowCancelButton)
        {
            parent.BeginInvoke(new Action(() =>
            {
                if (_processForm == null || _processForm.IsDisposed)
                {
                    _processForm = new Form_ProcessingEx();
                }
                else
                {
                    _processForm.Dispose();
                    _processForm                 = new Form_ProcessingEx();
                }
                _processForm.StartPosition       = FormStartPosition.CenterParent;
                _processForm.IsShowCancelButton  = isShowCancelButton;
                _processForm.ProcessText         = msg;
                _processForm.TopMost = true;
                _processForm.Show();
            }));
        }

        /// <summary>
        /// Does nothing if no dialog exists or it is already disposed, so repeated close calls are
        /// harmless.
        /// </summary>
        public static void CloseProcessForm(this UserControl parent)
        {
            parent.BeginInvoke(new Action(() =>
            {
                if (_processForm != null && !_processForm.IsDisposed)
                {
                    _processForm.Close();
                    _processForm.Dispose();
                }
            }));
        }

        /// <summary>
        /// Same as the UserControl overload, for a Form parent.
        /// </summary>
        public static void CloseProcessForm(this Form parent)
        {
            parent.BeginInvoke(new Action(() =>
            {
                if (_processForm != null && !_processForm.IsDisposed)
                {
                    _processForm.Close();
                    _processForm.Dispose();
                }
            }));
        }

        public static void ShowCustomMessage(this Form parent, string sMsg, string sTitle, MessageBoxButtons Button, MessageBoxIconType messageType)
        {
            // Forwards to CustomMessageBox with the given parent.
            CustomMessageBox.ShowCustomMessageBox(parent, sMsg, sTitle, Button, messageType);
        }
    }
}
