/*
 * Holds up to five editable gamma tables for a receiver card and tracks which one is shown. The
 * constructor chooses a mode from the first module's driver chip type. For XM11202 and XM11202CP
 * it fills slot 0 from the card's green gamma data and slots 1 to 4 from fixed files in the
 * CommonData folder; otherwise it fills only slot 0 from the card's red gamma table. SelectedTable
 * is set to one of the GammaSet collections, chosen by the static currentDataGroupIndex, so edits
 * in the view change that slot directly. The load and save commands share one GammaTableUtils
 * instance. The OK command turns the selected table into the static gammaTable and writes it to
 * CustomGamma.gamdat.
 */
using ChipCommon;
using Commom.Helper;
using Common.Log;
using Common.Public.Models;
using Controls.MessageBox;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using LangStrResource;
using Newtonsoft.Json;
using Nova.Base.SplashToWPF;
using Nova.DMLayer.Object;
using Nova.DMLayer.Object.ScanBoard;
using Nova.SampleFrameWork.Log;
using Nova.SampleFrameWork.UI.Wpf.Model;
using Nova.SampleFrameWork.Utilities;
using BRARARIO.ControllerMode.Equipment;
using ScanBoardAccessor;
using Singleton;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Forms;

namespace Nova.PDLayer.Plugins.ChipCommon.MVVM
{
    public class GammaSetControlViewModel : ViewModelBase
    {
        /// <summary>
        /// XM11202设置可视性
        /// </summary>
        private Visibility isXM11202 = Visibility.Collapsed;
        /// <summary>
        /// Set only in the constructor: Visible for XM11202 and XM11202CP, Collapsed otherwise.
        /// </summary>
        public Visibility IsXM11202
        {
            get
            {
                return isXM11202;
            }
            set
            {
                isXM11202 = value;
                this.RaisePropertyChanged("IsXM11202");
            }
        }

        /// <summary>
        /// Five slots indexed by currentDataGroupIndex. In XM11202 mode, slot 0 holds the card's
        /// table (or the default file) and slots 1 to 4 hold the A to D files; in the other mode
        /// only slot 0 is filled.
        /// </summary>
        public ObservableCollection<GammaItem>[] GammaSet = new ObservableCollection<GammaItem>[5] {
            new ObservableCollection<GammaItem>(),
            new ObservableCollection<GammaItem>(),
            new ObservableCollection<GammaItem>(),
            new ObservableCollection<GammaItem>(),
            new ObservableCollection<GammaItem>()
        };

        /// <summary>
        /// Files are looked up in the CommonData folder under the application's startup directory,
        /// for example StartupPath\CommonData\CustomGamma.gamdat.
        /// </summary>
        public readonly static string PROGRAM_FATH = System.Windows.Forms.Application.StartupPath + "\\";
        public readonly static string COMMONDATA_PATH = PROGRAM_FATH + "CommonData\\";
        public static string CUSTOMGAMMANAME = "CustomGamma.gamdat";

        /// <summary>
        /// Header values that SaveGammaTable writes in front of every table, in the order gamma, X
        /// start, X end, Y start, Y end. They give the prefix 255*0#255#255#0#.
        /// </summary>
        private static string _gammaValue = "255";
        private static string _xStart = "0";
        private static string _xEnd = "255";
        private static string _yEnd = "0";
        private static string _yStart = "255";
        /// <summary>
        /// '*' ends the gamma value, '#' ends each range value and ',' separates table entries.
        /// GammaTableUtils.Parse splits on the same characters.
        /// </summary>
        private static char GAMMADIVIDE = '*';
        private static char GAMMARANGEDIVIDE = '#';
        private static char GAMMATABLEDIVIDE = ',';

        /// <summary>
        /// Static, so the table last stored by OK is shared by every instance; reading
        /// SetCancelCommand also refreshes it.
        /// </summary>
        public static int[] gammaTable = null;
        /// <summary>
        /// Also static. Both constructor paths reset it to 0, the XM11202 path through the group
        /// command with Key 1.
        /// </summary>
        public static int currentDataGroupIndex = 0;
        /// <summary>
        /// Little-endian byte form of gammaTable, four bytes per entry. It starts as 512 zero bytes
        /// and is replaced when OK runs, for example by 1024 bytes for 256 entries.
        /// </summary>
        private byte[] _gammaTable = new System.Byte[512];
        private string GAMMANAMEA = "XM11202G_A.gamdat";
        private string GAMMANAMEB = "XM11202G_B.gamdat";
        private string GAMMANAMEC = "XM11202G_C.gamdat";
        private string GAMMANAMED = "XM11202G_D.gamdat";

