using System.Windows.Forms;
using Nova.Control;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// The module parameters and board properties a wizard page works on, its language files,
    /// and the serial remove-channel dialog (Form_IcChannelInfo) that the "去除通道" button opens
    /// through RemoveChannel; chip pages override RemoveChannel and call GetMinimumLaw with their
    /// own chip info.
    /// </summary>
    public partial class UC_AutoSetStepHomeBase
    {
        private ModuleAutoSetParam _baseModuleAutoSetParam = new ModuleAutoSetParam();
        private ScanBoardProperty _baseScanBoardProp = null;

        /// <summary>
        /// 界面语言文件
        /// </summary>
        protected string _lanFileName = "";

        /// <summary>
        /// 协议语言文件
        /// </summary>
        protected string _proxyLanFileName = "";

        /// <summary>
        /// 去除通道
        /// </summary>
        protected CrystalButton crystalButton_RemoveChannel;

        /// <summary>
        /// 智能设置的模组参数；派生页可改为返回副本
        /// </summary>
        public virtual ModuleAutoSetParam ModuleAutoSetParam
        {
            get { return _baseModuleAutoSetParam; }
            set { _baseModuleAutoSetParam = value; }
        }

        /// <summary>
        /// 本页编辑的扫描板属性
        /// </summary>
        public virtual ScanBoardProperty ScanBoardProp
        {
            get { return _baseScanBoardProp; }
            set { _baseScanBoardProp = value; }
        }

        /// <summary>
        /// 更新本页的语言(提示文字表取自Form_LEDScreenConfig_String)，并记下语言文件供弹出的对话框使用
        /// </summary>
        public virtual bool UpdateLanguage(string lanFileName, string proxyLangFileName)
        {
            MultiLanguageUtils.ReadLanguageResource(lanFileName, "Form_LEDScreenConfig_String", out _hsLangTable);
            MultiLanguageUtils.UpdateLanguage(lanFileName, this.Name, this);
            _lanFileName = lanFileName;
            _proxyLanFileName = proxyLangFileName;
            return true;
        }

        /// <summary>
        /// 去除通道，由支持串行抽通道的芯片页实现(一般调用GetMinimumLaw)
        /// </summary>
        public virtual void RemoveChannel()
        {
        }

        /// <summary>
        /// 打开芯片通道对话框，按所给芯片每片的通道数编辑扫描板的抽通道数据；
        /// 确定后把通道表化成最小规律(一段通道数据及其重复次数)存回模组属性，取消则不变。
        /// </summary>
        protected void GetMinimumLaw(ChipInfoBase chipInfo)
        {
            LEDModuleProperty moduleProp = ScanBoardProp.StandardLedModuleProp;
            using (Form_IcChannelInfo form = new Form_IcChannelInfo(moduleProp.ChannelEnableData,
                    moduleProp.ChannelData,
                    moduleProp.ChipMinLawRepeatNumber,
                    chipInfo.ChannelNumPerChip,
                    (int)numericUpDown_driverNumPerColor.Value,
                    _lanFileName))
            {
                form.ShowInTaskbar = false;
                form.StartPosition = FormStartPosition.CenterParent;
                if (form.ShowDialog() == DialogResult.OK)
                {
                    form.GetMinimumLaw(out moduleProp.ChannelEnableData,
                        out moduleProp.ChannelData,
                        out moduleProp.ChipMinLawRepeatNumber);
                }
            }
        }

        private void InitializeRemoveChannelButton()
        {
            this.crystalButton_RemoveChannel = new CrystalButton();
            this.crystalButton_RemoveChannel.Name = "crystalButton_RemoveChannel";
            this.crystalButton_RemoveChannel.Text = "去除通道";
            this.crystalButton_RemoveChannel.Location = new System.Drawing.Point(6, 4);
            this.crystalButton_RemoveChannel.Size = new System.Drawing.Size(110, 30);
            this.crystalButton_RemoveChannel.Click += new System.EventHandler(this.crystalButton_RemoveChannel_Click);
            this.panel_RemoveChannel.Controls.Add(this.crystalButton_RemoveChannel);
        }

        private void crystalButton_RemoveChannel_Click(object sender, System.EventArgs e)
        {
            RemoveChannel();
        }
    }
}
