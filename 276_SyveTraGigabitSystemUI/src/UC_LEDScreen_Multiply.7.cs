/*
 * Declares delegate types and a connection-state enum inside a partial screen-configuration
 * control, plus two small data holders beside it. EquipmentStateInfo keeps three integer values
 * behind plain get/set properties with no checks. ScreenMaxInfo pairs two 16-bit coordinates with
 * an 8-bit index as auto-properties. None of these types share state or need any call order; each
 * instance only carries the values its caller sets.
 */
using SyveTra.GigabitSystem.Algorithm;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Constants;
using SyveTra.GigabitSystem.Coordinate;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.UI.Commands;
using SyveTra.GigabitSystem.xaml.Events;
using SyveTra.GigabitSystem.xaml.ProductionSetting;
using SyveTra.GigabitSystem.xaml.ScanBoardDebugCommunication;
using SyveTra.GigabitSystem.xaml.ScreenConfigCommn;
using SyveTra.GigabitSystem.xaml.SingleMessage;
using SyveTra.GigabitSystem.xaml.SpecialHardwareInterface;
using SyveTra.GigabitSystem.xaml.UVCalibration;
using SyveTra.GigabitSystem.xaml.WIFIManagerTool;
using SyveTra.GigabitSystem.xaml.WIFIManagerTool.Helper;
using SyveTra.LocalWorkshop;
using SyveTra.WorkContextLibrary;
using SyveTra.Statistics;
using SyveTra.GigabitSystem.Constants.IDs;
using SyveTra.ChipCommonUI;
using SyveTra.Common;
using SyveTra.GigabitSystem.Resources.Languages;
using SyveTra.GigabitSystem.ScreenLib;
using SyveTra.GigabitSystem.ScreenOverview;
using SyveTra.GigabitSystem.UI.Windows.Import;
using SyveTra.GigabitSystem.UI.Windows.NovaStar;
using SyveTra.GigabitSystem.UI.Windows.Utilities;
using SyveTra.GigabitSystem.xaml;
using SyveTra.GigabitSystem.xaml.AutoConfig;
using SyveTra.GigabitSystem.xaml.CloudManage;
using SyveTra.GigabitSystem.xaml.MaintenanceMain;
using SyveTra.GigabitSystem.xaml.UVCalibration.Messages;
using SyveTra.SoftWorkShop.Common.Function.ModuleCustomize;
using Nova.XcenterBusiness;
using Nova.Xml.Serialization;
using System.Runtime.CompilerServices;
using SyveTra.BackLight;
using SyveTra.Global;
using ScreenConfig = SyveTra.GigabitSystem.ScreenLib.ScreenConfig;
using SyveTra.GigabitSystem.Resources;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_LEDScreen_Multiply : UC_ScreenConfigBase
    {
        // 델리게이트정의
        private delegate void ClearScreenDele();
        /// <summary>
        /// Has the shape of an event handler taking ScreenInfoChangedEventArgs, so a handler method
        /// with that signature can be wrapped in this delegate type and invoked through it.
        /// </summary>
        private delegate void OnScreenInfoChangedDele(object sender, ScreenInfoChangedEventArgs e);
        private delegate void RefreshUIDele();
        private delegate void ShowCheckingScreenProcessDele(CheckScreenInfo info);
        /// <summary>
        /// Returns a System.Windows.Forms.DialogResult, so whoever invokes through this delegate
        /// reads back a result from the MessageBoxButtons set it passed in.
        /// </summary>
        private delegate System.Windows.Forms.DialogResult ShowCustomMessageDele(System.Windows.Forms.Form parent, string sMsg, string sTitle, System.Windows.Forms.MessageBoxButtons Button, Nova.Windows.Forms.MessageBoxIconType messageType);
        /// <summary>
        /// Public, unlike the other delegates here, so code outside this class can name it; it
        /// takes a language file name and a proxy language name and returns a bool.
        /// </summary>
        public delegate bool UpdateLanguageDele(string langFileName, string proxyLangName);

        /// <summary>
        /// 스크린 연결 상태를 나타내는 열거형
        /// </summary>
        public enum ScreenSBConnectType
        {
            /// <summary>
            /// Unknown is the first member and so has value 0, the default for any unassigned field
            /// of this enum type.
            /// </summary>
            Unknown,
            Connected,
            Disconnected
        }
    }

    /// <summary>
    /// All three fields start at zero, so a new instance reads as a count of 0 at index 0 and port
    /// 0 until its setters are called.
    /// </summary>
    public class EquipmentStateInfo
    {
        /// <summary>
        /// 스캔 보드 수
        /// </summary>
        private int _scandBordCount = 0;
        /// <summary>
        /// 컨트롤러 인덱스
        /// </summary>
        private int _senderIndex = 0;
        /// <summary>
        /// 포트 인덱스
        /// </summary>
        private int _portIndex = 0;

        /// <summary>
        /// 스캔 보드 수
        /// </summary>
        public int ScandBordCount
        {
            get { return _scandBordCount; }
            // Any int is accepted, negative values included; nothing here limits the count.
            set { _scandBordCount = value; }
        }

        /// <summary>
        /// 컨트롤러 인덱스
        /// </summary>
        public int SenderIndex
        {
            get { return _senderIndex; }
            set { _senderIndex = value; }
        }

        /// <summary>
        /// 포트 인덱스
        /// </summary>
        public int PortIndex
        {
            get { return _portIndex; }
            set { _portIndex = value; }
        }
    }

    /// <summary>
    /// The properties are auto-implemented with no initializer, so a new instance holds 0, 0 and
    /// index 0 until they are set.
    /// </summary>
    public class ScreenMaxInfo
    {
        /// <summary>
        /// X축 값
        /// </summary>
        public ushort ScreenX
        {
            // As a ushort the coordinate ranges from 0 to 65535, so a caller holding an int must
            // narrow it before assigning.
            set;
            get;
        }

        /// <summary>
        /// Y축 값
        /// </summary>
        public ushort ScreenY
        {
            set;
            get;
        }

        /// <summary>
        /// 인덱스 값
        /// </summary>
        public byte Senderindex
        {
            // As a byte this index ranges from 0 to 255.
            get;
            set;
        }

    }
}
