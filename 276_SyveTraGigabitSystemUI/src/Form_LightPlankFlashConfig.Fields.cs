using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// The state, constructor and start-up of the flash layout dialog (the parts the other pieces
    /// of this form use but do not hold).
    /// </summary>
    public partial class Form_LightPlankFlashConfig
    {
        private IContainer components = null;

        private readonly ILCTServerBaseProxy _serverProxy;

        private ScanBoardProperty _scanBoardProperty;

        private List<FlashTopologyAndMeaasge> _flashTopologyAndMeaasges;

        /// <summary>
        /// 当前选中的Bus(1..32)
        /// </summary>
        private int _busSelectedIndex = 1;

        private int _cols;

        private int _rows;

        /// <summary>
        /// While set, comboBox_FlashType_SelectedIndexChanged returns at once.
        /// </summary>
        private bool _isInital;

        private int _oldScanWidth;

        private int _oldScanHeigth;

        private Form_Processing _processForm;

        /// <param name="serverProxy">发送模组编号的通道</param>
        /// <param name="selectedPortName">当前通讯口</param>
        /// <param name="scanBoardProperty">接收卡属性, 保存时写回其FlashPTopology</param>
        public Form_LightPlankFlashConfig(ILCTServerBaseProxy serverProxy, string selectedPortName, ScanBoardProperty scanBoardProperty)
        {
            InitializeComponent();
            _serverProxy = serverProxy;
            SelectedPortName = selectedPortName;
            _scanBoardProperty = scanBoardProperty;
        }

        public string SelectedPortName { get; set; }

        /// <summary>
        /// 接收卡属性(保存后带新的Flash拓扑)
        /// </summary>
        public ScanBoardProperty ScanBoardProp
        {
            get { return _scanBoardProperty; }
        }

        private FlashTopType FlashTopTypeValue
        {
            get { return (FlashTopType)comboBox_FlashType.SelectedValue; }
            set { comboBox_FlashType.SelectedItem = value; }
        }

        private void Form_LightPlankFlashConfig_Load(object sender, EventArgs e)
        {
            scannerDataGridView_scannerCollection.GetInitialObjectEvent += scannerDataGridView_scannerCollection_GetInitialObjectEvent;
            scannerDataGridView_scannerCollection.UpdateDisplayDataEvent += scannerDataGridView_scannerCollection_UpdateDisplayDataEvent;
            scannerDataGridView_scannerCollection.UpdateDisplayNoDataDataEvent += scannerDataGridView_scannerCollection_UpdateDisplayNoDataDataEvent;
            scannerDataGridView_scannerCollection.ExecutionRightAfterEvent += scannerDataGridView_scannerCollection_ExecutionRightAfterEvent;
            MouseWheel += Form_LightPlankFlashConfig_MouseWheel;

            _isInital = true;
            comboBox_FlashType.DataSource = Enum.GetValues(typeof(FlashTopType)).Cast<FlashTopType>().ToList();
            FlashTopTypeValue = FlashTopType.Custom;
            _isInital = false;
            AllowPortSingleRidge(popButton_Bus1);
            SetFlashTopologyAndMeaasges();
        }

        /// <summary>
        /// The layout of a module type: Custom gives the layout stored in the receiving card
        /// (bus numbers as stored, from 0); another type gives one flash of the type's module size.
        /// </summary>
        private List<FlashTopologyAndMeaasge> GetFlashTopologyAndMeaasgesInfo(FlashTopType type, out int cols, out int rows)
        {
            if (type == FlashTopType.Custom)
            {
                FlashTopology topology = _scanBoardProperty == null ? null : _scanBoardProperty.FlashPTopology;
                if (topology != null && topology.FlashPubTopology != null && topology.FlashTopologyAndMeaasges != null)
                {
                    cols = Math.Max(1, topology.FlashPubTopology.FlashCols);
                    rows = Math.Max(1, topology.FlashPubTopology.FlashRows);
                    return topology.FlashTopologyAndMeaasges;
                }
                cols = 1;
                rows = 1;
                return new List<FlashTopologyAndMeaasge>();
            }
            // PLACEHOLDER: the per-type flash layouts are not known in the tree; a type gives a
            // single flash on the first bus with the module size GetModelWH names.
            int width, height;
            GetModelWH(type, out width, out height);
            cols = 1;
            rows = 1;
            return new List<FlashTopologyAndMeaasge>
            {
                new FlashTopologyAndMeaasge { ThisFlashExist = true, SerialNumOfThisBus = 0, FlashSerialNumOnThisBus = 1, TotalFlashCascadedOnThisBus = 1, PixelColsOfThisFlash = width, PixelRowsOfThisFlash = height, GroupNumInModule = 1 }
            };
        }
    }
}
