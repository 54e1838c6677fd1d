/*
 * Keeps coefficient adjustments for output areas in an XML file, and watches a directory for one
 * named file. WriteOrReadLines.WriteLines reads any existing file through Readlines and multiplies
 * new diagonal values into entries that match on port, scan board and rectangle. It appends
 * entries with no match and passes the merged list to WriteStart. WriteStart copies each entry
 * into a WriteOutputCoefficientInfo dictionary, serializes it to a temporary file and moves that
 * file over the target. SerilizeData works from the _writeInfo field, so WriteStart must fill that
 * field before calling it. NovaFileSystemWather passes on watcher events only for the file name it
 * was given.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Nova.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.Diagnostics;

namespace SyveTra.GigabitSystem.UI
{
    #region---------------中间文件数据-----------------
    /// <summary>
    /// Root object handed to XmlSerializer; the dictionary holds one OutputInfoSerializable per
    /// saved entry, keyed by that entry's position in the list that was written.
    /// </summary>
    public class WriteOutputCoefficientInfo
    {
        public SerializableDictionary<int, OutputInfoSerializable> OutPutDic
        {
            get
            {
                return _outPutDic;
            }
            set
            {
                _outPutDic = value;
            }
        }

        /// <summary>
        /// Starts empty so a new instance serializes with an empty dictionary; a deserialized file
        /// can still leave it null, which Readlines checks for.
        /// </summary>
        private SerializableDictionary<int, OutputInfoSerializable> _outPutDic = new SerializableDictionary<int, OutputInfoSerializable>();
    }
    #endregion

    public class WriteOrReadLines
    {
        /// <summary>
        /// 保存调节中间数据
        /// </summary>
        /// <param name="coefficientsInfo"></param>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public bool WriteLines(List<OutputCoefficientInfo> coefficientsInfo, string filePath)
        {
            try
            {
                // A null or empty list returns false and leaves any existing file as it is.
                if (coefficientsInfo == null || coefficientsInfo.Count == 0)
                {
                    return false;
                }
                if (!File.Exists(filePath))
                {
                    //如果是第一次调节则直接保存
                    return WriteStart(coefficientsInfo, filePath);
                }
                else
                {
                    List<OutputCoefficientInfo> _oldInfo = null;
                    // The file is read fully before it is rewritten, because WriteStart replaces
                    // the old file.
                    bool  _isreads = Readlines(filePath, out _oldInfo);
                    if (_isreads)
                    {
                        // A file that holds no entries is handled like a first save: the new list
                        // is written unchanged.
                        if (_oldInfo.Count==0)
                        {
                            return WriteStart(coefficientsInfo, filePath);
                        }
                        else
                        {
                            
                            // _oldInfo grows inside this loop, so a later new entry that matches
                            // one appended earlier in the same call is multiplied into it instead
                            // of being added a second time.
                            for (int i = 0; i < coefficientsInfo.Count; i++)
                            {
                                bool _isHas = false;
                                for (int j = 0; j < _oldInfo.Count; j++)
                                {

                                    if (JudgeOutputCoefficientInfo(coefficientsInfo[i], _oldInfo[j]))
                                    {
                                        //实现最终的调节效果
                                        _isHas = true;

                                        // 2048 acts as the neutral factor. For example, an old
                                        // value of 1500 and a new value of 3000 give
                                        // 1500*3000/2048 = 2197.26, stored as 2197; a new value of
                                        // 2048 leaves the old one unchanged. Only the three
                                        // diagonal cells are merged.
                                        _oldInfo[j].MatrixValue[0, 0] = (int)(_oldInfo[j].MatrixValue[0, 0] * coefficientsInfo[i].MatrixValue[0, 0] / 2048);
                                        _oldInfo[j].MatrixValue[1, 1] = (int)(_oldInfo[j].MatrixValue[1, 1] * coefficientsInfo[i].MatrixValue[1, 1] / 2048);
                                        _oldInfo[j].MatrixValue[2, 2] = (int)(_oldInfo[j].MatrixValue[2, 2] * coefficientsInfo[i].MatrixValue[2, 2] / 2048);
                                        break;
                                    }   
                                }                              
                                //此部分信息为播放区的首次调节
                                if (!_isHas)
                                {
                                    OutputCoefficientInfo _newInfo = coefficientsInfo[i];
                                    _oldInfo.Add(_newInfo);
                                }
                            }
                            //保存
                            return WriteStart(_oldInfo, filePath);
                        }
                        
                    }
                    else
                    {
                        // When the existing file cannot be read or parsed, nothing is written, so
                        // the old file is kept.
                        return false;
                    }
                    
                }
            }
            catch (Exception ere)
            {
                Debug.WriteLine("Public临时保存调节文件异常，信息---------------------------" + ere.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Two entries match only when CommPort and all four ScanBoardInfo and RectangleInfo values
        /// (X, Y, Width, Height) are equal; Type and MatrixValue play no part.
        /// </summary>
        private bool JudgeOutputCoefficientInfo(OutputCoefficientInfo first,OutputCoefficientInfo second)
        {
            if (first.CommPort == second.CommPort && first.ScanBoardInfo.X == second.ScanBoardInfo.X && first.ScanBoardInfo.Y == second.ScanBoardInfo.Y && first.ScanBoardInfo.Width == second.ScanBoardInfo.Width
                            && first.ScanBoardInfo.Height == second.ScanBoardInfo.Height)
            {
                if (first.RectangleInfo.X == second.RectangleInfo.X && first.RectangleInfo.Y == second.RectangleInfo.Y
                    && first.RectangleInfo.Width == second.RectangleInfo.Width && first.RectangleInfo.Height == second.RectangleInfo.Height)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 第一次保存调节数据
        /// </summary>
        /// <param name="coefficientsInfo"></param>
        /// <param name="filePath"></param>
        /// <returns></returns>
        private bool WriteStart(List<OutputCoefficientInfo> coefficientsInfo, string filePath)
        {
            try
            {
                // Keys are the list indices 0..Count-1, so rewriting a merged list renumbers every
                // entry.
                SerializableDictionary<int, OutputInfoSerializable> _tempOutPutDic = new SerializableDictionary<int, OutputInfoSerializable>();
                for (int i = 0; i < coefficientsInfo.Count; i++)
                {
                    OutputInfoSerializable _tempInfoSer = new OutputInfoSerializable();
                    _tempInfoSer.Type = coefficientsInfo[i].Type;
                    _tempInfoSer.CommPort = coefficientsInfo[i].CommPort;
                    // The edges are passed in top, bottom, left, right order; Readlines turns them
                    // back into a Rectangle using Right-Left and Bottom-Top as its size.
                    _tempInfoSer.RectangleInfo = new RectangleEX(coefficientsInfo[i].RectangleInfo.Top,
                        coefficientsInfo[i].RectangleInfo.Bottom, coefficientsInfo[i].RectangleInfo.Left,
                        coefficientsInfo[i].RectangleInfo.Right, false);
                    _tempInfoSer.ScanBoardInfo = coefficientsInfo[i].ScanBoardInfo;
                    // Only the diagonal cells [0,0], [1,1] and [2,2] are saved, as X1, X5 and X9;
                    // the other matrix cells are not written.
                    _tempInfoSer.X1 = coefficientsInfo[i].MatrixValue[0, 0];
                    _tempInfoSer.X5 = coefficientsInfo[i].MatrixValue[1, 1];
                    _tempInfoSer.X9 = coefficientsInfo[i].MatrixValue[2, 2];
                    _tempOutPutDic.Add(i, _tempInfoSer);
                }
                // The field has to be replaced before SerilizeData runs, because that method
                // serializes _writeInfo and takes no data argument.
                _writeInfo = new WriteOutputCoefficientInfo();
                _writeInfo.OutPutDic = _tempOutPutDic;

                // The data goes to filePath + ".tmp" first; if serialization fails the method
                // returns false and the target file is left alone.
                if (!SerilizeData(filePath + ".tmp"))
                {
                    return false;
                }
                if (File.Exists(filePath))
                {
                    // The old file is removed only after the new data has been written in full,
                    // so a failure during serialization keeps the old file.
                    File.Delete(filePath);
                }
                // The target was deleted just above, so Move does not find an existing file at
                // filePath.
                File.Move(filePath + ".tmp", filePath);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine("Private临时保存调节文件异常，信息---------------------------" + ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 读取调节文件的数据  true成功，false失败
        /// </summary>
        /// <param name="filepath">文件路径</param>
        /// <param name="coefficientsInfo">调节信息放输出区域</param>
        /// <returns></returns>
        public bool Readlines(string filepath,out List<OutputCoefficientInfo> coefficientsInfo)
        {
            // The out list is assigned before anything else, so callers get an empty list rather
            // than null when reading fails.
            coefficientsInfo = new  List<OutputCoefficientInfo>();
            WriteOutputCoefficientInfo _writeInfo;
            if (!DeserializeData(filepath, out _writeInfo))
            {
                return false;
            }
            else
            {
                // A missing or empty dictionary counts as a successful read with no entries, which
                // WriteLines treats as a first save.
                if (_writeInfo.OutPutDic==null || _writeInfo.OutPutDic.Count==0)
                {
                    return true;
                }
                else
                {
                    foreach (int key in _writeInfo.OutPutDic.Keys)
                    {
                        OutputCoefficientInfo _tempInfoSer = new OutputCoefficientInfo();
                        _tempInfoSer.CommPort = _writeInfo.OutPutDic[key].CommPort;
                        // For example, Left 10, Top 20, Right 74, Bottom 52 becomes Rectangle(10,
                        // 20, 64, 32).
                        _tempInfoSer.RectangleInfo = new Rectangle(_writeInfo.OutPutDic[key].RectangleInfo.Left, _writeInfo.OutPutDic[key].RectangleInfo.Top, _writeInfo.OutPutDic[key].RectangleInfo.Right - _writeInfo.OutPutDic[key].RectangleInfo.Left, _writeInfo.OutPutDic[key].RectangleInfo.Bottom - _writeInfo.OutPutDic[key].RectangleInfo.Top);
                        _tempInfoSer.ScanBoardInfo = _writeInfo.OutPutDic[key].ScanBoardInfo;
                        _tempInfoSer.MatrixValue[0, 0] = _writeInfo.OutPutDic[key].X1;
                        _tempInfoSer.MatrixValue[1, 1] = _writeInfo.OutPutDic[key].X5;
                        _tempInfoSer.MatrixValue[2, 2] = _writeInfo.OutPutDic[key].X9;
                        coefficientsInfo.Add(_tempInfoSer);
                    }
                }
            }
            return true;
        }

        #region---------------序列化数据-----------------
        /// <summary>
        /// WriteStart and SerilizeData share this field; its contents are whatever the last
        /// WriteStart call put in.
        /// </summary>
        private WriteOutputCoefficientInfo _writeInfo = new WriteOutputCoefficientInfo();



        /// <summary>
        /// 序列化数据
        /// </summary>
        /// <returns></returns>
        private bool SerilizeData(string path)
        {
            try
            {

                // The using block disposes the writer, which flushes and closes the .tmp file
                // before WriteStart moves it.
                XmlSerializer _serializer = new XmlSerializer(typeof(WriteOutputCoefficientInfo));
                //创建一个写入流
                using (TextWriter _writer = new StreamWriter(path))
                {
                //将调节数据序列化到之前创建的写入流中
                _serializer.Serialize(_writer, _writeInfo);
                }
                return true;

            }
            catch (Exception ex)
            {
                // Unlike the other handlers, this one logs the full exception text, not only its
                // message.
                Debug.WriteLine(AppDomain.CurrentDomain.FriendlyName.ToString() + "序列化coefSerilizeData异常>>>>>>" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 反序列化数据
        /// </summary>
        /// <returns></returns>
        private bool DeserializeData(string path, out WriteOutputCoefficientInfo outInfo)
        {

            outInfo = new WriteOutputCoefficientInfo();  
            FileStream _fs=null;
            try
            {

                XmlSerializer _serializer = new XmlSerializer(typeof(WriteOutputCoefficientInfo));
                // FileMode.Open throws when the file does not exist; the catch turns this into a
                // false result.
                _fs = new FileStream(path, FileMode.Open);
                XmlReaderSettings _settings = new XmlReaderSettings();
                // DTD processing is prohibited and no resolver is set, so the reader does not
                // process a DTD or fetch external resources while parsing.
                _settings.DtdProcessing = DtdProcessing.Prohibit;
                _settings.XmlResolver = null;
                XmlReader _reader = XmlReader.Create(_fs, _settings);
                outInfo = _serializer.Deserialize(_reader) as WriteOutputCoefficientInfo;

            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine("反序列化失败" + ex.Message);
                return false;
            }
            finally
            {
                // The stream is closed on both the success path and the failure path.
                if (_fs != null)
                {
                    _fs.Close();
                }
            }
            return true;
        }


        #endregion
    }

    /// <summary>
    /// Wraps a FileSystemWatcher on one directory and raises its own events with the full path and
    /// name, only for the file name given to the constructor.
    /// </summary>
    class NovaFileSystemWather
    {
        public event RenamedHandle OnRenamed;
        public event CreatedHandle OnCreated;
        public event DeletedHandle OnDeleted;
        public event ChangedHandle OnChanged;

        private FileSystemWatcher fsWather;
        private string filterName = string.Empty;
        /// <summary>
        /// Creates the watched directory if it is missing, so the FileSystemWatcher constructor
        /// gets a path that exists.
        /// </summary>
        public NovaFileSystemWather(string path, string filter)
        {
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            filterName = filter;
            fsWather = new FileSystemWatcher(path);
            fsWather.IncludeSubdirectories = false;
            // The raw watcher is limited to names ending in .txt, and each handler also requires
            // an exact match with filterName, so an event is raised only when both conditions
            // hold.
            fsWather.Filter="*.txt";

            fsWather.Renamed += new RenamedEventHandler(fsWather_Renamed);

            fsWather.Changed += new FileSystemEventHandler(fsWather_Changed);

            fsWather.Created += new FileSystemEventHandler(fsWather_Created);

            fsWather.Deleted += new FileSystemEventHandler(fsWather_Deleted);
        }
        /// <summary>
        /// No events are raised until Start is called, because the constructor leaves
        /// EnableRaisingEvents at its default.
        /// </summary>
        public void Start()
        {// 开始监视
            fsWather.EnableRaisingEvents = true;
        }
        public void Stop()
        {//停止监视
            fsWather.EnableRaisingEvents = false;
        }

        /// <summary>
        /// For a rename, e.Name is the new name, so this fires when a file is renamed to
        /// filterName, not away from it.
        /// </summary>
        private void fsWather_Renamed(object sender, RenamedEventArgs e)
        {
            if (OnRenamed != null && e.Name==filterName)
            {
                OnRenamed(e.FullPath, e.Name);
            }
        }

       
      

        private void fsWather_Created(object sender, FileSystemEventArgs e)
        {
            if (OnCreated != null && e.Name==filterName)
            {
                OnCreated(e.FullPath, e.Name);
            }
        }


        private void fsWather_Deleted(object sender, FileSystemEventArgs e)
        {
            if (OnDeleted != null && e.Name==filterName)
            {
                OnDeleted(e.FullPath, e.Name);
            }
        }

        /// <summary>
        /// A single write to a file can raise several Changed events, and each one that passes the
        /// name check is passed on.
        /// </summary>
        private void fsWather_Changed(object sender, FileSystemEventArgs e)
        {
            if (OnChanged != null && e.Name==filterName)
            {
                OnChanged(e.FullPath, e.Name);
            }
        }

       
    }
}
