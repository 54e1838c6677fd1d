/*
 * Holds the debug window's remembered settings: window placement and visibility, display colour,
 * grey levels, speeds, grid-test options and the mixed aging sequence. The [Serializable] mark
 * lets a binary formatter store the whole object, including the nested grid, location and list
 * members, at the path in ConfigFileName.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;

namespace SyveTra.UI
{
   [Serializable]
    public class DebugConfigInfo
    {
        /// <summary>
        /// Because the field is static, it is never written into the saved data; the path sits
        /// under the current user's application-data folder.
        /// </summary>
        static public string ConfigFileName = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\SyveTra 2012\Config\TestToolConfig\FrmDebugConfig.bin";

        public CurStateType CurrentSelect;
        public int      WndX;
        public int      WndY;
        public bool     IsWndVisible = true;//根据配置文件，决定上次关闭弹出窗口时，弹出窗口是否可见
        public int      WndWidth = 200;
        public int      WndHeight = 200;
        public DispColorType   ColorType;
        public bool     IsRdoAutoChecked;
        public int      ClineAutolGreyScale;
        public int      ClineManalGreyScale = 0xFF;
        public bool     IsAutoRunning;
        public int      PureSpeed = 86;
        public ColorGradualType ColorGradual;
        public GridTestType      GridDispType;
        /// <summary>
        /// These initializers give new instances non-null defaults, but binary deserialization
        /// skips them and takes every value from the stream.
        /// </summary>
        public GridInfo         GridInfomation = new GridInfo();
        public int              GridGreyScale = 0xFF;
        public int              GridSpeed = 80;
        public bool             IsMultiSelect;
        public bool             IsHorizontalGridEnable;
        public bool             IsVerticalGridEnable;
        public bool             IsLeftSlopeGridEnable;
        public bool             IsRightSlopeGridEnable;
        public List<MixAgingType> MixTestList = new List<MixAgingType>();
        public LocationInfo     locationInfomation = new LocationInfo();

        public bool             IsShowShortKeyInfoInDispForm = true;
        public bool             IsShowMouseInfoInDispForm=true;
    }
}
