/*
 * Holds a block of register bytes with a base address, loaded from and saved to an encrypted file
 * whose plaintext is a two-byte tag, four base-address bytes and then the data. The file
 * constructor decrypts through DataFileKeyCodec, checks the tag and fills _registerData. ReadData
 * and WriteData work only on that array in memory, and nothing reaches disk until UpdateToFile or
 * UpdatePartToFile encrypts a rebuilt image. _registerDataClone keeps the data as last loaded or
 * saved. UpdatePartToFile lays one changed range of the live data over that copy, so edits outside
 * the range are not written by that call.
 */
using System;
using System.Linq;
using System.IO;
using log4net;
using System.Reflection;
using Nova.Codec.KeyCodec;

namespace Nova.IO.Communication
{
    public class BaseDataRegister : IDataRegister
    {
        #region 字段
        /// <summary>
        /// Named after the declaring type found through reflection; only the catch blocks of the
        /// file constructor and the two save methods log through it.
        /// </summary>
        private readonly ILog logger = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);
        #endregion

        #region 变量
        //寄存器基地址
        protected UInt32 _baseAddr = 0x0000;
        private static String DebugConstValue = AppDomain.CurrentDomain.FriendlyName + "--ControllerRegister";
        //文件头
        private Byte[] TAG = new byte[2] { 0x52, 0x45 };
        /// <summary>
        /// The header is TAGLENGTH + BASEADDRLENGTH = 6 bytes, so register data always begins at
        /// offset 6 of the decrypted image.
        /// </summary>
        private int BASEADDRLENGTH = 4;
        private int TAGLENGTH = 2;
        //寄存器数据内容
        protected Byte[] _registerData = null;
        //寄存器数据内容拷贝
        protected Byte[] _registerDataClone = null;
        #endregion

        #region 属性
        /// <summary>
        /// Both save methods write this value into the header, so setting it changes only the next
        /// file written, not the data bytes.
        /// </summary>
        public UInt32 BaseAddr
        {
            get { return _baseAddr; }
            set { _baseAddr = value; }
        }
        #endregion

