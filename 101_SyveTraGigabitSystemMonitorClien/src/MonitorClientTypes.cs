/*
 * Shared types for the monitor client: event arguments carrying an acquisition or monitoring
 * configuration, a token and result class for brightness saving, a struct for an in-progress save,
 * and a command-handler interface.
 */
using System;
using System.Collections.Concurrent;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;
using SyveTra.GigabitSystem.Log;
using Nova.Monitoring.Common;
using GalaSoft.MvvmLight.Messaging;
using Newtonsoft.Json;

namespace SyveTra.GigabitSystem.MonitorClientManager
{
    public class SendAcquisitionConfigEventArgs : EventArgs
    {
        public LedAcquisitionConfig ConfigInfo
        {
            get;
            set;
        }
    }

    public class SendHWConfigEventArgs : EventArgs
    {
        public LedMonitoringConfig ConfigInfo
        {
            get;
            set;
        }
    }

    public class MonitorClient_MsgToken
    {
        public MonitorClient_MsgToken()
        {
        }

        /// <summary>
        /// Public static and not readonly, so any code can replace it; its initial value matches
        /// its own name.
        /// </summary>
        public static string MonitorClient_MsgToken_BrightnessSaveRes = "MonitorClient_MsgToken_BrightnessSaveRes";
    }

    public class BrightnessSaveRes
    {
        public string SN { get; set; }
        public bool Res { get; set; }
        public string CommandId { get; set; }
        public bool IsPersistent { get; set; }
    }

    /// <summary>
    /// A struct, so every assignment or return copies it, and changing a copy leaves the original
    /// unchanged.
    /// </summary>
    public struct BrightnessCmdSavingStatus
    {
        public bool IsSavingBrightnessConfig { get; set; }
        public string CommandId { get; set; }
        public bool IsPersistent { get; set; }


        public string SN { get; set; }
        public string CommandText { get; set; }
    }

    /// <summary>
    /// Internal, since it has no access modifier. CommandCode has only a getter, while callers can
    /// set Monitor.
    /// </summary>
    interface ICommandHandle
    {
        MonitorClient Monitor { get; set; }
        CommandCode CommandCode { get; }
        void Execute(Command cmd);
    }
}
