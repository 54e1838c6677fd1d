/*
 * Turns display-window and zone settings into comma-joined text and back, and saves or loads
 * calibration zone data as XML files. Each Serialize method writes its values in a fixed order,
 * joined by PACKAGE_SEPARATOR. Its Deserialize partner splits on the same character, checks a
 * minimum field count and parses by position, so both halves must change together and both ends
 * must use the same separator. Colors travel as signed ARGB integers. The text parsers report bad
 * input as a false return rather than an exception. The file methods hand CofficientAreaInfo and
 * AsySysColorZoneListInfo to XmlSerializer, and the two classes at the end define the XML shape of
 * the zone list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using System.Drawing;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.Formattor
{
    /// <summary>
    /// All members are static and keep no state between calls except the two public separator
    /// fields, which every method reads at call time, so changing one at run time changes the
    /// format for all senders and receivers in the process.
    /// </summary>
    public class AsySysFormattor
    {
        #region 系统当前使用的数据包分隔符和数据内容分隔符

        /// <summary>
        /// 数据包分隔符号
        /// </summary>
        public static char PACKAGE_SEPARATOR = ',';
        /// <summary>
        /// 数据内容分隔符
        /// </summary>
        public static char DATA_SEPARATOR = '/';

        #endregion

        #region 显示窗体及区域位置设置

        #region 窗体背景设置显示

        /// <summary>
        /// 序列化显示单区域消息的数据包
        /// </summary>
        /// <param name="width">显示区域宽度</param>
        /// <param name="height">显示区域高度</param>
        /// <param name="backColor">背景颜色</param>
        /// <param name="zoneColor">区域颜色</param>
        /// <returns>消息字符串</returns>
        public static string SerializePointZoneInfo(int width, int height, Color backColor, Color zoneColor)
        {
            // Four fields in the order width, height, back color, zone color; for example 1920,
            // 1080, Color.Black and Color.White give "1920,1080,-16777216,-1", since ToArgb packs
            // alpha into the high byte and makes opaque colors negative.
            string str = width.ToString() + PACKAGE_SEPARATOR + height.ToString() + PACKAGE_SEPARATOR +
                        backColor.ToArgb().ToString() + PACKAGE_SEPARATOR + zoneColor.ToArgb().ToString();
            return str;
        }

        /// <summary>
        /// 反序列化显示单区域消息的数据包
        /// </summary>
        /// <param name="datagram">接收到的消息</param>
        /// <param name="width">显示区域宽度</param>
        /// <param name="height">显示区域高度</param>
        /// <param name="backColor">背景颜色</param>
        /// <param name="zoneColor">区域颜色</param>
        /// <returns>反序列化是否成功</returns>
        public static bool DeserializePointZoneInfo(string datagram, out int width, out int height, out Color backColor,
                                                   out Color zoneColor)
        {
            // These defaults are what the caller gets when the packet is too short; on a parse
            // failure, outputs assigned before the bad field keep their parsed values and the rest
            // keep these.
            width = 0;
            height = 0;
            backColor = Color.Wheat;
            zoneColor = Color.Wheat;
            // The count test sets only a minimum, so extra trailing fields are ignored; a
            // five-field packet from the other overload also passes and is read in this overload's
            // order.
            string[] dataSplits = datagram.Split(PACKAGE_SEPARATOR);
            if (dataSplits.Length < 4)
            {
                return false;
            }
            try
            {
                // int.Parse accepts surrounding whitespace and a sign, but throws on empty,
                // non-numeric or out-of-range text, and the catch turns that into false.
                width = int.Parse(dataSplits[0]);
                height = int.Parse(dataSplits[1]);
                // FromArgb(int) takes alpha from the high byte, so the round trip keeps alpha, but
                // the result is an unnamed color: == against a named color such as Color.White is
                // false even when the ARGB values match, so compare ToArgb() values instead.
                backColor = Color.FromArgb(int.Parse(dataSplits[2]));
                zoneColor = Color.FromArgb(int.Parse(dataSplits[3]));
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 序列化显示单区域消息的数据包(增加区域具体尺寸部分)
        /// </summary>
        /// <param name="startX">区域开始x坐标</param>
        /// <param name="startY">区域开始y坐标</param>
        /// <param name="width">区域宽度</param>
        /// <param name="height">区域高度</param>
        /// <param name="zoneColor">区域颜色</param>
        /// <returns>消息字符串</returns>
        public static string SerializePointZoneInfo(int startX, int startY, int width, int height, Color zoneColor)
        {
            // Five fields in the order x, y, width, height, color; for example (10, 20, 300, 200,
            // Color.Red) gives "10,20,300,200,-65536".
            string str = startX.ToString() + PACKAGE_SEPARATOR + startY.ToString() + PACKAGE_SEPARATOR +
                        width.ToString() + PACKAGE_SEPARATOR + height.ToString() + PACKAGE_SEPARATOR +
                        zoneColor.ToArgb().ToString();
            return str;
        }

        /// <summary>
        /// 反序列化显示单区域消息的数据包(增加区域具体尺寸部分)
        /// </summary>
        /// <param name="datagram">接收到的消息</param>
        /// <param name="startX">区域开始x坐标</param>
        /// <param name="startY">区域开始y坐标</param>
        /// <param name="width">区域宽度</param>
        /// <param name="height">区域高度</param>
        /// <param name="zoneColor">区域颜色</param>
        /// <returns>反序列化是否成功</returns>
        public static bool DeserializePointZoneInfo(string datagram, out int startX, out int startY, out int width,
                                                   out int height, out Color zoneColor)
        {
            startX = 0;
            startY = 0;
            width = 0;
            height = 0;
            zoneColor = Color.Wheat;
            // The split yields five parts for a packet from the five-argument serializer, and any
            // field beyond index 4 is ignored.
            string[] dataSplits = datagram.Split(PACKAGE_SEPARATOR);
            if (dataSplits.Length < 5)
            {
                return false;
            }
            try
            {
                startX = int.Parse(dataSplits[0]);
                startY = int.Parse(dataSplits[1]);
                width = int.Parse(dataSplits[2]);
                height = int.Parse(dataSplits[3]);
                // The color is parsed last, so a bad color still leaves the four geometry outputs
                // set when false is returned.
                zoneColor = Color.FromArgb(int.Parse(dataSplits[4]));
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 序列化显示区域颜色数据包
        /// </summary>
        /// <param name="zoneColor">区域颜色</param>
        /// <returns>消息字符串</returns>
        public static string SerializeZoneColor(Color zoneColor)
        {
            // A single field with no separator, for example Color.Red gives "-65536".
            string str = zoneColor.ToArgb().ToString();
            return str;
        }

        /// <summary>
        /// 反序列化显示区域颜色数据包
        /// </summary>
        /// <param name="datagram">接收到的消息</param>
        /// <param name="zoneColor">区域颜色</param>
        /// <returns>反序列化是否成功</returns>
        public static bool DeserializeZoneColor(string datagram, out Color zoneColor)
        {
            // Like the other parsers, bad or empty text gives a false return instead of an
            // exception.
            zoneColor = Color.Wheat;
            try
            {
                // The whole datagram must be one integer, so a packet holding separators fails to
                // parse and yields false.
                zoneColor = Color.FromArgb(int.Parse(datagram));
            }
            catch
            {
                return false;
            }
            return true;
        }

        #endregion

        #region 备份区域设置显示

        /// <summary>
        /// 序列化显示备份区域消息的数据包
        /// </summary>
        /// <param name="left">区域开始x坐标</param>
        /// <param name="top">区域开始y坐标</param>
        /// <param name="width">区域宽度</param>
        /// <param name="height">区域高度</param>
        /// <param name="zoneClr">区域颜色</param>
        /// <returns>消息字符串</returns>		
        public static string SerializeBackupZoneInfo(int left, int top, int width, int height, Color zoneClr)
        {
            // Backup zones share the five-field point-zone format exactly, and the text carries no
            // tag, so nothing in the packet tells a backup packet from a point-zone or background
            // packet.
            return SerializePointZoneInfo(left, top, width, height, zoneClr);
        }

        /// <summary>
        /// 反序列化显示备份区域消息的数据包
        /// </summary>
        /// <param name="datagram">接收到的消息</param>
        /// <param name="left">区域开始x坐标</param>
        /// <param name="top">区域开始y坐标</param>
        /// <param name="width">区域宽度</param>
        /// <param name="height">区域高度</param>
        /// <param name="zoneClr">区域颜色</param>
        /// <returns>反序列化是否成功</returns>		
        public static bool DeserializeBackupZoneInfo(string datagram, out int left, out int top, out int width,
                                                    out int height, out Color zoneClr)
        {
            // The same five-field parser reads the packet, so its minimum-count and failure
            // behaviour applies here unchanged.
            return DeserializePointZoneInfo(datagram, out left, out top, out width, out height, out zoneClr);
        }

        #endregion

        #region 发送数据接收端，背景区域显示

        /// <summary>
        /// 序列化显示背景区域消息的数据包
        /// </summary>
        public static string SerializeBackgroundInfo(int left, int top, int width, int height, Color backColor)
        {
            // Background packets are also the five-field point-zone layout, with the back color in
            // the color slot.
            return SerializePointZoneInfo(left, top, width, height, backColor);
        }

        /// <summary>
        /// 反序列化显示背景区域消息的数据包
        /// </summary>
        public static bool DeserializeBackgroundInfo(string datagram, out int left, out int top, out int width,
                                                    out int height, out Color backColor)
        {
            // Reads back what SerializeBackgroundInfo wrote, using the same shared five-field
            // parser.
            return DeserializePointZoneInfo(datagram, out left, out top, out width, out height, out backColor);
        }

        #endregion

        #region 自定义显示颜色区域设置

        /// <summary>
        /// 序列化显示窗体设置消息的数据包
        /// </summary>
        /// <param name="foreStartX">前景区域开始x坐标</param>
        /// <param name="foreStartY">前景区域开始y坐标</param>
        /// <param name="foreWidth">前景区域宽度</param>
        /// <param name="foreHeight">前景区域高度</param>
        /// <param name="midStartX">中间区域开始x坐标</param>
        /// <param name="midStartY">中间区域开始y坐标</param>
        /// <param name="midWidth">中间区域宽度</param>
        /// <param name="midHeight">中间区域高度</param>
        /// <param name="backStartX">背景区域开始x坐标</param>
        /// <param name="backStartY">背景区域开始y坐标</param>
        /// <param name="backWidth">背景区域宽度</param>
        /// <param name="backHeight">背景区域高度</param>
        /// <param name="foreColor">前景区域颜色</param>
        /// <param name="midColor">中间区域颜色</param>
        /// <param name="backColor">背景区域颜色</param>
        /// <returns>消息字符串</returns>
        public static string SerializeShowDIYZoneForm(int foreStartX, int foreStartY, int foreWidth, int foreHeight,
                                                     int midStartX, int midStartY, int midWidth, int midHeight,
                                                     int backStartX, int backStartY, int backWidth, int backHeight,
                                                     Color foreColor, Color midColor, Color backColor)
        {
            // Fifteen fields: four geometry values each for the fore, middle and back zones, then
            // the three colors together at the end in fore, middle, back order, rather than next
            // to their rectangles.
            string str = foreStartX.ToString() + PACKAGE_SEPARATOR + foreStartY.ToString() + PACKAGE_SEPARATOR +
                        foreWidth.ToString() + PACKAGE_SEPARATOR
                        + foreHeight.ToString() + PACKAGE_SEPARATOR + midStartX.ToString() + PACKAGE_SEPARATOR + midStartY.ToString() +
                        PACKAGE_SEPARATOR
                        + midWidth.ToString() + PACKAGE_SEPARATOR + midHeight.ToString() + PACKAGE_SEPARATOR +
                        backStartX.ToString() + PACKAGE_SEPARATOR +
                        backStartY.ToString() + PACKAGE_SEPARATOR + backWidth.ToString() + PACKAGE_SEPARATOR +
                        backHeight.ToString() + PACKAGE_SEPARATOR +
                        foreColor.ToArgb().ToString() + PACKAGE_SEPARATOR + midColor.ToArgb().ToString() + PACKAGE_SEPARATOR +
                        backColor.ToArgb().ToString();
            return str;
        }

        /// <summary>
        /// 反序列化显示窗体设置消息的数据包
        /// </summary>
        /// <param name="datagram">接收到的消息</param>
        /// <param name="foreStartX">前景区域开始x坐标</param>
        /// <param name="foreStartY">前景区域开始y坐标</param>
        /// <param name="foreWidth">前景区域宽度</param>
        /// <param name="foreHeight">前景区域高度</param>        
        /// <param name="midStartX">中间区域开始x坐标</param>
        /// <param name="midStartY">中间区域开始y坐标</param>
        /// <param name="midWidth">中间区域宽度</param>
        /// <param name="midHeight">中间区域高度</param>        
        /// <param name="backStartX">背景区域开始x坐标</param>
        /// <param name="backStartY">背景区域开始y坐标</param>
        /// <param name="backWidth">背景区域宽度</param>
        /// <param name="backHeight">背景区域高度</param>
        /// <param name="foreColor">前景区域颜色</param>
        /// <param name="midColor">中间区域颜色</param>        
        /// <param name="backColor">背景区域颜色</param>
        /// <returns>反序列化是否成功</returns>
        public static bool DeserializeShowDIYZoneForm(string datagram, out int foreStartX, out int foreStartY,
                                                     out int foreWidth, out int foreHeight,
                                                     out int midStartX, out int midStartY, out int midWidth,
                                                     out int midHeight,
                                                     out int backStartX, out int backStartY, out int backWidth,
                                                     out int backHeight,
                                                     out Color foreColor, out Color midColor, out Color backColor)
        {
            /*前景区域位置设置*/
            foreStartX = 0;
            // All twelve geometry outputs start at zero and all three colors at Wheat, which is
            // what a short packet leaves behind.
            foreStartY = 0;
            foreWidth = 0;
            foreHeight = 0;
            /*中间区域位置设置*/
            midStartX = 0;
            midStartY = 0;
            midWidth = 0;
            midHeight = 0;
            /*窗体背景设置*/
            backStartX = 0;
            backStartY = 0;
            backWidth = 0;
            backHeight = 0;
            foreColor = Color.Wheat;
            midColor = Color.Wheat;
            backColor = Color.Wheat;

            // A packet with fewer than fifteen fields is rejected before any parsing, so no output
            // changes from its default.
            string[] dataSplits = datagram.Split(PACKAGE_SEPARATOR);
            if (dataSplits.Length < 15)
            {
                return false;
            }
            try
            {
                // Indexes 0 to 11 are geometry in groups of four; the parse order matches the
                // write order, so a bad field stops parsing and leaves later outputs at their
                // defaults.
                foreStartX = int.Parse(dataSplits[0]);
                foreStartY = int.Parse(dataSplits[1]);
                foreWidth = int.Parse(dataSplits[2]);
                foreHeight = int.Parse(dataSplits[3]);

                midStartX = int.Parse(dataSplits[4]);
                midStartY = int.Parse(dataSplits[5]);
                midWidth = int.Parse(dataSplits[6]);
                midHeight = int.Parse(dataSplits[7]);

                backStartX = int.Parse(dataSplits[8]);
                backStartY = int.Parse(dataSplits[9]);
                backWidth = int.Parse(dataSplits[10]);
                backHeight = int.Parse(dataSplits[11]);

                // Indexes 12 to 14 hold the colors, matching the order they are written by
                // SerializeShowDIYZoneForm.
                foreColor = Color.FromArgb(int.Parse(dataSplits[12]));
                midColor = Color.FromArgb(int.Parse(dataSplits[13]));
                backColor = Color.FromArgb(int.Parse(dataSplits[14]));
            }
            catch
            {
                return false;
            }
            return true;
        }

        #endregion

        #endregion

        #region 分包显示

        /// <summary>
        /// 序列化分配显示信息
        /// </summary>
        /// <param name="m">控制器行数</param>
        /// <param name="n">控制器列数</param>
        /// <param name="k">按k模式分配</param>
        /// <param name="blackA">黑色一扫个数</param>
        /// <param name="blackB">黑色二扫个数</param>
        /// <param name="blackC">黑色四扫个数</param>
        /// <param name="redA">红色一扫个数</param>
        /// <param name="redB">红色二扫个数</param>
        /// <param name="redC">红色四扫个数</param>
        /// <param name="whiteA">白色一扫个数</param>
        /// <param name="whiteB">白色二扫个数</param>
        /// <param name="whiteC">白色四扫个数</param>
        /// <param name="controlWidth">每个控制器宽度</param>
        /// <param name="oneScanDistributeCount">一扫初始化数量</param>
        /// <returns>消息字符串</returns>
        public static string SerializeDistributeInfo(int m, int n, int k,
                                                    int blackA, int blackB, int blackC,
                                                    int redA, int redB, int redC,
                                                    int whiteA, int whiteB, int whiteC,
                                                    int controlWidth, int oneScanDistributeCount)
        {
            // Fourteen integer fields in parameter order: m, n, k, the three black counts, the
            // three red counts, the three white counts, controlWidth, then oneScanDistributeCount.
            string str = m.ToString() + PACKAGE_SEPARATOR + n.ToString() + PACKAGE_SEPARATOR +
                        k.ToString() + PACKAGE_SEPARATOR
                        + blackA.ToString() + PACKAGE_SEPARATOR + blackB.ToString() + PACKAGE_SEPARATOR +
                        blackC.ToString() + PACKAGE_SEPARATOR
                        + redA.ToString() + PACKAGE_SEPARATOR + redB.ToString() + PACKAGE_SEPARATOR + redC.ToString() +
                        PACKAGE_SEPARATOR
                        + whiteA.ToString() + PACKAGE_SEPARATOR + whiteB.ToString() + PACKAGE_SEPARATOR +
                        whiteC.ToString() + PACKAGE_SEPARATOR
                        + controlWidth.ToString() + PACKAGE_SEPARATOR + oneScanDistributeCount.ToString();
            return str;
        }

        /// <summary>
        /// 反序列化分配显示信息
        /// </summary>
        /// <param name="datagram">消息包</param>
        /// <param name="m">控制器行数</param>
        /// <param name="n">控制器列数</param>
        /// <param name="k">按k模式分配</param>
        /// <param name="blackA">黑色一扫个数</param>
        /// <param name="blackB">黑色二扫个数</param>
        /// <param name="blackC">黑色四扫个数</param>
        /// <param name="redA">红色一扫个数</param>
        /// <param name="redB">红色二扫个数</param>
        /// <param name="redC">红色四扫个数</param>
        /// <param name="whiteA">白色一扫个数</param>
        /// <param name="whiteB">白色二扫个数</param>
        /// <param name="whiteC">白色四扫个数</param>
        /// <param name="controlWidth">每个控制器宽度</param>
        /// <param name="oneScanDistributeCount">一扫初始化数量</param>
        /// <returns>反序列化是否成功</returns>
        public static bool DeserializeDistributeInfo(string datagram, out int m, out int n, out int k,
                                                    out int blackA, out int blackB, out int blackC,
                                                    out int redA, out int redB, out int redC,
                                                    out int whiteA, out int whiteB, out int whiteC,
                                                    out int controlWidth, out int oneScanDistributeCount)
        {
            // All fourteen outputs start at zero, so a zero read after a false return does not
            // mean the packet carried zero.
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
            // Fourteen is both the minimum and the number of fields written by
            // SerializeDistributeInfo.
            string[] dataSplits = datagram.Split(PACKAGE_SEPARATOR);
            if (dataSplits.Length < 14)
            {
                return false;
            }
            try
            {
                // Fields map one to one by index; a non-numeric field stops parsing there, and the
                // outputs before it keep their values.
                m = int.Parse(dataSplits[0]);
                n = int.Parse(dataSplits[1]);
                k = int.Parse(dataSplits[2]);
                blackA = int.Parse(dataSplits[3]);
                blackB = int.Parse(dataSplits[4]);
                blackC = int.Parse(dataSplits[5]);
                redA = int.Parse(dataSplits[6]);
                redB = int.Parse(dataSplits[7]);
                redC = int.Parse(dataSplits[8]);
                whiteA = int.Parse(dataSplits[9]);
                whiteB = int.Parse(dataSplits[10]);
                whiteC = int.Parse(dataSplits[11]);
                controlWidth = int.Parse(dataSplits[12]);
                oneScanDistributeCount = int.Parse(dataSplits[13]);
            }
            catch
            {
                return false;
            }
            return true;
        }

        #endregion

        #region 发送数据接收端，显示区域信息

        /// <summary>
        /// 序列化显示区域消息
        /// </summary>
        public static string SerializeDisplayColorZoneInfo(Point frmPoint, Size frmSize, int frmBrightPercent,
                                                          Color frmBackColor, bool frmIsShowEdgeLine,
                                                          int frmEdgeLineWidth,
                                                          Point areaPoint, Size areaSize, int areaBrightPercent,
                                                          int areaEdgeLineWidth,
                                                          bool areaIsShowZoneEdgeLine, Color areaBackColor,
                                                          PatternType pattern)
        {
            // Seventeen fields, in an order that differs from the parameter list: frame point and
            // size, then all area values, then the pattern, then the remaining frame values. Bools
            // are written as "True" or "False" and the pattern as its enum name, for example
            // PatternType.twoMatrix gives "twoMatrix".
            return frmPoint.X.ToString() + PACKAGE_SEPARATOR + frmPoint.Y.ToString() + PACKAGE_SEPARATOR +
                   frmSize.Width.ToString() + PACKAGE_SEPARATOR + frmSize.Height.ToString() + PACKAGE_SEPARATOR +
                   areaPoint.X.ToString() + PACKAGE_SEPARATOR + areaPoint.Y.ToString() + PACKAGE_SEPARATOR +
                   areaSize.Width.ToString() + PACKAGE_SEPARATOR + areaSize.Height.ToString() + PACKAGE_SEPARATOR +
                   areaBrightPercent.ToString() + PACKAGE_SEPARATOR + areaEdgeLineWidth.ToString() + PACKAGE_SEPARATOR +
                   areaIsShowZoneEdgeLine.ToString() + PACKAGE_SEPARATOR + areaBackColor.ToArgb().ToString() +
                   PACKAGE_SEPARATOR + pattern.ToString() + PACKAGE_SEPARATOR +
                   frmBrightPercent.ToString() + PACKAGE_SEPARATOR + frmEdgeLineWidth.ToString() + PACKAGE_SEPARATOR +
                   frmIsShowEdgeLine.ToString() + PACKAGE_SEPARATOR + frmBackColor.ToArgb().ToString();
        }

        /// <summary>
        /// 反序列化显示区域消息
        /// </summary>
        public static bool DeserializeDisplayColorZoneInfo(string datagram,
            out Point frmPoint, out Size frmSize, out int frmBrightPercent, out Color frmBackColor,
            out bool frmIsShowEdgeLine, out int frmEdgeLineWidth,
            out Point areaPoint, out Size areaSize, out int areaBrightPercent, out int areaEdgeLineWidth,
            out bool areaIsShowZoneEdgeLine, out Color areaBackColor, out PatternType pattern)
        {
            // Unlike the other parsers, the defaults here are not all zero (100 percent, edge
            // width 1, edge shown, red, pattern all), so a caller that ignores a false return gets
            // a visible red zone rather than an empty one.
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

            // Indexes 0 to 16 are read below in the same order the serializer writes them.
            string[] dataSplits = datagram.Split(PACKAGE_SEPARATOR);
            if (dataSplits.Length < 13)
            {
                return false;
            }
            try
            {
                // Point and Size are structs, so setting X or Width writes straight into the
                // caller's out variable. An index past the end of the split array throws inside
                // this try, so a packet that is too short ends as false.
                frmPoint.X = int.Parse(dataSplits[0]);
                frmPoint.Y = int.Parse(dataSplits[1]);
                frmSize.Width = int.Parse(dataSplits[2]);
                frmSize.Height = int.Parse(dataSplits[3]);
                areaPoint.X = int.Parse(dataSplits[4]);
                areaPoint.Y = int.Parse(dataSplits[5]);
                areaSize.Width = int.Parse(dataSplits[6]);
                areaSize.Height = int.Parse(dataSplits[7]);
                areaBrightPercent = int.Parse(dataSplits[8]);
                areaEdgeLineWidth = int.Parse(dataSplits[9]);
                // bool.Parse ignores case and surrounding whitespace, so it reads the "True" or
                // "False" that bool.ToString wrote.
                areaIsShowZoneEdgeLine = bool.Parse(dataSplits[10]);
                areaBackColor = Color.FromArgb(int.Parse(dataSplits[11]));
                // With ignoreCase set, "TwoMatrix" also matches. Enum.Parse also accepts numeric
                // text: "3" gives dot, and a number with no named member still succeeds as an
                // unnamed PatternType value.
                pattern = (PatternType) Enum.Parse(typeof (PatternType), dataSplits[12], true);
                frmBrightPercent = int.Parse(dataSplits[13]);
                frmEdgeLineWidth = int.Parse(dataSplits[14]);
                frmIsShowEdgeLine = bool.Parse(dataSplits[15]);
                frmBackColor = Color.FromArgb(int.Parse(dataSplits[16]));
            }
            catch
            {
                return false;
            }
            return true;
        }

        #endregion

        #region 发送数据接收端，特定区域所需RGB信息显示

        /// <summary>
        /// 序列化显示特定RGB区域消息
        /// </summary>
        public static string SerializeDisplaySectionRGB(Point point, Size size, int begPixelCol, int begPixelRow,
                                                       int endPixelCol, int endPixelRow,
                                                       byte red, byte green, byte blue)
        {
            // Eleven fields: window x, y, width and height, the begin and end pixel column and
            // row, then red, green and blue as plain 0 to 255 numbers rather than an ARGB int.
            return point.X.ToString() + PACKAGE_SEPARATOR + point.Y.ToString() + PACKAGE_SEPARATOR +
                   size.Width.ToString() + PACKAGE_SEPARATOR + size.Height.ToString() + PACKAGE_SEPARATOR +
                   begPixelCol.ToString() + PACKAGE_SEPARATOR + begPixelRow.ToString() + PACKAGE_SEPARATOR +
                   endPixelCol.ToString() + PACKAGE_SEPARATOR + endPixelRow.ToString() + PACKAGE_SEPARATOR +
                   red.ToString() + PACKAGE_SEPARATOR + green.ToString() + PACKAGE_SEPARATOR +
                   blue.ToString();
        }

        /// <summary>
        /// 反序列化显示特定RGB区域消息
        /// </summary>
        public static bool DeserializeDisplaySectionRGB(string datagram,
            out Point point, out Size size, out int begPixelCol, out int begPixelRow,
            out int endPixelCol, out int endPixelRow,
            out byte red, out byte green, out byte blue)
        {
            // All outputs start at zero, so the default color is black.
            point = new Point(0, 0);
            size = new Size(0, 0);
            begPixelCol = 0;
            begPixelRow = 0;
            endPixelCol = 0;
            endPixelRow = 0;
            red = 0;
            green = 0;
            blue = 0;
            // A packet with fewer than the eleven written fields is rejected before parsing
            // starts.
            string[] dataSplits = datagram.Split(PACKAGE_SEPARATOR);
            if (dataSplits.Length < 11)
            {
                return false;
            }
            try
            {
                // The eight integer fields are read first, then the three color bytes.
                point.X = int.Parse(dataSplits[0]);
                point.Y = int.Parse(dataSplits[1]);
                size.Width = int.Parse(dataSplits[2]);
                size.Height = int.Parse(dataSplits[3]);
                begPixelCol = int.Parse(dataSplits[4]);
                begPixelRow = int.Parse(dataSplits[5]);
                endPixelCol = int.Parse(dataSplits[6]);
                endPixelRow = int.Parse(dataSplits[7]);
                // byte.Parse throws on values outside 0 to 255, such as "256" or "-1", and the
                // catch turns that into false with the earlier fields already set.
                red = byte.Parse(dataSplits[8]);
                green = byte.Parse(dataSplits[9]);
                blue = byte.Parse(dataSplits[10]);
            }
            catch
            {
                return false;
            }
            return true;
        }

        #endregion

        #region 摄像机校正显示

        #region 垂直固定高度的单个校正块显示

        /// <summary>
        /// 序列化垂直固定高度的单个校正块的坐标信息化,保存到文件 
        /// </summary>      
        /// <param name="coefficientAreaInfo">显示区域信息</param>
        public static bool SerializeCorrectionCoefInfo(string filePath, CofficientAreaInfo coefficientAreaInfo)
        {
            // The directory is created first because the FileStream constructor will not create
            // missing folders; a bare file name gives an empty directory name, for which this
            // step is skipped.
            FileStream stream = null;
            try
            {
                if (!string.IsNullOrEmpty(Path.GetDirectoryName(filePath)) && !Directory.Exists(Path.GetDirectoryName(filePath)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(filePath));
                }
                // FileMode.Create empties an existing file at once. FileShare.ReadWrite lets other
                // code open the same file while it is being written.
                stream = new FileStream(filePath, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
            }
            catch
            {
                if (stream != null)
                {
                    stream.Close();
                }
                return false;
            }

            // XML errors here give a false return, and the stream is closed.
            try
            {
                // Because the file was already truncated, a failure in serialization leaves an
                // empty or partly written file on disk even though false is returned.
                XmlSerializer serializer = new XmlSerializer(typeof(CofficientAreaInfo));
                serializer.Serialize(stream, coefficientAreaInfo);
            }
            catch
            {
                stream.Close();
                return false;
            }
            // The stream is closed on both the success path and the failure path, so the file is
            // not left locked after either return.
            stream.Close();
            return true;
        }

        /// <summary>
        /// 反序列化垂直固定高度的单个校正块的坐标信息化,从文件读取 
        /// </summary>
        public static bool DeserializeCorrectionCoefInfo(string filePath, out CofficientAreaInfo coefficientAreaInfo)
        {
            coefficientAreaInfo = null;
            FileStream stream = null;
            try
            {
                // A missing file gives false with the output still null, before any stream opens;
                // a malformed path throws and is caught below.
                if (!File.Exists(filePath))
                {
                    return false;
                }
                // Opening with FileShare.ReadWrite lets the file be read while another handle has
                // it open for writing.
                stream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                XmlSerializer deserializer = new XmlSerializer(typeof(CofficientAreaInfo));
                // An empty or malformed file, or XML whose root does not match CofficientAreaInfo,
                // makes Deserialize throw, and the catch handles it.
                coefficientAreaInfo = (CofficientAreaInfo)deserializer.Deserialize(stream);
                stream.Close();
            }
            catch
            {
                if (stream != null)
                {
                    stream.Close();
                }
                // Resetting to null means a caller never sees a partly built object after a false
                // return.
                coefficientAreaInfo = null;
                return false;
            }
            return true;
        }

        #endregion

        #region 校正多个区域显示

        /// <summary>
        /// 序列化校正设置信息,保存到文件 
        /// </summary>   
        public static bool SerializeZoneListInfo(string fileName, AsySysColorZoneListInfo zoneInfoList)
        {
            // Unlike the single-block save, directory creation, opening and XML writing all share
            // one try, and the finally closes the stream on every path, including after the catch
            // returns false.
            FileStream stream = null;
            try
            {
                // As with the single-block save, a path with no directory part skips this step.
                if (!string.IsNullOrEmpty(Path.GetDirectoryName(fileName)) && !Directory.Exists(Path.GetDirectoryName(fileName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                }
                // FileMode.Create truncates an existing file before writing, so a failed
                // serialization leaves an empty or partial file.
                stream = new FileStream(fileName, FileMode.Create,
                              FileAccess.Write, FileShare.ReadWrite);
                XmlSerializer serializer = new XmlSerializer(typeof(AsySysColorZoneListInfo));
                // XmlSerializer writes the public fields of AsySysColorZoneListInfo, including the
                // list, and the public read-write properties of each AsySysColorZone; Point and
                // Size are written through their X, Y, Width and Height values.
                serializer.Serialize(stream, zoneInfoList);
            }
            catch
            {
                return false;
            }
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                }
            }
            return true;
        }

        /// <summary>
        /// 反序列化校正设置信息,从文件读取 
        /// </summary>     
        public static bool DeserializeZoneListInfo(string fileName, out AsySysColorZoneListInfo zoneInfoList)
        {
            // The output is null on every false return: missing file, open failure or bad XML.
            zoneInfoList = null;
            FileStream stream = null;
            try
            {
                if (!File.Exists(fileName))
                {
                    return false;
                }
                stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                XmlSerializer deserializer = new XmlSerializer(typeof(AsySysColorZoneListInfo));
                // A null AsySysColorZoneList field in the saved object is written without list
                // items, so check the list for null after loading.
                zoneInfoList = (AsySysColorZoneListInfo)deserializer.Deserialize(stream);
                stream.Close();
            }
            catch
            {
                if (stream != null)
                {
                    stream.Close();
                }
                zoneInfoList = null;
                return false;
            }

            return true;
        }

        #endregion

        #endregion
    }

    /// <summary>
    /// 自定义多个区域对象
    /// </summary>
    public class AsySysColorZoneListInfo
    {
        /// <summary>
        /// 显示窗体相对当前屏幕显示坐标
        /// </summary>
        public Point FrmPoint;
        /// <summary>
        /// 显示窗体大小
        /// </summary>
        public Size FrmSize;
        /// <summary>
        /// 窗体的亮度百分比
        /// </summary>
        public int FrmBrightPercent;
        /// <summary>
        /// 窗体的背景色
        /// </summary>
        public int FrmBackColor;
        /// <summary>
        /// 是否显示边沿宽度
        /// </summary>
        public bool FrmIsShowEdgeLine;
        /// <summary>
        /// 边沿宽度数
        /// </summary>
        public int FrmEdgeLineWidth;
        /// <summary>
        /// 显示颜色区域集合
        /// </summary>
        public List<AsySysColorZone> AsySysColorZoneList;
    }

    /// <summary>
    /// 描述窗体上一个区域显示坐标及类型
    /// </summary>
    public class AsySysColorZone
    {
        /// <summary>
        /// The properties are settable and there is a parameterless constructor, so XmlSerializer
        /// can build this type and a list holding it.
        /// </summary>
        private Point _areaPoint;
        private Size _areaSize;
        private int _areaBrightPercent;
        private int _areaEdgeLineWidth;
        private bool _areaIsShowZoneEdgeLine;
        /// <summary>
        /// The color is held as an ARGB int so the XML carries a plain number; use Color.FromArgb
        /// on AreaBackColor to draw with it.
        /// </summary>
        private int _areaBackColor;
        /// <summary>
        /// XmlSerializer writes this enum by member name, so renaming a PatternType member breaks
        /// reading files saved before the rename.
        /// </summary>
        private PatternType _pattern;


        /// <summary>
        /// 在显示窗体区域中的坐标
        /// </summary>
        public Point AreaPoint
        {
            get { return _areaPoint; }
            set { _areaPoint = value; }
        }
        /// <summary>
        /// 区域大小
        /// </summary>
        public Size AreaSize
        {
            get { return _areaSize; }
            set { _areaSize = value; }
        }
        /// <summary>
        /// 区域的亮度百分比
        /// </summary>
        public int AreaBrightPercent
        {
            get { return _areaBrightPercent; }
            set { _areaBrightPercent = value; }
        }
        /// <summary>
        /// 边沿宽度数
        /// </summary>
        public int AreaEdgeLineWidth
        {
            get { return _areaEdgeLineWidth; }
            set { _areaEdgeLineWidth = value; }
        }
        /// <summary>
        /// 是否显示边沿宽度
        /// </summary>
        public bool AreaIsShowZoneEdgeLine
        {
            get { return _areaIsShowZoneEdgeLine; }
            set { _areaIsShowZoneEdgeLine = value; }
        }
        /// <summary>
        /// 显示色
        /// </summary>
        public int AreaBackColor
        {
            // Returns the raw ARGB int, for example -65536 for opaque red, not a Color.
            get { return _areaBackColor; }
            set { _areaBackColor = value; }
        }
        /// <summary>
        /// 色信号单个颜色像素点图案排列
        /// </summary>
        public PatternType Pattern
        {
            get { return _pattern; }
            set { _pattern = value; }
        }


        /// <summary>
        /// XmlSerializer needs a parameterless constructor; it fills the values through the property setters.
        /// </summary>
        public AsySysColorZone()
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public AsySysColorZone(Point areaPoint, Size areaSize, int areaBrightPercent, int areaEdgeLineWidth,
                              bool areaIsShowZoneEdgeLine, Color areaBackColor, PatternType pattern)
        {
            // Each value is stored as given, with no range checks on size, brightness or edge
            // width.
            _areaPoint = areaPoint;
            _areaSize = areaSize;
            _areaBrightPercent = areaBrightPercent;
            _areaEdgeLineWidth = areaEdgeLineWidth;
            _areaIsShowZoneEdgeLine = areaIsShowZoneEdgeLine;
            // The Color is reduced to its ARGB int, so Color.Red becomes -65536 and its name is
            // dropped; reading it back gives an unnamed color with the same ARGB.
            _areaBackColor = areaBackColor.ToArgb();
            _pattern = pattern;
        }
    }
}