        #region 构造函数
        public BaseDataRegister(String fileName)
        {
            _baseAddr = 0x0000;
            _registerData = null;
            _registerDataClone = null;
            // A missing file, failed decryption, an image under 6 bytes or a wrong tag all end
            // construction with base address 0 and null data, and ReadData then returns false
            // until WriteData creates an array.
            if (File.Exists(fileName))
            {
                MemoryStream ms = null;
                try
                {
                    Byte[] decryptBytes = null;
                    if(!DataFileKeyCodec.DecryptFiletoData(fileName, out decryptBytes))
                        return;
                    using (ms = new MemoryStream(decryptBytes))
                    {
                        Int64 length = ms.Length;
                        Byte[] oneTag = new byte[TAGLENGTH];
                        // A 6-byte image passes this check and yields a base address with no data.
                        if (length < TAGLENGTH+BASEADDRLENGTH)
                            return;
                        ms.Read(oneTag,0,TAGLENGTH);
                        // A mismatch returns before _baseAddr is read, so it stays 0.
                        for (int index = 0; index < TAGLENGTH; index++)
                        {
                            if (oneTag[index] != TAG[index])
                                return;
                        }
                        Byte[] baseAddr;
                        baseAddr = new byte[BASEADDRLENGTH];
                        ms.Read(baseAddr,0,BASEADDRLENGTH);
                        // The four bytes after the tag become the base address; the save methods
                        // write it back through GetLittleEndianBytes.
                        _baseAddr = NovaBitConverter.GetUint32FromBytes(baseAddr);
                        // Everything after the header is data, e.g. a 38-byte image gives 32 data
                        // bytes.
                        Int64 dataLength = length - (TAGLENGTH + BASEADDRLENGTH);
                        if (dataLength > 0)
                        {
                            _registerData = new byte[dataLength];
                            // The stream sits at position 6 with exactly dataLength bytes left, so
                            // reading until -1 fills the array without passing its end.
                            int result=ms.ReadByte();
                            int index=0;
                            while (result != -1)
                            {
                                _registerData[index] = (byte)result;
                                result = ms.ReadByte();
                                index++;
                            }
                        }
                    }
                    // When the file holds only the 6-byte header, _registerData is still null, so
                    // no snapshot is taken.
                    if (_registerData != null)
                        _registerDataClone = (Byte[])_registerData.Clone();
                }
                catch (Exception e)
                {
                    // Clearing here leaves no partly parsed state; the snapshot is still null
                    // because it is only assigned after parsing finishes.
                    _baseAddr = 0x0000;
                    _registerData = null;
                    if (ms != null)
                    {
                        ms.Close();
                        ms.Dispose();
                        ms = null;
                    }
                    logger.Error("从文件构造寄存器对象异常",e);
                }
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="data"> </param>
        public BaseDataRegister(Byte[] data)
        {
            // Two copies keep the caller's array, the working data and the snapshot apart, so a
            // later change to one does not show in the others; with null data both stay null and
            // the base address stays 0.
            if(null!=data)
            {
                _registerData = (Byte[]) data.Clone();
                _registerDataClone = (Byte[]) _registerData.Clone();
            }
        }
        #endregion

        #region 方法
        /// <summary>
        /// 刷新寄存器内容到指定文件，文件的基地址为0x0000
        /// </summary>
        /// <param name="fileName"> </param>
        /// <returns></returns>
        public virtual Boolean UpdateToFile(String fileName)
        {
            // Writes the tag, the base address, then all of _registerData (header only when it is
            // null), and returns what EncryptDatatoFile returns.
            Boolean result = false;
            MemoryStream ms = null;

            try
            {
                byte[] plainBytes = null;
                using (ms = new MemoryStream())
                {
                    Byte[] baseAddrBytes = new byte[BASEADDRLENGTH];
                    baseAddrBytes = NovaBitConverter.GetLittleEndianBytes(_baseAddr);
                    ms.Write(TAG,0,TAGLENGTH);
                    ms.Write(baseAddrBytes,0,BASEADDRLENGTH);
                    if (_registerData != null)
                        ms.Write(_registerData,0,_registerData.Length);
                    result = true;

                    plainBytes=ms.ToArray();
                    result=DataFileKeyCodec.EncryptDatatoFile(plainBytes, fileName);
                }
                // Runs after any return from EncryptDatatoFile, so a later UpdatePartToFile starts
                // from the full data passed to it here.
                _registerDataClone = _registerData == null ? null : (Byte[])_registerData.Clone();
            }
            catch (Exception e)
            {
                // On an exception the snapshot keeps its earlier contents.
                result = false;
                if (ms != null)
                {
                    ms.Close();
                    ms.Dispose();
                    ms = null;
                }
                logger.Error("将新的寄存器数据写入文件异常", e);
            }
            return result;
        }

        /// <summary>
        /// 刷新变化后的部分内存数据内容到指定文件，文件的基地址为0x0000
        /// </summary>
        /// <returns></returns>
        public virtual Boolean UpdatePartToFile(String fileName, Int32 destPos, Int32 srcPos, Int32 length)
        {
            // Builds the image from the snapshot, then overwrites length bytes at destPos (counted
            // from the data start) with live data from srcPos; e.g. a 16-byte snapshot with
            // destPos 4, srcPos 4 and length 2 rewrites stream positions 10 and 11 and keeps the
            // other 14 bytes as last saved.
            Boolean result = false;
            MemoryStream ms =null;

            try
            {
                byte[] plainBytes = null;
                using (ms = new MemoryStream())
                {
                    Byte[] baseAddrBytes = new Byte[BASEADDRLENGTH];
                    baseAddrBytes = NovaBitConverter.GetLittleEndianBytes(_baseAddr);
                    ms.Write(TAG,0,TAGLENGTH);
                    ms.Write(baseAddrBytes,0,BASEADDRLENGTH);
                    // posbak is 6, where the data starts in the stream.
                    Int64 posbak = ms.Position;
                    // If this lies past the end of the snapshot, MemoryStream zero-fills the gap
                    // when the write below extends it, e.g. a null snapshot with destPos 3 gives
                    // three zero bytes before the written range.
                    Int64 curPos = ms.Position + destPos;
                  
                    if ( null != _registerDataClone)
                        ms.Write(_registerDataClone,0,_registerDataClone.Length);
                    // Moving back over the snapshot bytes makes the next write overwrite them
                    // rather than append.
                    ms.Position = curPos;
                     if (_registerData != null)
                         ms.Write(_registerData, srcPos, length);
                    result = true;

                    plainBytes=ms.ToArray();
                    // The new snapshot is everything after the header, so it grows when the range
                    // reaches past the old end; _registerData itself is not changed.
                    _registerDataClone = new byte[plainBytes.Length-posbak];
                    Array.Copy(plainBytes, posbak, _registerDataClone, 0, _registerDataClone.Length);

                    // The snapshot was replaced above, before this result is known.
                    result = DataFileKeyCodec.EncryptDatatoFile(plainBytes, fileName);
                }
            }
            catch (Exception e)
            {
                result = false;
                if (ms != null)
                {
                    ms.Close();
                    ms.Dispose();
                    ms = null;
                }
                logger.Error("将新的寄存器数据写入文件异常", e);
            }
            return result;

        }

        /// <summary>
        /// 从指定单元中读取相应数量的数据
        /// </summary>
        ///<param name="offset">从哪个开始读</param> 
        ///<param name="readCnt">读数据的数量</param> 
        ///<param name="data">读到的数据</param> 
        /// <returns></returns>
        public virtual Boolean ReadData(Int32  offset, Int32 readCnt, out Byte[] data)
        {
            // data stays null whenever false is returned.
            data = null;
            if (null == _registerData)
                return false;

            Int32 dataLength = _registerData.Length;
            Int32 start = offset ;
            Int32 end = start + readCnt;
            data = new byte[readCnt];
            // E.g. 10 data bytes, offset 8, readCnt 4: data[0] and data[1] come from bytes 8 and
            // 9, data[2] and data[3] are 0xFF.
            if (dataLength < end) // 越长度位置补0xFF
            {
                int dataIndex = 0;
                for (int i = start; i < end; i++)
                {
                    if (_registerData.Length <= i)
                        data[dataIndex] = 0xFF;
                    else
                        data[dataIndex] = _registerData[i];
                    dataIndex++;
                }
            }
            else
            {
                // The whole range lies inside the data, so it is copied in one step.
                Array.Copy(_registerData, start, data, 0, readCnt);
            }

            return true;
        }

 
        /// <summary>
        /// 将指定的数据写入到指定的位置
        /// </summary>
        /// <param name="offset">数据偏移量</param>
        /// <param name="data"> </param>
        /// <returns></returns>
        public virtual Boolean WriteData(Int32  offset, Byte[] data)
        {
            // Changes only the in-memory array; neither the file nor the snapshot changes until a
            // save method runs.
            if (null == data || data.Length <= 0)
                return false;

            Int32 dataLength = data.Length;
            Int32 start = offset ;
            Int32 end = start + dataLength;
            // A first write makes an array of data.Length bytes, which the resize below grows to
            // offset + length; e.g. offset 4 with 3 bytes ends as 7 bytes, the first 4 zero.
            if (null == _registerData)
              _registerData = new Byte[dataLength];

            // The array grows but never shrinks, and Array.Resize keeps existing bytes and
            // zero-fills new ones.
            if(_registerData.Length<end)
                Array.Resize<Byte>(ref _registerData,end);
            int dataIndex = 0;
            for (int i = start; i < end; i++)
            {
                _registerData[i] = data[dataIndex];
                dataIndex++;
            }
            return true;
        }

        #endregion
    }
}
