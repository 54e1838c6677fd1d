/*
 * Loads shared DSL resources from a configurable folder. Setting SharedDirectory derives and
 * creates its formulas and operators subfolders. LoadSharedResource then parses each .dsl file as
 * a formula and each .op file as a formula operator, adding each result to DataContainer. Every
 * file takes the same path: read bytes, decode UTF-8, split into lines, check the first line,
 * parse the DSL, then parse the specific kind.
 */
using RalsaTia.Common;
using RalsaTia.Data;
using RalsaTia.Data.Scripts;
using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;

#pragma warning disable CS1591

namespace RalsaTia.Core
{
    /// <summary>
    /// 共享资源，包括公式、公式算子等
    /// </summary>
    internal class SharedResource : SingletonInternal<SharedResource>
    {
        /// <summary>
        /// 是否启用共享资源
        /// </summary>
        public bool Enabled { get; internal set; } = false;

        private string m_SharedDirectory;

        private string sharedFormulasDir;
        private string sharedFormulaOperatorsDir;

        /// <summary>
        /// 共享资源文件夹
        /// </summary>
        public string SharedDirectory
        {
            get { return m_SharedDirectory; }
            set
            {
                m_SharedDirectory = value;
                // Paths are joined with a backslash, so a directory of "res" gives "res\formulas"
                // and "res\operators"; the subfolder paths exist only after this setter has run.
                sharedFormulasDir = m_SharedDirectory + "\\formulas";
                sharedFormulaOperatorsDir = m_SharedDirectory + "\\operators";
                FileUtils.CheckDirIsExistedAndCreate(m_SharedDirectory,
                    sharedFormulasDir, sharedFormulaOperatorsDir);
            }
        }

        public bool LoadSharedResource()
        {
            // Only a missing directory makes loading fail; formula or operator errors are logged
            // and the method still returns true.
            if (string.IsNullOrEmpty(SharedDirectory))
                return false;

            if(!LoadFormulas())
            {
                MessageCenter.PushMessageByType($"读取公式异常", EMessageClass.Error);
            }

            if (!LoadFormulaOperators())
            {
                MessageCenter.PushMessageByType($"读取公式算子异常", EMessageClass.Error);
            }

            return true;
        }

        private bool LoadFormulas()
        {
            // The .dsl suffix is matched case-sensitively. The first file that fails any step ends
            // the loop, so later files are not loaded, while formulas added before it stay in
            // DataContainer.
            var dslFiles = Directory.GetFiles(sharedFormulasDir).Where(x => x.EndsWith(".dsl")).ToArray();

            foreach(var file in dslFiles)
            {
                if(!FileUtils.ReadBytesFromFile(file,out byte[] buffer))
                {
                    return false;
                }

                string context = Encoding.UTF8.GetString(buffer);

                // Splitting on '\n' and trimming trailing spaces, tabs and '\r' handles both LF
                // and CRLF line endings.
                string[] lines = context.Split('\n').Select(x => x.TrimEnd(' ', '\r', '\t')).ToArray();

                // The first line must pass the formula header check; an empty file still splits
                // into one empty line, so First() does not throw.
                if (!FileUtils.IsVaildFormulaFileLinesByOneLine(lines.First().Trim()))
                    return false;

                if (!ChipDSLParser.ParseLines(lines, out var dslScript, file))
                {
                    return false;
                }

                if (!ChipFormulaParser.Parse(dslScript, out var fd))
                {
                    return false;
                }

                DataContainer.AddSharedFormulaData(fd);
            }

            return true;
        }

        private bool LoadFormulaOperators()
        {
            // Same pipeline as formulas, but with .op files, the operator header check and the
            // operator parser.
            var opFiles = Directory.GetFiles(sharedFormulaOperatorsDir).Where(x => x.EndsWith(".op")).ToArray();

            foreach (var file in opFiles)
            {
                if (!FileUtils.ReadBytesFromFile(file, out byte[] buffer))
                {
                    return false;
                }

                string context = Encoding.UTF8.GetString(buffer);

                string[] lines = context.Split('\n').Select(x => x.TrimEnd(' ', '\r', '\t')).ToArray();

                if (!FileUtils.IsVaildFormulaOperatorFileLinesByOneLine(lines.First().Trim()))
                    return false;

                if (!ChipDSLParser.ParseLines(lines, out var dslScript, file))
                {
                    return false;
                }

                if (!ChipFormulaOperatorParser.Parse(dslScript, out var fd))
                {
                    return false;
                }

                DataContainer.AddSharedFormulaOperatorData(fd);
            }

            return true;
        }
    }
}
