/*
 * Loads chip packages from the internal resource folder and registers their parts with the
 * application. A package is either a directory of files or a .bin file that ChipPackagesSupports
 * turns into a zip buffer. Both paths build a ChipModel, attach its RAM table, gray-scale formula,
 * private formulas and operators, pass the UI configuration to DataContainer, and register the
 * model through DataContainer.UpdateChipModel. InternalResDir must be set first, because its
 * setter derives the chippackages folder that LoadChipPackages scans. Most errors are reported
 * through MessageCenter and Boolean results rather than thrown.
 */
using RalsaTia.Common;
using RalsaTia.Data;
using RalsaTia.Shell;
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using Ionic.Zip;

namespace RalsaTia.Core
{
    class InternalResource : SingletonInternal<InternalResource>
    {
        public bool Enabled { get; internal set; } = false;
        private string m_InternalResDir;
        public string InternalResDir
        {
            get => m_InternalResDir;
            // Setting the directory also sets chipPackagesFolder to its "chippackages" subfolder,
            // joined with a backslash, and passes both paths to
            // FileUtils.CheckDirIsExistedAndCreate.
            set
            {
                m_InternalResDir = value;
                chipPackagesFolder = m_InternalResDir + "\\chippackages";
                FileUtils.CheckDirIsExistedAndCreate(m_InternalResDir, chipPackagesFolder);
            }
        }
        private string chipPackagesFolder;

        /// <summary>
        /// Returns false only when no resource directory has been set; problems with individual
        /// packages are reported as messages and the method still returns true.
        /// </summary>
        public bool LoadInternalResource()
        {
            if(string.IsNullOrEmpty(InternalResDir))
                return false;

            // Only the uncompressed mode is scanned, and it covers both package directories and
            // .bin files.
            if (!LoadChipPackages(false))
            {
                MessageCenter.PushMessageByType("读取芯片工程异常", EMessageClass.Error);
            }

            return true;
        }

        /// <summary>
        /// header starts as a placeholder so callers get a value even on failure. The chip model is
        /// registered with DataContainer before the RAM table is read, so a RAM table failure
        /// returns false with the model already registered. Gray-scale and UI failures are only
        /// reported, and the method then still returns true.
        /// </summary>
        public bool ImportChipPackageFromDir(string chipPackageFolder,out ChipHeader header)
        {
            header = new ChipHeader("Unknown Chip", 597, "", "", "");
            if (!GetChipModelFromPackageDir(chipPackageFolder, out var chipModel))
                return false;
            header = chipModel.Header;
            MessageCenter.PushMessageByType("添加芯片模型成功：" + header.Name, EMessageClass.Information);
            DataContainer.UpdateChipModel(chipModel);


            if (!GetChipRamTableFromPackageDir(chipPackageFolder, out var ramTable))
            {
                MessageCenter.PushMessageByType("读取ram表失败 芯片名：" + chipModel.Header.Name, EMessageClass.Error);
                return false;
            }
            chipModel.SetRamTable(ramTable);
            MessageCenter.PushMessageByType("读取芯片模型Ram表成功：" + chipModel.Header.Name, EMessageClass.Information);

            if (!GetChipGrayScaleFormulaFromPackageDir(chipPackageFolder, out var grayScaleData))
                MessageCenter.PushMessageByType("读取灰度级数配置失败 芯片名：" + chipModel.Header.Name, EMessageClass.Exclamation);
            else
                chipModel.SetGrayScaleFormula(grayScaleData);


            // fCount and oCount count only the files that parsed; files that fail to parse are
            // skipped without a message.
            if (LoadChipFormulasAndOperatorsFromPackageDir(chipModel, chipPackageFolder, out var fCount, out var oCount))
            {
                MessageCenter.PushMessageByType($"读取芯片私有公式和算子 公式数：{fCount} 算子数：{oCount}", EMessageClass.Information);
            }


            //读取芯片UI配置
            if (!GetChipUIConfigsFromPackageDir(chipPackageFolder, out var uiConfigData))
                MessageCenter.PushMessageByType("读取芯片UI配置失败 芯片名：" + chipModel.Header.Name, EMessageClass.Error);
            else
                DataContainer.AddChipUIConfigs(chipModel.Header.Id,chipModel.Header.Version, uiConfigData);


            return true;
        }

