/*
 * Holds one power circuit on a function card: its card location, circuit index and alias. It
 * produces a display label and a copy. Clone builds an empty instance and fills it through CopyTo.
 */
using System;
using SyveTra.GigabitSystem.Common;
using Nova.CommonUtils.SerializeUtils;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 存放单个功能板的信息
    /// </summary>
    [Serializable]
    public class FunctionCardRoadInfo : ICopy, ICloneable
    {
        /// <summary>
        /// 功能板位置信息
        /// </summary>
        public FunctionCardLocation FunCardLocation { get; set; }

        /// <summary>
        /// 功能板上的回路索引
        /// </summary>
        public int PowerIndex { get; set; }

        /// <summary>
        /// 功能板上的回路别名
        /// </summary>
        public string PowerAliaName { get; set; }

        #region 重写方法
        /// <summary>
        /// 显示的内容
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // With no location there is nothing to label, so the result is an empty string.
            if (this.FunCardLocation == null)
            {
                return string.Empty;
            }
            // All indexes are shown from 1. Example: CommPort "COM3", FuncCardIndex 0 and
            // PowerIndex 2 give "COM3-1-3" when connected. Unconnected with SenderIndex 1 and
            // PortIndex 0, they give "COM3-2-1-1-3".
            if (this.FunCardLocation.IsConnectCommPort)
            {
                return string.Format("{0}-{1}-{2}", this.FunCardLocation.CommPort, this.FunCardLocation.FuncCardIndex + 1, this.PowerIndex + 1);
            }
            else
            {
                return string.Format("{0}-{1}-{2}-{3}-{4}", this.FunCardLocation.CommPort, this.FunCardLocation.SenderIndex + 1, this.FunCardLocation.PortIndex + 1, this.FunCardLocation.FuncCardIndex + 1, this.PowerIndex + 1);
            }
        }
        #endregion

        #region 拷贝，克隆
        public object Clone()
        {
            FunctionCardRoadInfo newObj = new FunctionCardRoadInfo();
            // newObj is always a FunctionCardRoadInfo, so CopyTo returns true here and the null
            // return is not reached from this call.
            if (CopyTo(newObj))
            {
                return newObj;
            }
            return null;
        }

        public bool CopyTo(object obj)
        {
            // A null or foreign object returns false and leaves the target untouched.
            if (!(obj is FunctionCardRoadInfo))
            {
                return false;
            }
            FunctionCardRoadInfo destObj = obj as FunctionCardRoadInfo;
            // A null FunCardLocation is copied as null, as ToString allows null.
            destObj.FunCardLocation = this.FunCardLocation == null ? null : this.FunCardLocation.Clone() as FunctionCardLocation;
            // The target gets the location's Clone result, not a shared reference, along with the
            // index and alias.
            destObj.PowerIndex = this.PowerIndex;
            destObj.PowerAliaName = this.PowerAliaName;
            return true;
        }
        #endregion
    }

}
