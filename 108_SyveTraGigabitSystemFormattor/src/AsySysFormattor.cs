/*
 * Encodes and decodes the text datagrams and XML files used by the interaction system. Each
 * Serialize method joins integers, ARGB color values and sometimes booleans or enum names with
 * PACKAGE_SEPARATOR in a fixed order. Its Deserialize partner splits on the same character, checks
 * a minimum field count, parses the fields in that order into out parameters, and returns false
 * when a field fails to parse. The backup-zone and background helpers reuse the five-field point
 * zone layout. Two further pairs persist CofficientAreaInfo and AsySysColorZoneListInfo to files
 * through XmlSerializer.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Drawing;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.Formattor
{
    /// <summary>
    /// 实现异步串行式交互系统数据编解码功能（包含校正、亮度调节等数据的编解码）
    /// </summary>
    public class AsySysFormattor
    {
        /// <summary>
        /// 用于包数据内部的数据分隔符
        /// </summary>
        public static char PACKAGE_SEPARATOR = ',';
        public static char DATA_SEPARATOR = '/';

        /// <summary>
        /// 序列化点状矩形区域信息
        /// </summary>
        /// <param name="width">矩形宽度</param>
        /// <param name="height">高度</param>
        /// <param name="backColor">背景颜色</param>
        /// <param name="zoneColor">区域颜色</param>
        /// <returns>点状区域信息数据报</returns>
        public static string SerializePointZoneInfo(int width, int height, Color backColor, Color zoneColor)
        {
            // Fields are written in the order width, height, back color, zone color, with each
            // color as its signed ARGB int. For example, 640, 480, Color.Black and Color.White
            // give "640,480,-16777216,-1". Integer text contains no comma, so the separator can
            // never appear inside a field.
            string ret = width.ToString() + PACKAGE_SEPARATOR +
                height.ToString() + PACKAGE_SEPARATOR +
                backColor.ToArgb().ToString() + PACKAGE_SEPARATOR +
                zoneColor.ToArgb().ToString();

            return ret;
        }

        /// <summary>
        /// 反序列化点状矩形区域信息
        /// </summary>
        /// <param name="datagram">矩形区域信息数据报</param>
        /// <param name="width">矩形宽度</param>
        /// <param name="height">矩形高度</param>
        /// <param name="backColor">背景颜色</param>
        /// <param name="zoneColor">矩形区域颜色</param>
        /// <returns>反序列化是否成功</returns>
        public static bool DeserializePointZoneInfo(string datagram, out int width, out int height, out Color backColor, out Color zoneColor)
        {
            // Every out gets a value first because C# requires it on each return path. These zeros
            // and Color.Wheat are what a caller sees when the method returns false before any
            // parsing.
            width = 0;
            height = 0;
            backColor = Color.Wheat;
            zoneColor = Color.Wheat;

            string[] partArray = datagram.Split(PACKAGE_SEPARATOR);

            // Only a minimum is checked, so any parts past the fourth are ignored rather than
            // rejected.
            if (partArray.Length < 4)
            {
                return false;
            }

            try
            {
                // Fields are parsed in the order they were written. If one fails, the outs already
                // parsed keep their values and the rest stay at the defaults, so the outs are
                // meaningful only when the method returns true.
                width = int.Parse(partArray[0]);
                height = int.Parse(partArray[1]);
                // Color.FromArgb(int) restores alpha as well as RGB, but the result is not a named
                // color. After a round trip, Color.Red compares unequal to the decoded value, so
                // compare colors through ToArgb instead.
                backColor = Color.FromArgb(int.Parse(partArray[2]));
                zoneColor = Color.FromArgb(int.Parse(partArray[3]));
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 序列化点状矩形区域信息
        /// </summary>
        /// <param name="startX">起点X坐标</param>
        /// <param name="startY">起点Y坐标</param>
        /// <param name="width">矩形宽度</param>
        /// <param name="height">高度</param>
        /// <param name="zoneColor">区域颜色</param>
        /// <returns>点状区域信息数据报</returns>
        public static string SerializePointZoneInfo(int startX, int startY, int width, int height, Color zoneColor)
        {
            // Five fields: left, top, width, height and zone color. For example, (10, 20, 100, 50,
            // Color.Red) becomes "10,20,100,50,-65536". The backup zone and background helpers
            // produce this same layout.
            string ret = startX.ToString() + PACKAGE_SEPARATOR +
                startY.ToString() + PACKAGE_SEPARATOR +
                width.ToString() + PACKAGE_SEPARATOR +
                height.ToString() + PACKAGE_SEPARATOR +
                zoneColor.ToArgb().ToString();

            return ret;
        }

        /// <summary>
        /// 反序列化点状矩形区域信息
        /// </summary>
        /// <param name="datagram">矩形区域信息数据报</param>
        /// <param name="startX">左部起点坐标</param>
        /// <param name="startY">顶部起点坐标</param>
        /// <param name="width">矩形宽度</param>
        /// <param name="height">矩形高度</param>
        /// <param name="zoneColor">矩形区域颜色</param>
        /// <returns>反序列化是否成功</returns>
        public static bool DeserializePointZoneInfo(string datagram, out int startX, out int startY, out int width, out int height, out Color zoneColor)
        {
            startX = 0;
            startY = 0;
            width = 0;
            height = 0;
            zoneColor = Color.Wheat;

            string[] partArray = datagram.Split(PACKAGE_SEPARATOR);

            // At least five parts are required, so a four-field datagram from the other overload
            // is rejected here; extra parts are ignored.
            if (partArray.Length < 5)
            {
                return false;
            }

            try
            {
                // A parse failure jumps to the catch below, and the outs parsed so far stay in
                // place, as in the four-field overload.
                startX = int.Parse(partArray[0]);
                startY = int.Parse(partArray[1]);
                width = int.Parse(partArray[2]);
                height = int.Parse(partArray[3]);
                zoneColor = Color.FromArgb(int.Parse(partArray[4]));
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 序列化颜色传输数据
        /// </summary>
        public static string SerializeZoneColor(Color zoneColor)
        {
            // The whole datagram is a single signed ARGB integer, such as "-65536" for Color.Red.
            string ret = zoneColor.ToArgb().ToString();

            return ret;
        }

        /// <summary>
        /// 反序列化颜色传输数据
        /// </summary>
        public static bool DeserializeZoneColor(string datagram, out Color zoneColor)
        {
            zoneColor = Color.Wheat;

            int argb;
            // TryParse handles empty, non-numeric and out-of-range text without an exception, so
            // no try block is needed. Text such as "-65536," still fails, because the separator is
            // not stripped.
            if (!int.TryParse(datagram, out argb))
            {
                return false;
            }

            // Every 32-bit value is a valid ARGB, so this step cannot fail once parsing has
            // succeeded.
            zoneColor = Color.FromArgb(argb);

            return true;
        }

        /// <summary>
        /// 序列化自动校正自动划线信息
        /// </summary>
        public static string SerializeBackupZoneInfo(int left, int top, int width, int height, Color zoneClr)
        {
            // Delegates to the five-field point zone layout. Backup zone, background and point
            // zone datagrams are therefore interchangeable, and changing SerializePointZoneInfo
            // changes all three.
            return SerializePointZoneInfo(left, top, width, height, zoneClr);
        }

        /// <summary>
        /// 反序列化自动校正自动划线信息
        /// </summary>
        public static bool DeserializeBackupZoneInfo(string datagram, out int left, out int top, out int width, out int height, out Color zoneClr)
        {
            // Uses the five-field parser and keeps its rules: at least five parts, and outs that
            // are valid only when the result is true.
            return DeserializePointZoneInfo(datagram, out left, out top, out width, out height, out zoneClr);
        }

        /// <summary>
        /// 序列化背景窗口信息
        /// </summary>
        public static string SerializeBackgroundInfo(int left, int top, int width, int height, Color backColor)
        {
            // Same five-field layout as SerializePointZoneInfo, with the back color in the last
            // field.
            return SerializePointZoneInfo(left, top, width, height, backColor);
        }

        /// <summary>
        /// 反序列化背景窗口信息
        /// </summary>
        public static bool DeserializeBackgroundInfo(string datagram, out int left, out int top, out int width, out int height, out Color backColor)
        {
            // Decodes with the five-field parser; the fifth field comes back as backColor.
            return DeserializePointZoneInfo(datagram, out left, out top, out width, out height, out backColor);
        }

        /// <summary>
        /// 序列化自定校正显示窗口矩形框信息
        /// </summary>
        public static string SerializeShowDIYZoneForm(int foreStartX, int foreStartY, int foreWidth, int foreHeight, int midStartX, int midStartY, int midWidth, int midHeight, int backStartX, int backStartY, int backWidth, int backHeight,
            Color foreColor, Color midColor, Color backColor)
        {
            // Fifteen fields. The first twelve are three rectangles as x, y, width, height:
            // foreground, then middle, then background. The last three are the foreground, middle
            // and background colors as ARGB ints. Rectangles and colors are grouped, not
            // interleaved.
            string ret =foreStartX.ToString() + PACKAGE_SEPARATOR +
                foreStartY.ToString() + PACKAGE_SEPARATOR +
                foreWidth.ToString() + PACKAGE_SEPARATOR +
                foreHeight.ToString() + PACKAGE_SEPARATOR +
                midStartX.ToString() + PACKAGE_SEPARATOR +
                midStartY.ToString() + PACKAGE_SEPARATOR +
                midWidth.ToString() + PACKAGE_SEPARATOR +
                midHeight.ToString() + PACKAGE_SEPARATOR +
                backStartX.ToString() + PACKAGE_SEPARATOR +
                backStartY.ToString() + PACKAGE_SEPARATOR +
                backWidth.ToString() + PACKAGE_SEPARATOR +
                backHeight.ToString() + PACKAGE_SEPARATOR +
                foreColor.ToArgb().ToString() + PACKAGE_SEPARATOR +
                midColor.ToArgb().ToString() + PACKAGE_SEPARATOR +
                backColor.ToArgb().ToString();

            return ret;
        }

        /// <summary>
        /// 反序列化自定校正显示窗口矩形框信息
        /// </summary>
        public static bool DeserializeShowDIYZoneForm(string datagram,
            out int foreStartX, out int foreStartY, out int foreWidth, out int foreHeight,
            out int midStartX, out int midStartY, out int midWidth, out int midHeight,
            out int backStartX, out int backStartY, out int backWidth, out int backHeight,
            out Color foreColor, out Color midColor, out Color backColor)
        {
            foreStartX = 0;
            foreStartY = 0;
            foreWidth = 0;
            foreHeight = 0;

            midStartX = 0;
            midStartY = 0;
            midWidth = 0;
            midHeight = 0;

            backStartX = 0;
            backStartY = 0;
            backWidth = 0;
            backHeight = 0;

            foreColor = Color.Wheat;
            midColor = Color.Wheat;
            backColor = Color.Wheat;

            string[] partArray = datagram.Split(PACKAGE_SEPARATOR);

            // Indices 0 to 14 are read below, so fifteen parts is the minimum.
            if (partArray.Length < 15)
            {
                return false;
            }

            try
            {
                // Indices mirror the writer: 0-3 foreground, 4-7 middle, 8-11 background
                // rectangle, and 12-14 the three colors in the same order.
                foreStartX = int.Parse(partArray[0]);
                foreStartY = int.Parse(partArray[1]);
                foreWidth = int.Parse(partArray[2]);
                foreHeight = int.Parse(partArray[3]);

                midStartX = int.Parse(partArray[4]);
                midStartY = int.Parse(partArray[5]);
                midWidth = int.Parse(partArray[6]);
                midHeight = int.Parse(partArray[7]);

                backStartX = int.Parse(partArray[8]);
                backStartY = int.Parse(partArray[9]);
                backWidth = int.Parse(partArray[10]);
                backHeight = int.Parse(partArray[11]);
                
                foreColor = Color.FromArgb(int.Parse(partArray[12]));
                midColor = Color.FromArgb(int.Parse(partArray[13]));
                backColor = Color.FromArgb(int.Parse(partArray[14]));
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 序列化投点法数据分配信息
        /// </summary>
        /// <param name="m">串长度</param>
        /// <param name="n">灯板片数</param>
        /// <param name="k">逐行扫轮数</param>
        /// <param name="blackA">黑数据r点</param>
        /// <param name="blackB">黑数据g点</param>
        /// <param name="blackC">黑数据b点</param>
        /// <param name="redA">红数据r点</param>
        /// <param name="redB">红数据g点</param>
        /// <param name="redC">红数据b点</param>
        /// <param name="whiteA">白数据r点</param>
        /// <param name="whiteB">白数据g点</param>
        /// <param name="whiteC">白数据b点</param>
        /// <param name="controlWidth">控制点宽度</param>
        public static string SerializeDistributeInfo(int m, int n, int k,
            int blackA, int blackB, int blackC,
            int redA, int redB, int redC,
            int whiteA, int whiteB, int whiteC,
            int controlWidth,int oneScanDistributeCount)
        {
            // Fourteen fields in parameter order: m, n and k, then the black, red and white
            // triples, then controlWidth, with oneScanDistributeCount last. Any change of order
            // here must be matched by the indices in DeserializeDistributeInfo.
            string ret = m.ToString() + PACKAGE_SEPARATOR +
                n.ToString() + PACKAGE_SEPARATOR +
                k.ToString() + PACKAGE_SEPARATOR +

                blackA.ToString() + PACKAGE_SEPARATOR +
                blackB.ToString() + PACKAGE_SEPARATOR +
                blackC.ToString() + PACKAGE_SEPARATOR +

                redA.ToString() + PACKAGE_SEPARATOR +
                redB.ToString() + PACKAGE_SEPARATOR +
                redC.ToString() + PACKAGE_SEPARATOR +

                whiteA.ToString() + PACKAGE_SEPARATOR +
                whiteB.ToString() + PACKAGE_SEPARATOR +
                whiteC.ToString() + PACKAGE_SEPARATOR +

                controlWidth.ToString() + PACKAGE_SEPARATOR +
                oneScanDistributeCount.ToString();

            return ret;
        }

        /// <summary>
        /// 反序列化投点法数据分配信息
        /// </summary>
        /// <param name="datagram">投点法数据分配信息数据报</param>
        /// <param name="m">串长度</param>
        /// <param name="n">灯板片数</param>
        /// <param name="k">逐行扫轮数</param>
        /// <param name="blackA">黑数据r点</param>
        /// <param name="blackB">黑数据g点</param>
        /// <param name="blackC">黑数据b点</param>
        /// <param name="redA">红数据r点</param>
        /// <param name="redB">红数据g点</param>
        /// <param name="redC">红数据b点</param>
        /// <param name="whiteA">白数据r点</param>
        /// <param name="whiteB">白数据g点</param>
        /// <param name="whiteC">白数据b点</param>
        /// <param name="controlWidth">控制点宽度</param>
        public static bool DeserializeDistributeInfo(string datagram, out int m, out int n, out int k,
            out int blackA, out int blackB, out int blackC,
            out int redA, out int redB, out int redC,
            out int whiteA, out int whiteB, out int whiteC,
            out int controlWidth,out int oneScanDistributeCount)
        {
            m = 0;
            n = 0;
            k = 0;

            blackA = 0;
            blackB = 0;
            blackC = 0;
            
            redA = 0;
            redB = 0;
            redC = 0;
            
            whiteA = 0;
            whiteB = 0;
            whiteC = 0;
            
            controlWidth = 0;

            oneScanDistributeCount = 0;
            
            // Split keeps empty entries, so "1,,3" yields an empty field, which int.Parse rejects.
            string[] partArray = datagram.Split(PACKAGE_SEPARATOR);

            // Indices 0 to 13 are read, so fourteen parts is the minimum.
            if (partArray.Length < 14)
            {
                return false;
            }

            try
            {
                m = int.Parse(partArray[0]);
                n = int.Parse(partArray[1]);
                k = int.Parse(partArray[2]);

                blackA = int.Parse(partArray[3]);
                blackB = int.Parse(partArray[4]);
                blackC = int.Parse(partArray[5]);

                redA = int.Parse(partArray[6]);
                redB = int.Parse(partArray[7]);
                redC = int.Parse(partArray[8]);

                whiteA = int.Parse(partArray[9]);
                whiteB = int.Parse(partArray[10]);
                whiteC = int.Parse(partArray[11]);

                controlWidth = int.Parse(partArray[12]);

                oneScanDistributeCount = int.Parse(partArray[13]);
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 序列化异步串行式交互显示窗口矩形框信息
        /// </summary>
        public static string SerializeDisplayColorZoneInfo(Point frmPoint,
            Size frmSize, 
            int frmBrightPercent, Color frmBackColor, bool frmIsShowEdgeLine, int frmEdgeLineWidth, 
            Point areaPoint,Size areaSize, int areaBrightPercent, int areaEdgeLineWidth,bool areaIsShowZoneEdgeLine, Color areaBackColor, 
            PatternType pattern)
        {
            // Seventeen fields, in an order that differs from the parameter list. Indices 0-3 are
            // the frame's x, y, width, height. Indices 4-12 are the area's x, y, width, height,
            // brightness, edge width, edge flag, ARGB color and pattern. Only then come the
            // frame's brightness, edge width, edge flag and ARGB color (13-16). Booleans are
            // written as "True" or "False", and the pattern as its member name, e.g. "twoMatrix".
            string ret = frmPoint.X.ToString() + PACKAGE_SEPARATOR +
                frmPoint.Y.ToString() + PACKAGE_SEPARATOR +
                frmSize.Width.ToString() + PACKAGE_SEPARATOR +
                frmSize.Height.ToString() + PACKAGE_SEPARATOR +

                areaPoint.X.ToString() + PACKAGE_SEPARATOR +
                areaPoint.Y.ToString() + PACKAGE_SEPARATOR +
                areaSize.Width.ToString() + PACKAGE_SEPARATOR +
                areaSize.Height.ToString() + PACKAGE_SEPARATOR +
                areaBrightPercent.ToString() + PACKAGE_SEPARATOR +
                areaEdgeLineWidth.ToString() + PACKAGE_SEPARATOR +
                areaIsShowZoneEdgeLine.ToString() + PACKAGE_SEPARATOR +
                areaBackColor.ToArgb().ToString() + PACKAGE_SEPARATOR +
                pattern.ToString() + PACKAGE_SEPARATOR +

                frmBrightPercent.ToString() + PACKAGE_SEPARATOR +
                frmEdgeLineWidth.ToString() + PACKAGE_SEPARATOR +
                frmIsShowEdgeLine.ToString() + PACKAGE_SEPARATOR +
                frmBackColor.ToArgb().ToString();
            
            return ret;
        }

        /// <summary>
        /// 反序列化异步串行式交互显示窗口矩形框信息
        /// </summary>
        public static bool DeserializeDisplayColorZoneInfo(string datagram,
            out Point frmPoint,out Size frmSize,
            out int frmBrightPercent, out Color frmBackColor, out bool frmIsShowEdgeLine, out int frmEdgeLineWidth,
            out Point areaPoint, out Size areaSize, out int areaBrightPercent,out int areaEdgeLineWidth,out bool areaIsShowZoneEdgeLine, out Color areaBackColor,
            out PatternType pattern)
        {
            // Unlike the other decoders, this one leaves non-zero defaults on failure: brightness
            // 100, edge width 1, edge line shown, red color and PatternType.all.
            frmPoint = new Point(0, 0);
            frmSize = new Size(0, 0);

            areaPoint = new Point(0, 0);
            areaSize = new Size(0, 0);
            areaBrightPercent = 100;
            areaEdgeLineWidth = 1;
            areaIsShowZoneEdgeLine = true;
            areaBackColor = Color.Red;

            pattern = PatternType.all;
            
            frmBrightPercent = 100;
            frmEdgeLineWidth = 1;
            frmIsShowEdgeLine = true;
            frmBackColor = Color.Red;

            string[] partArray = datagram.Split(PACKAGE_SEPARATOR);

            if (partArray.Length < 13)
            {
                return false;
            }

            try
            {
                // Point and Size are structs, so setting X or Width here changes the out variable
                // itself.
                frmPoint.X = int.Parse(partArray[0]);
                frmPoint.Y = int.Parse(partArray[1]);
                frmSize.Width = int.Parse(partArray[2]);
                frmSize.Height = int.Parse(partArray[3]);

                areaPoint.X = int.Parse(partArray[4]);
                areaPoint.Y = int.Parse(partArray[5]);
                areaSize.Width = int.Parse(partArray[6]);
                areaSize.Height = int.Parse(partArray[7]);
                areaBrightPercent = int.Parse(partArray[8]);
                areaEdgeLineWidth =int.Parse(partArray[9]);
                // bool.Parse accepts the "True"/"False" written by bool.ToString, ignoring case.
                // Any other text throws and ends in the catch.
                areaIsShowZoneEdgeLine = bool.Parse(partArray[10]);
                areaBackColor = Color.FromArgb(int.Parse(partArray[11]));
                // Enum.Parse with ignoreCase true accepts the member name written by the
                // serializer in any casing, and also a numeric string such as "4". An unknown name
                // throws and lands in the catch.
                pattern = (PatternType)Enum.Parse(typeof(PatternType), partArray[12], true);

                // On the wire, the frame values come after the area values, at indices 13 to 16.
                frmBrightPercent = int.Parse(partArray[13]);
                frmEdgeLineWidth = int.Parse(partArray[14]);
                frmIsShowEdgeLine = bool.Parse(partArray[15]);
                frmBackColor =Color.FromArgb(int.Parse(partArray[16]));
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 序列化异步串行式交互系统指定模式下区段颜色信息
        /// </summary>
        public static string SerializeDisplaySectionRGB(Point point, Size size,
            int begPixelCol, int begPixelRow, int endPixelCol, int endPixelRow,
            byte red, byte green, byte blue)
        {
            // Eleven fields: x, y, width, height, the begin pixel column and row, the end pixel
            // column and row, then red, green and blue. The channels are plain decimal bytes from
            // 0 to 255, e.g. red 255 is written as "255", not packed into an ARGB int.
            string ret = point.X.ToString() + PACKAGE_SEPARATOR +
                point.Y.ToString() + PACKAGE_SEPARATOR +
                size.Width.ToString() + PACKAGE_SEPARATOR +
                size.Height.ToString() + PACKAGE_SEPARATOR +
                begPixelCol.ToString() + PACKAGE_SEPARATOR +
                begPixelRow.ToString() + PACKAGE_SEPARATOR +
                endPixelCol.ToString() + PACKAGE_SEPARATOR +
                endPixelRow.ToString() + PACKAGE_SEPARATOR +
                red.ToString() + PACKAGE_SEPARATOR +
                green.ToString() + PACKAGE_SEPARATOR +
                blue.ToString();

            return ret;
        }

        /// <summary>
        /// 反序列化异步串行式交互系统指定模式下区段颜色信息
        /// </summary>
        public static bool DeserializeDisplaySectionRGB(string datagram, out Point point, out Size size,
            out int begPixelCol, out int begPixelRow, out int endPixelCol, out int endPixelRow,
            out byte red, out byte green, out byte blue)
        {
            point = new Point(0, 0);
            size = new Size(0, 0);

            begPixelCol = 0;
            begPixelRow = 0;
            endPixelCol = 0;
            endPixelRow = 0;

            red = 0;
            green = 0;
            blue = 0;

            string[] partArray = datagram.Split(PACKAGE_SEPARATOR);

            // Indices 0 to 10 are read, so eleven parts is the minimum.
            if (partArray.Length < 11)
            {
                return false;
            }

            try
            {
                point.X = int.Parse(partArray[0]);
                point.Y = int.Parse(partArray[1]);
                size.Width = int.Parse(partArray[2]);
                size.Height = int.Parse(partArray[3]);

                begPixelCol = int.Parse(partArray[4]);
                begPixelRow = int.Parse(partArray[5]);
                endPixelCol = int.Parse(partArray[6]);
                endPixelRow = int.Parse(partArray[7]);

                // byte.Parse throws for values above 255 or below 0, such as "256", so an
                // out-of-range channel makes the method return false.
                red =byte.Parse(partArray[8]);
                green = byte.Parse(partArray[9]);
                blue = byte.Parse(partArray[10]);
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 序列化自定义校正系数文件
        /// </summary>
        public static bool SerializeCorrectionCoefInfo(string filePath,CofficientAreaInfo coefficientAreaInfo)
        {
            FileStream wrStream = null;
            XmlSerializer xs;

            try
            {
                // GetDirectoryName returns an empty string for a bare file name, so no directory
                // is created in that case. CreateDirectory also builds any missing parent folders.
                string dirPath = Path.GetDirectoryName(filePath);
                if (!string.IsNullOrEmpty(dirPath) && !(Directory.Exists(dirPath)))
                {
                    Directory.CreateDirectory(dirPath);
                }

                // FileMode.Create truncates an existing file as soon as it opens, so any failure
                // after this point leaves the old contents gone. FileShare.ReadWrite lets other
                // handles read or write the file meanwhile.
                wrStream = new FileStream(filePath,
                    FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
            }
            catch
            {
                if (wrStream != null)
                {
                    wrStream.Close();
                }

                return false;
            }

            try
            {
                // XmlSerializer writes CofficientAreaInfo's public fields and read-write
                // properties. An exception here, for instance from a type it cannot serialize, is
                // turned into false after the stream is closed.
                xs = new XmlSerializer(typeof(CofficientAreaInfo));
                xs.Serialize(wrStream, coefficientAreaInfo);
            }
            catch
            {
                wrStream.Close();

                return false;
            }

            // Closing flushes the buffered XML to disk; before this the file may be incomplete.
            wrStream.Close();

            return true;
        }

        /// <summary>
        /// 反序列化自定义校正系数文件
        /// </summary>
        public static bool DeserializeCorrectionCoefInfo(string filePath, out CofficientAreaInfo coefficientAreaInfo)
        {
            // Assigned first so the out has a value on every return, including the early return
            // for a missing file.
            coefficientAreaInfo = null;

            FileStream rdStream = null;
            XmlSerializer xs;

            try
            {
                if (!(File.Exists(filePath)))
                {
                    return false;
                }

                // Opens read-only with FileShare.ReadWrite, so it can read a file that another
                // handle still has open for writing.
                rdStream = new FileStream(filePath,
                    FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

                xs = new XmlSerializer(typeof(CofficientAreaInfo));
                // Deserialize throws InvalidOperationException for malformed XML or for a root
                // element that does not match the type; the catch turns this into false.
                coefficientAreaInfo = (CofficientAreaInfo)xs.Deserialize(rdStream);

                rdStream.Close();
            }
            catch
            {
                if (rdStream != null)
                {
                    rdStream.Close();
                }

                coefficientAreaInfo = null;

                return false;
            }

            return true;
        }


        /// <summary>
        /// 序列化色彩区域信息表到文件
        /// </summary>
        public static bool SerializeZoneListInfo(string fileName, AsySysColorZoneListInfo zoneInfoList)
        {
            FileStream wrStream = null;
            XmlSerializer xs;

            try
            {
                // Same directory handling as SerializeCorrectionCoefInfo: a folder is created only
                // when the path names one that does not exist.
                string dirPath = Path.GetDirectoryName(fileName);
                if (!string.IsNullOrEmpty(dirPath) && !(Directory.Exists(dirPath)))
                {
                    Directory.CreateDirectory(dirPath);
                }
                // FileMode.Create truncates any existing file, so a serializer failure below
                // leaves a partial or empty file behind.
                wrStream = new FileStream(fileName,FileMode.Create, FileAccess.Write, FileShare.ReadWrite);

                xs = new XmlSerializer(typeof(AsySysColorZoneListInfo));
                xs.Serialize(wrStream, zoneInfoList);
            }
            catch
            {
                // Returning false here still runs the finally block, which closes the stream.
                return false;
            }
            finally
            {
                // The finally closes the stream on success and failure alike. wrStream is null
                // only when the FileStream constructor or an earlier step threw.
                if (wrStream != null)
                {
                    wrStream.Close();
                }
            }

            return true;
        }

        /// <summary>
        /// 反序列化色彩区域信息表到文件
        /// </summary>
        public static bool DeserializeZoneListInfo(string fileName, out AsySysColorZoneListInfo zoneInfoList)
        {
            zoneInfoList = null;

            FileStream rdStream = null;
            XmlSerializer xs;

            try
            {
                if (!(File.Exists(fileName)))
                {
                    return false;
                }

                rdStream = new FileStream(fileName,FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

                xs = new XmlSerializer(typeof(AsySysColorZoneListInfo));
                // The whole list, including every AsySysColorZone, is rebuilt through the
                // parameterless constructors, the public fields and the property setters.
                zoneInfoList = (AsySysColorZoneListInfo)xs.Deserialize(rdStream);
            }
            catch
            {
                // The stream is closed here and again in the finally block; a second Close on a
                // FileStream has no effect.
                if (rdStream != null)
                {
                    rdStream.Close();
                }

                zoneInfoList = null;

                return false;
            }
            finally
            {
                if (rdStream != null)
                {
                    rdStream.Close();
                }
            }

            return true;
        }
    }
}
