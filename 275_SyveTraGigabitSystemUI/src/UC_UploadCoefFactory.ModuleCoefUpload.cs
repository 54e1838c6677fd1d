/*
 * Uploads module correction coefficients, read from module databases, to the LED control system
 * when the module-upload button is clicked. The click handler checks the selection and the
 * database path, then builds a map from module ID to database file with GetModuleIDInDB and its
 * helpers; these helpers also fill _allModuleIDList. It then loads coefficients by type:
 * multi-layer brightness through GetMultiLayerCorrectionCoefs, and common or low-luminance through
 * GetCoefs. The loaders report back through the shared flags _isFastUploadReadDBSuccess and
 * _isFastCoefNull, which the handler resets at the start and checks on the common and
 * low-luminance path. In fast mode the coefficients are split into one entry per module.
 * Multi-layer uploads send their gray-scale tables first, and CoefUpload then starts the composite
 * uploader and shows the progress form.
 */
using Nova.Lct.Framework.Common;
using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.UI.CoefUploadNew;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadImp;
using SyveTra.LctCommon;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CorrectionCoefAnalysis = SyveTra.Correction.CorrectionCoefAnalysis;
using Windows = Nova.Windows;
using ReplyPackageResult = SyveTra.CorrectionProtocol.ReplyPackageResult;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_UploadCoefFactory : SyveTra.GigabitSystem.UI.UC_CorrectionBase
    {
        /// <summary>
        /// Runs the upload in a fixed order: checks, ID map, coefficient load, optional per-module
        /// split, gray-scale send, upload. Each failed check shows a localized message and returns
        /// before the correction-mode switch is turned on, so only the gray-scale failure path has
        /// to switch it back off.
        /// </summary>
        private void crystalButton_ModuleCoefUpload_Click(object sender, EventArgs e)
        {
            // Both flags start in the failing state: the read-success flag becomes true only when
            // a loader finishes, and _isFastCoefNull is cleared only by GetCoefs or GetCoefFormDB.
            // The check after GetCoefs depends on these resets.
            _isFastCoefNull = true;
            _isFastUploadReadDBSuccess = false;
            //开始写入前,清零断点次数
            _resumeMulitCount = 0;

            //开始写入前，清空记录断点文件夹对象
            _failModuleRes.Clear();
            _successModuleRes.Clear();

            if (!_isreadModuleID)
            {
                ShowCustomMessageBox(this.ParentForm, Frm_CorrectionConfig.GetLanguageInfo("PleaseReadIDFirst"), "", MessageBoxButtons.OK, Windows.Forms.MessageBoxIconType.Hand);
                return;
            }
            List<ScanBoardSelectedAreaInfo> selectedAreaInfos = new List<ScanBoardSelectedAreaInfo>();
            bool bIsContinue;

            // Returns the selected areas per scan board; a false bIsContinue is handled like an
            // empty selection by the next check.
            if (!_uc_FlashInfoDisplay.GetAllSBSelectedAreaInfo(out selectedAreaInfos, out bIsContinue))
            {
                ShowCustomMessageBox(this.ParentForm, Frm_CorrectionConfig.GetLanguageInfo("GetSelectAreaFail"), "", MessageBoxButtons.OK, Windows.Forms.MessageBoxIconType.Hand);
                return;
            }
            if (selectedAreaInfos == null || selectedAreaInfos.Count == 0 || !bIsContinue)
            {

                ShowCustomMessageBox(this.ParentForm, Frm_CorrectionConfig.GetLanguageInfo("NoModuleCountSelect"), "", MessageBoxButtons.OK, Windows.Forms.MessageBoxIconType.Hand);
                return;
            }
            // The path box holds either one database file or, when checkBox_FloderModule is
            // checked, a folder of per-module .db files; GetModuleIDInDB reads both forms.
            if (textBox_DbModulePath.Text.Trim().Equals(""))
            {
                ShowCustomMessageBox(this.ParentForm, Frm_CorrectionConfig.GetLanguageInfo("PleaseSelectModuleDBPath"), "", MessageBoxButtons.OK, Windows.Forms.MessageBoxIconType.Hand);
                return;

            }
            SyncCoefUploadModeFromRadio(true);

            GetCorrectionCoefType(comboBox_CoefModuleType);

            // Both collections are cleared because SetModuleIDInfos appends to _allModuleIDList;
            // without this, a second click would keep the IDs from the previous database.
            _allModuleIDInfos.Clear();
            _allModuleIDList.Clear();

            // GetModuleIDInDB fills _allModuleIDList as a side effect, so the list is published to
            // CorrectionGlobal only after this call. An empty map or list means no database could
            // be opened or matched.
            CorrectionGlobal.AllModuleIDInfos = _allModuleIDInfos = GetModuleIDInDB(selectedAreaInfos); //模组ID
            CorrectionGlobal.AllModuleIDList = _allModuleIDList;
            if (CorrectionGlobal.AllModuleIDInfos == null || CorrectionGlobal.AllModuleIDInfos.Count == 0 || CorrectionGlobal.AllModuleIDList == null || CorrectionGlobal.AllModuleIDList.Count == 0)
            {
                ShowCustomMessageBox(this.ParentForm, Frm_CorrectionConfig.GetLanguageInfo("AnaysisALLDBPathFail"), "", MessageBoxButtons.OK, Windows.Forms.MessageBoxIconType.Hand);
                return;
            }

            // Multi-layer brightness keeps two coefficient sets (key 0 layer coefficients, key 1
            // common coefficients) plus a file header whose gray-scale tables are sent before the
            // upload.
            if (CorrectionGlobal.CorrectionCoefType == CoefType2.MultiLayerBrightCorrection)
            {
                var multiLayerCoefInfo = this.GetMultiLayerCorrectionCoefs(selectedAreaInfos, out bool isSuccess);

                if (!isSuccess)
                {
                    ShowCustomMessageBox(this.ParentForm, Frm_CorrectionConfig.GetLanguageInfo("GetDBFail"), "", MessageBoxButtons.OK, Windows.Forms.MessageBoxIconType.Hand);
                    return;
                }
                else
                {
                    _correctionCoefDic = multiLayerCoefInfo.Item2;
                    _multiLayerAreaCoefFileHeader = multiLayerCoefInfo.Item1;
                }
            }
            else
            {
                _correctionCoefDic = new Dictionary<byte, List<BaseCoef>>();
                // Other types go under key 0 only; GetCoefs returns an empty list for any type
                // except common and low-luminance correction.
                _correctionCoefDic.Add(0, this.GetCoefs(selectedAreaInfos));
                //快速上传   //控制系统生成系数
                if (!(_isFastUploadReadDBSuccess && !_isFastCoefNull))
                {
                    // Reached unless the loader both finished (_isFastUploadReadDBSuccess) and
                    // cleared _isFastCoefNull. For example, a common upload through
                    // GetCommonCorrectionCoefs in which no selected module ID is in
                    // _allModuleIDList reads nothing and leaves _isFastCoefNull true. Any type
                    // other than common or low-luminance sets it true in GetCoefs.
                    ShowCustomMessageBox(this.ParentForm, Frm_CorrectionConfig.GetLanguageInfo("GetDBFail"), "", MessageBoxButtons.OK, Windows.Forms.MessageBoxIconType.Hand);
                    return;
                }
            }

            if (radioButton_FastModuleUpload.Checked)
            {
                // Counts selected modules across all scan boards; for example, boards with 4 and 2
                // modules give 6.
                int moduleCount = 0;
                foreach (var item in selectedAreaInfos)
                {
                    moduleCount += item.ModuleInfoCoefs.Count;
                }

                // With a single database, the selection may not contain more modules than the
                // tables that database lists. In folder mode this test is not made, because there
                // _allModuleIDList holds only the tables of the matched files.
                if (!checkBox_FloderModule.Checked && moduleCount > _allModuleIDList.Count)
                {
                    ShowCustomMessageBox(this.ParentForm, Frm_CorrectionConfig.GetLanguageInfo("AnalysisDBCoefFail"), "", MessageBoxButtons.OK, Windows.Forms.MessageBoxIconType.Hand);
                    return;
                }

                // Reads _correctionCoefDic[0][0], so key 0 must hold at least one BaseCoef.
                // GetCoefs adds one only in Normal operation mode.
                this.ConversionDIVModuleCoef();
            }

            // Keyed by one LedScreenInfo wrapping the current display, so this upload always
            // covers exactly one screen.
            _upLoadScanBdInfoDic = new Dictionary<LedScreenInfo, List<ScanBoardSelectedAreaInfo>>() { { new LedScreenInfo { lEDDisplayInfo = _ledDisplayInfo }, selectedAreaInfos } };
            // The correction-mode switch is on for the upload. It is turned off again on the
            // gray-scale failure path and after CoefUpload returns.
            SetCorrectionModeSwitch(true);


            if (CorrectionGlobal.CorrectionCoefType == CoefType2.MultiLayerBrightCorrection)
            {
                // The gray-scale and interval tables from the database header are sent before the
                // layer coefficients; a failure here stops the upload.
                var isOK = this.MulitGrayScaleInfoDeal(this._multiLayerAreaCoefFileHeader.GrayScaleList, this._multiLayerAreaCoefFileHeader.GrayIntervalList);

                if (!isOK)
                {
                    SetCorrectionModeSwitch(false);
                    return;
                }
            }

            // The factory-upload flag in CorrectionGlobal is raised only for the duration of the
            // CoefUpload call.
            CorrectionGlobal.IsModuleCoefFactoryUpload = true;
            this.CoefUpload(_correctionCoefDic, new CoefUploadPercentChangedEventHandler(this._coefUpload_CoefUploadPercentChanged),
                new ResumeChangedForModuleEventHandler(this.ResumeChanged), this.CoefUploadResultHandle, this._multiLayerAreaCoefFileHeader.GrayScaleList);
            CorrectionGlobal.IsModuleCoefFactoryUpload = false;
            SetCorrectionModeSwitch(false);
        }

        /// <summary>
        /// 多图层灰阶信息处理
        /// </summary>
        /// <param name="grayScaleList"></param>
        /// <param name="grayIntervalList"></param>
        /// <returns></returns>
        private bool MulitGrayScaleInfoDeal(uint[] grayScaleList, byte[] grayIntervalList)
        {
            // Sends the gray-scale tables while the progress form is shown; the reply callback
            // closes the form. A non-Success reply shows a warning with the result name appended.
            var result = this.SendGrayScaleByMulit(grayScaleList, grayIntervalList, new Action(() => this.CloseProcessForm()));

            if (result != ReplyPackageResult.Success)
            {
                ShowCustomMessageBox(this.ParentForm, Frm_CorrectionConfig.GetLanguageInfo("UploadGrayDcaleGrayscaleError") + result.ToString(), string.Empty, MessageBoxButtons.OK, Windows.Forms.MessageBoxIconType.Warning);

                return false;
            }
            return true;
        }

        private ReplyPackageResult SendGrayScaleByMulit(uint[] grayScaleList, byte[] grayIntervalList, Action closeFrom)
        {
            // Stays Failed unless the reply callback has run by the time ShowProcessForm returns.
            ReplyPackageResult resu = ReplyPackageResult.Failed;
            // Sends the UploadGaryInfo command for the current display, physical screen and port,
            // with the two tables as arguments. The callback stores the reply result and closes
            // the progress form.
            CorrectionGlobal.CommonSend(this._serverProxy, CorrectionGlobal.ScreenOperationMode, new List<Common.ILEDDisplayInfo>() { this._ledDisplayInfo }, new List<Common.PhysicalDisplayInfo>() { PhysicalScreenInfo }, 0, this._selectedPortName,
                CorrectionGlobal.UploadGaryInfo, new object[] { grayScaleList, grayIntervalList }, result =>
                {
                    resu = result.ReplyPackageResult;
                    closeFrom();
                },
                Frm_CorrectionConfig.GetLanguageInfo("UploadGrayDcaleGrayscale"));
            // Shown after CommonSend is issued; the callback's closeFrom is what closes it.
            ShowProcessForm(Frm_CorrectionConfig.GetLanguageInfo("UploadGrayDcaleGrayscalePleaseWait"), true);
            return resu;
        }
        /// <summary>
        /// Rewrites _correctionCoefDic so that key 0 holds one BaseCoef whose Coefs list has one
        /// SelectedAreaCoefs per module instead of one per scan board. Each new entry takes the
        /// module's SelectedModuleInScanBd, the board's screen origin, the module's coefficient
        /// array and the board's empty-coefficient points. For example, two boards with 3 and 2
        /// modules become 5 entries. Only the first BaseCoef under key 0 is carried over.
        /// </summary>
        private void ConversionDIVModuleCoef()
        {
            var dicSource = _correctionCoefDic[0][0];
            var dicDes = new Dictionary<byte, List<BaseCoef>>();
            // The new container copies the type, screen and area of the source but starts with an
            // empty Coefs list.
            var baseCoef = new BaseCoef(dicSource._coefType)
            {
                LedScreenInfo = dicSource.LedScreenInfo,
                StartX = dicSource.StartX,
                StartY = dicSource.StartY,
                Width = dicSource.Width,
                Height = dicSource.Height,
                Coefs = new List<SelectedAreaCoefs>()
            };

            foreach (var coef in dicSource.Coefs)
            {
                foreach (var module in coef.ModuleInfoCoefs)
                {
                    // The position is the X,Y of the board's SelectedRectInScreen, so all modules
                    // of one board share that origin.
                    var PerCoef = new SelectedAreaCoefs(coef.ScanBdInfo, module.SelectedModuleInScanBd, new Point(coef.SelectedRectInScreen.X, coef.SelectedRectInScreen.Y), module.SelectedModuleCoefs, coef.EmptyCoefsPoint);
                    baseCoef.Coefs.Add(PerCoef);
                }
            }

            dicDes.Add(0, new List<BaseCoef>() { baseCoef });
            this._correctionCoefDic = dicDes;
        }

        /// <summary>
        /// 获取多图层亮度系数
        /// </summary>
        /// <param name="moduleSelectArea"></param>
        /// <param name="isSuccess"></param>
        /// <returns></returns>
        private Tuple<MultiLayerAreaCoefFileHeader, Dictionary<byte, List<BaseCoef>>> GetMultiLayerCorrectionCoefs(
             List<ScanBoardSelectedAreaInfo> moduleSelectArea, out bool isSuccess)
        {
            // The Lazy values ensure that even the failure return carries an empty, non-null
            // dictionary.
            var retDic = new Lazy<Dictionary<byte, List<BaseCoef>>>();
            isSuccess = true;
            MultiLayerAreaCoefFileHeader fileHeader = default(MultiLayerAreaCoefFileHeader);

            var listLevel1 = new Lazy<List<BaseCoef>>();
            var listLevel2 = new Lazy<List<BaseCoef>>();

            var commonCorrectionCoef = new CommonCorrectionCoef();
            MultiLayerBrightCorrectionCoef multiLayerCorrectionCoef = new MultiLayerBrightCorrectionCoef();

            // Fills the header and both coefficient objects by reference; a non-zero result means
            // the database could not be found, opened or read.
            var result = GetMultiLayerCorrectionCoefsFromFileNew(ref fileHeader, ref multiLayerCorrectionCoef, ref commonCorrectionCoef, moduleSelectArea, new LedScreenInfo() { lEDDisplayInfo = _ledDisplayInfo, screen = new OneScreenInfoOfSupperDisplay { CommPortName = _selectedPortName } });

            // On failure isSuccess is false and the dictionary is empty; the caller checks only
            // isSuccess.
            if (result != 0)
            {
                isSuccess = false;
                return new Tuple<MultiLayerAreaCoefFileHeader, Dictionary<byte, List<BaseCoef>>>(fileHeader, retDic.Value);

            }

            if (multiLayerCorrectionCoef != null)
                listLevel1.Value.Add(multiLayerCorrectionCoef);
            if (commonCorrectionCoef != null)
                listLevel2.Value.Add(commonCorrectionCoef);

            // CoefUpload takes the coefficient type from coefDic[0][0], so the multi-layer
            // coefficients must sit under key 0 and the common ones under key 1.
            retDic.Value.Add(0, listLevel1.Value);
            retDic.Value.Add(1, listLevel2.Value);

            return new Tuple<MultiLayerAreaCoefFileHeader, Dictionary<byte, List<BaseCoef>>>(fileHeader, retDic.Value);
        }

        /// <summary>
        /// Configures and starts the shared CompositeCoefUpload with the coefficient map, the
        /// progress and resume handlers and the result callback. It then shows a progress form that
        /// can cancel through CancelCoefUpload.
        /// </summary>
        private void CoefUpload(Dictionary<byte, List<BaseCoef>> coefDic, CoefUploadPercentChangedEventHandler coefUploadPercentChanged,
            ResumeChangedForModuleEventHandler resumeChangedForModuleEventHandler, Action<ResultData> coefUploadResultHandle, uint[] grayScaleList)
        {
            if (CorrectionGlobal.CorrectionCoefType == CoefType2.MultiLayerBrightCorrection)
            {
                // For multi-layer uploads, the implementation chosen for the type of coefDic[0][0]
                // is given the layer count derived from the gray-scale list before the upload
                // starts.
                MultiLayerBrightCorrectionSingleCoefUploadImp imp = SingleCoefUploadImpFactory.GetImplement(
                    coefDic[0][0].GetCoefType(), CustomType.NotCustom) as MultiLayerBrightCorrectionSingleCoefUploadImp;
                imp.MultiLayerCorrectionLayerCount = CorrectionGlobal.GetMultiLayerCorrectionLayerCount(grayScaleList);
            }

            // _coefUpload is created on first use and reused by later uploads.
            if (_coefUpload == null)
            {
                _coefUpload = new CoefUploadNew.CompositeCoefUpload();
            }

            _coefUpload.UploadMode = CorrectionGlobal.CoefUploadMode;
            _coefUpload.CoefUploadPercentChanged += coefUploadPercentChanged;
            _coefUpload.ResumeChangedForModule += resumeChangedForModuleEventHandler;
            _coefUpload.ServerProxy = _serverProxy;
            _coefUpload.InitCoef(coefDic);

            _coefUpload.SetUploadResultMethod(coefUploadResultHandle);

            // Start is called only after the mode, proxy, coefficients and result callback are all
            // set.
            _coefUpload.Start();

            ShowProcessForm(Frm_CorrectionConfig.GetLanguageInfo("UploadNow") + CorrectionGlobal.GetTipTag() + Frm_CorrectionConfig.GetLanguageInfo("CoefPleaseWait"), true, this.CancelCoefUpload);
        }

        /// <summary>
        /// Builds the map from module ID to database file path for the selection, and appends every
        /// found ID to _allModuleIDList through SetModuleIDInfos. With the folder option, each
        /// selected module is looked up as its own .db file; otherwise every table in the single
        /// database maps to that one file. Errors are logged and the map built so far is returned.
        /// </summary>
        private Dictionary<string, string> GetModuleIDInDB(List<ScanBoardSelectedAreaInfo> selectArea)
        {
            Dictionary<string, string> ModuleIDInfos = new Dictionary<string, string>();//模组ID
            if (selectArea == null || selectArea.Count == 0)
            {
                return ModuleIDInfos;
            }
            if (checkBox_FloderModule.Checked)
            {
                CorrectionGlobal.IsSelectFloder = true;
                //加载多个数据库
                string path = textBox_DbModulePath.Text.Trim();
                List<string> moduleFiles;
                try
                {
                    // Every file in the folder is listed; GetFloaderModuleID keeps only names
                    // ending in .db.
                    moduleFiles = Directory.GetFiles(path).ToList();
                }
                catch (Exception err)
                {
                    SystemLogCtrl.Error(err.Message);
                    return ModuleIDInfos;
                }
                for (int i = 0; i < selectArea.Count; i++)
                {
                    ScanBoardSelectedAreaInfo module = selectArea[i];
                    // Scan boards with no selected modules add nothing.
                    if (module.ModuleInfoCoefs.Count <= 0)
                    {
                        continue;
                    }
                    // A failed lookup stops the loop; the map keeps the entries from the boards
                    // already processed.
                    if (!GetFloaderModuleID(module, moduleFiles, ref ModuleIDInfos))
                    {
                        return ModuleIDInfos;
                    }
                }
            }
            else
            {
                CorrectionGlobal.IsSelectFloder = false;
                string filePath = textBox_DbModulePath.Text.Trim();
                CorrectionCoefAnalysis.CoefAnalysis coefAnalysis = new CorrectionCoefAnalysis.CoefAnalysis();
                try
                {
                    //(1)打开数据库
                    if (!coefAnalysis.OpenDataBase(filePath))
                    {
                        return ModuleIDInfos;
                    }
                    //(2) 选择数据库中所有的模组表名
                    List<string> moduleIDList;
                    // Every table name listed by GetScreenList is taken as a module ID.
                    coefAnalysis.GetScreenList(out moduleIDList);
                    //（3）关闭数据库
                    coefAnalysis.CloseDataBase();

                    if (moduleIDList != null && moduleIDList.Count > 0)
                    {
                        ModuleIDInfos = SetModuleIDInfos(moduleIDList, filePath);
                    }
                }
                catch (Exception err)
                {
                    SystemLogCtrl.Error(err.Message);
                    coefAnalysis.CloseDataBase();
                    return ModuleIDInfos;
                }
            }
            return ModuleIDInfos;
        }
        /// <summary>
        /// Returns module IDs without touching _allModuleIDList. In folder mode they are the file
        /// names with ".db" removed, so M001.db gives M001; otherwise they are the table names of
        /// the single database. Null stands for an empty path, an empty folder, or a database that
        /// could not be opened or read.
        /// </summary>
        private List<string> GetModuleIDInDB()
        {
            string path = textBox_DbModulePath.Text.Trim();
            if (string.IsNullOrEmpty(path))
            {
                return null;
            }
            if (checkBox_FloderModule.Checked)
            {
                //加载多个数据库
                List<string> moduleFiles = Directory.GetFiles(path).ToList();
                if (moduleFiles.Count == 0)
                {
                    return null;
                }
                List<string> moduleIDs = new List<string>();
                foreach (var file in moduleFiles)
                {
                    moduleIDs.Add(Path.GetFileName(file).Replace(".db", ""));
                }
                return moduleIDs;
            }
            else
            {
                string filePath = path;
                CorrectionCoefAnalysis.CoefAnalysis coefAnalysis = new CorrectionCoefAnalysis.CoefAnalysis();
                try
                {
                    //(1)打开数据库
                    if (!coefAnalysis.OpenDataBase(filePath))
                    {
                        return null;
                    }
                    //(2) 选择数据库中所有的模组表名
                    List<string> moduleIDList;
                    coefAnalysis.GetScreenList(out moduleIDList);
                    //（3）关闭数据库
                    coefAnalysis.CloseDataBase();

                    return moduleIDList;
                }
                catch (Exception err)
                {
                    SystemLogCtrl.Error(err.Message);
                    coefAnalysis.CloseDataBase();
                    return null;
                }
            }
        }
        /// <summary>
        /// Adds ID-to-path entries for each module of one scan board whose ID names a .db file in
        /// the list. The file name without extension must equal the module ID case-sensitively,
        /// while the .db ending may be in any case, so A12 matches A12.DB but not a12.db. Modules
        /// with no file, an unopenable file or no tables are skipped. An exception, including Add
        /// meeting an ID already in the map, is logged and returns false.
        /// </summary>
        private bool GetFloaderModuleID(ScanBoardSelectedAreaInfo scan, List<string> path, ref Dictionary<string, string> moduleIDInfos)
        {
            if (moduleIDInfos == null)
            {
                moduleIDInfos = new Dictionary<string, string>();
            }
            foreach (var module in scan.ModuleInfoCoefs)
            {
                var index = path.FindIndex(a => Path.GetFileNameWithoutExtension(a).Equals(module.ModuleId) && a.ToLower().EndsWith(".db"));
                if (index == -1)
                {
                    continue;
                }
                CorrectionCoefAnalysis.CoefAnalysis coefAnalysis = new CorrectionCoefAnalysis.CoefAnalysis();
                try
                {
                    //(1)打开数据库
                    if (!coefAnalysis.OpenDataBase(path[index]))
                    {
                        continue;
                    }
                    //(2) 选择数据库中所有的模组表名
                    List<string> moduleIDList;
                    coefAnalysis.GetScreenList(out moduleIDList);
                    //（3）关闭数据库
                    coefAnalysis.CloseDataBase();

                    if (moduleIDList == null || moduleIDList.Count == 0)
                    {
                        continue;
                    }
                    // All tables in the matched file are mapped to it, not only the module ID used
                    // to find it.
                    var moduleInfo = SetModuleIDInfos(moduleIDList, path[index]);

                    foreach (var info in moduleInfo)
                    {
                        // Add throws on an ID already present, for example one listed by two
                        // files; the catch below turns that into false.
                        moduleIDInfos.Add(info.Key, info.Value);
                    }
                }
                catch (Exception err)
                {
                    SystemLogCtrl.Error(err.Message);
                    coefAnalysis.CloseDataBase();
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Maps each ID in the list to filePath, keeping the first of any repeated IDs, and appends
        /// the whole list, repeats included, to _allModuleIDList. Null or empty input gives an
        /// empty map and leaves the list unchanged.
        /// </summary>
        private Dictionary<string, string> SetModuleIDInfos(List<string> moduleIDList, string filePath)
        {
            Dictionary<string, string> ModuleIDInfos = new Dictionary<string, string>();
            if (moduleIDList != null && moduleIDList.Count > 0)
            {
                foreach (var item in moduleIDList)
                {
                    if (!ModuleIDInfos.ContainsKey(item))
                    {
                        ModuleIDInfos.Add(item, filePath);
                    }
                }
                _allModuleIDList.AddRange(moduleIDList);
            }
            return ModuleIDInfos;
        }

        /// <summary>
        /// 获取多图层校正信息
        /// </summary>
        /// <returns>0:成功 -1:失败</returns>
        public int GetMultiLayerCorrectionCoefsFromFileNew(ref MultiLayerAreaCoefFileHeader multiLayerAreaCoefFileHeader,
            ref MultiLayerBrightCorrectionCoef multiLayerBrightCoef,
            ref CommonCorrectionCoef commonCorrectionCoef,
            List<ScanBoardSelectedAreaInfo> selectScanbdAreaInfos, LedScreenInfo ledScreenInfo = null)
        {
            // -1 is the default result. An empty selection throws on element 0 inside the try, is
            // caught, and also gives -1.
            int funcRes = -1;
            var coefAnalysis = new CorrectionCoefAnalysis.CoefAnalysis();
            try
            {
                // The start is the first scan board's screen position plus its first selected
                // rectangle: a board at (128, 64) with a rectangle at (16, 0) gives (144, 64).
                commonCorrectionCoef.StartX = multiLayerBrightCoef.StartX = selectScanbdAreaInfos[0].SelectedSbPosInScreen.X + selectScanbdAreaInfos[0].SelectedRectInSB[0].X;
                commonCorrectionCoef.StartY = multiLayerBrightCoef.StartY = selectScanbdAreaInfos[0].SelectedSbPosInScreen.Y + selectScanbdAreaInfos[0].SelectedRectInSB[0].Y;
                var area = CorrectionGlobal.GetSelectAreaWidthAndHeight(selectScanbdAreaInfos);
                commonCorrectionCoef.Width = multiLayerBrightCoef.Width = area.Item1;
                commonCorrectionCoef.Height = multiLayerBrightCoef.Height = area.Item2;
                commonCorrectionCoef.Coefs = new List<SelectedAreaCoefs>();
                multiLayerBrightCoef.Coefs = new List<SelectedAreaCoefs>();
                List<string> moduleIDs = new List<string>();
                foreach (var area1 in selectScanbdAreaInfos)
                {
                    foreach (var item in area1.ModuleInfoCoefs)
                    {
                        moduleIDs.Add(item.ModuleId);
                    }
                }
                string path = string.Empty;
                string moduleId1 = string.Empty;
                // The gray-scale layers come from the first selected module ID found in
                // _allModuleIDInfos; the databases of the other modules are not opened here.
                foreach (var item in moduleIDs)
                {
                    if (_allModuleIDInfos.ContainsKey(item))
                    {
                        moduleId1 = item;
                        path = _allModuleIDInfos[item];
                        break;
                    }
                }
                if (string.IsNullOrEmpty(path))
                {
                    SystemLogCtrl.Error("灯板系数上传未找到数据库文件！");
                    return funcRes;
                }
                //(1)打开数据库
                if (!coefAnalysis.OpenDataBase(path))
                {
                    return funcRes;
                }
                int[] grayScaleList;
                byte[] grayIntervalList;
                int[] coefCount;
                byte[] grayMapCount;
                int height;
                // Only the gray-scale and interval tables go into the header below.
                coefAnalysis.GetLayerInterval(moduleId1, out grayScaleList, out grayIntervalList, out coefCount, out grayMapCount, out height);
                coefAnalysis.CloseDataBase();

                // GrayScaleList is converted element by element from int to uint with
                // CommonHelper.IntSwitchToUint.
                multiLayerAreaCoefFileHeader = new MultiLayerAreaCoefFileHeader()
                {
                    GrayScaleList = Array.ConvertAll(grayScaleList, CommonHelper.IntSwitchToUint),
                    GrayIntervalList = grayIntervalList,
                };
                for (int i = 0; i < selectScanbdAreaInfos.Count; i++)
                {
                    ScanBoardSelectedAreaInfo scanBoardSelectedArea = selectScanbdAreaInfos[i];
                    // Boards without modules are left out. Each kept board gets separate
                    // SelectedAreaCoefs objects in the two coefficients, both pointing at the same
                    // ModuleInfoCoefs list; no coefficient arrays are filled here.
                    if (selectScanbdAreaInfos[i].ModuleInfoCoefs.Count > 0)
                    {
                        var tmpCoefs = new SelectedAreaCoefs(scanBoardSelectedArea.ScanBoardInfo, scanBoardSelectedArea.SelectedRectInSB[0], scanBoardSelectedArea.SelectedSbPosInScreen, null, null);

                        tmpCoefs.ModuleInfoCoefs = selectScanbdAreaInfos[i].ModuleInfoCoefs;
                        multiLayerBrightCoef.Coefs.Add(tmpCoefs);

                        var tmpCoefs2 = new SelectedAreaCoefs(scanBoardSelectedArea.ScanBoardInfo, scanBoardSelectedArea.SelectedRectInSB[0], scanBoardSelectedArea.SelectedSbPosInScreen, null, null);

                        tmpCoefs2.ModuleInfoCoefs = selectScanbdAreaInfos[i].ModuleInfoCoefs;
                        commonCorrectionCoef.Coefs.Add(tmpCoefs2);
                    }
                }
                // Both coefficients share the caller's LedScreenInfo, which carries the display
                // and the port name.
                commonCorrectionCoef.LedScreenInfo = multiLayerBrightCoef.LedScreenInfo = ledScreenInfo;
                return 0;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("灯板系数上传异常：" + ex.Message);
                coefAnalysis.CloseDataBase();
                return funcRes;
            }
        }

        /// <summary>
        /// Picks the loader by coefficient type and calls it only in Normal mode, so the list holds
        /// at most one BaseCoef. The low-luminance loader reads no coefficients, so _isFastCoefNull
        /// is cleared here for it. Any other type sets the flag true and returns an empty list.
        /// </summary>
        private List<BaseCoef> GetCoefs(List<ScanBoardSelectedAreaInfo> upLoadScanBdInfo)
        {
            Lazy<List<BaseCoef>> baseCoef = new Lazy<List<BaseCoef>>();
            Func<List<ScanBoardSelectedAreaInfo>, LedScreenInfo, BaseCoef> Get = null;
            if (CorrectionGlobal.CorrectionCoefType == CoefType2.CommonCorrection)
            {
                Get = this.GetCommonCorrectionCoefsFromFile;
            }
            else if (CorrectionGlobal.CorrectionCoefType == CoefType2.LowLumCorrection)
            {
                Get = this.GetLowLumCorrectionCoefsFromFile;
                _isFastCoefNull = false;
            }
            else
            {
                _isFastCoefNull = true;
                return baseCoef.Value;
            }
            // Outside the mode the correction window sets (Normal) the list stays empty.
            if (CorrectionGlobal.ScreenOperationMode == CorrectionProtocol.ScreenOperationMode.Normal)
            {
                // The LedScreenInfo passed on carries the current display and the selected port
                // name.
                baseCoef.Value.Add(Get(upLoadScanBdInfo, new LedScreenInfo { lEDDisplayInfo = _ledDisplayInfo, screen = new OneScreenInfoOfSupperDisplay { CommPortName = _selectedPortName } }));
            }
            return baseCoef.Value;
        }
        /// <summary>
        /// 获取级联屏模组校正系数  用于上传控制系统生成校正系数
        /// </summary>
        /// <returns></returns>
        public BaseCoef GetCommonCorrectionCoefsFromFile(List<ScanBoardSelectedAreaInfo> selectScanbdAreaInfos, LedScreenInfo ledScreenInfo)
        {
            // Serial-port uploads use GetCommonCorrectionCoefsFromFileNew; other modes read each
            // module's coefficients from its database through GetCommonCorrectionCoefs.
            if (CorrectionGlobal.CoefUploadMode == UploadMode.SerialPort)
            {
                return GetCommonCorrectionCoefsFromFileNew(selectScanbdAreaInfos, ledScreenInfo);
            }
            else
            {
                return GetCommonCorrectionCoefs(selectScanbdAreaInfos, ledScreenInfo);
            }

        }
        /// <summary>
        /// 获取级联屏模组低亮校正系数 用于上传控制系统生成校正系数
        /// </summary>
        /// <param name="selectScanbdAreaInfo">模组信息</param>
        /// <returns></returns>
        public BaseCoef GetLowLumCorrectionCoefsFromFile(List<ScanBoardSelectedAreaInfo> selectScanbdAreaInfo, LedScreenInfo ledScreenInfo = null)
        {
            return GetLowLumCorrectionCoefsFromFileNew(selectScanbdAreaInfo, ledScreenInfo);
        }

        /// <summary>
        /// 获取低亮系数
        /// </summary>
        /// <param name="selectScanbdAreaInfos"></param>
        /// <param name="ledScreenInfo"></param>
        /// <returns></returns>
        private LowLumCorrectionCoef GetLowLumCorrectionCoefsFromFileNew(List<ScanBoardSelectedAreaInfo> selectScanbdAreaInfos, LedScreenInfo ledScreenInfo)
        {
            // Builds the low-luminance container from the selection alone, with one entry per scan
            // board, including boards with no modules, and always reports a successful read. It
            // needs a non-empty selection, because the start point is taken from element 0.
            LowLumCorrectionCoef coef = new LowLumCorrectionCoef();
            coef.StartX = selectScanbdAreaInfos[0].SelectedSbPosInScreen.X + selectScanbdAreaInfos[0].SelectedRectInSB[0].X;
            coef.StartY = selectScanbdAreaInfos[0].SelectedSbPosInScreen.Y + selectScanbdAreaInfos[0].SelectedRectInSB[0].Y;
            var area = CorrectionGlobal.GetSelectAreaWidthAndHeight(selectScanbdAreaInfos);
            coef.Width = area.Item1;
            coef.Height = area.Item2;
            coef.Coefs = new List<SelectedAreaCoefs>();
            for (int i = 0; i < selectScanbdAreaInfos.Count; i++)
            {
                var tmpCoefs = new SelectedAreaCoefs(selectScanbdAreaInfos[i].ScanBoardInfo, selectScanbdAreaInfos[i].SelectedRectInSB[0], selectScanbdAreaInfos[i].SelectedSbPosInScreen, null, null); ;
                tmpCoefs.ModuleInfoCoefs = selectScanbdAreaInfos[i].ModuleInfoCoefs;

                coef.Coefs.Add(tmpCoefs);
            }
            coef.LedScreenInfo = ledScreenInfo;
            _isFastUploadReadDBSuccess = true;
            return coef;
        }


        /// <summary>
        /// 获取模组CommonCorrectionCoefs（从模组ID数据库中）
        /// </summary>
        /// <param name="selectScanbdAreaInfos">模组信息</param>
        /// <param name="ledScreenInfo"></param>
        /// <returns></returns>
        private CommonCorrectionCoef GetCommonCorrectionCoefs(List<ScanBoardSelectedAreaInfo> selectScanbdAreaInfos, LedScreenInfo ledScreenInfo)
        {
            // Reads coefficients module by module; the start point and size follow the same rule
            // as the multi-layer path.
            CommonCorrectionCoef commonCorrectionCoef = new CommonCorrectionCoef();
            commonCorrectionCoef.StartX = selectScanbdAreaInfos[0].SelectedSbPosInScreen.X + selectScanbdAreaInfos[0].SelectedRectInSB[0].X;
            commonCorrectionCoef.StartY = selectScanbdAreaInfos[0].SelectedSbPosInScreen.Y + selectScanbdAreaInfos[0].SelectedRectInSB[0].Y;
            var area = CorrectionGlobal.GetSelectAreaWidthAndHeight(selectScanbdAreaInfos);
            commonCorrectionCoef.Width = area.Item1;
            commonCorrectionCoef.Height = area.Item2;
            commonCorrectionCoef.Coefs = new List<SelectedAreaCoefs>();
            for (int i = 0; i < selectScanbdAreaInfos.Count; i++)
            {
                ScanBoardSelectedAreaInfo scanBoardSelectedArea = selectScanbdAreaInfos[i];

                List<Point> emptyCoefsPoint = null;

                SelectedAreaCoefs tmpCoefs = new SelectedAreaCoefs(scanBoardSelectedArea.ScanBoardInfo, scanBoardSelectedArea.SelectedRectInSB[0], scanBoardSelectedArea.SelectedSbPosInScreen, null, emptyCoefsPoint);
                tmpCoefs.ModuleInfoCoefs = new List<ModuleInfoCoef>();
                for (int j = 0; j < scanBoardSelectedArea.ModuleInfoCoefs.Count; j++)
                {
                    // A module whose ID is not in _allModuleIDList is skipped without failing the
                    // read. If all modules are skipped, _isFastCoefNull stays true.
                    int moduleIndex = _allModuleIDList.FindIndex(a => a == scanBoardSelectedArea.ModuleInfoCoefs[j].ModuleId);
                    if (moduleIndex == -1)
                    {
                        continue;
                    }
                    // A read failure returns at once with only the earlier boards added.
                    // GetCoefFormDB has already cleared _isFastUploadReadDBSuccess, so the click
                    // handler rejects this result.
                    if (!GetCoefFormDB(moduleIndex, j, scanBoardSelectedArea, ref tmpCoefs))
                    {
                        //读取数据库系数失败
                        return commonCorrectionCoef;
                    }
                }
                commonCorrectionCoef.Coefs.Add(tmpCoefs);
            }
            commonCorrectionCoef.LedScreenInfo = ledScreenInfo;
            // Reached only when no read failed.
            _isFastUploadReadDBSuccess = true;
            return commonCorrectionCoef;
        }

        /// <summary>
        /// Looks up the database path for _allModuleIDList[index] and reads that module's common
        /// coefficient array. It stores the array on ModuleInfoCoefs[moduleCurr] of the selection
        /// itself, then adds that module to selectedAreaCoefs. A missing path, an open failure, an
        /// exception or null coefficients each clear _isFastUploadReadDBSuccess and return false; a
        /// success clears _isFastCoefNull.
        /// </summary>
        private bool GetCoefFormDB(int index, int moduleCurr, ScanBoardSelectedAreaInfo scanBoardSelectedArea, ref SelectedAreaCoefs selectedAreaCoefs)
        {
            string filePath; //所有模组ID及模组所在文件路径信息   
            if (_allModuleIDInfos.TryGetValue(_allModuleIDList[index], out filePath))//模组ID                        
            {
                ushort[] coefs = null;
                CorrectionCoefAnalysis.CoefAnalysis coefAnalysis = new CorrectionCoefAnalysis.CoefAnalysis();
                try
                {
                    //(1)打开数据库
                    if (!coefAnalysis.OpenDataBase(filePath))
                    {
                        _isFastUploadReadDBSuccess = false;
                        return false;
                    }
                    //(2) 查找系数
                    coefAnalysis.GetCoefsByCommonAll(_allModuleIDList[index], out coefs);
                    //（3）关闭数据库
                    coefAnalysis.CloseDataBase();
                }
                catch (Exception err)
                {
                    SystemLogCtrl.Error(err.Message);
                    coefAnalysis.CloseDataBase();
                    _isFastUploadReadDBSuccess = false;
                    return false;
                }

                if (coefs != null)
                {
                    // This writes into the caller's selection, so the original selection and the
                    // entry added below refer to the same module object and array.
                    scanBoardSelectedArea.ModuleInfoCoefs[moduleCurr].SelectedModuleCoefs = coefs;
                    selectedAreaCoefs.ModuleInfoCoefs.Add(scanBoardSelectedArea.ModuleInfoCoefs[moduleCurr]);
                    _isFastCoefNull = false;
                }
                else
                {
                    _isFastUploadReadDBSuccess = false;
                    return false;
                }
            }
            else
            {
                _isFastUploadReadDBSuccess = false;
                return false;
            }
            return true;
        }
    }
}
