using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using MathNet.Numerics.LinearAlgebra;
using Newtonsoft.Json;
using Nova.Control;
using SyveTra.GigabitSystem.Assistant;
using SyveTra.GigabitSystem.CloudServerManager;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HardwareFiles;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.CommonInfoAccessor;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.SystemConfig;
using SyveTra.LctCommon;
using SyveTra.Message.Client;
using Nova.Windows.Forms;
using Point = System.Drawing.Point;
using WinterOlympicsOperate = Nova.SampleFrameWork.Utilities.Helper;
using SenderModeInfo = Novc.Platform.DAL.Player.Access.SyveTra.SenderMode.SenderModeInfo;
namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_LEDScreen_Multiply : UC_ScreenConfigBase
    {
        private void crystalButton1Open_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            string result = string.Empty;
            // If the language table has no entry for the key, the built-in Chinese text is used.
            // The same fallback is repeated for every message below.
            if (!CustomTransform.GetLanguageString("ScreenConfigFile", _hsLangTable, out result))
            {
                result = "屏体信息文件";
            }

            openFileDialog.Filter = result + "(*.scr)|*.scr";
            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // A fresh list is handed to the loader, which fills it by reference along with the
            // port info and modulation list.
            _oldDisplayList = new List<ILEDDisplayInfo>();
            ScreenInfoAccessor screenInfoAccessor = new ScreenInfoAccessor(_serverProxy, _hwDeviceType, _selectedPortName);
            GraphicsDVIPortInfo graphicsResoureceInfo = new GraphicsDVIPortInfo();
            List<SenderModulationInfo> list = new List<SenderModulationInfo>();
            
                if (!
                    screenInfoAccessor.LoadDviScreenInfoFromFile(openFileDialog.FileName, ref _oldDisplayList, ref graphicsResoureceInfo, ref list))
                {
                    // A file that is no screen file leaves no list: the page goes on with none loaded, as when it opens.
                    _oldDisplayList = new List<ILEDDisplayInfo>();
                    if (!CustomTransform.GetLanguageString("LoadScreenInfoFault", _hsLangTable, out result))
                    {
                        result = "加载屏体信息文件失败！";
                    }
                    ShowCustomMessage(ParentForm, result, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    return;
                }

                if (_oldDisplayList != null && _oldDisplayList.Count > 0)
                {
                // The loop runs on a worker thread. It reports through ResetProcessFormText and
                // closes the progress form itself once every screen has been walked.
                var myTask = Task.Factory.StartNew(() =>
                {
                    try
                    {
                    for (var i = 0; i < _oldDisplayList.Count; i++)
                    {
                        if (_oldDisplayList[i] is ComplexLEDDisplayInfo)
                        {
                            //屏名
                            string fileName = openFileDialog.FileName;
                            // The cabinet files are looked for in a folder beside the .scr file
                            // with the same base name, so "wall.scr" uses the sibling folder
                            // "wall".
                            string screenName = Path.GetFileNameWithoutExtension(fileName);
                            string path = Path.GetDirectoryName(fileName);
                            string scrPath = Path.Combine(path, screenName);
                            DirectoryInfo Folder = new DirectoryInfo(scrPath);
                            if (Folder.Exists)
                            {
                                //取出屏体下的异型数据部分
                                List<ScanBoardRegionInfo> sbriList = (_oldDisplayList[i] as ComplexLEDDisplayInfo).ScanBoardRegionInfoList;
                                if (sbriList != null && sbriList.Count > 0)
                                {
                                    ScanBoardProperty scanBoardProperty = null;
                                    string errorCode = string.Empty;

                                    var dic = new Dictionary<string, List<Vector<double>[,]>>();

                                    string[] files = Directory.GetFiles(scrPath);
                                    for (int j = 0; j < sbriList.Count; j++)
                                    {
                                       
                                        string showStr;
                                        if (!CustomTransform.GetLanguageString("pro_boxLoadingNumber", _hsLangTable, out showStr))
                                        {
                                            showStr = "屏幕【{0}】一共【{1}】个箱体，正在加载第【{2}】个箱体参数;";
                                        }

                                        // {0} is the one-based screen number, {1} the cabinet
                                        // count and {2} the one-based cabinet being loaded. For
                                        // example, the third of five cabinets on the second screen
                                        // gives 2, 5, 3.
                                        showStr = string.Format(showStr, (i + 1), sbriList.Count.ToString(),((j + 1).ToString()));
                                        ResetProcessFormText(showStr);

                                        ScanBoardRegionInfo sbri = sbriList[j];
                                        // Only cabinets with no screen points yet are read from
                                        // disk. Cabinets that already carry points keep them.
                                        if (sbri.ScreenPointList == null || sbri.ScreenPointList.Count <= 0)
                                        {
                                            // 异形屏基础信息读取
                                            string name = GetActureName(files, sbri);
                                            string rcfgPath = Path.Combine(scrPath, name);

                                            if (RcfgxOperation.GetScanBordInfo(rcfgPath, _hsLangTable, out errorCode, out scanBoardProperty))
                                            {
                                                sbri.ScanBoardProperty = scanBoardProperty;

                                                string showStr3;
                                                if (!CustomTransform.GetLanguageString("pro_readPropertySuccess", _hsLangTable, out showStr3))
                                                {
                                                    showStr3 = "读取接收卡属性成功;";

                                                }

                                                // showStr is rebuilt for each cabinet, so these
                                                // status parts only add up within one cabinet's
                                                // message.
                                                showStr += showStr3;
                                                ResetProcessFormText(showStr);

                                                if (!string.IsNullOrEmpty(scanBoardProperty.CoordinateForCabinetJsonStr))
                                                {
                                                    string showStr4;
                                                    if (!CustomTransform.GetLanguageString("pro_loadPropertySuccess", _hsLangTable, out showStr4))
                                                    {
                                                        showStr4 = "加载接收卡属性成功;";
                                                    }

                                                    showStr += showStr4;
                                                    ResetProcessFormText(showStr);

                                                    //异型坐标转换
                                                    try
                                                    {
                                                    List<Vector<double>[,]> vectorList = WinterOlympicsOperate.ConcreteOperate.CoordinateConstructTransform(JsonConvert.DeserializeObject<Dictionary<int, Dictionary<int, List<Point>>>>(scanBoardProperty.CoordinateForCabinetJsonStr));
                                                    List<Point> allList = new List<Point>();
                                                    foreach (var item in vectorList)
                                                    {
                                                        int cRow = item.GetLength(0);
                                                        int cColumn = item.GetLength(1);
                                                        for (int r = 0; r < cRow; r++)
                                                        {
                                                            for (int c = 0; c < cColumn; c++)
                                                            {
                                                                // A value of -1 in either coordinate marks a grid
                                                                // position with no pixel, so it is left out and
                                                                // ScreenPointList only gets real points.
                                                                if (item[r, c][0] != -1 && item[r, c][1] != -1)
                                                                {
                                                                    // Rounding is away from zero, so 2.5 becomes 3 and
                                                                    // -2.5 becomes -3, where the default rounding would
                                                                    // give 2 and -2.
                                                                    int x = (int)Math.Round(item[r, c][0], MidpointRounding.AwayFromZero);
                                                                    int y = (int)Math.Round(item[r, c][1], MidpointRounding.AwayFromZero);
                                                                    allList.Add(new Point(x, y));
                                                                }
                                                            }
                                                        }
                                                    }

                                                    sbri.ScreenPointList = allList;
                                                    }
                                                    catch (Exception)
                                                    {
                                                        showStr += GetLanguageTips("pro_readPropertyFail", "读取接收卡属性失败;");
                                                        ResetProcessFormText(showStr);
                                                    }
                                                }
                                                else
                                                {
                                                    string showStr5;
                                                    if (!CustomTransform.GetLanguageString("pro_propertyIsNull", _hsLangTable, out showStr5))
                                                    {
                                                        showStr5 = "接收卡属性：图像点集合为空;";
                                                    }
                                                    showStr += showStr5;
                                                    ResetProcessFormText(showStr);
                                                }
                                            }
                                            else
                                            {
                                                string showStr2;
                                                if (!CustomTransform.GetLanguageString("pro_readPropertyFail", _hsLangTable, out showStr2))
                                                {
                                                    showStr2 = "读取接收卡属性失败;";
                                                }

                                                showStr += showStr2;
                                                ResetProcessFormText(showStr);
                                            }

                                            // Only cabinets that were actually loaded pause here,
                                            // so 100 such cabinets add about 2 seconds.
                                            Thread.Sleep(20);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    }
                    finally
                    {
                    // Handed to the UI thread, which runs it inside the tip's ShowDialog even when the load
                    // ends before the tip is made (a small file): it closes this tip and no other.
                    BeginInvoke(new MethodInvoker(CloseProcessForm));
                    }

                });
                    if (!CustomTransform.GetLanguageString("pro_boxLoading", _hsLangTable, out result))
                    {
                        result = "正在加载箱体参数，请稍后……";
                    }

                    ShowProcessForm(result, true);
                }

            // When the file carries sender modulation entries, the list is kept, the message is
            // shown and the method returns before RefreshUI and UpdateLanguage run.
            if (list != null && list.Count > 0)
            {
                SenderModulationInfoList = list;
                if (!CustomTransform.GetLanguageString("CanHasSenderModulatio", _hsLangTable, out result))
                {
                    result = "本版本软件不支持分线器功能，如果要使用该功能，请使用以前版本!";
                }
                ShowCustomMessage(ParentForm, result, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                return;
            }
            if (!CustomTransform.GetLanguageString("LoadScreenInfoSuccessful", _hsLangTable, out result))
            {
                result = "加载屏体信息文件成功！";
            }
            ShowCustomMessage(ParentForm, result, "", MessageBoxButtons.OK, MessageBoxIconType.Information);

            RefreshUI();
            UpdateLanguage(Form_LEDScreenConfig.LanguageFileName, Form_LEDScreenConfig.ProxyLangName);
        }

#if UC_LEDSCREEN_MULTIPLY_COPY // repeats members that UC_LEDScreen_Multiply.RequestInfo.cs holds fuller
        private string GetActureName(string[] files, ScanBoardRegionInfo scanBoardRegionInfo)
        {
            string actureName = "";
            // The expected file name uses one-based sender, port and connect indices, for example
            // SenderIndex 0, PortIndex 1, ConnectIndex 2 gives "1-2-3".
            string fileName = (scanBoardRegionInfo.SenderIndex + 1).ToString() + "-" + (scanBoardRegionInfo.PortIndex + 1).ToString() + "-" + (scanBoardRegionInfo.ConnectIndex + 1).ToString();

            for (int k = 0; k < files.Length; k++)
            {
                string name1 = Path.GetFileNameWithoutExtension(files[k]);
                // A trailing underscore is dropped first, so a file named "1-2-3_" matches the
                // same cabinet as "1-2-3".
                if (name1.LastIndexOf("_") == name1.Length - 1)
                {
                    name1 = name1.Substring(0, name1.Length - 1);
                }

                if (name1.Equals(fileName))
                {
                    actureName = Path.GetFileName(files[k]);
                    break;
                }
                else if (name1.Length > fileName.Length + 1 && name1.IndexOf(fileName + "_") == 0)
                {
                    actureName = Path.GetFileName(files[k]);
                    scanBoardRegionInfo.RcfgxName = name1.Substring(fileName.Length + 1);
                    break;
                }
            }
            // This is an empty string when no file in the folder matches the cabinet.
            return actureName;
        }
#endif
        /// <summary>
        /// 设置接收卡模式信息
        /// </summary>
        private void checkBox_OnlySender_Click(object sender, EventArgs e)
        {
            string senderSn = SenderProp?.SN;
            if (string.IsNullOrWhiteSpace(senderSn))
            {
                // 关键兜底：SenderProp 异步到位前点击会 NRE 导致组件进入错误状态
                checkBox_OnlySender.Checked = !checkBox_OnlySender.Checked;
                SystemLogCtrl.Error("SetSenderMode 跳过：SenderProp 为空或 SN 未就绪");
                return;
            }
            // The checkbox's new state is the value requested from the device.
            SenderModeInfo senderModeInfo = new SenderModeInfo()
            {
                SenderOnly = checkBox_OnlySender.Checked
            };
            AutoResetEvent waitEvent = new AutoResetEvent(false);
            ResultBase res = new ResultBase();

            try
            {
                // The callback stores the result before signalling, so the result is in place once
                // the wait below is released.
                AsyncSetConfig.SetSenderMode(senderSn, senderModeInfo, info =>
                {
                    res = info;

                    waitEvent.Set();
                });
            }
            catch (Exception ex)
            {
                checkBox_OnlySender.Checked = !checkBox_OnlySender.Checked;  // 恢复 UI
                SystemLogCtrl.Error($"SetSenderMode exception: {ex}");
                return;
            }

            // This blocks the UI thread for at most 5000 ms while waiting for the device reply.
            waitEvent.WaitOne(5000);

            // Only a result that reports failure rolls the checkbox back. A null result leaves the
            // new state shown.
            if (res != null && !res.IsSucess)
            {
                // This puts the checkbox back to the value it had before the click, so the UI
                // matches the device.
                checkBox_OnlySender.Checked = !checkBox_OnlySender.Checked;  // 恢复 UI 到原值

                SystemLogCtrl.Error($"SetSenderMode Failed.ErrorCode:{res.ErrorCode},Description:{res.Description}");
            }
        }

        /// <summary>
        /// 读取仅用作发送
        /// </summary>
        private void ReadSenderMode()
        {
            // SenderProp 异步读取期间为空；避免 NRE 破坏窗口状态
            string senderSn = SenderProp?.SN;
            if (string.IsNullOrWhiteSpace(senderSn))
            {
                SystemLogCtrl.Info("ReadSenderMode 跳过：SenderProp 为空或 SN 未就绪");
                return;
            }
            AutoResetEvent waitEvent = new AutoResetEvent(false);
            GetSenderModeResult res = new GetSenderModeResult();

            try
            {
                AsyncSetConfig.GetSenderMode(senderSn, info =>
                {
                    res = info;

                    waitEvent.Set();
                });
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error($"ReadSenderMode exception: {ex}");
                return;
            }

            waitEvent.WaitOne(5000);

            // The checkbox is only changed on success. Otherwise it keeps whatever it showed
            // before the read.
            if (res != null && res.IsSucess)
            {
                checkBox_OnlySender.Checked = res.IsOnlySender;
            }
            else
            {
                SystemLogCtrl.Error($"ReadSenderMode Failed.ErrorCode:{res.ErrorCode},Description:{res.Description}");
            }
        }

        private void pictureBox_OnlySenderTips_Click(object sender, EventArgs e)
        {
            // The tooltip text is attached on click and falls back to the built-in Chinese text
            // when the language entry is missing.
            toolTip_OnlySenderTips.SetToolTip(pictureBox_OnlySenderTips, CustomTransform.GetLanguageStringDefault("OnlySenderTips", _hsLangTable, "勾选后，设备不能当作接收卡使用。"));
        }


        /// <summary>
        /// 日志用：列出当前的箱体列表引用状态
        /// </summary>
        private void LogListState(string tag)
        {
            try
            {
                // List<T> does not override GetHashCode, so the hash identifies the list instance.
                // Together with sameRef it shows whether both fields point at the same list. A
                // missing list logs hash 0 and count "null".
                SystemLogCtrl.Info($"[{tag}] " +
                    $"_oldDisplayList hash={_oldDisplayList?.GetHashCode() ?? 0}, count={_oldDisplayList?.Count.ToString() ?? "null"}; " +
                    $"_ledDisplayList hash={_ledDisplayList?.GetHashCode() ?? 0}, count={_ledDisplayList?.Count.ToString() ?? "null"}; " +
                    $"sameRef={ReferenceEquals(_oldDisplayList, _ledDisplayList)}");
            }
            catch (Exception e)
            {
                // A failure while building the log line is only logged, so this helper never
                // throws to its caller.
                SystemLogCtrl.Info($"LogListState日志输出失败{e}");
            }
        }

        /// <summary>
        /// 清空资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer components are released only on an explicit Dispose, not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
