/*
 * Bounding box of the boards on one sender port. GetScreenPortAreaInfo fills the Load values, with
 * Min as the top-left corner and Max as the exclusive bottom-right edge (X + Width, Y + Height).
 * DviIndex starts at 1 and both Deviation offsets at 0, and that method leaves them at those
 * defaults. Clone and CopyTo copy every field.
 */
using System;


namespace SyveTra.GigabitSystem.Common
{
    [Serializable]
    public class ScreenPortAreaInfo:System.ICloneable,ICopy
    {

        /// <summary>  发送卡索引号
        /// </summary>
        public byte SenderIndex = 0;

        /// <summary>
        /// DVI索引号
        /// </summary>
        public byte DviIndex = 0x01;

        /// <summary> 
        /// 通讯端口索引号
        /// </summary>
        public byte PortIndex = 0;

        /// <summary>
        /// 端口左上角坐标X值
        /// </summary>
        public int LoadMinX = 0;

        /// <summary>
        /// 端口左上角坐标Y值
        /// </summary>
        public int LoadMinY = 0;

        /// <summary>
        /// 端口右下角坐标X值
        /// </summary>
        public int LoadMaxX = 0;

        /// <summary>
        /// 端口右下角坐标Y值
        /// </summary>
        public int LoadMaxY = 0;

        /// <summary> 
        /// X方向平移量
        /// </summary>
        public int DeviationX = 0;

        /// <summary> 
        /// Y方向平移量
        /// </summary>
        public int DeviationY = 0;

        public ScreenPortAreaInfo()
        {

        }

        /// <summary>
        /// Builds a default instance and lets CopyTo copy the fields onto it, so both methods stay
        /// in step.
        /// </summary>
        public object Clone()
        {
            ScreenPortAreaInfo newInfo = new ScreenPortAreaInfo();

            CopyTo(newInfo);

            return newInfo;
        }

        /// <summary>
        /// 把当前的拷贝到目标object中
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool CopyTo(object obj)
        {
            // Returns false without changing anything when the target is null or not a
            // ScreenPortAreaInfo; otherwise every field is copied and true is returned.
            if (obj == null) return false;

            if (!(obj is ScreenPortAreaInfo)) return false;

            ScreenPortAreaInfo desObj = (ScreenPortAreaInfo)obj;

            desObj.SenderIndex = this.SenderIndex;
            desObj.PortIndex = this.PortIndex;
            // Reads this instance's DviIndex through the implicit this, like the other fields.
            desObj.DviIndex = DviIndex;
            desObj.LoadMinX = this.LoadMinX;
            desObj.LoadMinY = this.LoadMinY;
            desObj.LoadMaxX = this.LoadMaxX;
            desObj.LoadMaxY = this.LoadMaxY;
            desObj.DeviationX = this.DeviationX;
            desObj.DeviationY = this.DeviationY;

            return true;
        }

    }

}
