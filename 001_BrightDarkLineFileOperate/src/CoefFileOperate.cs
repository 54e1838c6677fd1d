/*
 * Creates, reads and patches binary files of 16-bit per-pixel coefficients for a screen,
 * optionally passing them through a native encrypt/decrypt library. A full-screen file is a packed
 * CoefFileHeader followed by width×height two-byte values in row order. An area file is an
 * AreaCoefFileHeader followed by the values of one rectangle. Methods taking needEncrypt decrypt
 * the file first, read its header for the bounds, seek to byte offsets computed from pixel
 * coordinates, then encrypt it again. Every native call uses the two unmanaged key and iv buffers
 * allocated by the constructor. The create, read and write methods return FileOperateResult codes
 * as ints rather than throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Runtime.InteropServices;
using BrightDarkLineFileOperate.Log;

namespace BrightDarkLineFileOperate
{
    /// <summary>
    ///修正概要文件中的修正量文件操作
    /// </summary>
    public class CoefFileOperate
    {
        /// <summary>
        /// Written into the header of every file made by InitCoefFile, so set it before calling
        /// that method.
        /// </summary>
        private byte _fileVersion;

        /// <summary>
        /// FileVersion 版本号
        /// </summary>
        public byte FileVersion
        {
            get { return _fileVersion; }
            set { _fileVersion = value; }
        }


        /// <summary>
        /// Exposed read-only through Key; its character count also sets the size of both unmanaged
        /// buffers allocated in the constructor.
        /// </summary>
        private string _key = "YOUR_KEY"; //加解密用的key
        public string Key
        {
            get { return _key; }
        }

        /// <summary>
        /// Passed by ref to every EncryptFile and DecryptFile call, together with _ivPtr; both
        /// belong to this instance for its whole lifetime.
        /// </summary>
        private IntPtr _keyPtr;
        private IntPtr _ivPtr;

        /// <summary>
        /// Allocates the two unmanaged buffers once per instance so all later native calls can
        /// share them.
        /// </summary>
        public CoefFileOperate()
        {
            _keyPtr = Marshal.AllocHGlobal(_key.Length);
            _ivPtr = Marshal.AllocHGlobal(_key.Length);
        }

        /// <summary>
        /// Releases the buffers only when the instance is finalized, so no native call may run
        /// after this object becomes unreachable.
        /// </summary>
        ~CoefFileOperate()
        {
            Marshal.FreeHGlobal(_keyPtr);
            Marshal.FreeHGlobal(_ivPtr);
        }

        /// <summary>
        /// 为每块系统区域初始化明暗线修正文件。默认初始化为：全亮度可见。
        /// </summary>
        /// <param name="filePath">要创建的文件路径（含名称、后缀）</param>
        /// <param name="screenWidth"></param>
        /// <param name="screenHeight"></param>
        /// <param name="needEncrypt"></param>
        /// <returns></returns>
        public int InitCoefFile(string filePath, long screenWidth, long screenHeight, bool needEncrypt = true)
        {
            // Any exception, including from the native encrypt call, becomes RaiseAnException (-7)
            // rather than propagating.
            try
            {
                //先对文件中已有内容进行清除
                if (File.Exists(filePath))
                {
                    // Deleting first means the file is always rebuilt from scratch, so no bytes
                    // from an older, larger file survive past the new end.
                    File.Delete(filePath);
                }

                //创建文件
                using (FileStream fs = File.Open(filePath, FileMode.OpenOrCreate, FileAccess.Write))
                {
                    //文件头初始化
                    fs.Seek(0, SeekOrigin.Begin);

                    // Data length in bytes, at two bytes per pixel. Example: 1920×1080 gives
                    // 1920*1080*2 = 4,147,200 bytes after the header.
                    long len = screenWidth * screenHeight * pixelCoefLen;
                    // CoefFileHeader is packed with Pack = 1, so the header is 1 + 4 + 4 + 8 = 17
                    // bytes, and the data starts at byte 17.
                    byte[] headByteArray = Helper.StructToBytes(new CoefFileHeader()
                    {
                        fileVersion = this.FileVersion,
                        screenWidth = (int)screenWidth,
                        screenHeight = (int)screenHeight,
                        len = len
                    });
                    // The data section is seeked to headerLen next, so the header size written
                    // here must match Marshal.SizeOf of the struct.
                    fs.Write(headByteArray, 0, headByteArray.Length);

                    //修正内容初始化
                    fs.Seek(headerLen, SeekOrigin.Begin);

                    // The whole data section is built in memory at once. Its size is len, which is
                    // cast to the array length, so a very large screen needs an equally large
                    // buffer.
                    byte[] coefBytes = new byte[len];

                    // The loop steps two bytes per pass: the body advances i once more through
                    // ++i. len is always even because it is a multiple of pixelCoefLen.
                    for (long i = 0; i < len; i++)
                    {
                        coefBytes[i] = 0x01;
                        // Each pixel becomes the byte pair 0x01, 0x00, which is the initial "fully
                        // visible" value described in the summary.
                        coefBytes[++i] = 0x00;
                    }

                    fs.Write(coefBytes, 0, coefBytes.Length);
                }

                //加密修正概要文件
                if (needEncrypt)
                {
                    //加密
                    IntPtr filePtr = Marshal.StringToHGlobalAnsi(filePath);
                    // Runs after the using block has closed the stream, so the native code works
                    // on a complete file. The ANSI path copy is freed right after the call either
                    // way.
                    bool encrypted = EncryptFile(ref _keyPtr, ref _ivPtr, ref filePtr);
                    Marshal.FreeHGlobal(filePtr);
                    if (!encrypted)
                    {
                        FileOperateResult failed = FileOperateResult.RaiseAnException;
                        // Enum GetHashCode yields the underlying int here, so callers receive -7;
                        // Success at the end yields 0.
                        return failed.GetHashCode();
                    }
                }

                FileOperateResult result = FileOperateResult.Success;
                return result.GetHashCode();

            }
            catch (Exception)
            {
                FileOperateResult result = FileOperateResult.RaiseAnException;
                return result.GetHashCode();
            }
        }

        /// <summary>
        /// 文件头长度
        /// </summary>
        private readonly int headerLen = Marshal.SizeOf(typeof(CoefFileHeader));
        /// <summary>
        /// Ushort在内存中占2个字节长
        /// </summary>
        private readonly int pixelCoefLen = Marshal.SizeOf(typeof(UInt16));
        /// <summary>
        /// AreaCoefFileHeader uses Pack = 4, so four ints plus one Int64 give 24 bytes, the offset
        /// where area data begins.
        /// </summary>
        private readonly int areaHeaderLen = Marshal.SizeOf(typeof(AreaCoefFileHeader));

        /// <summary>
        /// 读取文件头信息
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="needEncrypt">是否需要解密</param>
        /// <returns></returns>
        public CoefFileHeader ReadCoefFileHeaderFromFile(string filePath, bool needEncrypt = false)
        {
            //加密后路径会发生变化，要先解密
            IntPtr filePtr = IntPtr.Zero;
            // When decrypting, the same unmanaged path pointer is reused for the encrypt call
            // below and freed only afterwards.
            if (needEncrypt)
            {
                //解密
                filePtr = Marshal.StringToHGlobalAnsi(filePath);
                DecryptFile(ref _keyPtr, ref _ivPtr, ref filePtr);
            }

            // Only the first headerLen bytes are read. A file shorter than the header leaves the
            // tail of this buffer zero.
            byte[] headByteArray = new byte[headerLen];
            using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
            {
                fs.Seek(0, SeekOrigin.Begin);
                fs.Read(headByteArray, 0, headerLen);
            }


            // Encrypts again after the stream is disposed, so the file is back in its encrypted
            // form whenever needEncrypt was true.
            if (needEncrypt)
            {
                //加密
                EncryptFile(ref _keyPtr, ref _ivPtr, ref filePtr);
                Marshal.FreeHGlobal(filePtr);
            }

            // The raw bytes map field by field onto the packed struct; no check is made here, and
            // CheckCoefFileHeader does the validation.
            return Helper.BytesToStruct<CoefFileHeader>(headByteArray);
        }

        /// <summary>
        /// 将修正量数据数组写入某个概要修正量文件的指定位置
        /// </summary>
        /// <param name="filePath">概要修正量文件路径</param>
        /// <param name="startX">X起始位置</param>
        /// <param name="startY">Y起始位置</param>
        /// <param name="width">长度</param>
        /// <param name="height">宽度</param>
        /// <param name="coefArray">修正量数据</param>
        /// <param name="needEncrypt">是否需要解密和加密操作</param>
        /// <returns></returns>
        public int WriteCoefToFile(string filePath, long startX, long startY, long width, long height, UInt16[] coefArray, bool needEncrypt = true)
        {
            // Stays zero until decryption succeeds, so the finally block encrypts again only a
            // file that this call actually decrypted.
            IntPtr filePtr = IntPtr.Zero;
            try
            {
                if (File.Exists(filePath) == false)
                {
                    FileOperateResult fileIs = FileOperateResult.FileIsNotExist;
                    return fileIs.GetHashCode();
                }

                //加密后路径会发生变化，要先解密
                if (needEncrypt)
                {
                    //解密
                    IntPtr decryptPtr = Marshal.StringToHGlobalAnsi(filePath);
                    // On failure the path buffer is freed here and filePtr stays zero, so the
                    // finally block will not try to encrypt.
                    if (!DecryptFile(ref _keyPtr, ref _ivPtr, ref decryptPtr))
                    {
                        Marshal.FreeHGlobal(decryptPtr);
                        FileOperateResult failed = FileOperateResult.RaiseAnException;
                        return failed.GetHashCode();
                    }
                    filePtr = decryptPtr;
                }


                //需要从头文件中读取系统屏幕分辨率信息
                var screenInfo = ReadCoefFileHeaderFromFile(filePath);
                // Both end coordinates are exclusive. Example: on a 1920-wide screen, startX 1900
                // with width 20 passes, but width 21 returns -2.
                if (startX + width > screenInfo.screenWidth
                    || startY + height > screenInfo.screenHeight)
                {
                    FileOperateResult outOfRange = FileOperateResult.OutOfResolutionRange;
                    return outOfRange.GetHashCode();
                }

                // Checks the array byte size against the header's data length, before the exact
                // width*height check below.
                if (coefArray.Length * pixelCoefLen > screenInfo.len)
                {
                    FileOperateResult outOfDataLength = FileOperateResult.OutOfDataLength;
                    return outOfDataLength.GetHashCode();
                }

                // The array must hold exactly one value per pixel of the rectangle, row by row, or
                // -4 is returned.
                if (coefArray.Length != width * height)
                {
                    FileOperateResult dataError = FileOperateResult.DataLengthError;
                    return dataError.GetHashCode();
                }

                // Byte offset of the rectangle's first pixel within the data section. Example:
                // width 1920, startX 10, startY 2 gives (1920*2 + 10)*2 = 7,700.
                int startOffset = (int)(screenInfo.screenWidth * startY + startX) * pixelCoefLen;


                using (FileStream fs = File.Open(filePath, FileMode.Open, FileAccess.Write))
                {

                    // A full-width rectangle is contiguous in the file, so one WriteAux call
                    // writes all rows at once.
                    if (width == screenInfo.screenWidth)
                    {
                        WriteAux(fs, headerLen, startOffset, screenInfo.screenWidth, coefArray.Length, coefArray);
                    }
                    else
                    {
                        // Otherwise each row is written separately. Row i starts one screen row
                        // (screenWidth*2 bytes) further on and takes values i*width to
                        // i*width+width-1 from coefArray.
                        for (int i = 0; i < height; i++)
                        {
                            WriteAux(fs, headerLen, startOffset, screenInfo.screenWidth, width, coefArray, i);
                        }
                    }

                }

                //加密修正概要文件
                if (needEncrypt)
                {
                    // The file is encrypted again here on the success path. Early returns and
                    // exceptions encrypt it again in the finally block.
                    EncryptFile(ref _keyPtr, ref _ivPtr, ref filePtr);
                    Marshal.FreeHGlobal(filePtr);
                    filePtr = IntPtr.Zero;
                }


                FileOperateResult result = FileOperateResult.Success;
                return result.GetHashCode();
            }
            catch (Exception ex)
            {
                // After logging, the finally block still runs, so a file decrypted before the
                // exception gets encrypted again.
                Log.Log.LogException(ex);
                FileOperateResult result = FileOperateResult.RaiseAnException;
                return result.GetHashCode();
            }
            finally
            {
                if (filePtr != IntPtr.Zero)
                {
                    EncryptFile(ref _keyPtr, ref _ivPtr, ref filePtr);
                    Marshal.FreeHGlobal(filePtr);
                }
            }
        }

        /// <summary>
        /// The rectangle's row stride comes from width, while tempArrayLen values are copied from
        /// coefArray starting at index*tempArrayLen. This is shared by the screen and area writers,
        /// which pass their own header length.
        /// </summary>
        private void WriteAux(FileStream fs, int headerLen, int startOffset, long width, Int64 tempArrayLen, UInt16[] coefArray, int index = 0)
        {
            // Example: header 17, startOffset 7,700, width 1920, index 3 seeks to 17 + 7,700 +
            // 3*1920*2 = 19,237.
            long realStart = headerLen + startOffset + index * width * pixelCoefLen;
            fs.Seek(realStart, SeekOrigin.Begin);

            byte[] tempCoefByteList = new byte[tempArrayLen * pixelCoefLen];

            int j = 0;
            // Row index times row length picks the row's slice out of the flat coefficient array.
            int startIndex = (int)(index * tempArrayLen);
            for (int i = startIndex; j < tempCoefByteList.Length; i++)
            {
                // Each ushort becomes two bytes through Helper, which are copied in the order
                // Helper returns them.
                byte[] byteTemp = Helper.UshortToBytes(coefArray[i]);
                //正常成功示例：0x01,0x00
                tempCoefByteList[j] = byteTemp[0];//0x01 // 0000 0001
                tempCoefByteList[++j] = byteTemp[1];//0x00 // 0000 0000
                // Together with the ++j above, this moves j forward by two per value, so the loop
                // ends once tempArrayLen values are stored.
                ++j;
            }
            fs.Write(tempCoefByteList, 0, tempCoefByteList.Length);
        }

        /// <summary>
        /// 从某个概要修正量文件的指定位置读取修正量数据
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="startX"></param>
        /// <param name="startY"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="coefArray"></param>
        /// <param name="needEncrypt"></param>
        /// <returns></returns>
        public int ReadCoefFromFile(string filePath, long startX, long startY, long width, long height, out UInt16[] coefArray, bool needEncrypt = true)
        {
            // Stays null on every non-success return. On success it holds width*height values in
            // row order.
            coefArray = null;
            // The list is created on first use of Value. If height is zero, nothing is read, and
            // the ToArray below still produces an empty array.
            Lazy<List<UInt16>> coefByteList = new Lazy<List<UInt16>>();

            try
            {

                if (File.Exists(filePath) == false)
                {
                    FileOperateResult fileIs = FileOperateResult.FileIsNotExist;
                    return fileIs.GetHashCode();
                }

                //加密后路径会发生变化，要先解密
                IntPtr filePtr = IntPtr.Zero;
                // Unlike the other methods, this unmanaged buffer is allocated by size and handed
                // to the native calls as it is.
                if (needEncrypt)
                {
                    //解密
                    filePtr = Marshal.AllocHGlobal(filePath.Length);
                    DecryptFile(ref _keyPtr, ref _ivPtr, ref filePtr);
                }

                //需要从头文件中读取系统屏幕分辨率信息
                var screenInfo = ReadCoefFileHeaderFromFile(filePath);
                if (startX + width > screenInfo.screenWidth
                    || startY + height > screenInfo.screenHeight)
                {
                    FileOperateResult outOfRange = FileOperateResult.OutOfResolutionRange;
                    return outOfRange.GetHashCode();
                }

                // Same offset formula as in WriteCoefToFile: (row*screenWidth + column) pixels
                // times two bytes.
                int startOffset = (int)(screenInfo.screenWidth * startY + startX) * pixelCoefLen;

                //读取对应数据部分
                using (FileStream fs = File.Open(filePath, FileMode.Open, FileAccess.Read))
                {

                    // A full-width region is contiguous in the file, so it is read in a single
                    // call of width*height values.
                    if (width == screenInfo.screenWidth)
                    {
                        ReadAux(fs, headerLen, startOffset, screenInfo.screenWidth, width * height, ref coefByteList);
                    }
                    else
                    {
                        // Narrower regions are read row by row, each ReadAux call appending width
                        // values to the shared list.
                        for (int i = 0; i < height; i++)
                        {
                            ReadAux(fs, headerLen, startOffset, screenInfo.screenWidth, width, ref coefByteList, i);
                        }
                    }

                }
                coefArray = coefByteList.Value.ToArray();

                //加密修正概要文件
                if (needEncrypt)
                {
                    // Encrypts again only on the success path; the early returns above do not
                    // reach this step.
                    EncryptFile(ref _keyPtr, ref _ivPtr, ref filePtr);
                    Marshal.FreeHGlobal(filePtr);
                }

                FileOperateResult result = FileOperateResult.Success;
                return result.GetHashCode();
            }
            catch (Exception ex)
            {
                Log.Log.LogException(ex);
                FileOperateResult result = FileOperateResult.RaiseAnException;
                return result.GetHashCode();
            }
        }

        /// <summary>
        /// Appends to the caller's list rather than returning values, so repeated calls per row
        /// build a single flat result in order.
        /// </summary>
        private void ReadAux(FileStream fs, int headerLen, int startOffset, long width, Int64 tempArrayLen, ref Lazy<List<UInt16>> coefByteList, int index = 0)
        {
            long realStart = headerLen + startOffset + index * width * pixelCoefLen;
            fs.Seek(realStart, SeekOrigin.Begin);
            byte[] temp = new byte[tempArrayLen * pixelCoefLen];

            // A single Read call fills the buffer. Bytes past the end of the file stay zero and
            // still become values.
            fs.Read(temp, 0, temp.Length);
            for (int i = 0; i < temp.Length; i++)//每2个字节的数据构建1个UInt16数据
            {
                // The second argument advances i, so each pass consumes two bytes and yields one
                // UInt16.
                UInt16 singleItem = Helper.BuildUInt16(temp[i], temp[++i]);
                coefByteList.Value.Add(singleItem);
            }
        }

        /// <summary>
        /// 创建概要修正量文件，将某区区域的修正量数据固化到其中去
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="startX"></param>
        /// <param name="startY"></param>
        /// <param name="endX"></param>
        /// <param name="endY"></param>
        /// <param name="coefArray"></param>
        /// <returns></returns>
        public int CreateAreaCoefFile(string filePath, long startX, long startY, long endX, long endY, UInt16[] coefArray)
        {
            try
            {
                //先对文件中已有内容进行清除
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }

                //创建文件
                using (FileStream fs = File.Open(filePath, FileMode.OpenOrCreate, FileAccess.Write))
                {
                    //文件头初始化
                    fs.Seek(0, SeekOrigin.Begin);

                    // Bounds are inclusive on both ends. Example: startX 0, endX 99, startY 0,
                    // endY 9 gives 100*10*2 = 2,000 bytes.
                    long len = (endX - startX + 1) * (endY - startY + 1) * pixelCoefLen;
                    byte[] headByteArray = Helper.StructToBytes(new AreaCoefFileHeader()
                    {
                        startX = (int)startX,
                        startY = (int)startY,
                        endX = (int)endX,
                        endY = (int)endY,
                        len = len
                    });

                    // The header is not encrypted here, and neither is the data that follows.
                    fs.Write(headByteArray, 0, headByteArray.Length);

                    // Writes every value in coefArray straight after the 24-byte area header as
                    // one block, with the area width as stride. The data size follows the array
                    // length, whatever the header's len says.
                    WriteAux(fs, areaHeaderLen, 0, endX - startX + 1, coefArray.Length, coefArray);


                }

                FileOperateResult result = FileOperateResult.Success;
                return result.GetHashCode();
            }
            catch (Exception ex)
            {
                Log.Log.LogException(ex);
                FileOperateResult result = FileOperateResult.RaiseAnException;
                return result.GetHashCode();
            }
        }

        /// <summary>
        /// 读取[修正量概要文件]的文件头（第二种方案）
        /// </summary>
        public AreaCoefFileHeader ReadAreaCoefFileHeaderFromFile(string filePath)
        {
            // Reads exactly the 24-byte area header, with no decryption step.
            byte[] headByteArray = new byte[areaHeaderLen];
            using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
            {
                fs.Seek(0, SeekOrigin.Begin);
                fs.Read(headByteArray, 0, areaHeaderLen);
            }

            return Helper.BytesToStruct<AreaCoefFileHeader>(headByteArray);
        }

        /// <summary>
        /// 从某个修正量概要文件的指定位置读取修正量数据
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="startX"></param>
        /// <param name="startY"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="coefArray"></param>
        /// <returns></returns>
        public int ReadAreaCoefFromFile(string filePath, long startX, long startY, long width, long height, out UInt16[] coefArray)
        {
            coefArray = null;
            Lazy<List<UInt16>> coefByteList = new Lazy<List<UInt16>>();

            try
            {

                if (File.Exists(filePath) == false)
                {
                    FileOperateResult fileIs = FileOperateResult.FileIsNotExist;
                    return fileIs.GetHashCode();
                }


                //需要从头文件中读取区域信息
                var areaInfo = ReadAreaCoefFileHeaderFromFile(filePath);
                //只需要读取[概要修正量文件]边界的修正量数据，在边界外的已经由该[概要修正量文件]直接控制亮度可见
                int startOffset = (int)((areaInfo.endX - areaInfo.startX + 1) * (startY - areaInfo.startY) +
                    (startX - areaInfo.startX)) * pixelCoefLen;

                //读取对应数据部分
                using (FileStream fs = File.Open(filePath, FileMode.Open, FileAccess.Read))
                {

                    // When the request spans the full area width, the rows are contiguous and are
                    // read in one call.
                    if (width == areaInfo.endX - areaInfo.startX + 1)
                    {
                        ReadAux(fs, areaHeaderLen, startOffset, areaInfo.endX - areaInfo.startX + 1, width * height, ref coefByteList);
                    }
                    else
                    {
                        // Otherwise each row is read at an area-width stride and appended in
                        // order.
                        for (int i = 0; i < height; i++)
                        {
                            ReadAux(fs, areaHeaderLen, startOffset, areaInfo.endX - areaInfo.startX + 1, width, ref coefByteList, i);
                        }
                    }


                }
                coefArray = coefByteList.Value.ToArray();


                FileOperateResult result = FileOperateResult.Success;
                return result.GetHashCode();
            }
            catch (Exception ex)
            {
                Log.Log.LogException(ex);
                FileOperateResult result = FileOperateResult.RaiseAnException;
                return result.GetHashCode();
            }
        }


        /// <summary>
        /// 文件头判断：文件头描述的宽高和数据长度与文件大小一致（未加密的修正量概要文件）
        /// </summary>
        public bool CheckCoefFileHeader(string filePath)
        {
            // Expects an unencrypted file, because the header bytes are read directly without
            // decryption.
            try
            {
                FileInfo info = new FileInfo(filePath);
                // A missing file, or one too short to hold the 17-byte header, fails early without
                // trying to parse it.
                if (!info.Exists || info.Length < headerLen)
                {
                    return false;
                }
                CoefFileHeader header = ReadCoefFileHeaderFromFile(filePath);
                // The cast to long before multiplying keeps large resolutions from overflowing
                // int. Example: 1920×1080 needs len 4,147,200 and a total file size of 4,147,217
                // bytes.
                return header.screenWidth > 0 && header.screenHeight > 0
                    && header.len == (long)header.screenWidth * header.screenHeight * pixelCoefLen
                    && info.Length == headerLen + header.len;
            }
            catch (Exception ex)
            {
                Log.Log.LogException(ex);
                return false;
            }
        }

        /// <summary>
        /// 解密修正量概要文件：解密的是一份副本，原文件不变
        /// </summary>
        /// <param name="filePath">加密的文件</param>
        /// <param name="decodeFile">解密后的文件</param>
        public bool BrightDarkLineFileDecryption(string filePath, out string decodeFile)
        {
            // The copy goes to the user's temp folder: "coef.bin" becomes "coef_decode.bin" there.
            // An earlier copy with that name is overwritten.
            decodeFile = Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(filePath) + "_decode" + Path.GetExtension(filePath));
            try
            {
                // The source file is never changed; only the copy is decrypted by the native call.
                File.Copy(filePath, decodeFile, true);
                IntPtr filePtr = Marshal.StringToHGlobalAnsi(decodeFile);
                try
                {
                    return DecryptFile(ref _keyPtr, ref _ivPtr, ref filePtr);
                }
                finally
                {
                    // The ANSI path buffer is freed whether decryption returns or throws.
                    Marshal.FreeHGlobal(filePtr);
                }
            }
            catch (Exception ex)
            {
                Log.Log.LogException(ex);
                return false;
            }
        }

        /// <summary>
        /// Takes the key, iv and ANSI path pointers by ref and returns success. Callers open the
        /// same path right after these calls, so they rely on the file being processed in place.
        /// </summary>
        [DllImport(".\\encrypt\\EncryptWrapper.dll", EntryPoint = "EncryptFile", CharSet = CharSet.Ansi)]
        private static extern bool EncryptFile(ref IntPtr key, ref IntPtr iv, ref IntPtr sourceFile);

        [DllImport(".\\encrypt\\EncryptWrapper.dll", EntryPoint = "DecryptFile", CharSet = CharSet.Ansi)]
        private static extern bool DecryptFile(ref IntPtr key, ref IntPtr iv, ref IntPtr sourceFile);
    }
}
