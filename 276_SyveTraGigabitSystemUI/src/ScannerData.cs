/*
 * Gathers the server proxy, scan board settings, selected port, display list and chip attribute
 * table into one object, together with mode flags and a minimum OE value that callers set
 * separately.
 */
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.Common;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.UI
{
    public class ScannerData
    {
        
        public ILCTServerBaseProxy ServerProxy { get; set; }       
        public ScanBoardProperty ScanBdProperty { get; set; }
        public List<ILEDDisplayInfo> LedDisplayInfoList { get; set; }
        public string SelectedPortName { get; set; }
        public Dictionary<ChipType, ChipInfo> ChipBuildInAttributeDict { get; set; }
        public bool RadioButton_IrregularChecked { get; set; }
        public NSCardType HwCardType { get; set; }
        public bool IsDemoMode { get; set; }
        public bool IsTestMode { get; set; }
        public bool IsParametersValidate { get; set; }
        public bool IsClearGhost { get; set; }
        public int MinOE { get; set; }      

        /// <summary>
        /// Only these five values are set here, so the boolean flags stay false and MinOE stays 0
        /// until a caller assigns them; the list and dictionary are stored by reference and stay
        /// shared with the caller.
        /// </summary>
        public ScannerData(ILCTServerBaseProxy serverProxy,
            ScanBoardProperty scanBdProperty,
            string selectedPortName, List<ILEDDisplayInfo> ledDisplayInfoList,
            Dictionary<ChipType, ChipInfo> chipBuildInAttributeDict)
        {
            ServerProxy = serverProxy;
            ScanBdProperty = scanBdProperty;
            SelectedPortName = selectedPortName;
            LedDisplayInfoList = ledDisplayInfoList;           
            ChipBuildInAttributeDict = chipBuildInAttributeDict;
        }
    }
}
