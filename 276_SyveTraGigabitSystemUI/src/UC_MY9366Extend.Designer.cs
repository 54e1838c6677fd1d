using System;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
	public partial class UC_MY9366Extend : System.Windows.Forms.UserControl
	{
		#region 定义变量

		public ChipMY9366ExtendProperty ExtendProperty { get; set; } = new ChipMY9366ExtendProperty();
		
		private System.Windows.Forms.BindingSource _redFirstScanBS = new System.Windows.Forms.BindingSource();
		private System.Windows.Forms.BindingSource _greenFirstScanBS = new System.Windows.Forms.BindingSource();
		private System.Windows.Forms.BindingSource _blueFirstScanBS = new System.Windows.Forms.BindingSource();
		private System.Windows.Forms.BindingSource _redLowGrayValueBS = new System.Windows.Forms.BindingSource();
		private System.Windows.Forms.BindingSource _greenLowGrayValueBS = new System.Windows.Forms.BindingSource();
		private System.Windows.Forms.BindingSource _blueLowGrayValueBS = new System.Windows.Forms.BindingSource();
		private System.Windows.Forms.BindingSource _redSmallAdjustBS = new System.Windows.Forms.BindingSource();
		private System.Windows.Forms.BindingSource _greenSmallAdjustBS = new System.Windows.Forms.BindingSource();
		private System.Windows.Forms.BindingSource _blueSmallAdjustBS = new System.Windows.Forms.BindingSource();
		private System.Windows.Forms.BindingSource _redCurrentCompensationBS = new System.Windows.Forms.BindingSource();
		private System.Windows.Forms.BindingSource _greenCurrentCompensationBS = new System.Windows.Forms.BindingSource();
		private System.Windows.Forms.BindingSource _blueCurrentCompensationBS = new System.Windows.Forms.BindingSource();
		private System.Windows.Forms.BindingSource _redClearGhostBS = new System.Windows.Forms.BindingSource();
		private System.Windows.Forms.BindingSource _greenClearGhostBS = new System.Windows.Forms.BindingSource();
		private System.Windows.Forms.BindingSource _blueClearGhostBS = new System.Windows.Forms.BindingSource();
		string MSG = "鬼影消除";
		string MSGCurrentL = "大电流";
		string MSGCurrentS = "小电流";
		#endregion

		public UC_MY9366Extend()
		{
			InitializeComponent();
		}

		/// <summary>
		/// 界面上控件数据绑定
		/// </summary>
		private void Inital()
		{
			for (int i = 0; i < 8; i++)
			{
				string str = i.ToString();
				ComboBoxDataSet tem1 = new ComboBoxDataSet(str, (byte)i);
				_redFirstScanBS.Add(tem1);

				ComboBoxDataSet tem2 = new ComboBoxDataSet(str, (byte)i);
				_greenFirstScanBS.Add(tem2);

				ComboBoxDataSet tem3 = new ComboBoxDataSet(str, (byte)i);
				_blueFirstScanBS.Add(tem3);

				ComboBoxDataSet tem7 = new ComboBoxDataSet(str, (byte)i);
				_redLowGrayValueBS.Add(tem7);

				ComboBoxDataSet tem8 = new ComboBoxDataSet(str, (byte)i);
				_greenLowGrayValueBS.Add(tem8);

				ComboBoxDataSet tem9 = new ComboBoxDataSet(str, (byte)i);
				_blueLowGrayValueBS.Add(tem9);

				ComboBoxDataSet tem10 = new ComboBoxDataSet(str, (byte)i);
				_redSmallAdjustBS.Add(tem10);

				ComboBoxDataSet tem11 = new ComboBoxDataSet(str, (byte)i);
				_greenSmallAdjustBS.Add(tem11);

				ComboBoxDataSet tem12 = new ComboBoxDataSet(str, (byte)i);
				_blueSmallAdjustBS.Add(tem12);
			}

			for (int i = 0; i < 2; i++)
			{
				string str = "";
				str = MSG + " " + (i + 1);
				ComboBoxDataSet tem13 = new ComboBoxDataSet(str, Convert.ToBoolean(i));
				_redClearGhostBS.Add(tem13);

				ComboBoxDataSet tem14 = new ComboBoxDataSet(str, Convert.ToBoolean(i));
				_greenClearGhostBS.Add(tem14);

				ComboBoxDataSet tem15 = new ComboBoxDataSet(str, Convert.ToBoolean(i));
				_blueClearGhostBS.Add(tem15);

				if (Convert.ToBoolean(i) == false)
				{
					str = MSGCurrentL;
				}
				else
				{
					str = MSGCurrentS;
				}
				
				ComboBoxDataSet tem16 = new ComboBoxDataSet(str, Convert.ToBoolean(i));
				_redCurrentCompensationBS.Add(tem16);

				ComboBoxDataSet tem17 = new ComboBoxDataSet(str, Convert.ToBoolean(i));
				_greenCurrentCompensationBS.Add(tem17);

				ComboBoxDataSet tem18 = new ComboBoxDataSet(str, Convert.ToBoolean(i));
				_blueCurrentCompensationBS.Add(tem18);
			}

			comboBox_RFirstScan.DisplayMember = "Name";
			comboBox_RFirstScan.ValueMember = "Data";
			comboBox_RFirstScan.DataSource = _redFirstScanBS;
			var binding = new System.Windows.Forms.Binding("SelectedValue", ExtendProperty, "RFirstScancompensation", false, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
			comboBox_RFirstScan.DataBindings.Add(binding);

			comboBox_GFirstScan.DisplayMember = "Name";
			comboBox_GFirstScan.ValueMember = "Data";
			comboBox_GFirstScan.DataSource = _greenFirstScanBS;
			binding = new System.Windows.Forms.Binding("SelectedValue", ExtendProperty, "GFirstScancompensation", false, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
			comboBox_GFirstScan.DataBindings.Add(binding);

			comboBox_BFirstScan.DisplayMember = "Name";
			comboBox_BFirstScan.ValueMember = "Data";
			comboBox_BFirstScan.DataSource = _blueFirstScanBS;
			binding = new System.Windows.Forms.Binding("SelectedValue", ExtendProperty, "BFirstScancompensation", false, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
			comboBox_BFirstScan.DataBindings.Add(binding);

			comboBox_RLowGrayValue.DisplayMember = "Name";
			comboBox_RLowGrayValue.ValueMember = "Data";
			comboBox_RLowGrayValue.DataSource = _redLowGrayValueBS;
			binding = new System.Windows.Forms.Binding("SelectedValue", ExtendProperty, "RLowGrayValue", false, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
			comboBox_RLowGrayValue.DataBindings.Add(binding);

			comboBox_GLowGrayValue.DisplayMember = "Name";
			comboBox_GLowGrayValue.ValueMember = "Data";
			comboBox_GLowGrayValue.DataSource = _greenLowGrayValueBS;
			binding = new System.Windows.Forms.Binding("SelectedValue", ExtendProperty, "GLowGrayValue", false, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
			comboBox_GLowGrayValue.DataBindings.Add(binding);

			comboBox_BLowGrayValue.DisplayMember = "Name";
			comboBox_BLowGrayValue.ValueMember = "Data";
			comboBox_BLowGrayValue.DataSource = _blueLowGrayValueBS;
			binding = new System.Windows.Forms.Binding("SelectedValue", ExtendProperty, "BLowGrayValue", false, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
			comboBox_BLowGrayValue.DataBindings.Add(binding);

			comboBox_RSmallAdjust.DisplayMember = "Name";
			comboBox_RSmallAdjust.ValueMember = "Data";
			comboBox_RSmallAdjust.DataSource = _redSmallAdjustBS;
			binding = new System.Windows.Forms.Binding("SelectedValue", ExtendProperty, "RSmallAdjust", false, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
			comboBox_RSmallAdjust.DataBindings.Add(binding);

			comboBox_GSmallAdjust.DisplayMember = "Name";
			comboBox_GSmallAdjust.ValueMember = "Data";
			comboBox_GSmallAdjust.DataSource = _greenSmallAdjustBS;
			binding = new System.Windows.Forms.Binding("SelectedValue", ExtendProperty, "GSmallAdjust", false, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
			comboBox_GSmallAdjust.DataBindings.Add(binding);

			comboBox_BSmallAdjust.DisplayMember = "Name";
			comboBox_BSmallAdjust.ValueMember = "Data";
			comboBox_BSmallAdjust.DataSource = _blueSmallAdjustBS;
			binding = new System.Windows.Forms.Binding("SelectedValue", ExtendProperty, "BSmallAdjust", false, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
			comboBox_BSmallAdjust.DataBindings.Add(binding);

			comboBox_RCurrentCompensation.DisplayMember = "Name";
			comboBox_RCurrentCompensation.ValueMember = "Data";
			comboBox_RCurrentCompensation.DataSource = _redCurrentCompensationBS;
			binding = new System.Windows.Forms.Binding("SelectedValue", ExtendProperty, "RCurrentCompensation", false, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
			comboBox_RCurrentCompensation.DataBindings.Add(binding);

			comboBox_GCurrentCompensation.DisplayMember = "Name";
			comboBox_GCurrentCompensation.ValueMember = "Data";
			comboBox_GCurrentCompensation.DataSource = _greenCurrentCompensationBS;
			binding = new System.Windows.Forms.Binding("SelectedValue", ExtendProperty, "GCurrentCompensation", false, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
			comboBox_GCurrentCompensation.DataBindings.Add(binding);

			comboBox_BCurrentCompensation.DisplayMember = "Name";
			comboBox_BCurrentCompensation.ValueMember = "Data";
			comboBox_BCurrentCompensation.DataSource = _blueCurrentCompensationBS;
			binding = new System.Windows.Forms.Binding("SelectedValue", ExtendProperty, "BCurrentCompensation", false, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
			comboBox_BCurrentCompensation.DataBindings.Add(binding);

			comboBox_RIsClearGhost.DisplayMember = "Name";
			comboBox_RIsClearGhost.ValueMember = "Data";
			comboBox_RIsClearGhost.DataSource = _redClearGhostBS;
			binding = new System.Windows.Forms.Binding("SelectedValue", ExtendProperty, "RIsClearGhost", false, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
			comboBox_RIsClearGhost.DataBindings.Add(binding);

			comboBox_GIsClearGhost.DisplayMember = "Name";
			comboBox_GIsClearGhost.ValueMember = "Data";
			comboBox_GIsClearGhost.DataSource = _greenClearGhostBS;
			binding = new System.Windows.Forms.Binding("SelectedValue", ExtendProperty, "GIsClearGhost", false, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
			comboBox_GIsClearGhost.DataBindings.Add(binding);

			comboBox_BIsClearGhost.DisplayMember = "Name";
			comboBox_BIsClearGhost.ValueMember = "Data";
			comboBox_BIsClearGhost.DataSource = _blueClearGhostBS;
			binding = new System.Windows.Forms.Binding("SelectedValue", ExtendProperty, "BIsClearGhost", false, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
			comboBox_BIsClearGhost.DataBindings.Add(binding);
		}

		private void UC_MY9366Extend_Load(object sender, EventArgs e)
		{
			UpdateLanguage();
			Inital();
		}

		private void UpdateLanguage()
		{
			string val = "";
			var LangTable = Form_LEDScreenConfig.HsLangTable;
			if (CustomTransform.GetLanguageString("ExternalProp_ClearGhost", LangTable, out val))
			{
				MSG = val;
			}
			if (CustomTransform.GetLanguageString("ExternalProp_CurrentL", LangTable, out val))
			{
				MSGCurrentL = val;
			}
			if (CustomTransform.GetLanguageString("ExternalProp_CurrentS", LangTable, out val))
			{
				MSGCurrentS = val;
			}
		}
	}
}
