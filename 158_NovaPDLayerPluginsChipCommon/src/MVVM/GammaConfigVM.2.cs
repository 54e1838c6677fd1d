/*
 * Backs a gamma-curve editing view. The constructor reads the receiver card's current table into a
 * list of X/Y points, and three commands import, export and send that list. GammaSources is the
 * one piece of state they share: import replaces it from a JSON file, export serializes it to one,
 * and send pushes its Y values to the selected equipment. Each command runs under a wait splash
 * that its finally block closes. Errors are logged rather than rethrown.
 */
using ChipCommon;
using Commom.Helper;
using Common.Log;
using Controls.MessageBox;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using LangStrResource;
using Newtonsoft.Json;
using Nova.Base.SplashToWPF;
using Nova.DMLayer.Object;
using Nova.SampleFrameWork.Log;
using Nova.SampleFrameWork.Utilities;
using BRARARIO.ControllerMode.Equipment;
using ScanBoardAccessor;
using Singleton;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Forms;

namespace Nova.PDLayer.Plugins.ChipCommon.MVVM
{
    public class GammaConfigVM : ViewModelBase
    {
        public GammaConfigVM()
        {
            try
            {
                // Only the red channel's gamma value is read, and the table built from it seeds
                // the single curve held in GammaSources.
                float rvalue = CommonConstValue.Instance.ReceiverCardInstance.VarData.DisplayParam.Gamma.RGammaInfo.Value;
                var gamma = ScanBoardAccessor.Opration.GammaOperate.GettGammaTable(CommonConstValue.Instance.ReceiverCardInstance,
                    rvalue, DMLayer.Object.ChipManager.SourceBitDepth.SourceBitDepth16, false);
                // If no table comes back, GammaSources stays null. Export then writes a null list,
                // and Send throws inside its try block, logs the error and shows a failure message.
                if (gamma == null)
                    return;
                GammaSources = new List<GammaTable>();
                // j becomes X, so points are numbered by their position in the returned table: (0,
                // table[0]), (1, table[1]), and so on.
                int j = 0;
                foreach (var item in gamma.GammaTable)
                {
                    // The cast keeps each entry's numeric value as Y. X is only the index and is
                    // not used by the send command.
                    GammaSources.Add(new GammaTable { X = j, Y = (int)item });
                    j++;
                }
            }
            catch (Exception ex)
            {
                // Any exception is only logged and the view is still constructed. This includes
                // one thrown part-way through filling the list, which leaves GammaSources partly
                // filled.
                LogHelper.WriteLog(new MsgInfo() { Content = $"获取Gamma表失败。{ex.Message}" });
            }
        }

        /// <summary>
        /// Gamma数据
        /// </summary>
        private List<GammaTable> gammaSources;
        /// <summary>
        /// Replacing the list raises GammaSources. A point raises its own X or Y changes. Adding or
        /// removing items raises nothing, since this is a plain List.
        /// </summary>
        public List<GammaTable> GammaSources
        {
            get
            {
                return gammaSources;
            }
            set
            {
                gammaSources = value;
                RaisePropertyChanged("GammaSources");
            }
        }

        /// <summary>
        /// 导入Gamma按钮
        /// </summary>
        private RelayCommand btnGammaImport;
        public RelayCommand BtnGammaImport
        {
            get
            {
                // The command is created on the first read, and the same instance is returned
                // afterwards; the export and send commands follow the same pattern.
                if (btnGammaImport == null)
                {
                    btnGammaImport = new RelayCommand(() =>
                    {
                        try
                        {
                            OpenFileDialog fileDialog = new OpenFileDialog();
                            fileDialog.Filter = "Gamma(*.gamdat)|*.gamdat";
                            // Cancelling returns inside the try block, so finally still calls
                            // Splasher.Close even though no splash was shown.
                            if (fileDialog.ShowDialog() != DialogResult.OK)
                            {
                                return;
                            }
                            Splasher.Show(typeof(WaitWindow), false);
                            Splasher.Status = ModeBase.GetLangStrEx("开始导入...", "gammaImport");
                            var fileContent = "";
                            // The file is read as UTF-8 text. A failed read shows the failure
                            // message and leaves the current curve unchanged.
                            if (!FileHelper.ReadFile(fileDialog.FileName, System.Text.Encoding.UTF8, out fileContent))
                            {
                                NovaMessageBox.Show(ModeBase.GetLangStrEx("导入失败", "gammaImportFail"), NovaMessageBoxImage.Warning);
                                return;
                            }
                            // Import expects the JSON list of X/Y points that Export writes. A
                            // file that is not in that format shows a failure message and returns
                            // here without changing the current curve.
                            var result = JsonHelper.FromJson<List<GammaTable>>(fileContent);
                            if (result == null)
                            {
                                NovaMessageBox.Show(ModeBase.GetLangStrEx("导入失败", "gammaImportFail"), NovaMessageBoxImage.Warning);
                                return;
                            }
                            // Copying into a new list and assigning through the property raises
                            // GammaSources so the view rebinds. The imported X values are kept
                            // exactly as the file gives them.
                            GammaSources = new List<GammaTable>(result);
                        }
                        catch (Exception ex)
                        {
                            // Exceptions from the dialog, the file read or the JSON parsing all
                            // end here, so every import failure shows the same message.
                            LogHelper.WriteLog(new MsgInfo() { Content = $"导入自定义Gamma表异常。{ex.Message}" });
                            NovaMessageBox.Show(ModeBase.GetLangStrEx("导入失败", "gammaImportFail"), NovaMessageBoxImage.Warning);
                        }
                        finally
                        {
                            Splasher.Close();
                        }
                    });
                }
                return btnGammaImport;
            }
        }

