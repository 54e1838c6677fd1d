/*
 * Holds shared settings and type declarations for a control that loads programs: timeout and
 * interval constants, a fixed password, a protocol prefix with a separator character, and a static
 * accessor bound to a load-configuration file through a binary formatter. Two nested classes carry
 * per-version firmware statistics and a network-info string, and the delegate types define the
 * signatures for progress, status and result callbacks and events.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using SyveTra.GigabitSystem;
using SyveTra.GigabitSystem.Common;
using Nova.Message.Common;
using Nova.Runtime.Serialization;

namespace SyveTra.GigabitSystem.UI {
    public partial class UC_LoadProPrograms : System.Windows.Forms.UserControl {
        //上传包标志号
        private static readonly byte PACKAGEID = 5;
        //超时时间
        private static readonly ushort SPECIALTIMEOUT = (ushort)3 * 60;
        //通用固件升级超时时间
        private static readonly int MCU_HANDSHAKETIMEOUT = 50;
        /// <summary>
        /// Constant arithmetic gives 5000.
        /// </summary>
        private static readonly int MCU_FPGAINTERVAL = 5 * 1000;  //新固件换包时间间隔
        private static readonly int HANDSHAKETIME = 5;
        //保存接收卡固件升级超时时间（fpga）
        private static readonly int SAVESCANBOARD_FPGA_TIMEOUT = 6 * 1000;
        /// <summary>
        /// Starts null and stays so until assigned from outside; callers must allow for that.
        /// </summary>
        public static Nova.Drawing.FontAdjuster FontAdjuster = null;
        private static readonly int READSCANBOARDVERWAITTIME = 100;       // 读接收卡版本等待时间
        private static readonly string PASSWORD = "<password>";
        private static readonly string PROTOCALPREFIX = "MarsLoadProgram";
        private static readonly char SEPARATOR = '#';
        /// <summary>
        /// Must stay declared above _dataAccessor: static fields initialize in textual order, so
        /// moving it below would pass null to the accessor's constructor.
        /// </summary>
        private static string _configPath = ConstValue.PROGRAM_LOAD_CONFIG_FILE;
        private static DataAccessor _dataAccessor = new DataAccessor(FormatterCreator.CreateFormatter(FormatterCreator.FormatType.BINARY), _configPath);
        
        /// <summary>
        /// 接收卡固件版本详情
        /// </summary>
        public class VersionStatisticalInfo {
            public int Cout;                                        //数量统计
            /// <summary>
            /// Defaults to empty rather than null.
            /// </summary>
            public string Remarks = "";                             //版本信息备注
            /// <summary>
            /// Each instance gets its own list, never null at creation.
            /// </summary>
            public List<VersionDetailInfo> VersionDetailInfo = new List<VersionDetailInfo>();           //设备详细信息   
        }

        /// <summary>
        /// 网络信息存储结构
        /// </summary>
        public class NetInfo {
            /// <summary>
            /// Plain storage; the property adds no checks, so null is accepted.
            /// </summary>
            private string strNetInfo;
            public string StrNetInfo {
                get { return strNetInfo; }
                set { strNetInfo = value; }
            }
        }
        public delegate void ComPortChangeEventHandle(string comName);
        private delegate void TipLoadCompleteDelegate(bool bSuccess, string info);
        private delegate void ShowProcessFormDele(string msg, bool isShowCancelButton);
        private delegate void ResetProcessFormTextDele(string msg);
        private delegate void SendFailedProcessDele(bool isShow, string showText);
        private delegate void CloseProcessFormDele();
        /// <summary>
        /// 单个设备读取数据完成后会触发该事件
        /// </summary>
        public delegate void CompletedReadResultEventHandler(object sender, CompletePackageRequestEventArgs e);
        private delegate void StateShowDelegate(string info, Color updataColor);
        private delegate void WriteNetInfoToListDelegate(string strInfo, Color infoClr, bool bDisplayState);
        public delegate void ConnectAllEquipmentEventHandler(object sender, EventArgs e);

    }
}
