/*
 * Holds the runtime state of one flash module on a scan board: its bus and cascade position, ID
 * text, read result and display colour. CopyTo fills an existing instance, and the scan board
 * property is duplicated through ScanBoardProperty.Clone. Clone builds a new instance and fills it
 * through CopyTo.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    public class FlashRunTimeInfo
    {
        /// <summary>
        /// 扫描板属性数据
        /// </summary>
        public ScanBoardProperty ScanBd = null;

        /// <summary>
        /// 模组ID（信息）
        /// </summary>
        public string ModuleMsg = "";

        public string ID = "";
        /// <summary>
        /// 闪灯级联索引
        /// </summary>
        public int ConnectFlashIndex = -1;

        /// <summary>
        /// 总线索引
        /// </summary>
        public int BusIndex = -1;

        /// <summary>
        /// 检查结果状态
        /// </summary>
        public ReadTimeValid IsValid = ReadTimeValid.Unkonwn;
        
        /// <summary>
        /// 扫描板上的X索引
        /// </summary>
        public int XInScanBd = 0;

        /// <summary>
        /// 扫描板上的Y索引
        /// </summary>
        public int YInScanBd = 0;

        /// <summary>
        /// 模组索引
        /// </summary>
        public int ModuleIndex = 0;

        #region IClone成员
        /// <summary>
        /// Returns false for any object that is not a FlashRunTimeInfo. BackColor and NumsInBus are
        /// not copied, so the target keeps its own values for those two fields.
        /// </summary>
        public bool CopyTo(object obj)
        {
            if (!(obj is FlashRunTimeInfo))
            {
                return false;
            }

            FlashRunTimeInfo flashInfo = ((FlashRunTimeInfo)obj);

            flashInfo.ModuleMsg = this.ModuleMsg;
            flashInfo.BusIndex = this.BusIndex;
            flashInfo.IsValid = this.IsValid;
            flashInfo.ID = this.ID;
            flashInfo.ConnectFlashIndex = this.ConnectFlashIndex;
            flashInfo.XInScanBd = this.XInScanBd;
            flashInfo.YInScanBd = this.YInScanBd;
            flashInfo.ModuleIndex = this.ModuleIndex;

            // When this ScanBd is null, the target's ScanBd is left unchanged rather than set to
            // null.
            if (null != this.ScanBd)
            {
                flashInfo.ScanBd = (ScanBoardProperty)this.ScanBd.Clone();
            }
 
            return true;
        }
        #endregion

        #region IClone成员
        public object Clone()
        {
            FlashRunTimeInfo cloneObj = new FlashRunTimeInfo();

            // The target here is always a FlashRunTimeInfo, so CopyTo cannot return false and the
            // null branch is not reached.
            bool ret = this.CopyTo(cloneObj);

            if (!ret)
            {
                return null;
            }

            return cloneObj;
        }
        #endregion

        /// <summary>
        /// 模组显示颜色 (283's cabinet maintenance: green open, red closed)
        /// </summary>
        public System.Drawing.Color BackColor = System.Drawing.Color.Empty;

        /// <summary>
        /// 模组所在总线上级联的模组数
        /// </summary>
        public int NumsInBus = 0;
    }
}
