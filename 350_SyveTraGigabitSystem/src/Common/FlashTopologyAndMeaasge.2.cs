/*
 * Describes where one flash unit sits in a cascaded bus topology. It records which bus the unit is
 * on and its position along that bus, counted from 1 according to the field remarks. It also holds
 * the unit's starting X and Y, its pixel column and row counts, a group value within its module,
 * the total number of units cascaded on the bus, and whether the unit still exists. All state is
 * in private fields behind plain get/set properties, with no validation. CopyTo writes all nine
 * properties onto another instance, and Clone fills a new default instance through it, so the
 * clone shares no mutable state with the source.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    [Serializable]
    public class FlashTopologyAndMeaasge : ICopy, ICloneable
    {
        /// <summary>
        /// 该Flash所在总线号
        /// </summary>
        private int _serialNumOfThisBus;
        /// <summary>
        /// 该Flash在总线上的序号
        /// <remarks>序号从1开始计数</remarks>
        /// </summary>
        private int _flashSerialNumOnThisBus;

        /// <summary>
        /// 该Flash点的起始X值
        /// </summary>
        private int _startXOfThisFlash;
        /// <summary>
        /// 该Flash点的起始Y值
        /// </summary>
        private int _startYOfThisFlash;
        /// <summary>
        /// 该总线上总共级联数
        /// </summary>
        private int _totalFlashCascadedOnThisBus;
        /// <summary>
        /// 该Flash的总列数
        /// </summary>
        private int _pixelColsOfThisFlash;
        /// <summary>
        /// 该Flash的总行数
        /// </summary>
        private int _pixelRowsOfThisFlash;
        /// <summary>
        /// 该Flash在模块中的行列值
        /// </summary>
        private int _groupNumInModule;
        /// <summary>
        /// Stores the value unchecked, so a zero or negative bus number is kept as given.
        /// </summary>
        public int SerialNumOfThisBus { get { return _serialNumOfThisBus; } set { _serialNumOfThisBus = value; } }
        /// <summary>
        /// The field remarks say counting starts at 1, but the setter does not enforce this, and a
        /// default instance holds 0.
        /// </summary>
        public int FlashSerialNumOnThisBus { get { return _flashSerialNumOnThisBus; } set { _flashSerialNumOnThisBus = value; } }
        /// <summary>
        /// 这块Flash是否存在（失步失联后不存在）
        /// </summary>
        private bool _thisFlashExist = true;
        /// <summary>
        /// 这块Flash是否存在（失步失联后不存在）
        /// </summary>
        public bool ThisFlashExist { get { return _thisFlashExist; } set { _thisFlashExist = value; } }

        /// <summary>
        /// 该Flash点的起始X值
        /// </summary>
        public int StartXOfThisFlash { get { return _startXOfThisFlash; } set { _startXOfThisFlash = value; } }
        /// <summary>
        /// 该Flash点的起始Y值
        /// </summary>
        public int StartYOfThisFlash { get { return _startYOfThisFlash; } set { _startYOfThisFlash = value; } }
        /// <summary>
        /// 该总线上总共的FLASH数
        /// </summary>
        public int TotalFlashCascadedOnThisBus { get { return _totalFlashCascadedOnThisBus; } set { _totalFlashCascadedOnThisBus = value; } }
        /// <summary>
        /// 该Flash的总列数
        /// </summary>
        public int PixelColsOfThisFlash { get { return _pixelColsOfThisFlash; } set { _pixelColsOfThisFlash = value; } }
        /// <summary>
        /// 该Flash的总行数
        /// </summary>
        public int PixelRowsOfThisFlash { get { return _pixelRowsOfThisFlash; } set { _pixelRowsOfThisFlash = value; } }
        /// <summary>
        /// 该Flash在模块中的行列值
        /// </summary>
        public int GroupNumInModule { get { return _groupNumInModule; } set { _groupNumInModule = value; } }


        #region ICopy Members

        /// <summary>
        /// 值复制
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool CopyTo(object obj)
        {
            // Null and foreign-type targets both return false instead of throwing, and Clone
            // relies on that false result to signal failure.
            if (obj == null) return false;
            if (!(obj is FlashTopologyAndMeaasge)) return false;
            FlashTopologyAndMeaasge dst = (FlashTopologyAndMeaasge)obj;
            // Each copy goes through the public setter. A property added to the class but left out
            // of this list keeps its default in every clone.
            dst.FlashSerialNumOnThisBus = this.FlashSerialNumOnThisBus;
            dst.PixelColsOfThisFlash = this.PixelColsOfThisFlash;
            dst.PixelRowsOfThisFlash = this.PixelRowsOfThisFlash;
            dst.SerialNumOfThisBus = this.SerialNumOfThisBus;
            dst.StartXOfThisFlash = this.StartXOfThisFlash;
            dst.StartYOfThisFlash = this.StartYOfThisFlash;
            // A new instance starts with ThisFlashExist set to true, so copying this flag is what
            // carries an "absent" mark over to the copy.
            dst.ThisFlashExist = this.ThisFlashExist;
            dst.TotalFlashCascadedOnThisBus = this.TotalFlashCascadedOnThisBus;
            dst.GroupNumInModule = this.GroupNumInModule;
            return true;
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// 复制一个对象，对已复制对象的任何修改都不会影响到本对象
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // A freshly built instance always passes CopyTo's null and type checks, so the null
            // return below is not reached in practice.
            FlashTopologyAndMeaasge newObj = new FlashTopologyAndMeaasge();
            if (CopyTo(newObj)) return newObj;
            else return null;
        }

        #endregion
    }
}
