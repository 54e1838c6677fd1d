/*
 * Saves the correction coefficients held in UC_CoefMananger.DestCoefficientInfoList into a
 * database file, either as a full-screen database or as a per-cabinet database, picked with two
 * radio buttons. The browse button records the target file and enables saving. The save click then
 * checks the inputs, creates the file if it is missing (or asks before appending to an existing
 * one), loads it, checks that the type stored in the file matches the chosen mode, shows the
 * file's size and type, issues the writes and shows progress text. The accessors' completion
 * events end each save: they close the progress form, report the result and call CloseDatabase.
 * CloseDatabase moves the close onto the UI thread and raises DatabaseChangedEvent with the file
 * name.
 */
using Nova.Coefficient;
using Nova.Database;
using Nova.IO.Port;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.ProtocolEnum;
using SyveTra.GigabitSystem.SystemConfig;
using SyveTra.Message.Client;
using Nova.Message.Common;
using Nova.Windows.Forms;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_SaveCoefficient : UC_CorrectionUIBase
    {
        /// <summary>
        /// <para>枚举： 选择校正数据的区域</para>
        /// </summary>
        enum AreaSelectType
        {
            FullScreen,      //整屏保存
            PixelArea,       //像素区域
            Topology,        //拓扑结构
        }


        /// <summary>
        /// CheckDateBaseInfoComparable refuses to start a new save while this state is anything
        /// other than Complete.
        /// </summary>
        enum SaveCoefsStatus
        {
            ReadingHW,      //系数读取态
            WrittingDB,    //系数写入
            Canceling,    //取消状态
            Complete,    //完成，可以下一次写入
        }

        #region 变量定义

        /// <summary>
        /// One accessor of each kind lives for the life of the control and is reused by every save.
        /// A save loads the file into the accessor matching the chosen mode, and the completion
        /// path closes it again. CloseCustomForm closes both.
        /// </summary>
        Nova.Database.FullScreenAccessor _fullScreenAccessor= new FullScreenAccessor();          //数据库操作对象
        Nova.Database.CabinetScreenAccessor _cabinetScreenAccessor = new CabinetScreenAccessor();

        /// <summary>
        /// Progress counter for full-screen saves. The save click resets it to 0 and
        /// WriteCoefsCompleted increments it once per successful region. With 3 regions, the
        /// success message appears on the third successful event.
        /// </summary>
        int _curWriteCoefsCount = 0;    //当前写入数据库的行次
        /// <summary>
        /// Set to the number of regions in DestCoefficientInfoList at the start of a full-screen
        /// save. WriteCoefsCompleted compares the counter against it to decide when the save is
        /// finished.
        /// </summary>
        int _totalWriteCoefs = 0;                 //总共写入数据库的行数
        SaveCoefsStatus _saveCoefsStatus = SaveCoefsStatus.Complete; //保存校正系数的进度状态
        private object _saveCoefsStatusMetux = new object();    //读取保存系数操作互锁变量

        /// <summary>
        /// The same password is passed to CreatDatabase and LoadDatabase for both kinds of
        /// database, so files created here are loaded with it too.
        /// </summary>
        string _dataBasePassWord = "<database-password>"; //数据库访问密码

        /// <summary>
        /// Filled from LoadDatabase's outputs after a successful load and before writing, along
        /// with the pixel column and row labels.
        /// </summary>
        long _dataBasePixelCols = 0;                  //数据库像素列数
        long _dataBasePixelRows = 0;                  //数据库像素行数

        private object _readingCoefsMetux = new object();    //写入校正系数操作互锁变量
        /// <summary>
        /// Set by the browse button. The save click uses it to test whether the file exists, to
        /// create and load the file, and it is the name reported in DatabaseChangedEvent.
        /// </summary>
        private string _dbSaveFileName = string.Empty;       //数据库文件名


        /// <summary>
        /// Changing the screen clears the file name box. CheckDateBaseInfoComparable tests that
        /// box, so no save can start until a file is chosen again for the new screen.
        /// </summary>
        public override int CurrentScreenIndex
        {
            set
            {
                _currentScreenIndex = value;

                this.textBox_databaseName.Text = "";
            }
        }

        //数据改变事件委托声明
        public event DatabaseChangedEventHandler DatabaseChangedEvent;

        /// <summary>
        ///  校正矫正结果信息，向外扩散
        /// </summary>
        public void OnDatabaseChangedEvent(object sender, DatabaseChangedEventArgs e)
        {
            // With no subscribers, raising the event does nothing. CloseDatabase raises it after
            // every close, whether the save succeeded or failed.
            if (DatabaseChangedEvent != null)
            {
                DatabaseChangedEvent(sender, e);
            }
        }

        /// <summary>
        /// Lets CloseDatabase post itself back to the UI thread with BeginInvoke when it is called
        /// from another thread.
        /// </summary>
        delegate void CloseDatabaseDele(DataBaseType databaseType);  //关闭数据库线程调用委托定义


        #endregion


        /// <summary>
        /// Builds the controls only. The display list, the server proxy and the accessor completion
        /// subscriptions that the other constructor sets up are not supplied here.
        /// </summary>
        public UC_SaveCoefficient()
        {
            InitializeComponent();
        }


        public UC_SaveCoefficient(List<ILEDDisplayInfo> ledDisplayList, ILCTServerBaseProxy serverProxy,
                                            string  selectedPortName)
        {
            InitializeComponent();

            _ledDisplayList = ledDisplayList;

            // Both handlers are attached once here and serve every later save. They are what close
            // the database and report success or failure after the writes.
            _fullScreenAccessor.WriteCoefsCompletedEvent += new WriteCompletedEventHandler(WriteCoefsCompleted);
            _cabinetScreenAccessor.WriteCoefsCompletedEvent += new CabinetDBWriteCompletedEventHandler(WriteCabinetCoefsCompleted);

            _serverProxy = serverProxy;
            _selectedPortName = selectedPortName;

        }


        /// <summary>
        /// <para>函数：没有显示屏时的界面显示</para>
        /// </summary>
        private void NoScreenDisplay()
        {
            // Saving stays disabled when there is no display to take the screen size from.
            crystalButton_saveToDB.Enabled = false;
        }


        #region 本类中的公用函数

        /// <summary>
        /// <para>函数： 数据库访问的结果转为字符串</para>
        /// </summary>
        /// <param name="operationRes">数据库访问的结果</param>
        /// <returns>string类型</returns>
        private string DatabaseErrorToString(DBOperationType operationRes)
        {
            // Whatever the switch picks, the string returned is the language entry keyed by the
            // enum member's name (for DB_OVERFLOW the key is "DB_OVERFLOW"), assigned just before
            // the return.
            string value = string.Empty;
            switch (operationRes)	//数据库操作结果错误
            {
                case DBOperationType.DB_DATALACK:
                    value = "数据库错误：数据库数据有缺失！";
                    break;
                case DBOperationType.DB_INVALID_PARAS:
                    value = "数据库错误：数据库参数无效！";
                    break;
                case DBOperationType.DB_INVALID_PASSWORD:
                    value = "数据库错误：数据库密码无效！";
                    break;
                case DBOperationType.DB_NOCONNECTION:
                    value = "数据库错误：没有与数据库建立连接！";
                    break;
                case DBOperationType.DB_NOFOUND_SPECIFIEDDATA:
                    value = "数据库错误：在数据库中没有找到对应数据！";
                    break;
                case DBOperationType.DB_OCCUPY:
                    value = "数据库错误：数据库操作对象正被占用！";
                    break;
                case DBOperationType.DB_OTHERS:
                    value = "数据库错误：数据库发生未知错误！";
                    break;
                case DBOperationType.DB_OVERFLOW:
                    value = "数据库错误：数据溢出！";
                    break;
                default:
                    value = "数据库错误：未知错误！";
                    break;
            }
            //根据读取配置文件获取相关语言名
            value = Frm_CorrectionConfig.GetLanguageInfo(operationRes.ToString());
            return value;
        }

        #endregion


        /// <summary>
        /// 关闭窗体
        /// </summary>
        public void CloseCustomForm()
        {
            // Closes both accessors whichever one the last save used, so the host can call this
            // once when it closes.
            if (_fullScreenAccessor != null)
            {
                //关闭数据库
                _fullScreenAccessor.CloseDatabase();
            }
            if (_cabinetScreenAccessor != null)
            {
                //关闭数据库
                _cabinetScreenAccessor.CloseDatabase();
            }

        }


        /// <summary>
        /// <para>函数：上载参数合法性检查</para>
        /// </summary>
        /// <returns></returns>
        private bool CheckDateBaseInfoComparable(out string errorString)
        {
            // The checks run in a fixed order: a file has been chosen, no save is in progress,
            // there are coefficients to save, and cabinet mode has a single region. The first
            // failing check sets the message and returns false.
            errorString = string.Empty;
            //检查数据库参数合法性
            if (textBox_databaseName.Text == "")       //没有选择数据库文件
            {
                errorString =  Frm_CorrectionConfig.GetLanguageInfo("SelectDataBasePath");
                return false;
            }

            Size screenSize = _ledDisplayList[_currentScreenIndex].GetScreenSize();

            if (_saveCoefsStatus != SaveCoefsStatus.Complete)  //系数保存操作状态锁定
            {
                errorString = Frm_CorrectionConfig.GetLanguageInfo("SavingCofe");
                // Throughout this class, an empty result from the language lookup means the key is
                // missing, and the built-in Chinese text is used in its place.
                if (errorString == string.Empty)
                {
                    errorString = "正在保存校正系数，请稍后...";
                }
                return false;
            }

            // The regions come from a list read through the UC_CoefMananger type, not from this
            // control. An empty list or a null list both block the save.
            if (UC_CoefMananger.DestCoefficientInfoList == null || UC_CoefMananger.DestCoefficientInfoList.Count == 0)
            {
                errorString = Frm_CorrectionConfig.GetLanguageInfo("NoCoefInfo");
                if (errorString == string.Empty)
                {
                    errorString = "没有可保存的校正系数！";
                }
                return false;
            }

            // A cabinet database takes one region per save. With two selected areas in cabinet
            // mode the save is rejected, while full-screen mode writes every region.
            if (radioButton_cabinet.Checked && UC_CoefMananger.DestCoefficientInfoList.Count > 1)
            {
                errorString = Frm_CorrectionConfig.GetLanguageInfo("CabinetOnlyOneRect");
                if (errorString == string.Empty)
                {
                    errorString = "箱体数据库不支持多个选择区域同时存储！";
                }
                return false;
            }

            return true;   //条件满足
        }


        #region CloseDatabase
        /// <summary>
        /// <para>函数：关闭数据库</para>
        /// </summary>
        private void CloseDatabase(DataBaseType databaseType)
        {
            //必须对窗口的invoke属性进行判断  
            if (!this.InvokeRequired)
            {
                // Runs on the UI thread. Each branch closes the matching accessor and then tells
                // listeners that the file has changed.
                if (databaseType == DataBaseType.Cabinet)
                {
                    //关闭数据库
                    _cabinetScreenAccessor.CloseDatabase();

                    OnDatabaseChangedEvent(this, new DatabaseChangedEventArgs(_dbSaveFileName, DataBaseType.Cabinet));
                }
                else if (databaseType == DataBaseType.Screen)
                {
                    //关闭数据库
                    _fullScreenAccessor.CloseDatabase();

                    //数据库发生改变的情况下 
                    OnDatabaseChangedEvent(this, new DatabaseChangedEventArgs(_dbSaveFileName, DataBaseType.Screen));
                }

            }
            else
            {
                // BeginInvoke returns at once, so the close and the event happen later on the UI
                // thread, not before this call returns.
                CloseDatabaseDele d = CloseDatabase;
                this.BeginInvoke(d, new object[] { databaseType });

            }
        }

        #endregion


        #region 窗口控件操作时间

        /// <summary>
        /// <para>函数：选择数据库功能实现</para>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_selectDB_Click(object sender, EventArgs e)
        {
            // Without any display the button is disabled and no file is asked for.
            string str = string.Empty;
            //是否有显示屏信息
            if (_ledDisplayList == null || _ledDisplayList.Count == 0)
            {
                NoScreenDisplay();
                return;
            }

            SaveFileDialog frmSaveFileDialog = new SaveFileDialog();

            str = Frm_CorrectionConfig.GetLanguageInfo("SelectOrCreate");
            if (str == string.Empty)
            {
                str = "打开数据库或保存到新数据库";
            }
            frmSaveFileDialog.Title = str;

            // Picking an existing file brings up no overwrite warning here. The save click later
            // asks whether to append to it.
            frmSaveFileDialog.OverwritePrompt = false;   //不需要重写

            str = Frm_CorrectionConfig.GetLanguageInfo("AccessDatabase");
            if (str == string.Empty)
            {
                str = "校正数据库";
            }
            // The filter lists four extensions under one localized caption.
            frmSaveFileDialog.Filter = str + "(*.db;*.coef;*.scrcoef;*.cabcoef)|*.db;*.coef;*.scrcoef;*.cabcoef";


            frmSaveFileDialog.DefaultExt = ".mdb";

            if (frmSaveFileDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)   //获取对话框确认的返回值，OK说明文件名合法
            {
                return;
            }


            // Cancelling the dialog returns above and keeps any earlier selection. A confirmed
            // choice updates the field, the box and the save button together.
            _dbSaveFileName = frmSaveFileDialog.FileName;    //记录文件名
            textBox_databaseName.Text = _dbSaveFileName;

            crystalButton_saveToDB.Enabled = true;


        }


        /// <summary>
        /// <para>函数： 窗体加载</para>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UC_UpLoadCoefficient_Load(object sender, EventArgs e)
        {   //没有显示屏信息，因此不能操作
            // Disables saving at load time when the control has no displays.
            if (_ledDisplayList == null || _ledDisplayList.Count == 0)
            {
                NoScreenDisplay();
                return;
            }

        }


        /// <summary>
        /// <para>函数：保存到数据库功能按键功能实现</para>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_saveToDB_Click(object sender, EventArgs e)
        {
            string str = string.Empty;
            string errorString = string.Empty;
            string dataBaseDescri = string.Empty;
            long pixelRows = 0, pixelCols = 0;
            AccessDatabaseType databaseType = AccessDatabaseType.Cabinet;

           // In cabinet mode the cabinet number is required before any other check. It keys both
           // AddNewCabinetInfo and WriteCabCoefficients below.
           if (radioButton_cabinet.Checked)
           {
               if (textBox_cabinetNum.Text == string.Empty)
               {
                   errorString = Frm_CorrectionConfig.GetLanguageInfo("MustSetCabinetName");
                   if (errorString == string.Empty)
                   {
                       errorString = "箱体数据库需要填写当前操作箱体的编号，请填写箱体的编号！";
                   }
                   ShowCustomMessageBox(this.ParentForm, errorString, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Warning);
                   return;
               }
           }

            //检查是否满足参数要求
            if (!this.CheckDateBaseInfoComparable(out str))
            {
                ShowCustomMessageBox(this.ParentForm, str, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Warning); 
                return;		//不满足则直接退出
            }

            bool openFlag = true;         //标志变量，如果与数据库保持连接则为ture否则为false
            DialogResult userRes;

            // If the file already exists, the user must agree to add to it; answering No ends the
            // save without touching the file. A file that does not exist is created in the branch
            // below.
            if (File.Exists(_dbSaveFileName))
            {
            	//询问是否增加到数据库文件中
                str = Frm_CorrectionConfig.GetLanguageInfo("IsAddCoff");
                userRes =  ShowCustomMessageBox(this.ParentForm, str, string.Empty, MessageBoxButtons.YesNo, MessageBoxIconType.Question);	//显示提示信息
                if (userRes == DialogResult.Yes)			                  //用户选择yes，添加到原数据
                {
                    openFlag = true;
                }
                else
                {
                    return;
                }
            }


            DBOperationType operationRes = DBOperationType.DB_OTHERS;                       //数据库操作结果
            CabinetDBOperateResType cabinetOperationRes = CabinetDBOperateResType.DB_OTHERS;  //箱体数据库操作结果

            if (openFlag)
            {
                // Full-screen mode creates a missing file sized to the current screen's width and
                // height, then loads it. Both calls must return Success, or the error is shown and
                // the save stops.
                if (radioButton_fullScreen.Checked)
                {
                    Size screenSize = _ledDisplayList[_currentScreenIndex].GetScreenSize();
                    if (!File.Exists(_dbSaveFileName))                                   //数据库文件不存在，先创建
                    {
                        operationRes = _fullScreenAccessor.CreatDatabase(_dbSaveFileName,
                            _dataBasePassWord, "", screenSize.Width, screenSize.Height, AccessDatabaseType.Screen);

                        if (operationRes != DBOperationType.Success)
                        {
                            str = DatabaseErrorToString(operationRes);
                            ShowCustomMessageBox(this.ParentForm, str, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Warning);
                            return;          //错误处理
                        }
                    }

                    //载入数据库
                    operationRes = _fullScreenAccessor.LoadDatabase(_dbSaveFileName, _dataBasePassWord, out dataBaseDescri,
                        out pixelCols, out pixelRows, out databaseType);

                    if (operationRes != DBOperationType.Success)
                    {
                        str = DatabaseErrorToString(operationRes);
                        ShowCustomMessageBox(this.ParentForm, str, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Warning);
                        return;          //错误处理
                    }

                    string beginMes = string.Empty;
                    // The type read from the file decides the outcome, not the radio button.
                    // Loading a cabinet file in full-screen mode closes it again and shows the
                    // "wrong type" text followed by the localized cabinet type name.
                    if (databaseType != AccessDatabaseType.Screen)
                    {
                        _fullScreenAccessor.CloseDatabase();    //数据库文件错误，关闭
                        //提示文件类型问题
                        str = Frm_CorrectionConfig.GetLanguageInfo("DataBaseUnsuit");
                        if (str == string.Empty)
                        {
                            str = "数据库类型不正确！当前选择的数据库类型为：";
                        }
                        beginMes = str;


                        if (databaseType == AccessDatabaseType.Cabinet)
                        {
                            str = Frm_CorrectionConfig.GetLanguageInfo("CabinetDataBase");
                            if (str == string.Empty)
                            {
                                str = "箱体数据库";
                            }
                        }
                        beginMes += str;

                        ShowCustomMessageBox(this.ParentForm, beginMes, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Warning);
                        return;
                    }
                }
                else                     //箱体数据库
                {
                    Rectangle areaInfo = UC_CoefMananger.DestCoefficientInfoList[0].areaRect;
                    areaInfo.X = areaInfo.X - UC_CoefMananger.DestCoefficientInfoList[0].BaseX;
                    areaInfo.Y = areaInfo.Y - UC_CoefMananger.DestCoefficientInfoList[0].BaseY;

                    Size screenSize = _ledDisplayList[_currentScreenIndex].GetScreenSize();
                    if (!File.Exists(_dbSaveFileName))                                   //数据库文件不存在，先创建
                    {
                        // A new cabinet database is also created with the current screen's width
                        // and height, plus a 0 argument and the Cabinet type.
                        cabinetOperationRes = _cabinetScreenAccessor.CreatDatabase(_dbSaveFileName,
                            _dataBasePassWord, "", screenSize.Width, 
                            screenSize.Height, 0, AccessDatabaseType.Cabinet);

                        if (cabinetOperationRes != CabinetDBOperateResType.Success)
                        {
                            str = DatabaseErrorToString(operationRes);
                            ShowCustomMessageBox(this.ParentForm, str, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Warning);
                            return;          //错误处理
                        }
                    }

                    //载入数据库
                    cabinetOperationRes = _cabinetScreenAccessor.LoadDatabase(_dbSaveFileName, _dataBasePassWord, out dataBaseDescri,
                        out pixelCols, out pixelRows, out databaseType);

                    if (cabinetOperationRes != CabinetDBOperateResType.Success)
                    {
                        str = DatabaseErrorToString(operationRes);
                        ShowCustomMessageBox(this.ParentForm, str, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Warning);
                        return;          //错误处理
                    }

                    string beginMes = string.Empty;
                    // The mirror of the full-screen check: a file stored as a screen database is
                    // closed and reported with the localized screen type name.
                    if (databaseType != AccessDatabaseType.Cabinet)
                    {
                        //关闭数据库
                        _cabinetScreenAccessor.CloseDatabase();    //数据库文件错误
                        
                        //提示文件类型问题
                        str = Frm_CorrectionConfig.GetLanguageInfo("DataBaseUnsuit");
                        if (str == string.Empty)
                        {
                            str = "数据库类型不正确！当前选择的数据库类型为：";
                        }
                        beginMes = str;


                        if (databaseType == AccessDatabaseType.Screen)
                        {
                            str = Frm_CorrectionConfig.GetLanguageInfo("ScreenDataBase");
                            if (str == string.Empty)
                            {
                                str = "全屏数据库";
                            }
                        }
                        beginMes += str;

                        ShowCustomMessageBox(this.ParentForm, beginMes, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Warning);
                        return;
                    }
                }

            }//end if(openFlag)

            //数据库操作后，更新数据库显示面板
            _dataBasePixelCols = pixelCols;
            _dataBasePixelRows = pixelRows;
            // From here on the file is loaded and matches the mode, so the panel shows the size
            // and type read from the file before any coefficient is written.
            crystalButton_saveToDB.Enabled = true;                                 //可以写入数据库
            if (databaseType == AccessDatabaseType.Screen)       //注意这里的类型是由数据库内容决定
            {
                label_databaseType.Text = Frm_CorrectionConfig.GetLanguageInfo("ScreenDataBase");
            }
            else if (databaseType == AccessDatabaseType.Cabinet)       //注意这里的类型是由数据库内容决定
            {
                label_databaseType.Text = Frm_CorrectionConfig.GetLanguageInfo("CabinetDataBase");
            }

            label_discription.Text = dataBaseDescri;
            label_pixelCols.Text = pixelCols.ToString();
            label_pixelRows.Text = pixelRows.ToString();


            // Full-screen mode writes every region. Cabinet mode writes the single region that
            // CheckDateBaseInfoComparable allowed.
            if (radioButton_fullScreen.Checked)   //全屏数据库
            {
                #region 全屏数据库保存
                //总协写入行数
                _totalWriteCoefs =  UC_CoefMananger.DestCoefficientInfoList.Count;

                //向数据库写入校正系数
                _curWriteCoefsCount = 0;
                // Each region is written with inclusive corner coordinates. A region at X=10 with
                // Width=4 covers columns 10 through 13.
                for (int index = 0; index < _totalWriteCoefs; index++)
                {
                    Rectangle areaInfo = UC_CoefMananger.DestCoefficientInfoList[index].areaRect;
                    ushort[] writeCoefs = UC_CoefMananger.DestCoefficientInfoList[index].Coefficient;
                    DBOperationType res = DBOperationType.Success;

                    res = _fullScreenAccessor.WriteCoefficients("", areaInfo.X, areaInfo.Y,
                        areaInfo.X + areaInfo.Width - 1, areaInfo.Y + areaInfo.Height - 1, writeCoefs);

                    // A write rejected right away ends the save: the progress form and the
                    // database are closed and the error text is shown in brackets after the
                    // failure message. Regions written before it are left as they are.
                    if (res != DBOperationType.Success)
                    {
                        CloseProcessForm();       //关闭对话框
                        //关闭数据库
                        _fullScreenAccessor.CloseDatabase();

                        string resString = DatabaseErrorToString(res);
                        str = GetLanguageString("SaveCofeFail");
                        if (str == string.Empty)
                        {
                            str = "保存校正系数失败";
                        }

                        string showString = str + "(" + resString + ")";
                        ShowCustomMessageBox(this.ParentForm, showString, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Warning);
                        return;			//覆盖写入错误
                    }

                }//end for(index .. ) 写入每个校正系数块

                str = GetLanguageString("SavingCofe");
                if (str == string.Empty)
                {
                    str = "正在保存校正系数.......";
                }

                // The progress text is shown after every write has been issued. The final result
                // arrives through WriteCoefsCompleted, which closes this progress form.
                SetProcCtrlText(str, true);

                #endregion
            }
            else    //箱体数据库
            {
                // Cabinet coordinates are relative to the region's base point. An areaRect of
                // (100,50) size 64x32 with BaseX=96 and BaseY=48 is written as (4,2) to (67,33);
                // the width and height are unchanged.
                Rectangle areaInfo = UC_CoefMananger.DestCoefficientInfoList[0].areaRect;
                areaInfo.X = areaInfo.X - UC_CoefMananger.DestCoefficientInfoList[0].BaseX;
                areaInfo.Y = areaInfo.Y - UC_CoefMananger.DestCoefficientInfoList[0].BaseY;


                // Registers the cabinet number with the region's width and height, the current
                // time and the string "1.0" before its coefficients are written, so both calls use
                // the same number as the key.
                double storageSize = 0;

                //提前告知数据库要新增加箱体区域,如果存在该箱体编号会在写入时覆盖原有的影响地址
                _cabinetScreenAccessor.AddNewCabinetInfo(textBox_cabinetNum.Text,
                               areaInfo.Width, areaInfo.Height, DateTime.Now, "1.0",
                               out storageSize);

                //向数据库写入校正系数
                cabinetOperationRes = _cabinetScreenAccessor.WriteCabCoefficients(textBox_cabinetNum.Text,
                    areaInfo.X, areaInfo.Y,
                    areaInfo.X + areaInfo.Width - 1, areaInfo.Y + areaInfo.Height - 1, UC_CoefMananger.DestCoefficientInfoList[0].Coefficient);

                // On failure the database is closed here, but no DatabaseChangedEvent is raised.
                // The success path instead leaves the close to WriteCabinetCoefsCompleted.
                if (cabinetOperationRes != CabinetDBOperateResType.Success)
                {
                    //关闭数据库
                    _cabinetScreenAccessor.CloseDatabase();
                    string resString = DatabaseErrorToString(operationRes);

                    str = GetLanguageString("SaveCofeFail");

                    if (str == string.Empty)
                    {
                        str = "保存校正系数失败";
                    }

                    string showString = str + "(" + resString + ")";
                    ShowCustomMessageBox(this.ParentForm, showString, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Warning);

                    return;			//覆盖写入错误
                }

                str = GetLanguageString("SavingCofe");
                if (str == string.Empty)
                {
                    str = "正在保存校正系数.......";
                }

                SetProcCtrlText(str, true);
            }

        }

        #endregion


        #region 响应数据库读取系统完成事件

        /** 
           <summary>
        	/// <para>函数：ToolStripMenuItem_hideColorZone_Click</para>
        	/// </summary>
        	/// <param name="sender"></param>
        	/// <param name="e"></param>
        */
        private void ToolStripMenuItem_hideColorZone_Click(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Handles one event per full-screen region. The first failure cancels the remaining
        /// writes, reports the error and closes the database. On success the handler counts, and
        /// once the count reaches _totalWriteCoefs it reports success and closes the database,
        /// which also raises DatabaseChangedEvent.
        /// </summary>
        void WriteCoefsCompleted(object sender, WriteCompletedEventArgs e)
        {
            if (e.WriteRes != DBOperationType.Success)
            {
                CloseProcessForm();         //关闭对话框
                //写数据库失败，终止本次写数据库操作
                _fullScreenAccessor.CancelWriteCoefs();


                string resString = DatabaseErrorToString(e.WriteRes);

                string str = GetLanguageString("SaveCofeFail");
                if (str == string.Empty)
                {
                    str = "保存校正系数失败";
                }

                string showString = str + "(" + resString + ")";


                ShowCustomMessageBox(this.ParentForm, showString, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Warning);

                CloseDatabase(DataBaseType.Screen);      //关闭掉
            }
            else
            {
                _curWriteCoefsCount++;
                if (_curWriteCoefsCount == _totalWriteCoefs)
                {
                    CloseProcessForm();           //关闭对话框

                    string str = GetLanguageString("SaveCofeSuccess");
                    if (str == string.Empty)
                    {
                        str = "保存校正系数成功";
                    }
                    ShowCustomMessageBox(this.ParentForm, str, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Information);

                    CloseDatabase(DataBaseType.Screen);     //关闭掉
                }
            }
        }


        /// <summary>
        /// A cabinet save issues a single write, so the first event ends it. The progress form is
        /// closed, the result is shown, and the database is closed in both outcomes.
        /// </summary>
        void WriteCabinetCoefsCompleted(object sender, CabinetDBWriteCompletedEventArgs e)
        {
            CloseProcessForm();           //关闭对话框
            if (e.WriteRes != CabinetDBOperateResType.Success)
            {
                string str = GetLanguageString("SaveCofeFail");
                if (str == string.Empty)
                {
                    str = "保存校正系数失败";
                }

                ShowCustomMessageBox(this.ParentForm, str, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Warning);

                CloseDatabase(DataBaseType.Cabinet);      //关闭掉
            }
            else
            {
                string str = GetLanguageString("SaveCofeSuccess");
                if (str == string.Empty)
                {
                    str = "保存校正系数成功";
                }
                ShowCustomMessageBox(this.ParentForm, str, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Information);

                CloseDatabase(DataBaseType.Cabinet);     //关闭掉
            }
        }


        /// <summary>
        /// <para>函数： 通信执行后返回执行结果[由于对话框阻挡事件响应，因此需要继承该方法处理通讯后的事件]</para>
        /// </summary>
        /// <param name="packageRes">[in]包执行结果</param>
        /// <param name="comRes">[in]通讯执行结果</param>
        /// <param name="ackType">[in]返回包对应到仪表应答类型</param>
        /// <param name="strTag">[in]标志／参数说明串</param>
        /// <param name="request">[in]原请求包</param>
        protected override void RequestComplete(PackageResults packageRes, CommResults comRes,
                   AckResults ackType, string strTag, PackageBase request)
        {
            // Adds nothing to the base handling of communication results.
            base.RequestComplete(packageRes, comRes, ackType, strTag, request);
        }

        #endregion


        #region 通信相应处理

        /// <summary>
        /// <para>函数：处理发送的动作</para>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void FrmProc_ExitEvent(object sender, EventArgs e)
        {
            // Called when the progress form is exited. After the base handling it calls
            // CancelWriteCoefs on the full-screen accessor and tells the user the save was
            // cancelled.
            base.FrmProc_ExitEvent(sender, e);

            //需要取消调用
            _fullScreenAccessor.CancelWriteCoefs();

            string str = GetLanguageString("CancelSavingSuccessful");
            if (str == string.Empty)
            {
                str = "取消保存成功!";
            }
            ShowCustomMessageBox(this.ParentForm, str, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Information);   //取消写入操作
        }
        #endregion

        /// <summary>
        /// The designer wires the Click events of both radio buttons to this handler. The cabinet
        /// number box is enabled while cabinet mode is checked and disabled in full-screen mode.
        /// </summary>
        private void radioButton_cabinet_Click(object sender, EventArgs e)
        {
            if (radioButton_cabinet.Checked)
            {
                textBox_cabinetNum.Enabled = true;
            }
            else
            {
                textBox_cabinetNum.Enabled = false;
            }
        }
    }
}