        /// <summary>
        /// One instance is reused for every load and save, so its list and GammaValue carry over
        /// from the last file it parsed.
        /// </summary>
        private GammaTableUtils gammaTableHelper = new GammaTableUtils();

        public GammaSetControlViewModel(ReceiverCard receiverCard)
        {
            // The chip type is taken from the first module only. A null card goes to the else
            // branch and leaves every slot empty.
            if (receiverCard != null &&
                (receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType == ChipTypeEnum.XM11202 ||
                    receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType == ChipTypeEnum.XM11202CP))
            {
                IsXM11202 = Visibility.Visible;
                XM11202Load(receiverCard);
            }
            else
            {
                IsXM11202 = Visibility.Collapsed;
                currentDataGroupIndex = 0;
                var index = 0;
                if (receiverCard != null)
                {
                    // Entries are numbered from 0 in table order, so X is the index and Y is the
                    // card's value cast to int.
                    foreach (uint item in receiverCard.VarData.DisplayParam.Gamma.RGammaInfo.GammaTable)
                    {
                        GammaSet[0].Add(new GammaItem(index++, (int)item));
                    }
                    SelectedTable = GammaSet[currentDataGroupIndex];
                }
            }
        }

        private void XM11202Load(ReceiverCard receiverCard)
        {
            // Key 1 makes slot 0 current and binds SelectedTable to GammaSet[0] before it is
            // filled, so the view receives the items as they are added.
            this.SelectGammaGroupCommand?.Execute(new KeyAndValue { Key = 1, Value = "默认" });
            string[] arr = new string[5];
            int startIndex = 0;
            // With no card, slot 0 comes from DefaultMW.gamdat. With a card, slot 0 is built from
            // its green gamma data, and startIndex 1 skips the file for that slot.
            if (receiverCard == null)
            {
                arr[0] = COMMONDATA_PATH + "DefaultMW.gamdat";
            }
            else
            {
                startIndex = 1;
                var items = GammaSet[0];
                // The green gamma info is flattened to bytes and read back four bytes per int; for
                // example, bytes 44,1,0,0 become 300 on a little-endian machine.
                var byteArr = receiverCard.VarData.DisplayParam.Gamma.GGammaInfo.ToByte();
                var intArr = GetGammaTableIntValue(byteArr);
                var currentIndex = 0;
                foreach (var item in intArr.Select(x => new GammaItem(currentIndex++, x)))
                {
                    items.Add(item);
                }
            }

            arr[1] = COMMONDATA_PATH + GAMMANAMEA;
            arr[2] = COMMONDATA_PATH + GAMMANAMEB;
            arr[3] = COMMONDATA_PATH + GAMMANAMEC;
            arr[4] = COMMONDATA_PATH + GAMMANAMED;

            // Each file slot is cleared before loading. A file that fails the header check is
            // skipped and leaves its slot empty.
            for (int i = startIndex; i < arr.Length; i++)
            {
                GammaSet[i].Clear();
                if (!gammaTableHelper.LoadFile(arr[i])) { continue; }
                // GetItems returns the helper's own list, which the next LoadFile clears. The
                // items are therefore copied into the slot instead of the list being kept.
                List<GammaItem> items = gammaTableHelper.GetItems();
                foreach (GammaItem item in items)
                {
                    GammaSet[i].Add(item);
                }
            }
        }

        /// <summary>
        /// 表数据
        /// </summary>
        private ObservableCollection<GammaItem> selectedTable = new ObservableCollection<GammaItem>();
        /// <summary>
        /// Once a table is chosen, this holds a reference to one GammaSet slot, not a copy. The
        /// getter replaces null with an empty collection, so bindings never receive null.
        /// </summary>
        public ObservableCollection<GammaItem> SelectedTable
        {
            get
            {
                if (selectedTable == null)
                {
                    selectedTable = new ObservableCollection<GammaItem>();
                }
                return selectedTable;
            }
            set
            {
                selectedTable = value;
                this.RaisePropertyChanged("SelectedTable");
            }
        }
        /// <summary>
        /// 获取当前数据类型
        /// </summary>
        public Type DataType { get { return typeof(GammaItem); } }

