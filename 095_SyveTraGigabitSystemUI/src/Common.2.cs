/*
 * Provides a lazily created shared instance with helpers that map a scaling mode to a control type
 * and convert rectangles between a panel's pixel space and the external input space. The static
 * helpers read a two-level video source dictionary (device name to video source name to type) from
 * videoSource.xml under CommonData\VideoConfig beside the executable, then list its device keys or
 * the source keys of one device. GetExternalToUC and GetUCToExternal are inverse proportional
 * scalings. GetUCToExternal also enforces a minimum size and moves the rectangle back inside the
 * input bounds.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Nova.Xml.Serialization;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 通用方法类
    /// </summary>
    public class Common
    {
        /// <summary>
        /// 视频配置目录
        /// </summary>
        public static readonly string VIDEO_RESOURCE_IMG = Application.StartupPath + @"\CommonData\VideoConfig";

        /// <summary>
        /// 视频源图片路径格式
        /// </summary>
        public static readonly string VIDEO_RESOURCE_IMG_NAME = VIDEO_RESOURCE_IMG + @"\{0}.png";

        /// <summary>
        /// 视频源配置文件名称
        /// </summary>
        public static readonly string VIDEO_SOURCE_DEVICE_CONFIGFILENAME = @"\videoSource.xml";

        #region  对象锁及单例实现

        private static object _lockObj = new object();

        private static Common _instance = null;

        public static Common Instance
        {
            get
            {
                // The outer check skips the lock once the instance exists. The inner check stops
                // two threads that both saw null from each creating an instance.
                if (_instance == null)
                {
                    lock (_lockObj)
                    {
                        if (_instance == null)
                        {
                            _instance = new Common();
                        }
                    }
                }
                return _instance;
            }
        }

        #endregion


        /// <summary>
        /// 根据scalingMode换回对应的TypeUC
        /// </summary>
        /// <param name="mode">输出窗口模式</param>
        public OutputUCType GetOutputUCType(ScalingMode mode)
        {
            // UC_CutMove is the default, so any mode not listed in the switch also maps to
            // cut-and-move. Disable maps to cut-and-move, and both zoom modes map to
            // zoom-and-move.
            OutputUCType value = OutputUCType.UC_CutMove;

            switch (mode)
            {
                case ScalingMode.Disable:
                    value = OutputUCType.UC_CutMove;
                    break;
                case ScalingMode.CustomZoom:
                    value = OutputUCType.UC_picZoomMove;
                    break;
                case ScalingMode.FullXZoom:
                    value = OutputUCType.UC_picZoomMove;
                    break;
            }

            return value;
        }

        /// <summary>
        /// 换算外部区域控件
        /// </summary>
        /// <param name="panel"></param>
        /// <param name="inputSize"></param>
        /// <param name="itSelfArea"></param>
        /// <returns></returns>
        public Rectangle GetExternalToUC(Size panel, Size inputSize, Rectangle itSelfArea)
        {
            Rectangle area = new Rectangle();
            // A zero input dimension would divide by zero below, so the method returns an empty
            // rectangle at 0,0 instead.
            if (inputSize.Width == 0 || inputSize.Height == 0)
            {
                return area;
            }
            // Each value is scaled by the ratio of panel size to input size and truncated toward
            // zero. For example, input 1920x1080, panel 384x216 and area (960,540,480,270) give
            // (192,108,96,54).
            area.X = (int)((float)itSelfArea.X / (float)inputSize.Width * panel.Width);
            area.Y = (int)((float)itSelfArea.Y / (float)inputSize.Height * panel.Height);
            area.Width = (int)((float)itSelfArea.Width / (float)inputSize.Width * panel.Width);
            area.Height = (int)((float)itSelfArea.Height / (float)inputSize.Height * panel.Height);

            return area;
        }

        /// <summary>
        /// 换算外部区域控件区域(Rect)
        /// </summary>
        /// <param name="panel">控件区域</param>
        /// <param name="inputSize">外部区域</param>
        /// <param name="ucArea"></param>
        /// <param name="minSize"></param>
        /// <returns></returns>
        public Rectangle GetUCToExternal(Size panel, Size inputSize, Rectangle ucArea, Size minSize)
        {
            // Passing true means the width and height are scaled too and raised to minSize when
            // they fall below it.
            return GetUCToExternal(panel, inputSize, ucArea, minSize, true);
        }

        /// <summary>
        /// 换算外部区域控件区域
        /// </summary>
        /// <param name="panel">控件区域</param>
        /// <param name="inputSize">外部区域</param>
        /// <param name="ucArea"></param>
        /// <param name="minSize"></param>
        /// <param name="isSizeExternal"></param>
        /// <returns></returns>
        public Rectangle GetUCToExternal(Size panel, Size inputSize, Rectangle ucArea, Size minSize, bool isSizeExternal)
        {
            Rectangle externalArea = new Rectangle();
            // A panel with no positive size cannot be divided by, so ucArea comes back unscaled.
            if (panel.Width <= 0 || panel.Height <= 0)
            {
                return ucArea;
            }

            // This reverses GetExternalToUC. With panel width 384 and input width 1920, a control
            // X of 100 becomes 100/384*1920 = 500.
            externalArea.X = (int)((float)ucArea.X / (float)panel.Width * inputSize.Width);
            externalArea.Y = (int)((float)ucArea.Y / (float)panel.Height * inputSize.Height);

            // When true, width and height are scaled from panel units. When false, they are taken
            // as already being in input units and only the position is scaled.
            if (isSizeExternal)
            {
                externalArea.Width = (int)((float)ucArea.Width / (float)panel.Width * inputSize.Width);
                externalArea.Height = (int)((float)ucArea.Height / (float)panel.Height * inputSize.Height);

                //除X、Y偏差
                if (externalArea.Width < minSize.Width)
                {
                    // For example, a scaled width of 40 with minSize.Width 64 becomes 64. Growing
                    // the width can push the right edge past the input, which the boundary step
                    // below corrects.
                    externalArea.Width = minSize.Width;
                }
                if (externalArea.Height < minSize.Height)
                {
                    externalArea.Height = minSize.Height;
                }
            }
            else
            {
                externalArea.Width = ucArea.Width;
                externalArea.Height = ucArea.Height;
            }

            //临界重置XY
            if (externalArea.X + externalArea.Width > inputSize.Width)
            {
                // The rectangle is moved left so its right edge meets the input edge. For example,
                // input width 1920, X 1800 and Width 300 give X 1620.
                externalArea.X = inputSize.Width - externalArea.Width;
                if (externalArea.X < 0)
                {
                    // A negative X means the width alone exceeds the input. For example, width
                    // 2000 on a 1920 input gives X -80, which becomes Width 1920 and X 0. This can
                    // leave the width below minSize.
                    externalArea.Width += externalArea.X;
                    externalArea.X = 0;
                }
            }
            if (externalArea.Y + externalArea.Height > inputSize.Height)
            {
                // This is the same correction applied vertically: Y is moved up to fit, and if the
                // height exceeds the input it is cut to the input height with Y set to 0.
                externalArea.Y = inputSize.Height - externalArea.Height;
                if (externalArea.Y < 0)
                {
                    externalArea.Height += externalArea.Y;
                    externalArea.Y = 0;
                }
            }
            return externalArea;
        }

        #region 加载视频信号源

        /// <summary>
        /// 根据配置文件加载
        /// </summary>
        /// <returns>总的视频源</returns>
        public static SerializableDictionary<string, SerializableDictionary<string, VedioSourceType>> LoadVidoeSource()
        {
            // This empty dictionary is replaced by the deserialized result. It is never returned
            // on its own, because a read or parse failure throws out of the method.
            var devicesSource =
                new SerializableDictionary<string, SerializableDictionary<string, VedioSourceType>>();
            XmlSerializer xs = new XmlSerializer(typeof(SerializableDictionary<string, SerializableDictionary<string, VedioSourceType>>));

            // The path is fixed under the startup folder. Nothing here catches a missing file or
            // directory, so the IO exception reaches the caller.
            using (FileStream fout = new FileStream(VIDEO_RESOURCE_IMG + VIDEO_SOURCE_DEVICE_CONFIGFILENAME, FileMode.Open, FileAccess.Read))
            {
                XmlReaderSettings settings = new XmlReaderSettings();
                // Prohibiting DTDs and clearing the resolver makes a document with a DOCTYPE fail
                // to parse and stops any external resources from being fetched.
                settings.DtdProcessing = DtdProcessing.Prohibit;
                settings.XmlResolver = null;
                using (XmlReader reader = XmlReader.Create(fout, settings))
                {
                    devicesSource = (SerializableDictionary<string, SerializableDictionary<string, VedioSourceType>>)
                        xs.Deserialize(reader);
                }
            }
            return devicesSource;
        }

        /// <summary>
        /// 获取信号源列表
        /// </summary>
        /// <param name="devicesSource">视频信号源总集</param>
        /// <returns>信号源种类集合</returns>
        public static List<string> GetDevicesNames(SerializableDictionary<string, SerializableDictionary<string, VedioSourceType>> devicesSource)
        {
            var devices = new List<string>();
            // Device names come out in the dictionary's enumeration order.
            foreach (string key in devicesSource.Keys)
            {
                devices.Add(key.ToString());
            }
            return devices;
        }

        /// <summary>
        /// 通过设备获取视频信号源
        /// </summary>
        /// <param name="key">键值</param>
        /// <param name="devicesSource">视频信号源总集</param>
        /// <returns>信号源集合</returns>
        public static List<string> GetVideoSourceNamesByDevicesName(string key, SerializableDictionary<string, SerializableDictionary<string, VedioSourceType>> devicesSource)
        {
            var videoSourceNames = new List<string>();
            // The inner dictionary is looked up with the device key, and its video source names
            // are copied out in enumeration order.
            foreach (string k in devicesSource[key].Keys)
            {
                videoSourceNames.Add(k.ToString());
            }
            return videoSourceNames;
        }

        #endregion
    }
}
