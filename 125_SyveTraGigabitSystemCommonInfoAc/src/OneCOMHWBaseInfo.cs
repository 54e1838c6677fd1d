/*
 * Groups the hardware information for one entry: display and redundancy results, LED display and
 * redundancy lists, DVI port info and the first sender card's SN. Every member is a plain get/set
 * pair with no checks, and every setter stores the reference it is given. Each reference field
 * stays null until a caller assigns it.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.CommonInfoAccessor
{
    public class OneCOMHWBaseInfo
    {
        /// <summary>
        /// 单表DVI端口及屏体信息
        /// </summary>
        private CommonInfoCompeleteResult _displayResult;
        /// <summary>
        /// 单表DVI端口及屏体信息
        /// </summary>
        public CommonInfoCompeleteResult DisplayResult
        {
            get { return _displayResult; }
            set { _displayResult = value; }
        }
        /// <summary>
        /// 同名置冗余关系
        /// </summary>
        private CommonInfoCompeleteResult _reduResult;
        /// <summary>
        /// 同名置冗余关系
        /// </summary>
        public CommonInfoCompeleteResult ReduResult
        {
            get { return _reduResult; }
            set { _reduResult = value; }
        }
        /// <summary>
        /// 单表LED屏幕信息
        /// </summary>
        private List<ILEDDisplayInfo> _ledDisplayInfoList;
        /// <summary>
        /// 单表LED屏幕信息
        /// </summary>
        public List<ILEDDisplayInfo> LEDDisplayInfoList
        {
            // Returns the stored list itself, so anything added or removed through it shows up for
            // every holder of this object.
            get { return _ledDisplayInfoList; }
            set { _ledDisplayInfoList = value; }
        }
        /// <summary>
        /// 单表 DVI信息
        /// </summary>
        public GraphicsDVIPortInfo GraphicsDviInfo { get;set;}
        /// <summary>
        /// 单表置冗余关系
        /// </summary>
        private List<SenderRedundancyInfo> _reduInfoList;
        /// <summary>
        /// 单表置冗余关系
        /// </summary>
        public List<SenderRedundancyInfo> ReduInfoList
        {
            // Same sharing as the LED list: callers get and replace the very list instance held
            // here.
            get { return _reduInfoList; }
            set { _reduInfoList = value; }
        }
        /// <summary>
        /// 单硬件连接的第一张发送卡SN
        /// </summary>
        private string _firstSenderSN;
        /// <summary>
        /// 单硬件连接的第一张发送卡SN
        /// </summary>
        public string FirstSenderSN
        {
            // Stored as given; no format, length or null check is applied to the serial number.
            get { return _firstSenderSN; }
            set { _firstSenderSN = value; }
        }     
    }
}
