/*
 * Defines the XML messages for quick-view correction: a request object and a result object. The
 * request carries the operation type, area and screen row/column ranges, colour type, gamma
 * settings and a coefficient description. The result object records the requested operation and
 * its outcome codes. It can write itself to a file with XmlSerializer and rebuild an instance from
 * a byte buffer. Failures in either direction are logged through ErrMessageWrite and returned as
 * an empty string or null, not thrown. SerializableQuickDictionary lets the gamma table, a
 * Dictionary, go through XmlSerializer by writing each entry as item/key/value elements.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using System.Xml;
using Nova.Correct.Log;


namespace Nova.Correct.QuickViewCorrectCommon
{    
    /// <summary>
    /// 通讯文件类型枚举
    /// </summary>
    public enum CommunicationFileFileOperType
    {        
        //快速查看校正参数
        QuickViewCorrect = 0,
        Unknown = 1
    }

    /// <summary>
    /// 定义(快速查看校正)的操作类型
    /// </summary>
    [Serializable()]
    public enum QuickViewCorrectOperType  
    {
        //检查版本兼容性
        CheckCompatibility = 0,
        //保存当前的校正系数
        SaveAreaCoef = 1,
        //保存当前的校正系数
        SaveScreenCoef = 2,
        //获取当前查看的区域的校正系数
        ViewAreaCoef = 3,
        //获取当前查看的屏幕的校正系数
        ViewScreenCoef = 4,
        //设置gamma
        SetGamma = 5

    }

        /// <summary>
        /// XmlSerializer writes only public read/write properties, so the stored file name is not
        /// part of the XML and a deserialized instance has no file name. The public parameterless
        /// constructor is required for deserialization.
        /// </summary>
        [Serializable]
    public class QuickViewCorrectResultXMLFile
    {   
        /// <summary>
        /// Web返回的快速查看校正结果XML文件名
        /// 该XML文件格式在Nova.Correct.QuickViewCorrectCommon中进行定义
        /// 获取该文件格式：
        /// 1、 QuickViewCorrectOperType  QuickViewCorrectOperType：上位机请求的操作类型
        /// 2、 CommunicationFileFileOperResult  CommunicationFileFileOperResultFlag：下位机回复的操作结果类型
        /// </summary>

        //文件名
        string _quickViewCorrectResultXMLFileFileName = null;

        //请求操作类型
        QuickViewCorrectOperType  _quickViewCorrectOperType = QuickViewCorrectOperType.CheckCompatibility;

        //操作结果类型
        CommunicationFileFileOperResult _communicationFileFileOperResult = CommunicationFileFileOperResult.ParamErr;

        //LCT返回消息
        int _lctOperResult = -1;

        //文件结果类型(0--通知状态 1--结果状态)
        int _fileResultType = 1;

        //是否可以进入快速查看校正(-9非法，0是，-1否)
        int _canQuickState = 0;

        /// <summary>
        /// 构造方法
        /// </summary>
        public QuickViewCorrectResultXMLFile() { }

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="quickViewCorrectResultXMLFileFileName"></param>
        public QuickViewCorrectResultXMLFile(string quickViewCorrectResultXMLFileFileName)
        {
            // The stored name is only used by the parameterless ToXmlFile.
            this._quickViewCorrectResultXMLFileFileName = quickViewCorrectResultXMLFileFileName;
        }

        public QuickViewCorrectOperType QuickViewCorrectOperType
        {
            get { return _quickViewCorrectOperType; }
            set { _quickViewCorrectOperType = value; }
        }

        public CommunicationFileFileOperResult CommunicationFileFileOperResult
        {
            get { return _communicationFileFileOperResult; }
            set { _communicationFileFileOperResult = value; }
        }


        /// <summary>
        /// A new instance reports -1 here, ParamErr as the result and 1 as the file result type
        /// until these are set.
        /// </summary>
        public int LctOperResult
        {
            get { return _lctOperResult; }
            set { _lctOperResult = value; }
        }

        public int FileResultType
        {
            get { return _fileResultType; }
            set { _fileResultType = value; }
        }

        public int CanQuickState
        {
            get { return _canQuickState; }
            set { _canQuickState = value; }
        }

        /// <summary>
        /// 序列化
        /// </summary>
        /// <returns>The name of the file.</returns>
        public string ToXmlFile(string fileName)
        {
            // The result is the given name on success and an empty string on failure, so callers
            // detect failure by comparing with "". For example, ToXmlFile("r.xml") returns "r.xml"
            // once the file is written.
            if (SerilizeQuickViewCorrectResultXMLFile(fileName, this) == true)
            {
                return fileName;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Uses the name given at construction. After the parameterless constructor that name is
        /// null, StreamWriter throws, the exception is caught, and the result is "".
        /// </summary>
        public string ToXmlFile()
        {
            if (SerilizeQuickViewCorrectResultXMLFile(_quickViewCorrectResultXMLFileFileName, this) == true)
            {
                return _quickViewCorrectResultXMLFileFileName;
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// 序列化到文件
        /// </summary>
        /// <param name="fileName">The name of the file.</param>
        /// <param name="quickViewCorrectResultXMLFile">The result XML file.</param>
        /// <returns></returns>
        private bool SerilizeQuickViewCorrectResultXMLFile(string fileName, QuickViewCorrectResultXMLFile quickViewCorrectResultXMLFile)
        {
            try
            {
                XmlSerializer xs = new XmlSerializer(typeof(QuickViewCorrectResultXMLFile));
                // StreamWriter creates the file, or overwrites an existing one, before anything is
                // logged or serialized.
                TextWriter textWriter = new StreamWriter(fileName);

                //Log
                ErrMessageWrite.OutputErrorString("<<<<<<<<<<<<<<<<<<<<<<<<<SerilizeQuickViewCorrectResultXMLFile<<<<<<<<" + fileName);

                // The object passed here is always this, as both ToXmlFile overloads call it.
                xs.Serialize(textWriter, quickViewCorrectResultXMLFile);
                textWriter.Close();
                return true;
            }
            catch (Exception e)
            {   
                //打印错误
                ErrMessageWrite.OutputErrorString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:SerilizeQuickViewCorrectResultXMLFile---ERROR!!" + e.ToString());
                // The exception is logged with the application domain's friendly name, and the
                // caller sees false.
                return false;
            }
        }

        /// <summary>
        /// 反序列化
        /// </summary>
        /// <param name="fileBuffer"></param>
        /// <returns></returns>
        public QuickViewCorrectResultXMLFile DeSerilizeQuickViewCorrectResultXMLFile(byte[] fileBuffer)
        {
            // The instance's own fields are not used. A new object is built from the buffer, which
            // must hold the whole XML document, such as the bytes of a file written by ToXmlFile.
            // Any error, including a null buffer that makes MemoryStream throw, returns null.
            try
            {
                MemoryStream ms = new MemoryStream(fileBuffer);
                XmlSerializer xs = new XmlSerializer(typeof(QuickViewCorrectResultXMLFile));
                // Properties missing from the XML keep their field initializers, for example
                // LctOperResult stays -1.
                QuickViewCorrectResultXMLFile quickViewCorrectResultXMLFile = (QuickViewCorrectResultXMLFile)(xs.Deserialize(ms));
                return quickViewCorrectResultXMLFile;
            }
            catch (Exception e)
            {                
                //打印错误
                ErrMessageWrite.OutputErrorString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:DeSerilizeQuickViewCorrectResultXMLFile---ERROR!!" + e.ToString());
                return null;
            } 
        }
    }

    /// <summary>
    /// 定义(快速查看校正)的文件格式
    /// </summary>
    [Serializable()]
    public class QuickViewCorrectXMLFile
    {

        /// <summary>
        /// The operation type defaults to CheckCompatibility, value 0, and every range field
        /// defaults to 0 until set.
        /// </summary>
        QuickViewCorrectOperType _quickViewCorrectOperType;
        int _strAreaID;
        int _startCol; //校正系数文件对应的开始列
        int _startRow; //校正系数文件评定的开始行
        int _endCol; //校正系数文件对应的结束列
        int _endRow; //校正系数文件对应的结束行 


        int _colorType;  //屏的颜色类型(0-R/G/B/, 1-R, 2-G,3-B, 4-RG 5-GB 6-RB)
        bool _isEnableCorrect = false;
        /// <summary>
        /// A new request has correction disabled, view brightness 30 and gamma value 1.
        /// </summary>
        int _viewBright = 30;
        /// <summary>
        /// The table is created here, so it is not null after construction. XmlSerializer reads and
        /// writes it through SerializableQuickDictionary's IXmlSerializable methods.
        /// </summary>
        SerializableQuickDictionary<int, int> _gammaTableDic = new SerializableQuickDictionary<int, int>();
        float _gammaValue = 1f;

        public bool IsEnableCorrect
        {
            get { return _isEnableCorrect; }
            set { _isEnableCorrect = value; }
        }
        public int ViewBright
        {
            get { return _viewBright; }
            set { _viewBright = value; }
        }
        public SerializableQuickDictionary<int, int> GammaTableDic
        {
            get { return _gammaTableDic; }
            set { _gammaTableDic = value; }
        }
        public float GammaValue
        {
            get { return _gammaValue; }
            set { _gammaValue = value; }
        }


        //屏的开始列
        int _startScreenCol;
        //屏的开始行
        int _startScreenRow;
        //屏的结束列
        int _endScreenCol;
        //屏的结束行
        int _endScreenRow;
        //系数描述信息
        CoefDiscription _coefDiscription;

        #region Properties
        public QuickViewCorrectOperType QuickViewCorrectOperType
        {
            get { return _quickViewCorrectOperType; }
            set { _quickViewCorrectOperType = value; }
        }
        /// <summary>
        /// AreaID is the property name that appears in the XML for _strAreaID.
        /// </summary>
        public int AreaID
        {
            get { return _strAreaID; }
            set { _strAreaID = value; }
        }
        public int StartCol
        {
            get { return _startCol; }
            set { _startCol = value; }
        }
        public int StartRow
        {
            get { return _startRow; }
            set { _startRow = value; }
        }
        public int EndCol
        {
            get { return _endCol; }
            set { _endCol = value; }
        }
        public int EndRow
        {
            get { return _endRow; }
            set { _endRow = value; }
        }
        public int ColorType
        {
            get { return _colorType; }
            set { _colorType = value; }
        }

        public int StartScreenCol
        {
            get { return _startScreenCol; }
            set { _startScreenCol = value; }
        }
        public int StartScreenRow
        {
            get { return _startScreenRow; }
            set { _startScreenRow = value; }
        }

        public int EndScreenCol
        {
            get { return _endScreenCol; }
            set { _endScreenCol = value; }
        }
        public int EndScreenRow
        {
            get { return _endScreenRow; }
            set { _endScreenRow = value; }
        }
        /// <summary>
        /// This field has no initializer, so it stays null unless set. XmlSerializer leaves a null
        /// reference out of the output.
        /// </summary>
        public CoefDiscription CoefDiscription
        {
            get { return _coefDiscription; }
            set { _coefDiscription = value; }
        }
        #endregion

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create instances when
        /// reading.
        /// </summary>
        public QuickViewCorrectXMLFile()
        {
        }
         
    }

    /// <summary>
    /// 系数描述信息
    /// </summary>
    [Serializable()]
    public class CoefDiscription
    {
        //起始位置
        int _startIndex;
        //结束位置
        int _endIndex;
        //数据长度
        int _dataLength;

        /// <summary>
        /// 起始位置
        /// </summary>
        public int StartIndex
        {
            get { return _startIndex; }
            set { _startIndex = value; }
        }

        /// <summary>
        /// 结束位置
        /// </summary>
        public int EndIndex
        {
            get { return _endIndex; }
            set { _endIndex = value; }
        }

        /// <summary>
        /// 数据长度
        /// </summary>
        public int DataLength
        {
            // Each value is stored as given, and none is derived from the others.
            get { return _dataLength; }
            set { _dataLength = value; }
        }

    }


    /// <summary>
    /// SerializableDictionary
    /// </summary>
    /// <typeparam name="TKey"></typeparam>
    /// <typeparam name="TValue"></typeparam>
    public class SerializableQuickDictionary<TKey, TValue> : Dictionary<TKey, TValue>, IXmlSerializable
    {
        #region IXmlSerializable 成员

        /// <summary>
        /// Returning null is the usual choice when implementing IXmlSerializable.
        /// </summary>
        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        /// <param name="reader"></param>
        public void ReadXml(System.Xml.XmlReader reader)
        {
            // New serializers for the key and value types are built on every call.
            XmlSerializer keySerializer = new XmlSerializer(typeof(TKey));
            XmlSerializer valueSerializer = new XmlSerializer(typeof(TValue));

            // An empty element such as <GammaTableDic /> has no children and no end tag, so it is
            // consumed and returns before the loop; otherwise Read steps past the start tag onto the first item
            // or the closing tag.
            if (reader.IsEmptyElement) { reader.Read(); return; }
            // If nothing more can be read, the method returns with no entries added.
            if (!reader.Read()) return;

            // Each pass consumes one complete item element. The loop stops at the closing tag of
            // the dictionary element.
            while (reader.NodeType != XmlNodeType.EndElement)
            {
                reader.ReadStartElement("item");

                reader.ReadStartElement("key");
                // The key serializer reads the typed element nested inside key, such as
                // <int>0</int>.
                TKey key = (TKey)keySerializer.Deserialize(reader);
                reader.ReadEndElement();

                reader.ReadStartElement("value");
                TValue value = (TValue)valueSerializer.Deserialize(reader);
                reader.ReadEndElement();

                reader.ReadEndElement();
                // MoveToContent skips whitespace, so the loop test sees either the next item or
                // the end tag.
                reader.MoveToContent();
                // Dictionary.Add throws on a key already present, so a repeated key in the XML
                // stops the read.
                this.Add(key, value);
            }
            // Consuming the dictionary's closing tag lets the outer serializer continue with the
            // next property.
            reader.ReadEndElement();
        }

        /// <param name="writer"></param>
        public void WriteXml(System.Xml.XmlWriter writer)
        {
            // XmlSerializer writes the enclosing property element, so only the items go here. An
            // entry 0→16 becomes <item><key><int>0</int></key><value><int>16</int></value></item>,
            // which is the form ReadXml expects.
            XmlSerializer keySerializer = new XmlSerializer(typeof(TKey));
            XmlSerializer valueSerializer = new XmlSerializer(typeof(TValue));

            // Items are written in the dictionary's enumeration order.
            foreach (TKey key in this.Keys)
            {         
                writer.WriteStartElement("item");

                writer.WriteStartElement("key");
                keySerializer.Serialize(writer, key);
                writer.WriteEndElement();

                writer.WriteStartElement("value");
                valueSerializer.Serialize(writer, this[key]);
                writer.WriteEndElement();

                writer.WriteEndElement();
            }
        }

        #endregion
    }

    /// <summary>
    /// 上位机与下位机交互时，需要进行文件操作的结果类型枚举
    /// </summary>
    public enum CommunicationFileFileOperResult
    {
        /// <summary>
        /// These numeric codes travel in the result XML. A result object whose outcome is never set
        /// reports ParamErr (5).
        /// </summary>
        CheckFileOperSuccess = 0,  //文件操作成功
        QuickViewCorrectSuccess = 1,  //校正成功
        QuickViewCorrectFileTypeErr = 2, //文件类型错误
        SerilizeQuickViewCorrectErr = 3, //序列化快速查看校正文件错误
        DeSerilizeQuickViewCorrectErr = 4, //反序列化快速查看校正文件错误
        ParamErr = 5, //参数错误
        CoefLengthLessErr = 6, //系数长度小于期望长度
        CoefLengthMoreErr = 7, //系数长度大于期望长度
        SaveCoefErr = 8, //校正系数保存失败
        ReadCoefErr = 9, //读取当前屏或区域的系数失败
        ViewScreenErr = 10, // 查看屏，但此时查看屏的标志位为FALSE
        LCTOperErr = 11 // LCT执行操作失败
    }
}