        /// <summary>
        /// Reads the whole package into memory, opens it as a zip and picks entries by name suffix:
        /// every .dsl and .op entry, plus the first entry ending in .ram, .ct, registers or
        /// uidesigner. Any exception, including one from a missing entry, is reported through
        /// MessageCenter and yields false. The zip is disposed in finally.
        /// </summary>
        public bool ImportChipPackageFromBin(string filename, out ChipHeader header)
        {
            header = new ChipHeader("Unknown Chip", 597, "", "", "");
            var isVaild = SingletonInternal<Shell.ChipPackagesSupports>.Instance.ChipPackageBinToBuffer(filename, out var buffer);
            RamTable ramTable= null;
            ZipFile zipFile = null;
            try
            {
                if (isVaild)
                {
                    using (var myStream = new MemoryStream(buffer))
                    {
                        zipFile = ZipFile.Read(myStream);
                        var dsls = zipFile.Entries.Where(x => x.FileName.EndsWith(".dsl"));
                        var ops = zipFile.Entries.Where(x => x.FileName.EndsWith(".op"));
                        var chipDefineZipEntry = zipFile.Entries.FirstOrDefault(x => x.FileName.EndsWith(".ram"));
                        var chipAttriZipEntry = zipFile.Entries.FirstOrDefault(x => x.FileName.EndsWith(".ct"));
                        var chipRegsZipEntry = zipFile.Entries.FirstOrDefault(x => x.FileName.EndsWith("registers"));
                        var chipUIConfigZipEntry = zipFile.Entries.FirstOrDefault(x => x.FileName.EndsWith("uidesigner"));
                        ChipModel chipModel;


                        //读取芯片配置
                        using (var enMemS = new MemoryStream())
                        {
                            // The .ct entry supplies the chip model and its header, so it has to
                            // be read before the RAM table, registers, formulas and UI config,
                            // which all attach to this model.
                            chipAttriZipEntry.Extract(enMemS);
                            if (!ChipDataParser.LoadChipModelFromBuffer(enMemS.ToArray(), chipAttriZipEntry.FileName,out chipModel))
                            {
                                MessageCenter.PushMessageByType("添加芯片模型失败：" + header.Name, EMessageClass.Information);
                            }
                            header = chipModel.Header;
                        }


                        using (var enMemS = new MemoryStream())
                        {
                            chipDefineZipEntry.Extract(enMemS);
                            // A RAM table failure here is reported, but the import continues with
                            // the remaining entries.
                            if (!GetChipRamTableFromPackageBuffer(enMemS.ToArray(), out ramTable))
                            
                                MessageCenter.PushMessageByType("添加芯片Ram表失败：" + header.Name, EMessageClass.Information);
                            
                            else
                            {
                                chipModel.SetRamTable(ramTable);
                            }
                        }
                        using (var enMemS = new MemoryStream())
                        {
                            chipRegsZipEntry.Extract(enMemS);
                            // The register configuration is parsed straight into chipModel.
                            if (!ChipDataParser.LoadChipRegistersConfigByBuffer(enMemS.ToArray(), chipModel))
                            {
                                MessageCenter.PushMessageByType("添加芯片寄存器失败：" + header.Name, EMessageClass.Information);
                            }
                        }

                        if (LoadChipFormulasAndOperatorsFromZipEntries(chipModel,dsls, ops, out var fCount, out var oCount))
                        {
                            MessageCenter.PushMessageByType($"读取芯片私有公式和算子 公式数：{fCount} 算子数：{oCount}", EMessageClass.Information);
                        }


                        //载入UI配置
                        using (var enMemS = new MemoryStream())
                        {
                            chipUIConfigZipEntry.Extract(enMemS);
                            var chipUIConfigString = Encoding.UTF8.GetString(enMemS.ToArray());
                            XmlDocument doc = new XmlDocument();
                            // With no resolver set, LoadXml does not fetch external DTDs or
                            // entities that the UI document references.
                            doc.XmlResolver = null;
                            doc.LoadXml(chipUIConfigString);

                            
                            //读取芯片UI配置
                            if (!UIEngineConfigParser.LoadChipUIConfigsFromXml(doc, out var uiConfigData))
                                MessageCenter.PushMessageByType("读取芯片UI配置失败 芯片名：" + chipModel.Header.Name, EMessageClass.Error);
                            else
                                DataContainer.AddChipUIConfigs(chipModel.Header.Id,chipModel.Header.Version, uiConfigData);
                        }


                        // The model is registered only after all parts are attached, and only if
                        // no step above threw.
                        DataContainer.UpdateChipModel(chipModel);
                    }

                    return true;
                }
                return false;
            }
            catch (Exception x)
            {
                MessageCenter.PushMessageByType(x.Message, EMessageClass.Error);
                return false;
            }
            finally
            {
                zipFile?.Dispose();
            }
        }

