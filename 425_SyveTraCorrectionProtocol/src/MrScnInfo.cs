/*
 * Holds a set of protocol capability flags with a version string, plus two CorrectionEventArgs
 * subclasses. One subclass carries a rectangular screen area with ushort data, and the other
 * carries sender, port and scan-board addresses. Both subclasses inherit EventRes, so a handler
 * can write its reply on the same object it receives.
 */
using System;

namespace SyveTra.CorrectionProtocol
{
    #region SyveTra.CorrectionProtocol.CorrectionFunctionConfig

    public class CorrectionFunctionConfig
    {
        #region property
        
        
        /// <summary>
        /// 协议版本
        /// </summary>
        public string Version
        {
            get;
            set;
        }
        
        public bool Has_NotifyScanBdPropConfigSendResultEvent
        {
            get;
            set;
        }
        
        #endregion
        
        #region method

        /// <summary>
        /// Sits in the method region but is an ordinary boolean auto-property like the flags above,
        /// and starts false.
        /// </summary>
        public bool IsSupportAcceleration
        {
            get;
            set;
        }
        
        public bool Has_SaveMrvConfigEvent
        {
            get;
            set;
        }


        #endregion

    }

    #endregion

    #region SyveTra.CorrectionProtocol.QuicklyAdjustLinesEventArgs

    public class QuicklyAdjustLinesEventArgs : CorrectionEventArgs
    {
        #region property
        
        
        /// <summary>
        /// Rectangle stores int coordinates, while Data holds ushort values. Nothing here ties the
        /// length of Data to the rectangle's width or height.
        /// </summary>
        public System.Drawing.Rectangle AreaScreen
        {
            get;
            set;
        }

        /// <summary>
        /// This class never allocates the array, so Data stays null until it is assigned.
        /// </summary>
        public ushort[] Data
        {
            get;
            set;
        }


        #endregion


    }

    #endregion


    #region SyveTra.CorrectionProtocol.SolidifyEventArgs

    public class SolidifyEventArgs : CorrectionEventArgs
    {
        #region Property

        /// <summary>
        /// Send address
        /// </summary>
        public byte SendAddr
        {
            get;
            set;
        }

        /// <summary>
        /// Port address
        /// </summary>
        public byte PortAddr
        {
            get;
            set;
        }

        /// <summary>
        /// Scan brd address
        /// </summary>
        public UInt16 ScanAddr
        {
            // ScanAddr is 16 bits wide, giving 0 to 65535. SendAddr and PortAddr are single bytes,
            // giving 0 to 255.
            get;
            set;
        }

        #endregion

    }

    #endregion

}
