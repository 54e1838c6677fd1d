using System.Collections.Generic;
using System.Drawing;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using CoefType = SyveTra.GigabitSystem.Common.CoefType;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_OnLineCorrection
    {
        /// <summary>
        /// 把校正客户端下发的低灰系数矩阵作为低灰系数（CoefType.lowlum）上传到屏：像素的外接矩形成
        /// 一块系数，逐行排列、每像素九个系数；矩形里没有给出的像素记为空系数点。上传经串口上传器
        /// （同像素级写系数）。
        /// </summary>
        private void SendLowGrayMatrix(int screenIndex, List<PixelCoefsMatrixInfo> lowGrayMatrixInfo)
        {
            if (_serUploader == null || _ledDisplayList == null || screenIndex < 0 || screenIndex >= _ledDisplayList.Count
                || lowGrayMatrixInfo == null || lowGrayMatrixInfo.Count == 0)
            {
                SystemLogCtrl.Info("SendLowGrayMatrix: nothing to send");
                return;
            }
            WriteCoefficientInfo info = BuildLowGrayCoefficientInfo(lowGrayMatrixInfo);
            _serUploader.SelectedPortName = _selectedPortName;
            _serUploader.StartUpload(CoefType.lowlum, _ledDisplayList[screenIndex], screenIndex, new List<WriteCoefficientInfo> { info });
        }

        /// <summary>
        /// 像素矩阵转成一块系数：区域为外接矩形，系数按 (行 × 宽 + 列) × 9 排列。
        /// </summary>
        internal static WriteCoefficientInfo BuildLowGrayCoefficientInfo(List<PixelCoefsMatrixInfo> pixels)
        {
            int left = int.MaxValue, top = int.MaxValue, right = int.MinValue, bottom = int.MinValue;
            foreach (PixelCoefsMatrixInfo pixel in pixels)
            {
                left = System.Math.Min(left, pixel.X);
                top = System.Math.Min(top, pixel.Y);
                right = System.Math.Max(right, pixel.X);
                bottom = System.Math.Max(bottom, pixel.Y);
            }
            int width = right - left + 1;
            int height = bottom - top + 1;
            ushort[] coefs = new ushort[width * height * 9];
            bool[] given = new bool[width * height];
            foreach (PixelCoefsMatrixInfo pixel in pixels)
            {
                int index = (pixel.Y - top) * width + (pixel.X - left);
                CoefsMatrix m = pixel.Coefs;
                ushort[] values = { m.Rr, m.Gr, m.Br, m.Rg, m.Gg, m.Bg, m.Rb, m.Gb, m.Bb };
                values.CopyTo(coefs, index * 9);
                given[index] = true;
            }
            WriteCoefficientInfo info = new WriteCoefficientInfo();
            info.areaRect = new Rectangle(left, top, width, height);
            info.Coefficient = coefs;
            for (int i = 0; i < given.Length; i++)
            {
                if (!given[i])
                {
                    info.EnptyCoefsPoint.Add(new Point(left + i % width, top + i / width));
                }
            }
            return info;
        }
    }
}
