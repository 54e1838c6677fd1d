/*
 * Wraps a native coefficient database reached through P/Invoke, reading and writing per-point,
 * multi-layer brightness and low-gray correction coefficients for a rectangular pixel region of a
 * screen. Most methods that take a directory path open the database, check its screen size and
 * often its coefficient save type, make native reads or writes, and close it before returning. The
 * other read methods work on the database OpenDataBase left open, so callers wrap them between
 * OpenDataBase and CloseDataBase. Native reads return an unmanaged buffer and a byte length. On a
 * zero result the bytes are copied into managed arrays and the buffer is freed with
 * Marshal.FreeHGlobal.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Text;
using SyveTra.CorrectionProtocol;

namespace MultiLayerCorrectionFileOperate
{
    /// <summary>
    /// Result codes that the methods below return as ints. Success is 0, the same value the native
    /// calls are checked against, and every failure is a distinct negative number. Methods that
    /// pass a native result straight through can also return codes this enum does not list.
    /// </summary>
    public enum FileOperateResult
    {
        Success = 0,
        FileIsNotExist = -1,
        /// <summary>
        /// Returned when the requested width or height is larger than the screen size read from the
        /// database.
        /// </summary>
        OutOfResolutionRange = -2,
        OutOfDataLength = -3,
        DataLengthError = -4,
        DecryptError = -5,
        EncryptError = -6,
        /// <summary>
        /// Returned from the catch blocks after the exception has been logged.
        /// </summary>
        RaiseAnException = -7,
        /// <summary>
        /// Returned when the database's coefficient save type is not the one a read method expects,
        /// LowGray or FullGray.
        /// </summary>
        CoefTypeError = -8,
        /// <summary>
        /// Returned by GreatDataBase when creatDataBase reports false.
        /// </summary>
        GreatDataBaseFail = -9,
        WriteScreenInfoFail = -10,
        SetMultiLayerSizeFail = -11,
        WriteMultiLayerCoefFail = -12,
        WriteWriteCoefFail = -13,
        /// <summary>
        /// Returned when openDataBase reports false for the given directory path.
        /// </summary>
        OpenDataBaseFail = -14
    };
    /// <summary>
    /// Sequential layout with 4-byte packing holds eight gray-scale levels, eight gray intervals
    /// and the pixel area they apply to, so Marshal.SizeOf gives a packed size for it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct MultiLayerAreaCoefFileHeader
    {
        /// <summary>
        /// Marshalled inline as exactly 8 uints, which is 32 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public uint[] GrayScaleList;
        /// <summary>
        /// Marshalled inline as 8 bytes. Together with the 32 bytes above, the header has 40 bytes
        /// before PixelArea.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] GrayIntervalList;

        public PixelArea2 PixelArea;
    }
    //系数读写
    public class CoefFileOperate
    {
        //db operate
        const string C_DB_PASSWORD = "DB_PASSWORD_PLACEHOLDER";
        
        
        /// <summary>
        /// Every native entry point below is in the same library and uses cdecl. Database state
        /// lives on the native side, not in this class: openDataBase starts a session and
        /// dataBaseClose ends it. Paths go in as UTF-8 byte arrays, while the password goes in as
        /// an ANSI string.
        /// </summary>
        [DllImport(@".\MultiLayerCorrectionFileOperate_Cplusplus\gdatabaseimp.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        static extern bool openDataBase(string passWord, byte[] dirPath);

        [DllImport(@".\MultiLayerCorrectionFileOperate_Cplusplus\gdatabaseimp.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        static extern void dataBaseClose();

        /// <summary>
        /// dbType is passed by reference, and GreatDataBase passes the same variable on to
        /// writeScreenInfo. Any value the native side writes back here is therefore the value that
        /// gets stored.
        /// </summary>
        [DllImport(@".\MultiLayerCorrectionFileOperate_Cplusplus\gdatabaseimp.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        static extern bool creatDataBase(byte[] orgDbPath, byte[] tarDir, ref int dbType);

        [DllImport(@".\MultiLayerCorrectionFileOperate_Cplusplus\gdatabaseimp.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        static extern int readScreenInfo(ref int pixelCols, ref int pixelRows, ref int cabinetNum, ref int dbType);

        [DllImport(@".\MultiLayerCorrectionFileOperate_Cplusplus\gdatabaseimp.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        static extern int writeScreenInfo(ref int pixelCols, ref int pixelRows, ref int cabinetNum, ref int dbType);

        [DllImport(@".\MultiLayerCorrectionFileOperate_Cplusplus\gdatabaseimp.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        static extern void setCoefSaveType(ref bool isMultiLayer);

        [DllImport(@".\MultiLayerCorrectionFileOperate_Cplusplus\gdatabaseimp.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        static extern int getCoefSaveType();

        [DllImport(@".\MultiLayerCorrectionFileOperate_Cplusplus\gdatabaseimp.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        static extern void setDBFileMode(ref bool DBAndFile);

        [DllImport(@".\MultiLayerCorrectionFileOperate_Cplusplus\gdatabaseimp.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        static extern bool getDBFileMode();

        [DllImport(@".\MultiLayerCorrectionFileOperate_Cplusplus\gdatabaseimp.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        static extern int writeCoefficients(ref int begPixCol, ref int begPixRow, ref int endPixCol, ref int endPixRow, UInt16[] arrayData, ref int dataLen);

        /// <summary>
        /// On return arrayData points to a native buffer and dataLen holds its size in bytes.
        /// Callers copy dataLen / 2 shorts out of it and then release it with FreeHGlobal.
        /// </summary>
        [DllImport(@".\MultiLayerCorrectionFileOperate_Cplusplus\gdatabaseimp.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        static extern int readCoefficients(ref int begPixCol, ref int begPixRow, ref int endPixCol, ref int endPixRow, ref IntPtr arrayData, ref int dataLen);

        [DllImport(@".\MultiLayerCorrectionFileOperate_Cplusplus\gdatabaseimp.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        static extern int writeMultiLayerCoefficients(ref int begPixCol, ref int begPixRow, ref int endPixCol, ref int endPixRow, Byte[] coefs, ref int dataLen, UInt32[] layerList, ref int layerLen);

        /// <summary>
        /// Returns three buffers, each with its byte length: brightness coefficients, gray-scale
        /// levels stored as 4-byte values, and gray intervals stored as single bytes.
        /// </summary>
        [DllImport(@".\MultiLayerCorrectionFileOperate_Cplusplus\gdatabaseimp.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        static extern int readMultiLayerCoefficients(ref int begPixCol, ref int begPixRow, ref int endPixCol, ref int endPixRow, ref IntPtr coefs, ref int dataLen, ref IntPtr layerList, ref int layerLen, ref IntPtr grayIntervalList, ref int IntervalLen);

        [DllImport(@".\MultiLayerCorrectionFileOperate_Cplusplus\gdatabaseimp.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        static extern int getMultiLayerSize();

        [DllImport(@".\MultiLayerCorrectionFileOperate_Cplusplus\gdatabaseimp.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        static extern bool setMultiLayerSize(ref int val);
        
        [DllImport(@".\MultiLayerCorrectionFileOperate_Cplusplus\gdatabaseimp.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        static extern int writeLowGrayCoefficients(ref int begPixCol, ref int begPixRow, ref int endPixCol, ref int endPixRow, ref IntPtr arrayData, ref int dataLen);

        [DllImport(@".\MultiLayerCorrectionFileOperate_Cplusplus\gdatabaseimp.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        static extern int readLowGrayCoefficients(ref int begPixCol, ref int begPixRow, ref int endPixCol, ref int endPixRow, ref IntPtr arrayData, ref int dataLen);

        [DllImport(@".\MultiLayerCorrectionFileOperate_Cplusplus\gdatabaseimp.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        static extern void setDataBaseCoefSaveType(ref int type);

        [DllImport(@".\MultiLayerCorrectionFileOperate_Cplusplus\gdatabaseimp.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        static extern int getDataBaseCoefSaveType();

        /// <summary>
        /// Works like readCoefficients but is limited to the named cabinet. The name is passed as
        /// UTF-8 bytes and the coefficient type is passed by reference.
        /// </summary>
        [DllImport(@".\MultiLayerCorrectionFileOperate_Cplusplus\gdatabaseimp.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        static extern int readCabinetCoefficients(Byte[] cabinetName, ref int begPixCol, ref int begPixRow, ref int endPixCol, ref int endPixRow, ref IntPtr arrayData, ref int dataLen, ref int coefType);
        
        /// <summary>
        /// Bytes for 8 UInt16 values: 2 × 8 = 16.
        /// </summary>
        readonly int _pixelCoefLen = Marshal.SizeOf(typeof(UInt16)) * 8;
        /// <summary>
        /// Marshalled size of MultiLayerAreaCoefFileHeader: 40 bytes of arrays plus the marshalled
        /// size of PixelArea2.
        /// </summary>
        readonly int _areaHeaderLen = Marshal.SizeOf(typeof(MultiLayerAreaCoefFileHeader));

        public CoefFileOperate()
        { }

        /// <summary>
        /// Opens the database at dirPath, stores getMultiLayerSize in ploadLayer and closes the
        /// database in finally, so dataBaseClose runs even when opening failed. It returns false
        /// with ploadLayer untouched if opening fails, and false with ploadLayer set to -1 on an
        /// exception. Otherwise it returns true, whatever number the native call gave.
        /// </summary>
        public bool GetUploadLayer(string dirPath,ref int ploadLayer)
        {
            try
            {
                var resultOpen = openDataBase(C_DB_PASSWORD, StringToUTF8(dirPath));
                if (!resultOpen) return resultOpen;

                ploadLayer =getMultiLayerSize();
                
            }
            catch (Exception e)
            {
                ploadLayer = -1;
                Debug.WriteLine(e.Message);
                Lx.CSharp.Common.Log.Log.LogException(e);
                return false;
            }
            finally
            {
                dataBaseClose();
            }
            return true;
        }

        /// <summary>
        /// Reads low-gray coefficients for a region from the database at dirPath, which is opened
        /// here and closed in finally on every path, early returns included. The database must
        /// report the LowGray save type, and the region's width and height must fit the screen. It
        /// returns 0 with the array filled, the native code with the array left null, or a negative
        /// FileOperateResult.
        /// </summary>
        public int ReadLowGrayInfoAndCoefsFromFile(string dirPath, long startX, long startY, long width, long height, out short[] lowGrayCoefficients)
        {
            IntPtr arrayData = IntPtr.Zero;
            lowGrayCoefficients = null;
            try
            {
                var resultOpen = openDataBase(C_DB_PASSWORD, StringToUTF8(dirPath));
                
                // GetHashCode on an int-backed enum gives its underlying value, so this returns
                // -14.
                if (!resultOpen)
                    return FileOperateResult.OpenDataBaseFail.GetHashCode();
                int screenWidth = 0, screenHeight = 0, cabinetNum = 0,dbType=0;
                // The return code is ignored. If the native call does not set screenWidth and
                // screenHeight they stay 0, and any positive width or height then fails the range
                // check below.
                readScreenInfo(ref screenWidth, ref screenHeight, ref cabinetNum, ref dbType);
                if (getDataBaseCoefSaveType() != (int)DataBaseCoefSaveType.LowGray)
                    return FileOperateResult.CoefTypeError.GetHashCode();

                // Only the size is compared here, not startX or startY. Example: on a 304 × 152
                // screen, width 304 and height 152 pass whatever the start point is.
                if (width > screenWidth || height > screenHeight)
                    return FileOperateResult.OutOfResolutionRange.GetHashCode();

                //一个系数两个字节   65535逐点系数的总字节数
                int read_arraydata_len = 0;
                        
                int curPixColIdx = (int)startX;
                int curPixRowIdx = (int)startY;

                // End indices are inclusive: startX 10 with width 20 gives columns 10 through 29.
                int endPixColIdx = (int)(startX + width - 1);
                int endPixRowIdx = (int)(startY + height - 1);        
                
                int resultRet = readLowGrayCoefficients(ref curPixColIdx, ref curPixRowIdx, ref endPixColIdx, ref endPixRowIdx, ref arrayData, ref read_arraydata_len);
                if (resultRet == 0)
                {
                    // read_arraydata_len is in bytes and each coefficient takes two bytes, so 1200
                    // bytes become 600 shorts. Integer division drops an odd trailing byte.
                    lowGrayCoefficients = new short[read_arraydata_len / 2];
                    Marshal.Copy(arrayData, lowGrayCoefficients, 0, read_arraydata_len / 2);
                    // After a successful read the native buffer belongs to this method, and it is
                    // released once its contents have been copied.
                    Marshal.FreeHGlobal(arrayData);
                }

                return resultRet;

            }
            catch (Exception e)
            {
                Debug.WriteLine(e.Message);
                Lx.CSharp.Common.Log.Log.LogException(e);
                return FileOperateResult.RaiseAnException.GetHashCode();
            }
            finally
            {
                // Runs on every return above, including the return after a failed open.
                dataBaseClose();
            }
        }
        
        
        /// <summary>
        /// Opens the database at dirPath, reads its width and height into the ref parameters, and
        /// closes it before returning true. It returns true only when the open succeeds and
        /// readScreenInfo returns 0. Exceptions from the native calls are not caught here.
        /// </summary>
        public bool ReadScreenInfo(string dirPath,ref int screenWidth,ref int screenHeight)
        {
                    
            var resultOpen = openDataBase(C_DB_PASSWORD, StringToUTF8(dirPath));
            if (!resultOpen)
                return resultOpen;

            //get screen info
            int cabinetNum = 0, dbType = 0;
            // cabinetNum and dbType are read but not returned. A nonzero result counts as a failed
            // read.
            int portlen = readScreenInfo(ref screenWidth, ref screenHeight, ref cabinetNum, ref dbType);
            //错误
            if (portlen != 0)
            {
                dataBaseClose();
                return false;
            }
            
            dataBaseClose();
            return true;

            
        }
        
        //把字符串转化成utf-8的字节数组
        public byte[] StringToUTF8(String filePath)
        {
            // Every path and the cabinet name reach the native library through this conversion. A
            // null argument makes Encoding.GetBytes throw ArgumentNullException, which the callers
            // that have catch blocks turn into RaiseAnException (-7).
            byte[] result = System.Text.Encoding.UTF8.GetBytes(filePath);
            return result;
        }
        
        /// <summary>
        /// Reads full-gray data for a region from the database at dirPath using two native reads.
        /// The first returns the multi-layer brightness coefficients with their gray-scale and
        /// interval lists, and the second returns the per-point coefficients. The database must be
        /// of the FullGray save type, and the region size must fit the screen. The code returned
        /// comes from the last read performed, so 0 means all four outputs were filled. The
        /// database is closed in finally.
        /// </summary>
        public int ReadMultiLayerGrayInfoAndCoefsFromFile(string dirPath,long startX, long startY, long width, long height, out int[] grayScaleList,out byte[] grayIntervalList, out byte[] coefArrayMultiCorrectionBright, out short[] coefArrayCommonCorrection)
        {
            IntPtr arrayData = IntPtr.Zero;
            IntPtr arrayGray = IntPtr.Zero;
            IntPtr arrayInterval = IntPtr.Zero;
            
            IntPtr arrayDataCommon = IntPtr.Zero;

            // All outputs start as null, so an early return or a failed read leaves them null.
            grayScaleList = null; grayIntervalList = null; coefArrayMultiCorrectionBright = null; coefArrayCommonCorrection = null;
            try
            {
                

                var resultOpen = openDataBase(C_DB_PASSWORD, StringToUTF8(dirPath));
                if (!resultOpen)
                    return FileOperateResult.OpenDataBaseFail.GetHashCode();
                int screenWidth = 0, screenHeight = 0, cabinetNum = 0, dbType = 0;
                // As in the low-gray read, this return code is not checked.
                readScreenInfo(ref screenWidth, ref screenHeight, ref cabinetNum, ref dbType);
                // Only FullGray databases are accepted; any other save type returns CoefTypeError
                // (-8).
                if (getDataBaseCoefSaveType() != (int)DataBaseCoefSaveType.FullGray)
                    return FileOperateResult.CoefTypeError.GetHashCode();

                if (width > screenWidth || height > screenHeight)
                    return FileOperateResult.OutOfResolutionRange.GetHashCode();
                

                int curPixColIdx = (int)startX;
                int curPixRowIdx = (int)startY;

                int endPixColIdx = (int)(startX + width - 1);
                int endPixRowIdx = (int)(startY + height - 1);

                //一个系数两个字节   65535逐点系数的总字节数
                int read_arraydata_len = 0;

                int read_arraydata_graylen = 0;

                //读亮度相关数组
                int read_arraydata_intervallen = 0;

                int resultRet= readMultiLayerCoefficients(ref curPixColIdx, ref curPixRowIdx, ref endPixColIdx, ref endPixRowIdx, ref arrayData, ref read_arraydata_len, ref arrayGray, ref read_arraydata_graylen, ref arrayInterval, ref read_arraydata_intervallen);
                   
                // These copies run only when the native result is 0, since only then are the
                // lengths and pointers valid.
                if (resultRet == 0)
                {
                coefArrayMultiCorrectionBright = new byte[read_arraydata_len];
                Marshal.Copy(arrayData, coefArrayMultiCorrectionBright, 0, read_arraydata_len);
                Marshal.FreeHGlobal(arrayData);

                // The gray list arrives as bytes, 4 per level, so 32 bytes become 8 ints.
                grayScaleList = new int[read_arraydata_graylen / 4];
                Marshal.Copy(arrayGray, grayScaleList, 0, read_arraydata_graylen / 4);
                Marshal.FreeHGlobal(arrayGray);

                // Each interval is one byte, so the byte count equals the element count.
                grayIntervalList = new byte[read_arraydata_intervallen];
                Marshal.Copy(arrayInterval, grayIntervalList, 0, read_arraydata_intervallen);
                Marshal.FreeHGlobal(arrayInterval);
                }

                //成功读出
                if (resultRet == 0)
                {
                    //再读逐点系数
                    resultRet = readCoefficients(ref curPixColIdx, ref curPixRowIdx, ref endPixColIdx, ref endPixRowIdx, ref arrayDataCommon, ref read_arraydata_len);
                    
                    // The per-point array is filled only when both the brightness read and the
                    // per-point read succeeded. Otherwise it stays null.
                    if (resultRet == 0)
                    {
                        // Two bytes per coefficient, as in the other per-point reads: 2 × N bytes
                        // become N shorts.
                        coefArrayCommonCorrection = new short[read_arraydata_len / 2];
                        Marshal.Copy(arrayDataCommon, coefArrayCommonCorrection, 0, read_arraydata_len / 2);
                        Marshal.FreeHGlobal(arrayDataCommon);
                    }
                }

                return resultRet;

            }
            catch (Exception e)
            {
                Debug.WriteLine(e.Message);
                Lx.CSharp.Common.Log.Log.LogException(e);
                return FileOperateResult.RaiseAnException.GetHashCode();
            }
            finally
            {
                dataBaseClose();
            }
        }



        /// <summary>
        /// Calls creatDataBase with orgDbPath and tarDir, then writes the given screen size,
        /// cabinet count and type. It returns Success, GreatDataBaseFail (-9) if creation reports
        /// false, WriteScreenInfoFail (-10) if the write returns nonzero, or RaiseAnException.
        /// Nothing is closed here, so the caller ends the session with CloseDataBase.
        /// </summary>
        public int GreatDataBase(string orgDbPath, string tarDir, int dbType, int screenWidth, int screenHeight, int cabinetNum)
        {
            try
            {
                bool result = creatDataBase(StringToUTF8(orgDbPath), StringToUTF8(tarDir), ref dbType);
                if (!result)
                    return FileOperateResult.GreatDataBaseFail.GetHashCode();

                // No openDataBase call comes before this write. It acts on whatever database the
                // native library holds after creatDataBase.
                int resultRet = writeScreenInfo(ref screenWidth, ref screenHeight, ref cabinetNum, ref dbType);
                if (resultRet != 0)
                    return FileOperateResult.WriteScreenInfoFail.GetHashCode();

                return FileOperateResult.Success.GetHashCode();

            }
            catch (Exception e)
            {
                Debug.WriteLine(e.Message);
                Lx.CSharp.Common.Log.Log.LogException(e);
                return FileOperateResult.RaiseAnException.GetHashCode();
            }
        }
        

        
        //WriteMultiLayerCoefBrightness 就直接写入C++数据库中
        public int WriteMultiLayerCoefBrightness(string dirPath,int begPixCol, int begPixRow, int endPixCol, int endPixRow,
            Byte[] coefs, UInt32[] layerList)
        {
            // Opens the database at dirPath, checks that the inclusive region from (begPixCol,
            // begPixRow) to (endPixCol, endPixRow) fits the screen, and writes the brightness
            // coefficients with their layer list. The database is closed in finally. Unlike the
            // read methods, this write does not check the save type.
            try
            {
                

                var resultOpen = openDataBase(C_DB_PASSWORD, StringToUTF8(dirPath));
                if (!resultOpen)
                    return FileOperateResult.OpenDataBaseFail.GetHashCode();

                //get screen info
                int screenWidth = 0, screenHeight = 0, cabinetNum = 0, dbType = 0;
                readScreenInfo(ref screenWidth, ref screenHeight, ref cabinetNum, ref dbType);

                // Region size is end − begin + 1. Columns 0 to 303 give 304, which passes on a
                // 304-wide screen; columns 0 to 304 give 305, which fails.
                if ((endPixCol - begPixCol + 1) > screenWidth || (endPixRow - begPixRow + 1) > screenHeight)
                    return FileOperateResult.OutOfResolutionRange.GetHashCode();
                
                // If either array is null or empty, nothing is written and Success is still
                // returned.
                if ((coefs != null && coefs.Length != 0) && (layerList != null && layerList.Length != 0))
                {
                    int writeDataLen = coefs.Length;
                    // The layer list length is sent in bytes, four per UInt32, so 8 layers give
                    // 32. coefs.Length is already a byte count.
                    int writeLayerLen = layerList.Length * 4;
                    int resultRet = writeMultiLayerCoefficients(ref begPixCol, ref begPixRow, ref endPixCol, ref endPixRow, coefs,
                        ref writeDataLen, layerList, ref writeLayerLen);

                    // Any nonzero native result becomes WriteMultiLayerCoefFail (-12), and the
                    // native code itself is not returned.
                    if (resultRet != 0)
                        return FileOperateResult.WriteMultiLayerCoefFail.GetHashCode();
                }
                return FileOperateResult.Success.GetHashCode();

            }
            catch (Exception e)
            {
                Debug.WriteLine(e.Message);
                Lx.CSharp.Common.Log.Log.LogException(e);
                return FileOperateResult.RaiseAnException.GetHashCode();
            }
            finally
            {
                dataBaseClose();
            }

        }


        public int WriteMultiLayerCoefChroma(string dirPath,int begPixCol, int begPixRow, int endPixCol, int endPixRow,
            UInt16[] arrayData)
        {
            // Uses the same open, size check and close as the brightness write, but stores a
            // UInt16 array through writeCoefficients.
            try
            {
                

                var resultOpen = openDataBase(C_DB_PASSWORD, StringToUTF8(dirPath));
                if (!resultOpen)
                    return FileOperateResult.OpenDataBaseFail.GetHashCode();

                //get screen info
                int screenWidth = 0, screenHeight = 0, cabinetNum = 0, dbType = 0;
                readScreenInfo(ref screenWidth, ref screenHeight, ref cabinetNum, ref dbType);

                if ((endPixCol - begPixCol + 1) > screenWidth || (endPixRow - begPixRow + 1) > screenHeight)
                    return FileOperateResult.OutOfResolutionRange.GetHashCode();

                
                if (arrayData != null && arrayData.Length != 0)
                {
                    // The byte count is two per UInt16, so 1000 values give 2000 bytes. A null or
                    // empty array skips the write and still returns Success.
                    int writeDataLen = arrayData.Length * 2;
                    int resultRet = writeCoefficients(ref begPixCol, ref begPixRow, ref endPixCol, ref endPixRow, arrayData,
                        ref writeDataLen);
                    // Nonzero native results become WriteWriteCoefFail (-13).
                    if (resultRet != 0)
                        return FileOperateResult.WriteWriteCoefFail.GetHashCode();
                }
                return FileOperateResult.Success.GetHashCode();

            }
            catch (Exception e)
            {
                Debug.WriteLine(e.Message);
                Lx.CSharp.Common.Log.Log.LogException(e);
                return FileOperateResult.RaiseAnException.GetHashCode();
            }
            finally
            {
                dataBaseClose();
            }
        }



        public int OpenDataBase(string dirPath)
        {
            // Opens the database at dirPath and leaves it open for the session reads below. It
            // returns Success (0) or OpenDataBaseFail (-14). The methods that take dirPath call
            // dataBaseClose when they finish, so a session read made after one of them needs a new
            // OpenDataBase.
            try
            {
                return openDataBase(C_DB_PASSWORD, StringToUTF8(dirPath)) ? FileOperateResult.Success.GetHashCode() : FileOperateResult.OpenDataBaseFail.GetHashCode();
            }
            catch (Exception e)
            {
                Lx.CSharp.Common.Log.Log.LogException(e);
                return FileOperateResult.RaiseAnException.GetHashCode();
            }
        }

        public void CloseDataBase()
        {
            // Ends the native session begun by OpenDataBase, or the one left open by
            // GreatDataBase.
            dataBaseClose();
        }

        //读取逐点  带屏幕
        public int ReadCommonCoefsFromFile_Screen(long startX, long startY, long width, long height, out short[] coefArrayCommonCorrection)
        {
            // Reads per-point coefficients for a region from the database that OpenDataBase
            // already opened. It neither opens nor closes, and it checks neither size nor save
            // type. It returns the native code and fills the array only on 0; any other code is
            // logged.
            IntPtr pixelCoefs = IntPtr.Zero;
            coefArrayCommonCorrection = null;
            try
            {
                int curPixColIdx = (int)startX;
                int curPixRowIdx = (int)startY;

                // End rows are inclusive: startY 15 with height 30 gives rows 15 through 44.
                int endPixColIdx = (int)(startX + width - 1);
                int endPixRowIdx = (int)(startY + height - 1);

                int coefLenShort = 0;
                int resultint = readCoefficients(ref curPixColIdx, ref curPixRowIdx, ref endPixColIdx, ref endPixRowIdx,
                    ref pixelCoefs, ref coefLenShort);

                if (resultint == 0)
                {
                    //常规模式会走这里
                    coefArrayCommonCorrection = new short[coefLenShort / 2];
                    // coefLenShort is the byte count from the native call, and half of it is the
                    // number of shorts copied.
                    Marshal.Copy(pixelCoefs, coefArrayCommonCorrection, 0, coefLenShort / 2);
                    Marshal.FreeHGlobal(pixelCoefs);
                }
                else
                {
                    Lx.CSharp.Common.Log.Log.LogInfo("读取逐点校正系数或多layer的色度系数（全屏)失败:【" + resultint.ToString() + "】");
                }

                return resultint;
            }
            catch (Exception e)
            {
                Lx.CSharp.Common.Log.Log.LogException(e);
                return FileOperateResult.RaiseAnException.GetHashCode();
            }
        }

        //读取逐点  带箱体信息
        public int ReadCommonCoefsFromFile_Cabinet(long startX, long startY, long width, long height, out short[] coefArrayCommonCorrection,string cabinetName,int coefType)
        {
            // Works the same as the screen read but is limited to the cabinet named by
            // cabinetName. The name passes through StringToUTF8 and coefType is passed by
            // reference.
            IntPtr pixelCoefs = IntPtr.Zero;
            coefArrayCommonCorrection = null;
            try
            {
                int curPixColIdx = (int)startX;
                int curPixRowIdx = (int)startY;

                int endPixColIdx = (int)(startX + width - 1);
                int endPixRowIdx = (int)(startY + height - 1);

                int coefLenShort = 0;

                // A null cabinetName makes StringToUTF8 throw, and the catch turns that into
                // RaiseAnException (-7).
                int resultint = readCabinetCoefficients(StringToUTF8(cabinetName), ref curPixColIdx, ref curPixRowIdx, ref endPixColIdx,
                    ref endPixRowIdx, ref pixelCoefs, ref coefLenShort, ref coefType);

                if (resultint == 0)
                {
                    //常规模式会走这里
                    coefArrayCommonCorrection = new short[coefLenShort / 2];
                    Marshal.Copy(pixelCoefs, coefArrayCommonCorrection, 0, coefLenShort / 2);
                    Marshal.FreeHGlobal(pixelCoefs);
                }
                else
                {
                    Lx.CSharp.Common.Log.Log.LogInfo("读取逐点校正系数或多layer的色度系数（箱体)失败:【" + resultint.ToString() + "】");
                }

                return resultint;


            }
            catch (Exception e)
            {
                Lx.CSharp.Common.Log.Log.LogException(e);
                return FileOperateResult.RaiseAnException.GetHashCode();
            }
        }

        //读取多Graylayer亮度系数和灰阶列表     //grayScaleList  4个字节存储的UINT32               IntervalLen 1个字节存储的byte
        public int ReadMultiLayerCoefsFromFile(long startX, long startY, long width, long height, out int[] grayScaleList, out byte[] grayIntervalList, out byte[] coefArrayMultiCorrectionBright)
        {
            // Reads the multi-layer brightness coefficients, gray-scale list and gray intervals
            // for a region within the open session. It does not do the per-point read or the
            // save-type and size checks that ReadMultiLayerGrayInfoAndCoefsFromFile does. All
            // three outputs are filled on 0 and stay null otherwise.
            IntPtr arrayData = IntPtr.Zero;
            IntPtr arrayGray = IntPtr.Zero;
            IntPtr arrayInterval = IntPtr.Zero;
            
            grayScaleList = null; grayIntervalList = null; coefArrayMultiCorrectionBright = null;
            try
            {
                int curPixColIdx = (int)startX;
                int curPixRowIdx = (int)startY;

                int endPixColIdx = (int)(startX + width - 1);
                int endPixRowIdx = (int)(startY + height - 1);

                //一个系数两个字节   65535逐点系数的总字节数
                int read_arraydata_len = 0;

                int read_arraydata_graylen = 0;

                //读亮度相关数组
                int read_arraydata_intervallen = 0;

                int resultRet = readMultiLayerCoefficients(ref curPixColIdx, ref curPixRowIdx, ref endPixColIdx, ref endPixRowIdx, ref arrayData, ref read_arraydata_len, ref arrayGray, ref read_arraydata_graylen, ref arrayInterval, ref read_arraydata_intervallen);
                
                
                if (resultRet == 0)
                {
                    coefArrayMultiCorrectionBright = new byte[read_arraydata_len];
                    Marshal.Copy(arrayData, coefArrayMultiCorrectionBright, 0, read_arraydata_len);
                    Marshal.FreeHGlobal(arrayData);

                    // Example: 32 bytes of gray data become 8 levels, the same count as the header
                    // struct's GrayScaleList.
                    grayScaleList = new int[read_arraydata_graylen/4];
                    Marshal.Copy(arrayGray, grayScaleList, 0, read_arraydata_graylen / 4);
                    Marshal.FreeHGlobal(arrayGray);

                    grayIntervalList = new byte[read_arraydata_intervallen];
                    Marshal.Copy(arrayInterval, grayIntervalList, 0, read_arraydata_intervallen);
                    Marshal.FreeHGlobal(arrayInterval);
                }
                else
                {
                    Lx.CSharp.Common.Log.Log.LogInfo("读取全灰阶亮度系数失败:【" + resultRet.ToString() + "】");
                }
                return resultRet;


            }
            catch (Exception e)
            {
                Lx.CSharp.Common.Log.Log.LogException(e);
                return FileOperateResult.RaiseAnException.GetHashCode();
            }


        }

        //读取底灰系数
        public int ReadLowGrayCoefsFromFile(long startX, long startY, long width, long height, out short[] lowGrayCoefficients)
        {

            // Reads low-gray coefficients, two bytes each, within the open session. Unlike
            // ReadLowGrayInfoAndCoefsFromFile, it does not open, close, or check the save type or
            // screen size.
            IntPtr arrayData = IntPtr.Zero;
            lowGrayCoefficients = null;
            try
            {
                int curPixColIdx = (int)startX;
                int curPixRowIdx = (int)startY;

                int endPixColIdx = (int)(startX + width - 1);
                int endPixRowIdx = (int)(startY + height - 1);

                //一个系数两个字节   65535逐点系数的总字节数
                int read_arraydata_len = 0;


                int resultRet = readLowGrayCoefficients(ref curPixColIdx, ref curPixRowIdx, ref endPixColIdx, ref endPixRowIdx, ref arrayData, ref read_arraydata_len);
                if (resultRet == 0)
                {
                    lowGrayCoefficients = new short[read_arraydata_len / 2];
                    Marshal.Copy(arrayData, lowGrayCoefficients, 0, read_arraydata_len / 2);
                    Marshal.FreeHGlobal(arrayData);
                }
                else
                {
                    Lx.CSharp.Common.Log.Log.LogInfo("读取底灰系数（全屏）失败:【" + resultRet.ToString() + "】");
                }

                return resultRet;

            }
            catch (Exception e)
            {
                Lx.CSharp.Common.Log.Log.LogException(e);
                return FileOperateResult.RaiseAnException.GetHashCode();
            }
        }

        //读取已打开数据库的屏幕信息
        public int ReadScreenInfo(out int screenWidth, out int screenHeight, out int dbType, out int cabinetNum)
        {
            // The outs are zeroed first so they are assigned even if the native call throws. The
            // native result is returned unchanged, with 0 meaning success, and it reads from the
            // database opened by OpenDataBase.
            screenWidth = 0;
            screenHeight = 0;
            dbType = 0;
            cabinetNum = 0;
            try
            {
                // The native call takes cabinetNum before dbType, the reverse of this method's out
                // parameter order.
                return readScreenInfo(ref screenWidth, ref screenHeight, ref cabinetNum, ref dbType);
            }
            catch (Exception e)
            {
                Debug.WriteLine(e.Message);
                Lx.CSharp.Common.Log.Log.LogException(e);
                return FileOperateResult.RaiseAnException.GetHashCode();
            }
        }

        //测试函数
        void TestCommonCoefs_Screen()
        {
            // Runs the open, both screen-size reads and the layer count against a fixed local
            // database path. ReadScreenInfo and GetUploadLayer each open and close by path on
            // their own.
            string allDbName = @"C:\Users\tester\Desktop\新建文件夹 (2)\新建文件夹 (2).db";
            int screenWidth = 0, screenHeight = 0, uploadLayer = 0;

            OpenDataBase(allDbName);
            ReadScreenInfo(allDbName, ref screenWidth, ref screenHeight);
            GetUploadLayer(allDbName, ref uploadLayer);
            CloseDataBase();
        }

        //测试函数
        void TestCommonCoefs_Cabinet()
        {
            string allDbName = @"D:\测试\数据库\逐点\304xiangti.db";
            // Reads a whole 304 × 152 region for cabinet "23", then a 20 × 30 part starting at
            // column 10, row 15, inside one OpenDataBase session. Neither result is checked.
            long startX = 0, startY = 0, width = 304, height = 152;
            string cabinetName = "23";
            int coefType = 0;

            OpenDataBase(allDbName);
            short[] cabinetCoefs;
            int result = ReadCommonCoefsFromFile_Cabinet(startX, startY, width, height, out cabinetCoefs, cabinetName, coefType);
            short[] partCoefs;
            result = ReadCommonCoefsFromFile_Cabinet(10, 15, 20, 30, out partCoefs, cabinetName, coefType);
            CloseDataBase();
        }

        /// <summary>
        /// Public entry point that runs only the screen test.
        /// </summary>
        public void RunTest2()
        {
            TestCommonCoefs_Screen();
        }
    }
}