        /// <summary>
        /// 导出Gamma按钮
        /// </summary>
        private RelayCommand btnGammaExport;
        public RelayCommand BtnGammaExport
        {
            get
            {
                if (btnGammaExport == null)
                {
                    btnGammaExport = new RelayCommand(() =>
                    {
                        try
                        {
                            string fileName = "";
                            SaveFileDialog saveFileDialog = new SaveFileDialog();
                            saveFileDialog.Filter = "Gamma(*.gamdat)|*.gamdat";
                            saveFileDialog.DefaultExt = ".gamdat";
                            if (saveFileDialog.ShowDialog() != DialogResult.OK)
                            {
                                return;
                            }
                            fileName = saveFileDialog.FileName;
                            Splasher.Show(typeof(WaitWindow), false);
                            //开始导出...
                            Splasher.Status = ModeBase.GetLangStrEx("开始导出", "img_StartExport");
                            // The whole point list, X and Y, is written as JSON. This is the
                            // format the import command reads back.
                            FileHelper.WriteFile(fileName, JsonHelper.ToJson(GammaSources, false));
                        }
                        catch (Exception ex)
                        {
                            // Export failures are only logged. Unlike import and send, no message
                            // is shown, and a successful export shows none either.
                            LogHelper.WriteLog(new MsgInfo() { Content = $"导出自定义Gamma表异常。{ex.Message}" });
                        }
                        finally
                        {
                            Splasher.Close();
                        }
                    });
                }
                return btnGammaExport;
            }
        }

        /// <summary>
        /// 发送Gamma按钮
        /// </summary>
        private RelayCommand btnGammaSend;
        public RelayCommand BtnGammaSend
        {
            get
            {
                if (btnGammaSend == null)
                {
                    btnGammaSend = new RelayCommand(() =>
                    {
                        try
                        {
                            // With nothing selected, the command stops here before any splash is
                            // shown.
                            if (SelectedEquipmentManager.Instance.SelectedEquipmentList == null ||
                                SelectedEquipmentManager.Instance.SelectedEquipmentList.Count == 0)
                            {
                                NovaMessageBox.Show(ModeBase.GetLangStrEx("请先选择设备。", "img_PlsSelectDeviceFirst"), NovaMessageBoxImage.Warning);
                                return;
                            }

                            Splasher.Show(typeof(WaitWindow), false);
                            Splasher.Status = ModeBase.GetLangStrEx("正在发送...", "CabinetStr_SendingParam");

                            // Only the Y values are sent, in list order, and X is ignored. For
                            // example, points (0,0), (1,12), (2,40) become the array [0,12,40].
                            var ret = SendScanBoardParameters.Instance.Param.SendCustomGamma(GammaSources.Select(x => x.Y).ToArray());

                            // Any result other than PackageResultNoError counts as a failure. The
                            // splash then shows the connection message for about one second before
                            // closing.
                            if (ret != ProtocalLibComomon.PackageResult.PackageResultNoError)
                            {
                                Splasher.Status = ModeBase.GetLangStrEx("发送失败，请检查设备连接状态！", "Device_SendFialPleaseLink");
                                Splasher.Show(typeof(WaitWindow), false);
                                Thread.Sleep(1000);
                                Splasher.Close();
                                return;
                            }
                            // The success message appears while the splash is still open; the
                            // finally block closes the splash afterwards.
                            NovaMessageBox.ShowSuccess(ModeBase.GetLangStrEx("发送成功", "CabinetStr_SendSucess"));
                        }
                        catch (Exception ex)
                        {
                            LogHelper.WriteLog(new MsgInfo() { Content = $"发送自定义Gamma表异常。{ex.Message}" });
                            NovaMessageBox.Show(ModeBase.GetLangStrEx("发送失败，请检查设备连接状态！", "Device_SendFialPleaseLink"), NovaMessageBoxImage.Warning);
                        }
                        finally
                        {
                            Splasher.Close();
                        }
                    });
                }
                return btnGammaSend;
            }
        }
    }
}
