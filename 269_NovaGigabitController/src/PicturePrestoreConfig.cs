/*
 * Holds prestored-picture settings: the picture name, and whether it is stored full-screen or per
 * cabinet. It also holds a show mode for each of those cases, a start-up picture flag and time,
 * and the picture choices for the offline and data-loss states. The properties pass straight
 * through to private fields, and because the constructor sets nothing, the field initializers
 * supply the defaults. GetKey builds a string key from a port name and a screen index, and CopyTo
 * overwrites every field of another instance.
 */
using SyveTra.GigabitSystem.Common;
using System;

namespace Nova.GigabitController
{
    [Serializable]
    public class PicturePrestoreConfig : ICopy
    {
        #region 私有变量

        /// <summary>
        /// Empty by default, so a new config names no picture.
        /// </summary>
        private string _pictureName = "";

        /// <summary>
        /// 存储效果
        /// </summary>
        private CabinetStoreEffect _storeEffect = CabinetStoreEffect.FullScreen;
        /// <summary>
        /// 全屏显示模式
        /// </summary>
        private PictureShowMode _fullScreenShowMode = PictureShowMode.Stretch;
        /// <summary>
        /// 逐箱体显示模式
        /// </summary>
        private PictureShowMode _oneCabinetShowMode = PictureShowMode.Stretch;

        /// <summary>
        /// 启动时显示预存画面
        /// </summary>
        private bool _isUseStartPicture = false;
        /// <summary>
        /// 启动预存画面显示时间
        /// </summary>
        private int _startPictureTime = 2;
        /// <summary>
        /// 脱机预存画面
        /// </summary>
        private NoSignalMode _offlineMode = NoSignalMode.BlackScreen;
        /// <summary>
        /// 掉数据预存画面
        /// </summary>
        private NoSignalMode _noSignalMode = NoSignalMode.BlackScreen;

        #endregion

        #region 对应属性

        /// <summary>
        /// 预存所用图片名称
        /// </summary>
        public string PictureName
        {
            get { return _pictureName; }
            set { _pictureName = value; }
        }

        /// <summary>
        /// 存储效果
        /// </summary>
        public CabinetStoreEffect StoreEffect
        {
            get { return _storeEffect; }
            set { _storeEffect = value; }
        }

        /// <summary>
        /// 全屏显示模式
        /// </summary>
        public PictureShowMode FullScreenShowMode
        {
            get { return _fullScreenShowMode; }
            set { _fullScreenShowMode = value; }
        }

        /// <summary>
        /// 逐箱体显示模式
        /// </summary>
        public PictureShowMode OneCabinetShowMode
        {
            get { return _oneCabinetShowMode; }
            set { _oneCabinetShowMode = value; }
        }

        /// <summary>
        /// 启动时显示预存画面
        /// </summary>
        public bool IsUseStartPicture
        {
            get { return _isUseStartPicture; }
            set { _isUseStartPicture = value; }
        }
        /// <summary>
        /// 启动预存画面显示时间
        /// </summary>
        public int StartPictureTime
        {
            // Defaults to 2, and the setter enforces no range.
            get { return _startPictureTime; }
            set { _startPictureTime = value; }
        }

        /// <summary>
        /// 脱机预存画面
        /// </summary>
        public NoSignalMode OfflineMode
        {
            get { return _offlineMode; }
            set { _offlineMode = value; }
        }
        /// <summary>
        /// 掉数据预存画面
        /// </summary>
        public NoSignalMode NoDviMode
        {
            // NoDviMode reads and writes the _noSignalMode field, which CopyTo copies directly.
            get { return _noSignalMode; }
            set { _noSignalMode = value; }
        }

        #endregion

        /// <summary>
        /// 画面预存配置
        /// </summary>
        public PicturePrestoreConfig()
        {

        }

        /// <summary>
        /// 返回Key值
        /// </summary>
        /// <returns></returns>
        public static string GetKey(string comPort, int screenIndex)
        {
            // For "COM3" and screen 2 this returns "COM3-2". A null comPort concatenates as empty,
            // giving "-2".
            return comPort + "-" + screenIndex.ToString();
        }
        #region ICopy 成员

        public bool CopyTo(object obj)
        {
            // Any other type, including null, leaves the target untouched and returns false.
            if (!(obj is PicturePrestoreConfig))
            {
                return false;
            }

            PicturePrestoreConfig pic = (PicturePrestoreConfig)obj;
            // Fields are assigned directly, bypassing the properties, and all eight are copied. A
            // new field must also be added here to be copied.
            pic._isUseStartPicture = this._isUseStartPicture;
            pic._noSignalMode = this._noSignalMode;
            pic._offlineMode = this._offlineMode;
            pic._pictureName = this._pictureName;
            pic._fullScreenShowMode = this._fullScreenShowMode;
            pic._oneCabinetShowMode = this._oneCabinetShowMode;
            pic._startPictureTime = this._startPictureTime;
            pic._storeEffect = this._storeEffect;
            return true;
        }

        #endregion
    }
}