        private RelayCommand loadFileCommand = null;
        public RelayCommand LoadFileCommand
        {
            get
            {
                if (loadFileCommand == null)
                {
                    loadFileCommand = new RelayCommand(() =>
                    {
                        OpenFileDialog fileDialog = new OpenFileDialog();
                        fileDialog.Filter = "伽马数据表(*.gamdat)|*.gamdat";
                        fileDialog.Title = "选择一个伽马数据表文件";

                        if (fileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            // The file is parsed into the shared helper first. Only on success is
                            // the current slot cleared and refilled, so a bad file leaves the slot
                            // unchanged and is reported only on the console.
                            bool loadResult = gammaTableHelper.LoadFile(fileDialog.FileName);
                            if (loadResult)
                            {
                                var items = GammaSet[currentDataGroupIndex];
                                items.Clear();
                                List<GammaItem> gammaItems = gammaTableHelper.GetItems();
                                foreach (GammaItem item in gammaItems)
                                {
                                    items.Add(item);
                                }
                                
                                // Reassigning the same collection raises SelectedTable so the view
                                // rebinds to the refreshed slot.
                                SelectedTable = GammaSet[currentDataGroupIndex];
                            }
                            else
                            {
                                Console.WriteLine("错误的文件格式");
                            }
                        }
                    });
                }
                return loadFileCommand;
            }
        }

        private RelayCommand<KeyAndValue> selectGammaGroupCommand = null;
        public RelayCommand<KeyAndValue> SelectGammaGroupCommand
        {
            get
            {
                if (selectGammaGroupCommand == null)
                {
                    selectGammaGroupCommand = new RelayCommand<KeyAndValue>((KeyAndValue text) =>
                    {
                        // Key 1 selects slot 0. Any other key takes the last character of Value as
                        // the slot number, so a value ending in "3" selects GammaSet[3]. Only a
                        // final digit from 0 to 4 indexes the array; anything else makes int.Parse
                        // or the array access throw.
                        if (text.Key == 1)
                        {
                            currentDataGroupIndex = 0;
                        }
                        else
                        {
                            var index = int.Parse(text.Value.ToString().Last().ToString());
                            currentDataGroupIndex = index;
                        }
                        SelectedTable = GammaSet[currentDataGroupIndex];

                    });
                }
                return selectGammaGroupCommand;
            }
        }

        private RelayCommand saveToSlotCommand = null;
        public RelayCommand SaveFileCommand
        {
            get
            {
                if (saveToSlotCommand == null)
                {
                    saveToSlotCommand = new RelayCommand(() =>
                    {
                        // The current slot is copied into the helper before the dialog opens. The
                        // saved header therefore uses the GammaValue from the helper's last parsed
                        // file, or 0 if none has been parsed.
                        if (currentDataGroupIndex == -1) { return; }
                        var items = GammaSet[currentDataGroupIndex];
                        gammaTableHelper.SetItems(items);

                        SaveFileDialog fileDialog = new SaveFileDialog();
                        fileDialog.Filter = "伽马数据表(*.gamdat)|*.gamdat";

                        if (fileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            gammaTableHelper.SaveFile(fileDialog.FileName);
                        }
                    });
                }
                return saveToSlotCommand;
            }
        }

        private RelayCommand setOKCommand = null;
        public RelayCommand SetOKCommand
        {
            get
            {
                if (setOKCommand == null)
                {
                    setOKCommand = new RelayCommand(() =>
                    {
                        var modelFilePath = COMMONDATA_PATH + CUSTOMGAMMANAME;

                        // OK takes the Y values of the shown table in order and stores them in the
                        // static gammaTable, with their byte form in _gammaTable. It then writes
                        // them to CustomGamma.gamdat; only a failed write produces a message.
                        gammaTable = SelectedTable.Select(x => x.Y).ToArray();
                        _gammaTable = GetGammaTableValue(gammaTable);

                        if (!SaveGammaTable(modelFilePath, gammaTable))
                        {
                            NovaMessageBox.Show(ModeBase.GetLangStrEx("保存失败。", "CabinetStr_SaveFail"), NovaMessageBoxImage.Error);
                        }
                    });
                }
                return setOKCommand;
            }
        }

