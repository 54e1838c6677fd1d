using System;
using System.IO;
using System.Text;

namespace Nova.Diagnostics
{
    /// <summary>
    /// 调试文本保存：把调试信息（如Socket原始数据）逐行写入文本文件。
    /// InitTextWrite opens the file (appended to or overwritten, as given), AddText writes one line,
    /// UnInitTextWrite closes it; text added while the file is not open is dropped.
    /// </summary>
    public class TextDebugSaver
    {
        private readonly string _outputFilePath;
        private readonly bool _append;
        private readonly object _locker = new object();
        private StreamWriter _writer;

        /// <param name="sOutputFilePath">输出文件路径</param>
        /// <param name="bAppend">是否追加到已有文件</param>
        public TextDebugSaver(string sOutputFilePath, bool bAppend)
        {
            _outputFilePath = sOutputFilePath;
            _append = bAppend;
        }

        /// <summary>
        /// 打开输出文件
        /// </summary>
        public virtual void InitTextWrite()
        {
            lock (_locker)
            {
                if (_writer != null)
                {
                    return;
                }
                _writer = new StreamWriter(_outputFilePath, _append, Encoding.UTF8);
                _writer.AutoFlush = true;
            }
        }

        /// <summary>
        /// 写入一行调试信息
        /// </summary>
        public virtual void AddText(string sText)
        {
            lock (_locker)
            {
                if (_writer == null)
                {
                    return;
                }
                _writer.WriteLine(sText);
            }
        }

        /// <summary>
        /// 关闭输出文件
        /// </summary>
        public virtual void UnInitTextWrite()
        {
            lock (_locker)
            {
                if (_writer == null)
                {
                    return;
                }
                _writer.Close();
                _writer = null;
            }
        }
    }
}
