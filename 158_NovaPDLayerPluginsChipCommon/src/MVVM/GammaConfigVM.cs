/*
 * View model for a custom gamma table. On construction it builds the table from the receiver
 * card's current R gamma value. Its commands let the user import or export the table as JSON in a
 * .gamdat file and send the table's Y values to the selected equipment. All three commands read or
 * replace the shared GammaSources list, and each shows a wait window through Splasher that it
 * closes on success, failure or exception. Each command is created on first access and reused
 * afterwards.
 */
using Commom.Helper;
using Controls.MessageBox;
using LangStrResource;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Common.Log;
using ProtocalLibComomon;
using BRARARIO.ControllerMode.Equipment;
using ScanBoardAccessor;
using ScanBoardAccessor.Opration;
using Singleton;
using Nova.DMLayer.Object.DisplayParam;
using Nova.Base.SplashToWPF;
using System.Windows.Forms;
using Nova.SampleFrameWork.Utilities;
using Nova.SampleFrameWork.Utilities.Helper;
using Common.Public;
using Common.Params;

namespace Nova.PDLayer.Plugins.ChipCommon.MVVM
{
    /// <summary>
    /// 自定义Gamma表视图模型
    /// </summary>
    public class GammaConfigVM : GalaSoft.MvvmLight.ViewModelBase
    {
        /// <summary>
        /// 自定义gamma数据
        /// </summary>
        private List<GammaTable> gammaSources;

        /// <summary>
        /// 存储自定义gamma数据
        /// </summary>
        public List<GammaTable> GammaSources
        {
            get { return gammaSources; }
            set
            {
                // Assigning a new list raises PropertyChanged so bound views reload; adding items
                // to the existing List does not notify.
                gammaSources = value;
                RaisePropertyChanged(nameof(GammaSources));
            }
        }

        private GalaSoft.MvvmLight.Command.RelayCommand btnGammaImport;
        /// <summary>
        /// 导入
        /// </summary>
        public GalaSoft.MvvmLight.Command.RelayCommand BtnGammaImport
        {
            get
            {
                // The command is built once, on first read, and cached, so every binding gets the
                // same instance.
                if (btnGammaImport == null)
                {
                    btnGammaImport = new GalaSoft.MvvmLight.Command.RelayCommand(() =>
                    {
                        try
                        {
                            OpenFileDialog openFileDialog = new OpenFileDialog();
                            openFileDialog.Filter = "Gamma(*.gamdat)|*.gamdat";
                            // Cancelling the dialog returns before the wait window opens, so there
                            // is nothing to close.
                            if (!(openFileDialog.ShowDialog() == DialogResult.OK))
                            {
                                return;
                            }

                            //显示等待窗口
                            Splasher.Show(typeof(WaitWindow));
                            //显示等待文字.
                            Splasher.Status = ModeBase.GetLangStrEx("开始导入...", "gammaImport");

                            string readTxt = "";
                            // A failed read and a null parse result end the same way: the wait
                            // window closes, a failure message is shown, and GammaSources is left
                            // unchanged.
                            if (!FileHelper.ReadFile(openFileDialog.FileName, Encoding.UTF8, out readTxt))
                            {
                                Splasher.Close();
                                NovaMessageBox.Show(ModeBase.GetLangStrEx("导入失败。", "Import_Fail"), NovaMessageBoxImage.Error);
                                return;
                            }

                            var datasource = JsonHelper.FromJson<List<GammaTable>>(readTxt);
                            if (datasource == null)
                            {
                                Splasher.Close();
                                NovaMessageBox.Show(ModeBase.GetLangStrEx("导入失败。", "Import_Fail"), NovaMessageBoxImage.Error);
                                return;
                            }
                            // The imported entries are copied into a new list and assigned through
                            // the property, which raises the change notification; the file must
                            // hold a JSON array of GammaTable objects.
                            this.GammaSources = new List<GammaTable>(datasource);

                            Splasher.Close();
                            NovaMessageBox.Show(ModeBase.GetLangStrEx("导入成功", "ImportSuccess"), NovaMessageBoxImage.Information);
                        }
                        catch (Exception ex)
                        {
                            // Exceptions from reading or parsing close the wait window, show the
                            // same failure message, and log only the exception message.
                            Splasher.Close();
                            NovaMessageBox.Show(ModeBase.GetLangStrEx("导入失败。", "Import_Fail"), NovaMessageBoxImage.Error);
                            LogHelper.WriteLog(new MsgInfo() { Content = "导入自定义Gamma表异常。" + ex.Message });
                        }
                    });
                }
                return btnGammaImport;
            }
        }