        /// <summary>
        /// Packs each int as four bytes, low byte first, so the output is four times as long; for
        /// example, 300 (0x12C) becomes 44,1,0,0. i advances three times in the body and once in
        /// the loop header, which keeps it at 4*j.
        /// </summary>
        public static byte[] GetGammaTableValue(int[] gammaArray)
        {
            byte[] gammaBuff = new byte[gammaArray.Length * 4];
            for (int i = 0, j = 0; j < gammaArray.Length; i++, j++)
            {
                gammaBuff[i] = (byte)gammaArray[j];
                i++;
                gammaBuff[i] = (byte)(gammaArray[j] >> 8);
                i++;
                gammaBuff[i] = (byte)(gammaArray[j] >> 16);
                i++;
                gammaBuff[i] = (byte)(gammaArray[j] >> 24);
            }
            return gammaBuff;
        }

        /// <summary>
        /// Reverses the packing four bytes at a time. A length not divisible by 4 returns null, and
        /// an empty array gives an empty result. BitConverter uses the machine's byte order, which
        /// matches GetGammaTableValue on little-endian hardware.
        /// </summary>
        public static int[] GetGammaTableIntValue(byte[] gammaArray)
        {
            if (gammaArray.Length % 4 != 0 && gammaArray.Length != 0) return null;
            int[] gammaBuff = new int[gammaArray.Length / 4];
            for (int i = 0; i < gammaArray.Length / 4; i++)
            {
                var byteArr = new byte[4];
                byteArr[0] = gammaArray[i * 4];
                byteArr[1] = gammaArray[i * 4 + 1];
                byteArr[2] = gammaArray[i * 4 + 2];
                byteArr[3] = gammaArray[i * 4 + 3];

                gammaBuff[i] = System.BitConverter.ToInt32(byteArr, 0);
            }
            return gammaBuff;
        }

        /// <summary>
        /// Writes the fixed header, then the values separated by commas with no trailing comma; for
        /// example, [0,12,40] gives 255*0#255#255#0#0,12,40. GammaTableUtils.Parse accepts this
        /// layout.
        /// </summary>
        public static bool SaveGammaTable(string fileName, int[] gammaTable)
        {
            // Any existing file is deleted first so that only the new table ends up in it.
            System.IO.File.Delete(fileName);

            System.Diagnostics.TextWriterTraceListener writeFile = new System.Diagnostics.TextWriterTraceListener(fileName, "GammaValueFile");
            writeFile.Flush();
            try
            {
                int[] gammaArr = gammaTable;

                writeFile.Write(_gammaValue + GAMMADIVIDE);
                writeFile.Write(_xStart + GAMMARANGEDIVIDE);
                writeFile.Write(_xEnd + GAMMARANGEDIVIDE);
                writeFile.Write(_yStart + GAMMARANGEDIVIDE);
                writeFile.Write(_yEnd + GAMMARANGEDIVIDE);

                // A null array writes the header alone. An empty array throws on the last-element
                // write, which the catch turns into false.
                if (gammaArr != null)
                {
                    for (int i = 0; i < gammaArr.Length - 1; i++)
                    {
                        writeFile.Write(gammaArr[i].ToString() + GAMMATABLEDIVIDE);
                    }
                    writeFile.Write(gammaArr[gammaArr.Length - 1].ToString());
                }

                writeFile.Flush();
                writeFile.Close();
            }
            catch (Exception)
            {
                // A write failure still closes the listener, and the false result makes
                // SetOKCommand show its save-failure message.
                writeFile.Flush();
                writeFile.Close();
                return false;
            }
            return true;
        }

        private RelayCommand setCancelCommand = null;
        public RelayCommand SetCancelCommand
        {
            get
            {
                if (setCancelCommand == null)
                {
                    // setCancelCommand is never assigned. Every read of this property therefore
                    // refreshes the static gammaTable from SelectedTable's Y values and returns
                    // null.
                    gammaTable = SelectedTable.Select(x => x.Y).ToArray();
                }
                return setCancelCommand;
            }
        }
    }
}
