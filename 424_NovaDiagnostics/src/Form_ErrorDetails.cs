/*
 * Shows a dialog where the user can enter a reporter name, a contact email and a description of an
 * error. These are merged with the software text and exception text given to the constructor, plus
 * network interface text, into one report. Send starts disabled and is enabled by the email
 * handler once the field holds an '@' after its first character; clicking it stores the report in
 * ProblemDescription. The save button opens a save dialog on its own STA thread and writes the
 * same report to a text file. Display texts can be replaced from a table keyed by lowercase
 * control names.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Nova.Control;
using Nova.Windows.Forms;

namespace Nova.Diagnostics
{
    /// <summary>
    /// Form_ErrorDetails
    /// </summary>
    public class Form_ErrorDetails : Form
    {
        private string _softwareInfo;
        private string _exceptionInfo;
        private string _proDescription;
        /// <summary>
        /// Null until Send is clicked; after that it holds the report as built at the moment of the
        /// click.
        /// </summary>
        public string ProblemDescription
        {
            get { return _proDescription; }
        }
        /// <summary>
        /// 发现人员、联系方式标签
        /// </summary>
        private Label label_DiscoverPerson;
        /// <summary>
        /// 发现人员编辑框
        /// </summary>
        private TextBox textBox_personFindQues;
        /// <summary>
        /// 邮箱标签
        /// </summary>
        private Label label_ConnectEmail;
        /// <summary>
        /// 邮箱编辑框
        /// </summary>
        private TextBox textBox_email;
        /// <summary>
        /// 问题描述标签
        /// </summary>
        private Label label_Description;
        /// <summary>
        /// 问题描述编辑框
        /// </summary>
        private TextBox textBox_description;
        /// <summary>
        /// 发送邮件按钮
        /// </summary>
        private Nova.Control.CrystalButton crystalButton_SendEmail;
        /// <summary>
        /// 取消按钮
        /// </summary>
        private Nova.Control.CrystalButton crystalButton_Cancel;
        /// <summary>
        /// 底框
        /// </summary>
        private GroupBox groupBox_Info;

        /// <summary>
        /// 发现人员
        /// </summary>
        private string _discoverPerson = "发现人员(公司)";
        /// <summary>
        /// 联系邮箱
        /// </summary>
        private string _connectEmail = "联系邮箱"; 
        /// <summary>
        /// 问题描述
        /// </summary>
        private string _problemDescription = "问题描述";
        /// <summary>
        /// 问题解决后我们会在第一时间给您发送该软件的最新版本标签
        /// </summary>
        private Label label_Service;
        /// <summary>
        /// 姓名(公司)标签
        /// </summary>
        private Label label_Name;
        /// <summary>
        /// 问题出现时的背景说明标签
        /// </summary>
        private Label label_FurtherDetails;
        /// <summary>
        /// 推荐 标签　
        /// </summary>
        private Label label_Recommend;
        private Nova.Control.CrystalButton crystalButton_SaveErrorAsTxt; 
        /// <summary>
        /// 必填标签
        /// </summary>
        private Label label1;
        
        /// <summary>   
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Both strings are only read later, when a report is built; a null value joins into the
        /// report as empty text.
        /// </summary>
        public Form_ErrorDetails(string softwareInfo,string exceptionInfo)
        {
            InitializeComponent();

            _softwareInfo = softwareInfo;
            _exceptionInfo = exceptionInfo;
        }

        /// <summary>
        /// 加载语言资源
        /// </summary>
        /// <param name="HsForm"></param>
        /// <returns></returns>
        public bool LoadErrorDetailLanguageResource(Hashtable HsForm)
        {
            // A null table leaves every text unchanged and returns false; a non-null table returns
            // true even if no key matched.
            if (HsForm == null)
            {
                return false;
            }

            // Keys are lowercase control names, so the form title is looked up under
            // "form_errordetails".
            if (HsForm.Contains(this.Name.ToLower()))
            {
                this.Text = (string)HsForm[(this.Name.ToLower())];
            }
            UpdateControlLanguage(HsForm, this);

            return true;
        }
        /// <summary>
        /// 更新controls的语言
        /// </summary>
        /// <param name="ctrl"></param>
        private void UpdateControlLanguage(Hashtable hsLang, System.Windows.Forms.Control ctrl)
        {

            // Walks the control tree depth first, so controls inside groupBox_Info are reached
            // through the recursive call on the group box.
            if (ctrl.Controls != null && ctrl.Controls.Count > 0)
            {
                foreach (System.Windows.Forms.Control subCtrl in ctrl.Controls)
                {
                    if (hsLang.Contains((subCtrl.Name.ToLower())))
                    {
                        subCtrl.Text = (string)hsLang[(subCtrl.Name.ToLower())];
                    }

                    UpdateControlLanguage(hsLang, subCtrl);
                }
            }
        }
        /// <summary>
        /// 发送
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_ok_Click(object sender, System.EventArgs e)
        {
             // Only builds and stores the report; the button's DialogResult is set to OK in
             // InitializeComponent, and the caller reads ProblemDescription afterwards.
             _proDescription = GetProblemDescription();
           
       }
         //取消
        private void crystalButton_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 将错误数据保存为文档
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_saveErrorAsTxt_Click(object sender, EventArgs e)
        {
            // Calls itself again on the UI thread when raised from another thread, so the worker
            // thread below is always started from the form's thread.
            if(this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate(){crystalButton_saveErrorAsTxt_Click(sender,e);}));
                return;
            }

            // SaveFileDialog needs a single-threaded apartment, so the dialog runs on a new STA
            // thread and the form's own thread keeps pumping messages.
            Thread thread = new Thread(new ThreadStart(SaveErrorText));
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }
        /// <summary>
        /// 保存错误数据
        /// </summary>
        private void SaveErrorText()
        {
            try
            {
                SaveFileDialog saveDialog = new SaveFileDialog();
                saveDialog.FileName = "Error.txt";
                if (saveDialog.ShowDialog() == DialogResult.OK)
                {
                    string filePath = saveDialog.FileName;

                    // FileMode.Create replaces any existing file with the chosen name.
                    using (FileStream fileSystem = new FileStream(filePath, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite))
                    using (StreamWriter streamWriter = new StreamWriter(fileSystem))
                    {
                        string problem = null;
                        // The text boxes belong to the UI thread, so the report is built there;
                        // Invoke holds this worker thread until that finishes.
                        this.Invoke(new MethodInvoker(delegate() { problem = GetProblemDescription(); }));

                        streamWriter.WriteLine(problem);
                    }
                }
            }
            catch (Exception exce)
            {
                // Any failure is shown in a message box while the form is open, and the thread
                // then ends.
                if (!this.IsDisposed) this.Invoke(new MethodInvoker(delegate() { CustomMessageBox.ShowCustomMessageBox(this, exce.Message, "Error", MessageBoxButtons.OK, MessageBoxIconType.Error); }));
            }

        }
        /// <summary>
        /// 获得错误描述
        /// </summary>
        /// <returns></returns>
        private string GetProblemDescription()
        {
            string problemFinder = textBox_personFindQues.Text;
            string emailFinder = textBox_email.Text;
            string problem = textBox_description.Text;
            string proBlemDescription = _softwareInfo
                                        + "\r\n" + _discoverPerson + " : " + problemFinder
                                        + "\r\n" + _connectEmail + " : " + emailFinder
                                        + "\r\n" + _problemDescription + " : " + problem
                                        + "\r\n" + _exceptionInfo
                                        + "\r\n" + NetWorkOper.ShowNetworkInterfaceMessage();
            return proBlemDescription;
        }
        /// <summary>
        /// 登陆邮箱编辑框响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_email_TextChanged(object sender, EventArgs e)
        {
            // Blank or space-only text disables Send, and so does text whose '@' is missing or
            // sits at index 0. For example, "a@b" enables Send, while "@b" and "ab" leave it
            // disabled.
            if (string.IsNullOrEmpty(textBox_email.Text)
                || textBox_email.Text.Replace(" ", "") == ""
                || textBox_email.Text.IndexOf('@') <= 0)
            {
                this.crystalButton_SendEmail.Enabled = false;
            }
            else
            {
                this.crystalButton_SendEmail.Enabled = true;
            }
        }
        /// <summary>
        /// 释放所有正在使用的资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为true；否则为false</param>
        protected override void Dispose( bool disposing )
        {
            // Disposes the designer component container first, then lets the base form dispose its
            // controls.
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label_DiscoverPerson = new System.Windows.Forms.Label();
            this.textBox_personFindQues = new System.Windows.Forms.TextBox();
            this.label_ConnectEmail = new System.Windows.Forms.Label();
            this.textBox_email = new System.Windows.Forms.TextBox();
            this.label_Description = new System.Windows.Forms.Label();
            this.textBox_description = new System.Windows.Forms.TextBox();
            this.crystalButton_SendEmail = new Nova.Control.CrystalButton();
            this.crystalButton_Cancel = new Nova.Control.CrystalButton();
            this.groupBox_Info = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label_Recommend = new System.Windows.Forms.Label();
            this.label_FurtherDetails = new System.Windows.Forms.Label();
            this.label_Service = new System.Windows.Forms.Label();
            this.label_Name = new System.Windows.Forms.Label();
            this.crystalButton_SaveErrorAsTxt = new Nova.Control.CrystalButton();
            this.groupBox_Info.SuspendLayout();
            this.SuspendLayout(); 
            // 
            // label_DiscoverPerson
            // 
            this.label_DiscoverPerson.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_DiscoverPerson.Location = new System.Drawing.Point(14, 17);
            this.label_DiscoverPerson.Name = "label_DiscoverPerson";
            this.label_DiscoverPerson.Size = new System.Drawing.Size(80, 29);
            this.label_DiscoverPerson.TabIndex = 1;
            this.label_DiscoverPerson.Text = "问题发现人:";
            this.label_DiscoverPerson.TextAlign = System.Drawing.ContentAlignment.MiddleLeft; 
            // 
            // textBox_personFindQues
            // 
            this.textBox_personFindQues.Location = new System.Drawing.Point(96, 20);
            this.textBox_personFindQues.Name = "textBox_personFindQues";
            this.textBox_personFindQues.Size = new System.Drawing.Size(196, 21);
            this.textBox_personFindQues.TabIndex = 2; 
            // 
            // label_ConnectEmail
            // 
            this.label_ConnectEmail.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_ConnectEmail.Location = new System.Drawing.Point(14, 54);
            this.label_ConnectEmail.Name = "label_ConnectEmail";
            this.label_ConnectEmail.Size = new System.Drawing.Size(80, 39);
            this.label_ConnectEmail.TabIndex = 3;
            this.label_ConnectEmail.Text = "联系邮箱:";
            this.label_ConnectEmail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft; 
            // 
            // textBox_email
            // 
            this.textBox_email.Location = new System.Drawing.Point(96, 62);
            this.textBox_email.Multiline = true;
            this.textBox_email.Name = "textBox_email";
            this.textBox_email.Size = new System.Drawing.Size(186, 23);
            this.textBox_email.TabIndex = 4;
            this.textBox_email.TextChanged += new System.EventHandler(this.textBox_email_TextChanged); 
            // 
            // label_Description
            // 
            this.label_Description.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_Description.Location = new System.Drawing.Point(14, 104);
            this.label_Description.Name = "label_Description";
            this.label_Description.Size = new System.Drawing.Size(80, 89);
            this.label_Description.TabIndex = 5;
            this.label_Description.Text = "问题描述:"; 
            // 
            // textBox_description
            // 
            this.textBox_description.Location = new System.Drawing.Point(96, 104);
            this.textBox_description.Multiline = true;
            this.textBox_description.Name = "textBox_description";
            this.textBox_description.Size = new System.Drawing.Size(196, 90);
            this.textBox_description.TabIndex = 6; 
            // 
            // crystalButton_SendEmail
            // 
            this.crystalButton_SendEmail.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SendEmail.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SendEmail.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SendEmail.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SendEmail.ButtonCornorRadius = 3;
            this.crystalButton_SendEmail.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SendEmail.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SendEmail.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.crystalButton_SendEmail.Enabled = false;
            this.crystalButton_SendEmail.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SendEmail.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SendEmail.IsButtonFoucs = false;
            this.crystalButton_SendEmail.Location = new System.Drawing.Point(198, 224);
            this.crystalButton_SendEmail.Name = "crystalButton_SendEmail";
            this.crystalButton_SendEmail.Size = new System.Drawing.Size(78, 32);
            this.crystalButton_SendEmail.TabIndex = 9;
            this.crystalButton_SendEmail.Text = "发送";
            this.crystalButton_SendEmail.Transparency = 50;
            this.crystalButton_SendEmail.UseVisualStyleBackColor = false;
            this.crystalButton_SendEmail.Click += new System.EventHandler(this.crystalButton_ok_Click); 
            // 
            // crystalButton_Cancel
            // 
            this.crystalButton_Cancel.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Cancel.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Cancel.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Cancel.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Cancel.ButtonCornorRadius = 3;
            this.crystalButton_Cancel.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Cancel.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.crystalButton_Cancel.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Cancel.IsButtonFoucs = false;
            this.crystalButton_Cancel.Location = new System.Drawing.Point(497, 223);
            this.crystalButton_Cancel.Name = "crystalButton_Cancel";
            this.crystalButton_Cancel.Size = new System.Drawing.Size(78, 32);
            this.crystalButton_Cancel.TabIndex = 10;
            this.crystalButton_Cancel.Text = "取消";
            this.crystalButton_Cancel.Transparency = 50;
            this.crystalButton_Cancel.UseVisualStyleBackColor = false;
            this.crystalButton_Cancel.Click += new System.EventHandler(this.crystalButton_cancel_Click); 
            // 
            // groupBox_Info
            // 
            this.groupBox_Info.BackColor = System.Drawing.Color.Transparent;
            this.groupBox_Info.Controls.Add(this.label1);
            this.groupBox_Info.Controls.Add(this.label_Recommend);
            this.groupBox_Info.Controls.Add(this.label_FurtherDetails);
            this.groupBox_Info.Controls.Add(this.label_Service);
            this.groupBox_Info.Controls.Add(this.label_Name);
            this.groupBox_Info.Controls.Add(this.label_DiscoverPerson);
            this.groupBox_Info.Controls.Add(this.textBox_personFindQues);
            this.groupBox_Info.Controls.Add(this.label_ConnectEmail);
            this.groupBox_Info.Controls.Add(this.textBox_description);
            this.groupBox_Info.Controls.Add(this.textBox_email);
            this.groupBox_Info.Controls.Add(this.label_Description);
            this.groupBox_Info.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.groupBox_Info.Location = new System.Drawing.Point(12, 12);
            this.groupBox_Info.Name = "groupBox_Info";
            this.groupBox_Info.Size = new System.Drawing.Size(569, 205);
            this.groupBox_Info.TabIndex = 11;
            this.groupBox_Info.TabStop = false;
            this.groupBox_Info.Text = "请填写(可选)";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(285, 68);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(11, 12);
            this.label1.TabIndex = 11;
            this.label1.Text = "*"; 
            // 
            // label_Recommend
            // 
            this.label_Recommend.ForeColor = System.Drawing.Color.Purple;
            this.label_Recommend.Location = new System.Drawing.Point(298, 104);
            this.label_Recommend.Name = "label_Recommend";
            this.label_Recommend.Size = new System.Drawing.Size(65, 13);
            this.label_Recommend.TabIndex = 10;
            this.label_Recommend.Text = "推荐:"; 
            // 
            // label_FurtherDetails
            // 
            this.label_FurtherDetails.Location = new System.Drawing.Point(298, 123);
            this.label_FurtherDetails.Name = "label_FurtherDetails";
            this.label_FurtherDetails.Size = new System.Drawing.Size(265, 69);
            this.label_FurtherDetails.TabIndex = 9;
            this.label_FurtherDetails.Text = "问题出现时的背景,如所使用的操作系统、操作该软件的步骤等,这将对问题的解决有很大帮助"; 
            // 
            // label_Service
            // 
            this.label_Service.Location = new System.Drawing.Point(298, 54);
            this.label_Service.Name = "label_Service";
            this.label_Service.Size = new System.Drawing.Size(265, 42);
            this.label_Service.TabIndex = 8;
            this.label_Service.Text = "问题解决后我们会在第一时间给您发送该软件的最新版本";
            this.label_Service.TextAlign = System.Drawing.ContentAlignment.MiddleLeft; 
            // 
            // label_Name
            // 
            this.label_Name.AutoSize = true;
            this.label_Name.Location = new System.Drawing.Point(298, 23);
            this.label_Name.Name = "label_Name";
            this.label_Name.Size = new System.Drawing.Size(65, 12);
            this.label_Name.TabIndex = 7;
            this.label_Name.Text = "姓名(公司)\r\n"; 
            // 
            // crystalButton_SaveErrorAsTxt
            // 
            this.crystalButton_SaveErrorAsTxt.AutoEllipsis = true;
            this.crystalButton_SaveErrorAsTxt.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SaveErrorAsTxt.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SaveErrorAsTxt.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SaveErrorAsTxt.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SaveErrorAsTxt.ButtonCornorRadius = 3;
            this.crystalButton_SaveErrorAsTxt.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SaveErrorAsTxt.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SaveErrorAsTxt.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SaveErrorAsTxt.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SaveErrorAsTxt.IsButtonFoucs = false;
            this.crystalButton_SaveErrorAsTxt.Location = new System.Drawing.Point(292, 223);
            this.crystalButton_SaveErrorAsTxt.Name = "crystalButton_SaveErrorAsTxt";
            this.crystalButton_SaveErrorAsTxt.Size = new System.Drawing.Size(182, 32);
            this.crystalButton_SaveErrorAsTxt.TabIndex = 12;
            this.crystalButton_SaveErrorAsTxt.Text = "将错误数据保存为文档";
            this.crystalButton_SaveErrorAsTxt.Transparency = 50;
            this.crystalButton_SaveErrorAsTxt.UseVisualStyleBackColor = false;
            this.crystalButton_SaveErrorAsTxt.Click += new System.EventHandler(this.crystalButton_saveErrorAsTxt_Click); 
            // 
            // Form_ErrorDetails
            // 
            this.AcceptButton = this.crystalButton_SendEmail;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::Nova.Diagnostics.Properties.Resources.newLayout;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.CancelButton = this.crystalButton_Cancel;
            this.ClientSize = new System.Drawing.Size(593, 267);
            this.Controls.Add(this.crystalButton_SaveErrorAsTxt);
            this.Controls.Add(this.groupBox_Info);
            this.Controls.Add(this.crystalButton_Cancel);
            this.Controls.Add(this.crystalButton_SendEmail);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Form_ErrorDetails";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Error Details";
            this.groupBox_Info.ResumeLayout(false);
            this.groupBox_Info.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