        private GalaSoft.MvvmLight.Command.RelayCommand btnGammaExport;
        /// <summary>
        /// 导出
        /// </summary>
        public GalaSoft.MvvmLight.Command.RelayCommand BtnGammaExport
        {
            get
            {
                if (btnGammaExport == null)
                {
                    btnGammaExport = new GalaSoft.MvvmLight.Command.RelayCommand(() =>
                    {
                        try
                        {
                            string fileText = "";
                            SaveFileDialog sfd = new SaveFileDialog();
                            sfd.Filter = "Gamma(*.gamdat)|*.gamdat";
                            sfd.DefaultExt = ".gamdat";
                            if (!(sfd.ShowDialog() == DialogResult.OK))
                            {
                                return;
                            }
                            fileText = sfd.FileName;


                            Splasher.Show(typeof(WaitWindow));
                            Splasher.Status = ModeBase.GetLangStrEx("开始导出", "img_StartExport");

                            // The current GammaSources is serialized to JSON and written to the
                            // chosen path, in the format the import command reads back.
                            FileHelper.WriteFile(fileText, JsonHelper.ToJson(GammaSources, false));
                            // The success message is shown before the wait window closes.
                            NovaMessageBox.Show(ModeBase.GetLangStrEx("导出成功", "CabinetStr_ExportSucess"), NovaMessageBoxImage.Information);
                            Splasher.Close();
                        }
                        catch (Exception ex)
                        {
                            Splasher.Close();
                            NovaMessageBox.Show(ModeBase.GetLangStrEx("导出失败", "CabinetStr_ExportFail"), NovaMessageBoxImage.Error);
                            Common.Log.LogHelper.WriteLog(new MsgInfo() { Content = "导出自定义Gamma表异常。" + ex.Message });
                        }
                    });
                }
                return btnGammaExport;
            }
        }

        private GalaSoft.MvvmLight.Command.RelayCommand btnGammaSend;
        /// <summary>
        /// 发送
        /// </summary>
        public GalaSoft.MvvmLight.Command.RelayCommand BtnGammaSend
        {
            get
            {
                if (btnGammaSend == null)
                {
                    btnGammaSend = new GalaSoft.MvvmLight.Command.RelayCommand(() =>
                    {
                        try
                        {
                            // Sending needs at least one entry in the shared
                            // SelectedEquipmentManager list; otherwise only a warning is shown and
                            // no wait window opens.
                            if (NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentList == null || NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentList.Count == 0)
                            {
                                NovaMessageBox.Show(ModeBase.GetLangStrEx("请先选择设备。", "img_PlsSelectDeviceFirst"), NovaMessageBoxImage.Warning);
                                return;
                            }

                            Splasher.Show(typeof(WaitWindow));
                            Splasher.Status = ModeBase.GetLangStrEx("正在发送...", "CabinetStr_SendingParam");
                            // Only the Y column is sent, as an array in list order; the X values
                            // are not transmitted.
                            var result = ScanBoardAccessor.SendScanBoardParameters.Instance.Param.SendCustomGamma(this.GammaSources.Select(x => x.Y).ToArray());

                            // On a non-success result the failure text is placed on the wait
                            // window, the window is shown again, kept for one second and then
                            // closed; no message box appears on this path.
                            if (result != PackageResult.Success)
                            {
                                Splasher.Status = ModeBase.GetLangStrEx("发送失败，请检查设备连接状态！", "Device_SendFialPleaseLink");
                                Splasher.Show(typeof(WaitWindow));
                                System.Threading.Thread.Sleep(1000);
                                Splasher.Close();
                                return;
                            }

                            NovaMessageBox.ShowSuccess(ModeBase.GetLangStrEx("发送成功", "CabinetStr_SendSucess"));
                        }
                        catch (Exception ex)
                        {
                            // Exceptions are logged and the user is shown a failure message.
                            Splasher.Close();
                            NovaMessageBox.Show(ModeBase.GetLangStrEx("发送失败，请检查设备连接状态！", "Device_SendFialPleaseLink"), NovaMessageBoxImage.Error);
                            Common.Log.LogHelper.WriteLog(new MsgInfo() { Content = "发送自定义Gamma表异常。" + ex.Message });
                        }
                        finally
                        {
                            // The finally block closes the wait window on every path, including
                            // the paths that have already closed it.
                            Splasher.Close();
                        }
                    });
                }
                return btnGammaSend;
            }
        }


        public GammaConfigVM()
        {
            try
            {
                // The table is generated from the receiver card's current R gamma value, so it
                // reflects the display parameters at the time the view model is constructed.
                float prevalue = Nova.DMLayer.Object.CommonConstValue.Instance.ReceiverCardInstance.VarData.DisplayParam.Gamma.RGammaInfo.Value;
                GammaInfo gammaInfo = GammaOperate.GettGammaTable(Nova.DMLayer.Object.CommonConstValue.Instance.ReceiverCardInstance, prevalue);
                // When no table is produced, GammaSources stays null and the list is never
                // created.
                if (gammaInfo == null) return;
                this.GammaSources = new List<GammaTable>();
                int i = 0;
                // Each table entry becomes a GammaTable whose X is its position and whose Y is the
                // entry cast to int; for example, the third entry gets X = 2.
                foreach (var item in gammaInfo.GammaTable)
                {
                    this.GammaSources.Add(new GammaTable() { X = i, Y = (int)item});
                    i++;
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged, and GammaSources keeps whatever was assigned before
                // the exception.
                Common.Log.LogHelper.WriteLog(new MsgInfo() { Content = "获取Gamma表失败。" + ex.Message });
            }
        }
    }
}
