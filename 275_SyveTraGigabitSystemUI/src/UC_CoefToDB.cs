using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Nova.Database;
using SyveTra.GigabitSystem.Common;
using CoefType = SyveTra.GigabitSystem.Common.CoefType;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 选择要保存系数的数据库，并把读到的系数写入其中
    /// </summary>
    public partial class UC_CoefToDB : UC_CorrectionBase
    {
        /// <summary>
        /// 保存系数完成的通知
        /// </summary>
        public event CompletedCoefsEventHandler CompletedSaveCoefsEvent;

        private delegate void CloseDatabaseDele(bool isSetNull);

        private const string DataBasePassWord = "<access-coef-password>";
        private IFullScreenAccessor _fullScreenAccessor = null;
        private ICabinetScreenAccessor _cabinetScreenAccessor = null;
        private ILEDDisplayInfo _ledDisplayInfo = null;
        private readonly List<string> _savedCabinetList = new List<string>();
        private CoefType _coefType = CoefType.common;

        public UC_CoefToDB()
        {
            InitializeComponent();
        }

        #region 属性
        /// <summary>
        /// 表头文字
        /// </summary>
        public string HeadText
        {
            get { return this.seperatePanel_coefsToDB.Text; }
            set { this.seperatePanel_coefsToDB.Text = value; }
        }

        /// <summary>
        /// 显示屏信息
        /// </summary>
        [Browsable(false)]
        public ILEDDisplayInfo LEDDisplayInfo
        {
            get { return _ledDisplayInfo; }
            set { _ledDisplayInfo = value; }
        }

        /// <summary>
        /// 读取并保存的系数类型
        /// </summary>
        [Browsable(false)]
        public CoefType CoefType
        {
            get { return _coefType; }
            set { _coefType = value; }
        }

        /// <summary>
        /// 选择的数据库是全屏数据库还是箱体数据库
        /// </summary>
        public AccessDatabaseType DatabaseType
        {
            get { return radioButton_cabinetDB.Checked ? AccessDatabaseType.Cabinet : AccessDatabaseType.Screen; }
        }

        /// <summary>
        /// 保存多层（全灰阶）系数
        /// </summary>
        public bool IsMultiLayer
        {
            get { return radioButton_multiLayer.Checked; }
        }

        /// <summary>
        /// 保存全灰阶2.0（动态）系数
        /// </summary>
        public bool IsDynamicLayer
        {
            get { return radioButton_dynamic.Checked; }
        }
        #endregion

        /// <summary>
        /// 检查界面输入：必须选择了数据库文件
        /// </summary>
        public bool CheckUIValid(out string info)
        {
            info = string.Empty;
            if (string.IsNullOrWhiteSpace(textBox_databaseName.Text))
            {
                if (!CustomTransform.GetLanguageString("SelSaveDatabase", Frm_CorrectionConfig.HsLangTable, out info))
                {
                    info = "选择要保存系数的数据库";
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// 是否是全屏的Access数据库
        /// </summary>
        public bool IsAccessDatabaseScreen()
        {
            return DatabaseType == AccessDatabaseType.Screen;
        }

        /// <summary>
        /// 箱体ID是否已经在数据库中或者本次已经保存过
        /// </summary>
        public bool IsCabinetExist(string cabinetID)
        {
            if (_savedCabinetList.Contains(cabinetID))
            {
                return true;
            }
            if (DatabaseType != AccessDatabaseType.Cabinet || !OpenDatabase(0, 0))
            {
                return false;
            }
            bool exist = _cabinetScreenAccessor.CompletedCabinetNameList != null
                && _cabinetScreenAccessor.CompletedCabinetNameList.Contains(cabinetID);
            CloseDatabase(false);
            return exist;
        }

        /// <summary>
        /// 记录本次保存过的箱体ID
        /// </summary>
        public void AddCabientExist(string cabinetID)
        {
            if (!_savedCabinetList.Contains(cabinetID))
            {
                _savedCabinetList.Add(cabinetID);
            }
        }

        /// <summary>
        /// 设置数据库文件的大小：文件不存在时按给定的宽高创建
        /// </summary>
        public bool SetDBFile(int width, int height, string screenID)
        {
            bool res = OpenDatabase(width, height);
            CloseDatabase(false);
            return res;
        }

        /// <summary>
        /// 从选择的区域中去掉数据库里已经存满系数的区域
        /// </summary>
        public void CheckAccessDataBase(ref List<ScanBoardSelectedAreaInfo> selAreaInfoList)
        {
            if (selAreaInfoList == null || !File.Exists(textBox_databaseName.Text) || !OpenDatabase(0, 0))
            {
                return;
            }
            List<ScanBoardSelectedAreaInfo> notSavedList = new List<ScanBoardSelectedAreaInfo>();
            foreach (ScanBoardSelectedAreaInfo area in selAreaInfoList)
            {
                if (area.SelectedRectInSB.Count < 1)
                {
                    continue;
                }
                Rectangle rect = area.SelectedRectInSB[0];
                Point pos = area.SelectedSbPosInScreen;
                ZoneBaseInfo zone = new ZoneBaseInfo();
                zone.BegPixCol = rect.X + pos.X;
                zone.BegPixRow = rect.Y + pos.Y;
                zone.EndPixCol = rect.Right + pos.X - 1;
                zone.EndPixRow = rect.Bottom + pos.Y - 1;
                CoefsZoneInfo readZone;
                List<Point> emptyPixList;
                DBOperationType res = _fullScreenAccessor.ReadCoficientsEx(zone, out readZone, out emptyPixList);
                if (res != DBOperationType.DB_SUCCESS || (emptyPixList != null && emptyPixList.Count > 0))
                {
                    notSavedList.Add(area);
                }
            }
            CloseDatabase(false);
            selAreaInfoList = notSavedList;
        }

        /// <summary>
        /// 将系数写入数据库，完成后发出CompletedSaveCoefsEvent
        /// </summary>
        public void SaveCoefsToDB(List<WriteCoefficientInfo> coefsInfoList, string cabinetID)
        {
            ReadCoefsError result = ReadCoefsError.SUCCEED;
            if (coefsInfoList == null || coefsInfoList.Count == 0)
            {
                result = ReadCoefsError.NOSELECTRECT;
            }
            else if (!OpenDatabase(0, 0))
            {
                result = ReadCoefsError.DB_CANNOTOPEN;
            }
            else
            {
                foreach (WriteCoefficientInfo info in coefsInfoList)
                {
                    Rectangle rect = info.areaRect;
                    if (DatabaseType == AccessDatabaseType.Cabinet)
                    {
                        CabinetDBOperateResType cabRes = _cabinetScreenAccessor.WriteCabCoefficients(cabinetID,
                            rect.X - info.BaseX, rect.Y - info.BaseY, rect.Right - info.BaseX - 1, rect.Bottom - info.BaseY - 1, info.Coefficient);
                        if (cabRes != CabinetDBOperateResType.DB_SUCCESS)
                        {
                            result = ReadCoefsError.DB_OTHERS;
                            break;
                        }
                    }
                    else
                    {
                        DBOperationType dbRes = _fullScreenAccessor.WriteCoefficients(cabinetID,
                            rect.X, rect.Y, rect.Right - 1, rect.Bottom - 1, info.Coefficient);
                        if (dbRes != DBOperationType.DB_SUCCESS)
                        {
                            result = DBErrorToReadError(dbRes);
                            break;
                        }
                    }
                }
            }
            if (CompletedSaveCoefsEvent != null)
            {
                CompletedSaveCoefsEvent(this, new CompletedCoefsEventArgs(result, coefsInfoList, null));
            }
            if (IsHandleCreated)
            {
                BeginInvoke(new CloseDatabaseDele(CloseDatabase), false);
            }
            else
            {
                CloseDatabase(false);
            }
        }

        /// <summary>
        /// 关闭数据库；isSetNull为真时同时释放数据库访问对象
        /// </summary>
        public void CloseDatabase(bool isSetNull)
        {
            if (_fullScreenAccessor != null)
            {
                _fullScreenAccessor.CloseDatabase();
            }
            if (_cabinetScreenAccessor != null)
            {
                _cabinetScreenAccessor.CloseDatabase();
            }
            if (isSetNull)
            {
                _fullScreenAccessor = null;
                _cabinetScreenAccessor = null;
            }
        }

        /// <summary>
        /// 动多顺序解锁，并等待接收卡空闲
        /// </summary>
        public bool SetDynamicAndMultiReadyBefore()
        {
            var scanBoard = CorrectionGlobal.GetFirstLiveScanInfo(ServerProxy, SelectedPortName, _ledDisplayInfo);
            return CorrectionGlobal.SetDynamicAndMultiReadyOrder(ServerProxy, scanBoard);
        }

        /// <summary>
        /// 动多顺序结束
        /// </summary>
        public void SetDynamicAndMultiReadyAfter()
        {
            CorrectionGlobal.SetDynamicAndMultiReady(ServerProxy, SelectedPortName, false);
        }

        public override void UpdateLanguage(Hashtable hsTable, Hashtable hsProtocalTable)
        {
            base.UpdateLanguage(hsTable, hsProtocalTable);
            string text;
            if (CustomTransform.GetLanguageString("ScreenDataBase", hsTable, out text))
            {
                radioButton_screenDB.Text = text;
            }
            if (CustomTransform.GetLanguageString("CabinetDataBase", hsTable, out text))
            {
                radioButton_cabinetDB.Text = text;
            }
        }

        /// <summary>
        /// 打开选择的数据库，文件不存在时按给定的宽高创建（宽高为0时不创建）
        /// </summary>
        private bool OpenDatabase(long pixelCols, long pixelRows)
        {
            string path = textBox_databaseName.Text;
            if (_fullScreenAccessor == null)
            {
                _fullScreenAccessor = new FullScreenAccessor();
                _cabinetScreenAccessor = new CabinetScreenAccessor();
            }
            string description;
            AccessDatabaseType dbType;
            if (DatabaseType == AccessDatabaseType.Cabinet)
            {
                if (!File.Exists(path))
                {
                    return pixelCols > 0 && pixelRows > 0 && _cabinetScreenAccessor.CreatDatabase(path, DataBasePassWord, string.Empty,
                        pixelCols, pixelRows, 0, AccessDatabaseType.Cabinet) == CabinetDBOperateResType.DB_SUCCESS;
                }
                return _cabinetScreenAccessor.LoadDatabase(path, DataBasePassWord, out description, out pixelCols, out pixelRows, out dbType) == CabinetDBOperateResType.DB_SUCCESS;
            }
            if (!File.Exists(path))
            {
                return pixelCols > 0 && pixelRows > 0 && _fullScreenAccessor.CreatDatabase(path, DataBasePassWord, string.Empty,
                    pixelCols, pixelRows, AccessDatabaseType.Screen) == DBOperationType.DB_SUCCESS;
            }
            return _fullScreenAccessor.LoadDatabase(path, DataBasePassWord, out description, out pixelCols, out pixelRows, out dbType) == DBOperationType.DB_SUCCESS;
        }

        private void crystalButton_openDB_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                sfd.Filter = "Database (*.mdb)|*.mdb";
                sfd.OverwritePrompt = false;
                if (sfd.ShowDialog(this.ParentForm) == DialogResult.OK)
                {
                    textBox_databaseName.Text = sfd.FileName;
                    _savedCabinetList.Clear();
                }
            }
        }
    }
}
