/*
 * Lets the user edit a scan board's IO-extension byte as two values from 0 to 3 and send it to
 * hardware. On load the stored byte is split into a low nibble for the first combo box and a high
 * nibble for the second. ChangePara packs the two values back into one byte and writes it both to
 * the scan board property object and to a global value. The send button writes the packed byte to
 * the selected port and then sends a save request. Both requests share one completion callback,
 * which tells them apart by tag and shows a localized result message on the UI thread.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Nova.Windows.Forms;
using Nova.Resource.Language;
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.Common;
using Nova.Message.Common;

namespace SyveTra.GigabitSystem.UI 
{
	/// <summary>
	/// IO拓展功能设置窗体。
	/// </summary>
	public class Frm_AddFunction : System.Windows.Forms.Form
	{
        #region 变量声明
        /// <summary>
        /// Shared by all instances because it is static; each UpdateLanguage call replaces it, and
        /// the completion callback looks up its result messages here.
        /// </summary>
        private static Hashtable _hsLangTable;
        #endregion

        #region 本地成员
        /// <summary>
        /// Port name passed into both the write request and the save request.
        /// </summary>
        private string selectedPortName = string.Empty;

        #region 额外声明

        /// <summary>
        /// Source of the values shown on load and target of ChangePara; it can be replaced later
        /// through SetScanBoardProperty.
        /// </summary>
        private ScanBoardProperty _scanBoardProp = null;
        private ScanBoardPosition scanBd;
        /// <summary>
        /// Passed as is into both hardware requests.
        /// </summary>
        protected bool _bWriteFailed = false;

        /// <summary>
        /// Sends both requests, so it must be set before the send button is used.
        /// </summary>
        public ILCTServerBaseProxy serverProxy
		{
			get;
			set;
		}

        protected string commPort = string.Empty;

        #endregion
        #endregion

        #region VS自动生成
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label_reCabinetWidht;
        private Nova.Control.CrystalButton Btn_IOExtendFunction;
        private Nova.Control.ComboBoxWithTooltip cmb_Function2;
        private Nova.Control.ComboBoxWithTooltip cmb_Function1;

        #endregion

        #region 构造和析构
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="_severproxy">服务代理接口</param>
        /// <param name="_selectedPortName">选中的端口名</param>
        /// <param name="filePath">语言资源文件</param>
        /// <param name="scanBoardProperty">扫描板属性</param>
        public Frm_AddFunction(ILCTServerBaseProxy _severproxy,string _selectedPortName,string filePath, ScanBoardProperty scanBoardProperty)
		{
			// Controls must exist before UpdateLanguage, which hands this form over to have its
			// interface text updated.
			InitializeComponent();
            this.serverProxy = _severproxy;
            this.selectedPortName = _selectedPortName;

            _scanBoardProp = scanBoardProperty;
            UpdateLanguage(filePath);
		}
        #endregion

        #region 方法

        /// <summary>
        /// 添加语言
        /// </summary>
        /// <param name="fileName"></param>
        public void UpdateLanguage(string fileName)
        {
            MultiLanguageUtils.UpdateLanguage(fileName, this);//更新UI界面语言资源
            MultiLanguageUtils.ReadLanguageResource(fileName, "Frm_AddFunction", out _hsLangTable);//更新逻辑层 提示语句语言资源
        }

        /// <summary>
        /// Replacing the object after load leaves the combo boxes showing the old value, but later
        /// ChangePara calls write into the new object.
        /// </summary>
        public void SetScanBoardProperty(ScanBoardProperty scanBoardProp)
        {
            _scanBoardProp = scanBoardProp;
        }

        private void Frm_AddFunction_Load(object sender, EventArgs e)
        {
            // The low nibble goes to the first box and the high nibble to the second; for IOExtend
            // 0x21 the boxes show 1 and 2.
            cmb_Function1.Text = Convert.ToString(_scanBoardProp.IOExtend & 0x0F);
            cmb_Function2.Text = Convert.ToString(_scanBoardProp.IOExtend >> 4);

        }

        /// <summary>
        /// Every close stores the current selection, so the choice is kept locally even if nothing
        /// was sent.
        /// </summary>
        private void Frm_AddFunction_FormClosing(object sender, FormClosingEventArgs e)
        {
            ChangePara();
        }

        private void Btn_IOExtendFunction_Click(object sender, EventArgs e)
        {
            // Storing first keeps the local property in step with the byte about to be sent.
            ChangePara();

            byte Function1 = Convert.ToByte(cmb_Function1.Text);
            // The second value goes into the high nibble and the first into the low nibble, so
            // choosing 1 and 2 gives 2<<4 | 1 = 0x21, the reverse of the split done on load.
            byte Function2 = (byte)(Convert.ToByte(cmb_Function2.Text) << 4 | Function1);

            byte[] funParas = new byte[] { Function2 };//block(1字节) 属性页内容 
            // The save request is issued right after the write is handed over. Each answer comes
            // back through CompleteScreenControlRequst with its own tag, so up to two message
            // boxes can appear.
            SendIOExtendFuncData(funParas);
            SaveFrameToHW();
        }

        public void ChangePara()
        {
            byte Function1 = Convert.ToByte(cmb_Function1.Text);
            byte Function2 = (byte)(Convert.ToByte(cmb_Function2.Text) << 4 | Function1);
            // The property object and the global value receive the same packed byte.
            _scanBoardProp.IOExtend = Function2;
            Nova.Lct.Framework.Global.Global.IOExtend = Function2;
        }

        private void SendIOExtendFuncData(byte[] funParas)
        {
            // The tag travels with the request, and the completion callback uses it to choose the
            // send messages.
            string tag = "IOExtendFunc";
        
            PackageRequestWriteData request = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SendFunctionToHW(
                                                selectedPortName, 0xFF, 0xFF, 0xFFFF, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                                                tag, _bWriteFailed, funParas, null, CompleteScreenControlRequst);

            serverProxy.SendRequestWriteData(request);
        }

        /// <summary>
        /// 完成请求
        /// </summary>
        /// <param name="sender">回调函数携带参数</param>
        /// <param name="e">回调函数数据包</param>
        private void CompleteScreenControlRequst(object sender, CompletePackageRequestEventArgs e)
        {
            // Callbacks can arrive on another thread. In that case the else branch re-enters this
            // method on the UI thread through Invoke before any message box is shown.
            if (this.InvokeRequired == false)
            {
                // Success needs all three checks: packaging ok, communication OK and an
                // acknowledgement code of zero. Anything else counts as failure.
                if ((e.Request.PackResult == PackageResults.ok) && (e.Request.CommResult == Nova.IO.Port.CommResults.OK) && (e.Request.AckCode == 0))//成功
                {
                  
                    // Requests with any other tag show nothing, whether they succeed or fail.
                    if (e.Request.Tag == "IOExtendFunc")
                    {
                        string str = string.Empty;
                        // If the language table lacks the key, the built-in text below is used
                        // instead; the other three branches follow the same pattern.
                        if (!CustomTransform.GetLanguageString("SendSucced", _hsLangTable, out str))
                        {
                            str = "发送成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                    else if (e.Request.Tag == "SaveIOExtendFunc")
                    {
                        string str = string.Empty;
                        if (!CustomTransform.GetLanguageString("SendSucced2", _hsLangTable, out str))
                        {
                            str = "固化成功！！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                }
                else
                {
                    if (e.Request.Tag == "IOExtendFunc")
                    {
                        string str = string.Empty;
                        if (!CustomTransform.GetLanguageString("SendErr", _hsLangTable, out str))
                        {
                            str = "发送失败！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    }
                    else if (e.Request.Tag == "SaveIOExtendFunc")
                    {
                        string str = string.Empty;
                        if (!CustomTransform.GetLanguageString("SendErr2", _hsLangTable, out str))
                        {
                            str = "固化失败！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    }
                }
            }
            else
            {
                CompletePackageRequestEventHandler d = new CompletePackageRequestEventHandler(CompleteScreenControlRequst);//异步处理
                // Invoke waits until the UI thread has run this handler with the same sender and
                // event data.
                this.Invoke(d, new object[] { sender, e });
            }
        }

        #endregion

        private void SaveFrameToHW()
        {

            byte[] funParass = null;
            funParass = new byte[] { 0x01 };
            // Uses the same port, addressing values, timeout and callback as the write, but the
            // SaveIOExtendFunc tag selects the save messages.
            PackageRequestWriteData request = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SaveFunctionToHW(
                                                                                                        selectedPortName, 0xFF, 0xFF, 0xFFFF,
                                                                                                        CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "SaveIOExtendFunc", _bWriteFailed, funParass, null,
                                                                                                        CompleteScreenControlRequst);

            serverProxy.SendRequestWriteData(request);
        }
        /// <summary>
        /// Stores the selection and closes the form; FormClosing then calls ChangePara a second
        /// time with the same values.
        /// </summary>
        private void btn_SetComplete_Click(object sender, System.EventArgs e)
        {
            ChangePara();
            this.Close();
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when called with disposing true; base disposal
            // runs in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label_reCabinetWidht = new System.Windows.Forms.Label();
            this.Btn_IOExtendFunction = new Nova.Control.CrystalButton();
            this.cmb_Function2 = new Nova.Control.ComboBoxWithTooltip();
            this.cmb_Function1 = new Nova.Control.ComboBoxWithTooltip();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.Location = new System.Drawing.Point(5, 68);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 20);
            this.label1.TabIndex = 24;
            this.label1.Text = "功能2：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_reCabinetWidht
            // 
            this.label_reCabinetWidht.AutoEllipsis = true;
            this.label_reCabinetWidht.Location = new System.Drawing.Point(5, 18);
            this.label_reCabinetWidht.Name = "label_reCabinetWidht";
            this.label_reCabinetWidht.Size = new System.Drawing.Size(79, 20);
            this.label_reCabinetWidht.TabIndex = 23;
            this.label_reCabinetWidht.Text = "功能1：";
            this.label_reCabinetWidht.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Btn_IOExtendFunction
            // 
            this.Btn_IOExtendFunction.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.Btn_IOExtendFunction.AutoEllipsis = true;
            this.Btn_IOExtendFunction.BackColor = System.Drawing.Color.DodgerBlue;
            this.Btn_IOExtendFunction.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.Btn_IOExtendFunction.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.Btn_IOExtendFunction.ButtonClickColor = System.Drawing.Color.Green;
            this.Btn_IOExtendFunction.ButtonCornorRadius = 5;
            this.Btn_IOExtendFunction.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.Btn_IOExtendFunction.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.Btn_IOExtendFunction.ForeColor = System.Drawing.Color.Black;
            this.Btn_IOExtendFunction.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Btn_IOExtendFunction.IsButtonFoucs = false;
            this.Btn_IOExtendFunction.Location = new System.Drawing.Point(215, 108);
            this.Btn_IOExtendFunction.Name = "Btn_IOExtendFunction";
            this.Btn_IOExtendFunction.Size = new System.Drawing.Size(87, 28);
            this.Btn_IOExtendFunction.TabIndex = 22;
            this.Btn_IOExtendFunction.Text = "发送参数";
            this.Btn_IOExtendFunction.Transparency = 50;
            this.Btn_IOExtendFunction.UseVisualStyleBackColor = false;
            this.Btn_IOExtendFunction.Click += new System.EventHandler(this.Btn_IOExtendFunction_Click);
            // 
            // cmb_Function2
            // 
            this.cmb_Function2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Function2.FormattingEnabled = true;
            this.cmb_Function2.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3"});
            this.cmb_Function2.Location = new System.Drawing.Point(90, 68);
            this.cmb_Function2.Name = "cmb_Function2";
            this.cmb_Function2.Size = new System.Drawing.Size(93, 20);
            this.cmb_Function2.TabIndex = 21;
            // 
            // cmb_Function1
            // 
            this.cmb_Function1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Function1.FormattingEnabled = true;
            this.cmb_Function1.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3"});
            this.cmb_Function1.Location = new System.Drawing.Point(90, 19);
            this.cmb_Function1.Name = "cmb_Function1";
            this.cmb_Function1.Size = new System.Drawing.Size(93, 20);
            this.cmb_Function1.TabIndex = 20;
            // 
            // Frm_AddFunction
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(321, 156);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label_reCabinetWidht);
            this.Controls.Add(this.Btn_IOExtendFunction);
            this.Controls.Add(this.cmb_Function2);
            this.Controls.Add(this.cmb_Function1);
            this.Name = "Frm_AddFunction";
            this.Text = "IO拓展功能";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Frm_AddFunction_FormClosing);
            this.Load += new System.EventHandler(this.Frm_AddFunction_Load);
            this.ResumeLayout(false);

        }

     
        #endregion

    }
}
