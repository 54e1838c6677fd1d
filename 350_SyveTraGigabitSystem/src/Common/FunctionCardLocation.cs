/*
 * Identifies a function card on a link by communication port, first sender serial number, sender,
 * port and card indexes, and a connection flag. Equals compares all six values and GetHashCode
 * mixes the same six, so equal locations always hash alike and the type can be used as a
 * dictionary key or set element, as long as its fields are not changed afterwards. CopyTo copies
 * all six into another FunctionCardLocation, and Clone uses it to make a separate instance.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    public class FunctionCardLocation : ICopy, ICloneable
    {
        public string CommPort { get;  set; }
        /// <summary>
        /// 功能卡的首串号
        /// </summary>
        public string FirstSenderSN { get; set; }
        /// <summary>
        /// 所在发送卡在链路中的序号(0、1、2...)
        /// </summary>
        public int SenderIndex { get; set; }
        /// <summary>
        /// 所在发送卡中端口号（0、1、2...）
        /// </summary>
        public int PortIndex { get; set; }
        /// <summary>
        /// 所在端口上功能卡的序号（0、1、2...）
        /// </summary>
        public int FuncCardIndex { get; set; }
        /// <summary>
        /// 链路端口是否连一个可用通信口
        /// </summary>
        public bool IsConnectCommPort { get; set; }

        public override bool Equals(object obj)
        {
            if (!(obj is FunctionCardLocation))
            {
                return false;
            }
            FunctionCardLocation dest = obj as FunctionCardLocation;
            // Strings are compared by value with ==, so two null serial numbers or two null ports
            // count as equal.
            if (dest.FirstSenderSN == this.FirstSenderSN && dest.CommPort == this.CommPort && dest.FuncCardIndex == this.FuncCardIndex &&
                dest.PortIndex == this.PortIndex && dest.SenderIndex == this.SenderIndex && dest.IsConnectCommPort == this.IsConnectCommPort)
            {
                return true;
            }
            return false;            
        }
        public override int GetHashCode()
        {
            unchecked
            {
                // Starting at 17 and multiplying by 31 before each field makes the order of fields
                // matter, and unchecked lets the product wrap instead of throwing on overflow. A
                // null string contributes 0.
                int hash = 17;
                hash = hash * 31 + (FirstSenderSN == null ? 0 : FirstSenderSN.GetHashCode());
                hash = hash * 31 + (CommPort == null ? 0 : CommPort.GetHashCode());
                hash = hash * 31 + FuncCardIndex;
                hash = hash * 31 + PortIndex;
                hash = hash * 31 + SenderIndex;
                hash = hash * 31 + (IsConnectCommPort ? 1 : 0);
                return hash;
            }
        }
        public bool CopyTo(Object obj)
        {
            if (!(obj is FunctionCardLocation))
            {
                return false;
            }
            (obj as FunctionCardLocation).FirstSenderSN = this.FirstSenderSN;
            (obj as FunctionCardLocation).CommPort = this.CommPort;
            (obj as FunctionCardLocation).FuncCardIndex = this.FuncCardIndex;
            (obj as FunctionCardLocation).PortIndex = this.PortIndex;
            (obj as FunctionCardLocation).SenderIndex = this.SenderIndex;
            (obj as FunctionCardLocation).IsConnectCommPort = this.IsConnectCommPort;
            return true;
        }
        public Object Clone()
        {
            FunctionCardLocation functionCardLocation = new FunctionCardLocation();
            // CopyTo on a new instance of this type never fails, so the null branch is not reached
            // from here.
            if (CopyTo(functionCardLocation))
            {
                return functionCardLocation;
            }
            return null;
        }        
    }
}
