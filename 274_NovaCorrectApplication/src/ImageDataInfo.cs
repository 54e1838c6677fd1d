/*
 * Gathers the data for one captured image so later steps can share it. This covers raw ushort
 * pixel buffers, a background image, a gray byte buffer, target points, cut rectangles, location
 * and modify-point results, skew state, and a per-cabinet area dictionary keyed by string.
 * Properties hand out and replace references directly, so callers work on the same arrays. Dispose
 * drops most of these references, empties the dictionary and then forces a garbage collection so
 * the large buffers can be reclaimed right away.
 */
using System.Collections.Generic;
namespace Nova.Correct.Application
{
   

    /// <summary>
    /// 系数矩阵数据使用
    /// </summary>
    public class ImageDataInfo:System.IDisposable
    {
        /// <summary>
        /// Created with the instance, so CabinetAreaInfo is non-null unless a caller sets it to
        /// null. Dispose calls Clear on it, so it must not be null when Dispose runs.
        /// </summary>
        private Dictionary<string, double[]> _cabinetAreaInfo=new Dictionary<string,double[]>();
        private ushort[] _imageDataBuffer;
        private ushort[] _backGroundImage;
        private byte[] _grayDataBuffer;
        private System.Drawing.Point[] _backImgTargetPoint;
        private System.Drawing.Point[] _targetPoint;
        private Nova.Correct.LEDMatch.Rect[] _cutRect;
        private LocationPointResult _locationPointResult;
        private Nova.Correct.LEDMatch.ModifyPoint[] _modifyPoint;
        private CabinetAskewManage _cabinetAskewManage;

        public ushort[] ImageDataBuffer
        {
            get { return _imageDataBuffer; }
            set { _imageDataBuffer = value; }
        }

        public ushort[] BackGroundImage
        {
            get { return _backGroundImage; }
            set { _backGroundImage = value; }
        }

        public byte[] GrayDataBuffer
        {
            get { return _grayDataBuffer; }
            set { _grayDataBuffer = value; }
        }

        public System.Drawing.Point[] BackImgTargetPoint
        {
            get { return _backImgTargetPoint; }
            set { _backImgTargetPoint = value; }
        }

        public System.Drawing.Point[] TargetPoint
        {
            get { return _targetPoint; }
            set { _targetPoint = value; }
        }

        public Nova.Correct.LEDMatch.Rect[] CutRect
        {
            get { return _cutRect; }
            set { _cutRect = value; }
        }

        public LocationPointResult LocationPointResult
        {
            get { return _locationPointResult; }
            set { _locationPointResult = value; }
        }

        public Nova.Correct.LEDMatch.ModifyPoint[] ModifyPoint
        {
            get { return _modifyPoint; }
            set { _modifyPoint = value; }
        }

        public CabinetAskewManage CabinetAskewManage
        {
            get { return _cabinetAskewManage; }
            set { _cabinetAskewManage = value; }
        }

        public Dictionary<string, double[]> CabinetAreaInfo
        {
            get { return _cabinetAreaInfo; }
            set { _cabinetAreaInfo = value; }
        }
        public void DrawImg()
        { }

        /// <summary>
        /// Sets the buffer and result fields to null so the arrays can be collected. Clearing the
        /// dictionary also empties it for any caller holding the same dictionary object. A second
        /// call does no more than repeat the nulling and clear an already empty dictionary.
        /// </summary>
        public void Dispose()
        {
            _imageDataBuffer = null;
            _backGroundImage = null;
            _grayDataBuffer = null;
            _backImgTargetPoint = null;
            _cutRect = null;
            _cabinetAskewManage = null;
            _modifyPoint = null;
            _cabinetAreaInfo.Clear();
            // Forces a blocking collection of all generations, so Dispose can pause the process
            // while large buffers are reclaimed.
            System.GC.Collect();
        }
    }
}