        /// <summary>
        /// The counts come back boxed as object. Both lists are passed to the chip even when they
        /// are empty.
        /// </summary>
        private bool LoadChipFormulasAndOperatorsFromZipEntries(ChipModel chipModel,System.Collections.Generic.IEnumerable<ZipEntry> dsls, System.Collections.Generic.IEnumerable<ZipEntry> ops,out object fCount, out object oCount)
        {
            fCount = 0;
            oCount = 0;
            var formulas = new System.Collections.Generic.List<FormulaData>();
            var foperators = new System.Collections.Generic.List<FormulaOperatorData>();

            foreach (var dsl in dsls)
            {
                using (var fmtS = new MemoryStream())
                {
                    dsl.Extract(fmtS);
                    var buffer = Encoding.UTF8.GetString(fmtS.ToArray());
                    // Dsl text is split on line feeds and each line is trimmed of carriage
                    // returns, spaces and tabs; .op text below is split but not trimmed.
                    var lines = buffer.Split('\n').Select(x => x.Trim('\r', ' ', '\t'));

                    // Only an entry named exactly grayscale.dsl is parsed with the FIX_GrayScale
                    // argument and set as the gray-scale formula instead of being added as a
                    // private formula.
                    if (dsl.FileName == "grayscale.dsl")
                    {
                        if (Data.Scripts.ChipDSLParser.ParseLines(lines, out var dslScript, "FIX_GrayScale"))
                        {
                            if (ChipFormulaParser.Parse(dslScript, out var grayScale))
                            {
                                chipModel.SetGrayScaleFormula(grayScale);
                                // continue skips the warning below, so reaching the warning means
                                // either the script parse or the formula parse failed.
                                continue;
                            }
                        }

                        MessageCenter.PushMessageByType("读取灰度级数配置失败 芯片名：" + chipModel.Header.Name,
                            EMessageClass.Exclamation);
                    }
                    else
                    {
                        if (Data.Scripts.ChipDSLParser.ParseLines(lines, out var dslScript, "privateformula"))
                        {
                            if (ChipFormulaParser.Parse(dslScript, out var formula))
                            {
                                formulas.Add(formula);
                            }
                        }
                    }
                }
            }
            foreach (var op in ops)
            {
                using (var fopS = new MemoryStream())
                {
                    op.Extract(fopS);
                    var buffer = Encoding.UTF8.GetString(fopS.ToArray());
                    var lines = buffer.Split('\n');
                    if (Data.Scripts.ChipDSLParser.ParseLines(lines, out var dslScript, "privateoperator"))
                    {
                        if (ChipFormulaOperatorParser.Parse(dslScript, out var foperator))
                        {
                            foperators.Add(foperator);
                        }
                    }
                }
            }

            chipModel.SetCustomFormulas(formulas);
            chipModel.SetCustomOperators(foperators);
            fCount = formulas.Count;
            oCount = foperators.Count;
            return true;
        }



