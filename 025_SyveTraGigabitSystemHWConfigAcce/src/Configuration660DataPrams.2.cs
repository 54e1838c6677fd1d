/*
 * Holds the parameters of one 660 configuration file: its name, status, ID, storage addresses,
 * data lengths, a scan board property, a low brightness table, and raw byte blocks for pseudo code
 * and a character library. The properties simply read and write private fields. CopyTo writes this
 * object's values into another instance, giving it its own copies of the nested objects and byte
 * arrays. Clone makes a fresh default instance and fills it through CopyTo.
 */
using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 配置660的数据
    /// </summary>
    public class Configuration660DataPrams:ICopy,ICloneable
    {
        public string ConfigFileName
        {
            get { return _configFileName; }
            set { _configFileName = value; }
        }

        public One660FileStatus ConfigFileStatus
        {
            get { return _configFileStatus; }
            set { _configFileStatus = value; }
        }

        public uint ConfigFileID
        {
            get { return _configFileID; }
            set { _configFileID = value; }
        }

        public uint ParamsAddr
        {
            get { return _paramsAddr; }
            set { _paramsAddr = value; }
        }

        public uint BrightAdjustAddr
        {
            get { return _brightAdjustAddr; }
            set { _brightAdjustAddr = value; }
        }

        public uint CharLibAddr
        {
            get { return _charLibAddr; }
            set { _charLibAddr = value; }
        }

        public ScanBoardProperty UseableScanBdProp
        {
            get { return _useableScanBdProp; }
            set { _useableScanBdProp = value; }
        }

        public LowBrightnessTable UseableLowBrightnessTable
        {
            get { return _useableLowBrightnessTable; }
            set { _useableLowBrightnessTable = value; }
        }
        public byte[] FilePseudoCode
        {
            get { return _filePseudoCode; }
            set { _filePseudoCode = value; }
        }
        public byte[] CharLib
        {
            get { return _charLib; }
            set { _charLib = value; }
        }
        public uint ParamsDateLength
        {
            get { return _paramsDateLength; }
            set { _paramsDateLength = value; }
        }
        public uint BrightDateLength
        {
            get { return _brightDateLength; }
            set { _brightDateLength = value; }
        }

        #region ICopy 成员

        /// <summary>
        /// The is test is false for both null and any other type, so such a target gets false back
        /// and is left untouched. Numbers, the enum status and the immutable name string are
        /// assigned directly. Nested objects and arrays get copies, so the target does not share
        /// them with this object.
        /// </summary>
        public bool  CopyTo(object obj)
        {
                if (!(obj is Configuration660DataPrams))
                {
                    return false;
                }
                Configuration660DataPrams newObj = obj as Configuration660DataPrams;
                newObj.BrightAdjustAddr = BrightAdjustAddr;
                newObj.CharLibAddr = CharLibAddr;
                newObj.ConfigFileID = ConfigFileID;

                newObj.ConfigFileStatus = ConfigFileStatus;
                newObj.ConfigFileName = ConfigFileName;
                newObj.ParamsAddr = ParamsAddr;
                newObj.ParamsDateLength = ParamsDateLength;
                newObj.BrightDateLength = BrightDateLength;
                // A null reference stays null. Otherwise the object's own Clone is used, and its
                // result must be a ScanBoardProperty (or LowBrightnessTable, on the next line), or
                // the cast throws InvalidCastException.
                newObj.UseableScanBdProp = UseableScanBdProp != null ? (ScanBoardProperty)UseableScanBdProp.Clone() : null;
                newObj.UseableLowBrightnessTable = UseableLowBrightnessTable != null ? (LowBrightnessTable)UseableLowBrightnessTable.Clone() : null;
                // Allocating a new array of the same length keeps later byte edits on either
                // object from showing up in the other. For example, a 4-byte pseudo code becomes a
                // separate 4-byte array holding the same values.
                if (FilePseudoCode != null)
                {
                    int nCount = FilePseudoCode.Length;
                    newObj.FilePseudoCode = new byte[nCount];
                    Array.Copy(FilePseudoCode, newObj.FilePseudoCode, nCount);
                }
                if (CharLib != null)
                {
                    int nCount = CharLib.Length;
                    newObj.CharLib = new byte[nCount];
                    Array.Copy(CharLib, newObj.CharLib, nCount);
                }
           
                return true;
        }

        #endregion

        #region ICloneable 成员

        /// <summary>
        /// A new instance starts from the field defaults below, and CopyTo then overwrites every
        /// value with this object's data.
        /// </summary>
        public object Clone()
        {
            Configuration660DataPrams newObj = new Configuration660DataPrams();
            if (CopyTo(newObj))
            {
                return newObj;
            }
            return null;
            
        }

        #endregion

        /// <summary>
        /// The defaults are an empty name, status None, zero IDs, addresses and lengths, and null
        /// objects and arrays. They are what a fresh instance holds before CopyTo fills it.
        /// </summary>
        private string _configFileName = "";
        private One660FileStatus _configFileStatus = One660FileStatus.None;
        private uint _configFileID = 0;
        private uint _paramsAddr = 0;
        private uint _brightAdjustAddr = 0;
        private uint _charLibAddr = 0;
        private ScanBoardProperty _useableScanBdProp = null;
        private LowBrightnessTable _useableLowBrightnessTable = null;
        private byte[] _filePseudoCode = null;
        private byte[] _charLib = null;
        private uint _paramsDateLength = 0;
        private uint _brightDateLength = 0;

    }

}
