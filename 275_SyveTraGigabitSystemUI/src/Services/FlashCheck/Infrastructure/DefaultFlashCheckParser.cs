/*
 * Turns raw byte responses from the scan-board Flash queries into typed results, then cross-checks
 * them for hardware faults. ParseTopology reads a header plus one 16-byte record per Flash, and
 * ParseCheckResults reads one 4-byte status record per Flash. The two coefficient-validity parsers
 * read the first four bytes of each 16-byte record: one maps them to enum values, the other keeps
 * them raw. EvaluateHardware joins check results to topology entries by a "first-second" string
 * key and builds error entries with screen-relative rectangles. The parsers all walk Flash
 * positions in the same order, with the first index cycling through 0..rows-1 before the second
 * advances, so the keys line up.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.UI.Services.FlashCheck.Abstractions;

namespace SyveTra.GigabitSystem.UI.Services.FlashCheck.Infrastructure
{
    /// <summary>
    /// Flash检查默认解析器实现
    /// </summary>
    public sealed class DefaultFlashCheckParser : IFlashCheckParser
    {
        /// <summary>
        /// 解析拓扑数据
        /// </summary>
        /// <param name="data">拓扑数据字节数组（字节流）</param>
        /// <returns>拓扑解析结果</returns>
        public TopologyParseResult ParseTopology(byte[] data)
        {
            // Returned without IsSuccess being set on every early exit, so callers must test
            // IsSuccess before reading Rows, Cols or Topology.
            var result = new TopologyParseResult();
            if (data == null || data.Length < 4)
            {
                return result;
            }

            // Byte 2 holds the row count and byte 3 the column count. Both are bytes, so the <= 0
            // test below only ever rejects zero.
            var rows = data[2];
            var cols = data[3];
            //拓扑数据的行列数不能为0(否则代表没有查到任何Flash)
            if (rows <= 0 || cols <= 0)
            {
                return result;
            }

            //检查拓扑数据判断是否成功
            if (data[0] != 0x02 || data[1] != 0x05)
            {
                // Bytes 0 and 1 must be 0x02 and 0x05; any other pair means the topology query did
                // not succeed.
                return result;
            }

            // Record i starts at byte 16*i, counting from i = 1, so the first 16 bytes form a
            // header block. For 2 rows and 3 columns the minimum accepted length is 16*6+1 = 97.
            var length = 16 * rows * cols + 1;//1为手动加的校验码
            if (data.Length < length)
            {
                return result;
            }

            var topology = new Dictionary<string, FlashTopologyAndMeaasge>();
            // With rows=2 and cols=3 the loop produces keys 0-0, 1-0, 0-1, 1-1, 0-2, 1-2. The
            // first number (held in col) runs 0..rows-1, and the second (held in row) rises after
            // every rows entries. This is the same pairing EvaluateHardware builds from
            // FlashRow-FlashCol.
            for (int i = 1, row = 0, col = -1; i <= rows * cols; i++)
            {
                // Starting col at -1 and incrementing before use makes the first entry of each
                // group 0. The i > 1 guard stops the reset from firing on the very first entry.
                if (i > 1 && (i - 1) % rows == 0)
                {
                    col = -1;
                    row++;
                }

                col++;
                var message = new FlashTopologyAndMeaasge();
                //Key=第i个flash相关数据，i为从1开始算起连续编号，数据定义见协议文档表7-5 单块灯板Flash状态查询结果对应的PDU数据域格式定义
                message.ThisFlashExist = data[16 * i] == 0x05;
                // Within each record, offset 0 is the existence flag and offsets 2 to 12 carry bus
                // and geometry data. Offsets 1 and 13 to 15 are not read.
                message.SerialNumOfThisBus = data[16 * i + 2];
                message.TotalFlashCascadedOnThisBus = data[16 * i + 3];
                message.FlashSerialNumOnThisBus = data[16 * i + 4];
                // Coordinates and sizes are little-endian 16-bit pairs, low byte first: 0x20
                // followed by 0x01 gives 0x0120 = 288.
                message.StartXOfThisFlash = (data[16 * i + 6] << 8) + data[16 * i + 5];
                message.StartYOfThisFlash = (data[16 * i + 8] << 8) + data[16 * i + 7];
                message.PixelColsOfThisFlash = (data[16 * i + 10] << 8) + data[16 * i + 9];
                message.PixelRowsOfThisFlash = (data[16 * i + 12] << 8) + data[16 * i + 11];

                // Each loop step yields a distinct key, so every entry is written exactly once.
                topology[col + "-" + row] = message;
            }

            result.Rows = rows;
            result.Cols = cols;
            result.Topology = topology;
            //返回的结果中没有包含所有flash的信息，则代表接收失败
            result.IsSuccess = topology.Count == rows * cols;
            return result;
        }

        //设置Flash校验状态j
        //data[i] = j;格式定义 attention：获取的是字节流,定义如下，具体引用协议文档 7.2.1内容

        //Flash检验状态：byte类型
        //0x00： 此flash不支持
        //0x05 ： 此flash存在
        //0x03 ： 此flash不存在
        /// <summary>
        /// 解析Flash校验结果
        /// </summary>
        /// <param name="data">校验结果字节数组</param>
        /// <param name="rows">Flash行数</param>
        /// <returns>校验结果解析结果</returns>
        public CheckResultParseResult ParseCheckResults(byte[] data, int rows)
        {
            var result = new CheckResultParseResult();
            // Rejects a null or empty buffer, a non-positive row count, or a length that is not a
            // multiple of 4, since each Flash takes exactly 4 bytes.
            if (data == null || data.Length == 0 || rows <= 0 || data.Length % 4 != 0)
            {
                return result;
            }

            var results = new List<FlashCheckResultInfo>();
            // Records are column-major: with rows=2 and 12 bytes, the three records become (row 0,
            // col 0), (row 1, col 0), (row 0, col 1). The column count is never passed in; it
            // follows from the buffer length.
            for (int i = 0, row = 0, col = 0; i < data.Length; i += 4)
            {
                if (row == rows)
                {
                    row = 0;
                    col++;
                }

                var info = new FlashCheckResultInfo();
                info.FlashCol = col;
                info.FlashRow = row;
                // Byte 0 is the status listed above (0x05 present, 0x03 absent, 0x00 unsupported)
                // and byte 1 is the Flash type. Bytes 2 and 3 form a little-endian check code.
                info.FlashCheckResult = data[i];
                info.FlashType = data[i + 1];
                info.CheckCodeValue = (UInt16)((data[i + 3] << 8) + data[i + 2]);
                results.Add(info);
                row++;
            }

            // Success only means the buffer was well formed. Individual statuses are compared with
            // the topology by EvaluateHardware.
            result.IsSuccess = true;
            result.Results = results;
            return result;
        }

        //flash的系数标识
        //data[0] := 下发成功标志作为系数有无数据 byte类型
        //0x00 ： 光板未支持
        //0x01 ： 系数无数据
        //0x05 ： 系数有数据

        //data[1] := 正常显示亮度，未失调系数标识 -> 用于明暗线算法区分判断(数据类型为byte)
        //0x00 ：光板不支持上传
        //0x01 ：不存在
        //0x05 ： 存在

        //data[2] := 全灰阶，未失调系数标识 -> 用于明暗线算法区分判断(数据类型为byte)
        //0x00 ： 光板不支持上传
        //0x01 ： 不存在
        //0x05 ：存在

        //data[3] := 低灰阶，未失调系数标识 -> 用于明暗线算法区分判断(数据类型为byte)
        //0x00 ： 光板不支持上传
        //0x01 ： 不存产在
        //0x05 ： 存在

        /// <summary>
        /// 解析Flash系数有效性
        /// </summary>
        /// <param name="data">包含有效性标识的响应字节流</param>
        /// <param name="rows">Flash行数</param>
        /// <param name="cols">Flash列数</param>
        /// <returns>系数有效性解析结果</returns>
        public CoefValidityParseResult ParseCoefValidity(byte[] data, int rows, int cols)
        {
            var result = new CoefValidityParseResult();
            if (rows <= 0 || cols <= 0 || data == null)
            {
                return result;
            }

            // Unlike ParseTopology, there is no header block or extra checksum byte here: record i
            // starts at byte 16*i from i = 0.
            var length = 16 * rows * cols;
            if (data.Length < length)
            {
                return result;
            }

            for (int i = 0; i < rows * cols; i++)
            {
                // Same column-major order as ParseCheckResults: with rows=3, i=4 gives row 1,
                // column 1 and reads bytes 64 to 67.
                var rowIndex = i % rows;
                var colIndex = i / rows;
                var start = 16 * i;
                var validity = new FlashCoefValidityCell
                {
                    FlashRow = rowIndex,
                    FlashCol = colIndex,
                    Luminance = MapCoefValidityByte(data[start]),
                    FullGrayscale = MapCoefValidityByte(data[start + 1]),
                    LowGray = MapCoefValidityByte(data[start + 2]),
                    FullGrayscale2 = MapCoefValidityByte(data[start + 3])
                };

                result.Cells.Add(validity);
            }

            result.IsSuccess = result.Cells.Count == rows * cols;
            return result;
        }

        /// <summary>
        /// 将Flash有效性字节映射为枚举值
        /// </summary>
        /// <param name="value">系数有效性字节</param>
        /// <returns>校验值定义枚举中的一项</returns>
        private static FlashCoefValidityValue MapCoefValidityByte(byte value)
        {
            // Any byte other than 0x00, 0x01 or 0x05 is logged and then treated as NotSupported,
            // so downstream code cannot tell it apart from a genuine 0x00.
            switch (value)
            {
                case 0x00:
                    return FlashCoefValidityValue.NotSupported;
                case 0x01:
                    return FlashCoefValidityValue.Invalid;
                case 0x05:
                    return FlashCoefValidityValue.Valid;
                default:
                    SystemLogCtrl.Error("解析到的Flash系数有无数据值不在解析有效范围内！");
                    return FlashCoefValidityValue.NotSupported;
            }
        }

        //flash的系数标识
        //data[0] := 生成系数是否成功标识 byte类型
        //取值定义参考 FlashDataGenerationStatus类

        /// <summary>
        /// 解析0.6.0.0系数布局结果
        /// </summary>
        /// <param name="data">响应字节流</param>
        /// <param name="rows">Flash行数</param>
        /// <param name="cols">Flash列数</param>
        /// <returns>0.6.0.0系数布局解析结果</returns>
        public CoefValidityParseResult ParseCoefValidity06000(byte[] data, int rows, int cols)
        {
            var result = new CoefValidityParseResult();
            if (rows <= 0 || cols <= 0 || data == null)
            {
                return result;
            }

            var length = 16 * rows * cols;
            if (data.Length < length)
            {
                return result;
            }
            // Bounds and order match ParseCoefValidity. The four bytes are kept raw with
            // IsBitLayoutFrom06000 set, and every enum field is left Undefined, so no mapping or
            // out-of-range logging happens here.
            for (int i = 0; i < rows * cols; i++)
            {
                var rowIndex = i % rows;
                var colIndex = i / rows;
                var start = 16 * i;
                var validity = new FlashCoefValidityCell
                {
                    FlashRow = rowIndex,
                    FlashCol = colIndex,
                    IsBitLayoutFrom06000 = true,
                    RawCommonCoefByte = data[start],
                    RawFullGrayscaleByte = data[start + 1],
                    RawLowGrayByte = data[start + 2],
                    RawFullGrayscale2Byte = data[start + 3],
                    Luminance = FlashCoefValidityValue.Undefined,
                    FullGrayscale = FlashCoefValidityValue.Undefined,
                    LowGray = FlashCoefValidityValue.Undefined,
                    FullGrayscale2 = FlashCoefValidityValue.Undefined
                };

                result.Cells.Add(validity);
            }

            result.IsSuccess = result.Cells.Count == rows * cols;
            return result;
        }
        /// <summary>
        /// 评估硬件错误
        /// </summary>
        /// <param name="scanBoard">扫描板区域信息</param>
        /// <param name="screenOrigin">屏幕原点</param>
        /// <param name="topology">Flash拓扑</param>
        /// <param name="results">校验结果列表</param>
        /// <returns>硬件错误列表</returns>
        /*
        * 结合拓扑数据和Flash状态检查结果，找出异常的FlashCoef
        * 需要异常的信息：
        *     1-1. 是否有的拓扑结构，但是没有检测结果，硬件配置错误或者流程设计错误（绑定关系丢失了）
        *     1-2. 拓扑检查失败：识别的与实际的flash数量不一致（扫描信息错误）
        *     1-3. flash状态：支持的不支持不存在的
        * 上传系数得到结果：
        *     2-1. 哪部分系数状态存在无法上传的情况
        */
        public IList<ErrorFlashCoefScannerInfo> EvaluateHardware(ScanBoardRegionInfo scanBoard, Point screenOrigin, IDictionary<string, FlashTopologyAndMeaasge> topology, IList<FlashCheckResultInfo> results)
        {
            //构造硬件错误信息
            var errors = new List<ErrorFlashCoefScannerInfo>();
            // Null inputs are logged and yield an empty list, which looks the same to a caller as
            // a board with no faults.
            if (scanBoard == null || topology == null || results == null)
            {
                SystemLogCtrl.Error("EvaluateHardware 数据异常！");
                return errors;
            }

            foreach (var check in results)
            {
                // Builds the same first-second key as ParseTopology, pairing FlashRow (0..rows-1)
                // with FlashCol.
                var key = check.FlashRow + "-" + check.FlashCol;
                FlashTopologyAndMeaasge info;
                // A result with no topology entry has no known position, so its error gets an
                // empty rectangle and points at the board's own origin.
                if (!topology.TryGetValue(key, out info))
                {
                    //1-1
                    errors.Add(CreateError(scanBoard, screenOrigin, FlashCheckErrorType.FlashTopologyError, false, new Rectangle(0, 0, 0, 0)));
                    continue;
                }

                //2-1
                var supportTrue = info.ThisFlashExist && check.FlashCheckResult != 0x05; //拓扑查出来有，但是Flash检测结果不是存在
                // Only the exact expected status passes: a Flash marked present must report 0x05,
                // and one marked absent must report 0x03. For example, a present Flash reporting
                // 0x00 is flagged.
                var supportFalse = !info.ThisFlashExist && check.FlashCheckResult != 0x03; //拓扑查出来没有，但是Flash检测结果不是不存在
                if (supportTrue || supportFalse)
                {
                    //检测结果与拓扑不一致那么拓扑矩阵的硬件配置就不一样
                    errors.Add(CreateError(scanBoard, screenOrigin, FlashCheckErrorType.FlashTopologyError, false, new Rectangle(info.StartXOfThisFlash, info.StartYOfThisFlash, info.PixelColsOfThisFlash, info.PixelRowsOfThisFlash)));
                }
            }

            return errors;
        }

        /// <summary>
        /// 创建错误FlashCoef信息
        /// </summary>
        /// <param name="scanBoard">扫描板区域信息</param>
        /// <param name="screenOrigin">屏原点</param>
        /// <param name="errorType">错误类型</param>
        /// <param name="isScanErrorLevel">是否为模块级扫描错误</param>
        /// <param name="rectangle">灯板错误区域</param>
        /// <returns>错误FlashCoef信息</returns>
        private static ErrorFlashCoefScannerInfo CreateError(ScanBoardRegionInfo scanBoard, Point screenOrigin, FlashCheckErrorType errorType, bool isScanErrorLevel, Rectangle rectangle)
        {
            // Sender, port and scanner indexes are stored zero-based and reported one-based here.
            // Position is the board's offset from the screen origin plus the Flash offset within
            // the board: board X 512, origin X 256 and Flash X 64 give StartX 320.
            return new ErrorFlashCoefScannerInfo
            {
                SenderIndex = scanBoard.SenderIndex + 1,
                PortIndex = scanBoard.PortIndex + 1,
                ScannerIndex = scanBoard.ConnectIndex + 1,
                ErrorType = errorType,
                IsScanErrorLevel = isScanErrorLevel,
                StartX = scanBoard.X - screenOrigin.X + rectangle.X,
                StartY = scanBoard.Y - screenOrigin.Y + rectangle.Y,
                Width = rectangle.Width,
                Height = rectangle.Height
            };
        }
    }
}
