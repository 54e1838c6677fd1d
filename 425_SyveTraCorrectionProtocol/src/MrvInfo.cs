/*
 * Describes one MrvInfo entry by position and size, its sender, port and connect indices, and its
 * offsets within the port. It mixes auto-properties with public fields, and all of them sit at
 * their defaults until assigned.
 */
using System;
using System.Runtime.InteropServices;
using Newtonsoft.Json.Linq;
using SyveTra.CorrectionProtocol;

namespace SyveTra.CorrectionProtocol
{
    /// <summary>
    /// Runtime serialization of this type covers its public fields and the hidden backing fields of
    /// its auto-properties.
    /// </summary>
    [Serializable]
    public class MrvInfo
    {
        #region property
        
        public ushort ConnectIndex
        {
            get;
            set;
        }
        
        public ushort Height
        {
            get;
            set;
        }

        public byte PortIndex
        {
            get;
            set;
        }
        
        public byte SenderIndex
        {
            get;
            set;
            
        }
        
        /// <summary>
        /// A public field, not a property, and it starts false.
        /// </summary>
        public bool IsValid;
        
        public ushort Width
        {
            get;
            set;
        }
        
        public ushort X
        {
            get;
            set;
            
        }

        /// <summary>
        /// Starts as Guid.Empty until assigned.
        /// </summary>
        public Guid Guid;

        public string MrvID;
        
        public ushort XInPort;
        
        public ushort Y
        {
            get;
            set;
        }
        
        public ushort YInPort;

        #endregion

   
    }

   
}
