/*
 * Event data types for color tuning: one carries the HSI values of the red, green and blue
 * primaries, the other an adjustment matrix with a success flag.
 */
using System;

namespace Nova.Correction.UI
{
    /// <summary>
    /// RGB三色中心点HSI值改变事件协议
    /// </summary>
    public class RGBHSIValueChangedEventArgs : EventArgs
    {
        public RGBHSIValueChangedEventArgs() { }

        public RGBHSIValueChangedEventArgs(RGBHSIValue hsiValue)
        {
            _hsiValue = hsiValue;
        }

        /// <summary>
        /// RGBHSIValue is a struct, so the getter hands out a copy. A changed primary must be
        /// written back as a whole value through this setter.
        /// </summary>
        public RGBHSIValue HSIValue
        {
            get { return _hsiValue; }
            set { _hsiValue = value; }
        }

        private RGBHSIValue _hsiValue = new RGBHSIValue();
    }

    //结构 不能响应Set 事件
    /// <summary>
    /// RGB三色中心点HSI值
    /// </summary>
    public struct RGBHSIValue
    {
        /// <summary>
        /// Takes the primaries in red, green, blue order, matching the hsi[0..2] order that
        /// ColorSpaceConvert produces and UpdatePixelCoefs expects.
        /// </summary>
        public RGBHSIValue(HSI redHSI, HSI greenHSI, HSI blueHSI)
        {
            RedHSI = redHSI;
            GreenHSI = greenHSI;
            BlueHSI = blueHSI;
        }

        public HSI RedHSI;
        public HSI GreenHSI;
        public HSI BlueHSI;
    }


    public class AdjustMatrixEventArgs : EventArgs
    {
        public AdjustMatrixEventArgs() { }

        public AdjustMatrixEventArgs(bool res, MatrixLibrary.Matrix adjustMatrix)
        {
            _bRes = res;
            _adjustMatrix = adjustMatrix;
        }

        public bool Res
        {
            get { return _bRes; }
            set { _bRes = value; }
        }

        public MatrixLibrary.Matrix AdjustMatrix
        {
            get { return _adjustMatrix; }
            set { _adjustMatrix = value; }
        }

        private bool _bRes = false;
        /// <summary>
        /// Each instance starts with its own 3 × 3 matrix, and Res stays false unless set through
        /// the constructor or the property.
        /// </summary>
        private MatrixLibrary.Matrix _adjustMatrix = new MatrixLibrary.Matrix(3, 3);
    }
}
