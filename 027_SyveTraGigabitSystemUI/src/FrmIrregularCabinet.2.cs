/*
 * Declares the shared state that this form class keeps in static fields: language file names and
 * lookup tables, font objects, default drawing sizes, the module-count limit, and the cabinet
 * database path and file name. Because every field here is static, all instances of the form read
 * and write the same values. A nested struct bundles one module's communication settings.
 */
using SyveTra.ChipToolCore;
using SyveTra.GigabitSystem.Assistant;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataBase;
using SyveTra.GigabitSystem.HardwareFiles;
using SyveTra.GigabitSystem.SystemLogCtrl;
using Nova.Message.Common;
using Nova.Resource.Language;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Timers;
using System.Windows.Forms;
using Timers = System.Timers;
using SyveTra.GigabitSystem.UI;

namespace SyveTra.GigabitSystem.UI
{
    public partial class FrmIrregularCabinet : Form, ILCTFunctionForm
    {
        #region Private Members

        #region 语言信息

        private static string _lanFileName = "";

        private static string _proxyLangName = "";

        private static Hashtable _hsLangTable = null;

        private static Hashtable _hsProxyTable = null;

        #endregion

        #region 字体

        private static Font CurrentFont = null;
        public static Nova.Drawing.FontAdjuster AdjusterFontObj = null;

        #endregion

        #region 绘图点大小

        private static int DefautAppWorkSize = 640;

        private static int DefaultPixelLength = 5;

        private static int DefaultDataGroup = 4;

        //异形箱体最大灯板数量
        private static int MaxModuleCnt = 512;

        #endregion

        #region Data Base Path

        private static string _cabinetDataBasePath = "";
        private static string _cabinetFileName = "";

        #endregion

        /// <summary>
        /// Being a struct, it is copied on assignment. The flag and enum members are copied by
        /// value, but a copy shares the same ABCDCode and RGBCode arrays. Its default value has
        /// IsHasCommInfo false and both arrays null.
        /// </summary>
        private struct ModuleCommInfo
        {
            public bool IsHasCommInfo;
            public DataDirectionType DataDirect;
            public ChipType DriverChip;
            public ScanType ScanMode;
            public OEPolarityType OEPrority;
            public DecodeType DecodeMode;
            public int TotalPointInTable; //ABCD编码表中灰度数据表中总点数
            public byte[] ABCDCode;
            public byte[] RGBCode;
        }
        #endregion
    }
}