        /// <summary>
        /// With isCompressedFiles true, nothing is loaded and true is returned. Directories are
        /// imported before .bin files. For each success the chip id and version go to
        /// ChipDomainVersionsManager. Directory failures are reported inside the import; .bin
        /// failures are also reported here.
        /// </summary>
        public bool LoadChipPackages(bool isCompressedFiles)
        {
            if (!isCompressedFiles)
            {
                // Throws when chipPackagesFolder is null, which is the case when InternalResDir
                // has never been set.
                var dirs = Directory.GetDirectories(chipPackagesFolder);
                var files = Directory.GetFiles(chipPackagesFolder).Where(x => x.EndsWith(".bin"));

                foreach (var i in dirs)
                {
                    if (ImportChipPackageFromDir(i, out var header))
                    {
                        ChipDomainVersionsManager.Instance.UpdateChipVersion(header.Id, header.Version);
                        MessageCenter.PushMessageByType("读取芯片模型成功：ChipName: " + header.Name, EMessageClass.Information);
                    }
                }
                foreach (var j in files)
                {
                    if(ImportChipPackageFromBin(j,out var header))
                    {
                        ChipDomainVersionsManager.Instance.UpdateChipVersion(header.Id, header.Version);
                        MessageCenter.PushMessageByType("读取芯片模型成功：ChipName: " +header.Name, EMessageClass.Information);
                    }
                    else
                    {
                        MessageCenter.PushMessageByType("读取芯片模型失败：ChipBinName: " + j, EMessageClass.Information);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Uses the first file whose path contains the fifth reserved name in
        /// Define.ChipPackageIncludeFiles. Its first trimmed line must pass
        /// IsVaildFormulaFileLinesByOneLine before the whole file is parsed. When no file matches
        /// or the file is empty, the method throws instead of returning false.
        /// </summary>
        private bool GetChipGrayScaleFormulaFromPackageDir(string dir, out FormulaData grayScaleData)
        {
            var files = Directory.GetFiles( dir);
            var file = files.FirstOrDefault(x => x.Contains(Define.ChipPackageIncludeFiles[4]));
            var lines = File.ReadAllLines(file);
            grayScaleData = null;
            if (!FileUtils.IsVaildFormulaFileLinesByOneLine(lines.First().Trim()))
            {
                return false;
            }
            if (!Data.Scripts.ChipDSLParser.ParseLines(lines, out var dslScript,  "FIX_GrayScale"))
                return false;
            if (!ChipFormulaParser.Parse(dslScript, out  grayScaleData))
                return false;
            return true;
        }

        /// <summary>
        /// A formula file is any .dsl file whose bare file name is not in the reserved package file
        /// list. Always returns true; parse failures only lower the counts.
        /// </summary>
        private bool LoadChipFormulasAndOperatorsFromPackageDir(ChipModel chipModel, string dir, out int readSuccessedFormulasCount, out int readSuccessedOperatorsCount)
        {
            
            //公式
            var formulaFiles = Directory.GetFiles(dir).Where(x => x.EndsWith(".dsl") && !Define.ChipPackageIncludeFiles.Contains(Path.GetFileName(x)));
            //算子
            var operatorFiles = Directory.GetFiles(dir).Where(x => x.EndsWith(".op") && !Define.ChipPackageIncludeFiles.Contains(x));

            var formulas = new System.Collections.Generic.List<FormulaData>();
            var foperators = new System.Collections.Generic.List<FormulaOperatorData>();
            foreach (var formulaFile in formulaFiles)
            {
                if (Data.Scripts.ChipDSLParser.ParseLines(File.ReadAllLines(formulaFile),out var dslScript,  "privateformula"))
                {
                    if (ChipFormulaParser.Parse(dslScript,out var formula))
                    {
                        formulas.Add(formula);
                    }
                }
            }
            foreach (var operatorFile in operatorFiles)
            {
                if (Data.Scripts.ChipDSLParser.ParseLines(File.ReadAllLines(operatorFile),out var dslScript,  "privateoperator"))
                {
                    if (ChipFormulaOperatorParser.Parse(dslScript,out var formula))
                    {
                        foperators.Add(formula);
                    }
                }
            }

            chipModel.SetCustomFormulas(formulas);
            chipModel.SetCustomOperators(foperators);

            readSuccessedFormulasCount = formulas.Count;
            readSuccessedOperatorsCount = foperators.Count;
            return true;
        }

        /// <summary>
        /// Uses the first file whose path contains the fourth reserved name; if none matches, a
        /// null path is passed on to RamTableParser.
        /// </summary>
        private bool GetChipRamTableFromPackageDir(string dir, out RamTable ramtable)
        {
            var files = Directory.GetFiles( dir);
            var file = files.FirstOrDefault(x => x.Contains(Define.ChipPackageIncludeFiles[3]));
            return Data.Parsers.RamTableParser.LoadRamTableFromScript(file, out ramtable);
        }
        private bool GetChipRamTableFromPackageBuffer(byte[] enMemS, out RamTable ramtable)
        {
            return Data.Parsers.RamTableParser.LoadRamTableFromBuffer(enMemS, out ramtable);
        }
        /// <summary>
        /// Same lookup as the RAM table, using the third reserved name, parsed by
        /// UIEngineConfigParser.
        /// </summary>
        private bool GetChipUIConfigsFromPackageDir(string dir,out UIConfigData uiConfigData)
        {
            var files = Directory.GetFiles( dir);
            uiConfigData = null;

            var file = files.FirstOrDefault(x => x.Contains(Define.ChipPackageIncludeFiles[2]));
            return UIEngineConfigParser.LoadChipUIConfigsFromFile(file, out uiConfigData);
        }

        /// <summary>
        /// Checks the whole file set with CoreMethods.IsVaildChipPackageIncludeFiles before reading
        /// the chip definition from the file matching the first reserved name. An invalid directory
        /// is reported and returns false with chipModel null.
        /// </summary>
        public bool GetChipModelFromPackageDir(string dir, out ChipModel chipModel)
        {
            var files = Directory.GetFiles( dir);


            chipModel = null;

            //这里要对芯片工程 目录进行准确性判断，比如检测所有工程文件是否都存在

            if (!CoreMethods.IsVaildChipPackageIncludeFiles(files))
            {
                MessageCenter.PushMessageByType("无效的芯片工程目录："+dir, EMessageClass.Error);
                return false;
            }

            var file = files.FirstOrDefault(x => x.Contains(Define.ChipPackageIncludeFiles[0]));
            return ChipDataParser.LoadChipModelFromFile(file, out chipModel);
        }
    }
}
