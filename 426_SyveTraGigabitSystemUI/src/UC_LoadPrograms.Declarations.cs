/*
 * Declares the shared state of the UC_LoadPrograms user control: fixed settings for flash writing
 * and handshakes, and a binary-format data accessor bound to the program-load config file. It also
 * declares delegate types for status text, colors and completion results, plus plain nested
 * classes for net info text and per-port version statistics. The static members are set once when
 * the type is first initialized and are shared by every instance of the control.
 */
using System.Net.NetworkInformation;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.Remoting;
using System.Resources;

using protocol = SyveTra.GigabitSystem.ProtocolEnum;
using Nova.Control;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.DataClass;
using Nova.Runtime.Serialization;
using Nova.Codec.KeyCodec;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_LoadPrograms : UserControl
    {
        #region 写flash字段
        //包标识
        private static readonly byte PACKAGEID = 5;

        //写 Flash 的超时时间
        private static readonly ushort SPECIALTIMEOUT = 180;

        /// <summary>
        /// These limits and intervals are bare integers; no unit is fixed by this declaration, so
        /// check each caller before changing a value.
        /// </summary>
        private static readonly int MCU_HANDSHAKETIMEOUT = 20;

        private static readonly int MCU_FPGAINTERVAL = 5000;

        private static readonly int HANDSHAKETIME = 5;

        private static readonly int SAVESCANBOARD_FPGA_TIMEOUT = 6000;

        private static readonly int READSCANBOARDVERWAITTIME = 100;
        #endregion

        #region 因在基类中要访问的数据
        private static readonly string PASSWORD = "<password>";
        private static readonly string PROTOCALPREFIX = "MarsLoadProgram";
        private static readonly char SEPARATOR = '#';
        private static string _configPath = ConstValue.PROGRAM_LOAD_CONFIG_FILE;
        /// <summary>
        /// Static field initializers run in textual order, so _configPath must stay above this
        /// line; moved below, it would still be null here.
        /// </summary>
        private static DataAccessor _dataAccessor = new DataAccessor(FormatterCreator.CreateFormatter(FormatterCreator.FormatType.Binary), _configPath);
        #endregion

        #region 公共数据区
        /// <summary>
        /// 端口名称
        /// </summary>
        public delegate void ComPortChangeEventHandle(string comName);
        #endregion

        /// <summary>
        /// 显示Btn的消息体
        /// </summary>
        /// <param name="isShow">是否显示</param>
        /// <param name="showText">显示的文本信息</param>
        private delegate void SendFailedProcessDele(bool isShow, string showText);

        /// <summary>
        /// 写log信息的委托
        /// </summary>
        /// <param name="strInfo">具体的信息</param>
        /// <param name="infoClr">显示的颜色</param>
        /// <param name="bDisplayState">是否显示消息</param>
        private delegate void WriteNetInfoToListDelegate(string strInfo, Color infoClr, bool bDisplayState);

        /// <summary>
        /// 状态消息显示委托
        /// </summary>
        /// <param name="info"></param>
        private delegate void StateShowDelegate(string info, Color updataColor);

        /// <summary>
        /// 完成加载程序的委托
        /// </summary>
        /// <param name="bSuccess"></param>
        /// <param name="info"></param>
        private delegate void TipLoadCompleteDelegate(bool bSuccess, string info);

        #region 公共执行信息结构
        /// <summary>
        /// Net消息封装结构
        /// </summary>
        public class NetInfo
        {
            private string strNetInfo;
            /// <summary>
            /// Plain pass-through with no validation, so null or empty text is stored as given.
            /// </summary>
            public string StrNetInfo
            {
                get { return strNetInfo; }
                set { strNetInfo = value; }
            }
        }
        /// <summary>
        /// 显示在详细界面的端口地址结构信息
        /// </summary>
        public class VersionDetailInfo
        {
            /// <summary>
            /// A byte holds 0–255, and 0 is also the default, so an unset index cannot be told
            /// apart from index 0.
            /// </summary>
            public byte SenderIndex = 0;

            public byte PortIndex = 0;

            public int ScanIndex = 0;
        }

        /// <summary>
        /// 显示在详细界面的统计端口信息结构
        /// </summary>
        public class VersionStatisticalInfo
        {
            /// <summary>
            /// Cout is a separate counter and is not kept in step with VersionDetailInfo.Count by
            /// this class.
            /// </summary>
            public int Cout = 0;

            public string Remarks = "";

            /// <summary>
            /// Each instance starts with its own empty list, so callers can add entries without a
            /// null check.
            /// </summary>
            public List<VersionDetailInfo> VersionDetailInfo = new List<VersionDetailInfo>();
        }
        #endregion
    }


}
