/*
 * Serializable holder for the hardware information kept per entry of AllCOMHWBaseInfo: display and
 * redundancy results, the LED display and sender redundancy lists, the graphics DVI port data and
 * FirstSenderSN.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;


namespace SyveTra.GigabitSystem.Common
{
    [Serializable]
    public class OneCOMHWBaseInfo 
    {
        private CommonInfoCompeleteResult _displayResult;
        private CommonInfoCompeleteResult _reduResult;
        /// <summary>
        /// Both lists start out null, so readers must check them before use until a caller assigns
        /// them.
        /// </summary>
        private List<ILEDDisplayInfo> _ledDisplayInfoList;
        private GraphicsDVIPortInfo _graphicsDviInfo;
        private List<SenderRedundancyInfo> _reduInfoList;
        /// <summary>
        /// Starts as an empty string rather than null, so it can be read without a null check.
        /// </summary>
        private string _firstSenderSN = "";

        public CommonInfoCompeleteResult DisplayResult
        {
            get { return _displayResult; }
            set { _displayResult = value; }
        }

        public CommonInfoCompeleteResult ReduResult
        {
            get { return _reduResult; }
            set { _reduResult = value; }
        }
        

        public List<ILEDDisplayInfo> LEDDisplayInfoList
        {
            get { return _ledDisplayInfoList; }
            set { _ledDisplayInfoList = value; }
        }

        public GraphicsDVIPortInfo GraphicsDviInfo
        {
            get { return _graphicsDviInfo; }
            set { _graphicsDviInfo = value; }
        }


        public List<SenderRedundancyInfo> ReduInfoList
        {
            get 
            {
                return _reduInfoList; 
            }
            set 
            { 
                _reduInfoList = value; 
            }
        }

        public String FirstSenderSN
        {
            set { _firstSenderSN = value; }
            get { return _firstSenderSN;}
        }
    }
}
