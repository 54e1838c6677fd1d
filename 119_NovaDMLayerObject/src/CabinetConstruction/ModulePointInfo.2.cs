/*
 * Holds one physical pixel point: scan order, position and data group indices, plus X and Y
 * coordinates, where (-1,-1) counts as a virtual point. ToStr and FromStr convert it to and from
 * five dot-separated integers, the per-item format that ModuleInfo joins with '|'. Clone and
 * CopyTo copy all five fields.
 */
using Nova.SampleFrameWork.Common;
using System;

namespace Nova.DMLayer.Object.CabinetConstruction
{
    /// <summary>
    /// 物理像素点数据
    /// </summary>
    public class ModulePointInfo: IDeepCopyReferenceType<ModulePointInfo>, IDeepCloneable<ModulePointInfo>
    {
        /// <summary>
        /// 扫描顺序索引
        /// </summary>
        public int ScanIndex { get; set; }

        /// <summary>
        /// 位置索引（像素位置）
        /// </summary>
        public int PositionIndex { get; set; }

        /// <summary>
        /// 数据组（LINK）索引
        /// </summary>
        public int DataGroupIndex { get; set; }

        /// <summary>
        /// 物理点的X坐标
        /// </summary>
        public int X { get; set; }

        /// <summary>
        /// 物理点的Y坐标
        /// </summary>
        public int Y { get; set; }

        /// <summary>
        /// 使用深度拷贝
        /// </summary>
        /// <returns></returns>
        public ModulePointInfo Clone()
        {
            var result = new ModulePointInfo();            
            // CopyTo's result is ignored, since it returns true whenever the target is non-null,
            // and a new object always is.
            CopyTo(result);
            return result;            
        }

        /// <summary>
        /// 数据部分拷贝
        /// </summary>
        /// <param name="obj">要拷贝到的新对象</param>
        /// <returns></returns>
        public bool CopyTo(ModulePointInfo obj)
        {
            // There is no null check, so a null target throws NullReferenceException here instead
            // of returning false as ModuleGroupInfo.CopyTo does.
            obj.ScanIndex = ScanIndex;
            obj.PositionIndex = PositionIndex;
            obj.DataGroupIndex = DataGroupIndex;
            obj.X = X;
            obj.Y = Y;
            return true; 
        }
        /// <summary>
        /// 是否是虚拟的点
        /// </summary>
        public bool IsVirtual
        {
            // Both coordinates must be -1; a point with only one coordinate at -1 is not virtual.
            get { return X == -1 && Y == -1; }
        }

        /// <summary>
        /// 将数据转换成字符串
        /// </summary>
        /// <returns></returns>
        public string ToStr()
        {
            return $"{ScanIndex}.{PositionIndex}.{DataGroupIndex}.{X}.{Y}";
        }

        public bool FromStr(string str)
        {
            try
            {
                // A null str throws inside the try block, is caught, and returns false.
                var strArr = str.Split('.');
                if (strArr.Length != 5)
                {
                    return false;
                }
                // Fields are assigned one by one, so when a later part fails to parse, the earlier
                // fields keep their new values even though false is returned. Example: "1.2.x.4.5"
                // sets ScanIndex 1 and PositionIndex 2, then returns false.
                ScanIndex = int.Parse(strArr[0]);
                PositionIndex = int.Parse(strArr[1]);
                DataGroupIndex = int.Parse(strArr[2]);
                X = int.Parse(strArr[3]);
                Y = int.Parse(strArr[4]);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
