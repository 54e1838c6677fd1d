using System.Collections.Generic;

namespace CameraCtrl
{
    /// <summary>
    /// 获取相机参数接口
    /// </summary>
    public interface ICameraInfo
    {
        /// <summary>
        /// 各ISO下的最大值
        /// </summary>
        Dictionary<string, float> IsoMaxDic { get; set; }

        /// <summary>
        /// Settable like every member here, so any holder of the interface can overwrite it.
        /// </summary>
        int NLength { get; set; }

        /// <summary>
        /// Has no summary. Use it as named, and keep it in step with NLength wherever both are set.
        /// </summary>
        int NOffSet { get; set; }

        /// <summary>
        /// 宽度
        /// </summary>
        int NImageWidth { get; set; }

        /// <summary>
        /// 长度
        /// </summary>
        int NImageHeight { get; set; }
        
        /// <summary>
        /// 宽度中点
        /// </summary>
        int NImageMidX { get; set; }

        /// <summary>
        /// 长度中点
        /// </summary>
        int NImageMidY { get; set; }

        /// <summary>
        /// 最大亮度
        /// </summary>
        int NMaxLum { get; set; }

        /// <summary>
        /// 测量彩色
        /// </summary>
        bool Bsupportchroma { get; set; }
  
        /// <summary>
        /// 背景
        /// </summary>
        float FBackground { get; set; }

        /// <summary>
        /// 最大的矩阵的列
        /// </summary>
        int MaxCaptureCol { get; }

        /// <summary>
        /// 最大的矩阵的行
        /// </summary>
        int MaxCaptureRow { get; }
    }
}
