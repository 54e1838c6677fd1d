/*
 * Implements IFileIO with one FileStream for reading and one for writing. Alongside the written
 * file sits a sidecar file, its name plus ".ctg", that records how many bytes are already written
 * so that an interrupted receive can resume. CreateWriteFile reads that count, sizes the target to
 * the full length, and seeks to the count. Each WriteFile writes a chunk, flushes it, and rewrites
 * the sidecar with the new total as UTF-16 text. When the total equals the announced length, the
 * streams close and the sidecar is deleted. The read side opens a file at an offset and hands out
 * chunks until end of file, closing itself there; separate lock objects guard read and write
 * state.
 */
using System;
using System.Text;
using System.IO;
using System.Diagnostics;

namespace Nova.Net.Tcp
{
    /// <summary>
    /// 使用FileStream读写
    /// </summary>
    public class StreamFileIO:IFileIO
    {
        private FileStream _fsRead = null; //读取文件流
        private FileStream _fsWrite = null; //保存文件流
        private FileStream _fsConfig = null;//配置文件流
        /// <summary>
        /// 当前传输配置文件后缀--ctg
        /// </summary>
        private string _configFileExt = ".ctg";
        /// <summary>
        /// 配置的记录长度，发送以及接受存储文件的长度记录
        /// </summary>
        private long _currentRecordLen = 0;
        /// <summary>
        /// 写文件总大小
        /// </summary>
        private long _writeFileLength = 0;
        /// <summary>
        /// 写文件名称
        /// </summary>
        private string _writeFileName;
        /// <summary>
        /// 读文件的总字节数, using _readMux
        /// </summary>
        public long ReadedLength
        {
            // Returns the read file's full length, not the count of bytes read so far.
            get
            {
                lock (_readMux)
                {
                    if (_fsRead == null)
                        return 0;
                    return _fsRead.Length;
                }
            }
        }
        /// <summary>
        /// 写文件的总字节数, using _writeMux
        /// </summary>
        public long WritedLength
        {
            get
            {
                lock (_writeMux)
                {
                    if (_fsWrite == null)
                        return 0;
                    // The announced target length, reported only while a write stream is open.
                    return _writeFileLength;
                }
            }
        }
        /// <summary>
        /// 已经读的字节数比例[0,100], using _readMux
        /// </summary>
        public float ReadedPercent
        {
            get
            {
                lock (_readMux)
                {
                    if (_fsRead == null)
                        return 0;
                    // Position over length times 100, so 2500 bytes read of 10000 gives 25.
                    return  ((float)_fsRead.Position * 100)/ _fsRead.Length;
                }
            }
        }
        /// <summary>
        /// 已经写的字节数比例[0,100], using _writeMux
        /// </summary>
        public float WritedPercent
        {
            get
            {
                lock (_writeMux)
                {
                    if (_fsWrite == null)
                        return 0;
                    // Computed from the persisted total, so a resume at 3000 of 12000 bytes shows
                    // 25 before any new write.
                    return ((float)_currentRecordLen * 100) / _writeFileLength;
                }
            }
        }
        /// <summary>
        /// 读取文件名称 using _readMux
        /// </summary>
        public string ReadFileName
        {
            get
            {
                lock (_readMux)
                {
                    if(_fsRead==null)
                        return "";
                    return _fsRead.Name;
                }
            }
        }
        /// <summary>
        /// 读文件是否处于打开状态
        /// </summary>
        public bool bReadFileOpen
        {
            get { lock (_readMux) { return _bReadFileOpen; } }
        }
        /// <summary>
        /// 写文件名称,using _writeMux
        /// </summary>
        public string WriteFileName
        {
            get { lock (_writeMux) { return _writeFileName; } }
        }
        public bool bWriteFileOpen
        {
            get { lock (_writeMux) { return _bWriteFileOpen; } }
        }
        /// <summary>
        /// 读取文件数据
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="readOffset"></param>
        /// <returns></returns>
        public virtual bool CreateReadFile(string filename, long readOffset)
        {
            if (_fsRead != null)
            {
                CloseReadFile();
            }
            // FileShare.Read lets other readers open the file during a send. A missing file throws
            // here uncaught, unlike CreateWriteFile, which returns false.
            _fsRead = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read);
            // Starting at readOffset lets a resumed send skip bytes the receiver already holds.
            _fsRead.Seek(readOffset, SeekOrigin.Begin);
            _bReadFileOpen = true;
            return true;
        }
        /// <summary>
        /// 读文件 using _readMux
        /// </summary>
        /// <param name="readBytes">返回读取的字节流</param>
        /// <param name="maxSize">读取的字节流长度</param>
        /// <returns>读取的实际长度</returns>
        public virtual int ReadFile(ref byte[] readBytes,int maxSize)
        {
            lock (_readMux)
            {
                if (_fsRead == null)
                {
                    throw new Exception("请先调用CreateReadFile！");
                }
                int readLen = 0;
                // At end of file the stream closes and 0 is returned, so callers loop until 0; a
                // further call then throws, because _fsRead is null.
                if (_fsRead.Length == _fsRead.Position)
                {
                    this.CloseReadFile();
                    return 0;
                }
                // May return fewer than maxSize bytes; readBytes must hold at least maxSize.
                readLen = _fsRead.Read(readBytes, 0, maxSize);
                return readLen;
            }
        }
        public virtual void CloseReadFile()
        {
            lock (_readMux)
            {
                if (_fsRead != null)
                {
                    _fsRead.Close();
                    _fsRead = null;
                    _bReadFileOpen = false;
                }
            }
        }
        /// <summary>
        /// 创建写文件
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="fileLength"></param>
        /// <returns></returns>
        public virtual bool CreateWriteFile(string filename,long fileLength,bool bCreateNew)
        {
            // Reopening first closes any write or sidecar stream left from an earlier file.
            if (_fsWrite != null || _fsConfig!=null)
            {
                CloseWriteFile();
            }
            FileMode currFileMode;
            // Create makes or truncates the file; Open requires an existing file to resume into.
            if (bCreateNew)
                currFileMode = FileMode.Create;
            else
                currFileMode = FileMode.Open;
            try
            {
                _writeFileName = filename;
                string directoryName = Path.GetDirectoryName(filename);
                if (!string.IsNullOrEmpty(directoryName) && !Directory.Exists(directoryName))
                    Directory.CreateDirectory(directoryName);
                
                // 获取配置文件信息
                string ctfFileName = filename + _configFileExt;
                //当前记录长度
                long currRecordLen = GetConfigRecordLength(ctfFileName, out _fsConfig);
                //新建文件
                if (bCreateNew)
                {
                    // A new file ignores any recorded progress and empties the sidecar, so the
                    // transfer starts from byte 0.
                    currRecordLen = 0;
                    _fsConfig.SetLength(0);
                }
                _currentRecordLen = currRecordLen;

                _fsWrite = new FileStream(filename, currFileMode, FileAccess.Write, FileShare.None);
                // SetLength sizes the file to its full length, then the seek positions writing at
                // the resume point; a recorded 4096 makes writing start at byte 4096.
                _fsWrite.SetLength(fileLength);
                _fsWrite.Seek(currRecordLen, SeekOrigin.Begin);
            }
            catch (Exception e)
            {
                Debug.WriteLine("StreamFileIO创建写文件异常，" + e.Message);
                // Failure closes whatever was opened and returns false; _writeFileName keeps the
                // attempted name.
                CloseWriteFile();
                return false;
            }
            _writeFileLength = fileLength;
            _bWriteFileOpen = true;
            return true;
        }

