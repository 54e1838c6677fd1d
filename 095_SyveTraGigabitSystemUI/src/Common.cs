/*
 * Shared helpers for the UI: a lazily created singleton that converts coordinates between a
 * preview panel and the real picture, plus static paths and loaders for the video-source
 * configuration. GetExternalToUC scales a real rectangle down to panel pixels. GetUCToExternal
 * scales it back up and clamps it to the picture bounds. LoadVidoeSource reads a nested map of
 * device name to source name to source type from XML, and the two name helpers flatten its keys
 * into lists for display.
 */
namespace SyveTra.GigabitSystem.UI
{
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using System.Xml.Serialization;
    using System.Collections.Generic;
    using Nova.Xml.Serialization;

    /// <summary>
    /// 常用类
    /// </summary>
    public class Common
    {
        #region 单例
        private static object _lockObj = new object();
        private static Common _instance = null;
        
        /// <summary>
        /// Double-checked lock: the outer null test avoids locking on every read, and the inner
        /// test stops two threads that both passed it from creating two instances.
        /// </summary>
        public static Common Instance
        {
            get
            {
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

        #region 公共定义
        /// <summary>
        /// 源视频资源文件夹
        /// </summary>
        public static readonly string VIDEO_RESOURCE_IMG = Application.StartupPath + "\\CommonData\\VideoConfig";

        /// <summary>
        /// 源窗口图片资源文件路径
        /// </summary>
        public static readonly string VIDEO_RESOURCE_IMG_NAME = VIDEO_RESOURCE_IMG + "\\{0}.png";
        
        /// <summary>
        ///  视频源配置文件名
        /// </summary>
        public static readonly string VIDEO_SOURCE_DEVICE_CONFIGFILENAME = "\\videoSource.xml";

        /// <summary>
        /// 无效视频长宽值
        /// </summary>
        public const int UninitializedVideoExtent = 0xFFFF;
        #endregion
        
        #region 公共方法
        /// <summary>
        /// 从输出模式，获取对应控制窗口类型
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        public OutputUCType GetOutputUCType(ScalingMode mode)
        {
            // Starts from UC_CutMove, so any mode not listed below falls back to it.
            OutputUCType result = OutputUCType.UC_CutMove;
            switch (mode)
            {
                case ScalingMode.Disable:
                    result = OutputUCType.UC_CutMove;
                    break;
                case ScalingMode.CustomZoom:
                    result = OutputUCType.UC_picZoomMove;
                    break;
                case ScalingMode.FullXZoom:
                    result = OutputUCType.UC_picZoomMove;
                    break;
            }
            return result;
        }

        /// <summary>
        /// 计算实际数值与控件显示数值的比例, 控件显示数值
        /// </summary>
        /// <returns></returns>
        public Rectangle GetExternalToUC(Size panel, Size inputSize, Rectangle itSelfArea)
        {
            // Maps proportionally by the ratio panel/input. Example: input 1920x1080, panel
            // 400x225 and area (960,540,480,270) give (200,112,100,56), because 540/1080*225 =
            // 112.5 truncates to 112. An input with zero width or height returns an empty
            // rectangle instead of dividing by zero.
            Rectangle result = new Rectangle();
            if (inputSize.Width == 0 || inputSize.Height == 0)
            {
                return result;
            }

            result.X = (int)(itSelfArea.X / (float)inputSize.Width * panel.Width);
            result.Y = (int)(itSelfArea.Y / (float)inputSize.Height * panel.Height);
            result.Width = (int)(itSelfArea.Width / (float)inputSize.Width * panel.Width);
            result.Height = (int)(itSelfArea.Height / (float)inputSize.Height * panel.Height);
            return result;
        }

        /// <summary>
        /// 计算控件显示数值与实际数值的比例, 实际画面内的数值
        /// </summary>
        /// <param name="panel">静态图片实际尺寸</param>
        /// <param name="inputSize">实际尺寸</param>
        /// <param name="ucArea">控件显示尺寸</param>
        /// <param name="minSize">最小宽高</param>
        /// <returns></returns>
        public Rectangle GetUCToExternal(Size panel, Size inputSize, Rectangle ucArea, Size minSize)
        {
            // Scales the size as well as the position.
            return GetUCToExternal(panel, inputSize, ucArea, minSize, true);
        }

        public Rectangle GetUCToExternal(Size panel, Size inputSize, Rectangle ucArea, Size minSize, bool isSizeExternal)        
        {
            // A panel with no area returns ucArea unchanged, so the caller gets panel coordinates
            // back rather than picture coordinates.
            Rectangle result = new Rectangle();
            if (panel.Width <= 0 || panel.Height <= 0)
            {
                return ucArea;
            }

            result.X = (int)(ucArea.X / (float)panel.Width * inputSize.Width);
            result.Y = (int)(ucArea.Y / (float)panel.Height * inputSize.Height);
            // When isSizeExternal is false, the width and height are taken as already in picture
            // units, so they are copied without scaling or the minSize check.
            if (isSizeExternal)
            {
                result.Width = (int)(ucArea.Width / (float)panel.Width * inputSize.Width);
                result.Height = (int)(ucArea.Height / (float)panel.Height * inputSize.Height);
                if (result.Width < minSize.Width)
                {
                    result.Width = minSize.Width;
                }
                if (result.Height < minSize.Height)
                {
                    result.Height = minSize.Height;
                }
            }
            else
            {
                result.Width = ucArea.Width;
                result.Height = ucArea.Height;
            }

            // Pushes the rectangle back inside the picture. It first slides the rectangle left,
            // and only if it is wider than the picture does it pin X at 0 and cut the width.
            // Example with input width 1920: X 1800 and width 200 become X 1720; width 2000 gives
            // X -80, so the width becomes 1920 and X becomes 0. This runs after the minSize check,
            // so the result can be smaller than minSize when the picture itself is.
            if (result.X + result.Width > inputSize.Width)
            {
                result.X = inputSize.Width - result.Width;
                if (result.X < 0)
                {
                    result.Width += result.X;
                    result.X = 0;
                }
            }
            if (result.Y + result.Height > inputSize.Height)
            {
                result.Y = inputSize.Height - result.Height;
                if (result.Y < 0)
                {
                    result.Height += result.Y;
                    result.Y = 0;
                }
            }
            return result;
        }
        
        /// <summary>
        /// 加载视频源配置列表
        /// </summary>
        /// <returns></returns>
        public static SerializableDictionary<string, SerializableDictionary<string, VedioSourceType>> LoadVidoeSource()
        {
            // Reads videoSource.xml from the VideoConfig folder. FileMode.Open throws if the file
            // is missing, and nothing here catches it, so callers must handle the exception.
            SerializableDictionary<string, SerializableDictionary<string, VedioSourceType>> res = new SerializableDictionary<string, SerializableDictionary<string, VedioSourceType>>();

            XmlSerializer xml = new XmlSerializer(typeof(SerializableDictionary<string, SerializableDictionary<string, VedioSourceType>>));
            using (FileStream fs = new FileStream(VIDEO_RESOURCE_IMG + VIDEO_SOURCE_DEVICE_CONFIGFILENAME, FileMode.Open,
                                                  FileAccess.Read))
            {
                res = (SerializableDictionary<string, SerializableDictionary<string, VedioSourceType>>)xml.Deserialize(fs);
            }

            return res;
        }

        /// <summary>
        /// 获取当前设备下视频源列表
        /// </summary>
        /// <param name="devicesSource"></param>
        /// <returns></returns>
        public static List<string> GetDevicesNames(SerializableDictionary<string, SerializableDictionary<string, VedioSourceType>> devicesSource)
        {
            List<string> result = new List<string>();
            // Returns device names in the dictionary's key order; an empty configuration gives an
            // empty list.
            foreach (var deviceName in devicesSource.Keys)
            {
                result.Add(deviceName.ToString());
            }
            return result;
        }

        /// <summary>
        /// 获取当前视频源的名称列表
        /// </summary>
        /// <param name="key"></param>
        /// <param name="devicesSource"></param>
        /// <returns></returns>
        public static List<string> GetVideoSourceNamesByDevicesName(string key, SerializableDictionary<string, SerializableDictionary<string, VedioSourceType>> devicesSource)
        {
            List<string> res = new List<string>();
            // Lists the source names under one device: the keys of the inner dictionary selected
            // by key.
            foreach (string vedioSource in devicesSource[key].Keys)
            {
                res.Add(vedioSource.ToString());
            }
            return res;
        }
        #endregion
    }
}
