/*
 * Holds settings for one hardware target: a device type string, a module id and an
 * asynchronous-mode flag. Each property is a plain wrapper over its backing field, with no checks
 * and no change notification.
 */
namespace Common.Model
{
    public class HardwareInfo
    {
        /// <summary>
        /// 此属性用于标识是否是云屏还是 LED,1代表“是”，0代表“不是”
        /// </summary>
        private string _deviceType = null;
        public string DeviceType
        {
            get
            {
                return _deviceType;
            }
            set
            {
                _deviceType = value;
            }
        }

        /// <summary>
        /// 此属性用于标示此硬件的sendercardID
        /// </summary>
        private int _moduleID;
        public int ModuleID
        {
            get
            {
                return _moduleID;
            }
            set
            {
                _moduleID = value;
            }
        }

        /// <summary>
        /// 获取或设置异步模式（默认异步），同步模式下在部分操作完成后才会结束该函数调用
        /// </summary>
        private bool _isAsynchronous = true;
        /// <summary>
        /// Defaults to true until set. DeviceType starts as null and ModuleID starts at 0.
        /// </summary>
        public bool IsAsynchronous
        {
            get
            {
                return _isAsynchronous;
            }

            set
            {
                _isAsynchronous = value;
            }
        }
    }
    
}
