/*
 * Carries the inputs of one processing step: a ScreenViewInfo, the path of an image, the path of a
 * second black-screen image, and a Point array that goes with the black-screen image. All four
 * start as null and are only stored and returned.
 */
using System.Drawing;

namespace Nova.Correct.Application
{
    /// <summary>
    /// 参数模型
    /// </summary>
    public class StepParamValue
    {
        private ScreenViewInfo _screenViewInfo;
        /// <summary>
        /// 视角模型
        /// </summary>
        public ScreenViewInfo ScreenViewInfo
        {
            get { return _screenViewInfo; }
            set { _screenViewInfo = value; }
        }

        private string _imageFileName;
        /// <summary>
        /// 图片参数路径
        /// </summary>
        public string ImageFileName
        {
            get { return _imageFileName; }
            set { _imageFileName = value; }
        }

        private string _backImageFileName;
        /// <summary>
        /// 黑屏参数图片路径
        /// </summary>
        public string BackImageFileName
        {
            get { return _backImageFileName; }
            set { _backImageFileName = value; }
        }

        /// <summary>
        /// This is null until set, and the class puts no limit on how many points it holds.
        /// </summary>
        private Point[] _backImgTargetPoint;
        /// <summary>
        /// 黑屏参数
        /// </summary>
        public Point[] BackImgTargetPoint
        {
            get { return _backImgTargetPoint; }
            set { _backImgTargetPoint = value; }
        }
    }
}
