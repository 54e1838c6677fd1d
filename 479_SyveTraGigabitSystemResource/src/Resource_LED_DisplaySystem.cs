using System.Globalization;
using System.Resources;

namespace SyveTra.GigabitSystem.Resource
{
    /// <summary>
    /// 显示屏系统界面的字符串资源（Resource_LED_DisplaySystem.resx），按当前界面语言取值。
    /// </summary>
    public class Resource_LED_DisplaySystem
    {
        private static ResourceManager _resourceManager;

        /// <summary>
        /// 资源管理器
        /// </summary>
        public static ResourceManager ResourceManager
        {
            get
            {
                if (_resourceManager == null)
                {
                    _resourceManager = new ResourceManager("SyveTra.GigabitSystem.Resource.Resource_LED_DisplaySystem", typeof(Resource_LED_DisplaySystem).Assembly);
                }
                return _resourceManager;
            }
        }

        /// <summary>
        /// 取资源时用的语言；为null时用当前线程的界面语言
        /// </summary>
        public static CultureInfo Culture { get; set; }

        /// <summary>
        /// 箱体ID核对框的标题
        /// </summary>
        public static string UploadCoefFactory_ChangeID
        {
            get { return ResourceManager.GetString("UploadCoefFactory_ChangeID", Culture); }
        }
    }
}
