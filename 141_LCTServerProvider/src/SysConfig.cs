/*
 * Holds serializable application settings as public fields with defaults: startup and notification
 * flags, which controller kinds to start, a detection interval, a port name and a chosen network
 * card.
 */
using System;

namespace LCTServerProvider
{
    [Serializable]
    public class SysConfig
    {
        public static string AUTO_PORTNAME = "Auto";

        public bool IsAutoRun = true;
        public bool IsShowNotification = false;

        public bool IsAutoDetectPlc = false;
        public bool IsAutoDetectController = true;
        
        public bool IsExistNoSendCard = false;
        public bool IsEnableVirtualSender = false;

        public bool IsStartUserverController = true;
        public bool IsStartXcenterController = true;
        public bool IsStartCOMController = true;
        public bool IsStartUSBController = true;
        public bool IsStartWLanController = true;

        public int Detect_hour = 0;
        public int Detect_Minite = 0;
        /// <summary>
        /// Together these default the detection interval to 0 h 0 m 30 s.
        /// </summary>
        public int Detect_second = 30;

        /// <summary>
        /// Starts as AUTO_PORTNAME, that is "Auto".
        /// </summary>
        public string PortName = AUTO_PORTNAME;
        public string SelectedNetWorkCard = "";
    }
}
