/*
 * Holds the settings of one 660 configuration file: its name, status, ID, three addresses, two
 * lengths, a scan board property, a low-brightness table, and two raw byte arrays. Every field is
 * exposed through a plain get/set property with no checks. CopyTo writes this object's values into
 * another instance of the same class, and Clone creates a fresh instance and fills it through
 * CopyTo. The two byte arrays are copied into new arrays rather than shared with the source.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 单个660文件配置参数
    /// </summary>
    public class Configuration660DataPrams : ICopy,ICloneable
    {
        /// <summary>
        /// The name starts as an empty string, while the object and array fields stay null until a
        /// caller sets them.
        /// </summary>
        private string _configFileName = "";
        private One660FileStatus _configFileStatus;
        private UInt32 _configFileID;
        private UInt32 _paramsAddr;
        private UInt32 _brightAdjustAddr;
        private UInt32 _charLibAddr;
        private ScanBoardProperty _useableScanBdProp;
        private LowBrightnessTable _useableLowBrightnessTable;
        private byte[] _filePseudoCode;
        private byte[] _charLib;
        private UInt32 _paramsDateLength;
        private UInt32 _brightDateLength;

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
        public UInt32 ConfigFileID
        {
            get { return _configFileID; }
            set { _configFileID = value; }
        }
        public UInt32 ParamsAddr
        {
            get { return _paramsAddr; }
            set { _paramsAddr = value; }
        }
        public UInt32 BrightAdjustAddr
        {
            get { return _brightAdjustAddr; }
            set { _brightAdjustAddr = value; }
        }
        public UInt32 CharLibAddr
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
            get { return  _charLib; }
            set { _charLib = value; }
        }
        public UInt32 ParamsDateLength
        {
            get { return _paramsDateLength; }
            set { _paramsDateLength = value; }
        }
        public UInt32 BrightDateLength
        {
            get { return _brightDateLength; }
            set { _brightDateLength = value; }
        }
        #region ICopy 成员

        /// <summary>
        /// Returns false and changes nothing when obj is not this type; because the is test is
        /// false for null, a null argument also returns false. Value fields are assigned directly,
        /// and the two objects receive the results of their own Clone methods.
        /// </summary>
        public bool CopyTo(object obj)
        {
            if (!(obj is Configuration660DataPrams))
            {
                return false;
            }

            Configuration660DataPrams destConfigData = obj as Configuration660DataPrams;
            destConfigData.BrightAdjustAddr = BrightAdjustAddr;
            destConfigData.CharLibAddr = CharLibAddr;
            destConfigData.ConfigFileID = ConfigFileID;
            destConfigData.ConfigFileStatus = ConfigFileStatus;
            destConfigData.ConfigFileName = ConfigFileName;
            destConfigData.ParamsAddr = ParamsAddr;
            destConfigData.ParamsDateLength = ParamsDateLength;
            destConfigData.BrightDateLength = BrightDateLength;
            destConfigData.UseableScanBdProp = (ScanBoardProperty)UseableScanBdProp.Clone();
            destConfigData.UseableLowBrightnessTable = (LowBrightnessTable)UseableLowBrightnessTable.Clone();
            // When the source array is null, the destination keeps whatever array it already had
            // rather than being set to null. For example, a 512-byte source array is copied into a
            // new 512-byte array.
            if (null != FilePseudoCode)
            {
                int codesLength = FilePseudoCode.Length;
                destConfigData.FilePseudoCode = new byte[codesLength];
                Array.Copy(FilePseudoCode, destConfigData.FilePseudoCode, codesLength);
            }
            // Uses the same rule as the pseudo-code array: the array is copied only when present,
            // and the destination keeps its own array otherwise.
            if (null != CharLib)
            {
                int charLibLength = CharLib.Length;
                destConfigData.CharLib = new byte[charLibLength];
                Array.Copy(CharLib, destConfigData.CharLib, charLibLength);
            }
            return true;
        }
        #endregion
        #region ICloneable 成员

        /// <summary>
        /// CopyTo always receives a new instance of exactly this class here, so the type test
        /// passes and the null return is reached only if CopyTo reports failure.
        /// </summary>
        public object Clone()
        {
            Configuration660DataPrams config660Data = new Configuration660DataPrams();
            if (this.CopyTo(config660Data))
            {
                return config660Data;
            }
            return null;
        }
        #endregion
    }
}