        private long GetConfigRecordLength(string ctfFileName,out FileStream ctfStream)
        {
            // OpenOrCreate means asking about a file with no sidecar creates an empty one, which
            // reads as 0.
            ctfStream = new FileStream(ctfFileName, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.Read);
            long ctfLength = ctfStream.Length;
            long currRecordLen = 0;
            //读取文件，并获取已经下载的长度
            if (ctfLength != 0)
            {
                byte[] dataRecord = new byte[ctfLength];
                ctfStream.Read(dataRecord, 0, (int)ctfLength);
                // UTF32Encoding.Unicode is the inherited Encoding.Unicode, so the bytes are read
                // as UTF-16 text. Content that does not parse as a long counts as 0, so the
                // transfer starts over.
                string currRecordLenStr = System.Text.UTF32Encoding.Unicode.GetString(dataRecord, 0, dataRecord.Length);
                if (!long.TryParse(currRecordLenStr, out currRecordLen))
                {
                    currRecordLen = 0;
                }
            }
            return currRecordLen;
        }
        /// <summary>
        /// 将fileData(Size:recvCount) 写入文件 using _writeMux
        /// lock _writeMux
        /// </summary>
        /// <param name="fileData"></param>
        /// <param name="offset"></param>
        /// <param name="recvCount"></param>
        /// <returns>是否存储结束,True已经结束，False没有结束</returns>
        public virtual bool WriteFile(byte[] fileData, int offset, int recvCount)
        {
            lock (_writeMux)
            {
                if (_fsWrite == null)
                    throw new Exception("请先调用CreateWriteFile！");
                if (fileData == null)
                    throw new ArgumentException();
                Debug.WriteLine("Coder: 开始存储文件，字节数：" + recvCount.ToString());
                _fsWrite.Write(fileData, offset, recvCount);
                // Data is flushed before the sidecar is updated, so the recorded count never runs
                // ahead of the flushed data.
                _fsWrite.Flush();
                _currentRecordLen += recvCount;
                // After 8192 bytes in total, the sidecar holds the text "8192", which is 8 bytes
                // in UTF-16.
                byte[] record = System.Text.UTF32Encoding.Unicode.GetBytes(_currentRecordLen.ToString());
                // Truncating before the write leaves no stale characters after the new number.
                _fsConfig.SetLength(0);
                _fsConfig.Seek(0, SeekOrigin.Begin);
                _fsConfig.Write(record, 0, record.Length);
                _fsConfig.Flush();
                //文件存储完成
                Debug.WriteLine("Coder: 完成存储文件，字节数：" + recvCount.ToString());
                // Completion requires exact equality with the announced length. The sidecar is
                // then deleted, so a finished file leaves no progress record behind.
                if (_currentRecordLen == _writeFileLength)
                {
                    this.CloseWriteFile();
                    File.Delete(_writeFileName + _configFileExt);
                    Debug.WriteLine("Coder: 完成存储文件，长度：" + _writeFileLength.ToString());
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// 获取当前已经写到接受的文件字节数
        /// </summary>
        /// <param name="fileName">Recv的文件名称</param>
        /// <returns></returns>
        public virtual long GetFileWriteLength(string fileName)
        {
            // Lets a receiver ask how much of a file already arrived before it calls
            // CreateWriteFile; the sidecar stream is closed before returning.
            FileStream fc;
            string ctfFileName = fileName + _configFileExt;
            long ctfLength = GetConfigRecordLength(ctfFileName,out fc);
            fc.Close();
            fc.Dispose();
            return ctfLength;
        }
        /// <summary>
        /// 保存文件刘结束 using _writeMux
        /// </summary>
        public virtual void CloseWriteFile()
        {
            lock (_writeMux)
            {
                // The sidecar is always opened before the write stream, so a non-null _fsWrite
                // implies a non-null _fsConfig.
                if (_fsWrite != null)
                {
                    _fsWrite.Close();
                    _fsWrite.Dispose();
                    _fsWrite = null;
                    _fsConfig.Close();
                    _fsConfig.Dispose();
                    _fsConfig = null;
                    _bWriteFileOpen = false;
                    Debug.WriteLine("CloseWriteFile");
                }
                else if (_fsConfig != null)
                {
                    // Covers a CreateWriteFile that failed after opening the sidecar but before
                    // creating the write stream.
                    _fsConfig.Close();
                    _fsConfig.Dispose();
                    _fsConfig = null;
                }
            }
        }
        /// <summary>
        /// Separate locks let a read and a write proceed on different threads without blocking each
        /// other.
        /// </summary>
        private object _readMux = new object();
        private object _writeMux = new object();
        private bool _bReadFileOpen = false;
        private bool _bWriteFileOpen = false;
    }
}
