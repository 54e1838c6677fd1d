/*
 * Describes one captured image for event handlers. The correction type, current LED zone,
 * viewing-angle info, LED colour and image index are fixed by the constructor. FileName is the
 * only value left open.
 */
using System;

namespace Nova.Correct.Application
{
    public class ImageFileNameEventArgs : EventArgs
    {

        /// <summary>
        /// 文件名
        /// </summary>
        private string _fileName;

        /// <summary>
        /// 文件名
        /// </summary>
        public string FileName
        {
            get
            {
                return this._fileName;
            }
            // FileName is not set by the constructor, so it stays null until some code assigns it
            // after the args object is created.
            set 
            {
                this._fileName = value ;
            }
        }

        /// <summary>
        /// 图像索引
        /// </summary>
        private int _imageIndex = 0;

        /// <summary>
        /// 图像索引
        /// </summary>
        public int ImageIndex
        {
            // ImageIndex is zero only if the constructor is given zero, since the constructor
            // always overwrites the initializer. No range check is made.
            get { return _imageIndex; }
        }

        /// <summary>
        /// LED颜色类型
        /// </summary>
        private Nova.Correct.Base.LEDColorType _ledcolorType;

        /// <summary>
        /// 对应LED颜色类型
        /// </summary>
        public Nova.Correct.Base.LEDColorType LedcolorType
        {
            get { return _ledcolorType; }
        }

        /// <summary>
        /// 校正类型
        /// </summary>
        private CorrectClassType _correctClassType;

        /// <summary>
        /// 校正类型
        /// </summary>
        public CorrectClassType CorrectClassType
        {
            get { return _correctClassType; }
        }

        /// <summary>
        /// 可视角信息
        /// </summary>
        private VisualAngleInfo _visualAngleInfo;

        /// <summary>
        /// 可视角信息
        /// </summary>
        public VisualAngleInfo VisualAngleInfo
        {
            get { return _visualAngleInfo; }
        }

        /// <summary>
        /// 当前zone信息
        /// </summary>
        private LedZoneInfo _currentZoneInfo;

        /// <summary>
        /// 当前zone信息
        /// </summary>
        public LedZoneInfo CurrentZoneInfo
        {
            get { return _currentZoneInfo; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="correctClassType">校正类型</param>
        /// <param name="currentZoneInfo">当前zone信息</param>
        /// <param name="visualAngleInfo">可视角信息</param>
        /// <param name="ledcolorType">对应LEDI颜色类型</param>
        /// <param name="imageIndex">图像索引</param>
        public ImageFileNameEventArgs(CorrectClassType correctClassType, LedZoneInfo currentZoneInfo, VisualAngleInfo visualAngleInfo, Nova.Correct.Base.LEDColorType ledcolorType, int imageIndex)
        {
            // The LedZoneInfo argument is a class instance and is stored by reference, not cloned.
            // Later changes to that object show through CurrentZoneInfo. No argument is checked
            // for null.
            this._correctClassType = correctClassType;
            this._visualAngleInfo = visualAngleInfo;
            this._imageIndex = imageIndex;
            this._currentZoneInfo = currentZoneInfo;
            this._ledcolorType = ledcolorType;
        }
    }
}
