/*
 * Part of the main form: it loads the advanced-user password, fills a scan-board property object
 * with fixed defaults, builds the screen-configuration and PingBoss reload dialogs, and handles
 * the completion callbacks of per-port hardware reads. The reads run as chains. Each completion
 * handler stores one port's result in a temporary dictionary keyed by port name, then starts the
 * next read. Shared index fields (_curReadComIndex, _curReadModulationIndex, _curReadSenderIndex)
 * into _sysCOMReadList or _sysCOMNameList track the position, and the collected dictionaries go to
 * the public properties only after the last port. The screen, redundancy and modulation handlers
 * move to the UI thread with Invoke before touching shared state. The exception handlers write a
 * daily log file and show an error window, where an Abort result kills the process.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using SyveTra.GigabitSystem.AsyncDeviceLogin;
using SyveTra.GigabitSystem.CommonInfoAccessor;
using SyveTra.GigabitSystem.CorrectionAccessor;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.LEDConfigAccessor;
using SyveTra.GigabitSystem.LEDScreenConfig;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.ModuleCabinetDataBase;
using SyveTra.GigabitSystem.MonitorClientManager;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.UIAccessor;
using SyveTra.GigabitSystem.SerialPortMatch;
using Nova.Monitoring;
using Nova.Monitoring.Acessor;
using MonitorInLC = SyveTra.GigabitSystem.MonitorClientManager.MonitorClient;
using Nova.Timers;
using System.Net.Sockets;
using SyveTra.GigabitSystem.CombineDisplayFileWatcher;
using Nova.Lct.HotPlugManager;
using SyveTra.GigabitSystem.CorrectionConfig;
using Nova.Windows.Forms;
using Nova.Lct.Framework.Global;
using Nova.Lct.Framework.Common;
using SyveTra.GigabitSystem.GabbyCenter;
using SyveTra.GigabitSystem.Common;
using Nova.Lct.CommonBusinessController;
using Nova.Lct.LED.Controller.AutomaticMeasurement;
using Nova.Lct.Framework.Common.Config;
using SyveTraFrameworkCommon.Utilitys;
using PointDetectUI;
using DistributeLoadProgram;

namespace Nova.GigabitController
{
    public partial class FormMain : Form, ILCTFunctionForm
    {
        /// <summary>
        /// Loads ADVANCED_USER_PW from the first source that exists: PassWord.xml in the config
        /// folder, then PassWord.txt there, then Resource\PassWord.xml under the startup path. Once
        /// a config-folder file exists the method returns even if reading it fails, so later
        /// sources are not tried. If every read fails, the field keeps its previous value.
        /// </summary>
        private void GetPassWord()
        {
            string passWordFilePath = null;
            string password = null;

            // The folder constant is joined directly to the file name with no separator added, so
            // it must already end in one.
            passWordFilePath = string.Format(ConstValue.CONFIG_FOLDER + "{0}", "PassWord.xml");

            if (File.Exists(passWordFilePath))
            {
                // The reader is asked for the entry named by the AdvanceUserPassword member's
                // name, and the password is taken only when it reports success.
                if (PasswordLogFile.ReadPasswordFromXMLFile(passWordFilePath, PasswordLogType.AdvanceUserPassword.ToString(),out password))
                {
                    ADVANCED_USER_PW = password;
                }

                return;
            }
            passWordFilePath = string.Format(ConstValue.CONFIG_FOLDER + "{0}", "PassWord.txt");
            if (File.Exists(passWordFilePath))
            {
                if (PasswordLogFile.ReadPasswordFromTxTFile(passWordFilePath, out password))
                {
                    ADVANCED_USER_PW = password;
                }

                return;
            }

            // There is no existence check on this last path; a missing or unreadable bundled file
            // is handled only through the reader's return value.
            passWordFilePath = string.Format(Application.StartupPath + "{0}","\\Resource\\PassWord.xml");

            if (PasswordLogFile.ReadPasswordFromXMLFile(passWordFilePath, PasswordLogType.AdvanceUserPassword.ToString(),out password))
            {
                ADVANCED_USER_PW = password;
            }
        }

        /// <summary>
        /// 初始化扫描板属性，为以后预置卡准备
        /// </summary>
        /// <param name="scanBDProp"></param> 
        private void InitScanBDProp(ScanBoardProperty scanBDProp)
        {

            // Overwrites the given object in place with one fixed default configuration and
            // returns nothing, so the caller's instance is what changes.
            scanBDProp.GammaValue = 28;              // Gamma 值
            scanBDProp.Brightness = 120;                       //总亮度
            scanBDProp.RedBright = 120;                          //红亮度
            scanBDProp.GreenBright = 120;                        //绿亮度
            scanBDProp.BlueBright = 120;                         //蓝亮度
            scanBDProp.VRedBright = 120;                        //虚拟红亮度与红亮度配合使用


            // The default module is 32 pixel columns by 16 rows with 1/16 scan and two data
            // groups.
            scanBDProp.StandardLedModuleProp.DataDirectType = DataDirectionType.StID_Right; //数据流向
            scanBDProp.StandardLedModuleProp.ModulePixelCols = 32;                 //模组列数
            scanBDProp.StandardLedModuleProp.ModulePixelRows = 16;                     //模组行数
            scanBDProp.StandardLedModuleProp.DriverChipType = ChipType.Chip_CommonBase;     //使用的驱动IC
            scanBDProp.StandardLedModuleProp.ScanType = ScanType.Scan_1_16;                       //扫描方式
            scanBDProp.StandardLedModuleProp.OEPolarity = OEPolarityType.Low;                 //OE极性
            scanBDProp.StandardLedModuleProp.DecType = DecodeType.Dec_4_Gray;                       //解码方式
            scanBDProp.StandardLedModuleProp.DataGroup = 2;                         //数据组数

            // The data group order is the identity sequence: entry i gets i, cast to byte, across
            // the array's whole length.
            for (int i = 0; i < scanBDProp.StandardLedModuleProp.DataGroupSequence.Length; i++)//数据组组序
            {
                scanBDProp.StandardLedModuleProp.DataGroupSequence[i] = (byte)i;
            }
            scanBDProp.ModuleCols = 1;  //扫描板的列数
            scanBDProp.ModuleRows = 1;  //扫描板行数

            // Width and Height are copied from the module size set above, giving a 32 by 16 board
            // with one module column and one row. They must be assigned after ModulePixelCols and
            // ModulePixelRows, or they would take the stale values.
            scanBDProp.Width = scanBDProp.StandardLedModuleProp.ModulePixelCols; //扫描板宽度
            scanBDProp.Height = scanBDProp.StandardLedModuleProp.ModulePixelRows; //扫描板高度

            //以下是专用模块属性
            scanBDProp.PhysicalDataGroupNum = 2;  //物理数据组数
            scanBDProp.ModCascadeType = ModuleCascadeDiretion.Non; //数据组级联配置
            scanBDProp.StandardLedModuleProp.TotalPointInTable = 128; //配置表总点数
            scanBDProp.PointNumberPerDriver = 128;  //每个驱动IC的点数
            scanBDProp.IsIrRegular = false;  //是否开启3在1
            scanBDProp.LogicalDataGroupNum = 8;//以前LEDBoard.DataGroups
            scanBDProp.DriverFucntion = 0;  //驱动IC功能
            scanBDProp.GrayDepth = 12;      //灰度等级
            scanBDProp.GrayMode = GrayModeType.Normal;          //灰度模式
            scanBDProp.GrayRealize = GrayRealizeType.SL_SPWM;        //灰度实现方式
            scanBDProp.RefNumPerVs = 2;  //刷新率
            scanBDProp.IsLightFrom1stGray = false;  //点亮过程是否从第一个灰度级开始的
            scanBDProp.GhostRemoveType = GhostRemoveModeType.Black; //消隐方式
            
            scanBDProp.BlankUnitNumPerScan = 15; //消隐单元个数   0-255
            scanBDProp.RowChangePoint = 3;   //换行点    0-255
            scanBDProp.ABCDRollOver = false;  //ABCD地址是否翻转
            scanBDProp.GclkNumPerScan = 4096;  //GCLK个数
            scanBDProp.LightTimeRatio = 100;   //点亮时间百分比
            scanBDProp.ShiftUnitNum = 128;  //移位钟个数
            scanBDProp.TotalUnitNum = 128;  //移位周期总单元个数
            scanBDProp.LightTime = 5000; //点亮时间
            scanBDProp.DclkUnitCycle = 10;  //DCLK单元周期   0-255
            scanBDProp.DclkPhase = 6;  //CLk相对于GCLK之间的相位
            scanBDProp.DclkHigh = 5; //DCLK高电平时间
            scanBDProp.CtrlEndPoint = 13;  //控制脉冲结束点
            scanBDProp.DclkHighRatio = 50;       //dclk高电平占比
            scanBDProp.GCLKRate = 10;       //GCLK频率
            scanBDProp.GCLKPhase = 5;  //GCLK相位
            scanBDProp.GCLKDuty = 5;       //GCLK占空比
            scanBDProp.SubFields = 4;   //子场数

            // The four sub-field parts are 5, 5, 5 and 4, one per SubFields = 4. SubFieldPart must
            // hold at least four entries or these writes throw.
            scanBDProp.SubFieldPart[0] = 5; //子场1
            scanBDProp.SubFieldPart[1] = 5; //子场2
            scanBDProp.SubFieldPart[2] = 5;
            scanBDProp.SubFieldPart[3] = 4;

            // Every entry of RowsCtrlByDataGroup is set to 8, whatever the array's length.
            for (int i = 0; i < scanBDProp.StandardLedModuleProp.RowsCtrlByDataGroup.Length; i++)
            {
                scanBDProp.StandardLedModuleProp.RowsCtrlByDataGroup[i] = 8;
            }
            // The string holds 64 dash-separated numbers, each index from 0 to 31 followed by a 0,
            // so after Split the table reads 0,0,1,0,2,0 through 31,0.
            string pointTableData = "0-0-1-0-2-0-3-0-4-0-5-0-6-0-7-0"
                + "-8-0-9-0-10-0-11-0-12-0-13-0-14-0-15-0"
                + "-16-0-17-0-18-0-19-0-20-0-21-0-22-0-23-0"
                + "-24-0-25-0-26-0-27-0-28-0-29-0-30-0-31-0";
            string[] pointTableDataArr = pointTableData.Split('-');
            for (int i = 0; i < pointTableDataArr.Length; i++)
            {
                // Copying stops at the end of PointTableData. A shorter table keeps only the first
                // tokens, and a longer one leaves its remaining entries unchanged. Every token
                // fits byte.Parse because none exceeds 255.
                if (i >= scanBDProp.StandardLedModuleProp.PointTableData.Length)
                {
                    break;
                }

                scanBDProp.StandardLedModuleProp.PointTableData[i] = byte.Parse(pointTableDataArr[i]);
            }



            scanBDProp.TotalGclkUnitNumPerScan = 4096;         //gclk单元周期
            scanBDProp.IsEnableCalibration = false;            //是否开启亮度矫正
            scanBDProp.CoefSourceType = CoefficientSourceType.IC;     //系数源类型
            scanBDProp.OfflineFrame = ShowTypeWhenPortDisconnected.Cross;    //端口断开时显示图片

            //设置 ABCD地址码 [3210] 高位对应D A[0] 低位对应C
            //             0,1,2,3,4,5,6,7 0代表A[0] 1代表A[1]
            //            00   01  10  11  2:A[2]
            for (int i = 0; i < scanBDProp.StandardLedModuleProp.ScanABCDCode.Length; i++)
            {
                // Only the first eight ABCD code entries are set, each to its own index; any
                // entries past the eighth keep their existing values.
                if (i >= 8)
                {
                    break;
                }

                scanBDProp.StandardLedModuleProp.ScanABCDCode[i] = (byte)i;
            }


            //以下暴露部份给用户
            //设置RGB选择码
            byte RGBCode = 0xe4;
            // Two bits per entry are taken from 0xe4, starting at the low end. 0xe4 is binary
            // 11100100, so entries 0 to 3 get 0, 1, 2 and 3. For i of 4 or more, the shift passes
            // every set bit and yields 0.
            for (int i = 0; i < scanBDProp.StandardLedModuleProp.RGBCode.Length; i++)
            {
                scanBDProp.StandardLedModuleProp.RGBCode[i] = (byte)((RGBCode >> 2 * i) & 0x3); //给用户暴露
            }


            //设置默认色彩矫正系数矩阵
            for (int i = 0; i < scanBDProp.ColorMatrix.Length; i++)
            {
                // Every fifth index (0, 5, 10, 15, ...) gets 2047 and all others get 0. In a
                // row-major 4 by 4 matrix, those indices are the diagonal.
                if (i % 5 == 0)
                {
                    scanBDProp.ColorMatrix[i] = 2047;
                }
                else
                {
                    scanBDProp.ColorMatrix[i] = 0;
                }
            }

            scanBDProp.SmartSetMode = SmartSetMode.DefaultMode;
            scanBDProp.X = 0; // Chip_74138 扫描模式最低位的左或者右移 ，默认为0
            scanBDProp.Y = 0;// Chip_74138 扫描模式最低位的上面或者下面的个数， 默认为0
            scanBDProp.LowGrayCompensation = 0;//低灰补偿 默认为0（0：关闭）
            scanBDProp.LowGrayQuery = LowGrayQueryMode.LowGrayQuery_01; //低灰的查找范围默认为0(11查1-3;10查位1-7;01查1-15)

            scanBDProp.AddrExtend = 5; ////归属扫描的地址位扩展，如果为bit[2:0]扩展bit[3]，则设置为1，以此类推，最大归属为5;  -- 22

            scanBDProp.TwentyDataGroupEnable = false;
            scanBDProp.GroupSwapEnable = false;
            // A new array sized MaxValue.MAX_SCANNER_DATAGROUP replaces any existing
            // GroupSwapInfo, then gets the identity order 0, 1, 2, and so on.
            scanBDProp.GroupSwapInfo = new byte[MaxValue.MAX_SCANNER_DATAGROUP];
            for (int i = 0; i < scanBDProp.GroupSwapInfo.Length; i++)
            {
                scanBDProp.GroupSwapInfo[i] = (byte)i;
            }

        }


        #region 修改或者扫描到屏幕的配置

        /// <summary>
        /// Builds a new screen-configuration form on each call and stores it in _ledScreenConfig,
        /// passing in the proxy, sender and scan-board properties, module database and chip tables
        /// this form holds. The method does not show the form. OnReadReduInfoComplete later reads
        /// this form's IsDisposed and SelectedPortName to choose the default port.
        /// </summary>
        private void CreateScreenConfigDialog(List<ILEDDisplayInfo> ledDisplayInfoList,
            string selectedPortName, List<SenderRedundancyInfo> senderReduList, bool isAsynchronous)
        {


            _ledScreenConfig = new Form_LEDScreenConfig(_proxy, _senderProp, _scanBoardProp, _moduleCabinetDB,
                _graphicsDVIPortInfo, ledDisplayInfoList, _chipInherentPropertyDict,
                _hwCardType, selectedPortName,
                _programConfig, isAsynchronous);


            _ledScreenConfig.UpdateLanguage(_ledScreenConfigLangFile, _protocalLangFile);
            _ledScreenConfig.NcpLangFileName = _proHDLangFile;
            _ledScreenConfig.UpdateFont(_softwareFont);
            _ledScreenConfig.SenderReduInfoList = senderReduList; // Sender冗余信息
            _ledScreenConfig.SenderModulationInfoList = _senderModulationInfoList; //调制信息
            _ledScreenConfig.SaveDataToHW = _saveDataToHWInfo;
            _ledScreenConfig.IsDemoMode = _isNoHardware;
            _ledScreenConfig.VisibleChanged += OnReShowMessageForm; //需要添加到这里，不然重复
            // These events carry database, screen, modulation and redundancy changes made in the
            // dialog back to this form's handlers. ReturnToQuickConfigModeEvent routes to the
            // quick-configuration handler.
            _ledScreenConfig.DataBaseChangeEvent += OnDataBaseChangeEvent;
            _ledScreenConfig.ScreenInfoChangedEvent += OnScreenInfoChangedEvent;
            _ledScreenConfig.SenderModulationInfoChangedEvent += OnSenderModulationInfoChangedEvent;
            _ledScreenConfig.ReduInformationChangeEvent += OnReduInformationChangeEvent;
            _ledScreenConfig.ReturnToQuickConfigModeEvent += OnReturnToQuickConfigScreenMode;
            _ledScreenConfig.StartPosition = FormStartPosition.CenterParent;
            _ledScreenConfig.ShowInTaskbar = false;

        }
        #endregion

        #region pingboss模式，屏体删减、替换

        /// <summary>
        /// Replaces any earlier reload form: the old one is disposed and closed before a new one is
        /// built from the settings collected in frmConfig. The module database, modulation list,
        /// save-to-hardware info and demo flag come from this form's own fields instead.
        /// </summary>
        private void CreatePingBossDialog(FrmSysConfigMode frmConfig, bool isAsynchronous)
        {


            if (_ledScreenReload != null)
            {
                _ledScreenReload.Dispose();
                _ledScreenReload.Close();
            }


            _ledScreenReload = new FrmLEDScreenReload(frmConfig.ServerProxy, frmConfig.SenderProp,
                frmConfig.ScanBoardProp, _moduleCabinetDB, frmConfig.GraphicsDVIInfo, frmConfig.LEDDisplayInfo, frmConfig.ChipBuildInAttributeDict,
                 frmConfig.HWCardType, frmConfig.SelectedPortName,
                frmConfig.VersionConfigInfo, frmConfig.DirScannerPropertyGroupInfo,
                frmConfig.ExistSenderCfgFile, frmConfig.ExistScanCfgFile, frmConfig.ExistScreenCfgFile);


            _ledScreenReload.UpdateLanguage(_pingBossReloadLangFile, _protocalLangFile);
            _ledScreenReload.UpdateFont(_softwareFont);

            _ledScreenReload.SenderReduInfoList = frmConfig.SenderReduInfoList; // Sender冗余信息
            _ledScreenReload.SenderModulationInfoList = _senderModulationInfoList; //调制信息
            _ledScreenReload.SaveDataToHW = _saveDataToHWInfo;
            _ledScreenReload.IsDemoMode = _isNoHardware;
            _ledScreenReload.StartPosition = FormStartPosition.CenterParent;
            _ledScreenReload.ShowInTaskbar = false;
            _ledScreenReload.IsFromWeb = frmConfig.IsFromWeb;
            _ledScreenReload.NodeStr = frmConfig.NodeStr;
            _ledScreenReload.FilePath = frmConfig.FilePath;
            // Closing the reload form triggers OnEquipmentChangeEvent on this form.
            _ledScreenReload.WhenCloseCall+=
               OnEquipmentChangeEvent;
        }
        #endregion

        #region 逻辑处理函数
        /// <summary>
        /// 读取屏体信息完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void OnReadScreenInfoCompelete(object sender, CommonInfoCompeleteArgs args)
        {
            // Callbacks can arrive on a worker thread. Invoke re-enters this method on the UI
            // thread and blocks the caller until it finishes, so the body below runs only on the
            // UI thread.
            if (this.InvokeRequired)
            {
                ReadSoftwareInfoCompeleteDele deleUpDat = OnReadScreenInfoCompelete;
                this.Invoke(deleUpDat, new object[] { sender, args });

                return;
            }

            // Port and card type default to the entry at _curReadComIndex, the position the screen
            // and redundancy chain advances. A ScreenInfoAccessor sender replaces them with the
            // port it actually read.
            string commPortName = _sysCOMReadList[_curReadComIndex].PortName;
            NSCardType commHwCardType = _sysCOMReadList[_curReadComIndex].HWCardType;
            SystemLogCtrl.Info("读取屏体信息完成");

            // Failure covers both a non-success result and a payload of the wrong type. It is only
            // logged, using a built-in Chinese text when the language table lacks the key, and the
            // chain still moves on.
            if (args.Result != CommonInfoCompeleteResult.Success || !(args.SoftwareSpaceObj is ScreenDviInfoObj))
            {
                //读取屏体信息失败
                string temStr = string.Empty;
                if (!CustomTransform.GetLanguageString("ReadScreenInfoFault", _hsLangTable, out temStr))
                {

                    temStr = "读取屏体信息失败！";
                }
                SystemLogCtrl.Info(String.Format("{0}:{1}", temStr, args.Result.ToString()));
            }
            else
            {

                // The device serial is recorded only when the read succeeds.
                _lastDeviceSN = _curDeviceSN;
                List<ILEDDisplayInfo> tempLedDisplayInfoList = ((ScreenDviInfoObj)args.SoftwareSpaceObj).DisplayInfoList;

                if (sender is ScreenInfoAccessor)
                {
                    ScreenInfoAccessor screenAccessor = sender as ScreenInfoAccessor;
                    commPortName = screenAccessor.SelectedPortName;
                    commHwCardType = screenAccessor.HWCardType;
                }

                // Reading the same port again replaces its earlier display list instead of adding
                // a second entry.
                if (_tempCommPortLedDisplayDict.ContainsKey(commPortName))
                {
                    _tempCommPortLedDisplayDict[commPortName] = tempLedDisplayInfoList;
                }
                else
                {
                    _tempCommPortLedDisplayDict.Add(commPortName, tempLedDisplayInfoList);
                }

            }

            // Both branches continue with the redundancy read for the same port, and that read's
            // completion handler advances to the next port. Without this call the chain would stop
            // after the first port.
            ReadOneCommPortRedundancyInfo(commPortName, commHwCardType);


        }

        /// <summary>
        /// 读取冗余信息完成 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void OnReadReduInfoComplete(object sender, CommonInfoCompeleteArgs args)
        {
            if (this.InvokeRequired)
            {
                ReadSoftwareInfoCompeleteDele deleUpDat = OnReadReduInfoComplete;
                this.Invoke(deleUpDat, new object[] { sender, args });

                return;
            }

            // Redundancy data is stored only on success. A failed port gets no dictionary entry,
            // and the default selection below then gives it an empty list.
            if (args.Result == CommonInfoCompeleteResult.Success && args.SoftwareSpaceObj is RedundancyInfoObject)
            {
                //Sender冗余信息读取成功后设置为默认选中的Sender冗余信息
                string commPortName = _sysCOMReadList[_curReadComIndex].PortName;
                NSCardType commHwCardType = _sysCOMReadList[_curReadComIndex].HWCardType;

                if (sender is RedundancyInfoAccessor)
                {
                    RedundancyInfoAccessor redundancyAccessor = sender as RedundancyInfoAccessor;
                    commPortName = redundancyAccessor.SelectedPortName;
                    commHwCardType = redundancyAccessor.HWCardType;
                }

                // Each success also sets SenderReduInfoList directly, so until the final step it
                // holds the most recently read port's list.
                SenderReduInfoList = ((RedundancyInfoObject)args.SoftwareSpaceObj).SenderReduInfoList;

                if (_tempRedundancyDict.ContainsKey(commPortName))
                {
                    _tempRedundancyDict[commPortName] = ((RedundancyInfoObject)args.SoftwareSpaceObj).SenderReduInfoList;
                }
                else
                {
                    _tempRedundancyDict.Add(commPortName, ((RedundancyInfoObject)args.SoftwareSpaceObj).SenderReduInfoList);
                }
            }

            // This test ends the chain. With _curReadComIndex at the last entry, the collected
            // data is assembled; otherwise the index moves on and the next port's screen read
            // starts. For ports A, B and C the order is screen A, redundancy A, screen B,
            // redundancy B, screen C, redundancy C, then assembly.
            if (this._sysCOMReadList.Count - 1 <= this._curReadComIndex)
            {
                //进行所有数据组装处理
                List<SupperDisplayInfo> supperDisplayInfoList;
                SupperDisplayConfigFile.LoadAllSupperDisplayInfo(ConfigFile.SUPPERDISPLAY_CONFIGSNFILE, out supperDisplayInfoList);

                List<PhysicalDisplayInfo> senderPhyDisplayList;

                // Physical displays are built from every port's display list together with the
                // super-display file contents and the port-to-serial table _commPortSNDic.
                senderPhyDisplayList = ConstructPhysicalDisplaynInfo.ConstructPhysicalDisplay(_tempCommPortLedDisplayDict, supperDisplayInfoList, _commPortSNDic);

                PhyDisplayInfoList = senderPhyDisplayList;

                if (_tempCommPortLedDisplayDict.Count > 0)
                {
                    //如果串口数大于0，即已连接设备，则根据情况设定LCT默认选定的端口、收发卡类型及扫描板参数 
                    bool isFind = false;
                    string firstFindPortStr = string.Empty;

                    // The first key becomes the fallback port. The loop looks for the port already
                    // chosen in an open, undisposed configuration dialog and, when it finds it,
                    // takes that port's redundancy list or an empty one.
                    foreach (string selectedPortStr in _tempCommPortLedDisplayDict.Keys)
                    {
                        if (string.IsNullOrEmpty(firstFindPortStr))
                        {
                            firstFindPortStr = selectedPortStr;
                        }

                        if (_ledScreenConfig == null || _ledScreenConfig.IsDisposed || selectedPortStr != _ledScreenConfig.SelectedPortName)
                        {
                            continue;
                        }
                        isFind = true;

                        if (_proxy.EquipmentTable.ContainsKey(firstFindPortStr))
                        {
                            CustomTransform.ModelIdToNSCarType((int)_proxy.EquipmentTable[firstFindPortStr].ModuleID);
                        }

                        if (_tempRedundancyDict != null && _tempRedundancyDict.ContainsKey(selectedPortStr))
                        {
                            SenderReduInfoList = _tempRedundancyDict[selectedPortStr];
                        }
                        else
                        {
                            SenderReduInfoList = new List<SenderRedundancyInfo>();
                        }
                    }

                    // Without a match, the first port becomes SelectedPortName with its redundancy
                    // and display lists, but only if the proxy's equipment table contains that
                    // port; otherwise the selection is left as it was.
                    if (isFind == false && _proxy.EquipmentTable.ContainsKey(firstFindPortStr))
                    {
                        CustomTransform.ModelIdToNSCarType((int)_proxy.EquipmentTable[firstFindPortStr].ModuleID);

                        SelectedPortName = firstFindPortStr;

                        if (_tempRedundancyDict != null && _tempRedundancyDict.ContainsKey(firstFindPortStr))
                        {
                            SenderReduInfoList = _tempRedundancyDict[firstFindPortStr];
                        }
                        else
                        {
                            SenderReduInfoList = new List<SenderRedundancyInfo>();
                        }

                        LEDDisplayInfoList = _tempCommPortLedDisplayDict[firstFindPortStr];
                    }
                }

                // The per-port dictionaries reach the public properties only here, after every
                // port has been read.
                AllCommPortLedDisplayDic = _tempCommPortLedDisplayDict;
                SenderReduInfoDic = _tempRedundancyDict;

            }
            else
            {
                this._curReadComIndex++;
                string commPortName = this._sysCOMReadList[_curReadComIndex].PortName;
                NSCardType commHwCardType = _sysCOMReadList[_curReadComIndex].HWCardType;

                ReadOneCommPortScreenInfo(commPortName, commHwCardType);
            }
        }


        /// <summary>
        /// 读取调制（分线器）信息完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void OnReadSenderModulationInfoComplete(object sender, CommonInfoCompeleteArgs args)
        {
            if (this.InvokeRequired)
            {
                ReadSoftwareInfoCompeleteDele deleUpDat = OnReadSenderModulationInfoComplete;
                this.Invoke(deleUpDat, new object[] { sender, args });

                return;
            }

            // On success, SenderModulationInfoList is overwritten with this port's list. A failed
            // port gets no entry in the dictionary.
            if (args.Result == CommonInfoCompeleteResult.Success && args.SoftwareSpaceObj is SenderModulationInfoObject)
            {
                //Sender调制信息读取成功后设置为默认选中的Sender调制信息
                SenderModulationInfoList = ((SenderModulationInfoObject)args.SoftwareSpaceObj).SenderModulationInfoList;
                // The key is the port at _curReadModulationIndex, which this chain advances.
                if (_tempSenderModulationDict.ContainsKey(_sysCOMReadList[_curReadModulationIndex].PortName))
                {
                    _tempSenderModulationDict[_sysCOMReadList[_curReadModulationIndex].PortName] = ((SenderModulationInfoObject)args.SoftwareSpaceObj).SenderModulationInfoList;
                }
                else
                {
                    _tempSenderModulationDict.Add(_sysCOMReadList[_curReadModulationIndex].PortName, ((SenderModulationInfoObject)args.SoftwareSpaceObj).SenderModulationInfoList);
                }
            }
            // After the last port the index goes back to 0 so the next round starts from the first
            // entry. The notice check runs once per round instead of once per port.
            if (this._sysCOMReadList.Count - 1 <= this._curReadModulationIndex)
            {
                SenderModulationInfoDic = _tempSenderModulationDict;
                this._curReadModulationIndex = 0;
                //为了只提示一次,在这里判断
                NotifySenderModulationInfo();
            }
            else
            {
                this._curReadModulationIndex++;
                string commPortName = this._sysCOMReadList[_curReadModulationIndex].PortName;
                NSCardType commHwCardType = _sysCOMReadList[_curReadModulationIndex].HWCardType;
                ReadOneCommPortSenderModulation(commPortName, commHwCardType);
            }

        }

        /// <summary>
        /// 只有当存在分线器的时候只提醒一次
        /// </summary>
        private void NotifySenderModulationInfo()
        {
            // Walks the ports in dictionary order and stops at the first one with a non-empty
            // modulation list. If that port is already in _notifyList nothing is shown; otherwise
            // it is recorded and the message appears. For example, if ports A and B both have
            // lists and A was already notified, no message appears even though B is new.
            bool hasModulation = false;
            if (SenderModulationInfoDic != null && SenderModulationInfoDic.Count > 0)
            {
                foreach (var modulationInfo in SenderModulationInfoDic)
                {
                    if (modulationInfo.Value.Count > 0)
                    {
                        if (_notifyList.Contains(modulationInfo.Key))
                        {
                            break;
                        }
                        hasModulation = true;
                        _notifyList.Add(modulationInfo.Key);
                        break;
                    }
                }
            }
            if (hasModulation)
            {
                string msg = string.Empty;
                if (!CustomTransform.GetLanguageString("CanHasSenderModulatio", _hsLangTable, out msg))
                {
                    msg = "本版本软件不支持分线器功能，如果要使用该功能，请使用以前版本!";
                }


                // The message box needs the UI thread. From another thread it is shown through
                // Invoke, and the early return keeps it from appearing twice.
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        CustomMessageBox.ShowCustomMessageBox(this, msg, String.Empty, MessageBoxButtons.OK);

                    }));

                    return;
                }
                CustomMessageBox.ShowCustomMessageBox(this, msg, String.Empty, MessageBoxButtons.OK);
            }
        }


        /// <summary>
        /// 读取发送卡固有信息完成
        /// </summary>
        /// <param name="info"></param>
        /// <param name="userToken"></param>
        private void OnCompleteReadSenderInherent(SenderInherentCallBackInfo info, object userToken)
        {
            // The user token carries the port name. On success, the company and model IDs are
            // written into that port's entry in _sysCOMSenderDict, which must already contain the
            // port or the indexer throws.
            string portName = (string)userToken;
            if (info.ReadRes == ReadConfigRes.Success)
            {
                SenderProperty prop = _sysCOMSenderDict[portName];
                prop.CompanyID = info.CompanyID;
                prop.ModalID = info.ModelID;
            }

            // Whether or not the read succeeded, the HDMI read for the same port follows, and its
            // handler moves on to the next port.
            ReadOneCommPortHDMIInfo(portName);
        }

        /// <summary>
        /// 读取HDMI 设置成功
        /// </summary>
        /// <param name="info"></param>
        /// <param name="userToken"></param>
        private void OnCompleteReadHDMISetting(HDMIConfigCallBackInfo info, object userToken)
        {
            if (info.ReadRes == ReadConfigRes.Success)
            {
                string portName = (string)userToken;
                SenderProperty prop = _sysCOMSenderDict[portName];
                prop.AudioControl = info.AudioControl;
                prop.DviSelect = info.DviSelected;
                prop.HDEnable = info.HDEnableType;
            }

            // The sender chain advances here. Inherent info and then HDMI are read for each name
            // in _sysCOMNameList, stopping once _curReadSenderIndex reaches the list count. The
            // index is not reset in this method, so a new round needs it set back to 0 first.
            _curReadSenderIndex++;
            if (_curReadSenderIndex < _sysCOMNameList.Count)
            {
                ReadOneCommPortSenderInherent(_sysCOMNameList[_curReadSenderIndex]);
            }
        }

        #endregion

        #region 异常处理
        private bool GetIsAlert(Exception ex)
        {
            // The setting is a comma-separated list of stack traces. An exception whose StackTrace
            // exactly equals one entry returns false, and its error window opens without the alert
            // flag. For example, the setting "X,Y" with stack trace "Y" gives false.
            var exs = Config.GetSetting("NeedShowContinueRunExMessage").Split(',');
            return !exs.Contains(ex.StackTrace);
        }
        /// <summary>
        /// 软件遇到异常处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="ex"></param>
        /// <param name="exText"></param>
        private void OnExceptionProcess(object sender, Exception ex, string exText)
        {
            OnClosedUIResumeMonitor(string.Empty, null);
            if (null != ex)
            {
                SaveExceptionLog(ex);
            }

            Nova.Diagnostics.Form_ErrorNotice errNoticeFrm = InitErrorWindow(exText, true);
            // The toolbar lock flag is cleared atomically before the modal window opens, so the
            // lock is released whichever button the user picks.
            Interlocked.Exchange(ref _stripBtLockState, 0);
            // Only Abort ends the program. The close reason goes to the monitor client for product
            // types other than Gabby, resources are cleared, and then the process is killed. Any
            // other result lets the program continue.
            if (errNoticeFrm.ShowDialog(this) == DialogResult.Abort)
            {
                if (Global.G_ProductType != ProductType.Gabby)
                {
                    MonitorInLC.Instance().SendCommand((int)SyveTra.GigabitSystem.MonitorClientManager.MonitorEnum.LctCloseReason, SystemType.Software.ToString());
                }
                //清理资源
                FinallyClearResource();

                //如果点击关闭则完全关闭，避免后台运行
                Process.GetCurrentProcess().Kill();
            }
        }
        /// <summary>
        /// 软件遇到异常处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="ex"></param>
        /// <param name="exText"></param>
        private void OnExceptionProcessNonUI(object sender, Exception ex, string exText)
        {
            // Unlike OnExceptionProcess, this path always sends the close reason for product types
            // other than Gabby and always logs the exception. It lets GetIsAlert set the alert
            // flag and shows the window without an owner, ignoring its result.
            OnClosedUIResumeMonitor(string.Empty, null);

            if (Global.G_ProductType != ProductType.Gabby)
            {
                MonitorInLC.Instance().SendCommand((int)SyveTra.GigabitSystem.MonitorClientManager.MonitorEnum.LctCloseReason, SystemType.Software.ToString());
            }
            SaveExceptionLog(ex);
            bool isAlert = GetIsAlert(ex);

            Nova.Diagnostics.Form_ErrorNotice errNoticeFrm = InitErrorWindow(exText, isAlert);
            errNoticeFrm.ShowDialog();
        }

        /// <summary>
        /// 初始化异常发生时弹出的界面
        /// </summary>
        /// <param name="ExceptionMsg"></param>
        /// <returns></returns>
        private Nova.Diagnostics.Form_ErrorNotice InitErrorWindow(string ExceptionMsg, bool isAlert)
        {
            // Builds the error window but does not show it; the caller picks the ShowDialog form
            // and the owner. A failure while adding the developer recipient is logged and does not
            // stop the setup.
            Nova.Diagnostics.Form_ErrorNotice errNoticeFrm = new Nova.Diagnostics.Form_ErrorNotice();

            errNoticeFrm.bAlert = isAlert;
            errNoticeFrm.ExceptionMsg = ExceptionMsg;
            errNoticeFrm.SoftwareName = this.Text;
            errNoticeFrm.RecipientEmailList.Add("error-report@mail.example");

            try
            {
                errNoticeFrm.RecipientEmailListDeveloper.Add("error-report@mail.example"); //专门发给开发者的邮箱            
            }
            catch (Exception ErrorIP)
            {
                SystemLogCtrl.Error("Error:" + ErrorIP.ToString());
            }

            errNoticeFrm.LoadLanguageResource(_errorFrmHashTable);
            // The version shown comes from the executing assembly's name.
            errNoticeFrm.SoftVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();

            return errNoticeFrm;
        }

        /// <summary>
        /// 保存异常日志文件
        /// </summary>
        /// <param name="ex"></param>
        private void SaveExceptionLog(Exception ex)
        {
            // Logs go to LCT\ErrorLog under the documents path, and the folder is created on first
            // use.
            string fname = ConstValue.MYDOCUMENT_PATH + @"\LCT\ErrorLog\";
            if (false == Directory.Exists(fname))
            {
                Directory.CreateDirectory(fname);
            }

            //日志文件根据具体的日期生成，以后每一天的数据存储在一个文件里，方便查找
            string tempUpdateLogPath = fname + DateTime.Now.ToString("yy-MM-dd") + ".log";

            FileStream csvFileStream = null;
            // OpenOrCreate plus a seek to the end appends to the day's file. FileShare.None keeps
            // other handles out during the write, so a concurrent writer gets an IOException.
            using (csvFileStream = new FileStream(tempUpdateLogPath, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None))
            {
                csvFileStream.Seek(0, SeekOrigin.End);
                TextWriter writer = new StreamWriter(csvFileStream);

                string splitStr = "--------------------------------------------------";
                // "HH" is 24-hour time, so 9:00 and 21:00 print differently.
                string updateLineString = splitStr + DateTime.Now.ToString("yyyy-MM-dd(HH:mm:ss)") + splitStr;
                // Each entry is a timestamp header framed by separators, then the exception
                // source, the full exception text, a closing double separator and three blank
                // lines.
                writer.WriteLine(updateLineString);
                writer.WriteLine("Source:" + ex.Source);
                writer.WriteLine(ex.ToString());
                writer.WriteLine(splitStr + splitStr);

                for (int i = 0; i < 3; i++)
                {
                    writer.WriteLine("");
                }

                writer.Flush();
                writer.Close();
            }
        }


        #endregion

        #region 监控与发送指令
        private void ChangeProcessStatus(string strMsg)
        {
            // Invoke re-runs the method on the UI thread, because the status label belongs to the
            // UI thread.
            if (this.InvokeRequired)
            {
                ChangeProcessStatusDele deleVideoMode = ChangeProcessStatus;
                this.Invoke(deleVideoMode, new object[] { strMsg });

                return;
            }

            toolStripStatusLabel_ServerStatus.Text = strMsg;
        }


        /// <summary>
        /// Sets the brightness, LED, database, correction, screen-control, control-menu and
        /// global-control items to the same enabled state from one flag.
        /// </summary>
        private void EnabledControl(bool enable)
        {
            toolStripButton_Brightness.Enabled = enable;
            toolStripButton_LED.Enabled = enable;

            toolStripButton_dataBaseManager.Enabled = enable;

            toolStripButton_correction.Enabled = enable;
            toolStripButton_screenCotrol.Enabled = enable;
            toolStripMenuItem_control.Enabled = enable;
            toolStripButton_globalControl.Enabled = enable;
        }
        #endregion
    }
}
