/*
 * Shows a dialog that lists the network adapters which appear both among the valid interfaces from
 * EthernetDeviceEnumerator and among SharpPcap capture devices, and lets the user pick one. The
 * Load handler fills and preselects the drop-down list. The OK click handler copies the chosen
 * adapter description into SelectedCard, which callers read once the dialog has closed.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;

using SyveTra.Message.Server;

namespace LCTServerProvider
{
    public class FrmSelectNetWork : Form
    {
        private ComboBox comboBoxSelectCard;
        private Nova.Control.Panel.SeperatePanel seperatePanel_SelectCard;
        private Nova.Control.CrystalButton crystalButton_cancel;
        private Nova.Control.CrystalButton crystalButton_ok;
        private Label label_RestartServerTip;
        private System.ComponentModel.IContainer components = null;

        public FrmSelectNetWork()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stays empty unless OK is clicked while the list has items, so a Cancel, or a list that
        /// never filled, leaves it empty.
        /// </summary>
        string _selectedCard = "";

        public string SelectedCard
        {
            get
            {
                return _selectedCard;
            }
        }

        /// <summary>
        /// A capture device matches an interface when the device Name contains the interface Id,
        /// and each match adds that interface's Description. An interface matched by several
        /// devices is therefore listed several times.
        /// </summary>
        private void FrmSelectNetWork_Load(object sender, EventArgs e)
        {
            List<System.Net.NetworkInformation.NetworkInterface> iFaceList = EthernetDeviceEnumerator.GetValidInterface();
            SharpPcap.CaptureDeviceList devices = null;
            try
            {
                devices = SharpPcap.CaptureDeviceList.Instance;
                devices.Refresh();
            }
            catch (System.Exception ex)
            {
                // When the capture device list cannot be read, the error is only traced, and the
                // combo box stays empty.
                System.Diagnostics.Trace.WriteLine("MarsServerProvider:" + ex.Message);
            }
            
            if (devices != null && devices.Count > 0)
            {
                for (int i = 0; i < devices.Count; i++)
                {
                    for (int j = 0; j < iFaceList.Count; j++)
                    {
                        if (i < devices.Count && devices[i].Name.Contains(iFaceList[j].Id))
                        {
                            this.comboBoxSelectCard.Items.Add(iFaceList[j].Description);

                        }

                    }
                }

            }

            // Preselection tries EthernetDeviceEnumerator.SelectedNetWorkCard first, then
            // CurrentNetWorkCard, then falls back to item 0. Matching is exact on the description
            // text.
            if (this.comboBoxSelectCard.Items.Count > 0)
            {
                int index = this.comboBoxSelectCard.Items.IndexOf(EthernetDeviceEnumerator.SelectedNetWorkCard);
                if (index >= 0)
                {
                    this.comboBoxSelectCard.SelectedIndex = index;
                }
                else //选择上一次选中网卡
                {
                    index = this.comboBoxSelectCard.Items.IndexOf(EthernetDeviceEnumerator.CurrentNetWorkCard);
                    if (index >= 0)
                    {
                        this.comboBoxSelectCard.SelectedIndex = index;
                    }
                    else //选择第一个
                    {
                        this.comboBoxSelectCard.SelectedIndex = 0;
                    }
                }
            }
        }

        private void crystalButton_ok_Click(object sender, EventArgs e)
        {
            // With nothing listed, SelectedCard keeps its current value.
            if (this.comboBoxSelectCard.Items.Count == 0)
            {
                return;
            }
            else
            {
                _selectedCard = (string)this.comboBoxSelectCard.SelectedItem;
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

        /// <summary>
        /// Wires the OK click and form Load handlers; both buttons carry a DialogResult.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSelectNetWork));
            this.comboBoxSelectCard = new ComboBox();
            this.seperatePanel_SelectCard = new Nova.Control.Panel.SeperatePanel();
            this.crystalButton_cancel = new Nova.Control.CrystalButton();
            this.crystalButton_ok = new Nova.Control.CrystalButton();
            this.label_RestartServerTip = new Label();
            this.SuspendLayout();
            // 
            // comboBoxSelectCard
            // 
            this.comboBoxSelectCard.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxSelectCard.FormattingEnabled = true;
            this.comboBoxSelectCard.Location = new Point(12, 65);
            this.comboBoxSelectCard.Name = "comboBoxSelectCard";
            this.comboBoxSelectCard.Size = new Size(304, 20);
            this.comboBoxSelectCard.TabIndex = 0;
            // 
            // seperatePanel_SelectCard
            // 
            this.seperatePanel_SelectCard.BackColor = Color.Transparent;
            this.seperatePanel_SelectCard.ColorGradualType = Nova.Control.Panel.GradualColorPanel.GradualType.Horizontal;
            this.seperatePanel_SelectCard.GradualStartColor = Color.Blue;
            this.seperatePanel_SelectCard.GradualStopColor = Color.LightBlue;
            this.seperatePanel_SelectCard.Location = new Point(12, 31);
            this.seperatePanel_SelectCard.Name = "seperatePanel_SelectCard";
            this.seperatePanel_SelectCard.SeperateLineHeight = 2;
            this.seperatePanel_SelectCard.Size = new Size(234, 19);
            this.seperatePanel_SelectCard.TabIndex = 1;
            this.seperatePanel_SelectCard.Text = "Select NetWork Card";
            // 
            // crystalButton_cancel
            // 
            this.crystalButton_cancel.BackColor = Color.DodgerBlue;
            this.crystalButton_cancel.BottonActivatedColor = Color.DeepSkyBlue;
            this.crystalButton_cancel.ButtonBusyBorderColor = Color.LightSlateGray;
            this.crystalButton_cancel.ButtonClickColor = Color.FromArgb(0, 192, 192);
            this.crystalButton_cancel.ButtonCornorRadius = 3;
            this.crystalButton_cancel.ButtonFreeBorderColor = Color.LightSlateGray;
            this.crystalButton_cancel.ButtonSelectedColor = Color.FromArgb(0, 192, 0);
            this.crystalButton_cancel.DialogResult = DialogResult.Cancel;
            this.crystalButton_cancel.ForeColor = Color.MidnightBlue;
            this.crystalButton_cancel.ImageAlign = ContentAlignment.MiddleLeft;
            this.crystalButton_cancel.IsButtonFoucs = false;
            this.crystalButton_cancel.Location = new Point(191, 158);
            this.crystalButton_cancel.Name = "crystalButton_cancel";
            this.crystalButton_cancel.Size = new Size(90, 30);
            this.crystalButton_cancel.TabIndex = 8;
            this.crystalButton_cancel.Text = "Cancel";
            this.crystalButton_cancel.Transparency = 50;
            this.crystalButton_cancel.UseVisualStyleBackColor = false;
            // 
            // crystalButton_ok
            // 
            this.crystalButton_ok.BackColor = Color.DodgerBlue;
            this.crystalButton_ok.BottonActivatedColor = Color.DeepSkyBlue;
            this.crystalButton_ok.ButtonBusyBorderColor = Color.LightSlateGray;
            this.crystalButton_ok.ButtonClickColor = Color.FromArgb(0, 192, 192);
            this.crystalButton_ok.ButtonCornorRadius = 3;
            this.crystalButton_ok.ButtonFreeBorderColor = Color.LightSlateGray;
            this.crystalButton_ok.ButtonSelectedColor = Color.FromArgb(0, 192, 0);
            this.crystalButton_ok.DialogResult = DialogResult.OK;
            this.crystalButton_ok.ForeColor = Color.MidnightBlue;
            this.crystalButton_ok.ImageAlign = ContentAlignment.MiddleLeft;
            this.crystalButton_ok.IsButtonFoucs = false;
            this.crystalButton_ok.Location = new Point(43, 158);
            this.crystalButton_ok.Name = "crystalButton_ok";
            this.crystalButton_ok.Size = new Size(90, 30);
            this.crystalButton_ok.TabIndex = 7;
            this.crystalButton_ok.Text = "OK";
            this.crystalButton_ok.Transparency = 50;
            this.crystalButton_ok.UseVisualStyleBackColor = false;
            this.crystalButton_ok.Click += new EventHandler(this.crystalButton_ok_Click);
            // 
            // label_RestartServerTip
            // 
            this.label_RestartServerTip.AutoEllipsis = true;
            this.label_RestartServerTip.BackColor = Color.Transparent;
            this.label_RestartServerTip.Location = new Point(10, 101);
            this.label_RestartServerTip.Name = "label_RestartServerTip";
            this.label_RestartServerTip.Size = new Size(306, 51);
            this.label_RestartServerTip.TabIndex = 9;
            this.label_RestartServerTip.Text = "Note: the server will stop after the network card is changed, and the change will take effect after restarting  ";
            // 
            // FrmSelectNetWork
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackgroundImage = (Image)resources.GetObject("$this.BackgroundImage");
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(331, 194);
            this.Controls.Add(this.label_RestartServerTip);
            this.Controls.Add(this.crystalButton_cancel);
            this.Controls.Add(this.crystalButton_ok);
            this.Controls.Add(this.seperatePanel_SelectCard);
            this.Controls.Add(this.comboBoxSelectCard);
            this.Name = "FrmSelectNetWork";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Select NetWork Card";
            this.Load += new EventHandler(this.FrmSelectNetWork_Load);
            this.ResumeLayout(false);
        }

    }
}
